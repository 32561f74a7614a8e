/*
 * Lets the user edit a document's list of securities price entries inside an MDI parent window. On
 * Load it gets the document selected in the MDI parent, builds a
 * CotacaoValoresMobiliariosGerenciador and a blank mirror, translates the labels, fills the linked
 * combos, and binds the stored entries to the grid as display mirrors. The grid's include, save
 * and delete buttons move one row at a time between the fields, the bound list and the manager's
 * pending list. The Salvar button calls the manager's Salvar and then rebuilds the grid from what
 * the manager returns. The combos depend on each other: security type feeds market and species,
 * market feeds administering entity, and species feeds preferred class.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    using Torvazo.Formularios.Apresentacao.Controles;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Gerenciador;
    using Torvazo.Formularios.Utilidades;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Most members assume CarregarFormulario has already run during Load, because the event
    /// handlers use _documento, _gerenciador and _espelho without null checks.
    /// </summary>
    public class FormularioCotacoesValoresMobiliarios : FormularioBase, Torvazo.Formularios.Apresentacao.Interface.IFormulario
    {
        private IContainer components = null;
        /// <summary>
        /// The list bound to the grid. Each element is a mirror whose volume and price are held as
        /// formatted strings, not decimals. Salvar replaces this list with a fresh one before it
        /// reloads.
        /// </summary>
        private BindingList<CotacaoValoresMobiliariosEspelho> _sortList = new BindingList<CotacaoValoresMobiliariosEspelho>();
        /// <summary>
        /// Is true only while NovaCotacao runs. During that time CarregarCombos keeps the existing
        /// exercise items instead of clearing and refilling them.
        /// </summary>
        private bool _novaCotacao = false;
        /// <summary>
        /// Holds the entity most recently built, either from the fields in SalvarDadosNoGrid or
        /// from the deleted row in ExcluirItemDoGrid. It is handed to the manager right after it is
        /// built.
        /// </summary>
        private CotacaoValoresMobiliarios _cotacao;
        /// <summary>
        /// Refreshed from the exercise combo by ValidarDataTrimestre and CriarCotacao. Outside the
        /// initial load, CarregarComboExerciciosSociais reads it to restore the previous selection.
        /// </summary>
        private ExercicioSocial _exercicioSelecionado;
        /// <summary>
        /// Index into _sortList of the row the fields belong to. Row selection and CarregarGrid set
        /// it from the grid. A value of -1 makes the next grid save append a row instead of
        /// overwriting one.
        /// </summary>
        private int _rowIndex = -1;


        /// <summary>
        /// The mirror shown in the fields. It is either a new blank one from NovaCotacao or the
        /// object bound to a grid row, taken from the DataSource. In the second case, writing into
        /// it changes the row directly.
        /// </summary>
        private CotacaoValoresMobiliariosEspelho _espelho;
        private Documento _documento;
        /// <summary>
        /// Created in CarregarFormulario from the loaded document. It supplies the domain lists and
        /// the stored rows, keeps the pending inserts and deletions, and holds the change flag that
        /// HouveAlteracao reports.
        /// </summary>
        private CotacaoValoresMobiliariosGerenciador _gerenciador = null;
        /// <summary>
        /// The text and combo change handlers set this to true whether the change came from the
        /// user or from code. CarregarFormulario resets it to false when it finishes.
        /// </summary>
        private bool _houveAlteracao;
        /// <summary>
        /// Is true only for the duration of CarregarFormulario.
        /// </summary>
        private bool _carregamentoInicial;

        private MetroFramework.Controls.MetroLabel lblExercicioSocial;
        private ComboBoxPadrao cboExercicioSocial;
        /// <summary>
        /// The dependent combos are filled with Items.AddRange, not DataSource, so SelectedItem is
        /// the DetalheDominio object itself. Their Enabled state also decides whether CriarCotacao
        /// reads them.
        /// </summary>
        private ComboBox cboClasseAcao;
        private MetroFramework.Controls.MetroLabel lblClasseAcao;
        private ComboBox cboEspecieAcao;
        private MetroFramework.Controls.MetroLabel lblEspecieAcao;
        private ComboBox cboValorMobiliario;
        private MetroFramework.Controls.MetroLabel lblValorMobiliario;
        private ComboBox cboMercadoNegociados;
        private MetroFramework.Controls.MetroLabel lblMercadoNegociados;
        private MetroFramework.Controls.MetroLabel lblValorMenor;
        private GridViewCustomizado gdvCotacoes;
        private ButtonPadrao btnSalvar;
        private ComboBox cboEntidadeAdministradora;
        private MetroFramework.Controls.MetroLabel lblEntidadeAdministradora;
        private MetroFramework.Controls.MetroLabel lblDescricaoOutrosValores;
        private TextBoxPadrao txtDescricaoOutrosValores;
        /// <summary>
        /// Uses the mask 00/00/0000 with ValidatingType DateTime. CriarCotacao parses its text with
        /// the current culture, while ConfiguraData formats the displayed value with
        /// Idioma.Cultura.
        /// </summary>
        private MaskedTextBoxData mtxtDataTerminoTrimestre;
        private MetroFramework.Controls.MetroLabel lblDataTerminoInforme;
        private GroupBox grbValores;
        private MetroFramework.Controls.MetroLabel lblValorMaior;
        private MetroFramework.Controls.MetroLabel lblVolume;
        /// <summary>
        /// The designer text is only a placeholder. ConfigurarApresentacao first applies its
        /// literal and then replaces the text with the currency scale of the current document.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblMilUnidades;
        /// <summary>
        /// The volume and both price boxes are TextBoxValor controls in Moeda mode with two
        /// decimals. Their text goes through FormatarMilharesCampoNumerico in CriarCotacao before
        /// it reaches the mirror.
        /// </summary>
        private TextBoxValor txtQuantidade;
        private TextBoxValor txtValorMaiorCotacao;
        private TextBoxValor txtValorMenorCotacao;
        private MetroFramework.Controls.MetroLabel lblEscalaCotacao;
        /// <summary>
        /// This combo is bound through DataSource, unlike the other combos. LimparCamposTexto
        /// clears its selection by setting SelectedIndex to -1.
        /// </summary>
        private ComboBoxPadrao cboEscalaCotacao;

        /// <summary>
        /// The constructor only creates the controls. Loading data waits for the Load event,
        /// because it needs the MDI parent.
        /// </summary>
        public FormularioCotacoesValoresMobiliarios()
        {
            this.InitializeComponent();
        }

        private void FormularioCotacoesValoresMobiliarios_Load(object sender, EventArgs e)
        {
            try
            {
                // CarregarFormulario casts MdiParent to FormularioMdi and reads its
                // DocumentoSelecionado. The form must therefore be shown as an MDI child of that
                // window by the time Load fires.
                this.CarregarFormulario();
                // This runs after loading because combo setup enables controls again. Locking a
                // delivered document has to be the last step.
                this.DesabilitarCamposDocumentoEntregue(this._documento.ProtocoloEntrega);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void gdvCotacoes_BotaoExcluirClick(object sender, EventArgs e)
        {
            // The grid exposes the removed mirror through ObjetoExcluido, which ExcluirItemDoGrid
            // uses both to remove the row from _sortList and to build the deleted entity.
            this.ExcluirItemDoGrid();
        }

        private void gdvCotacoes_BotaoIncluirClick(object sender, EventArgs e)
        {
            // -1 marks the next grid save as an addition rather than an edit of the selected row.
            this._rowIndex = -1;
            // This only resets the fields and the combos. The grid gets no new row until its save
            // button runs SalvarDadosNoGrid, which sees -1 and appends.
            this.NovaCotacao();
        }

        private void gdvCotacoes_BotaoSalvarClick(object sender, EventArgs e)
        {
            // This changes only the bound list and the manager's pending items. The manager's
            // Salvar is not called until btnSalvar is clicked.
            this.SalvarDadosNoGrid();
        }

        private void cboExercicioSocial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler fires whenever items are added or the selection changes, so _espelho
            // must not be null by then. CarregarFormulario creates it before the combos are
            // filled.
            this._espelho.Exercicio = ((ExercicioSocial)this.cboExercicioSocial.SelectedItem).NumeroSequencialExercicioSocial;
        }

        private void mtxtDataTerminoTrimestre_Leave(object sender, EventArgs e)
        {
            // The boolean result is discarded here, because on Leave the check only sets or clears
            // the error icon. ValidarTudo calls the same check again when the row is saved into
            // the grid.
            this.ValidarDataTrimestre(this.mtxtDataTerminoTrimestre.Text);
        }

        private void cboValorMobiliario_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the security type reloads the market combo, which fires that combo's own
            // handler. It also rebuilds the species combo and switches the free description on or
            // off.
            this.DefinirSelecaoValorMobiliario();
        }

        private void cboMercadoNegociados_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each market change re-evaluates the administering entity combo, because the list of
            // entities depends on the market code.
            this.DefinirSelecaoMercadoNegociado();
        }

        private void cboEntidadeAdministradora_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The administering entity and preferred class have no dependent combos, so their
            // change handlers only set the change flag.
            this._houveAlteracao = true;
        }

        private void cboEspecieAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the species decides whether the preferred class combo is loaded and enabled.
            this.DefinirSelecaoEspecieAcao();
        }

        private void cboClasseAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._houveAlteracao = true;
        }

        private void txtQuantidade_Leave(object sender, EventArgs e)
        {
            // The volume and both price fields run the same Leave routine with 0 as its second
            // argument.
            this.ValidarVolumeNegociado(this.txtQuantidade);
        }

        private void txtValorMaiorCotacao_Leave(object sender, EventArgs e)
        {
            this.ValidarCampoDecimal(this.txtValorMaiorCotacao);
        }

        private void txtValorMenorCotacao_Leave(object sender, EventArgs e)
        {
            this.ValidarCampoDecimal(this.txtValorMenorCotacao);
        }

        private void txtDescricaoOutrosValores_TextChanged(object sender, EventArgs e)
        {
            // PopularCampos, LimparCamposTexto and DefinirSelecaoValorMobiliario assign these
            // texts in code. Those assignments also fire the handlers and set the flag.
            this._houveAlteracao = true;
        }

        private void txtQuantidade_TextChanged(object sender, EventArgs e)
        {
            this._houveAlteracao = true;
        }

        private void txtValorMaiorCotacao_TextChanged(object sender, EventArgs e)
        {
            this._houveAlteracao = true;
        }

        private void txtValorMenorCotacao_TextChanged(object sender, EventArgs e)
        {
            this._houveAlteracao = true;
        }

        private void txtDescricaoOutrosValores_Leave(object sender, EventArgs e)
        {
            if (this.txtDescricaoOutrosValores.Enabled)
            {
                // DefinirSelecaoValorMobiliario also calls this handler directly, passing the
                // description box as sender, so the cast to TextBoxPadrao gets the same control.
                this.ValidarDescricaoOutrosValores(sender as TextBoxPadrao);
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                (this.MdiParent as FormularioMdi).toolStripProgressBar.Value = 0;
                (this.MdiParent as FormularioMdi).HabilitarDesabilitarControlesStatusStrip(true);
                (this.MdiParent as FormularioMdi).toolStripProgressBar.PerformStep();

                // If Salvar throws, the success message and the last two progress steps are
                // skipped, and control goes to the catch below.
                this.Salvar();

                // The success message is shown before the progress bar finishes its steps.
                this.ExibirMensagemSucessoSalvar();
                (this.MdiParent as FormularioMdi).toolStripProgressBar.PerformStep();
                (this.MdiParent as FormularioMdi).toolStripProgressBar.PerformStep();
                (this.MdiParent as FormularioMdi).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception ex)
            {
                // The exception message is treated as a literal key to translate. The status strip
                // is also restored on failure.
                ExibirMensagens.Erro((MdiParent), this.LiteralTraduzida("ERRO").DescricaoLiteral, this.LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                (this.MdiParent as FormularioMdi).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        public void Salvar()
        {
            // Exceptions from the manager propagate to the caller. Through btnSalvar_Click they
            // become a translated error box.
            this._gerenciador.Salvar();
            // After saving, the grid shows the rows as the manager now returns them, not the
            // mirrors edited in memory.
            this._sortList = new BindingList<CotacaoValoresMobiliariosEspelho>();
            this.CarregarDicionario();
            // CarregarGrid also moves the fields to the grid's current row. If the manager
            // returned no rows, it starts a blank entry instead.
            this.CarregarGrid(this._sortList);
        }

        public void Excluir()
        {
        }

        public void Limpar()
        {
        }

        public void Validar()
        {
            // This is the standard container validation of the active control. It does not call
            // ValidarTudo or any of this form's field checks.
            this.Validate();
        }




        #region pub


        /// <summary>
        /// Retorna true quando houve alteração
        /// </summary>
        public bool HouveAlteracao
        {
            // This reflects the manager's change flag, which SalvarDadosNoGrid sets, not the
            // form's own _houveAlteracao.
            get
            {
                return this._gerenciador.HouveAlteracao;
            }
        }

        #endregion

        private void CarregarFormulario()
        {
            // While this flag is true, the exercise combo selects its first item instead of
            // restoring _exercicioSelecionado.
            this._carregamentoInicial = true;
            // The document is identified by the sequence number of the document currently selected
            // in the MDI parent.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(
                (this.MdiParent as FormularioMdi).DocumentoSelecionado.NumeroSequencialDocumento, this);

            _documento = documentoGerenciador.RetornarDocumento();

            // The manager and the blank mirror both need the document, so it has to be loaded
            // first.
            _gerenciador = new CotacaoValoresMobiliariosGerenciador(this._documento);

            this._espelho = new CotacaoValoresMobiliariosEspelho(this._documento);

            // The grid's button events are attached here instead of in InitializeComponent, so
            // CarregarFormulario has to run only once per form instance, or each click would be
            // handled more than once.
            this.gdvCotacoes.BotaoSalvarClick += new System.EventHandler(this.gdvCotacoes_BotaoSalvarClick);
            this.gdvCotacoes.BotaoIncluirClick += new System.EventHandler(this.gdvCotacoes_BotaoIncluirClick);
            this.gdvCotacoes.BotaoExcluirClick += new System.EventHandler(this.gdvCotacoes_BotaoExcluirClick);

            // ConfigurarApresentacao must run before CarregarGrid, because the grid column headers
            // copy the translated label texts.
            this.ConfigurarApresentacao();
            // _novaCotacao is false at this point, so the exercise list is loaded. Because
            // _carregamentoInicial is true, the first exercise is selected.
            this.CarregarCombos();
            // _sortList still holds only its empty initial list here, so each stored row is added
            // exactly once.
            this.CarregarDicionario();
            // The grid either loads its selected row into the fields or, when no rows are stored,
            // starts a blank entry through NovaCotacao.
            this.CarregarGrid(this._sortList);
            // Filling combos and fields fires the TextChanged and SelectedIndexChanged handlers,
            // which set _houveAlteracao. The flag is reset here so a freshly opened form is not
            // counted as changed.
            this._houveAlteracao = false;
            // After this line, refilling the exercise combo restores the exercise last read into
            // _exercicioSelecionado instead of selecting the first one.
            this._carregamentoInicial = false;
        }

        /// <summary>
        /// Seleciona a cotação da linha corrente e popula os campos.
        /// </summary>
        private void CarregarCampos()
        {
            // _rowIndex must already hold a valid row index. The callers set it from the grid
            // right before they call this method.
            this.SelecionarCotacao();

            // PopularCampos reselects the combos, which fires their change handlers and rebuilds
            // the dependent combos along the way.
            this.PopularCampos();
        }

        /// <summary>
        /// Atualiza os recursos de idioma presentes no formulário.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            GrupoQuadroCampoGerenciador gerenciadorGrupoQuadroCampo = new GrupoQuadroCampoGerenciador();
            // The captions are fetched once for the document's type, its literal version, its
            // group version and the configured language. Every AtualizarLiteral call below then
            // looks up its text in this list.
            IList<TituloGrupoQuadroCampo> lista = gerenciadorGrupoQuadroCampo.ListarResources(
                this._documento.CodigoTipoDocumento, (int)this._documento.VersaoLiteral.NumeroVersaoLiteral, this._documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);
            String codDoc = this._documento.CodigoTipoDocumento.ToString();
            String codOrdemQuadro = FormularioMdi.CodigoOrdemQuadroTreeView.ToString();
            String codOrdemGrupo = FormularioMdi.CodigoOrdemGrupoTreeView.ToString();

            // Each label is passed with the same caption list and document type. The label texts
            // set in the designer are literal keys, not final captions.
            this.AtualizarLiteral(this.grbValores, true, lista, this._documento.CodigoTipoDocumento);
            this.AtualizarLiteral(this.lblClasseAcao, true, lista, this._documento.CodigoTipoDocumento);
            this.AtualizarLiteral(this.lblDataTerminoInforme, true, lista, this._documento.CodigoTipoDocumento);
            this.AtualizarLiteral(this.lblDescricaoOutrosValores, true, lista, this._documento.CodigoTipoDocumento);
            this.AtualizarLiteral(this.lblEntidadeAdministradora, true, lista, this._documento.CodigoTipoDocumento);
            this.AtualizarLiteral(this.lblEspecieAcao, true, lista, this._documento.CodigoTipoDocumento);
            this.AtualizarLiteral(this.lblExercicioSocial, true, lista, this._documento.CodigoTipoDocumento);
            this.AtualizarLiteral(this.lblMercadoNegociados, true, lista, this._documento.CodigoTipoDocumento);
            this.AtualizarLiteral(this.lblMilUnidades, true, lista, this._documento.CodigoTipoDocumento);
            this.AtualizarLiteral(this.lblValorMaior, true, lista, this._documento.CodigoTipoDocumento);
            this.AtualizarLiteral(this.lblValorMenor, true, lista, this._documento.CodigoTipoDocumento);
            this.AtualizarLiteral(this.lblValorMobiliario, true, lista, this._documento.CodigoTipoDocumento);
            this.AtualizarLiteral(this.lblVolume, true, lista, this._documento.CodigoTipoDocumento);
            this.AtualizarLiteral(this.lblEscalaCotacao, true, lista, this._documento.CodigoTipoDocumento);

            // The units label is overwritten with the currency scale of this document after its
            // literal is applied.
            this.lblMilUnidades.Text = this.EscalaMoeda(this._documento.NumeroSequencialDocumento);
            this.AtualizarLiteral(this.grbValores, true, lista, this._documento.CodigoTipoDocumento);
        }

        /// <summary>
        /// Seleciona uma cotacao
        /// </summary>
        private void SelecionarCotacao()
        {
            // _rowIndex must be a valid index into the list bound to the grid.
            this._espelho = ((BindingList<CotacaoValoresMobiliariosEspelho>)this.gdvCotacoes.DataGridView.DataSource)[_rowIndex];
            
        }

        /// <summary>
        /// Inserir no dicionario as cotacoes existentes
        /// </summary>
        private void CarregarDicionario()
        {
            // Rows are appended to _sortList, so the caller has to supply a fresh or empty list to
            // avoid duplicates. A null result leaves the list unchanged.
            List<CotacaoValoresMobiliarios> cotacoes = this._gerenciador.RetornarLista();

            if (cotacoes != null)
            {
                CotacaoValoresMobiliariosEspelho cotacao = null;
                foreach (var cotaItem in cotacoes)
                {
                    // Each stored entity becomes a new mirror, so the grid never holds the
                    // manager's own entity objects.
                    cotacao = this.PreparaEntidadeEspelho(cotaItem);
                    
                    this._sortList.Add(cotacao);
                }
            }
        }

        private CotacaoValoresMobiliariosEspelho PreparaEntidadeEspelho(CotacaoValoresMobiliarios cotacao)
        {
            CotacaoValoresMobiliariosEspelho novaCotacao = new CotacaoValoresMobiliariosEspelho(this._documento);

            // The mirror keeps only the exercise's sequence number. PreparaEntidade does not read
            // it back and takes the exercise from the combo instead.
            novaCotacao.Exercicio = cotacao.Exercicio.NumeroSequencialExercicioSocial;
            novaCotacao.CodigoCotacao = cotacao.CodigoCotacao;
            novaCotacao.DataFimTrimestre = cotacao.DataFimTrimestre;
            novaCotacao.ValorMobiliario = cotacao.ValorMobiliario;
            novaCotacao.ValorMobiliarioDescricao = cotacao.ValorMobiliarioDescricao;
            novaCotacao.MercadoValorMobiliario = cotacao.MercadoValorMobiliario;
            novaCotacao.MercadoValMobiliarioDescricao = cotacao.MercadoValMobiliarioDescricao;
            novaCotacao.EntidadeAdministradora = cotacao.EntidadeAdministradora;
            novaCotacao.EntidadeAdministradoraDescricao = cotacao.EntidadeAdministradoraDescricao;
            novaCotacao.EspecieAcao = cotacao.EspecieAcao;
            novaCotacao.EspecieAcaoDescricao = cotacao.EspecieAcaoDescricao;
            novaCotacao.ClasseAcaoPN = cotacao.ClasseAcaoPN;
            novaCotacao.ClasseAcaoPNDescricao = cotacao.ClasseAcaoPNDescricao;
            novaCotacao.DescricaoOutrosValores = cotacao.DescricaoOutrosValores;
            // The numbers become display strings with thousands formatting. PreparaEntidade
            // reverses this by stripping the dots.
            novaCotacao.VolumeNegociado = Funcoes.FormatarMilharesCampoNumerico(cotacao.VolumeNegociado.ToString());
            // decimal.ToString uses the current culture, so the string handed to the formatter
            // already carries that culture's decimal separator.
            novaCotacao.MaiorCotacao = Funcoes.FormatarMilharesCampoNumerico(cotacao.MaiorCotacao.ToString());
            novaCotacao.MenorCotacao = Funcoes.FormatarMilharesCampoNumerico(cotacao.MenorCotacao.ToString());
            novaCotacao.CodigoEscalaCotacao = cotacao.CodigoEscalaCotacao;

            return novaCotacao;
        }

        private CotacaoValoresMobiliarios PreparaEntidade(CotacaoValoresMobiliariosEspelho cotacaoEspelho)
        {
            // A new entity is built on every call, and only the fields copied below carry over
            // from the mirror.
            CotacaoValoresMobiliarios novaCotacao = new CotacaoValoresMobiliarios();

            // The exercise is read from the selected combo item, not from
            // cotacaoEspelho.Exercicio. This also holds when the method is called for the deleted
            // row in ExcluirItemDoGrid.
            novaCotacao.Exercicio = (ExercicioSocial)this.cboExercicioSocial.SelectedItem;
            novaCotacao.CodigoCotacao = cotacaoEspelho.CodigoCotacao;
            // This links the entity to the current document by writing the document number through
            // its Formulario.Documento path.
            novaCotacao.Formulario.Documento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;
            novaCotacao.DataFimTrimestre = cotacaoEspelho.DataFimTrimestre;
            novaCotacao.ValorMobiliario = cotacaoEspelho.ValorMobiliario;
            novaCotacao.ValorMobiliarioDescricao = cotacaoEspelho.ValorMobiliarioDescricao;
            novaCotacao.MercadoValorMobiliario = cotacaoEspelho.MercadoValorMobiliario;
            novaCotacao.MercadoValMobiliarioDescricao = cotacaoEspelho.MercadoValMobiliarioDescricao;
            novaCotacao.EntidadeAdministradora = cotacaoEspelho.EntidadeAdministradora;
            novaCotacao.EntidadeAdministradoraDescricao = cotacaoEspelho.EntidadeAdministradoraDescricao;
            novaCotacao.EspecieAcao = cotacaoEspelho.EspecieAcao;
            novaCotacao.EspecieAcaoDescricao = cotacaoEspelho.EspecieAcaoDescricao;
            novaCotacao.ClasseAcaoPN = cotacaoEspelho.ClasseAcaoPN;
            novaCotacao.ClasseAcaoPNDescricao = cotacaoEspelho.ClasseAcaoPNDescricao;
            novaCotacao.DescricaoOutrosValores = cotacaoEspelho.DescricaoOutrosValores;
            // Every dot is stripped before conversion, so dots here can only be group separators.
            // Convert.ToDecimal then parses with the current culture. With a comma decimal
            // culture, "1.234,56" becomes "1234,56", which is 1234.56. An empty or null string
            // leaves the property at its default.
            if (!string.IsNullOrEmpty(cotacaoEspelho.VolumeNegociado))
            {
                novaCotacao.VolumeNegociado = Convert.ToDecimal(cotacaoEspelho.VolumeNegociado.Replace(".", ""));
            }
            if (!string.IsNullOrEmpty(cotacaoEspelho.MaiorCotacao))
            {
                novaCotacao.MaiorCotacao = Convert.ToDecimal(cotacaoEspelho.MaiorCotacao.Replace(".", ""));
            }
            if (!string.IsNullOrEmpty(cotacaoEspelho.MenorCotacao))
            {
                novaCotacao.MenorCotacao = Convert.ToDecimal(cotacaoEspelho.MenorCotacao.Replace(".", ""));
            }
            // The scale code is copied unchanged. CriarCotacao stores it as 0 when no scale was
            // selected.
            novaCotacao.CodigoEscalaCotacao = cotacaoEspelho.CodigoEscalaCotacao;

            return novaCotacao;
        }

        private void AdicionarItensNaoSalvosAoDicionario(CotacaoValoresMobiliarios kvp)
        {
        }

        /// <summary>
        /// Carregar os itens do dicionario dentro do Grid
        /// </summary>
        private void CarregarGrid(BindingList<CotacaoValoresMobiliariosEspelho> cotacoes)
        {
            if (cotacoes != null && cotacoes.Count > 0)
            {
                // The grid is bound to the same list object. Later Add calls and index assignments
                // on _sortList reach the grid through the BindingList change notifications.
                this.gdvCotacoes.DataGridDataSource = cotacoes;



                // The header captions are keyed by mirror property name. They copy the label texts
                // that ConfigurarApresentacao already translated, and only the quarter column
                // looks up its own literal.
                Dictionary<string, string> colunasNomear = new Dictionary<string, string>();
                colunasNomear.Add("DataFimTrimestre", this.LiteralTraduzida("TRIMESTRE").DescricaoLiteral);
                colunasNomear.Add("ValorMobiliarioDescricao", this.lblValorMobiliario.Text);
                colunasNomear.Add("MercadoValMobiliarioDescricao", this.lblMercadoNegociados.Text);
                colunasNomear.Add("EntidadeAdministradora", this.lblEntidadeAdministradora.Text);
                colunasNomear.Add("EspecieAcaoDescricao", this.lblEspecieAcao.Text);
                colunasNomear.Add("ClasseAcaoPN", this.lblClasseAcao.Text);
                colunasNomear.Add("DescricaoOutrosValores", this.lblDescricaoOutrosValores.Text);
                colunasNomear.Add("VolumeNegociado", this.lblVolume.Text);
                colunasNomear.Add("MaiorCotacao", this.lblValorMaior.Text);
                colunasNomear.Add("MenorCotacao", this.lblValorMenor.Text);

                // Every key names a property of the mirror, and each is passed to
                // AjustarVisibilidadeColunas with the value false.
                Dictionary<string, bool> colunasOcultar = new Dictionary<string, bool>();
                colunasOcultar.Add("Exercicio", false);
                colunasOcultar.Add("CodigoCotacao", false);
                colunasOcultar.Add("Formulario", false);
                colunasOcultar.Add("ValorMobiliario", false);
                colunasOcultar.Add("MercadoValorMobiliario", false);
                colunasOcultar.Add("EntidadeAdministradora", false);
                colunasOcultar.Add("EspecieAcao", false);
                colunasOcultar.Add("ClasseAcaoPN", false);
                colunasOcultar.Add("EntidadeAdministradoraDescricao", false);
                colunasOcultar.Add("ClasseAcaoPNDescricao", false);
                colunasOcultar.Add("CodigoEscalaCotacao", false);

                // Columns from index 10 on are right-aligned. This depends on the column order
                // generated from the properties of CotacaoValoresMobiliariosEspelho.
                for (int i = 10; i < this.gdvCotacoes.DataGridView.Columns.Count; i++)
                {
                    this.gdvCotacoes.DataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }

                // Visibility is applied first and the column names after it, both through the
                // grid's own helpers.
                this.gdvCotacoes.AjustarVisibilidadeColunas(colunasOcultar);
                this.gdvCotacoes.NomearColunas(colunasNomear);

                // After rebinding, the grid's current row is loaded into the fields. With an empty
                // list, the grid is cleared and a blank entry is started instead.
                this._rowIndex = this.gdvCotacoes.LinhaSelecionada;
                // The grid's own selected row decides which mirror is loaded after the grid is
                // rebound.
                this.CarregarCampos();
            }
            else
            {
                this.gdvCotacoes.LimparGrid();
                // This also runs right after the last row is deleted or when the manager returns
                // an empty list, so the fields always end up either on a row or on a blank entry.
                this.NovaCotacao();
            }
        }

        /// <summary>
        /// Formata a data para exibição no campo
        /// </summary>
        private string ConfiguraData(string data)
        {
            // Example: an unset DateTime is first turned into the text for DateTime.MinValue. That
            // text parses back to MinValue, and the check below then turns it into an empty field.
            DateTime dataConv;
            // TryParse leaves dataConv at DateTime.MinValue when parsing fails. That value, and an
            // unset date, both show as an empty field.
            DateTime.TryParse(data, Idioma.Cultura, DateTimeStyles.AdjustToUniversal, out dataConv);

            // Any other date is converted to text with Idioma.Cultura and then passed through the
            // date mask formatter.
            if (dataConv == DateTime.MinValue) data = string.Empty;
            else data = Funcoes.FormatarMascaraData(dataConv.ToString(Idioma.Cultura), Idioma.Cultura);

            return data;

        }

        /// <summary>
        /// Popula os campos do formulario
        /// </summary>
        private void PopularCampos()
        {
            if (this._espelho != null)
            {
                // The mirror's DateTime goes through text and back through ConfiguraData, so the
                // field shows either the masked date or nothing.
                mtxtDataTerminoTrimestre.Text = ConfiguraData(this._espelho.DataFimTrimestre.ToString());
                txtDescricaoOutrosValores.Text = this._espelho.DescricaoOutrosValores;

                // The mirror already holds formatted strings, so ToString here only copies them,
                // and a null value becomes an empty string.
                txtQuantidade.Text = this._espelho.VolumeNegociado.ToString();
                txtValorMaiorCotacao.Text = this._espelho.MaiorCotacao.ToString();
                txtValorMenorCotacao.Text = this._espelho.MenorCotacao.ToString();
                
                // These are the two root combos. Selecting them fires their change handlers, which
                // rebuild the dependent combos before the stored codes are applied.
                this.SelecionarItemCombo(this.cboValorMobiliario, this._espelho.ValorMobiliario);
                this.SelecionarItemCombo(this.cboMercadoNegociados, this._espelho.MercadoValorMobiliario);
                // The order matters. Changing cboValorMobiliario fires its SelectedIndexChanged
                // handler, which reloads cboMercadoNegociados and resets it to the first item. The
                // market has to be selected after the security type, and each dependent combo is
                // rebuilt from its parent before its own value is chosen.
                this.DefinirComboEspecieAcao((DetalheDominio)this.cboValorMobiliario.SelectedItem);
                // The species and class are only restored when their combos are enabled. Otherwise
                // the stored codes are ignored, matching the 0 that CriarCotacao writes for
                // disabled combos.
                if (this.cboEspecieAcao.Enabled) this.SelecionarItemCombo(this.cboEspecieAcao, this._espelho.EspecieAcao);
                this.DefinirComboEntidadeAdministradora((DetalheDominio)this.cboMercadoNegociados.SelectedItem);
                if (this.cboEntidadeAdministradora.Enabled) this.SelecionarItemCombo(this.cboEntidadeAdministradora, this._espelho.EntidadeAdministradora);
                this.DefinirComboAcaoPreferencial((DetalheDominio)this.cboEspecieAcao.SelectedItem);
                if (this.cboClasseAcao.Enabled) this.SelecionarItemCombo(this.cboClasseAcao, this._espelho.ClasseAcaoPN);

                // The exercise is matched by sequence number. If no item matches, the previous
                // selection stays.
                for (int i = 0; i < this.cboExercicioSocial.Items.Count; i++)
                {
                    // The loop does not break, so the last matching index wins. With unique
                    // sequence numbers only one item can match.
                    if (((ExercicioSocial)this.cboExercicioSocial.Items[i]).NumeroSequencialExercicioSocial == this._espelho.Exercicio)
                    {
                        this.cboExercicioSocial.SelectedIndex = i;
                        
                    }
                }

                // The stored scale code is cast to int for the combo lookup.
                this.SelecionarItemCombo(this.cboEscalaCotacao, (int)this._espelho.CodigoEscalaCotacao);
            }
        }


        #region combos de seleção

        /// <summary>
        /// Carrega todos os combos dos formulários em tempo de execussão.
        /// </summary>
        private void CarregarCombos()
        {
            // NovaCotacao sets _novaCotacao so the exercise list is kept instead of reloaded. Only
            // the value combos and scale are rebuilt.
            if(!_novaCotacao) this.CarregarComboExerciciosSociais();
            // The security type list is always rebuilt, and selecting its first item resets the
            // market combo through the change handler.
            this.CarregarComboValorMobiliario();
            // The scale combo is rebuilt on every call, including NovaCotacao, which puts it back
            // on its default entry.
            this.CarregarComboEscalaCotacao();
            // These calls follow the dependency chain: security type, then market and
            // administering entity, then species and preferred class. Each one reads the current
            // selection of the combo it depends on.
            this.DefinirComboEspecieAcao((DetalheDominio)this.cboValorMobiliario.SelectedItem);
            // This reads whichever market the security type handler selected a moment earlier.
            this.DefinirComboEntidadeAdministradora((DetalheDominio)this.cboMercadoNegociados.SelectedItem);
            this.DefinirComboAcaoPreferencial((DetalheDominio)this.cboEspecieAcao.SelectedItem);
        }

        /// <summary>
        /// Carrega os Escala.
        /// </summary>
        private void CarregarComboEscalaCotacao()
        {
            // The manager's scale entries are copied into a new list that is bound as the
            // DataSource, with DescricaoOpcaoDominio as the display text.
            List<DetalheDominio> lista = new List<DetalheDominio>();
            lista.AddRange(this._gerenciador.ListarEscalaAcao());

            this.cboEscalaCotacao.DataSource = lista;
            this.cboEscalaCotacao.DisplayMember = "DescricaoOpcaoDominio";
            // The second scale entry is the default, so the scale list must hold at least two
            // items or setting the index throws.
            this.cboEscalaCotacao.SelectedIndex = 1;
        }

        /// <summary>
        /// Carrega os Exercicios Sociais.
        /// </summary>
        private void CarregarComboExerciciosSociais()
        {
            int valorSelecionado = 0;
            // On the initial load the value stays 0, and SelecionarExercicioCombo treats any value
            // below 1 as "select the first exercise".
            if (!_carregamentoInicial) valorSelecionado = _exercicioSelecionado.NumeroSequencialExercicioSocial;

            // The previous exercises are cleared before the list is fetched, so if the fetch fails
            // the combo is left empty.
            this.LimparCamposCombo(this.cboExercicioSocial);
            List<ExercicioSocial> exerciSociais = new List<ExercicioSocial>();
            List<ExercicioSocial> exerciSociaisNaoUtilizadas = new List<ExercicioSocial>();
            try
            {
                // An exception thrown by the manager here goes to the same catch, which disables
                // the form and shows the message.
                exerciSociais = this._gerenciador.ListarExerciciosSociais();

                foreach (ExercicioSocial exercicio in exerciSociais)
                {
                    // Exercise sequence number 1 is never offered in this combo.
                    if (exercicio.NumeroSequencialExercicioSocial != 1)
                    {
                        exerciSociaisNaoUtilizadas.Add(exercicio);
                    }
                }

                // The message is a literal key. The catch below translates it, disables the whole
                // form and shows the error, so an empty list leaves the combo without items.
                if (exerciSociaisNaoUtilizadas.Count <= 0) throw new Exception("SEM_EXERCICIO_SOCIAL");

                // The exercise objects themselves are added as items, so SelectedItem can be cast
                // straight to ExercicioSocial elsewhere in the form.
                cboExercicioSocial.Items.AddRange(exerciSociaisNaoUtilizadas.ToArray());

                // Items are added before DisplayMember is set. Adding them fires
                // SelectedIndexChanged, which writes into _espelho, so _espelho must already
                // exist.
                this.SelecionarExercicioCombo(valorSelecionado, exerciSociaisNaoUtilizadas);
                // DisplayMember is set only after the selection, so the combo shows each
                // exercise's end date.
                this.cboExercicioSocial.DisplayMember = "DataFimExercicioSocial";
            }
            catch (Exception ex)
            {
                // DesabilitarTodosCampos switches off every input and the grid, leaving a form
                // that cannot be used while the error is on screen.
                this.DesabilitarTodosCampos();
                ExibirMensagens.Erro(this.MdiParent, this.LiteralTraduzida("ERRO").DescricaoLiteral, this.LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        /// <summary>
        /// Carrega os valores mobiliario.
        /// </summary>
        private void CarregarComboValorMobiliario()
        {
            // The items are cleared directly here, while the other combo loaders go through
            // LimparCamposCombo.
            this.cboValorMobiliario.Items.Clear();
            List<DetalheDominio> dominioValorMobiliario = new List<DetalheDominio>();

            // The manager's list is copied before it is added, so the count check below runs on
            // this copy.
            dominioValorMobiliario.AddRange(this._gerenciador.ListarValorMobiliario());
            cboValorMobiliario.Items.AddRange(dominioValorMobiliario.ToArray());
            this.cboValorMobiliario.DisplayMember = "DescricaoOpcaoDominio";
            // The market combo is only filled by this combo's SelectedIndexChanged handler,
            // through DefinirSelecaoValorMobiliario. Before this selection happens it stays empty.
            this.SelecionarItemCombo(this.cboValorMobiliario, 0);

            //Caso não existir nenhum registro de dominio de valor mobiliario ...
            if (dominioValorMobiliario.Count <= 0)
            {
                //Exibir mensagem
                if (String.IsNullOrEmpty(_documento.ProtocoloEntrega))
                {
                    // The prompt to fill in the general data is only shown while the document has
                    // no delivery protocol.
                    ExibirMensagens.Informacao(this.MdiParent, "", this.LiteralTraduzida("RELACIONAR_DOCUMENTO_CADASTRAL_PREENCHER_DADOS_GERAIS").DescricaoLiteral);
                }

                //Desabilitar todos os campos
                this.DesabilitarCampos();
            }
        }

        /// <summary>
        /// This goes through every top-level control, which covers the group box and the save
        /// button. The grid is the exception: only its buttons are switched off, through
        /// DesabilitarBotoes.
        /// </summary>
        private void DesabilitarCampos()
        {
            foreach (var controle in this.Controls)
            {
                // The grid is handled through its own button method rather than Enabled. Disabling
                // the group box also disables the price fields inside it.
                if (controle is GridViewCustomizado)
                {
                    ((GridViewCustomizado)controle).DesabilitarBotoes(true);
                }
                else
                {
                    ((Control)controle).Enabled = false;
                }
            }

            this.txtDescricaoOutrosValores.Enabled = false;
            // The error icon is removed so a disabled description does not keep showing a pending
            // validation error.
            this.ProvedorErro.SetError(this.txtDescricaoOutrosValores, string.Empty);
        }

        /// <summary>
        /// This version reads the protocol from _documento itself instead of taking it as an
        /// argument.
        /// </summary>
        private void DesabilitarCamposDocumentoEntregue()
        {
            // A non-empty delivery protocol means the document was delivered. Every top-level
            // control is then disabled, including the grid and the save button.
            if (!String.IsNullOrEmpty(this._documento.ProtocoloEntrega))
            {
                // Each entry in Controls is cast to Control, so the grid is disabled as a whole
                // here, unlike in DesabilitarCampos.
                foreach (var controle in this.Controls)
                {
                    ((Control)controle).Enabled = false;
                }

                this.txtDescricaoOutrosValores.Enabled = false;
                // The description's error icon is cleared for the same reason as in the other
                // disabling methods.
                this.ProvedorErro.SetError(this.txtDescricaoOutrosValores, string.Empty);
            }
        }

        /// <summary>
        /// Carrega os MercadoValorMobiliario.
        /// </summary>
        private void CarregarComboMercadoValorMobiliario(int cod)
        {
            // The old markets are removed before the new list is built for the given security type
            // code.
            this.LimparCamposCombo(this.cboMercadoNegociados);
            List<DetalheDominio> dominioMercadoNegociados = new List<DetalheDominio>();
            bool adicionar;
            // The markets are looked up by the option code of the selected security type.
            foreach (DetalheDominio dominio in this._gerenciador.ListarMercadoValorMobiliario(cod))
            {
                adicionar = true;
                // Markets whose option code is in FormularioMdi._codigosBalcaoNaoOrganizado are
                // never offered here.
                foreach (int codigo in FormularioMdi._codigosBalcaoNaoOrganizado)
                {
                    // Each market's option code is compared with every excluded code. The first
                    // match stops the inner loop and keeps that market out of the list.
                    if (codigo == dominio.Dominio.CodigoOpcao)
                    {
                        adicionar = false;
                        break;
                    }
                }

                if (adicionar)
                {
                    dominioMercadoNegociados.Add(dominio);
                }
            }

            // Only the filtered markets become items, so an excluded market can never be stored
            // through this combo.
            this.cboMercadoNegociados.Items.AddRange(dominioMercadoNegociados.ToArray());
            this.cboMercadoNegociados.DisplayMember = "DescricaoOpcaoDominio";
            this.SelecionarItemCombo(this.cboMercadoNegociados, 0);
            // An empty market list leaves the combo disabled, so CriarCotacao stores no market for
            // the row.
            this.cboMercadoNegociados.Enabled = dominioMercadoNegociados.Count > 0;
        }

        /// <summary>
        /// Carrega os EntidadeAdministradora.
        /// </summary>
        private void CarregarComboEntidadeAdministradora(short opcao)
        {

            // The combo is cleared before the lookup. An empty result therefore leaves no stale
            // entity selected.
            this.LimparCamposCombo(this.cboEntidadeAdministradora);
            List<DetalheDominio> dominioEntidadeAdministradora = new List<DetalheDominio>();
            // The entities are requested with 0 as the first argument and the market code as the
            // second.
            dominioEntidadeAdministradora.AddRange(this._gerenciador.ListarEntidadeAdministradora(0, opcao));
            this.cboEntidadeAdministradora.Items.AddRange(dominioEntidadeAdministradora.ToArray());
            this.cboEntidadeAdministradora.DisplayMember = "DescricaoOpcaoDominio";
            this.SelecionarItemCombo(this.cboEntidadeAdministradora, 0);
            // Enabled follows the result count here. DefinirComboEntidadeAdministradora then sets
            // the same state again through HabilitarControle.
            this.cboEntidadeAdministradora.Enabled = dominioEntidadeAdministradora.Count > 0;
        }

        /// <summary>
        /// Carrega os especiais acao.
        /// </summary>
        private void CarregarComboEspecieAcao()
        {
            // The species list does not depend on any other selection. It is reloaded in full each
            // time shares are chosen.
            this.LimparCamposCombo(this.cboEspecieAcao);
            List<DetalheDominio> dominioEspecieAcao = new List<DetalheDominio>();
            dominioEspecieAcao.AddRange(this._gerenciador.ListarEspecieAcao());
            this.cboEspecieAcao.Items.AddRange(dominioEspecieAcao.ToArray());
            this.cboEspecieAcao.DisplayMember = "DescricaoOpcaoDominio";
            // The first species is selected, which fires the species handler and decides whether
            // the class combo is loaded.
            this.SelecionarItemCombo(this.cboEspecieAcao, 0);
        }

        /// <summary>
        /// Carrega os ClasseAcaoPreferencial.
        /// </summary>
        private void CarregarComboClasseAcaoPreferencial()
        {
            // The combo is cleared before its items are rebuilt, so the empty first entry is never
            // added twice.
            this.LimparCamposCombo(this.cboClasseAcao);
            List<DetalheDominio> dominioClasseAcaoPreferencial = new List<DetalheDominio>();
            // An empty first item lets the user pick no preferred class, and it is the default
            // selection.
            dominioClasseAcaoPreferencial.Add(new DetalheDominio());
            // The manager's classes follow the empty entry, so each real class sits one position
            // after its place in the manager's list.
            dominioClasseAcaoPreferencial.AddRange(this._gerenciador.ListarClasseAcao());
            this.cboClasseAcao.Items.AddRange(dominioClasseAcaoPreferencial.ToArray());
            this.cboClasseAcao.DisplayMember = "DescricaoOpcaoDominio";
            this.SelecionarItemCombo(this.cboClasseAcao, 0);
        }

        #endregion

        private void AlterarExercicioSocialSelecionado(ExercicioSocial exe)
        {

        }

        /// <summary>
        /// Seleciona um exercicio social ou o primeiro se -1
        /// </summary>
        /// <param name="idExercicioSocial">Codigo que está selecionado na cbo antes do carregamento</param>
        /// <param name="dominios">Lista com as opções do combo</param>
        private void SelecionarExercicioCombo(int idExercicioSocial, List<ExercicioSocial> dominios)
        {
            // An id below 1, or one not found in the list, falls back to the first exercise.
            if (idExercicioSocial < 1) this.cboExercicioSocial.SelectedIndex = 0;
            else
            {
                // The search runs over the filtered list, so an exercise with sequence number 1
                // can never be restored and falls back to the first entry.
                ExercicioSocial exe = dominios.Find(e => e.NumeroSequencialExercicioSocial == idExercicioSocial);
                if (exe == null) this.cboExercicioSocial.SelectedIndex = 0;
                else this.cboExercicioSocial.SelectedItem = exe;
            }
        }

        /// <summary>
        /// Define se a espécie de ação estará habilitados ou não.
        /// </summary>
        private void DefinirComboEspecieAcao(DetalheDominio detalheDominio)
        {
            // Species applies only to shares. For any other security type, both species and the
            // preferred class are cleared and disabled.
            if (detalheDominio != null && detalheDominio.Dominio.CodigoOpcao == (short)CodigoValorMobiliario.Acao)
            {
                // For shares the species list is reloaded and the combo enabled. Its selection
                // then drives the class combo.
                this.CarregarComboEspecieAcao();
                this.HabilitarControle(this.cboEspecieAcao, true);
            }
            else
            {
                // Both dependent combos are cleared, so CriarCotacao finds them disabled and
                // stores 0 with empty descriptions.
                this.LimparCamposCombo(this.cboEspecieAcao);
                this.LimparCamposCombo(this.cboClasseAcao);
                this.HabilitarControle(this.cboEspecieAcao, false);
                this.HabilitarControle(this.cboClasseAcao, false);
            }
        }

        /// <summary>
        /// Define se a classe preferencial será habilitado ou não.
        /// </summary>
        private void DefinirComboAcaoPreferencial(DetalheDominio detalheDominio)
        {
            // The class combo is only offered for preferred shares.
            if (detalheDominio != null && detalheDominio.Dominio.CodigoOpcao == (short)CodigoEspecieAcao.Preferencial)
            {
                // Only preferred shares reload the class combo, whose first entry is blank.
                this.CarregarComboClasseAcaoPreferencial();
                this.HabilitarControle(this.cboClasseAcao, true);
            }
            else
            {
                // For any other species, or when no species is selected, the class combo is
                // emptied and disabled.
                this.LimparCamposCombo(this.cboClasseAcao);
                this.HabilitarControle(this.cboClasseAcao, false);
            }
        }

        /// <summary>
        /// Define se a entidade admnistradora sera habilitado ou não.
        /// </summary>
        private void DefinirComboEntidadeAdministradora(DetalheDominio detalheDominio)
        {
            int cod = (int)CodigoMercados.MercadoVista;

            if (detalheDominio != null)
            {
                // The market's option code decides between the cash market branch and loading
                // entities for that code.
                cod = detalheDominio.Dominio.CodigoOpcao;
                // The cash market has no administering entity. For other markets the combo is
                // enabled only when the lookup returns entries.
                if (cod == (int)CodigoMercados.MercadoVista)
                {
                    this.LimparCamposCombo(this.cboEntidadeAdministradora);
                    this.HabilitarControle(this.cboEntidadeAdministradora, false);
                }
                else
                {
                    // The code is narrowed to short to match the parameter of
                    // CarregarComboEntidadeAdministradora.
                    this.CarregarComboEntidadeAdministradora((short)cod);
                    // The enabled state follows whether the lookup returned any entities.
                    if (cboEntidadeAdministradora.Items.Count > 0)
                    {
                        this.HabilitarControle(this.cboEntidadeAdministradora, true);
                    }
                    else
                    {
                        this.HabilitarControle(this.cboEntidadeAdministradora, false);
                    }
                }
            }
            else
            {
                // With no market selected, the entity combo is emptied and disabled in the same
                // way as for the cash market.
                this.LimparCamposCombo(this.cboEntidadeAdministradora);
                this.HabilitarControle(this.cboEntidadeAdministradora, false);
            }
        }

        /// <summary>
        /// Exibe uma mensagem na tela de Sucesso.
        /// </summary>
        private void ExibirMensagemSucessoSalvar()
        {
            // The message joins the form's caption and the translated literal for a successful
            // save.
            ExibirMensagens.Informacao(this.MdiParent, this.LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + this.LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
        }

        /// <summary>
        /// Desabilita o Formulario
        /// </summary>
        private void DesabilitarTodosCampos()
        {

            // Each input and the grid are disabled through HabilitarControle. btnSalvar and
            // cboEscalaCotacao are not part of this list.
            this.HabilitarControle(this.cboExercicioSocial, false);

            this.HabilitarControle(this.mtxtDataTerminoTrimestre, false);
            this.HabilitarControle(this.cboClasseAcao, false);
            this.HabilitarControle(this.cboEntidadeAdministradora, false);
            this.HabilitarControle(this.cboEspecieAcao, false);
            this.HabilitarControle(this.cboMercadoNegociados, false);
            this.HabilitarControle(this.cboValorMobiliario, false);
            this.HabilitarControle(this.txtDescricaoOutrosValores, false);
            this.ProvedorErro.SetError(this.txtDescricaoOutrosValores, string.Empty);
            this.HabilitarControle(this.txtQuantidade, false);
            this.HabilitarControle(this.txtValorMaiorCotacao, false);
            this.HabilitarControle(this.txtValorMenorCotacao, false);

            // The grid is disabled as a control here, not only through its buttons.
            this.HabilitarControle(this.gdvCotacoes, false);
            this.txtDescricaoOutrosValores.Enabled = false;
            this.ProvedorErro.SetError(this.txtDescricaoOutrosValores, string.Empty);
        }

        /// <summary>
        /// Limpa os Campos digitados.
        /// </summary>
        private void LimparCamposTexto()
        {
            // This blanks the date. The volume and price boxes get the text "0", not the
            // designer's "0,00".
            this.mtxtDataTerminoTrimestre.Text = string.Empty;
            this.txtDescricaoOutrosValores.Text = string.Empty;
            this.ProvedorErro.SetError(this.txtDescricaoOutrosValores, string.Empty);
            this.txtQuantidade.Text = "0";
            this.txtValorMaiorCotacao.Text = "0";
            this.txtValorMenorCotacao.Text = "0";
            // Index -1 leaves no scale selected until CarregarComboEscalaCotacao picks the default
            // again.
            this.cboEscalaCotacao.SelectedIndex = -1;
        }

        /// <summary>
        /// Cria uma nova cotação para edição
        /// </summary>
        private void NovaCotacao()
        {
            // This flag makes CarregarCombos below keep the exercise items that are already
            // loaded.
            this._novaCotacao = true;
            //Cria um novo espelho sem codigo de cotacao
            this._espelho = new CotacaoValoresMobiliariosEspelho(this._documento);
            // A code of 0 marks a mirror that has not been stored yet.
            this._espelho.CodigoCotacao = 0;
            // The scale is deselected here, and CarregarCombos reselects its default below.
            this.LimparCamposTexto();
            //Define o exercicio social em default
            if (this.cboExercicioSocial.Items.Count > 0) this.cboExercicioSocial.SelectedIndex = 0;
            // The combos are rebuilt from the first security type, so every dependent selection
            // goes back to its default.
            this.CarregarCombos();
            // The flag is cleared, so later calls to CarregarCombos reload the exercises again.
            this._novaCotacao = false;
        }

        

        /// <summary>
        /// Salva os dados que foram digitados dentro do grid
        /// </summary>
        private void SalvarDadosNoGrid()
        {
            // ValidarTudo shows its own messages and error icons. When it returns false, nothing
            // changes in the grid or the manager.
            if (ValidarTudo())
            {
                this._cotacao = new CotacaoValoresMobiliarios();
                
                // _espelho may be the very object bound to the selected grid row
                // (SelecionarCotacao takes it from the DataSource), so CriarCotacao writes the
                // field values into that row object in place. This happens before the duplicate
                // check runs.
                this._cotacao = this.PreparaEntidade(this.CriarCotacao(this._espelho));

                //Verifica se esta editando um registro existente
                if ((this.gdvCotacoes.LinhaAlteracao > -1 || this.gdvCotacoes.LinhaSelecionada > -1) && this._rowIndex != -1)
                {
                    // A row being changed takes precedence over the selected row when choosing
                    // which index to overwrite.
                    if (this.gdvCotacoes.LinhaAlteracao > -1)
                    {
                        this._rowIndex = this.gdvCotacoes.LinhaAlteracao;
                    }
                    else
                    {
                        this._rowIndex = this.gdvCotacoes.LinhaSelecionada;
                    }

                    //Verificar se o item existe
                    if (this._gerenciador.VerificarItemJaCadastrado(this._rowIndex, this._cotacao))
                    {
                        // The duplicate message is passed as literal text, not as a key for
                        // translation.
                        ExibirMensagens.Informacao(this.MdiParent, "ERRO", "Registro já cadastrado");
                        return;
                    }

                    // The index assignment needs _rowIndex to be inside _sortList. Otherwise the
                    // BindingList throws.
                    if (this._sortList.Count > 0)
                    {
                        // The row is re-mirrored from the entity instead of reusing the edited
                        // mirror. This reapplies the thousands formatting to the numbers.
                        this._sortList[this._rowIndex] = this.PreparaEntidadeEspelho(this._cotacao);
                    }
                }
                else
                {
                    // -1 is passed as the row index when the new entry is checked against the
                    // existing ones.
                    if (this._gerenciador.VerificarItemJaCadastrado(-1, this._cotacao))
                    {
                        ExibirMensagens.Informacao(this.MdiParent, "ERRO", "Registro já cadastrado");
                        return;
                    }

                    // The appended row is a new mirror built from the entity, so _espelho stays
                    // detached from the grid until a row is selected again.
                    this._sortList.Add(this.PreparaEntidadeEspelho(this._cotacao));
                    // A new entry always goes to the end, so its index is Count - 1.
                    this._rowIndex = this._sortList.Count - 1;
                }

                // The grid selection is moved to the saved row, so CarregarGrid below reads that
                // row back through LinhaSelecionada.
                this.gdvCotacoes.SelecionarItem(this._rowIndex);
                // IncluirItem gets the same index that was written into _sortList, so the
                // manager's list and the grid rows have to stay aligned position by position. The
                // grid is then rebuilt and the manager's change flag is set, which is the flag
                // HouveAlteracao reports.
                this._gerenciador.IncluirItem(this._rowIndex, this._cotacao);
                // Rebinding reloads the fields from the selected row, which shows the re-formatted
                // values.
                this.CarregarGrid(this._sortList);
                this._gerenciador.HouveAlteracao = true;
            }
        }

        /// <summary>
        /// Excluir item do grid
        /// </summary>
        private void ExcluirItemDoGrid()
        {
            // The deleted row is also recorded as a deleted item, so saving can remove it from
            // storage. RemoverItem receives _rowIndex, the row last selected.
            this._sortList.Remove((CotacaoValoresMobiliariosEspelho)this.gdvCotacoes.ObjetoExcluido);
            this._cotacao = new CotacaoValoresMobiliarios();
            this._cotacao = this.PreparaEntidade((CotacaoValoresMobiliariosEspelho)this.gdvCotacoes.ObjetoExcluido);
            // The entity built from the deleted row is recorded as deleted before it is removed
            // from the manager's pending list.
            this._gerenciador.IncluirItemDeletado(this._cotacao);
            this._gerenciador.RemoverItem(this._rowIndex, this._cotacao);

            // Removing the last row starts a blank entry; otherwise the line the grid selected (it
            // forwards no selection on Excluir) is loaded, as its Salvar edits it.
            if (!(this._sortList.Count > 0))
            {
                // -1 makes the next grid save append, because the list is now empty.
                this._rowIndex = -1;
                this.NovaCotacao();
            }
            else if (this.gdvCotacoes.LinhaSelecionada > -1)
            {
                // The grid's new selection becomes the row that a following save overwrites.
                this._rowIndex = this.gdvCotacoes.LinhaSelecionada;
                this.CarregarCampos();
            }
        }
        
        /// <summary>
        /// Define os combos e a descrição de outros valores conforme o valor mobiliário selecionado.
        /// </summary>
        private void DefinirSelecaoValorMobiliario()
        {
            // The cast and the dereference require a selected security type, which
            // CarregarComboValorMobiliario guarantees by selecting its first item.
            this.CarregarComboMercadoValorMobiliario(((DetalheDominio)cboValorMobiliario.SelectedItem).Dominio.CodigoOpcao);
            this.DefinirComboEspecieAcao((DetalheDominio)this.cboValorMobiliario.SelectedItem);

            // Only shares keep the free description locked. Every other security type allows it.
            if (((DetalheDominio)cboValorMobiliario.SelectedItem).Dominio.CodigoOpcao != (short)CodigoValorMobiliario.Acao)
            {
                // For any security type other than shares, the free description becomes editable,
                // and ValidarDescricaoOutrosValores checks it.
                this.HabilitarControle(this.txtDescricaoOutrosValores, true);
                // Any old error icon is removed, so the description shows no error until it is
                // validated again.
                this.ProvedorErro.SetError(this.txtDescricaoOutrosValores, string.Empty);
            }
            else
            {
                // For shares, the description is emptied before the field is disabled, so a share
                // row never carries one. The error icon is cleared afterwards because validating
                // the empty text may have set it.
                this.txtDescricaoOutrosValores.Text = string.Empty;
                // The Leave handler is called directly with null event arguments. The field is
                // still enabled at this point, so the now empty text does go through validation.
                this.txtDescricaoOutrosValores_Leave(this.txtDescricaoOutrosValores, null);
                this.HabilitarControle(this.txtDescricaoOutrosValores, false);
                this.ProvedorErro.SetError(this.txtDescricaoOutrosValores, string.Empty);
            }
        }

        /// <summary>
        /// Define se o combo entidade admnistradora está habilitado.
        /// </summary>
        private void DefinirSelecaoMercadoNegociado()
        {
            // The market handler only delegates, passing the currently selected market item.
            this.DefinirComboEntidadeAdministradora((DetalheDominio)this.cboMercadoNegociados.SelectedItem);
        }

        /// <summary>
        /// Define se o combo classe de ação preferencial está habilitado.
        /// </summary>
        private void DefinirSelecaoEspecieAcao()
        {
            // The species handler only delegates, passing the currently selected species.
            this.DefinirComboAcaoPreferencial((DetalheDominio)this.cboEspecieAcao.SelectedItem);
        }

        /// <summary>
        /// Returns false and sets the error icon on the date field when the manager rejects the
        /// date for the selected exercise. A valid date clears the icon.
        /// </summary>
        private bool ValidarDataTrimestre(string valorCampo)
        {
            bool retorno = true;
            // The selection is captured here. When _carregamentoInicial is false,
            // CarregarComboExerciciosSociais later uses it to restore the same exercise.
            this._exercicioSelecionado = (ExercicioSocial)this.cboExercicioSocial.SelectedItem;
            try
            {
                // With no exercise selected, the date is not checked and the method returns true.
                if (this._exercicioSelecionado != null)
                {
                    // The raw masked text and the whole exercise object are passed to the manager,
                    // which decides whether the date is valid.
                    retorno = this._gerenciador.ValidarCampoData(valorCampo, this._exercicioSelecionado);
                    if (retorno)
                    {
                        this.LimparErro(this.mtxtDataTerminoTrimestre);
                    }
                    else
                    {
                        // A failed check is turned into an exception so the catch below puts the
                        // translated message on the date field.
                        throw new Exception(this.LiteralTraduzida("DATA_DENTRO_EXSO").DescricaoLiteral);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception thrown by the manager also ends up here, and its message is shown
                // on the date field.
                this.ProvedorErro.SetError(this.mtxtDataTerminoTrimestre, ex.Message);
            }

            return retorno;
        }

        /// <summary>
        /// Returns false and sets the error icon when the manager rejects the text. A valid text
        /// clears the icon.
        /// </summary>
        private bool ValidarDescricaoOutrosValores(TextBoxPadrao campo)
        {
            bool retorno = true;

            // A disabled description (share rows) is never validated and counts as valid.
            if (campo.Enabled)
            {
                try
                {
                    // The raw text is passed to the manager, which decides whether the description
                    // is filled in well enough.
                    retorno = this._gerenciador.ValidarCampoDescricaoOutrosValores(campo.Text);
                    if (retorno)
                    {
                        this.LimparErro(this.txtDescricaoOutrosValores);
                    }
                    else throw new Exception(this.LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    // The translated message is attached to the description field, not to the
                    // control passed in as campo.
                    this.ProvedorErro.SetError(this.txtDescricaoOutrosValores, ex.Message);
                }
            }
            return retorno;
        }

        /// <summary>
        /// This method and ValidarCampoDecimal forward to the same routine with 0 and return
        /// nothing, so the volume and prices never make ValidarTudo fail.
        /// </summary>
        private void ValidarVolumeNegociado(TextBoxValor campo)
        {
            RemoverNuloCampoDecimal(campo, 0);
        }

        private void ValidarCampoDecimal(TextBoxValor campo)
        {
            RemoverNuloCampoDecimal(campo, 0);
        }

        /// <summary>
        /// Returns true only when the date and the description both pass and the date mask check
        /// does not throw. Any other exception shows an error box and returns false.
        /// </summary>
        private bool ValidarTudo()
        {
            try
            {
                bool valido = this.ValidarDataTrimestre(this.mtxtDataTerminoTrimestre.Text);
                // The validator runs before the && operator, so the description is still checked
                // and marked after the date has already failed.
                valido = this.ValidarDescricaoOutrosValores(this.txtDescricaoOutrosValores) && valido;
                // These calls run for their effect on the fields only, and their results are not
                // combined into valido.
                this.ValidarVolumeNegociado(this.txtQuantidade);
                this.ValidarCampoDecimal(this.txtValorMaiorCotacao);
                this.ValidarCampoDecimal(this.txtValorMenorCotacao);

                // A failed date mask check returns false with a message. Otherwise the results of
                // the date and description validators above decide the return value.
                try
                {
                    // This is the masked date control's own Validar, called with two false
                    // arguments. Only whether it throws is used here.
                    this.mtxtDataTerminoTrimestre.Validar(false, false);
                }
                catch
                {
                    // Any exception from the mask check is reported as a request to fill in the
                    // date.
                    ExibirMensagens.Informacao(this.MdiParent, "", "Favor preencher pelo menos a " + this.lblDataTerminoInforme.Text);
                    return false;
                }

                return valido;
            }
            catch (Exception exp)
            {
                // Unexpected exceptions are shown with the untranslated literal "ERRO" as the
                // title.
                ExibirMensagens.Erro(this.MdiParent, "ERRO", exp.Message, exp);
                return false;
            }
        }

        /// <summary>
        /// Remover mensagem de erro
        /// </summary>
        /// <param name="controle">Controle que tem o problema</param>
        private void LimparErro(Control controle)
        {
            // An empty message is how the error provider removes a field's icon.
            this.ProvedorErro.SetError(controle, string.Empty);
        }

        /// <summary>
        /// Preenche a cotacao com os dados dos campos
        /// </summary>
        private CotacaoValoresMobiliariosEspelho CriarCotacao(CotacaoValoresMobiliariosEspelho cota)
        {
            // A null mirror is replaced by a blank one for the current document.
            if (cota == null)
            {
                // The blank mirror is tied to the current document, and every field below is
                // filled from the controls.
                cota = new CotacaoValoresMobiliariosEspelho(this._documento);
            }

            // The exercise combo must have a selection, because its sequence number is read right
            // away.
            this._exercicioSelecionado = (ExercicioSocial)this.cboExercicioSocial.SelectedItem;

            cota.Exercicio = this._exercicioSelecionado.NumeroSequencialExercicioSocial;

            // The out argument overwrites this initial value, so dateTime always ends up as either
            // the parsed date or MinValue.
            DateTime dateTime = new DateTime();
            // If the date cannot be parsed, dateTime stays DateTime.MinValue. ConfiguraData later
            // shows that value as an empty field.
            DateTime.TryParse(this.mtxtDataTerminoTrimestre.Text, out dateTime);
            // The parse uses the current culture, while ConfiguraData reads the value back with
            // Idioma.Cultura.
            cota.DataFimTrimestre = dateTime;

            // With no security type selected, the mirror keeps its previous code and description
            // instead of being reset.
            if (this.cboValorMobiliario.SelectedItem != null)
            {
                cota.ValorMobiliario = ((DetalheDominio)this.cboValorMobiliario.SelectedItem).Dominio.CodigoOpcao;
                cota.ValorMobiliarioDescricao = ((DetalheDominio)this.cboValorMobiliario.SelectedItem).DescricaoOpcaoDominio;
            }

            // With no market selected, the mirror also keeps its previous market values.
            if (this.cboMercadoNegociados.SelectedItem != null)
            {
                cota.MercadoValorMobiliario = ((DetalheDominio)this.cboMercadoNegociados.SelectedItem).Dominio.CodigoOpcao;
                cota.MercadoValMobiliarioDescricao = ((DetalheDominio)this.cboMercadoNegociados.SelectedItem).DescricaoOpcaoDominio;
            }

            // The entity is read only when its combo is both enabled and has a selection.
            if (this.cboEntidadeAdministradora.Enabled && this.cboEntidadeAdministradora.SelectedItem != null)
            {
                cota.EntidadeAdministradora = ((DetalheDominio)this.cboEntidadeAdministradora.SelectedItem).Dominio.CodigoOpcao;
                cota.EntidadeAdministradoraDescricao = ((DetalheDominio)this.cboEntidadeAdministradora.SelectedItem).DescricaoOpcaoDominio;
            }
            else
            {
                // Disabled dependent combos store code 0 and an empty description. This way a row
                // never keeps an administering entity, species or class that does not apply to its
                // security type or market.
                cota.EntidadeAdministradora = 0;
                cota.EntidadeAdministradoraDescricao = "";
            }

            if (this.cboEspecieAcao.Enabled && this.cboEspecieAcao.SelectedItem != null)
            {
                cota.EspecieAcao = ((DetalheDominio)this.cboEspecieAcao.SelectedItem).Dominio.CodigoOpcao;
                cota.EspecieAcaoDescricao = ((DetalheDominio)this.cboEspecieAcao.SelectedItem).DescricaoOpcaoDominio;
            }
            else
            {
                cota.EspecieAcao = 0;
                cota.EspecieAcaoDescricao = "";
            }

            if (this.cboClasseAcao.Enabled && this.cboClasseAcao.SelectedItem != null)
            {
                cota.ClasseAcaoPN = ((DetalheDominio)this.cboClasseAcao.SelectedItem).Dominio.CodigoOpcao;
                cota.ClasseAcaoPNDescricao = ((DetalheDominio)this.cboClasseAcao.SelectedItem).DescricaoOpcaoDominio;
            }
            else
            {
                cota.ClasseAcaoPN = 0;
                cota.ClasseAcaoPNDescricao = "";
            }

            // The description is copied even when the field is disabled. For shares it has already
            // been emptied.
            cota.DescricaoOutrosValores = this.txtDescricaoOutrosValores.Text;
            // The volume is formatted directly. Unlike the prices below, it has no check for empty
            // text.
            cota.VolumeNegociado = Funcoes.FormatarMilharesCampoNumerico(this.txtQuantidade.Text);
            // Empty price text is stored as "0", so PreparaEntidade's conversion always gets a
            // number for these two.
            cota.MaiorCotacao = string.IsNullOrEmpty(this.txtValorMaiorCotacao.Text) ? "0" : Funcoes.FormatarMilharesCampoNumerico(this.txtValorMaiorCotacao.Text);
            cota.MenorCotacao = string.IsNullOrEmpty(this.txtValorMenorCotacao.Text) ? "0" : Funcoes.FormatarMilharesCampoNumerico(this.txtValorMenorCotacao.Text);

            // The selected scale item is cast before the null check, so it is tested as a
            // DetalheDominio.
            if ((Torvazo.Formularios.Entidades.DetalheDominio)this.cboEscalaCotacao.SelectedItem != null)
            {
                // The option code is converted to Int16 for CodigoEscalaCotacao.
                cota.CodigoEscalaCotacao = Convert.ToInt16(((Torvazo.Formularios.Entidades.DetalheDominio)this.cboEscalaCotacao.SelectedItem).Dominio.CodigoOpcao);
            }
            else
            {
                // No scale selected is stored as 0.
                cota.CodigoEscalaCotacao = 0;
            }

            // The same mirror object that was passed in is returned. When it came from a grid row,
            // the row already shows the new values.
            return cota;
        }

        /// <summary>
        /// Quando seleciona alguma linha do Grid.
        /// </summary>
        private void gdvCotacoes_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Row selection overwrites _rowIndex, so a following grid save edits this row.
            this._rowIndex = e.Row.Index;
            // Loading the fields here uses the index that was just taken from the row in the event
            // arguments.
            this.CarregarCampos();
            // PopularCampos re-enables dependent combos, so a delivered document is locked again
            // after every row change.
            this.DesabilitarCamposDocumentoEntregue(this._documento.ProtocoloEntrega);
        }

        /// <summary>
        /// The designer container is disposed only when disposing is true and it exists. After
        /// that, the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and attaches their handlers, including the form's Load.
        /// The grid's button events are attached in CarregarFormulario instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblExercicioSocial = new MetroFramework.Controls.MetroLabel();
            this.cboExercicioSocial = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cboClasseAcao = new System.Windows.Forms.ComboBox();
            this.lblClasseAcao = new MetroFramework.Controls.MetroLabel();
            this.cboEspecieAcao = new System.Windows.Forms.ComboBox();
            this.lblEspecieAcao = new MetroFramework.Controls.MetroLabel();
            this.cboValorMobiliario = new System.Windows.Forms.ComboBox();
            this.lblValorMobiliario = new MetroFramework.Controls.MetroLabel();
            this.cboMercadoNegociados = new System.Windows.Forms.ComboBox();
            this.lblMercadoNegociados = new MetroFramework.Controls.MetroLabel();
            this.lblValorMenor = new MetroFramework.Controls.MetroLabel();
            this.gdvCotacoes = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.cboEntidadeAdministradora = new System.Windows.Forms.ComboBox();
            this.lblEntidadeAdministradora = new MetroFramework.Controls.MetroLabel();
            this.lblDescricaoOutrosValores = new MetroFramework.Controls.MetroLabel();
            this.txtDescricaoOutrosValores = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.mtxtDataTerminoTrimestre = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataTerminoInforme = new MetroFramework.Controls.MetroLabel();
            this.grbValores = new System.Windows.Forms.GroupBox();
            this.lblEscalaCotacao = new MetroFramework.Controls.MetroLabel();
            this.cboEscalaCotacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.txtValorMenorCotacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txtValorMaiorCotacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblValorMaior = new MetroFramework.Controls.MetroLabel();
            this.lblVolume = new MetroFramework.Controls.MetroLabel();
            this.lblMilUnidades = new MetroFramework.Controls.MetroLabel();
            this.txtQuantidade = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grbValores.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblExercicioSocial
            // 
            this.lblExercicioSocial.AutoSize = true;
            this.lblExercicioSocial.Location = new System.Drawing.Point(9, 6);
            this.lblExercicioSocial.Name = "lblExercicioSocial";
            this.lblExercicioSocial.Size = new System.Drawing.Size(105, 15);
            this.lblExercicioSocial.TabIndex = 161;
            this.lblExercicioSocial.Tag = "1";
            this.lblExercicioSocial.Text = "EXERCICIO_SOCIAL";
            this.lblExercicioSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboExercicioSocial
            // 
            this.cboExercicioSocial.FormattingEnabled = true;
            this.cboExercicioSocial.ItemHeight = 19;
            this.cboExercicioSocial.Location = new System.Drawing.Point(12, 24);
            this.cboExercicioSocial.Name = "cboExercicioSocial";
            this.cboExercicioSocial.Size = new System.Drawing.Size(261, 25);
            this.cboExercicioSocial.TabIndex = 1;
            this.cboExercicioSocial.UseSelectable = true;
            this.cboExercicioSocial.SelectedIndexChanged += new System.EventHandler(this.cboExercicioSocial_SelectedIndexChanged);
            // 
            // cboClasseAcao
            // 
            this.cboClasseAcao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClasseAcao.FormattingEnabled = true;
            this.cboClasseAcao.Location = new System.Drawing.Point(282, 113);
            this.cboClasseAcao.Name = "cboClasseAcao";
            this.cboClasseAcao.Size = new System.Drawing.Size(256, 21);
            this.cboClasseAcao.TabIndex = 7;
            this.cboClasseAcao.SelectedIndexChanged += new System.EventHandler(this.cboClasseAcao_SelectedIndexChanged);
            // 
            // lblClasseAcao
            // 
            this.lblClasseAcao.AutoSize = true;
            this.lblClasseAcao.Location = new System.Drawing.Point(279, 96);
            this.lblClasseAcao.Name = "lblClasseAcao";
            this.lblClasseAcao.Size = new System.Drawing.Size(164, 15);
            this.lblClasseAcao.TabIndex = 351;
            this.lblClasseAcao.Tag = "7";
            this.lblClasseAcao.Text = "CLASSE_ACAO_PREFERENCIAL";
            // 
            // cboEspecieAcao
            // 
            this.cboEspecieAcao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEspecieAcao.FormattingEnabled = true;
            this.cboEspecieAcao.Location = new System.Drawing.Point(12, 114);
            this.cboEspecieAcao.Name = "cboEspecieAcao";
            this.cboEspecieAcao.Size = new System.Drawing.Size(261, 21);
            this.cboEspecieAcao.TabIndex = 6;
            this.cboEspecieAcao.SelectedIndexChanged += new System.EventHandler(this.cboEspecieAcao_SelectedIndexChanged);
            // 
            // lblEspecieAcao
            // 
            this.lblEspecieAcao.AutoSize = true;
            this.lblEspecieAcao.Location = new System.Drawing.Point(12, 97);
            this.lblEspecieAcao.Name = "lblEspecieAcao";
            this.lblEspecieAcao.Size = new System.Drawing.Size(85, 15);
            this.lblEspecieAcao.TabIndex = 349;
            this.lblEspecieAcao.Tag = "6";
            this.lblEspecieAcao.Text = "ESPECIE_ACAO";
            // 
            // cboValorMobiliario
            // 
            this.cboValorMobiliario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValorMobiliario.FormattingEnabled = true;
            this.cboValorMobiliario.Location = new System.Drawing.Point(12, 71);
            this.cboValorMobiliario.Name = "cboValorMobiliario";
            this.cboValorMobiliario.Size = new System.Drawing.Size(261, 21);
            this.cboValorMobiliario.TabIndex = 3;
            this.cboValorMobiliario.SelectedIndexChanged += new System.EventHandler(this.cboValorMobiliario_SelectedIndexChanged);
            // 
            // lblValorMobiliario
            // 
            this.lblValorMobiliario.AutoSize = true;
            this.lblValorMobiliario.Location = new System.Drawing.Point(12, 53);
            this.lblValorMobiliario.Name = "lblValorMobiliario";
            this.lblValorMobiliario.Size = new System.Drawing.Size(112, 15);
            this.lblValorMobiliario.TabIndex = 347;
            this.lblValorMobiliario.Tag = "3";
            this.lblValorMobiliario.Text = "VALOR_MOBILIARIO";
            // 
            // cboMercadoNegociados
            // 
            this.cboMercadoNegociados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMercadoNegociados.FormattingEnabled = true;
            this.cboMercadoNegociados.Location = new System.Drawing.Point(280, 69);
            this.cboMercadoNegociados.Name = "cboMercadoNegociados";
            this.cboMercadoNegociados.Size = new System.Drawing.Size(258, 21);
            this.cboMercadoNegociados.TabIndex = 4;
            this.cboMercadoNegociados.SelectedIndexChanged += new System.EventHandler(this.cboMercadoNegociados_SelectedIndexChanged);
            // 
            // lblMercadoNegociados
            // 
            this.lblMercadoNegociados.AutoSize = true;
            this.lblMercadoNegociados.Location = new System.Drawing.Point(277, 52);
            this.lblMercadoNegociados.Name = "lblMercadoNegociados";
            this.lblMercadoNegociados.Size = new System.Drawing.Size(172, 15);
            this.lblMercadoNegociados.TabIndex = 353;
            this.lblMercadoNegociados.Tag = "4";
            this.lblMercadoNegociados.Text = "MERCADO_VALOR_MOBILIARIO";
            // 
            // lblValorMenor
            // 
            this.lblValorMenor.AutoSize = true;
            this.lblValorMenor.Location = new System.Drawing.Point(356, 24);
            this.lblValorMenor.Name = "lblValorMenor";
            this.lblValorMenor.Size = new System.Drawing.Size(148, 15);
            this.lblValorMenor.TabIndex = 362;
            this.lblValorMenor.Tag = "11";
            this.lblValorMenor.Text = "VALOR_MENOR_COTACAO";
            this.lblValorMenor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gdvCotacoes
            // 
            this.gdvCotacoes.BackColor = System.Drawing.Color.Transparent;
            this.gdvCotacoes.DataGridDataSource = null;
            this.gdvCotacoes.EstaCarregando = false;
            this.gdvCotacoes.Location = new System.Drawing.Point(12, 209);
            this.gdvCotacoes.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvCotacoes.Name = "gdvCotacoes";
            this.gdvCotacoes.Size = new System.Drawing.Size(799, 295);
            this.gdvCotacoes.TabIndex = 11;
            this.gdvCotacoes.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvCotacoes.UseSelectable = true;
            this.gdvCotacoes.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gdvCotacoes_DataGridRowSelected);
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(738, 510);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 12;
            this.btnSalvar.Tag = "12";
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // cboEntidadeAdministradora
            // 
            this.cboEntidadeAdministradora.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEntidadeAdministradora.FormattingEnabled = true;
            this.cboEntidadeAdministradora.Location = new System.Drawing.Point(553, 67);
            this.cboEntidadeAdministradora.Name = "cboEntidadeAdministradora";
            this.cboEntidadeAdministradora.Size = new System.Drawing.Size(258, 21);
            this.cboEntidadeAdministradora.TabIndex = 5;
            this.cboEntidadeAdministradora.SelectedIndexChanged += new System.EventHandler(this.cboEntidadeAdministradora_SelectedIndexChanged);
            // 
            // lblEntidadeAdministradora
            // 
            this.lblEntidadeAdministradora.AutoSize = true;
            this.lblEntidadeAdministradora.Location = new System.Drawing.Point(550, 50);
            this.lblEntidadeAdministradora.Name = "lblEntidadeAdministradora";
            this.lblEntidadeAdministradora.Size = new System.Drawing.Size(166, 15);
            this.lblEntidadeAdministradora.TabIndex = 366;
            this.lblEntidadeAdministradora.Tag = "5";
            this.lblEntidadeAdministradora.Text = "ENTIDADE_ADMINISTRADORA";
            // 
            // lblDescricaoOutrosValores
            // 
            this.lblDescricaoOutrosValores.AutoSize = true;
            this.lblDescricaoOutrosValores.Location = new System.Drawing.Point(550, 95);
            this.lblDescricaoOutrosValores.Name = "lblDescricaoOutrosValores";
            this.lblDescricaoOutrosValores.Size = new System.Drawing.Size(246, 15);
            this.lblDescricaoOutrosValores.TabIndex = 369;
            this.lblDescricaoOutrosValores.Tag = "8";
            this.lblDescricaoOutrosValores.Text = "DESCRICAO_OUTROS_VALORES_MOBILIARIOS";
            this.lblDescricaoOutrosValores.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescricaoOutrosValores
            // 
            this.txtDescricaoOutrosValores.CustomButton.Image = null;
            this.txtDescricaoOutrosValores.CustomButton.Location = new System.Drawing.Point(240, 2);
            this.txtDescricaoOutrosValores.CustomButton.Name = "";
            this.txtDescricaoOutrosValores.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtDescricaoOutrosValores.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoOutrosValores.CustomButton.TabIndex = 1;
            this.txtDescricaoOutrosValores.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoOutrosValores.CustomButton.UseSelectable = true;
            this.txtDescricaoOutrosValores.CustomButton.Visible = false;
            this.txtDescricaoOutrosValores.Lines = new string[0];
            this.txtDescricaoOutrosValores.Location = new System.Drawing.Point(553, 113);
            this.txtDescricaoOutrosValores.MaxLength = 100;
            this.txtDescricaoOutrosValores.Name = "txtDescricaoOutrosValores";
            this.txtDescricaoOutrosValores.PasswordChar = '\0';
            this.txtDescricaoOutrosValores.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDescricaoOutrosValores.SelectedText = "";
            this.txtDescricaoOutrosValores.SelectionLength = 0;
            this.txtDescricaoOutrosValores.SelectionStart = 0;
            this.txtDescricaoOutrosValores.ShortcutsEnabled = true;
            this.txtDescricaoOutrosValores.Size = new System.Drawing.Size(258, 20);
            this.txtDescricaoOutrosValores.TabIndex = 8;
            this.txtDescricaoOutrosValores.UseSelectable = true;
            this.txtDescricaoOutrosValores.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDescricaoOutrosValores.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDescricaoOutrosValores.TextChanged += new System.EventHandler(this.txtDescricaoOutrosValores_TextChanged);
            this.txtDescricaoOutrosValores.Leave += new System.EventHandler(this.txtDescricaoOutrosValores_Leave);
            // 
            // mtxtDataTerminoTrimestre
            // 
            this.mtxtDataTerminoTrimestre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTerminoTrimestre.Location = new System.Drawing.Point(282, 26);
            this.mtxtDataTerminoTrimestre.Mask = "00/00/0000";
            this.mtxtDataTerminoTrimestre.Name = "mtxtDataTerminoTrimestre";
            this.mtxtDataTerminoTrimestre.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataTerminoTrimestre.TabIndex = 2;
            this.mtxtDataTerminoTrimestre.ValidatingType = typeof(System.DateTime);
            this.mtxtDataTerminoTrimestre.Leave += new System.EventHandler(this.mtxtDataTerminoTrimestre_Leave);
            // 
            // lblDataTerminoInforme
            // 
            this.lblDataTerminoInforme.AutoSize = true;
            this.lblDataTerminoInforme.Location = new System.Drawing.Point(279, 9);
            this.lblDataTerminoInforme.Name = "lblDataTerminoInforme";
            this.lblDataTerminoInforme.Size = new System.Drawing.Size(154, 15);
            this.lblDataTerminoInforme.TabIndex = 373;
            this.lblDataTerminoInforme.Tag = "2";
            this.lblDataTerminoInforme.Text = "DATA_TERMINO_TRIMESTRE";
            this.lblDataTerminoInforme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grbValores
            // 
            this.grbValores.Controls.Add(this.lblEscalaCotacao);
            this.grbValores.Controls.Add(this.cboEscalaCotacao);
            this.grbValores.Controls.Add(this.txtValorMenorCotacao);
            this.grbValores.Controls.Add(this.txtValorMaiorCotacao);
            this.grbValores.Controls.Add(this.lblValorMaior);
            this.grbValores.Controls.Add(this.lblValorMenor);
            this.grbValores.Location = new System.Drawing.Point(285, 136);
            this.grbValores.Name = "grbValores";
            this.grbValores.Size = new System.Drawing.Size(526, 70);
            this.grbValores.TabIndex = 10;
            this.grbValores.TabStop = false;
            this.grbValores.Tag = "10";
            this.grbValores.Text = "COTACAO";
            // 
            // lblEscalaCotacao
            // 
            this.lblEscalaCotacao.AutoSize = true;
            this.lblEscalaCotacao.Location = new System.Drawing.Point(6, 24);
            this.lblEscalaCotacao.Name = "lblEscalaCotacao";
            this.lblEscalaCotacao.Size = new System.Drawing.Size(104, 15);
            this.lblEscalaCotacao.TabIndex = 370;
            this.lblEscalaCotacao.Tag = "13";
            this.lblEscalaCotacao.Text = "ESCALA COTACAO";
            this.lblEscalaCotacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboEscalaCotacao
            // 
            this.cboEscalaCotacao.FormattingEnabled = true;
            this.cboEscalaCotacao.ItemHeight = 19;
            this.cboEscalaCotacao.Location = new System.Drawing.Point(6, 40);
            this.cboEscalaCotacao.Name = "cboEscalaCotacao";
            this.cboEscalaCotacao.Size = new System.Drawing.Size(158, 25);
            this.cboEscalaCotacao.TabIndex = 0;
            this.cboEscalaCotacao.UseSelectable = true;
            // 
            // txtValorMenorCotacao
            // 
            this.txtValorMenorCotacao.CasasDecimais = 2;
            this.txtValorMenorCotacao.CustomButton.Image = null;
            this.txtValorMenorCotacao.CustomButton.Location = new System.Drawing.Point(140, 2);
            this.txtValorMenorCotacao.CustomButton.Name = "";
            this.txtValorMenorCotacao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtValorMenorCotacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtValorMenorCotacao.CustomButton.TabIndex = 1;
            this.txtValorMenorCotacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtValorMenorCotacao.CustomButton.UseSelectable = true;
            this.txtValorMenorCotacao.CustomButton.Visible = false;
            this.txtValorMenorCotacao.Lines = new string[] {
        "0,00"};
            this.txtValorMenorCotacao.Location = new System.Drawing.Point(359, 41);
            this.txtValorMenorCotacao.MaxLength = 20;
            this.txtValorMenorCotacao.Name = "txtValorMenorCotacao";
            this.txtValorMenorCotacao.PasswordChar = '\0';
            this.txtValorMenorCotacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtValorMenorCotacao.SelectedText = "";
            this.txtValorMenorCotacao.SelectionLength = 0;
            this.txtValorMenorCotacao.SelectionStart = 0;
            this.txtValorMenorCotacao.ShortcutsEnabled = true;
            this.txtValorMenorCotacao.Size = new System.Drawing.Size(158, 20);
            this.txtValorMenorCotacao.TabIndex = 2;
            this.txtValorMenorCotacao.Text = "0,00";
            this.txtValorMenorCotacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorMenorCotacao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Moeda;
            this.txtValorMenorCotacao.UseSelectable = true;
            this.txtValorMenorCotacao.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtValorMenorCotacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtValorMenorCotacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtValorMenorCotacao.TextChanged += new System.EventHandler(this.txtValorMenorCotacao_TextChanged);
            this.txtValorMenorCotacao.Leave += new System.EventHandler(this.txtValorMenorCotacao_Leave);
            // 
            // txtValorMaiorCotacao
            // 
            this.txtValorMaiorCotacao.CasasDecimais = 2;
            this.txtValorMaiorCotacao.CustomButton.Image = null;
            this.txtValorMaiorCotacao.CustomButton.Location = new System.Drawing.Point(140, 2);
            this.txtValorMaiorCotacao.CustomButton.Name = "";
            this.txtValorMaiorCotacao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtValorMaiorCotacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtValorMaiorCotacao.CustomButton.TabIndex = 1;
            this.txtValorMaiorCotacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtValorMaiorCotacao.CustomButton.UseSelectable = true;
            this.txtValorMaiorCotacao.CustomButton.Visible = false;
            this.txtValorMaiorCotacao.Lines = new string[] {
        "0,00"};
            this.txtValorMaiorCotacao.Location = new System.Drawing.Point(183, 41);
            this.txtValorMaiorCotacao.MaxLength = 20;
            this.txtValorMaiorCotacao.Name = "txtValorMaiorCotacao";
            this.txtValorMaiorCotacao.PasswordChar = '\0';
            this.txtValorMaiorCotacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtValorMaiorCotacao.SelectedText = "";
            this.txtValorMaiorCotacao.SelectionLength = 0;
            this.txtValorMaiorCotacao.SelectionStart = 0;
            this.txtValorMaiorCotacao.ShortcutsEnabled = true;
            this.txtValorMaiorCotacao.Size = new System.Drawing.Size(158, 20);
            this.txtValorMaiorCotacao.TabIndex = 1;
            this.txtValorMaiorCotacao.Text = "0,00";
            this.txtValorMaiorCotacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorMaiorCotacao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Moeda;
            this.txtValorMaiorCotacao.UseSelectable = true;
            this.txtValorMaiorCotacao.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtValorMaiorCotacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtValorMaiorCotacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtValorMaiorCotacao.TextChanged += new System.EventHandler(this.txtValorMaiorCotacao_TextChanged);
            this.txtValorMaiorCotacao.Leave += new System.EventHandler(this.txtValorMaiorCotacao_Leave);
            // 
            // lblValorMaior
            // 
            this.lblValorMaior.AutoSize = true;
            this.lblValorMaior.Location = new System.Drawing.Point(180, 24);
            this.lblValorMaior.Name = "lblValorMaior";
            this.lblValorMaior.Size = new System.Drawing.Size(144, 15);
            this.lblValorMaior.TabIndex = 368;
            this.lblValorMaior.Tag = "10";
            this.lblValorMaior.Text = "VALOR_MAIOR_COTACAO";
            this.lblValorMaior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVolume
            // 
            this.lblVolume.AutoSize = true;
            this.lblVolume.Location = new System.Drawing.Point(13, 162);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(124, 15);
            this.lblVolume.TabIndex = 376;
            this.lblVolume.Tag = "9";
            this.lblVolume.Text = "VOLUME_NEGOCIADO";
            this.lblVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMilUnidades
            // 
            this.lblMilUnidades.AutoSize = true;
            this.lblMilUnidades.ForeColor = System.Drawing.Color.Red;
            this.lblMilUnidades.Location = new System.Drawing.Point(165, 162);
            this.lblMilUnidades.Name = "lblMilUnidades";
            this.lblMilUnidades.Size = new System.Drawing.Size(112, 15);
            this.lblMilUnidades.TabIndex = 378;
            this.lblMilUnidades.Tag = "1_1_4_5";
            this.lblMilUnidades.Text = "(MIL) ou (UNIDADES)";
            this.lblMilUnidades.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtQuantidade
            // 
            this.txtQuantidade.CasasDecimais = 2;
            this.txtQuantidade.CustomButton.Image = null;
            this.txtQuantidade.CustomButton.Location = new System.Drawing.Point(243, 2);
            this.txtQuantidade.CustomButton.Name = "";
            this.txtQuantidade.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtQuantidade.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtQuantidade.CustomButton.TabIndex = 1;
            this.txtQuantidade.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtQuantidade.CustomButton.UseSelectable = true;
            this.txtQuantidade.CustomButton.Visible = false;
            this.txtQuantidade.Lines = new string[] {
        "0"};
            this.txtQuantidade.Location = new System.Drawing.Point(12, 181);
            this.txtQuantidade.MaxLength = 20;
            this.txtQuantidade.Name = "txtQuantidade";
            this.txtQuantidade.PasswordChar = '\0';
            this.txtQuantidade.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtQuantidade.SelectedText = "";
            this.txtQuantidade.SelectionLength = 0;
            this.txtQuantidade.SelectionStart = 0;
            this.txtQuantidade.ShortcutsEnabled = true;
            this.txtQuantidade.Size = new System.Drawing.Size(261, 20);
            this.txtQuantidade.TabIndex = 9;
            this.txtQuantidade.Text = "0";
            this.txtQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantidade.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Moeda;
            this.txtQuantidade.UseSelectable = true;
            this.txtQuantidade.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtQuantidade.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtQuantidade.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtQuantidade.TextChanged += new System.EventHandler(this.txtQuantidade_TextChanged);
            this.txtQuantidade.Leave += new System.EventHandler(this.txtQuantidade_Leave);
            // 
            // FormularioCotacoesValoresMobiliarios
            // 
            this.Caption = "COTACOES_VALORES_MOBILIARIOS";
            this.ClientSize = new System.Drawing.Size(823, 545);
            this.Controls.Add(this.txtQuantidade);
            this.Controls.Add(this.lblMilUnidades);
            this.Controls.Add(this.lblVolume);
            this.Controls.Add(this.grbValores);
            this.Controls.Add(this.mtxtDataTerminoTrimestre);
            this.Controls.Add(this.lblDataTerminoInforme);
            this.Controls.Add(this.lblDescricaoOutrosValores);
            this.Controls.Add(this.txtDescricaoOutrosValores);
            this.Controls.Add(this.cboEntidadeAdministradora);
            this.Controls.Add(this.lblEntidadeAdministradora);
            this.Controls.Add(this.gdvCotacoes);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.cboMercadoNegociados);
            this.Controls.Add(this.lblMercadoNegociados);
            this.Controls.Add(this.cboClasseAcao);
            this.Controls.Add(this.lblClasseAcao);
            this.Controls.Add(this.cboEspecieAcao);
            this.Controls.Add(this.lblEspecieAcao);
            this.Controls.Add(this.cboValorMobiliario);
            this.Controls.Add(this.lblValorMobiliario);
            this.Controls.Add(this.lblExercicioSocial);
            this.Controls.Add(this.cboExercicioSocial);
            this.Name = "FormularioCotacoesValoresMobiliarios";
            this.Load += new System.EventHandler(this.FormularioCotacoesValoresMobiliarios_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grbValores.ResumeLayout(false);
            this.grbValores.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
