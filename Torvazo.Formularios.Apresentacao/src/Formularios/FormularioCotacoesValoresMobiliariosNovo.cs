/*
 * Lets the user edit the list of securities quotations for the document selected in the MDI
 * parent. On Load it fetches that document, creates the manager and a blank mirror row, wires the
 * grid's buttons, fills the cascading combos, turns the manager's stored list into display mirrors
 * in _sortList and binds that list to the grid. Selecting a grid row copies its mirror into the
 * fields. The grid's save button validates the fields, builds a mirror and then an entity, asks
 * the manager about duplicates, and replaces or appends the row. Deleting a row also records the
 * deletion in the manager, and btnSalvar persists everything through the manager and reloads the
 * grid. The combos cascade: the security drives the market and species combos, the market drives
 * the entity combo, and the species drives the preferred-class combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
  public partial class FormularioCotacoesValoresMobiliariosNovo : FormularioBase, IFormulario
  {
    #region Attributes

    /// <summary>
    /// Created in CarregarFormulario and null before Load. It holds the working list and its own
    /// change flag, and it persists the data.
    /// </summary>
    private CotacaoValoresMobiliariosNovoGerenciador _gerenciador = null;
    /// <summary>
    /// Holds the last entity built by SalvarDadosNoGrid or ExcluirItemDoGrid before it is handed to
    /// the manager.
    /// </summary>
    private CotacaoValoresMobiliarios _cotacao;
    /// <summary>
    /// Refreshed from cboExercicioSocial by ValidarDataTrimestre and CriarCotacao.
    /// CarregarComboExerciciosSociais reads it, but only after the initial load, to reselect the
    /// same exercise.
    /// </summary>
    private ExercicioSocial _exercicioSelecionado;
    /// <summary>
    /// The row being edited. NovaCotacao makes it a fresh object, while SelecionarCotacao makes it
    /// the very object bound in the grid's list, so CriarCotacao writes into that bound row in
    /// place.
    /// </summary>
    private CotacaoValoresMobiliariosNovoEspelho _espelho;
    /// <summary>
    /// Loaded in CarregarFormulario. When its ProtocoloEntrega is non-empty, the field-locking
    /// paths disable the form.
    /// </summary>
    private Documento _documento;
    /// <summary>
    /// _houveAlteracao is set by the change handlers and reset at the end of the load.
    /// _carregamentoInicial is true only while CarregarFormulario runs, which keeps
    /// CarregarComboExerciciosSociais from reading _exercicioSelecionado before it has been set.
    /// </summary>
    private bool _houveAlteracao, _carregamentoInicial;
    /// <summary>
    /// The grid's data source. Its indexes are the _rowIndex values passed to the manager, so list
    /// order and manager order must stay aligned.
    /// </summary>
    private BindingList<CotacaoValoresMobiliariosNovoEspelho> _sortList = new BindingList<CotacaoValoresMobiliariosNovoEspelho>();
    /// <summary>
    /// True only inside NovaCotacao, so that CarregarCombos leaves the exercise combo's items as
    /// they are.
    /// </summary>
    private bool _novaCotacao = false;
    /// <summary>
    /// A value of -1 means no stored row is being edited, and the next grid save appends a new row.
    /// </summary>
    private int _rowIndex = -1;

    #endregion

    #region Constructors

    /// <summary>
    /// Only builds the controls. Data loading waits for Load because it needs MdiParent.
    /// </summary>
    public FormularioCotacoesValoresMobiliariosNovo()
    {
      InitializeComponent();
    }

    #endregion

    #region Events

    /// <summary>
    /// CarregarFormulario must run first, because it assigns _documento, which the locking call
    /// reads next.
    /// </summary>
    private void FormularioCotacoesValoresMobiliarios_Load(object sender, EventArgs e)
    {
      try
      {
        CarregarFormulario();
        DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Subscribed in CarregarFormulario rather than in the designer, as are the grid's other two
    /// button handlers.
    /// </summary>
    private void gdvCotacoes_BotaoExcluirClick(object sender, EventArgs e)
    {
      ExcluirItemDoGrid();
    }

    private void gdvCotacoes_BotaoIncluirClick(object sender, EventArgs e)
    {
      // Resetting to -1 makes the next grid save take an append branch of SalvarDadosNoGrid
      // instead of overwriting the previously selected row.
      _rowIndex = -1;
      NovaCotacao();
    }

    private void gdvCotacoes_BotaoSalvarClick(object sender, EventArgs e)
    {
      SalvarDadosNoGrid();
    }

    private void cboExercicioSocial_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Copies the chosen exercise's number onto the mirror being edited. The cast assumes the
      // combo holds ExercicioSocial items.
      _espelho.Exercicio = ((ExercicioSocial)cboExercicioSocial.SelectedItem).NumeroSequencialExercicioSocial;
    }

    private void mtxtDataTerminoTrimestre_Leave(object sender, EventArgs e)
    {
      // Only sets or clears the error icon. Focus is allowed to leave even when the date is
      // rejected.
      ValidarDataTrimestre(mtxtDataTerminoTrimestre.Text);
    }

    private void cboValorMobiliario_SelectedIndexChanged(object sender, EventArgs e)
    {
      DefinirSelecaoValorMobiliario();
    }

    private void cboMercadoNegociados_SelectedIndexChanged(object sender, EventArgs e)
    {
      DefinirSelecaoMercadoNegociado();
    }

    private void cboEntidadeAdministradora_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Only marks a change. Unlike the other combos, this choice cascades to nothing.
      _houveAlteracao = true;
    }

    private void cboEspecieAcao_SelectedIndexChanged(object sender, EventArgs e)
    {
      DefinirSelecaoEspecieAcao();
    }

    private void cboClasseAcao_SelectedIndexChanged(object sender, EventArgs e)
    {
      _houveAlteracao = true;
    }

    private void txtQuantidade_Leave(object sender, EventArgs e)
    {
      // ValidarVolumeNegociado and ValidarCampoDecimal both call the same base helper with 0, so
      // all four numeric fields are handled alike.
      ValidarVolumeNegociado(txtQuantidade);
    }

    private void txtValorMaiorCotacao_Leave(object sender, EventArgs e)
    {
      ValidarCampoDecimal(txtValorMaiorCotacao);
    }

    private void txtValorMenorCotacao_Leave(object sender, EventArgs e)
    {
      ValidarCampoDecimal(txtValorMenorCotacao);
    }

    private void txtValorMediaCotacao_Leave(object sender, EventArgs e)
    {
      ValidarCampoDecimal(txtValorMediaCotacao);
    }

    private void txtDescricaoOutrosValores_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracao = true;
    }

    private void txtQuantidade_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracao = true;
    }

    private void txtValorMaiorCotacao_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracao = true;
    }

    private void txtValorMenorCotacao_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracao = true;
    }

    private void txtValorMediaCotacao_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracao = true;
    }

    private void txtDescricaoOutrosValores_Leave(object sender, EventArgs e)
    {
      // The check skips validation while the field is disabled, so a disabled description never
      // shows a missing-value error.
      if (txtDescricaoOutrosValores.Enabled)
      {
        ValidarDescricaoOutrosValores((TextBoxPadrao)sender);
      }
    }

    /// <summary>
    /// The MDI status strip progress bar is reset and stepped before and after the save. On
    /// failure, the strip is switched off and ex.Message is looked up as a literal key for the
    /// error text.
    /// </summary>
    private void btnSalvar_Click(object sender, EventArgs e)
    {
      try
      {
          ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
          ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
          ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
        Salvar();
        ExibirMensagemSucessoSalvar();
          ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
          ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
          ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
      }
      catch (Exception ex)
      {
          ExibirMensagens.Erro(MdiParent, this.LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
          ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
      }
    }

    #endregion

    #region IFormulario Members

    /// <summary>
    /// After the manager persists the data, _sortList is replaced with a fresh list built from the
    /// manager's list, so the grid shows the stored state. If that list is empty, CarregarGrid
    /// switches to a new blank entry.
    /// </summary>
    public void Salvar()
    {
      _gerenciador.Salvar();
      _sortList = new BindingList<CotacaoValoresMobiliariosNovoEspelho>();
      CarregarDicionario();
      CarregarGrid(_sortList);
    }

    public void Excluir()
    {
    }

    public void Limpar()
    {
    }

    public void Validar()
    {
      // Form.Validate raises the validation events of the control that has focus.
      this.Validate();
    }

    /// <summary>
    /// Hides the base property and reports the manager's flag, which SalvarDadosNoGrid sets; the
    /// local _houveAlteracao is not read here.
    /// </summary>
    public new bool HouveAlteracao
    {
      get
      {
        return _gerenciador.HouveAlteracao;
      }
    }

    #endregion

    #region Methods
    /// <summary>
    /// The order matters. The document comes before the manager and mirror that take it, labels are
    /// translated before CarregarGrid copies their texts into column headers, and the combos are
    /// filled before the grid's first row selects items in them.
    /// </summary>
    private void CarregarFormulario()
    {
      _carregamentoInicial = true;
      // Reads the selected document number from the MDI parent, so the form must already be an MDI
      // child when Load fires.
      DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento, this);
      _documento = documentoGerenciador.RetornarDocumento();
      _gerenciador = new CotacaoValoresMobiliariosNovoGerenciador(_documento);
      _espelho = new CotacaoValoresMobiliariosNovoEspelho(_documento);
      // These handlers are attached here with +=, so this method must run only once per form
      // instance, or each grid button would fire its handler twice.
      gdvCotacoes.BotaoSalvarClick += new EventHandler(gdvCotacoes_BotaoSalvarClick);
      gdvCotacoes.BotaoIncluirClick += new EventHandler(gdvCotacoes_BotaoIncluirClick);
      gdvCotacoes.BotaoExcluirClick += new EventHandler(gdvCotacoes_BotaoExcluirClick);
      ConfigurarApresentacao();
      CarregarCombos();
      CarregarDicionario();
      CarregarGrid(_sortList);
      // Clears the flag that the change handlers set while the combos and fields were being
      // filled.
      _houveAlteracao = false;
      _carregamentoInicial = false;
    }

    /// <summary>
    /// Requires _rowIndex to be a valid index into the grid's bound list.
    /// </summary>
    private void CarregarCampos()
    {
      SelecionarCotacao();
      PopularCampos();
    }

    private void ConfigurarApresentacao()
    {
      GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
      // Fetches the titles for this document type, literal version, field-group version and
      // configured language. Each AtualizarLiteral call below takes its control's text from this
      // list.
      IList<TituloGrupoQuadroCampo> lista =
        grupoQuadroCampoGerenciador.ListarResources(_documento.CodigoTipoDocumento, _documento.VersaoLiteral.NumeroVersaoLiteral,
          _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);
      String codigoTipoDocumento = _documento.CodigoTipoDocumento.ToString();
      String codigoOrdemQuadroTreeview = FormularioMdi.CodigoOrdemQuadroTreeView.ToString();
      String codigoOrdemGrupoTreeview = FormularioMdi.CodigoOrdemGrupoTreeView.ToString();
      
      AtualizarLiteral(grbValores, true, lista, _documento.CodigoTipoDocumento);
      AtualizarLiteral(lblClasseAcao, true, lista, _documento.CodigoTipoDocumento);
      AtualizarLiteral(lblDataTerminoInforme, true, lista, _documento.CodigoTipoDocumento);
      AtualizarLiteral(lblDescricaoOutrosValores, true, lista, _documento.CodigoTipoDocumento);
      AtualizarLiteral(lblEntidadeAdministradora, true, lista, _documento.CodigoTipoDocumento);
      AtualizarLiteral(lblEspecieAcao, true, lista, _documento.CodigoTipoDocumento);
      AtualizarLiteral(lblExercicioSocial, true, lista, _documento.CodigoTipoDocumento);
      AtualizarLiteral(lblMercadoNegociados, true, lista, _documento.CodigoTipoDocumento);
      AtualizarLiteral(lblMilUnidades, true, lista, _documento.CodigoTipoDocumento);
      AtualizarLiteral(lblValorMaior, true, lista, _documento.CodigoTipoDocumento);
      AtualizarLiteral(lblValorMenor, true, lista, _documento.CodigoTipoDocumento);
      AtualizarLiteral(lblValorMobiliario, true, lista, _documento.CodigoTipoDocumento);
      AtualizarLiteral(lblVolume, true, lista, _documento.CodigoTipoDocumento);
      AtualizarLiteral(lblEscalaCotacao, true, lista, _documento.CodigoTipoDocumento);
      // Overwrites the text that AtualizarLiteral just gave this label, so its final text comes
      // from EscalaMoeda for this document.
      lblMilUnidades.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);
      AtualizarLiteral(lblValorMedioCotacao, true, lista, _documento.CodigoTipoDocumento);
    }

    private void SelecionarCotacao()
    {
      // The cast requires the grid's source to be this BindingList type. The element comes back by
      // reference, not as a copy, so later edits to _espelho change the grid row.
      _espelho = ((BindingList<CotacaoValoresMobiliariosNovoEspelho>)gdvCotacoes.DataGridView.DataSource)[_rowIndex];
    }

    /// <summary>
    /// Appends to _sortList without clearing it, so callers start from an empty list (the field
    /// initializer or the new list in Salvar). A null result from the manager leaves the list
    /// unchanged.
    /// </summary>
    private void CarregarDicionario()
    {
      List<CotacaoValoresMobiliarios> listaDicionario = _gerenciador.RetornarLista();
      if (listaDicionario != null)
      {
        CotacaoValoresMobiliariosNovoEspelho e = null;
        foreach (CotacaoValoresMobiliarios d in listaDicionario)
        {
          e = PreparaEntidadeEspelho(d);
          _sortList.Add(e);          
        }
      }
    }

    /// <summary>
    /// Builds a grid mirror from a stored entity. The decimal amounts become thousand-separated
    /// strings for display, which PreparaEntidade later converts back.
    /// </summary>
    private CotacaoValoresMobiliariosNovoEspelho PreparaEntidadeEspelho(CotacaoValoresMobiliarios cotacao)
    {
      CotacaoValoresMobiliariosNovoEspelho entidade = new CotacaoValoresMobiliariosNovoEspelho(_documento);
      entidade.Exercicio = cotacao.Exercicio.NumeroSequencialExercicioSocial;
      entidade.CodigoCotacao = cotacao.CodigoCotacao;
      entidade.DataFimTrimestre = cotacao.DataFimTrimestre;
      entidade.ValorMobiliario = cotacao.ValorMobiliario;
      entidade.ValorMobiliarioDescricao = cotacao.ValorMobiliarioDescricao;
      entidade.MercadoValorMobiliario = cotacao.MercadoValorMobiliario;
      entidade.MercadoValMobiliarioDescricao = cotacao.MercadoValMobiliarioDescricao;
      entidade.EntidadeAdministradora = cotacao.EntidadeAdministradora;
      entidade.EntidadeAdministradoraDescricao = cotacao.EntidadeAdministradoraDescricao;
      entidade.EspecieAcao = cotacao.EspecieAcao;
      entidade.EspecieAcaoDescricao = cotacao.EspecieAcaoDescricao;
      entidade.ClasseAcaoPN = cotacao.ClasseAcaoPN;
      entidade.ClasseAcaoPNDescricao = cotacao.ClasseAcaoPNDescricao;
      entidade.DescricaoOutrosValores = cotacao.DescricaoOutrosValores;
      entidade.VolumeNegociado = Funcoes.FormatarMilharesCampoNumerico(cotacao.VolumeNegociado.ToString());
      entidade.MaiorCotacao = Funcoes.FormatarMilharesCampoNumerico(cotacao.MaiorCotacao.ToString());
      entidade.MenorCotacao = Funcoes.FormatarMilharesCampoNumerico(cotacao.MenorCotacao.ToString());
      entidade.CodigoEscalaCotacao = cotacao.CodigoEscalaCotacao;
      entidade.MediaCotacao = Funcoes.FormatarMilharesCampoNumerico(cotacao.CotacaoMedia.ToString());
      
      return entidade;
    }

    /// <summary>
    /// The reverse of PreparaEntidadeEspelho. For example, under a culture whose decimal separator
    /// is a comma, "1.234,50" loses its dots to become "1234,50", and Convert.ToDecimal reads that
    /// as 1234.50.
    /// </summary>
    private CotacaoValoresMobiliarios PreparaEntidade(CotacaoValoresMobiliariosNovoEspelho cotacaoEspelho)
    {
      CotacaoValoresMobiliarios entidade = new CotacaoValoresMobiliarios();
      // The exercise comes from the combo, not from the mirror's Exercicio. An entity built for a
      // deleted row therefore carries whatever exercise is selected at that moment.
      entidade.Exercicio = (ExercicioSocial)cboExercicioSocial.SelectedItem;
      entidade.CodigoCotacao = cotacaoEspelho.CodigoCotacao;

      entidade.Formulario.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
      entidade.DataFimTrimestre = cotacaoEspelho.DataFimTrimestre;
      entidade.ValorMobiliario = cotacaoEspelho.ValorMobiliario;
      entidade.ValorMobiliarioDescricao = cotacaoEspelho.ValorMobiliarioDescricao;
      entidade.MercadoValorMobiliario = cotacaoEspelho.MercadoValorMobiliario;
      entidade.MercadoValMobiliarioDescricao = cotacaoEspelho.MercadoValMobiliarioDescricao;
      entidade.EntidadeAdministradora = cotacaoEspelho.EntidadeAdministradora;
      entidade.EntidadeAdministradoraDescricao = cotacaoEspelho.EntidadeAdministradoraDescricao;
      entidade.EspecieAcao = cotacaoEspelho.EspecieAcao;
      entidade.EspecieAcaoDescricao = cotacaoEspelho.EspecieAcaoDescricao;
      entidade.ClasseAcaoPN = cotacaoEspelho.ClasseAcaoPN;
      entidade.ClasseAcaoPNDescricao = cotacaoEspelho.ClasseAcaoPNDescricao;
      entidade.DescricaoOutrosValores = cotacaoEspelho.DescricaoOutrosValores;
      // A null or empty string leaves the entity's default amount in place.
      if (!String.IsNullOrEmpty(cotacaoEspelho.VolumeNegociado))
      {
        entidade.VolumeNegociado = Convert.ToDecimal(cotacaoEspelho.VolumeNegociado.Replace(".", ""));
      }
      if (!String.IsNullOrEmpty(cotacaoEspelho.MaiorCotacao))
      {
        entidade.MaiorCotacao = Convert.ToDecimal(cotacaoEspelho.MaiorCotacao.Replace(".", ""));
      }
      if (!String.IsNullOrEmpty(cotacaoEspelho.MenorCotacao))
      {
        entidade.MenorCotacao = Convert.ToDecimal(cotacaoEspelho.MenorCotacao.Replace(".", ""));
      }
      entidade.CodigoEscalaCotacao = cotacaoEspelho.CodigoEscalaCotacao;
      if (!String.IsNullOrEmpty(cotacaoEspelho.MediaCotacao))
      {
        entidade.CotacaoMedia = Convert.ToDecimal(cotacaoEspelho.MediaCotacao.Replace(".", ""));
      }

      return entidade;
    }

    private void AdicionarItensNaoSalvosAoDicionario(CotacaoValoresMobiliarios kvp)
    {
    }

    /// <summary>
    /// With rows present, this binds the list, names and hides columns and loads the grid's
    /// selected row into the fields. With a null or empty list, it clears the grid and starts a new
    /// blank entry.
    /// </summary>
    private void CarregarGrid(BindingList<CotacaoValoresMobiliariosNovoEspelho> cotacoes)
    {
      if (cotacoes != null && cotacoes.Count > 0)
      {
        gdvCotacoes.DataGridDataSource = cotacoes;
        Dictionary<String, String> nomesColunas = new Dictionary<String, String>();
        nomesColunas.Add("DataFimTrimestre", LiteralTraduzida("TRIMESTRE").DescricaoLiteral);
        nomesColunas.Add("ValorMobiliarioDescricao", lblValorMobiliario.Text);
        nomesColunas.Add("MercadoValMobiliarioDescricao", ((Control)lblMercadoNegociados).Text);
        nomesColunas.Add("EntidadeAdministradora", ((Control)lblEntidadeAdministradora).Text);
        nomesColunas.Add("EspecieAcaoDescricao", ((Control)lblEspecieAcao).Text);
        nomesColunas.Add("ClasseAcaoPN", ((Control)lblClasseAcao).Text);
        nomesColunas.Add("DescricaoOutrosValores", ((Control)lblDescricaoOutrosValores).Text);
        nomesColunas.Add("VolumeNegociado",((Control)lblVolume).Text );
        nomesColunas.Add("MaiorCotacao", ((Control)lblValorMaior).Text);
        nomesColunas.Add("MenorCotacao", ((Control)lblValorMenor).Text);
        nomesColunas.Add("MediaCotacao", ((Control)lblValorMedioCotacao).Text);
        Dictionary<String, Boolean> colunasVisiveis = new Dictionary<String, Boolean>();
        colunasVisiveis.Add("Exercicio", false);
        colunasVisiveis.Add("CodigoCotacao", false);
        colunasVisiveis.Add("Formulario", false);
        colunasVisiveis.Add("ValorMobiliario", false);
        colunasVisiveis.Add("MercadoValorMobiliario", false);
        colunasVisiveis.Add("EntidadeAdministradora", false);
        colunasVisiveis.Add("EspecieAcao", false);
        colunasVisiveis.Add("ClasseAcaoPN", false);
        colunasVisiveis.Add("EntidadeAdministradoraDescricao", false);
        colunasVisiveis.Add("ClasseAcaoPNDescricao", false);
        colunasVisiveis.Add("CodigoEscalaCotacao", false);
        // Only columns at index 10 and above are right-aligned. Changing the order of the grid's
        // columns changes which columns this loop reaches.
        for (Int32 i = 10; i < gdvCotacoes.DataGridView.Columns.Count; i++)
        {
          gdvCotacoes.DataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        gdvCotacoes.AjustarVisibilidadeColunas(colunasVisiveis);
        gdvCotacoes.NomearColunas(nomesColunas);


        // The fields follow whatever row the grid reports as selected after binding.
        _rowIndex = gdvCotacoes.LinhaSelecionada;
        CarregarCampos();
      }
      else
      {
        gdvCotacoes.LimparGrid();
        NovaCotacao();
      }
    }

    /// <summary>
    /// Returns an empty string when parsing with Idioma.Cultura fails or yields DateTime.MinValue.
    /// A new mirror's default date, for example, comes back empty, so the date mask shows blank.
    /// </summary>
    private string ConfiguraData(string data)
    {
      DateTime resultado;
      DateTime.TryParse(data, Idioma.Cultura, System.Globalization.DateTimeStyles.AdjustToUniversal, out resultado);

      if (resultado == DateTime.MinValue)
      {
        data = String.Empty;
      }
      else
      {
        data = Funcoes.FormatarMascaraData(resultado.ToString(Idioma.Cultura), Idioma.Cultura);
      }

      return data;
    }

    /// <summary>
    /// The order matters. The security is selected before the species combo is rebuilt, the species
    /// combo is rebuilt before the saved species is chosen, and the preferred class is set up only
    /// after that. The market and entity follow the same pattern, because each Definir call reloads
    /// its dependent combo and resets its selection.
    /// </summary>
    private void PopularCampos()
    {
      if (_espelho != null)
      {
        mtxtDataTerminoTrimestre.Text = ConfiguraData(_espelho.DataFimTrimestre.ToString());
        txtDescricaoOutrosValores.Text = _espelho.DescricaoOutrosValores;
        txtQuantidade.Text = _espelho.VolumeNegociado.ToString();
        txtValorMaiorCotacao.Text = _espelho.MaiorCotacao.ToString();
        txtValorMenorCotacao.Text = _espelho.MenorCotacao.ToString();
        txtValorMediaCotacao.Text = _espelho.MediaCotacao.ToString();
        SelecionarItemCombo(cboValorMobiliario, _espelho.ValorMobiliario);
        SelecionarItemCombo(cboMercadoNegociados, _espelho.MercadoValorMobiliario);
        DefinirComboEspecieAcao((DetalheDominio)cboValorMobiliario.SelectedItem);
        if (cboEspecieAcao.Enabled)
        {
          SelecionarItemCombo(cboEspecieAcao, _espelho.EspecieAcao);
        }
        DefinirComboEntidadeAdministradora((DetalheDominio)cboMercadoNegociados.SelectedItem);
        if (cboEntidadeAdministradora.Enabled)
        {
          SelecionarItemCombo(cboEntidadeAdministradora, _espelho.EntidadeAdministradora);
        }
        DefinirComboAcaoPreferencial((DetalheDominio)cboEspecieAcao.SelectedItem);
        if (cboClasseAcao.Enabled)
        {
          SelecionarItemCombo(cboClasseAcao, _espelho.ClasseAcaoPN);
        }
        // A linear match on the exercise number. If nothing matches, the combo keeps its previous
        // selection.
        for (Int32 i = 0; i < cboExercicioSocial.Items.Count; i++)
        {
          if (((ExercicioSocial)cboExercicioSocial.Items[i]).NumeroSequencialExercicioSocial == _espelho.Exercicio)
          {
            cboExercicioSocial.SelectedIndex = i;
          }
        }
        SelecionarItemCombo(cboEscalaCotacao, (Int32)_espelho.CodigoEscalaCotacao);
      }
    }

    /// <summary>
    /// The market combo is not filled here. CarregarComboMercadoValorMobiliario runs only from the
    /// cboValorMobiliario selection handler.
    /// </summary>
    private void CarregarCombos()
    {
      if (!_novaCotacao)
      {
        CarregarComboExerciciosSociais();
      }
      CarregarComboValorMobiliario();
      CarregarComboEscalaCotacao();
      DefinirComboEspecieAcao((DetalheDominio)cboValorMobiliario.SelectedItem);
      DefinirComboEntidadeAdministradora((DetalheDominio)cboMercadoNegociados.SelectedItem);
      DefinirComboAcaoPreferencial((DetalheDominio)cboEspecieAcao.SelectedItem);
    }

    private void CarregarComboEscalaCotacao()
    {
      List<DetalheDominio> dominios = new List<DetalheDominio>();
      dominios.AddRange(_gerenciador.ListarEscalaAcao());
      cboEscalaCotacao.DataSource = dominios;
      cboEscalaCotacao.DisplayMember = "DescricaoOpcaoDominio";
      // Defaults to the second entry, so the list needs at least two entries. LimparCamposTexto
      // clears this selection to -1, and NovaCotacao restores it by calling CarregarCombos.
      cboEscalaCotacao.SelectedIndex = 1;
    }

    private void CarregarComboExerciciosSociais()
    {
      int idExercicioSocial = 0;

      // During the initial load the id stays 0, so SelecionarExercicioCombo picks the first listed
      // exercise.
      if (!_carregamentoInicial)
      {
        idExercicioSocial = _exercicioSelecionado.NumeroSequencialExercicioSocial;
      }

      LimparCamposCombo(cboExercicioSocial);
      List<ExercicioSocial> dominios = new List<ExercicioSocial>();
      List<ExercicioSocial> lista = new List<ExercicioSocial>();

      try
      {
        dominios = _gerenciador.ListarExerciciosSociais();

        foreach (ExercicioSocial exe in dominios)
        {
          // The exercise with sequence number 1 is never offered.
          if (exe.NumeroSequencialExercicioSocial == 1) { continue; }
          lista.Add(exe);
        }
        if (lista.Count > 0)
        {
          cboExercicioSocial.Items.AddRange(lista.ToArray());
          SelecionarExercicioCombo(idExercicioSocial, lista);
          cboExercicioSocial.DisplayMember = "DataFimExercicioSocial";
        }
        else
        {
          // This is raised as a literal key, caught below, translated, and shown after all fields
          // are disabled.
          throw new Exception("SEM_EXERCICIO_SOCIAL");
        }

      }
      catch (Exception ex)
      {
        DesabilitarTodosCampos();
        ExibirMensagens.Erro(MdiParent, this.LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
        // Errors stop here. The rest of the load continues with the fields disabled.
        return;
      }
    }

    private void CarregarComboValorMobiliario()
    {
      cboValorMobiliario.Items.Clear();
      List<DetalheDominio> dominios = new List<DetalheDominio>();
      dominios.AddRange(_gerenciador.ListarValorMobiliario());
      cboValorMobiliario.Items.AddRange(dominios.ToArray());
      cboValorMobiliario.DisplayMember = "DescricaoOpcaoDominio";
      SelecionarItemCombo(cboValorMobiliario, 0);
      // With no securities, the user is prompted only when the document has no delivery protocol,
      // and every control is disabled either way.
      if (dominios.Count <= 0)
      {
        if (String.IsNullOrEmpty(_documento.ProtocoloEntrega))
          ExibirMensagens.Informacao(MdiParent, "", this.LiteralTraduzida("RELACIONAR_DOCUMENTO_CADASTRAL_PREENCHER_DADOS_GERAIS").DescricaoLiteral);
        DesabilitarCampos();
      }
    }

    /// <summary>
    /// Disables every top-level control except the grid, which only has its buttons turned off.
    /// Controls inside grbValores stay unusable because their group box is disabled.
    /// </summary>
    private void DesabilitarCampos()
    {
        foreach (Control controle in Controls)
        {
            if (controle is GridViewCustomizado)
            {
                ((GridViewCustomizado)controle).DesabilitarBotoes(true);
            }
            else
            {
                controle.Enabled = false;
            }
        }
        txtDescricaoOutrosValores.Enabled = false;
        ProvedorErro.SetError(txtDescricaoOutrosValores, String.Empty);
    }

    /// <summary>
    /// Once a document has a delivery protocol, every top-level control is locked, the grid
    /// included.
    /// </summary>
    private void DesabilitarCamposDocumentoEntregue()
    {
        if (!String.IsNullOrEmpty(_documento.ProtocoloEntrega))
        {
            foreach (Control controle in Controls)
            {
                controle.Enabled = false;
            }
            txtDescricaoOutrosValores.Enabled = false;
            ProvedorErro.SetError(txtDescricaoOutrosValores, String.Empty);
        }
    }

    /// <summary>
    /// Drops any option whose code appears in FormularioMdi._codigosBalcaoNaoOrganizado. For
    /// example, with that list holding 3 and options 1, 3 and 5, only 1 and 5 remain. The combo is
    /// enabled only when something is left.
    /// </summary>
    private void CarregarComboMercadoValorMobiliario(Int32 cod)
    {
      LimparCamposCombo(cboMercadoNegociados);
      List<DetalheDominio> dominios = new List<DetalheDominio>();
      Boolean contem;
      foreach (DetalheDominio dd in _gerenciador.ListarMercadoValorMobiliario(cod))
      {
        contem = true;
        foreach (Int32 i in FormularioMdi._codigosBalcaoNaoOrganizado)
        {
          if (i == dd.Dominio.CodigoOpcao)
          {
            contem = false;
            break;
          }
        }
        if (contem)
        {
          dominios.Add(dd);
        }
      }
      cboMercadoNegociados.Items.AddRange(dominios.ToArray());
      cboMercadoNegociados.DisplayMember = "DescricaoOpcaoDominio";
      SelecionarItemCombo(cboMercadoNegociados, 0);
      cboMercadoNegociados.Enabled = dominios.Count > 0;
    }

    private void CarregarComboEntidadeAdministradora(short opcao)
    {
      LimparCamposCombo(cboEntidadeAdministradora);
      List<DetalheDominio> dominios = new List<DetalheDominio>();
      // The market option code passed in is the second argument; the first is fixed at 0.
      dominios.AddRange(_gerenciador.ListarEntidadeAdministradora(0, opcao));
      cboEntidadeAdministradora.Items.AddRange(dominios.ToArray());
      cboEntidadeAdministradora.DisplayMember = "DescricaoOpcaoDominio";
      SelecionarItemCombo(cboEntidadeAdministradora, 0);
      cboEntidadeAdministradora.Enabled = dominios.Count > 0;
    }

    private void CarregarComboEspecieAcao()
    {
      LimparCamposCombo(cboEspecieAcao);
      List<DetalheDominio> dominios = new List<DetalheDominio>();
      dominios.AddRange(_gerenciador.ListarEspecieAcao());
      cboEspecieAcao.Items.AddRange(dominios.ToArray());
      cboEspecieAcao.DisplayMember = "DescricaoOpcaoDominio";
      SelecionarItemCombo(cboEspecieAcao, 0);
    }

    private void CarregarComboClasseAcaoPreferencial()
    {
      LimparCamposCombo(cboClasseAcao);
      List<DetalheDominio> dominios = new List<DetalheDominio>();
      // A blank DetalheDominio goes first, so the default selection at index 0 is an empty entry.
      dominios.Add(new DetalheDominio());
      dominios.AddRange(_gerenciador.ListarClasseAcao());
      cboClasseAcao.Items.AddRange(dominios.ToArray());
      cboClasseAcao.DisplayMember = "DescricaoOpcaoDominio";
      SelecionarItemCombo(cboClasseAcao, 0);
    }

    private void AlterarExercicioSocialSelecionado(ExercicioSocial exe)
    {
    }

    /// <summary>
    /// An id below 1, or an id missing from the list, selects the first exercise.
    /// </summary>
    private void SelecionarExercicioCombo(Int32 idExercicioSocial, List<ExercicioSocial> dominios)
    {
      if (idExercicioSocial < 1)
      {
        cboExercicioSocial.SelectedIndex = 0;
      }
      else
      {
        ExercicioSocial pa = dominios.Find(e => e.NumeroSequencialExercicioSocial == idExercicioSocial);
        if (pa != null)
        {
          cboExercicioSocial.SelectedItem = pa;
        }
        else
        {
          cboExercicioSocial.SelectedIndex = 0;
        }
      }
    }

    private void DefinirComboEspecieAcao(DetalheDominio detalheDominio)
    {
      // Species, and through it the preferred class, apply only when the security's option code is
      // 1. A null or any other code clears and disables both combos.
      if (detalheDominio == null || detalheDominio.Dominio.CodigoOpcao != 1)
      {
        LimparCamposCombo(cboEspecieAcao);
        LimparCamposCombo(cboClasseAcao);
        HabilitarControle(cboEspecieAcao, false);
        HabilitarControle(cboClasseAcao, false);
      }
      else
      {
        CarregarComboEspecieAcao();
        HabilitarControle(cboEspecieAcao, true);
      }
    }

    private void DefinirComboAcaoPreferencial(DetalheDominio detalheDominio)
    {
      // The preferred-class combo is enabled only for species option code 2.
      if (detalheDominio == null || detalheDominio.Dominio.CodigoOpcao != 2)
      {
        LimparCamposCombo(cboClasseAcao);
        HabilitarControle(cboClasseAcao, false);
      }
      else
      {
        CarregarComboClasseAcaoPreferencial();
        HabilitarControle(cboClasseAcao, true);
      }
    }

    private void DefinirComboEntidadeAdministradora(DetalheDominio detalheDominio)
    {
      // A market option code of 1, or no market at all, clears and disables the entity combo. Any
      // other code loads the entities for that code and enables the combo only if some exist.
      Int32 dominio = 1;
      if (detalheDominio != null)
      {
        dominio = detalheDominio.Dominio.CodigoOpcao;
        if (dominio == 1)
        {
          LimparCamposCombo(cboEntidadeAdministradora);
          HabilitarControle(cboEntidadeAdministradora, false);
        }
        else
        {
          CarregarComboEntidadeAdministradora((short)dominio);
          if (cboEntidadeAdministradora.Items.Count > 0)
          {
            HabilitarControle(cboEntidadeAdministradora, true);
          }
          else
          {
            HabilitarControle(cboEntidadeAdministradora, false);
          }
        }
      }
      else
      {
        LimparCamposCombo(cboEntidadeAdministradora);
        HabilitarControle(cboEntidadeAdministradora, false);
      }
    }

    private void ExibirMensagemSucessoSalvar()
    {
      ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
    }

    /// <summary>
    /// Field-by-field disabling, used when no exercise can be listed. Unlike DesabilitarCampos,
    /// this leaves btnSalvar and cboEscalaCotacao untouched.
    /// </summary>
    private void DesabilitarTodosCampos()
    {
      HabilitarControle(cboExercicioSocial, false);
      HabilitarControle(mtxtDataTerminoTrimestre, false);
      HabilitarControle(cboClasseAcao, false);
      HabilitarControle(cboEntidadeAdministradora, false);
      HabilitarControle(cboEspecieAcao, false);
      HabilitarControle(cboMercadoNegociados, false);
      HabilitarControle(cboValorMobiliario, false);
      HabilitarControle(txtDescricaoOutrosValores, false);
      ProvedorErro.SetError(txtDescricaoOutrosValores, String.Empty);
      HabilitarControle(txtQuantidade, false);
      HabilitarControle(txtValorMaiorCotacao, false);
      HabilitarControle(txtValorMenorCotacao, false);
      HabilitarControle(gdvCotacoes, false);
      txtDescricaoOutrosValores.Enabled = false;
      ProvedorErro.SetError(txtDescricaoOutrosValores, String.Empty);
      HabilitarControle(txtValorMediaCotacao, false);
    }

    private void LimparCamposTexto()
    {
      mtxtDataTerminoTrimestre.Text = String.Empty;
      txtDescricaoOutrosValores.Text = String.Empty;
      ProvedorErro.SetError(txtDescricaoOutrosValores, String.Empty);
      // Resets the numeric fields to "0" rather than the designer's "0,00", and clears the scale
      // selection.
      txtQuantidade.Text = "0";
      txtValorMaiorCotacao.Text = "0";
      txtValorMenorCotacao.Text = "0";
      cboEscalaCotacao.SelectedIndex = -1;
      txtValorMediaCotacao.Text = "0";
    }

    /// <summary>
    /// _novaCotacao is raised while CarregarCombos runs so the exercise list is not rebuilt. The
    /// first exercise is selected beforehand, and the fresh mirror with CodigoCotacao 0 becomes the
    /// target of the next grid save.
    /// </summary>
    private void NovaCotacao()
    {
      _novaCotacao = true;
      _espelho = new CotacaoValoresMobiliariosNovoEspelho(_documento);
      _espelho.CodigoCotacao = 0;
      LimparCamposTexto();
      cboExercicioSocial.SelectedIndex = 0;
      CarregarCombos();
      _novaCotacao = false;
    }

    /// <summary>
    /// Three cases are handled. When the grid reports a row and _rowIndex is set, the row at
    /// LinhaAlteracao (or else LinhaSelecionada) is replaced after a duplicate check that passes
    /// that index. When _rowIndex is -1, or the grid reports no row, the entry is appended after a
    /// check with -1. A duplicate shows a message and changes nothing.
    /// </summary>
    private void SalvarDadosNoGrid()
    {
      if (ValidarTudo())
      {
        _cotacao = new CotacaoValoresMobiliarios();
        // CriarCotacao fills _espelho from the fields, and that object may be the grid's bound
        // row, before it is converted to an entity.
        _cotacao = PreparaEntidade(CriarCotacao(_espelho));
        if (gdvCotacoes.LinhaAlteracao > -1 || gdvCotacoes.LinhaSelecionada > -1)
        {
          if (_rowIndex != -1)
          {
            if (gdvCotacoes.LinhaAlteracao > -1)
            {
              _rowIndex = gdvCotacoes.LinhaAlteracao;
            }
            else
            {
              _rowIndex = gdvCotacoes.LinhaSelecionada;
            }
            if (!_gerenciador.VerificarItemJaCadastrado(_rowIndex, _cotacao))
            {
              if (_sortList.Count > 0)
              {
                _sortList[_rowIndex] = PreparaEntidadeEspelho(_cotacao);
              }
            }
            else
            {
              ExibirMensagens.Informacao(MdiParent, "ERRO", "Registro já cadastrado");
              return;
            }
          }
          else
          {
            if (!_gerenciador.VerificarItemJaCadastrado(-1, _cotacao))
            {
              _sortList.Add(PreparaEntidadeEspelho(_cotacao));
              _rowIndex = _sortList.Count - 1;
            }
            else
            {
              ExibirMensagens.Informacao(MdiParent, "ERRO", "Registro já cadastrado");
              return;
            }
          }
        }
        else
        {
          if (!_gerenciador.VerificarItemJaCadastrado(-1, _cotacao))
          {
            _sortList.Add(PreparaEntidadeEspelho(_cotacao));
            _rowIndex = _sortList.Count - 1;
          }
          else
          {
            ExibirMensagens.Informacao(MdiParent, "ERRO", "Registro já cadastrado");
            return;
          }
        }

        // The row is selected before CarregarGrid runs, so the reload copies this same row back
        // into the fields.
        gdvCotacoes.SelecionarItem(_rowIndex);
        // The manager receives the row at the same index as _sortList, keeping the two lists
        // aligned.
        _gerenciador.IncluirItem(_rowIndex, _cotacao);
        CarregarGrid(_sortList);
        _gerenciador.HouveAlteracao = true;
      }
    }

    private void ExcluirItemDoGrid()
    {
      // The grid supplies the deleted object through ObjetoExcluido. The manager records it as
      // deleted and removes it at _rowIndex, the index last set by a selection or a save.
      _sortList.Remove((CotacaoValoresMobiliariosNovoEspelho)gdvCotacoes.ObjetoExcluido);
      _cotacao = new CotacaoValoresMobiliarios();
      _cotacao = PreparaEntidade((CotacaoValoresMobiliariosNovoEspelho)gdvCotacoes.ObjetoExcluido);
      _gerenciador.IncluirItemDeletado(_cotacao);
      _gerenciador.RemoverItem(_rowIndex, _cotacao);
      // An empty grid switches the editor to a new blank entry; otherwise the line the grid selected (it forwards no
      // selection on Excluir) is loaded, as its Salvar edits it.
      if (_sortList.Count <= 0)
      {
        _rowIndex = -1;
        NovaCotacao();
      }
      else if (gdvCotacoes.LinhaSelecionada > -1)
      {
        _rowIndex = gdvCotacoes.LinhaSelecionada;
        CarregarCampos();
      }
    }

    private void DefinirSelecaoValorMobiliario()
    {
      // The cast assumes a security is selected. Its option code decides which markets are listed.
      CarregarComboMercadoValorMobiliario(((DetalheDominio)cboValorMobiliario.SelectedItem).Dominio.CodigoOpcao);
      DefinirComboEspecieAcao((DetalheDominio)cboValorMobiliario.SelectedItem);

      // The description is enabled for any security except option code 1. For code 1, the text is
      // cleared and validated while the field is still enabled, then the field is disabled and its
      // error cleared.
      if (((DetalheDominio)cboValorMobiliario.SelectedItem).Dominio.CodigoOpcao != 1)
      {
        HabilitarControle(txtDescricaoOutrosValores, true);
        ProvedorErro.SetError(txtDescricaoOutrosValores, String.Empty);
      }
      else
      {
        txtDescricaoOutrosValores.Text = String.Empty;
        txtDescricaoOutrosValores_Leave(txtDescricaoOutrosValores, null);
        HabilitarControle(txtDescricaoOutrosValores, false);
        ProvedorErro.SetError(txtDescricaoOutrosValores, String.Empty);
      }
    }

    private void DefinirSelecaoMercadoNegociado()
    {
      DefinirComboEntidadeAdministradora((DetalheDominio)cboMercadoNegociados.SelectedItem);
    }

    private void DefinirSelecaoEspecieAcao()
    {
      DefinirComboAcaoPreferencial((DetalheDominio)cboEspecieAcao.SelectedItem);
    }

    /// <summary>
    /// Also refreshes _exercicioSelecionado. With no exercise selected, the result is true and no
    /// check is made. A rejected date shows the DATA_DENTRO_EXSO text and returns false. An
    /// exception thrown by the manager itself shows its message but leaves the result true.
    /// </summary>
    private Boolean ValidarDataTrimestre(String valorCampo)
    {
      Boolean dataValida = true;
      _exercicioSelecionado = (ExercicioSocial)cboExercicioSocial.SelectedItem;
      try
      {
        if (_exercicioSelecionado != null)
        {
          dataValida = _gerenciador.ValidarCampoData(valorCampo, _exercicioSelecionado);
          if (dataValida)
          {
            LimparErro(mtxtDataTerminoTrimestre);
          }
          else
          {
            throw new Exception(this.LiteralTraduzida("DATA_DENTRO_EXSO").DescricaoLiteral);
          }
        }
      }
      catch (Exception ex)
      {
        ProvedorErro.SetError(mtxtDataTerminoTrimestre, ex.Message);
      }
      return dataValida;
    }

    /// <summary>
    /// Uses the same pattern as ValidarDataTrimestre. A disabled field returns true unchecked, and
    /// an exception thrown by the manager shows its message while the result stays true.
    /// </summary>
    private Boolean ValidarDescricaoOutrosValores(TextBoxPadrao campo)
    {
      Boolean dataValida = true;
      if (campo.Enabled)
      {
        try
        {
          dataValida = _gerenciador.ValidarCampoDescricaoOutrosValores(campo.Text);
          if (dataValida)
          {
            LimparErro(txtDescricaoOutrosValores);
          }
          else
            throw new Exception(this.LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoLiteral);
        }
        catch (Exception ex)
        {
          ProvedorErro.SetError(txtDescricaoOutrosValores, ex.Message);
        }
      }
      return dataValida;
    }

    private void ValidarVolumeNegociado(TextBoxValor campo)
    {
      RemoverNuloCampoDecimal(campo, 0);
    }

    private void ValidarCampoDecimal(TextBoxValor campo)
    {
      RemoverNuloCampoDecimal(campo, 0);
    }

    /// <summary>
    /// The results of the individual validators are discarded, because they only set error icons.
    /// Only an exception, including one from the date mask check, makes this return false and stop
    /// the grid save.
    /// </summary>
    private Boolean ValidarTudo()
    {
      try
      {
        ValidarDataTrimestre(mtxtDataTerminoTrimestre.Text);
        ValidarDescricaoOutrosValores(txtDescricaoOutrosValores);
        ValidarVolumeNegociado(txtQuantidade);
        ValidarCampoDecimal(txtValorMaiorCotacao);
        ValidarCampoDecimal(txtValorMenorCotacao);
        ValidarCampoDecimal(txtValorMediaCotacao);

        try
        {
          mtxtDataTerminoTrimestre.Validar(false, false);
        }
        catch
        {
            // The message is built from the translated label text of the date field.
            ExibirMensagens.Informacao(this.MdiParent, "", "Favor preencher pelo menos a " + lblDataTerminoInforme.Text);
            return false;
        }
        return true;
      }
      catch (Exception ex)
      {
        ExibirMensagens.Erro(MdiParent, "ERRO", ex.Message, ex);
        return false;
      }
    }

    private void LimparErro(Control controle)
    {
      ProvedorErro.SetError(controle, String.Empty);
    }

    /// <summary>
    /// Fills the given mirror in place, creating one only when it is null. The date is parsed with
    /// the current culture, and a failed parse leaves DateTime.MinValue. A disabled or empty combo
    /// writes code 0 and an empty description. An empty price field becomes "0", but the volume is
    /// formatted without that guard.
    /// </summary>
    private CotacaoValoresMobiliariosNovoEspelho CriarCotacao(CotacaoValoresMobiliariosNovoEspelho cota)
    {
      if (cota == null)
      {
        cota = new CotacaoValoresMobiliariosNovoEspelho(_documento);
        
      }
      _exercicioSelecionado = (ExercicioSocial)cboExercicioSocial.SelectedItem;
      cota.Exercicio = _exercicioSelecionado.NumeroSequencialExercicioSocial;
      DateTime resultado;
      resultado = new DateTime();
      DateTime.TryParse(mtxtDataTerminoTrimestre.Text, out resultado);
      cota.DataFimTrimestre = resultado;
      if (cboValorMobiliario.SelectedItem != null)
      {
        cota.ValorMobiliario = ((DetalheDominio)cboValorMobiliario.SelectedItem).Dominio.CodigoOpcao;
        cota.ValorMobiliarioDescricao = ((DetalheDominio)cboValorMobiliario.SelectedItem).DescricaoOpcaoDominio;
      }
      if (cboMercadoNegociados.SelectedItem != null)
      {
        cota.MercadoValorMobiliario = ((DetalheDominio)cboMercadoNegociados.SelectedItem).Dominio.CodigoOpcao;
        cota.MercadoValMobiliarioDescricao = ((DetalheDominio)cboMercadoNegociados.SelectedItem).DescricaoOpcaoDominio;
      }
      if (cboEntidadeAdministradora.Enabled && cboEntidadeAdministradora.SelectedItem != null)
      {
        cota.EntidadeAdministradora = ((DetalheDominio)cboEntidadeAdministradora.SelectedItem).Dominio.CodigoOpcao;
        cota.EntidadeAdministradoraDescricao = ((DetalheDominio)cboEntidadeAdministradora.SelectedItem).DescricaoOpcaoDominio;
      }
      else
      {
        cota.EntidadeAdministradora = 0;
        cota.EntidadeAdministradoraDescricao = "";
      }
      if (cboEspecieAcao.Enabled && cboEspecieAcao.SelectedItem != null)
      {
        cota.EspecieAcao = ((DetalheDominio)cboEspecieAcao.SelectedItem).Dominio.CodigoOpcao;
        cota.EspecieAcaoDescricao = ((DetalheDominio)cboEspecieAcao.SelectedItem).DescricaoOpcaoDominio;
      }
      else
      {
        cota.EspecieAcao = 0;
        cota.EspecieAcaoDescricao = "";
      }
      if (cboClasseAcao.Enabled && cboClasseAcao.SelectedItem != null)
      {
        cota.ClasseAcaoPN = ((DetalheDominio)cboClasseAcao.SelectedItem).Dominio.CodigoOpcao;
        cota.ClasseAcaoPNDescricao = ((DetalheDominio)cboClasseAcao.SelectedItem).DescricaoOpcaoDominio;
      }
      else
      {
        cota.ClasseAcaoPN = 0;
        cota.ClasseAcaoPNDescricao = "";
      }
      cota.DescricaoOutrosValores = txtDescricaoOutrosValores.Text;
      cota.VolumeNegociado = Funcoes.FormatarMilharesCampoNumerico(txtQuantidade.Text);
      cota.MaiorCotacao = String.IsNullOrEmpty(txtValorMaiorCotacao.Text) ? "0" : Funcoes.FormatarMilharesCampoNumerico(txtValorMaiorCotacao.Text);
      cota.MenorCotacao = String.IsNullOrEmpty(txtValorMenorCotacao.Text) ? "0" : Funcoes.FormatarMilharesCampoNumerico(txtValorMenorCotacao.Text);
      cota.MediaCotacao = String.IsNullOrEmpty(txtValorMediaCotacao.Text) ? "0" : Funcoes.FormatarMilharesCampoNumerico(txtValorMediaCotacao.Text);
      // With no scale selected, for example right after LimparCamposTexto, the code saved is 0.
      if ((DetalheDominio)cboEscalaCotacao.SelectedItem != null)
      {
        cota.CodigoEscalaCotacao = Convert.ToInt16(((DetalheDominio)cboEscalaCotacao.SelectedItem).Dominio.CodigoOpcao);
      }
      else
      {
        cota.CodigoEscalaCotacao = 0;
      }

      return cota;
    }

    /// <summary>
    /// Copies the clicked row into the fields, then locks the form again if the document has a
    /// delivery protocol, because populating the fields can re-enable combos.
    /// </summary>
    private void gdvCotacoes_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
    {
      _rowIndex = e.Row.Index;
      CarregarCampos();
      DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
    }
    #endregion        

    
  }
}
