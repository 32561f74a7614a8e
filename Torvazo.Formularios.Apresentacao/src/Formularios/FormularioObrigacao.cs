/*
 * Runs a WinForms screen that edits debt/obligation entries of one document, grouped by social
 * exercise, with four maturity-band amounts, a type, a guarantee type and free-text notes. Setup
 * reads the document selected in the MDI parent, fills label texts from literal resources, loads
 * the combos, then selects the first exercise, which loads that exercise's entries into the grid
 * with a grey total row appended. Edits flow from the input controls into the ObrigacaoGerenciador
 * instance as each field is left. The grid's save button commits the pending row to the in-memory
 * list. The main Salvar button commits any pending row first and then persists through the
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Controles;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioObrigacao : FormularioBase, IFormulario
    {


        #region Variaveis Locais

        /// <summary>
        /// Built by PopularObjetos from the MDI parent's selected document; its type code, literal
        /// version, field-group version and delivery protocol drive label lookup and locking.
        /// </summary>
        private Documento _documento = null;
        /// <summary>
        /// Holds the working state shared by every handler: the entries of the selected exercise,
        /// the selected row, pending field values and whether anything changed since the last save.
        /// </summary>
        private ObrigacaoGerenciador _ObrigacaoGerenciador = null;
        /// <summary>
        /// True only during Load, so the exercise combo's SelectedIndexChanged does nothing while
        /// the combo is being bound and positioned; CarregamentoInicial clears it and then calls
        /// the handler itself.
        /// </summary>
        private bool _carregamentoInicial = false;
        /// <summary>
        /// Rows bound to the grid. When entries exist, the last item is the total row built by
        /// RetornarSomaGridTotal, so data rows are indexes 0 to Count - 2.
        /// </summary>
        private BindingList<ObrigacaoTemporario> _listaObrigacaoTemporarios = null;
        /// <summary>
        /// Set when an edit field or the include button changes the pending row, cleared after the
        /// row is committed or reloaded; bttSalvar_Click uses it to commit the row before
        /// persisting.
        /// </summary>
        private bool _gridAlterado = false;
        /// <summary>
        /// Index of the row being edited in the manager; -1 means no row, so the fields are cleared
        /// and saving from the grid adds a new entry.
        /// </summary>
        private int _linhaSelecionada = -1;
        /// <summary>
        /// Number of the first exercise kept in the exercise combo, recorded only while it is still
        /// -1.
        /// </summary>
        private int _exercicioSocialSelecionado = -1;
        /// <summary>
        /// When true, selecting a data row does not enable the grid buttons or the input controls.
        /// </summary>
        private bool _documentoEntregue = false;
        /// <summary>
        /// Shared validation flag: the combo and Leave handlers set it on a caught exception,
        /// ValidarInclusao resets it and sets it for missing values, and both save paths stop when
        /// it is true.
        /// </summary>
        private bool _ocorreuErro = false;

        #endregion

        #region Construtor

        /// <summary>
        /// The designer wiring only creates controls; nothing touches the manager until Load, since
        /// the MDI parent is needed.
        /// </summary>
        public FormularioObrigacao()
        {
            // Creates controls and subscribes every handler, including the exercise combo's
            // SelectedIndexChanged that Load relies on.
            InitializeComponent();
        }

        #endregion

        #region Eventos do Formulario

        /// <summary>
        /// Carga inicial do formulario
        /// </summary>
        private void FormularioObrigacao_Load(object sender, EventArgs e)
        {
            // Marks the grid as loading while binding happens; Shown clears the mark.
            gdvObrigacao.EstaCarregando = true;

            // Must be set before ConfigurarTela, since binding and positioning the exercise combo
            // raise SelectedIndexChanged before the manager has a selected exercise.
            _carregamentoInicial = true;

            // Builds state, texts, combos and the first grid load, in that order.
            ConfigurarTela();

            // Applies the base form's locking for a document that has a delivery protocol; this
            // runs after the grid load so nothing later in setup re-enables those controls.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);

            // The exercise combo stays usable after locking, so a delivered document can still be
            // browsed by exercise.
            cboExercicioSocial.Enabled = true;

            // Saving is offered only after a row is committed or deleted.
            bttSalvar.Enabled = false;
        }

        /// <summary>
        /// Runs after Load once the form is visible.
        /// </summary>
        private void FormularioObrigacao_Shown(object sender, EventArgs e)
        {
            // Ends the grid's loading mode started in Load.
            gdvObrigacao.EstaCarregando = false;

            // An empty list has no total row, so the colouring is skipped to avoid indexing row
            // -1.
            if (_listaObrigacaoTemporarios.Count > 0)
            {
                // Reapplies the grey background to the last grid row, which is the total row, once
                // loading mode is off.
                gdvObrigacao.DataGridView.Rows[_listaObrigacaoTemporarios.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7E7E7");
            }
        }

        #endregion
        #region Métodos

        /// <summary>
        /// Configura os controles do formulário para apresentação de acordo com o padrão de cada controle
        /// </summary>
        private void ConfigurarTela()
        {
            // PopularObjetos must run first, as every later step reads _documento or
            // _ObrigacaoGerenciador.
            PopularObjetos();

            // Label texts must be filled before the grid loads, because column headers are copied
            // from those labels.
            ConfigurarApresentacao();

            // Binds the exercise combo while _carregamentoInicial still suppresses its handler.
            CarregarNumeroExercicioSocial();

            CarregarComboTipoObrigacao();

            CarregarComboTipoGarantia();

            // Picks the first exercise and triggers the first grid load.
            CarregamentoInicial();
        }


        /// <summary>
        /// Configuração da tela 
        /// </summary>
        private void ConfigurarApresentacao()
        {
            // Collects the three values that locate this document's literals and fills the text of
            // the twelve controls listed below, each of which has a Tag set in the designer.
            GrupoQuadroCampoGerenciador localizadorLiteral = new GrupoQuadroCampoGerenciador();
            int codigoTipoDocumento = 0;
            int numeroVersaoLiteral = 0;
            int numeroVersaoGrupoQuadroCampo = 0;

            codigoTipoDocumento = _documento.CodigoTipoDocumento;
            numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            // Runs first with the same three values, ahead of every RetornarResource lookup made
            // through PreencherLiteral.
            ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);


            PreencherLiteral(lblExercicioSocial, codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);
            PreencherLiteral(lblInferiorUmAno, codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);
            PreencherLiteral(lblObservacao, codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);
            PreencherLiteral(lblSuperior5Anos, codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);
            PreencherLiteral(lblTipoGarantia, codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);
            PreencherLiteral(lblTresCincoAnos, codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);
            PreencherLiteral(lblUmTresAnos, codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);
            PreencherLiteral(lblValorObrigacao, codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);
            PreencherLiteral(bttSalvar, codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);
            // Sets the group box caption as well as the tooltip on the group box.
            PreencherLiteral(grpPrazoVencimento, codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);
            PreencherLiteral(lblTipoObrigacao, codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);
            PreencherLiteral(lblOutrasGarantiasPrivilegios, codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);
            
        }

        /// <summary>
        /// Preenche os textos dos labels, checkboxs, radios e grids
        /// </summary>
        /// <param name="control"></param>
        /// <param name="codigoTipoDocumento"></param>
        /// <param name="numeroVersaoLiteral"></param>
        /// <param name="numeroVersaoGrupoQuadroCampo"></param>
        private void PreencherLiteral(System.Windows.Forms.Control control, int codigoTipoDocumento, int numeroVersaoLiteral, int numeroVersaoGrupoQuadroCampo)
        {
            // Builds a lookup key from the document type, the MDI tree's current group and quadro
            // order codes and the control's Tag, then copies the short literal into Text and the
            // full literal into the tooltip. A control with no Tag throws on Tag.ToString(), and
            // the result is dereferenced without a null check.
            Entidades.TituloGrupoQuadroCampo resource = null;
            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), control.Tag.ToString()));
            control.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(control, resource.TituloLiteral.DescricaoCompletaLiteral);
        }

        /// <summary>
        /// Primeiro carregamento
        /// </summary>
        private void CarregamentoInicial()
        {
            // Runs while _carregamentoInicial is still true, so this selection does not fire the
            // load; the combo needs at least one exercise for index 0.
            cboExercicioSocial.SelectedIndex = 0;

            // Clearing the flag before the direct call below lets the handler actually load the
            // grid.
            _carregamentoInicial = false;

            // Calls the handler directly instead of relying on the event, so the first exercise is
            // loaded exactly once. bttSalvar_Click also uses this to reload from the first
            // exercise after persisting.
            cboExercicioSocial_SelectedIndexChanged(cboExercicioSocial, EventArgs.Empty);
        }

        /// <summary>
        /// Limpar todos os campos de entrada de dados da tela
        /// </summary>
        private void LimparCampos()
        {
            // Index -1 leaves both combos blank; their SelectedIndexChanged handlers then find no
            // item and flag a validation error, which ValidarInclusao relies on to reject a row
            // without a type.
            cboTipoGarantia.SelectedIndex = -1;
            cboTipoObrigacao.SelectedIndex = -1;

            // Clears only the controls; values already given to the manager are not reset here.
            mtxtValorInferiorUmAno.Text = String.Empty;
            mtxtValorUmTresAnos.Text = String.Empty;
            mtxtValorTresCincoAnos.Text = String.Empty;
            mtxtValorSuperiorCincoAnos.Text = String.Empty;
            mtxtObservacao.Text = String.Empty;
            mtxtOutrasGarantiasPrivilegios.Text = String.Empty;
        }

        /// <summary>
        /// Método dinamico que retorna a soma da grid
        /// </summary>
        /// <param name="Obrigacao"></param>
        /// <returns></returns>
        private string SomaTotal(Divida Obrigacao)
        {
            // Adds the four maturity bands of one entry and formats the sum for display. Example:
            // 100 + 200 + 0 + 50 gives 350, passed as text through
            // Funcoes.FormatarMilharesCampoNumerico.
            decimal somaTotalObrigacoes = 0;
            somaTotalObrigacoes = Obrigacao.ValorDividaInferiorAUmAno + Obrigacao.ValorDividaUmATresAnos + Obrigacao.ValorDividaTresACincoAnos + Obrigacao.ValorDividaSuperiorACincoAnos;
            // decimal.ToString uses the current culture before the thousands formatting is
            // applied.
            return Funcoes.FormatarMilharesCampoNumerico(somaTotalObrigacoes.ToString());
        }

        /// <summary>
        /// Método que retorna a soma total da grid
        /// </summary>
        /// <param name="Obrigacao"></param>
        /// <returns></returns>
        private ObrigacaoTemporario RetornarSomaGridTotal(List<Divida> Obrigacao)
        {
            // Sums each band over all given entries and returns a display-only row labelled
            // "Total" with no EntidadeObrigacao.
            decimal somaInferiorAUmAno = 0;
            decimal somaUmATresAnos = 0;
            decimal somaTresACincoAnos = 0;
            decimal somaSuperiorACincoAnos = 0;
            decimal somaTotal = 0;
            ObrigacaoTemporario obrigacoesTotais = null;

            // Example: entries with under-one-year amounts 100 and 40 and one-to-three-year
            // amounts 0 and 60 give band sums 140 and 60 and, with no other values, a total of
            // 200.
            foreach (var item in Obrigacao)
            {
                somaInferiorAUmAno += item.ValorDividaInferiorAUmAno;
                somaUmATresAnos += item.ValorDividaUmATresAnos;
                somaTresACincoAnos += item.ValorDividaTresACincoAnos;
                somaSuperiorACincoAnos += item.ValorDividaSuperiorACincoAnos;
            }

            // The overall total is the sum of the four band sums, which equals the sum of every
            // row's Total column.
            somaTotal = somaInferiorAUmAno + somaUmATresAnos + somaTresACincoAnos + somaSuperiorACincoAnos;
            obrigacoesTotais = new ObrigacaoTemporario();
            // The fixed text fills the type column, so the total row shows "Total" where data rows
            // show their obligation type.
            obrigacoesTotais.TipoObrigacao = "Total";
            obrigacoesTotais.Total = Funcoes.FormatarMilharesCampoNumerico(somaTotal.ToString());
            obrigacoesTotais.ValorObrigacaoInferiorAUmAno = Funcoes.FormatarMilharesCampoNumerico(somaInferiorAUmAno.ToString());
            obrigacoesTotais.ValorObrigacaoUmATresAnos = Funcoes.FormatarMilharesCampoNumerico(somaUmATresAnos.ToString());
            obrigacoesTotais.ValorObrigacaoTresACincoAnos = Funcoes.FormatarMilharesCampoNumerico(somaTresACincoAnos.ToString());
            obrigacoesTotais.ValorObrigacaoSuperiorACincoAnos = Funcoes.FormatarMilharesCampoNumerico(somaSuperiorACincoAnos.ToString());

            return obrigacoesTotais;
        }

        /// <summary>
        /// Carrega o grid para exibição do usuário e armazena as informações em uma classe temporária
        /// pois o componente de grid possui limitações
        /// </summary>
        private void CarregarGridObrigacao()
        {
            // Replaces the bound list each time, then rebuilds it from the manager's entries for
            // the currently selected exercise.
            _listaObrigacaoTemporarios = new BindingList<ObrigacaoTemporario>();
            ObrigacaoTemporario ObrigacaoTemporario = null;

            List<Divida> listaObrigacoes = new List<Divida>();
            // Copies the entries into a new list so the rows and the total are built from the same
            // entries.
            listaObrigacoes.AddRange(_ObrigacaoGerenciador.RetornarListaPorExercicioSocialSelecionado());

            foreach (var item in listaObrigacoes)
            {
                ObrigacaoTemporario = new ObrigacaoTemporario();
                // Keeps the entity on the row; its column is hidden below but stays with the row.
                ObrigacaoTemporario.EntidadeObrigacao = item;
                // Type descriptions come from the entity's domain detail objects, so each must be
                // non-null.
                ObrigacaoTemporario.TipoObrigacao = item.CodigoTipoObrigacao.DescricaoOpcaoDominio;
                ObrigacaoTemporario.TipoGarantia = item.CodigoTipoGarantia.DescricaoOpcaoDominio;
                ObrigacaoTemporario.ValorObrigacaoInferiorAUmAno = Funcoes.FormatarMilharesCampoNumerico(item.ValorDividaInferiorAUmAno.ToString());
                ObrigacaoTemporario.ValorObrigacaoUmATresAnos = Funcoes.FormatarMilharesCampoNumerico(item.ValorDividaUmATresAnos.ToString());
                ObrigacaoTemporario.ValorObrigacaoTresACincoAnos = Funcoes.FormatarMilharesCampoNumerico(item.ValorDividaTresACincoAnos.ToString());
                ObrigacaoTemporario.ValorObrigacaoSuperiorACincoAnos = Funcoes.FormatarMilharesCampoNumerico(item.ValorDividaSuperiorACincoAnos.ToString());
                // Per-row total of the four bands, computed from the decimal values rather than
                // the formatted strings.
                ObrigacaoTemporario.Total = SomaTotal(item);

                _listaObrigacaoTemporarios.Add(ObrigacaoTemporario);
            }

            // The total row is appended only when at least one entry exists, so an empty exercise
            // shows an empty grid.
            if (listaObrigacoes.Count > 0)
            {
                _listaObrigacaoTemporarios.Add(RetornarSomaGridTotal(listaObrigacoes));
            }

            // Rebinding regenerates the grid columns, so alignment, visibility and names must be
            // applied after this line.
            gdvObrigacao.DataGridDataSource = _listaObrigacaoTemporarios;

            // Maps row property names to the already-translated label texts used as column
            // headers.
            Dictionary<string, string> nomesColunas = new Dictionary<string, string>();
            nomesColunas.Add("TipoObrigacao", lblTipoObrigacao.Text);
            nomesColunas.Add("TipoGarantia", lblTipoGarantia.Text);
            nomesColunas.Add("ValorObrigacaoInferiorAUmAno", lblInferiorUmAno.Text);
            nomesColunas.Add("ValorObrigacaoUmATresAnos", lblUmTresAnos.Text);
            nomesColunas.Add("ValorObrigacaoTresACincoAnos", lblTresCincoAnos.Text);
            nomesColunas.Add("ValorObrigacaoSuperiorACincoAnos", lblSuperior5Anos.Text);

            Dictionary<string, bool> colunasVisiveis = new Dictionary<string, bool>();
            // Hides the column that would show the bound entity object.
            colunasVisiveis.Add("EntidadeObrigacao", false);

            //Para ajustar a coluna em espelho
            for (int i = 1; i < gdvObrigacao.DataGridView.Columns.Count; i++)
                gdvObrigacao.DataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Visibility and naming run after the alignment loop.
            gdvObrigacao.AjustarVisibilidadeColunas(colunasVisiveis);

            gdvObrigacao.NomearColunas(nomesColunas);

            // Count above 1 means at least one data row plus the total, so the first data row is
            // selected; otherwise nothing is selected and the fields are cleared.
            if (_listaObrigacaoTemporarios.Count > 1)
            {
                _linhaSelecionada = 0;
            }
            else
            {
                _linhaSelecionada = -1;
            }

            // Syncs the manager's selected row and the edit fields with the choice just made.
            PreencherCamposLinhaSelecionada();

            // Estilo na ultima linha
            if (_listaObrigacaoTemporarios.Count > 0)
            {
                // Greys the total row so it stands apart from data rows.
                gdvObrigacao.DataGridView.Rows[_listaObrigacaoTemporarios.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7E7E7");
            }
        }

        /// <summary>
        /// Preenche os campos com os valores dos itens selecionados na grid
        /// </summary>
        private void PreencherCamposLinhaSelecionada()
        {
            // Clears any leftover errors on the four amount boxes before showing another row.
            ProvedorErro.SetError(mtxtValorInferiorUmAno, string.Empty);
            ProvedorErro.SetError(mtxtValorUmTresAnos, string.Empty);
            ProvedorErro.SetError(mtxtValorTresCincoAnos, string.Empty);
            ProvedorErro.SetError(mtxtValorSuperiorCincoAnos, string.Empty);


            //Selecionar a linha atual filtrada
            _ObrigacaoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);

            // -1 means no row, so the fields are emptied instead of read from the manager.
            if (_linhaSelecionada == -1)
                LimparCampos();
            else
            {
                // Reads the selected entry back from the manager after AtribuirLinhaSelecionada,
                // so the displayed values match what later edits will change.
                SelecionarItemCombo(cboTipoObrigacao, _ObrigacaoGerenciador.RetornarCodigoTipoObrigacao().Dominio.CodigoOpcao);
                SelecionarItemCombo(cboTipoGarantia, _ObrigacaoGerenciador.RetornarCodigoTipoGarantia().Dominio.CodigoOpcao);
                // Amounts come from the manager as strings ready for the text boxes.
                mtxtValorInferiorUmAno.Text = _ObrigacaoGerenciador.RetornarValorObrigacaoInferiorAUmAno();
                mtxtValorUmTresAnos.Text = _ObrigacaoGerenciador.RetornarValorObrigacaoUmATresAnos();
                mtxtValorTresCincoAnos.Text = _ObrigacaoGerenciador.RetornarValorObrigacaoTresACincoAnos();
                mtxtValorSuperiorCincoAnos.Text = _ObrigacaoGerenciador.RetornarValorObrigacaoSuperiorACincoAnos();
            }
        }

        /// <summary>
        /// Carrega o combo de exercício societ com os nomes corretos de exercicio (ex: primeiro)
        /// e também atribui um intervalo de datas
        /// </summary>
        private void CarregarNumeroExercicioSocial()
        {
            // Builds the exercise list shown in the combo, dropping exercise number 1 when it has
            // no recorded start date.
            cboExercicioSocial.Items.Clear();

            BindingList<DatasExerciciosSociais> ListaExercicioSocial = new BindingList<DatasExerciciosSociais>();
            BindingList<DatasExerciciosSociais> ListaExercicioSocial2 = new BindingList<DatasExerciciosSociais>();

            // The manager supplies every exercise; filtering happens below.
            ListaExercicioSocial = _ObrigacaoGerenciador.ListarDatasExerciciosSociais();

            foreach (var item in ListaExercicioSocial)
            {
                // Exercise 1 is kept only if DataUltimaInformacaoContabilGerenciador returns a
                // start date other than DateTime.MinValue for this document.
                if (item.NumeroExercicioSocial == 1)
                {

                    DataUltimaInformacaoContabilGerenciador datas = new DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento), item.NumeroExercicioSocial);

                    if (datas.RetornarDataInicio() != DateTime.MinValue)
                    {
                        // The start-to-end text is replaced by the next line, so the combo shows
                        // only the formatted end date for exercise 1.
                        item.Intervalos = datas.RetornarDataInicio().ToShortDateString() + " - " + datas.RetornarDataFim().ToShortDateString();

                        item.Intervalos = Funcoes.FormatarDataDDMMAAAA(datas.RetornarDataFim());
                        
                        
                        if (_exercicioSocialSelecionado == -1)
                        {
                            _exercicioSocialSelecionado = item.NumeroExercicioSocial;
                        }
                        
                        ListaExercicioSocial2.Add(item);
                    }

                }
                else
                {
                    // Every other exercise is kept whatever its dates.
                    if (_exercicioSocialSelecionado == -1)
                    {
                        _exercicioSocialSelecionado = item.NumeroExercicioSocial;
                    }
                    
                    ListaExercicioSocial2.Add(item);
                }
            }

            // Binding raises SelectedIndexChanged, which does nothing here because
            // _carregamentoInicial is still true.
            cboExercicioSocial.DataSource = ListaExercicioSocial2;
            // The value is the exercise number and the shown text is Intervalos.
            cboExercicioSocial.ValueMember = "NumeroExercicioSocial";
            cboExercicioSocial.DisplayMember = "Intervalos";

            // Leaves no exercise selected; CarregamentoInicial later picks index 0.
            cboExercicioSocial.SelectedIndex = -1;
        }

        /// <summary>
        /// Carrega o combo de tipo de obrigação
        /// </summary>
        private void CarregarComboTipoObrigacao()
        {
            // Fills the combo with domain detail objects, so the selected item can be cast back to
            // DetalheDominio in the handlers.
            cboTipoObrigacao.Items.Clear();
            List<DetalheDominio> ListaTipoObrigacoes = new List<DetalheDominio>();
            ListaTipoObrigacoes.AddRange(_ObrigacaoGerenciador.ListarTipoObrigacao());

            // Carregando o Combo Box
            cboTipoObrigacao.Items.AddRange(ListaTipoObrigacoes.ToArray());

            // Preselects the manager's current obligation type when its option code is positive;
            // otherwise the combo stays blank.
            int CodigoTipoObrigacao = _ObrigacaoGerenciador.RetornarCodigoTipoObrigacao().Dominio.CodigoOpcao;

            if (CodigoTipoObrigacao > 0)
                SelecionarItemCombo(cboTipoObrigacao, CodigoTipoObrigacao);
            else
                cboTipoObrigacao.SelectedIndex = -1;

            // DisplayMember is set after the items are added so the description shows instead of
            // the object's ToString.
            cboTipoObrigacao.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Carrega o combo de tipo de garantia
        /// </summary>
        private void CarregarComboTipoGarantia()
        {
            // Same pattern as the obligation-type combo, using the guarantee-type list and the
            // manager's current guarantee code.
            cboTipoGarantia.Items.Clear();
            List<DetalheDominio> ListaTipoGarantia = new List<DetalheDominio>();
            ListaTipoGarantia.AddRange(_ObrigacaoGerenciador.ListarTipoGarantias());

            // Carregando o Combo Box
            cboTipoGarantia.Items.AddRange(ListaTipoGarantia.ToArray());

            int CodigoTipoObrigacao = _ObrigacaoGerenciador.RetornarCodigoTipoGarantia().Dominio.CodigoOpcao;

            if (CodigoTipoObrigacao > 0)
                SelecionarItemCombo(cboTipoGarantia, CodigoTipoObrigacao);
            else
                cboTipoGarantia.SelectedIndex = -1;

            // DisplayMember is set after the items are added so the description shows instead of
            // the object's ToString.
            cboTipoGarantia.DisplayMember = "DescricaoOpcaoDominio";
        }
        #endregion
        #region Métodos PopularObjetos

        /// <summary>
        /// Atribui os objetos que serão manipulados pelos diversos métodos da tela
        /// </summary>
        private void PopularObjetos()
        {

            // Needs the form to be an MDI child whose parent is FormularioMdi with a selected
            // document; the cast throws otherwise.
            _documento = new Documento();

            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;

            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;

            // Reads the document's type, literal version, field-group version and delivery
            // protocol from the database-side manager.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);

            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();

            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();

            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();

            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();

            // The obligation manager is keyed only by the document's sequential number.
            _ObrigacaoGerenciador = new ObrigacaoGerenciador(_documento.NumeroSequencialDocumento);
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Ao selecionar o exercicio social, carrega o grid
        /// </summary>
        private void cboExercicioSocial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads the grid and notes for the chosen exercise, except while _carregamentoInicial
            // is set.
            ComboBoxPadrao combo = (sender as ComboBoxPadrao);
            // Clears the combo's previous error first, so only a fresh failure shows.
            ProvedorErro.SetError(combo, string.Empty);
            try
            {
                if (!_carregamentoInicial)
                {
                    // No selection is treated as invalid input and raised as ValorInvalidoExcecao.
                    if (combo.SelectedItem != null)
                    {
                        DatasExerciciosSociais datasExerciciosSociais = (DatasExerciciosSociais)combo.SelectedItem;
                        
                        // Carregando a grid com os dados do exercicio atual
                        if (datasExerciciosSociais.NumeroExercicioSocial > 0)
                        {
                            // The manager must switch exercise before the grid reads
                            // RetornarListaPorExercicioSocialSelecionado.
                            _ObrigacaoGerenciador.SelecionarPorExercicioSocial(datasExerciciosSociais);
                            CarregarGridObrigacao();

                            // The notes box is refilled from the manager for the newly selected
                            // exercise.
                            mtxtObservacao.Text = _ObrigacaoGerenciador.RetornarObservacaoObrigacao();
                        }
                    }
                    else
                        throw new ValorInvalidoExcecao("VALOR_INVALIDO");

                    if (!_ocorreuErro)
                        _ocorreuErro = false;

                    // Switching exercise discards the pending-row mark, since the fields now show
                    // a row from the newly loaded list.
                    _gridAlterado = false;
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                // The exception message is a literal key that is translated before being shown
                // next to the combo.
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(combo, ex.Message);
                _ocorreuErro = true;
            }
        }
        /// <summary>
        /// Registra a alteração no tipo de obrigação em memória
        /// </summary>
        private void cboTipoObrigacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Pushes the chosen obligation type into the manager's pending row; ValidarInclusao
            // also calls this to check that a type is selected.
            ComboBoxPadrao combo = (sender as ComboBoxPadrao);
            ProvedorErro.SetError(combo, string.Empty);
            try
            {
                // When nothing is selected, ValorInvalidoExcecao marks the combo and sets
                // _ocorreuErro.
                if (combo.SelectedItem != null)
                {
                    DetalheDominio detalheDominio = (DetalheDominio)combo.SelectedItem;
                    // Atribuir selecionado
                    if (detalheDominio.Dominio.CodigoOpcao > 0)
                    {
                        _ObrigacaoGerenciador.AtribuirCodigoTipoObrigacao(detalheDominio);

                        _gridAlterado = true;
                    }
                }
                else
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");

                if (!_ocorreuErro)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(combo, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Registra a alteração no tipo de garantia em memória
        /// </summary>
        private void cboTipoGarantia_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Pushes the chosen guarantee type into the manager and toggles the other-guarantees
            // text box; ValidarInclusao also calls this to check that a guarantee is selected.
            ComboBoxPadrao combo = (sender as ComboBoxPadrao);
            ProvedorErro.SetError(combo, string.Empty);
            try
            {
                if (combo.SelectedItem != null)
                {
                    DetalheDominio detalheDominio = (DetalheDominio)combo.SelectedItem;
                    // Atribuir selecionado
                    if (detalheDominio.Dominio.CodigoOpcao > 0)
                    {
                        _ObrigacaoGerenciador.AtribuirCodigoTipoGarantia(detalheDominio);

                        // outros privilegios
                        if (detalheDominio.Dominio.CodigoOpcao == 4)
                        {
                            mtxtOutrasGarantiasPrivilegios.Text = _ObrigacaoGerenciador.RetornarGarantiasPrivilegios();
                            mtxtOutrasGarantiasPrivilegios.Enabled = true;
                        }
                        else
                        {
                            // Any other choice disables the box and clears its text both on screen
                            // and in the manager, so stale text is not saved with the row.
                            mtxtOutrasGarantiasPrivilegios.Enabled = false;
                            mtxtOutrasGarantiasPrivilegios.Text = String.Empty;
                            _ObrigacaoGerenciador.AtribuirOutrasGarantiasPrivilegios(String.Empty);
                        }
                        // Any accepted guarantee change marks the pending row as changed.
                        _gridAlterado = true;
                    }
                }
                else
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");

                if (!_ocorreuErro)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(combo, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Ao clicar no botão de exclusão de dados ex: {( - )}
        /// </summary>
        private void gdvObrigacao_BotaoExcluirClick(object sender, EventArgs e)
        {
            // Deletes the selected row only after the user confirms with Yes.
            try
            {
                DialogResult Confirmacao = ExibirMensagens.PerguntaSimNao(MdiParent, "EXCLUIR_ITEM", LiteralTraduzida("CERTEZA_EXCLUIR").DescricaoLiteral, false);
                if (Confirmacao == DialogResult.Yes)
                {
                    // Removes the manager's selected entry from the current exercise's list;
                    // nothing is persisted yet.
                    _ObrigacaoGerenciador.ExcluirObrigacaoSelecionadaListaPorExercicioSocial();

                    // Reloads the grid and resets the selection to the first data row, or to none
                    // when the list is now empty.
                    CarregarGridObrigacao();

                    mtxtObservacao.Text = _ObrigacaoGerenciador.RetornarObservacaoObrigacao();

                    // The list changed but no row is pending, so Salvar persists the deletion
                    // without recommitting a row.
                    _gridAlterado = false;

                    // Enables persisting because the in-memory list now differs.
                    bttSalvar.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Ao clicar no botão de inserção de dados ex: {( + )}
        /// </summary>
        private void gdvObrigacao_BotaoIncluirClick(object sender, EventArgs e)
        {
            try
            {
                // -1 tells the manager the next grid save adds a new entry instead of updating
                // one.
                _linhaSelecionada = -1;

                _ObrigacaoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                LimparCampos();
                // Notes belong to the exercise, not the row, so they are reloaded rather than
                // cleared.
                mtxtObservacao.Text = _ObrigacaoGerenciador.RetornarObservacaoObrigacao();
                // Marks a pending row so bttSalvar_Click commits it before persisting.
                _gridAlterado = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Valida o item a ser adicionado na grid
        /// </summary>
        private void ValidarInclusao()
        {
            // Resets the shared flag so only the checks below decide whether the row is rejected.
            _ocorreuErro = false;

            ProvedorErro.SetError(mtxtValorInferiorUmAno, string.Empty);
            ProvedorErro.SetError(mtxtValorUmTresAnos, string.Empty);
            ProvedorErro.SetError(mtxtValorTresCincoAnos, string.Empty);
            ProvedorErro.SetError(mtxtValorSuperiorCincoAnos, string.Empty);

            // Re-runs both combo handlers to validate the selections; a blank combo raises
            // ValorInvalidoExcecao inside the handler, which sets _ocorreuErro.
            cboTipoObrigacao_SelectedIndexChanged(this.cboTipoObrigacao, EventArgs.Empty);
            cboTipoGarantia_SelectedIndexChanged(this.cboTipoGarantia, EventArgs.Empty);

            ProvedorErro.SetError(mtxtOutrasGarantiasPrivilegios, string.Empty);

            // A row needs at least one of the four amounts; when all are empty, each box gets the
            // same error. Example: only "1-3 years" filled passes this check.
            if (string.IsNullOrEmpty(mtxtValorInferiorUmAno.Text) == true && string.IsNullOrEmpty(mtxtValorUmTresAnos.Text) == true &&
                string.IsNullOrEmpty(mtxtValorTresCincoAnos.Text) == true && string.IsNullOrEmpty(mtxtValorSuperiorCincoAnos.Text) == true)
            {
                _ocorreuErro = true;
                ProvedorErro.SetError(mtxtValorInferiorUmAno, LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoCompletaLiteral);
                ProvedorErro.SetError(mtxtValorUmTresAnos, LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoCompletaLiteral);
                ProvedorErro.SetError(mtxtValorTresCincoAnos, LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoCompletaLiteral);
                ProvedorErro.SetError(mtxtValorSuperiorCincoAnos, LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoCompletaLiteral);
            }

            // When the guarantee is option 4, the other-guarantees text is mandatory.
            DetalheDominio garantia = (DetalheDominio)cboTipoGarantia.SelectedItem;
            if (garantia != null && garantia.Dominio.CodigoOpcao > 0)
            {
                if (garantia.Dominio.CodigoOpcao == 4 && string.IsNullOrEmpty(mtxtOutrasGarantiasPrivilegios.Text))
                {
                    _ocorreuErro = true;
                    ProvedorErro.SetError(mtxtOutrasGarantiasPrivilegios, LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoCompletaLiteral);
                }
            }
        }

        /// <summary>
        /// Commits the pending row into the manager's in-memory list for the current exercise and
        /// redisplays the grid; nothing reaches the database here.
        /// </summary>
        private void gdvObrigacao_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                // ValidarInclusao and the earlier Leave handlers share _ocorreuErro, so any
                // flagged error stops the commit.
                ValidarInclusao();

                if (_ocorreuErro)
                {
                    return;
                }

                // Adds a new entry, or updates the selected one, from the values the manager
                // already holds.
                _ObrigacaoGerenciador.AdicionarObrigacaoListaPorExercicioSocial();

                //Recarregar a grid sem salvar no banco
                _listaObrigacaoTemporarios = new BindingList<ObrigacaoTemporario>();
                ObrigacaoTemporario ObrigacaoTemporario = null;
                List<Divida> listaObrigacoes = new List<Divida>();
                listaObrigacoes.AddRange(_ObrigacaoGerenciador.RetornarListaPorExercicioSocialSelecionado());

                foreach (var item in listaObrigacoes)
                {
                    ObrigacaoTemporario = new ObrigacaoTemporario();
                    ObrigacaoTemporario.EntidadeObrigacao = item;
                    ObrigacaoTemporario.TipoObrigacao = item.CodigoTipoObrigacao.DescricaoOpcaoDominio;
                    ObrigacaoTemporario.TipoGarantia = item.CodigoTipoGarantia.DescricaoOpcaoDominio;
                    ObrigacaoTemporario.ValorObrigacaoInferiorAUmAno = Funcoes.FormatarMilharesCampoNumerico(item.ValorDividaInferiorAUmAno.ToString());
                    ObrigacaoTemporario.ValorObrigacaoUmATresAnos = Funcoes.FormatarMilharesCampoNumerico(item.ValorDividaUmATresAnos.ToString());
                    ObrigacaoTemporario.ValorObrigacaoTresACincoAnos = Funcoes.FormatarMilharesCampoNumerico(item.ValorDividaTresACincoAnos.ToString());
                    ObrigacaoTemporario.ValorObrigacaoSuperiorACincoAnos = Funcoes.FormatarMilharesCampoNumerico(item.ValorDividaSuperiorACincoAnos.ToString());
                    ObrigacaoTemporario.Total = SomaTotal(item);
                    _listaObrigacaoTemporarios.Add(ObrigacaoTemporario);
                }

                // somando e adicionando o total das obrigacoes
                if (listaObrigacoes.Count > 0)
                {
                    _listaObrigacaoTemporarios.Add(RetornarSomaGridTotal(listaObrigacoes));
                }

                // habilitando salvar
                bttSalvar.Enabled = true;

                // The rebuild above matches CarregarGridObrigacao, but the selection rule below
                // differs.
                gdvObrigacao.DataGridDataSource = _listaObrigacaoTemporarios;

                Dictionary<string, string> nomesColunas = new Dictionary<string, string>();
                nomesColunas.Add("TipoObrigacao", lblTipoObrigacao.Text);
                nomesColunas.Add("TipoGarantia", lblTipoGarantia.Text);
                nomesColunas.Add("ValorObrigacaoInferiorAUmAno", lblInferiorUmAno.Text);
                nomesColunas.Add("ValorObrigacaoUmATresAnos", lblUmTresAnos.Text);
                nomesColunas.Add("ValorObrigacaoTresACincoAnos", lblTresCincoAnos.Text);
                nomesColunas.Add("ValorObrigacaoSuperiorACincoAnos", lblSuperior5Anos.Text);

                Dictionary<string, bool> colunasVisiveis = new Dictionary<string, bool>();
                colunasVisiveis.Add("EntidadeObrigacao", false);

                //Para ajustar a coluna em espelho
                for (int i = 1; i < gdvObrigacao.DataGridView.Columns.Count; i++)
                    gdvObrigacao.DataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                gdvObrigacao.AjustarVisibilidadeColunas(colunasVisiveis);

                gdvObrigacao.NomearColunas(nomesColunas);

                // The first assignment is overwritten by the next block whenever there are data
                // rows.
                if (_listaObrigacaoTemporarios.Count > 1)
                {
                    _linhaSelecionada = 0;
                }
                else
                {
                    _linhaSelecionada = -1;
                }

                // Selects the last data row, which sits just above the total. Example: 2 entries
                // plus the total make Count 3, so row 1 is selected.
                if (_listaObrigacaoTemporarios.Count > 1)
                {
                    _linhaSelecionada = _listaObrigacaoTemporarios.Count - 2;
                    gdvObrigacao.SelecionarItem(_linhaSelecionada);
                }

                // Reloads the fields from the selected row, so they show the committed values.
                PreencherCamposLinhaSelecionada();

                // Estilo na ultima linha
                if (_listaObrigacaoTemporarios.Count > 0)
                {
                    gdvObrigacao.DataGridView.Rows[_listaObrigacaoTemporarios.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7E7E7");
                }

                // The row is committed, so nothing is pending.
                _gridAlterado = false;

            }
            catch (Exception ex)
            {
                // Failures here are shown as a message instead of field errors, and the exception
                // message is translated as a literal key.
                ExibirMensagens.Erro(MdiParent, "ERRO", LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, ex);
            }
        }

        /// <summary>
        /// Ao clicar em cada item da grid, altera as informações dos campos na tela
        /// </summary>
        private void gdvObrigacao_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Tracks which grid row is edited and toggles editing depending on whether it is a
            // data row or the total row.
            try
            {
                // Indexes below Count - 1 are data rows; the last index is the total row.
                if (gdvObrigacao.LinhaSelecionada < _listaObrigacaoTemporarios.Count - 1)
                {
                    // Example: with 3 entries and the total at index 3, choosing row 3 leaves
                    // _linhaSelecionada unchanged, so the fields keep showing the previously
                    // chosen entry.
                    _linhaSelecionada = gdvObrigacao.LinhaSelecionada;

                    if (!_documentoEntregue)
                    {
                        gdvObrigacao.AjustarVisibilidadeBotoes(true, true, true);
                        HabilitarControlesTotal(true);
                    }
                }
                else
                {
                    // The total row hides the grid buttons and disables the amount and type
                    // inputs.
                    gdvObrigacao.AjustarVisibilidadeBotoes(false, false, false);
                    HabilitarControlesTotal(false);
                }

                // Points the manager at the selected row and refreshes the fields from it.
                PreencherCamposLinhaSelecionada();

                _gridAlterado = false;

                // Locking is reapplied after the enables above, so a delivered document stays
                // read-only.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);

                // The exercise combo stays usable for browsing even on a locked document.
                cboExercicioSocial.Enabled = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Habilita os controles para manipulação ou não deles
        /// </summary>
        /// <param name="valor"></param>
        private void HabilitarControlesTotal(bool valor)
        {

            // Toggles the four amounts and both combos; the notes and other-guarantees boxes are
            // left as they are.
            mtxtValorInferiorUmAno.Enabled = valor;
            mtxtValorSuperiorCincoAnos.Enabled = valor;
            mtxtValorUmTresAnos.Enabled = valor;
            mtxtValorTresCincoAnos.Enabled = valor;
            cboTipoGarantia.Enabled = valor;
            cboTipoObrigacao.Enabled = valor;

        }

        /// <summary>
        /// Validar a tela inteira a passar as informações para as entidades
        /// e salva elas no banco de dados se houver alteração
        /// Também para se for salvar final do formulário de dados
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            // Persists the manager's changes, telling the user when the manager reports nothing to
            // save.
            if (!this.HouveAlteracao)
                ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
            else
            {
                try
                {
                    // A pending row is committed first through the grid's save path; if validation
                    // fails, nothing is persisted.
                    if (_gridAlterado)
                    {
                        gdvObrigacao_BotaoSalvarClick(this.gdvObrigacao, EventArgs.Empty);
                        if (_ocorreuErro)
                            return;
                    }
                    ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;

                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    // The progress bar advances around the database save.
                    Salvar();
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

                    // After saving, reloads from the first exercise, whichever exercise was shown
                    // before.
                    CarregamentoInicial();

                    bttSalvar.Enabled = false;
                }
                catch (Exception ex)
                {
                    // On failure, shows the translated error and re-enables the status strip
                    // controls; the save button stays enabled.
                    ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
            }
        }

        /// <summary>
        /// Validar e atribuir o campo observacao
        /// </summary>
        private void mtxtObservacao_Leave(object sender, EventArgs e)
        {
            // Stores the exercise notes in the manager when focus leaves the box; this does not
            // mark a pending row.
            ProvedorErro.SetError((TextBoxPadrao)sender, String.Empty);
            try
            {
                // The manager may reject the text with ValorInvalidoExcecao, whose message is a
                // literal key shown next to the box.
                _ObrigacaoGerenciador.AtribuirObservacaoObrigacao(((TextBoxPadrao)sender).Text);

                if (!_ocorreuErro)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxPadrao)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxPadrao)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Validar e atribuir o campo outras garantias
        /// </summary>
        private void mtxtOutrasGarantiasPrivilegios_Leave(object sender, EventArgs e)
        {
            // Stores the other-guarantees text in the manager when focus leaves the box; the box
            // is enabled only for guarantee option 4.
            ProvedorErro.SetError((TextBoxPadrao)sender, String.Empty);
            try
            {
                _ObrigacaoGerenciador.AtribuirOutrasGarantiasPrivilegios(((TextBoxPadrao)sender).Text);

                if (!_ocorreuErro)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxPadrao)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxPadrao)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Shows a fixed success title with a translated suffix.
        /// </summary>
        private void ExibirMensagemSucessoSalvar()
        {
            ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, "Cotação dos Valores Mobiliários" + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
        }

        /// <summary>
        /// Atribuição do valor inferior a um ano
        /// </summary>
        private void mtxtValorInferiorUmAno_Leave(object sender, EventArgs e)
        {
            // Passes the raw text to the manager, which parses and validates it; a rejected value
            // leaves an error on the box and sets _ocorreuErro.
            ProvedorErro.SetError((TextBoxValor)sender, String.Empty);
            try
            {
                _ObrigacaoGerenciador.AtribuirValorObrigacaoInferiorAUmAno(((TextBoxValor)sender).Text);

                if (!_ocorreuErro)
                    _ocorreuErro = false;
                // Set only when the manager accepted the value, marking the row as needing a
                // commit.
                _gridAlterado = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Atribuição do valor de um a tres anos
        /// </summary>
        private void mtxtValorUmTresAnos_Leave(object sender, EventArgs e)
        {
            // Same pattern as the under-one-year box, for the one-to-three-year band.
            ProvedorErro.SetError((TextBoxValor)sender, String.Empty);
            try
            {
                _ObrigacaoGerenciador.AtribuirValorObrigacaoUmATresAnos(((TextBoxValor)sender).Text);

                if (!_ocorreuErro)
                    _ocorreuErro = false;
                _gridAlterado = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Atribuição do valor de tres a cinco anos
        /// </summary>
        private void mtxtValorTresCincoAnos_Leave(object sender, EventArgs e)
        {
            // Same pattern as the under-one-year box, for the three-to-five-year band.
            ProvedorErro.SetError((TextBoxValor)sender, String.Empty);
            try
            {
                _ObrigacaoGerenciador.AtribuirValorObrigacaoTresACincoAnos(((TextBoxValor)sender).Text);

                if (!_ocorreuErro)
                    _ocorreuErro = false;
                _gridAlterado = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Atribuição do valor superior a cinco anos
        /// </summary>
        private void mtxtValorSuperiorCincoAnos_Leave(object sender, EventArgs e)
        {
            // Same pattern as the under-one-year box, for the over-five-year band.
            ProvedorErro.SetError((TextBoxValor)sender, String.Empty);
            try
            {
                _ObrigacaoGerenciador.AtribuirValorObrigacaoSuperiorACincoAnos(((TextBoxValor)sender).Text);

                if (!_ocorreuErro)
                    _ocorreuErro = false;
                _gridAlterado = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        #endregion



        #region IFormulario Membros

        /// <summary>
        /// Persists the manager's in-memory entries; callers commit any pending row first, as
        /// bttSalvar_Click does.
        /// </summary>
        public void Salvar()
        {
            _ObrigacaoGerenciador.Salvar();
        }
        public void Excluir()
        {

        }

        public void Limpar()
        {
            
        }

        public void Validar()
        {
            // Calls the WinForms Validate on this form.
            Validate();
        }

        #endregion

        /// <summary>
        /// Delegates to the manager, so changes count once they reach it through the field handlers
        /// or a grid commit.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _ObrigacaoGerenciador.HouveAlteracao; }
        }

    }
}
