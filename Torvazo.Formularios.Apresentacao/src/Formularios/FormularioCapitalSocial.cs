/*
 * Edits the capital social records of the document selected in the MDI parent. Each record also
 * carries two child lists: share quantities per preferred class, and other titles convertible into
 * shares. On Load the form builds a CapitalSocialGerenciador for that document, fills both domain
 * combos, wraps the entities in Espelho display rows held in three BindingLists, binds them to the
 * grids and shows the first record in the input fields. Each grid's Salvar button validates the
 * fields into per-section error and alert dictionaries, then builds an entity from the fields and
 * adds or replaces a row; adds, replacements and deletions on the loaded lists mark the
 * gerenciador as altered and enable the save button. The save button hands all records to the
 * gerenciador, rebuilds the lists from its result and reloads the screen, while the _novaInstancia
 * flags, cached _numero ids and the _pular guard, shared across handlers, decide whether a Salvar
 * appends or overwrites.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Formulario de <see cref="Entidades.CapitalSocial"/>
    /// </summary>
    public class FormularioCapitalSocial : FormularioBase, IFormulario
  {
        #region Enumeradores Privados
        /// <summary>
        /// Contem os niveis de erros de validação do form
        /// </summary>
        private enum enuTipoErro
        {
            /// <summary>
            /// Sem erro
            /// </summary>
            Nenhum = 0,
            /// <summary>
            /// Erro
            /// </summary>
            Erro = 1,
            /// <summary>
            /// Alerta
            /// </summary>
            Alerta = 2,
        }
        #endregion

        #region Campos Privados
        /// <summary>
        /// Created in the Load handler from the MDI parent's selected document. Combo contents,
        /// list sources, all validations and the final save go through it, so none of the loading
        /// or saving methods can run before Load.
        /// </summary>
        private CapitalSocialGerenciador _capitalSocialGerenciador;
        /// <summary>
        /// Rows of the main grid. Each Espelho holds formatted strings for display plus the
        /// CapitalSocial entity it was built from, and it is that entity which TraduzirEspelho
        /// hands to the gerenciador on save.
        /// </summary>
        private BindingList<EspelhoCapitalSocial> _capitalSocialBindingList;
        /// <summary>
        /// Class rows of the record currently shown, not of all records;
        /// ApresentarCapitalSocialSelecionado rebuilds it from that record's
        /// CapitaisSocialPorClasse each time a record is presented.
        /// </summary>
        private BindingList<EspelhoCapitalSocialPorClasse> _capitalSocialPorClasseBindingList;
        /// <summary>
        /// Convertible titles of the record currently shown; the TituloConversaoAcao entities are
        /// bound directly, with no Espelho wrapper, so the grid hides their id columns instead.
        /// </summary>
        private BindingList<TituloConversaoAcao> _tituloConversaoAcaoBindingList;
        /// <summary>
        /// True while the form is filling its combos; CarregarComboTipoCapitalSocial runs its body
        /// only while it is set and then clears it, HouveAlteracaoCampos does nothing while it is
        /// set, and the quantity TextChanged handlers keep field messages while it is set.
        /// </summary>
        private bool _loadingFirstTime = true;
        /// <summary>
        /// Running sum of the class row quantities; reset to zero each time a record is presented
        /// and rebuilt by CountQuantidadeAcoesPreferenciais.
        /// </summary>
        private long _quantidadeAcoesPorClasse = 0;
        /// <summary>
        /// Preferred quantity read from its field when the field is clicked with the mouse; empty
        /// text leaves the previous value.
        /// </summary>
        private long _quantidadeAcoesPreferenciaisForm = 0;
        /// <summary>
        /// Index of the main grid row last selected or saved, -1 for none; written by the main
        /// grid's row-selected, Add and Salvar handlers.
        /// </summary>
        private int _linhaSelecionada = -1;
        private Documento _documento;
        /// <summary>
        /// When true the next SalvarCapitalSocial appends a record with a fresh temporary id; when
        /// false it overwrites the main grid's selected row. Set by Add, by an empty list at Load
        /// and by removing the last record; cleared after loading and by any ItemAdded event on a
        /// subscribed list.
        /// </summary>
        private bool _novaInstanciaCapitalSocial = true;
        /// <summary>
        /// Same role for the class rows: when true, or when no class row is selected,
        /// SalvarCapitalSocialPorClasse appends instead of overwriting.
        /// </summary>
        private bool _novaInstanciaCapitalSocialPorClasse = false;
        /// <summary>
        /// Same role for the titles: when true, or when no title row is selected,
        /// SalvarTituloConversaoAcao appends instead of overwriting.
        /// </summary>
        private bool _novaInstanciaTituloConversaoAcao = false;
        /// <summary>
        /// Date text of the record last presented, in the dd/MM/yyyy form written to txtData.
        /// </summary>
        private string _dataString = string.Empty;
        /// <summary>
        /// Per-section messages keyed by control, so a control holds at most one entry per
        /// dictionary. The PossuiErros methods read the counts, and only the Erros dictionaries
        /// decide whether a save goes ahead.
        /// </summary>
        private Dictionary<Control, Exception> _alertasCapitalSocial = new Dictionary<Control, Exception>();
        private Dictionary<Control, Exception> _errosCapitalSocial = new Dictionary<Control, Exception>();
        private Dictionary<Control, Exception> _alertasCapitalSocialPorClasse = new Dictionary<Control, Exception>();
        private Dictionary<Control, Exception> _errosCapitalSocialPorClasse = new Dictionary<Control, Exception>();
        private Dictionary<Control, Exception> _alertasTituloConversaoAcao = new Dictionary<Control, Exception>();
        private Dictionary<Control, Exception> _errosTituloConversaoAcao = new Dictionary<Control, Exception>();
        /// <summary>
        /// Type entry whose description, upper-cased and trimmed, reads CAPITAL EMITIDO; found when
        /// the type combo is filled. The type combo is set back to it when the user declines to
        /// lose the convertible titles. With no match it stays the empty DetalheDominio created
        /// here.
        /// </summary>
        Entidades.DetalheDominio detDomCatipalEmitido = new DetalheDominio();
        /// <summary>
        /// Set while row selection, Add, Remove and the final save rewrite the fields. The
        /// preferred-quantity Leave handler and the type combo handler skip their confirmation
        /// dialogs while it is true, so programmatic field changes do not ask the user to discard
        /// child rows.
        /// </summary>
        private bool _pular = false;
        /// <summary>
        /// Call counter shared by the class and title grids' Salvar handlers; those handlers
        /// explain how each click is counted.
        /// </summary>
        private int _qtdChamada = 0;
        /// <summary>
        /// Id of the record being edited. GetFormByEntidadeCapitalSocial reuses it when
        /// overwriting, and the class and title builders copy it as the parent link, so it has to
        /// match the record shown in the fields.
        /// </summary>
        private int _numeroCapitalSocial = 0;
        /// <summary>
        /// Id of the class row being edited; reused by GetFormByEntidadeCapitalSocialPorClasse when
        /// it overwrites a row instead of drawing a new id.
        /// </summary>
        private int _numeroCapitalSocialPorClasse = 0;
        /// <summary>
        /// Id of the title row being edited; reused by GetFormByEntidadeTituloConversaoAcao when it
        /// overwrites a row instead of drawing a new id.
        /// </summary>
        private int _numeroTitulosConversiveis = 0;
        #endregion Campos Privados

        #region Controles
        private MetroLabel lblTipoCapital;
        /// <summary>
        /// Type of capital. Its item order matters: index 1 enables the titles section, and indexes
        /// 0 and 2 blank and lock the integralization term.
        /// </summary>
        private ComboBox cboEspecieMobiliario;
        private MetroLabel lblDataAutorizacao;
        private MaskedTextBoxData txtData;
        private MetroLabel lblMoedaPreco;
        private TextBoxValor txtPreco;
        private GroupBox grpValorMobiliario;
        private GroupBox groupBoxCapitalSocialPorClasseAcoes;
        private GridViewCustomizado gridViewCapitalSocialPorClasseAcoes;
        private MetroLabel labelQuantidadeAcoesPorClasse;
        private TextBoxNumerico txtQuantidadeAcaoPorClasse;
        private ComboBox cboClasseAcao;
        private MetroLabel lblClasseAcao;
        private MetroLabel labelQuantitdadeTotalAcoes;
        private TextBoxNumerico txtQuantidadeTotalAcoes;
        private MetroLabel labelQuantidadeAcoesPreferenciais;
        private TextBoxNumerico txtQuantidadeAcoesPreferenciais;
        private TextBoxNumerico txtQuantidadeAcoesOrdinarias;
        private MetroLabel labelQuantidadeAcoesOrdinarias;
        private GridViewCustomizado gridViewCapitalSocial;
        private MetroLabel labelPrazoIntegralizacao;
        private TextBoxPadrao txtPrazoIntegralizacao;
        private GroupBox groupBoxTitulosConversiveisAcoes;
        private GridViewCustomizado gridViewTitulosConversiveisAcoes;
        private TextBoxPadrao txtCondicoesParaConversao;
        private MetroLabel lblCaracteristica;
        private MetroLabel labelTituloConversivelAcao;
        private TextBoxPadrao txtTituloConversaoAcao;
        /// <summary>
        /// Starts disabled in the designer and is enabled only through HouveAlteracaoCampos after a
        /// list reports an add, replace or delete.
        /// </summary>
        private ButtonPadrao buttonCapitalSocialSalvar;
        private MetroLabel lblValorCapitalEmitido;
        private IContainer components = null;
        #endregion Controles

        #region Construtor
        /// <summary>
        /// Construtor Padrao
        /// </summary>
        public FormularioCapitalSocial()
        {
            // InitializeComponent creates the controls that AtribuirEventos subscribes to, so this
            // order is required; swapping the two calls would dereference null controls.
            InitializeComponent();
            AtribuirEventos();
        }
        #endregion

        #region Propriedades Privadas
        /// <summary>
        /// Dicionario de erros <see cref="Control"/> - <see cref="Exception"/>
        /// </summary>
        private Dictionary<Control, Exception> ErrosCapitalSocial
        {
            get { return _errosCapitalSocial; }
            set { _errosCapitalSocial = value; }
        }

        /// <summary>
        /// Dicionario de alertas <see cref="Control"/> - <see cref="Exception"/>
        /// </summary>
        private Dictionary<Control, Exception> AlertasCapitalSocial
        {
            get { return _alertasCapitalSocial; }
            set { _alertasCapitalSocial = value; }
        }

        private Dictionary<Control, Exception> ErrosCapitalSocialPorClasse
        {
            get { return _errosCapitalSocialPorClasse; }
            set { _errosCapitalSocialPorClasse = value; }
        }

        private Dictionary<Control, Exception> AlertasCapitalSocialPorClasse
        {
            get { return _alertasCapitalSocialPorClasse; }
            set { _alertasCapitalSocialPorClasse = value; }
        }

        private Dictionary<Control, Exception> ErrosTituloConversaoAcao
        {
            get { return _errosTituloConversaoAcao; }
            set { _errosTituloConversaoAcao = value; }
        }

        private Dictionary<Control, Exception> AlertasTituloConversaoAcao
        {
            get { return _alertasTituloConversaoAcao; }
            set { _alertasTituloConversaoAcao = value; }
        }

        #endregion Propriedades Privadas

        #region Métodos Privados

        /// <summary>
        /// Método para carregar Combo Tipo Capital Social
        /// </summary>
        private void CarregarComboTipoCapitalSocial()
        {
            // Guarded so the type list is fetched and bound once per Load. The later call from
            // ApresentarCapitalSocialSelecionado during loading finds the flag already cleared and
            // does nothing.
            if (_loadingFirstTime)
            {
                cboEspecieMobiliario.Items.Clear();
                List<Entidades.DetalheDominio> listaTipoCapital = new List<Entidades.DetalheDominio>();
                listaTipoCapital.AddRange(_capitalSocialGerenciador.ListarTipoCapitalSocial());
                cboEspecieMobiliario.DataSource = listaTipoCapital;
                cboEspecieMobiliario.DisplayMember = "DescricaoOpcaoDominio";
                // With an empty domain list the combo stays disabled, as in its designer default.
                cboEspecieMobiliario.Enabled = cboEspecieMobiliario.Items.Count > 0;
                foreach (Entidades.DetalheDominio item in listaTipoCapital)
                {
                    // The entry is matched on its upper-cased, trimmed description, so differences
                    // in case or surrounding spaces in the domain text still find it; the first
                    // match is kept.
                    if (item.DescricaoOpcaoDominio.ToUpper().Trim() == "CAPITAL EMITIDO")
                    {
                        detDomCatipalEmitido = item;
                        break;
                    }
                }
                // All three new-instance flags are cleared here, so after loading a Salvar
                // overwrites the selected row until Add, or an empty list in the Load handler,
                // sets a flag again.
                _loadingFirstTime = false;
                _novaInstanciaCapitalSocial = false;
                _novaInstanciaCapitalSocialPorClasse = false;
                _novaInstanciaTituloConversaoAcao = false;
            }
        }

        /// <summary>
        /// Metodo que carrega o combo cboClasseAcao.
        /// </summary>
        private void CarregarComboClasseAcao()
        {
            List<Entidades.DetalheDominio> listaCodigoClasseAcao = new List<Entidades.DetalheDominio>();
            Entidades.DetalheDominio detalhe = new Entidades.DetalheDominio();

            // Classes come from the gerenciador's domain list and are shown by their
            // DescricaoOpcaoDominio.
            listaCodigoClasseAcao.AddRange(_capitalSocialGerenciador.ListarDominiosClasseAcao());
            cboClasseAcao.DataSource = listaCodigoClasseAcao;
            cboClasseAcao.DisplayMember = "DescricaoOpcaoDominio";
            // Preselects the first class so the combo does not start blank; this call also runs
            // when a record with class rows is presented.
            cboClasseAcao.SelectedIndex = 0;
        }

        /// <summary>
        /// Metodo que conta as ações preferenciais.
        /// </summary>
        /// <param name="listaEspelhosClasses"></param>
        /// <returns>long</returns>
        private long ContarAcoesPreferenciais(IList<EspelhoCapitalSocialPorClasse> listaEspelhosClasses)
        {
            // Sums QuantidadeAcoes over the given rows; for example rows with 300 and 200 shares
            // give 500, and an empty list gives 0.
            long total = 0;

            foreach (EspelhoCapitalSocialPorClasse item in listaEspelhosClasses)
            {
                total += (item.CapitalSocialPorClasse.QuantidadeAcoes);
            }

            return total;
        }

        /// <summary>
        /// Metodo que carrega os dados da grid capitalSocialPorClasse.
        /// </summary>
        private void CarregarDadosClasseAcao()
        {
            // The class combo is refilled only when the current record has class rows; otherwise
            // it keeps the list bound at Load.
            if (_capitalSocialPorClasseBindingList.Count > 0)
            {
                CarregarComboClasseAcao();
            }
        }

        /// <summary>
        /// Limpa a section CapitalSocial
        /// </summary>
        private void LimparSectionCapitalSocial()
        {
            // Error messages and dictionaries are cleared first so old messages do not stay on
            // fields that are being blanked. Setting the type combo to index 0 raises its
            // SelectedIndexChanged handler, which skips its dialog only while _pular is set.
            LimparErrosCapitalSocial();
            txtData.Text = string.Empty;
            txtPrazoIntegralizacao.Text = string.Empty;
            txtPreco.Text = string.Empty;
            cboEspecieMobiliario.SelectedIndex = 0;
            txtQuantidadeAcaoPorClasse.Text = string.Empty;
            txtQuantidadeAcoesOrdinarias.Text = string.Empty;
            txtQuantidadeAcoesPreferenciais.Text = string.Empty;
            txtQuantidadeTotalAcoes.Text = string.Empty;
            // Asks both child grids to drop their selection, so a following child Salvar reads
            // LinhaSelecionada before any row is picked again.
            gridViewTitulosConversiveisAcoes.SelecionarItem(-1);
            gridViewCapitalSocialPorClasseAcoes.SelecionarItem(-1);
        }

        /// <summary>
        /// Limpa a section Títulos conversiveis ações.
        /// </summary>
        private void LimparSectionTitulosConversiveisAcoes()
        {
            // Clears the messages ProvedorErro holds before the title fields are blanked.
            ProvedorErro.Clear();

            txtTituloConversaoAcao.Text = string.Empty;
            txtCondicoesParaConversao.Text = string.Empty;
        }

        /// <summary>
        /// Limpa a section Captial social por classe e ações.
        /// </summary>
        private void LimparSectionCapitalSocialPorClasse()
        {
            ProvedorErro.Clear();
            // No class is selected afterwards; GetFormByEntidadeCapitalSocialPorClasse then reads
            // code 0 from the null SelectedItem.
            cboClasseAcao.SelectedIndex = -1;
            txtQuantidadeAcaoPorClasse.Text = string.Empty;
        }

        /// <summary>
        /// Limpa a grid passada, atualizando os itens
        /// </summary>
        /// <param name="grid"></param>
        private void LimparGrid(GridViewCustomizado grid)
        {
            // Clears the grid's message and unbinds it; callers bind a new list through the
            // ConfigurarGrid methods afterwards.
            LimparErroGrid(grid);
            grid.DataGridDataSource = null;
        }

        /// <summary>
        /// Configura a apresentação dos labels na tela
        /// </summary>
        private void ConfigurarApresentacao()
        {
            //Carrega a lista de Resources daquele documento
            GrupoQuadroCampoGerenciador gerenciador = new GrupoQuadroCampoGerenciador();
            // Literal texts are fetched for the document's type, literal version, group-field
            // version and configured language; AtualizarLiteral applies them to each control
            // passed below.
            IList<TituloGrupoQuadroCampo> literais = gerenciador.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Entidades.Idioma.IdiomaConfigurado);

            string codigoTipoDocumentoString = _documento.CodigoTipoDocumento.ToString();
            string ordinalGrupoString = FormularioMdi.CodigoOrdemGrupoTreeView.ToString();
            string ordinalQuadroString = FormularioMdi.CodigoOrdemQuadroTreeView.ToString();

            // The quantity group's caption comes from EscalaQuantidade for this document, in place
            // of its designer text.
            grpValorMobiliario.Text = EscalaQuantidade(_documento.NumeroSequencialDocumento);

            AtualizarLiteral(groupBoxCapitalSocialPorClasseAcoes, true, literais, _documento.CodigoTipoDocumento);
            AtualizarLiteral(groupBoxTitulosConversiveisAcoes, true, literais, _documento.CodigoTipoDocumento);
            AtualizarLiteral(labelPrazoIntegralizacao, true, literais, _documento.CodigoTipoDocumento);
            AtualizarLiteral(labelQuantidadeAcoesPorClasse, true, literais, _documento.CodigoTipoDocumento);
            AtualizarLiteral(labelQuantidadeAcoesPreferenciais, true, literais, _documento.CodigoTipoDocumento);
            AtualizarLiteral(labelQuantitdadeTotalAcoes, true, literais, _documento.CodigoTipoDocumento);
            AtualizarLiteral(labelTituloConversivelAcao, true, literais, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblMoedaPreco, true, literais, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblCaracteristica, true, literais, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblTipoCapital, true, literais, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblDataAutorizacao, true, literais, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblValorCapitalEmitido, true, literais, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblClasseAcao, true, literais, _documento.CodigoTipoDocumento);
            AtualizarLiteral(labelQuantidadeAcoesOrdinarias, true, literais, _documento.CodigoTipoDocumento);
            AtualizarLiteral(buttonCapitalSocialSalvar, true, literais, _documento.CodigoTipoDocumento);
            // Set after the AtualizarLiteral calls, so lblMoedaPreco ends with the currency scale
            // from EscalaMoeda rather than its literal.
            lblMoedaPreco.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Carrega as listas de combo da tela
        /// </summary>
        private void CarregarCombos()
        {
            // The combos must be filled before PopularObjetos, because PopularListaCapitalSocial
            // and PopularListaCapitalSocialPorClasse look up each row's description among the
            // combo items by code.
            CarregarComboTipoCapitalSocial();
            CarregarComboClasseAcao();
        }

        /// <summary>
        /// Configura os atributos da tela
        /// </summary>
        private void ConfigurarTela()
        {
            // The cast assumes the form is hosted by a FormularioMdi; the selected document
            // supplies the type and version keys used by ConfigurarApresentacao.
            _documento = ((FormularioMdi)MdiParent).DocumentoSelecionado;
            // Labels get their translated texts first because the three grid configurators copy
            // label texts as column headers.
            ConfigurarApresentacao();

            //Configura Grids
            ConfigurarGridCapitalSocial();
            ConfigurarGridCapitalSocialPorClasse();
            ConfigurarGridTitulosConversiveisAcao();

            // Shows the first record in the fields when there is one.
            CarregarCapitalSocial(0);
        }

        /// <summary>
        /// Atribui os eventos da tela, das grids e dos campos de quantidade.
        /// </summary>
        private void AtribuirEventos()
        {
            // Load, the three grids' buttons and the quantity fields are wired here;
            // InitializeComponent wires other handlers, including a second subscription of the
            // class and title grids' Salvar clicks.
            Load += FormularioCapitalSocial_Load;
            gridViewCapitalSocial.BotaoIncluirClick += gridViewCapitalSocial_DataGridAddButton;
            gridViewCapitalSocial.BotaoExcluirClick += gridViewCapitalSocial_DataGridRemoveButton;
            gridViewCapitalSocial.BotaoSalvarClick += gridViewCapitalSocial_DataGridCheckButton;

            gridViewCapitalSocialPorClasseAcoes.BotaoIncluirClick += gridViewCapitalSocialPorClasse_DataGridAddButton;
            gridViewCapitalSocialPorClasseAcoes.BotaoExcluirClick += gridViewCapitalSocialPorClasse_DataGridRemoveButton;
            gridViewCapitalSocialPorClasseAcoes.BotaoSalvarClick += gridViewCapitalSocialPorClasse_DataGridCheckButton;

            gridViewTitulosConversiveisAcoes.BotaoExcluirClick += gridViewTitulosConversiveisAcoes_DataGridRemoveButton;
            gridViewTitulosConversiveisAcoes.BotaoIncluirClick += gridViewTitulosConversiveisAcoes_DataGridAddButton;
            gridViewTitulosConversiveisAcoes.BotaoSalvarClick += gridViewTitulosConversiveisAcoes_DataGridCheckButton;

            txtQuantidadeAcoesOrdinarias.Leave += txtQuantidadeAcoesOrdinarias_Leave;
            txtQuantidadeAcoesPreferenciais.Leave += txtQuantidadeAcoesPreferenciais_Leave;
            txtQuantidadeTotalAcoes.Leave += txtQuantidadeTotalAcoes_Leave;
            txtData.TextChanged += txtData_TextChanged;
        }

        /// <summary>
        /// Configura a grid de capital social.
        /// </summary>
        private void ConfigurarGridCapitalSocial()
        {
            Dictionary<string, string> colunas = new Dictionary<string, string>();

            // The list is bound before the columns are named and aligned because the lookups below
            // use the columns generated for it; the keys are EspelhoCapitalSocial property names.
            gridViewCapitalSocial.DataGridDataSource = _capitalSocialBindingList;

            colunas.Add("TipoCapital", lblTipoCapital.Text);
            colunas.Add("DataAprovacao", lblDataAutorizacao.Text);
            colunas.Add("ValorCapital", lblValorCapitalEmitido.Text);
            colunas.Add("PrazoIntegralizacao", labelPrazoIntegralizacao.Text);
            colunas.Add("QtdAcoesOrdinarias", labelQuantidadeAcoesOrdinarias.Text);
            colunas.Add("QtdAcoesPreferenciais", labelQuantidadeAcoesPreferenciais.Text);
            colunas.Add("QtdTotalAcoes", labelQuantitdadeTotalAcoes.Text);

            gridViewCapitalSocial.NomearColunas(colunas);
            Dictionary<string, bool> invisiveis = new Dictionary<string, bool>();
            // The entity column is hidden so only the formatted strings are shown.
            invisiveis.Add("CapitalSocial", false);
            gridViewCapitalSocial.AjustarVisibilidadeColunas(invisiveis);

            // The value and quantity columns are right-aligned to line up numbers formatted with
            // group separators.
            gridViewCapitalSocial.DataGridView.Columns["ValorCapital"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridViewCapitalSocial.DataGridView.Columns["QtdAcoesOrdinarias"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridViewCapitalSocial.DataGridView.Columns["QtdAcoesPreferenciais"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridViewCapitalSocial.DataGridView.Columns["QtdTotalAcoes"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Configura a grid de capital social por classe.
        /// </summary>
        private void ConfigurarGridCapitalSocialPorClasse()
        {
            Dictionary<string, string> colunas = new Dictionary<string, string>();

            // Binds the current per-class list; after the list is replaced, this must be called
            // again or the grid keeps showing the old list object.
            gridViewCapitalSocialPorClasseAcoes.DataGridDataSource = _capitalSocialPorClasseBindingList;

            colunas.Add("Descricao", lblClasseAcao.Text);
            colunas.Add("Quantidade", labelQuantidadeAcoesPorClasse.Text);

            gridViewCapitalSocialPorClasseAcoes.NomearColunas(colunas);
            Dictionary<string, bool> invisiveis = new Dictionary<string, bool>();
            // Hides the wrapped entity column, leaving class description and quantity.
            invisiveis.Add("CapitalSocialPorClasse", false);

            gridViewCapitalSocialPorClasseAcoes.AjustarVisibilidadeColunas(invisiveis);
            gridViewCapitalSocialPorClasseAcoes.DataGridView.Columns["Quantidade"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Configura a grid de títulos conversíveis em ações.
        /// </summary>
        private void ConfigurarGridTitulosConversiveisAcao()
        {
            Dictionary<string, string> colunas = new Dictionary<string, string>();

            // Binds the current title list; after the list is replaced, this must be called again
            // or the grid keeps showing the old list object.
            gridViewTitulosConversiveisAcoes.DataGridDataSource = _tituloConversaoAcaoBindingList;

            colunas.Add("DescricaoTitulo", labelTituloConversivelAcao.Text);
            colunas.Add("DescricaoCondicaoConversao", lblCaracteristica.Text);

            gridViewTitulosConversiveisAcoes.NomearColunas(colunas);
            Dictionary<string, bool> invisiveis = new Dictionary<string, bool>();
            // The ids of the bound TituloConversaoAcao entities are hidden, leaving the title and
            // conversion condition.
            invisiveis.Add("NumeroSequencialDocumento", false);
            invisiveis.Add("NumeroSequencialCapitalSocial", false);
            invisiveis.Add("IdTituloConversaoAcao", false);

            gridViewTitulosConversiveisAcoes.AjustarVisibilidadeColunas(invisiveis);
        }

        /// <summary>
        /// Carrega as informações referentes ao item selecionado na listbox.
        /// </summary>
        private void CarregarCapitalSocial(int linhaSelecionada)
        {
            // With an empty list nothing is shown and the fields keep their text; a non-empty list
            // needs an index inside it.
            if (_capitalSocialBindingList.Count > 0)
            {
                ApresentarCapitalSocialSelecionado(linhaSelecionada);
            }
        }

        /// <summary>
        /// Carrega as informações taduzidas de títulos conversiveis em ações referentes a linha selecionada.
        /// </summary>
        /// <param name="linhaSelecionada"></param>
        private void CarregarTituloConversivelAcao(int linhaSelecionada)
        {
            // Shows a title only when the list has rows; the index must then be inside the list.
            if (_tituloConversaoAcaoBindingList.Count > 0)
            {
                ApresentarTituloConversivelAcao(linhaSelecionada);
            }
        }

        /// <summary>
        /// Carrega as informações referentes ao item selecionado na gird, da classe capitalSocialPorClasse.
        /// </summary>
        /// <param name="linhaSelecionada"></param>
        private void CarregarCapitalSocialPorClasse(int linhaSelecionada)
        {
            // Shows a class row only when the list has rows; the index must then be inside the
            // list.
            if (_capitalSocialPorClasseBindingList.Count > 0)
            {
                ApresentarCapitalSocialPorClasse(linhaSelecionada);
            }
        }

        /// <summary>
        /// Realiza a apresentação in loco.
        /// </summary>
        /// <param name="linhaSelecionada"></param>
        private void ApresentarCapitalSocialSelecionado(int linhaSelecionada)
        {
            // Copies the record at the index into the fields and rebuilds both child lists from
            // that record's own collections, so the child grids show only its rows. The
            // preferred-share sum restarts at zero for each record.
            _quantidadeAcoesPorClasse = 0;
            // The date is written as dd/MM/yyyy to fit txtData's 00/00/0000 mask.
            txtData.Text = _capitalSocialBindingList[linhaSelecionada].CapitalSocial.DataAutorizacaoCapital.ToString("dd/MM/yyyy");
            _dataString = txtData.Text;
            txtPrazoIntegralizacao.Text = _capitalSocialBindingList[linhaSelecionada].CapitalSocial.PrazoIntegralizado;
            txtQuantidadeAcoesPreferenciais.Text = _capitalSocialBindingList[linhaSelecionada].CapitalSocial.QuantidadeAcoesPreferenciais.ToString();
            txtQuantidadeAcoesOrdinarias.Text = _capitalSocialBindingList[linhaSelecionada].CapitalSocial.QuantidadeAcoesOrdinarias.ToString();
            txtQuantidadeTotalAcoes.Text = _capitalSocialBindingList[linhaSelecionada].CapitalSocial.QuantidadeTotalAcoes.ToString();
            // Selects the type combo item matching the stored code; this raises the combo's
            // SelectedIndexChanged handler.
            SelecionarItemCombo(cboEspecieMobiliario, _capitalSocialBindingList[linhaSelecionada].CapitalSocial.CodigoTipoCapital);
            txtPreco.Text = _capitalSocialBindingList[linhaSelecionada].CapitalSocial.ValorCapitalSocial.ToString();
            // The per-class list is replaced by one built from this record's
            // CapitaisSocialPorClasse, and the grid is rebound so it does not keep showing the
            // previous list object.
            PopularListaCapitalSocialPorClasse(_capitalSocialBindingList[linhaSelecionada].CapitalSocial.CapitaisSocialPorClasse);
            ConfigurarGridCapitalSocialPorClasse();
            // With class rows the first one is shown in the class fields; without them the class
            // fields are cleared.
            if (_capitalSocialBindingList[linhaSelecionada].CapitalSocial.CapitaisSocialPorClasse.Count > 0)
            {               
                CarregarDadosClasseAcao();
                CarregarComboTipoCapitalSocial();
                ApresentarCapitalSocialPorClasse(0);
            }
            else
            {
                LimparSectionCapitalSocialPorClasse();
            }

            // The titles list is rebuilt over this record's TitulosConversaoAcao and rebound; the
            // first title is shown, or the title fields are cleared when there is none.
            PopularListaTituloConversaoAcao(_capitalSocialBindingList[linhaSelecionada].CapitalSocial.TitulosConversaoAcao);
            ConfigurarGridTitulosConversiveisAcao();
            if (_capitalSocialBindingList[linhaSelecionada].CapitalSocial.TitulosConversaoAcao.Count > 0)
            {
                ApresentarTituloConversivelAcao(0);
            }
            else
            {
                LimparSectionTitulosConversiveisAcoes();
            }
        }

        /// <summary>
        /// Apresenta na tela as informações da grid de títulos conversiveis em ações.
        /// </summary>
        private void ApresentarTituloConversivelAcao(int linhaSelecionada)
        {
            // An index of -1 stands for no row and leaves the fields as they are.
            if (linhaSelecionada > -1)
            {
                txtTituloConversaoAcao.Text = _tituloConversaoAcaoBindingList[linhaSelecionada].DescricaoTitulo;
                txtCondicoesParaConversao.Text = _tituloConversaoAcaoBindingList[linhaSelecionada].DescricaoCondicaoConversao;
            }
        }

        /// <summary>
        /// Realiza a apresentação per Clase in loco.
        /// </summary>
        /// <param name="linhaSelecionada"></param>
        private void ApresentarCapitalSocialPorClasse(int linhaSelecionada)
        {
            // An index of -1 stands for no row and leaves the class fields as they are.
            if (linhaSelecionada > -1)
            {
                SelecionarItemCombo(cboClasseAcao, _capitalSocialPorClasseBindingList[linhaSelecionada].CapitalSocialPorClasse.CodigoClasseAprf);
                txtQuantidadeAcaoPorClasse.Text = _capitalSocialPorClasseBindingList[linhaSelecionada].CapitalSocialPorClasse.QuantidadeAcoes.ToString();
            }
        }        

        /// <summary>
        /// Popula as listas para serem apresentadas
        /// </summary>
        private void PopularObjetos()
        {
            // All three lists start from the gerenciador's collections. The document is then read
            // again from the MDI parent and gets its delivery protocol, which the Load handler
            // hands to DesabilitarCamposDocumentoEntregue.
            PopularListaCapitalSocial();
            PopularListaCapitalSocialPorClasse();
            PopularListaTituloConversaoAcao();

            _documento = ((FormularioMdi)MdiParent).DocumentoSelecionado;
            DocumentoGerenciador docGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);

            _documento.ProtocoloEntrega = docGerenciador.RetornarNumeroProtocoloEntrega();
        }

        /// <summary>
        /// Popula a lista de capitais sociais.
        /// </summary>
        private void PopularListaCapitalSocial()
        {
            // Each loaded record gets its type description looked up by code among the type
            // combo's items; a code with no item yields an empty description.
            _capitalSocialBindingList = new BindingList<EspelhoCapitalSocial>(TraduzirEspelho(_capitalSocialGerenciador.CapitaisSociais));

            foreach (var item in _capitalSocialBindingList)
            {
                item.CapitalSocial.TipoCapital = RetornarDescricaoDominioFromCombo(item.CapitalSocial.CodigoTipoCapital, cboEspecieMobiliario);
                item.TipoCapital = item.CapitalSocial.TipoCapital;
            }

            // From here on every add, replace or delete on this list goes to Lista_ListChanged and
            // marks the gerenciador as altered.
            _capitalSocialBindingList.ListChanged += Lista_ListChanged;
        }

        private void PopularListaCapitalSocialPorClasse()
        {
            PopularListaCapitalSocialPorClasse(_capitalSocialGerenciador.CapitaisSociaisPorClasse);
        }

        /// <summary>
        /// Popula a lista de itens de capitalSocialPorClasse.
        /// </summary>
        private void PopularListaCapitalSocialPorClasse(IList<CapitalSocialPorClasse> ListaCapitaisSociaisPorClasse)
        {
            // The entities are wrapped in new Espelho rows inside a new list, so adding or
            // removing rows here does not change the record's CapitaisSocialPorClasse;
            // GetFormByEntidadeCapitalSocial copies the rows back when the record is saved.
            _capitalSocialPorClasseBindingList = new BindingList<EspelhoCapitalSocialPorClasse>(TraduzirEspelho(ListaCapitaisSociaisPorClasse));

            foreach (var item in _capitalSocialPorClasseBindingList)
            {
                item.CapitalSocialPorClasse.ClasseAprf = RetornarDescricaoDominioFromCombo(item.CapitalSocialPorClasse.CodigoClasseAprf, cboClasseAcao);
                item.Descricao = item.CapitalSocialPorClasse.ClasseAprf;
            }

            // The class combo is editable only while the record has no class rows; the class
            // grid's Add button enables it again.
            cboClasseAcao.Enabled = _capitalSocialPorClasseBindingList.Count <= 0;
            _capitalSocialPorClasseBindingList.ListChanged += Lista_ListChanged;
        }

        private void PopularListaTituloConversaoAcao()
        {
            PopularListaTituloConversaoAcao(_capitalSocialGerenciador.TitulosConversaoAcao);
        }

        /// <summary>
        /// Popula a lista de itens de títulos conversíveis em ações.
        /// </summary>
        private void PopularListaTituloConversaoAcao(IList<TituloConversaoAcao> Lista)
        {
            // BindingList wraps the list it is given, so adds and removes made through it also
            // change the collection passed in, such as the presented record's
            // TitulosConversaoAcao.
            _tituloConversaoAcaoBindingList = new BindingList<TituloConversaoAcao>(Lista);
            _tituloConversaoAcaoBindingList.ListChanged += Lista_ListChanged;
        }

        /// <summary>
        /// Retorna a descrição da opção passada a partir de um combobox.
        /// </summary>
        /// <param name="opcao"></param>
        /// <param name="combo"></param>
        /// <returns></returns>
        private string RetornarDescricaoDominioFromCombo(int opcao, ComboBox combo)
        {
            // Scans the combo items in order for the first DetalheDominio whose
            // Dominio.CodigoOpcao equals the code; no match returns an empty string, and every
            // item must be a DetalheDominio for the foreach cast to succeed.
            string descricao = string.Empty;
            foreach (DetalheDominio item in combo.Items)
            {
                if(item.Dominio.CodigoOpcao == opcao)
                {
                    descricao = item.DescricaoOpcaoDominio;
                    break;
                }
            }
            return descricao;
        }

        /// <summary>
        /// metodo para salvar o capitalSocial.
        /// </summary>
        private void SalvarCapitalSocial()
        {
            // Only entries in ErrosCapitalSocial stop the save; alerts do not. A new CapitalSocial
            // is then built from the fields and either appended or written over the main grid's
            // selected row.
            if (!VerificarErrosCapitalSocial())
            {
                CapitalSocial capitalSocialForm = GetFormByEntidadeCapitalSocial();
                if (_novaInstanciaCapitalSocial)
                {
                    // Appending raises ItemAdded, whose handler clears
                    // _novaInstanciaCapitalSocial. The new last row is then presented, which
                    // rebuilds the child lists from the stored entity.
                    _capitalSocialBindingList.Add(TraduzirEspelho(capitalSocialForm));
                    CarregarCapitalSocial(_capitalSocialBindingList.Count - 1);
                }
                else
                {
                    // Replacing the selected row raises ItemChanged, which marks the form as
                    // altered; LinhaSelecionada must be a valid index at this point.
                    _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada] = TraduzirEspelho(capitalSocialForm);
                }
            }
            else
            {
                // The calling handler's catch shows this message; when SalvarCapitalSocial is
                // called as a step inside another handler, the steps after it are skipped.
                throw new Exception("CAPITAL SOCIAL\n\nErros encontrados no registro a ser incluído");
            }
        }

        /// <summary>
        /// Método que salva a grid capitalSocialPorClasse
        /// </summary>
        private void SalvarCapitalSocialPorClasse()
        {
            if (!VerificarErrosCapitalSocialPorClasse())
            {
                // The main grid's selection is read before the class row is stored, because when
                // no record was selected the last record is selected afterwards.
                int linhaSelecionada = gridViewCapitalSocial.LinhaSelecionada;
                EspelhoCapitalSocialPorClasse classeAcaoForm = TraduzirEspelho(GetFormByEntidadeCapitalSocialPorClasse());
                // A class row is appended when the Add flag is set or no class row is selected;
                // otherwise the selected class row is overwritten. The flag is cleared here
                // because lists built by Add have no ListChanged handler to clear it.
                if (_novaInstanciaCapitalSocialPorClasse || gridViewCapitalSocialPorClasseAcoes.LinhaSelecionada == -1)
                {
                    _capitalSocialPorClasseBindingList.Add(classeAcaoForm);
                    CarregarCapitalSocialPorClasse(_capitalSocialPorClasseBindingList.Count - 1);
                    _novaInstanciaCapitalSocialPorClasse = false;
                }
                else
                {
                    _capitalSocialPorClasseBindingList[gridViewCapitalSocialPorClasseAcoes.LinhaSelecionada] = classeAcaoForm;
                }
                // With no record selected, the last record is selected, which in the check handler
                // is the one SalvarCapitalSocial has just appended.
                if (linhaSelecionada < 0)
                {
                    gridViewCapitalSocial.SelecionarItem(_capitalSocialBindingList.Count - 1);
                }
            }
            else
            {
                throw new Exception("CAPITAL SOCIAL POR CLASSE\n\nErros encontrados no registro a ser salvo");
            }
        }

        /// <summary>
        /// Método que salva a grid títulos conversiveis em ações.
        /// </summary>
        private void SalvarTituloConversaoAcao()
        {
            if (!VerificarErrosTituloConversaoAcao())
            {
                // The main grid's selection is read before the title is stored, for the same
                // reselection of the last record as in SalvarCapitalSocialPorClasse.
                int linhaSelecionada = gridViewCapitalSocial.LinhaSelecionada;
                TituloConversaoAcao tituloConversaoAcaoForm = GetFormByEntidadeTituloConversaoAcao();
                
                // A title is appended when the Add flag is set or no title row is selected;
                // otherwise the selected title is overwritten. The flag is cleared here for the
                // same reason as in the class method.
                if (_novaInstanciaTituloConversaoAcao || gridViewTitulosConversiveisAcoes.LinhaSelecionada == -1)
                {
                    _tituloConversaoAcaoBindingList.Add(tituloConversaoAcaoForm);
                    CarregarTituloConversivelAcao(_tituloConversaoAcaoBindingList.Count - 1);
                    _novaInstanciaTituloConversaoAcao = false;
                }
                else
                {
                    _tituloConversaoAcaoBindingList[gridViewTitulosConversiveisAcoes.LinhaSelecionada] = tituloConversaoAcaoForm;
                }
                if (linhaSelecionada < 0)
                {
                    gridViewCapitalSocial.SelecionarItem(_capitalSocialBindingList.Count - 1);
                }
            }
            else
            {
                throw new Exception("TITULO CONVERSAO ACAO\n\nErros encontrados no registro a ser salvo");
            }
        }

        /// <summary>
        /// Conta a quantidade de ações preferenciais de acordo com a quantidade de ações preferenciais na grid.
        /// </summary>
        private void CountQuantidadeAcoesPreferenciais()
        {
            // Sets the preferred count to the sum of the class rows and, for a selected record,
            // the total to preferred plus ordinary. Example: classes of 300 and 200 with 1000
            // ordinary give preferred 500 and total 1500, shown in the grid with group separators.
            _quantidadeAcoesPorClasse = 0;
            foreach (var item in _capitalSocialPorClasseBindingList)
            {
                _quantidadeAcoesPorClasse += item.CapitalSocialPorClasse.QuantidadeAcoes;
            }
                       
            if (gridViewCapitalSocial.LinhaSelecionada > -1)
            {
                _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.QuantidadeAcoesPreferenciais = _quantidadeAcoesPorClasse;
                _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].QtdAcoesPreferenciais = _quantidadeAcoesPorClasse.ToString("#,##0");
                _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.QuantidadeTotalAcoes = _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.QuantidadeAcoesPreferenciais + _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.QuantidadeAcoesOrdinarias;
                _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].QtdTotalAcoes = _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.QuantidadeTotalAcoes.ToString("#,##0");
                txtQuantidadeTotalAcoes.Text = _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.QuantidadeTotalAcoes.ToString();
            }
            else
            {
                long qtdAcoes = ContarAcoesPreferenciais(_capitalSocialPorClasseBindingList);
                // Without a selected record the ordinary count is parsed from its field; empty or
                // non-numeric text throws FormatException.
                long totalAcoes = qtdAcoes + long.Parse(txtQuantidadeAcoesOrdinarias.Text);
                txtQuantidadeTotalAcoes.Text = totalAcoes.ToString();
            }
            txtQuantidadeAcoesPreferenciais.Text = _quantidadeAcoesPorClasse.ToString();
        }

        private void IncluirTituloConversaoAcao()
        {
           try
           {
                // The gerenciador's title collection is pointed at the current binding list before
                // the new title is validated against it.
                _capitalSocialGerenciador.TitulosConversaoAcao = _tituloConversaoAcaoBindingList;
                TituloConversaoAcao tituloConversaoAcaoForm = new TituloConversaoAcao();
                tituloConversaoAcaoForm.DescricaoCondicaoConversao = txtCondicoesParaConversao.Text;
                tituloConversaoAcaoForm.DescricaoTitulo = txtTituloConversaoAcao.Text;

                // With no record selected the title is only validated and appended to the current
                // list. With a record it is linked to the document and the record's sequence
                // number, appended to the record's own collection, and the binding list is rebuilt
                // over that collection.
                if (gridViewCapitalSocial.LinhaSelecionada < 0)
                {
                    _capitalSocialGerenciador.ValidarTituloConversaoAcao(tituloConversaoAcaoForm);
                    _tituloConversaoAcaoBindingList.Add(tituloConversaoAcaoForm);
                }
                else
                {
                    tituloConversaoAcaoForm.NumeroSequencialDocumento = (int)_documento.NumeroSequencialDocumento;
                    _capitalSocialGerenciador.ValidarTituloConversaoAcao(tituloConversaoAcaoForm);
                    tituloConversaoAcaoForm.NumeroSequencialCapitalSocial = _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.NumeroSequencialCapitalSocial;
                    _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.TitulosConversaoAcao.Add(tituloConversaoAcaoForm);
                    _tituloConversaoAcaoBindingList = new BindingList<TituloConversaoAcao>(_capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.TitulosConversaoAcao);
                }
           }
           catch(Exception ex)
           {
                // A failure is shown both as a message on the titles grid and in a dialog, and
                // nothing is appended.
                ProvedorErro.SetError(gridViewTitulosConversiveisAcoes, LiteralTraduzida(ex.Message).DescricaoLiteral);
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
           }
        }

        /// <summary>
        /// Localiza na lista o capital social caso exista e o seleciona.
        /// </summary>
        /// <param name="numeroSequencialCapitalSocial">
        /// Informe o número sequencial do capital social para ser localizado na lista.
        /// </param>
        private void SelecionarCapitalSocialPorNumeroSequencial(int numeroSequencialCapitalSocial)
        {
            // Selects and presents the first record whose sequence number matches; with no match
            // the selection and fields are left unchanged.
            for (int i = 0; i < _capitalSocialBindingList.Count; i++)
            {
                if (_capitalSocialBindingList[i].CapitalSocial.NumeroSequencialCapitalSocial == numeroSequencialCapitalSocial)
                {
                    gridViewCapitalSocial.SelecionarItem(i);
                    CarregarCapitalSocial(i);
                    return;
                }
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Evento Load da tela
        /// </summary>
        private void FormularioCapitalSocial_Load(object sender, EventArgs e)
        {
            // Both child sections start enabled and are disabled below only when there are no
            // records.
            groupBoxCapitalSocialPorClasseAcoes.Enabled = true;
            groupBoxTitulosConversiveisAcoes.Enabled = true;

            // The gerenciador must exist before CarregarCombos, which reads the domain lists from
            // it.
            _capitalSocialGerenciador = new CapitalSocialGerenciador(((FormularioMdi)MdiParent).DocumentoSelecionado);
            // Set again on each Load so that CarregarComboTipoCapitalSocial fills the type combo.
            _loadingFirstTime = true;
            // Order matters: combos before lists, because list descriptions are looked up in the
            // combos; lists before ConfigurarTela, because it binds them and presents row 0.
            CarregarCombos();
            PopularObjetos();
            ConfigurarTela();


            // With no records the first Salvar appends, and the child sections stay disabled until
            // a parent record exists.
            if (_capitalSocialBindingList.Count == 0)
            {
                _novaInstanciaCapitalSocial = true;
                groupBoxCapitalSocialPorClasseAcoes.Enabled = false;
                groupBoxTitulosConversiveisAcoes.Enabled = false;
            }

            if (_capitalSocialBindingList.Count > 0)
            {
                // Row 0 was presented by ConfigurarTela, so its ids are cached for the
                // GetFormByEntidade builders that overwrite rows.
                _numeroCapitalSocial = _capitalSocialBindingList[0].CapitalSocial.NumeroSequencialCapitalSocial;
            }

            if (_capitalSocialPorClasseBindingList.Count > 0)
            {
                _numeroCapitalSocialPorClasse = _capitalSocialPorClasseBindingList[0].CapitalSocialPorClasse.IdCapitalSocialClasse;
            }

            if(_tituloConversaoAcaoBindingList.Count > 0)
            {
                _numeroTitulosConversiveis = _tituloConversaoAcaoBindingList[0].IdTituloConversaoAcao;
            }

            _loadingFirstTime = false;
            // The delivery protocol read in PopularObjetos is handed to
            // DesabilitarCamposDocumentoEntregue once loading is over.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Evento de gerenciamento do ListChanged.
        /// </summary>
        private void Lista_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only add, replace and delete count as changes; other event types, such as a reset,
            // set HouveAlteracao to false.
            _capitalSocialGerenciador.HouveAlteracao = e.ListChangedType == ListChangedType.ItemAdded ||
                                                       e.ListChangedType == ListChangedType.ItemChanged ||
                                                       e.ListChangedType == ListChangedType.ItemDeleted;

            // HouveAlteracaoCampos enables the save button when a change was reported and loading
            // is over.
            HouveAlteracaoCampos(_capitalSocialGerenciador.HouveAlteracao);

            // After any add, all three new-instance flags are cleared whichever list raised it, so
            // the next Salvar in a section overwrites its selected row until that section's Add is
            // pressed again.
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                if (_novaInstanciaCapitalSocial) _novaInstanciaCapitalSocial = false;
                if (_novaInstanciaCapitalSocialPorClasse) _novaInstanciaCapitalSocialPorClasse = false;
                if (_novaInstanciaTituloConversaoAcao) _novaInstanciaTituloConversaoAcao = false;
            }
        }

        /// <summary>
        /// Evento de mudança de item selecionado na grid capital social.
        /// </summary>
        protected void gridViewCapitalSocial_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                // _pular keeps the combo and Leave handlers from prompting while
                // SelecionarItemGrid rewrites the fields; the finally clears it even when an
                // exception was swallowed.
                _pular = true;
                SelecionarItemGrid((DataGridView)sender, e.Row.Index);
                _linhaSelecionada = e.Row.Index;

                // The ids of the selected rows in all three grids are cached for the
                // GetFormByEntidade builders; an index outside a list throws into the empty catch,
                // which leaves the remaining ids unchanged.
                if (_capitalSocialBindingList.Count > 0)
                {
                    _numeroCapitalSocial = _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.NumeroSequencialCapitalSocial;
                }
                else
                {
                    _numeroCapitalSocial = 0;
                }

                if (_capitalSocialPorClasseBindingList.Count > 0)
                {
                    _numeroCapitalSocialPorClasse = _capitalSocialPorClasseBindingList[gridViewCapitalSocialPorClasseAcoes.LinhaSelecionada].CapitalSocialPorClasse.IdCapitalSocialClasse;
                }
                else
                {
                    _numeroCapitalSocialPorClasse = 0;
                }

                if(_tituloConversaoAcaoBindingList.Count > 0)
                {
                    _numeroTitulosConversiveis = _tituloConversaoAcaoBindingList[gridViewTitulosConversiveisAcoes.LinhaSelecionada].IdTituloConversaoAcao;
                }
                else
                {
                    _numeroTitulosConversiveis = 0;
                }
            }
            catch
            {
            }
            finally
            {
                _pular = false;
            }
        }

        /// <summary>
        /// Evento Add da grid capitalSocial.
        /// </summary>
        private void gridViewCapitalSocial_DataGridAddButton(object sender, EventArgs e)
        {
            try
            {
                // Prepares a blank record: sets the add flag, clears every section, gives both
                // child grids new empty lists and disables the child sections until the parent is
                // saved.
                _pular = true;
                _novaInstanciaCapitalSocial = true;
                LimparSectionCapitalSocial();
                LimparSectionTitulosConversiveisAcoes();
                LimparSectionCapitalSocialPorClasse();
                
                LimparGrid(gridViewCapitalSocialPorClasseAcoes);
                // These new lists have no ListChanged handler, which is why the child Salvar
                // methods clear their own add flags.
                _capitalSocialPorClasseBindingList = new BindingList<EspelhoCapitalSocialPorClasse>();
                ConfigurarGridCapitalSocialPorClasse();
                
                LimparGrid(gridViewTitulosConversiveisAcoes);
                _tituloConversaoAcaoBindingList = new BindingList<TituloConversaoAcao>();
                ConfigurarGridTitulosConversiveisAcao();
                // No record counts as selected while the blank record is being typed.
                _linhaSelecionada = -1;
                groupBoxCapitalSocialPorClasseAcoes.Enabled = false;
                groupBoxTitulosConversiveisAcoes.Enabled = false;
                LimparSectionCapitalSocial();
                LimparSectionTitulosConversiveisAcoes();
                LimparSectionCapitalSocialPorClasse();
            }
            catch
            {
            }
            finally
            {
                _pular = false;
            }
        }

        /// <summary>
        /// Evento Remove da grid capitalSocial.
        /// </summary>
        private void gridViewCapitalSocial_DataGridRemoveButton(object sender, EventArgs e)
        {
            try
            {
                // _pular keeps the combo handler from prompting while the sections are cleared;
                // the class section stays disabled until a record is presented or saved.
                _pular = true;
                groupBoxCapitalSocialPorClasseAcoes.Enabled = false;

                // Remove os dados das grids filhas na exibição
                LimparGrid(gridViewCapitalSocialPorClasseAcoes);
                LimparGrid(gridViewTitulosConversiveisAcoes);

                LimparSectionCapitalSocial();
                LimparSectionTitulosConversiveisAcoes();
                LimparSectionCapitalSocialPorClasse();

                // LinhaAlteracao is used as the index to show next; when it equals the list count
                // it points past the end, so the row before it is shown. Example: after removing
                // row 2 of 3, two rows remain, 2 equals the count, and row 1 is shown.
                int linhaSelecionada = gridViewCapitalSocial.LinhaAlteracao;
                if (linhaSelecionada >= 0)
                {
                    if (linhaSelecionada == 0)
                    {
                    }
                    else
                    {
                        if (linhaSelecionada == _capitalSocialBindingList.Count)
                        {
                            linhaSelecionada -= 1;
                        }
                    }
                    CarregarCapitalSocial(linhaSelecionada);
                    // The grid forwards no selection on Excluir, so the loaded row's id is cached
                    // here as the row-selected handler does; the grid's Salvar edits that record.
                    if (_capitalSocialBindingList.Count > 0)
                    {
                        _numeroCapitalSocial = _capitalSocialBindingList[linhaSelecionada].CapitalSocial.NumeroSequencialCapitalSocial;
                    }
                }

                // With no records left the next Salvar appends instead of overwriting.
                if (_capitalSocialBindingList.Count == 0)
                {
                    _novaInstanciaCapitalSocial = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown with the message translated through LiteralTraduzida.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
            finally
            {
                _pular = false;
            }
        }

        /// <summary>
        /// Evento Check (salvar) da grid capitalSocial.
        /// </summary>
        private void gridViewCapitalSocial_DataGridCheckButton(object sender, EventArgs e)
        {
            try
            {
                // SalvarCapitalSocial throws when validation fails, which skips the steps below
                // and reaches the catch.
                SalvarCapitalSocial();
                ProvedorErro.SetError(txtQuantidadeAcoesPreferenciais, string.Empty);
                // Dots and commas are stripped so a formatted number parses; the class section is
                // enabled only for a positive preferred count. Example: 1.500 becomes 1500 and
                // enables it, 0 disables it, and empty text throws into the catch.
                groupBoxCapitalSocialPorClasseAcoes.Enabled = decimal.Parse(txtQuantidadeAcoesPreferenciais.Text.Replace(".", "").Replace(",", "")) > 0;
                // The titles section is enabled only while the type combo is at index 1.
                groupBoxTitulosConversiveisAcoes.Enabled = cboEspecieMobiliario.SelectedIndex == 1;
                gridViewCapitalSocial.Focus();
                // The last row is selected afterwards; after an append that is the new record,
                // after an overwrite it is the last record whatever row was edited.
                if (_capitalSocialBindingList.Count > 0)
                {
                    _linhaSelecionada = _capitalSocialBindingList.Count - 1;
                    gridViewCapitalSocial.SelecionarItem(_linhaSelecionada);
                }
                else
                {
                    _linhaSelecionada = -1;
                }
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        /// <summary>
        /// Método que carrega a linha selecionada na grid de titulos conversiveis em ações.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gridViewTitulosConversiveisAcoes_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Presents the chosen title and caches its id for the next overwrite.
            SelecionarItemGrid((DataGridView)sender, e.Row.Index);

            if (_tituloConversaoAcaoBindingList.Count > 0)
            {
                _numeroTitulosConversiveis = _tituloConversaoAcaoBindingList[gridViewTitulosConversiveisAcoes.LinhaSelecionada].IdTituloConversaoAcao;
            }
            else
            {
                _numeroTitulosConversiveis = 0;
            }
        }


        /// <summary>
        /// Método Add da grid titulos conversiveis em ações.
        /// </summary>
        private void gridViewTitulosConversiveisAcoes_DataGridAddButton(object sender, EventArgs e)
        {
            // The next title Salvar appends, starting from cleared title fields.
            _novaInstanciaTituloConversaoAcao = true;
            LimparSectionTitulosConversiveisAcoes();
        }

        /// <summary>
        /// Método Remove da grid titulos conversiveis em ações.
        /// </summary>
        private void gridViewTitulosConversiveisAcoes_DataGridRemoveButton(object sender, EventArgs e)
        {
            // The grid is rebound to the current list and the fields cleared; the next title to
            // show uses the same past-the-end rule as the main grid's Remove.
            ConfigurarGridTitulosConversiveisAcao();
            LimparSectionTitulosConversiveisAcoes();
            int linhaSelecionada = gridViewTitulosConversiveisAcoes.LinhaAlteracao;
            try
            {
                if (linhaSelecionada >= 0)
                {
                    if (linhaSelecionada == 0)
                    {
                    }
                    else
                    {
                        if (linhaSelecionada == _tituloConversaoAcaoBindingList.Count)
                        {
                            linhaSelecionada -= 1;
                        }
                    }
                    CarregarTituloConversivelAcao(linhaSelecionada);
                }
                // Saving the parent again copies the remaining titles into a new CapitalSocial
                // that replaces the selected record; a validation failure lands in the catch
                // below.
                SalvarCapitalSocial();
            }
            catch(Exception ex)
            {
                ProvedorErro.SetError(gridViewTitulosConversiveisAcoes, LiteralTraduzida(ex.Message).DescricaoLiteral);
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }            
        }

        /// <summary>
        /// Método Check(salvar) da grid titulos conversiveis em ações.
        /// </summary>
        private void gridViewTitulosConversiveisAcoes_DataGridCheckButton(object sender, EventArgs e)
        {
            try
            {
                // This handler is attached both in InitializeComponent and in AtribuirEventos, so
                // one click runs it twice in a row. The counter lets the first call do the work
                // and makes the second reset it to 0; it is shared with the class grid's handler,
                // which runs the same way.
                if (_qtdChamada > 0)
                {
                    _qtdChamada = 0;
                }
                else
                {
                    _qtdChamada++;
                    // With no titles yet, the parent is saved first so the title is linked to a
                    // stored record. That save, and the simulated Add after it, both clear the
                    // title fields, so their text is captured first and written back.
                    if (_tituloConversaoAcaoBindingList.Count == 0)
                    {
                        string titulo = txtTituloConversaoAcao.Text.Trim();
                        string condicoes = txtCondicoesParaConversao.Text.Trim();
                        SalvarCapitalSocial();
                        gridViewTitulosConversiveisAcoes_DataGridAddButton(gridViewTitulosConversiveisAcoes, EventArgs.Empty);
                        txtTituloConversaoAcao.Text = titulo;
                        txtCondicoesParaConversao.Text = condicoes;
                    }
                    // The title is stored in the list, then the parent is saved again so the
                    // record's entity carries the updated title list.
                    SalvarTituloConversaoAcao();
                    SalvarCapitalSocial();
                    groupBoxTitulosConversiveisAcoes.Enabled = true;
                }

                if (_tituloConversaoAcaoBindingList.Count > 0)
                {
                    // The last title is selected, which after an append is the one just saved.
                    gridViewTitulosConversiveisAcoes.SelecionarItem(_tituloConversaoAcaoBindingList.Count - 1);
                }
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        private void txtData_TextChanged(object sender, EventArgs e)
        {
            // Typing in the date clears its message; the Leave handler validates it again.
            ProvedorErro.SetError(txtData, string.Empty);
        }

        /// <summary>
        /// Método que carrega a linha selecionada na grid de capital social por classe.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gridViewCapitalSocialPorClasse_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Presents the chosen class row and caches its id for the next overwrite.
            SelecionarItemGrid((DataGridView)sender, e.Row.Index);
            if (_capitalSocialPorClasseBindingList.Count > 0)
            {
                _numeroCapitalSocialPorClasse = _capitalSocialPorClasseBindingList[gridViewCapitalSocialPorClasseAcoes.LinhaSelecionada].CapitalSocialPorClasse.IdCapitalSocialClasse;
            }
            else
            {
                _numeroCapitalSocialPorClasse = 0;
            }
        }

        /// <summary>
        /// Método Add da grid Capital Social por Classe.
        /// </summary>
        private void gridViewCapitalSocialPorClasse_DataGridAddButton(object sender, EventArgs e)
        {
            // The combo is enabled again because PopularListaCapitalSocialPorClasse disables it
            // whenever the record already has class rows.
            _novaInstanciaCapitalSocialPorClasse = true;
            LimparSectionCapitalSocialPorClasse();
            cboClasseAcao.Enabled = true;
        }

        /// <summary>
        /// Método Remove da grid Capital Social por Classe.
        /// </summary>
        private void gridViewCapitalSocialPorClasse_DataGridRemoveButton(object sender, EventArgs e)
        {
            try
            {
                LimparSectionCapitalSocialPorClasse();
                ConfigurarGridCapitalSocialPorClasse();
                // The removed quantity comes from the grid's ObjetoExcluido. For a selected record
                // the preferred count is recounted from the rows left and the total reduced by the
                // removed amount. Example: rows of 300 and 200 with total 1500; removing 200 gives
                // preferred 300 and total 1300.
                long quantidadeRemovida = ((EspelhoCapitalSocialPorClasse)gridViewCapitalSocialPorClasseAcoes.ObjetoExcluido).CapitalSocialPorClasse.QuantidadeAcoes;
                if (gridViewCapitalSocial.LinhaSelecionada > -1)
                {
                    // The preferred count is the sum of the class rows that remain in the grid.
                    _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.QuantidadeAcoesPreferenciais = ContarAcoesPreferenciais(_capitalSocialPorClasseBindingList);
                    _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].QtdAcoesPreferenciais = _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.QuantidadeAcoesPreferenciais.ToString("#,##0");
                    _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.QuantidadeTotalAcoes -= quantidadeRemovida;
                    _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].QtdTotalAcoes = _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.QuantidadeTotalAcoes.ToString("#,##0");
                }

                LimparSectionCapitalSocialPorClasse();

                // The next class row to show uses the same past-the-end rule as the main grid's
                // Remove.
                int linhaSelecionada = gridViewCapitalSocialPorClasseAcoes.LinhaAlteracao;
                if (linhaSelecionada >= 0)
                {
                    if (linhaSelecionada == 0)
                    {
                    }
                    else
                    {
                        if (linhaSelecionada == _capitalSocialPorClasseBindingList.Count)
                        {
                            linhaSelecionada -= 1;
                        }
                    }
                    CarregarCapitalSocialPorClasse(linhaSelecionada);
                }

                // The totals check runs with the removed row already gone and records only an
                // alert, so the save below goes ahead.
                ValidarTotalClasseAcaoCadastradaExclusao();
                // Saving the parent replaces the selected record with one built from the fields
                // and the remaining class rows.
                SalvarCapitalSocial();

            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(gridViewCapitalSocialPorClasseAcoes, LiteralTraduzida(ex.Message).DescricaoLiteral);
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }
        }

        /// <summary>
        /// Método Check(salvar) da grid Capital Social Por Ações.
        /// </summary>
        private void gridViewCapitalSocialPorClasse_DataGridCheckButton(object sender, EventArgs e)
        {
            try
            {

                // Same double-subscription counter as in the titles grid's Salvar handler: the
                // first call of a click does the work, the second resets the counter to 0.
                if (_qtdChamada > 0)
                {
                    _qtdChamada = 0;
                }
                else
                {
                    _qtdChamada++;
                    // This follows the same pattern as the titles grid: save the parent first,
                    // then simulate Add, which clears the fields, then restore the captured class
                    // and quantity. long.Parse throws on empty quantity text, and the catch
                    // then reports it and ends the handler.
                    if (_capitalSocialPorClasseBindingList.Count == 0)
                    {
                        DetalheDominio detalhe = (DetalheDominio)cboClasseAcao.SelectedItem;
                        long qtdAcaoPorClasse = long.Parse(txtQuantidadeAcaoPorClasse.Text);
                        SalvarCapitalSocial();
                        gridViewCapitalSocialPorClasse_DataGridAddButton(gridViewCapitalSocialPorClasseAcoes, EventArgs.Empty);
                        cboClasseAcao.SelectedItem = detalhe;
                        txtQuantidadeAcaoPorClasse.Text = qtdAcaoPorClasse.ToString();
                    }

                    // The class row is stored in the list, then the parent is saved again so the
                    // record's entity carries the updated class list.
                    SalvarCapitalSocialPorClasse();
                    SalvarCapitalSocial();

                    if (_capitalSocialPorClasseBindingList.Count > 0)
                    {
                        // Afterwards the class fields show the first class row rather than the one
                        // just saved, and the class combo is locked until Add.
                        cboClasseAcao.Text = _capitalSocialPorClasseBindingList[0].Descricao;
                        txtQuantidadeAcaoPorClasse.Text = _capitalSocialPorClasseBindingList[0].CapitalSocialPorClasse.QuantidadeAcoes.ToString();
                    }
                    cboClasseAcao.Enabled = false;
                    groupBoxCapitalSocialPorClasseAcoes.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        private void txtQuantidadeAcoesOrdinarias_Leave(object sender, EventArgs e)
        {
            try
            {
                long var;
                // Only checks that the text parses as a long; a failure shows a dialog naming the
                // field and nothing is stored.
                var = long.Parse(txtQuantidadeAcoesOrdinarias.Text);
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, labelQuantidadeAcoesOrdinarias.Text + ": " + LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        private void txtQuantidadeAcoesPreferenciais_Leave(object sender, EventArgs e)
        {
            try
            {
                // Skipped while _pular is set, so programmatic rewrites of the field do not ask to
                // discard class rows.
                if (!_pular)
                {
                    // Setting preferred to 0 while class rows exist asks for confirmation: No
                    // restores the selected record's stored preferred count, Yes binds a new empty
                    // class list and resets the class combo.
                    if (Int64.Parse(txtQuantidadeAcoesPreferenciais.Text) == 0 && _capitalSocialPorClasseBindingList.Count > 0)
                    {
                        if (ExibirMensagens.PerguntaSimNao(this, "Eliminação das ações preferenciais", "ATENÇÃO!\n\n\nTodos as ações preferenciais informadas serão perdidas.\nDeseja realmente continuar com a alteração?", false) == DialogResult.No)
                        {
                            // Reads the main grid's selected row, so a record must be selected for
                            // No to restore its value.
                            txtQuantidadeAcoesPreferenciais.Text = _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.QuantidadeAcoesPreferenciais.ToString();
                        }
                        else
                        {
                            _capitalSocialPorClasseBindingList = new BindingList<EspelhoCapitalSocialPorClasse>();
                            gridViewCapitalSocialPorClasseAcoes.DataGridDataSource = _capitalSocialPorClasseBindingList;
                            cboClasseAcao.SelectedIndex = 0;
                            txtQuantidadeAcoesPreferenciais.Text = "0";
                        }
                    }                    
                }

                // Dots and commas are stripped before parsing; the class section and its combo are
                // enabled only for a positive preferred count.
                groupBoxCapitalSocialPorClasseAcoes.Enabled = decimal.Parse(txtQuantidadeAcoesPreferenciais.Text.Replace(".", "").Replace(",", "")) > 0;
                cboClasseAcao.Enabled = groupBoxCapitalSocialPorClasseAcoes.Enabled;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, labelQuantidadeAcoesPreferenciais.Text + ": " + LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        private void txtQuantidadeTotalAcoes_Leave(object sender, EventArgs e)
        {
            try
            {
                long qtdAcoesPreferenciais = 0;
                long qtdAcoesOrdinarias = 0;
                long qtdTotalAcoes = 0;
                ProvedorErro.SetError(txtQuantidadeTotalAcoes, string.Empty);
                // Empty fields count as 0; the three numbers go to ValidarTotalAcoes, and a
                // failure becomes a message on the total field without blocking anything.
                qtdAcoesOrdinarias = (!string.IsNullOrEmpty(txtQuantidadeAcoesOrdinarias.Text) ? long.Parse(txtQuantidadeAcoesOrdinarias.Text) : 0);
                qtdAcoesPreferenciais = (!string.IsNullOrEmpty(txtQuantidadeAcoesPreferenciais.Text) ? long.Parse(txtQuantidadeAcoesPreferenciais.Text) : 0);
                qtdTotalAcoes = (!string.IsNullOrEmpty(txtQuantidadeTotalAcoes.Text) ? long.Parse(txtQuantidadeTotalAcoes.Text) : 0);
                _capitalSocialGerenciador.ValidarTotalAcoes(qtdAcoesOrdinarias, qtdAcoesPreferenciais, qtdTotalAcoes);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtQuantidadeTotalAcoes, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void txtPreco_TextChanged(object sender, EventArgs e)
        {
            // Editing the value clears both the main grid's message and this field's message.
            LimparErroGrid(gridViewCapitalSocial);
            ProvedorErro.SetError(txtPreco, string.Empty);
            if (gridViewCapitalSocial.LinhaSelecionada != -1 && !_loadingFirstTime)
            {
            }
        }

        private void txtPrazoIntegralizacao_TextChanged(object sender, EventArgs e)
        {
            // The grid's message is cleared on each edit, the field's only when a record is
            // selected and loading is over.
            LimparErroGrid(gridViewCapitalSocial);
            if (gridViewCapitalSocial.LinhaSelecionada != -1 && !_loadingFirstTime)
            {
                ProvedorErro.SetError(txtPrazoIntegralizacao, string.Empty);
            }
        }

        private void txtQuantidadeAcoesOrdinarias_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the term field: the grid's message is cleared on each edit, the field's
            // only when a record is selected and loading is over.
            LimparErroGrid(gridViewCapitalSocial);
            if (gridViewCapitalSocial.LinhaSelecionada != -1 && !_loadingFirstTime)
            {
                ProvedorErro.SetError(txtQuantidadeAcoesOrdinarias, string.Empty);
            }
        }

        private void txtQuantidadeAcoesPreferenciais_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the term field: the grid's message is cleared on each edit, the field's
            // only when a record is selected and loading is over.
            LimparErroGrid(gridViewCapitalSocial);
            if (gridViewCapitalSocial.LinhaSelecionada != -1 && !_loadingFirstTime)
            {
                ProvedorErro.SetError(txtQuantidadeAcoesPreferenciais, string.Empty);
            }
        }

        private void txtQuantidadeTotalAcoes_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the term field: the grid's message is cleared on each edit, the field's
            // only when a record is selected and loading is over.
            LimparErroGrid(gridViewCapitalSocial);
            if (gridViewCapitalSocial.LinhaSelecionada != -1 && !_loadingFirstTime)
            {
                ProvedorErro.SetError(txtQuantidadeTotalAcoes, string.Empty);
            }
        }

        private void txtQuantidadeAcoesPreferenciais_MouseClick(object sender, MouseEventArgs e)
        {
            // Clears the messages and remembers the current preferred quantity when the field is
            // clicked.
            LimparErroGrid(gridViewCapitalSocial);
            ProvedorErro.SetError(txtQuantidadeAcoesPreferenciais, string.Empty);

            if (!string.IsNullOrEmpty(txtQuantidadeAcoesPreferenciais.Text))
            {
                _quantidadeAcoesPreferenciaisForm = Int64.Parse(txtQuantidadeAcoesPreferenciais.Text);
            }
        }

        private void txtQuantidadeAcaoPorClasse_TextChanged(object sender, EventArgs e)
        {
            // Editing the class quantity clears the main grid's, the field's and the class grid's
            // messages.
            LimparErroGrid(gridViewCapitalSocial);
            ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, string.Empty);
            ProvedorErro.SetError(gridViewCapitalSocialPorClasseAcoes, string.Empty);
            if (gridViewCapitalSocialPorClasseAcoes.LinhaSelecionada > -1)
            {
            }
        }

        private void txtTituloConversaoAcao_TextChanged(object sender, EventArgs e)
        {
            // Editing the title clears its own and the main grid's messages.
            LimparErroGrid(gridViewCapitalSocial);
            ProvedorErro.SetError(txtTituloConversaoAcao, string.Empty);
            if (gridViewTitulosConversiveisAcoes.LinhaSelecionada > -1)
            {
            }
        }

        private void txtCondicoesParaConversao_TextChanged(object sender, EventArgs e)
        {
            // Editing the conversion conditions clears their own and the main grid's messages.
            LimparErroGrid(gridViewCapitalSocial);
            ProvedorErro.SetError(txtCondicoesParaConversao, string.Empty);
            if (gridViewTitulosConversiveisAcoes.LinhaSelecionada > -1)
            {
            }
        }

        private void txtData_Leave(object sender, EventArgs e)
        {
            // Validates the date when the field loses focus; VerificarErrosCapitalSocial calls
            // this handler directly with null arguments.
            ValidarDataString();
        }

        private void txtPrazoIntegralizacao_Leave(object sender, EventArgs e)
        {
            // Validates the term when the field loses focus; VerificarErrosCapitalSocial calls
            // this handler directly with null arguments.
            ValidarPrazoIntegralizacao();
        }

        private void cboClasseAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the class clears the class grid's message.
            ProvedorErro.SetError(gridViewCapitalSocialPorClasseAcoes, string.Empty);
            if (gridViewCapitalSocialPorClasseAcoes.LinhaSelecionada > -1)
            {
            }
        }

        private void cboEspecieMobiliario_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LimparErroGrid(gridViewCapitalSocial);
                // The rules below are skipped while _pular is set or before the titles list
                // exists, that is, before PopularObjetos has run during Load.
                if (!_pular)
                {
                    if(_tituloConversaoAcaoBindingList != null)
                    {
                        // Indexes 0 and 2 blank and lock the integralization term; any other index
                        // unlocks it.
                        if (cboEspecieMobiliario.SelectedIndex == 0 || cboEspecieMobiliario.SelectedIndex == 2)
                        {
                            txtPrazoIntegralizacao.Text = "";
                            txtPrazoIntegralizacao.Enabled = false;
                        }
                        else
                        {
                            txtPrazoIntegralizacao.Enabled = true;
                        }
                        // Leaving index 1 while titles exist asks to drop them: No reselects the
                        // entry found at load, which raises this handler again, and Yes binds a
                        // new empty titles list and clears the title fields.
                        if (cboEspecieMobiliario.SelectedIndex != 1 && _tituloConversaoAcaoBindingList.Count > 0)
                        {
                            if (ExibirMensagens.PerguntaSimNao(this, "Eliminação dos outros títulos", "ATENÇÃO!\n\n\nTodos os outros títulos informados serão perdidos.\nDeseja realmente continuar com a alteração?", false) == DialogResult.No)
                            {
                                cboEspecieMobiliario.SelectedItem = detDomCatipalEmitido;
                            }
                            else
                            {
                                _tituloConversaoAcaoBindingList = new BindingList<TituloConversaoAcao>();
                                gridViewTitulosConversiveisAcoes.DataGridDataSource = _tituloConversaoAcaoBindingList;
                                txtTituloConversaoAcao.Text = "";
                                txtCondicoesParaConversao.Text = "";
                            }
                        }
                    }
                }
                // Runs even while _pular is set, so the titles section follows the selected index
                // after every change.
                groupBoxTitulosConversiveisAcoes.Enabled = cboEspecieMobiliario.SelectedIndex == 1;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        private void buttonCapitalSocialSalvar_Click(object sender, EventArgs e)
        {
            // Without a pending change the click does nothing.
            if (!HouveAlteracao)
            {
                return;
            }
            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // _pular stays set for the whole save so the reload of fields inside Salvar opens
                // no confirmation dialogs; the parent's progress bar is stepped around the save.
                _pular = true;
                Salvar();
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            finally
            {
                _pular = false;
                // Focus returns to the main grid whether the save succeeded or not.
                gridViewCapitalSocial.Focus();
            }
        }

        private void txtData_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
        }

        #endregion Eventos

        #region Métodos

        /// <summary>
        /// Altera o objeto na grid
        /// </summary>
        private void SalvarEstadoGrid()
        {
            try
            {
                // Rebuilds the selected record from the fields only when the gerenciador reports a
                // change and a row is selected, keeping its sequence and document numbers.
                if (_capitalSocialGerenciador.HouveAlteracao)
                {
                    if (gridViewCapitalSocial.LinhaSelecionada > -1)
                    {
                        // These two calls catch their own failures and only set messages, so the
                        // rebuild goes on after them; parse failures below reach this method's
                        // catch.
                        ValidarDataString();
                        ValidarCamposQuantidade();
                        CapitalSocial capitalSocial = new CapitalSocial();
                        capitalSocial.NumeroSequencialCapitalSocial = _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.NumeroSequencialCapitalSocial;
                        capitalSocial.NumeroSequencialDocumento = _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada].CapitalSocial.NumeroSequencialDocumento;
                        capitalSocial.CapitaisSocialPorClasse.AddRange(TraduzirEspelho(_capitalSocialPorClasseBindingList));
                        capitalSocial.TitulosConversaoAcao.AddRange(_tituloConversaoAcaoBindingList);
                        capitalSocial.QuantidadeAcoesOrdinarias = long.Parse(txtQuantidadeAcoesOrdinarias.Text);
                        capitalSocial.QuantidadeAcoesPreferenciais = long.Parse(txtQuantidadeAcoesPreferenciais.Text);
                        capitalSocial.QuantidadeTotalAcoes = long.Parse(txtQuantidadeTotalAcoes.Text);
                        capitalSocial.PrazoIntegralizado = txtPrazoIntegralizacao.Text;
                        capitalSocial.ValorCapitalSocial = decimal.Parse(txtPreco.Text);
                        DateTime data;
                        // An unparsable date leaves the new entity's default
                        // DataAutorizacaoCapital in place.
                        if (DateTime.TryParse(txtData.Text, out data))
                        {
                            capitalSocial.DataAutorizacaoCapital = data;
                        }
                        capitalSocial.CodigoTipoCapital = ((DetalheDominio)cboEspecieMobiliario.SelectedItem).Dominio.CodigoOpcao;
                        _capitalSocialBindingList[gridViewCapitalSocial.LinhaSelecionada] = TraduzirEspelho(capitalSocial);
                    }
                }
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(gridViewCapitalSocial, LiteralTraduzida(ex.Message).DescricaoLiteral);
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }
        }

        /// <summary>
        /// Trata o estado do objeto
        /// </summary>
        private void HouveAlteracaoCampos(bool estado)
        {
            if (!_loadingFirstTime)
            {
                // Acts only after loading and only when a change is already reported; it then
                // writes estado into both the flag and the save button. Passing false, as Salvar
                // does, clears a pending change and disables the button, while passing true with
                // no pending change does nothing.
                if (_capitalSocialGerenciador.HouveAlteracao)
                {
                    _capitalSocialGerenciador.HouveAlteracao = estado;
                    buttonCapitalSocialSalvar.Enabled = estado;
                }
            }
        }

        /// <summary>
        /// Evento de mudança de linha selecionada baseada na grid que foi selecionada.
        /// </summary>
        /// <param name="dataGrid">a grid da seleção</param>
        /// <param name="rowIndex">o linha selecionada</param>
        protected void SelecionarItemGrid(DataGridView dataGrid, int rowIndex)
        {
            // Dispatches on the name of the DataGridView's parent, matched against the three grid
            // names set in the designer; renaming a grid control breaks this match.
            switch (dataGrid.Parent.Name)
            {
                case "gridViewCapitalSocial":
                    // Selecting a record clears all three sections before presenting it, then
                    // enables the child sections from its preferred count and type, as the main
                    // grid's Salvar handler does.
                    LimparSectionCapitalSocial();
                    LimparSectionCapitalSocialPorClasse();
                    LimparSectionTitulosConversiveisAcoes();
                    CarregarCapitalSocial(rowIndex);
                    groupBoxCapitalSocialPorClasseAcoes.Enabled = decimal.Parse(txtQuantidadeAcoesPreferenciais.Text.Replace(".", "").Replace(",", "")) > 0;
                    groupBoxTitulosConversiveisAcoes.Enabled = cboEspecieMobiliario.SelectedIndex == 1;
                    break;
                case "gridViewCapitalSocialPorClasseAcoes":
                    LimparSectionCapitalSocialPorClasse();
                    CarregarCapitalSocialPorClasse(rowIndex);
                    break;
                case "gridViewTitulosConversiveisAcoes":
                    // Choosing a title row means the next title Salvar overwrites that row.
                    _novaInstanciaTituloConversaoAcao = false;
                    CarregarTituloConversivelAcao(rowIndex);
                    break;
                default:
                    break;
            }
        }

        private void ValidarDuplicidadeCapitalSocial()
        {
            try
            {
                // Clears the type and date messages before the check, so a passing check leaves
                // both fields clean.
                TratarErrorOnLeaveCapitalSocial(cboEspecieMobiliario, null, enuTipoErro.Nenhum);
                TratarErrorOnLeaveCapitalSocial(txtData, null, enuTipoErro.Nenhum);

                // Compares the record built from the fields against all listed records; a failure,
                // including one thrown while building the record, is recorded as an error on both
                // the type and the date.
                _capitalSocialGerenciador.ValidarDuplicidade(GetFormByEntidadeCapitalSocial(), TraduzirEspelho(_capitalSocialBindingList));
            }
            catch (Exception ex)
            {
                TratarErrorOnLeaveCapitalSocial(cboEspecieMobiliario, ex, enuTipoErro.Erro);
                TratarErrorOnLeaveCapitalSocial(txtData, ex, enuTipoErro.Erro);
            }
        }

        private void ValidarDataString()
        {
            try
            {
                TratarErrorOnLeaveCapitalSocial(txtData, null, enuTipoErro.Nenhum);
                // A rejected date is recorded as an error, which stops SalvarCapitalSocial.
                _capitalSocialGerenciador.ValidarStringData(txtData.Text);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeaveCapitalSocial(txtData, ex, enuTipoErro.Erro);
            }
        }

        private void ValidarPrazoIntegralizacao()
        {
            try
            {
                TratarErrorOnLeaveCapitalSocial(txtPrazoIntegralizacao, null, enuTipoErro.Nenhum);
                // A rejected term is recorded as an error, which stops SalvarCapitalSocial.
                _capitalSocialGerenciador.ValidarPrazoIntegralizacao(txtPrazoIntegralizacao.Text);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeaveCapitalSocial(txtPrazoIntegralizacao, ex, enuTipoErro.Erro);
            }
        }

        private void ValidarCamposQuantidade()
        {
            try
            {
                // The three quantities are parsed and validated in order; the first failure skips
                // the rest and is shown on the main grid and in a dialog instead of in the
                // dictionaries, so it does not stop SalvarCapitalSocial.
                _capitalSocialGerenciador.ValidarQuantidades(long.Parse(txtQuantidadeAcoesOrdinarias.Text));
                _capitalSocialGerenciador.ValidarQuantidades(long.Parse(txtQuantidadeAcoesPreferenciais.Text));
                _capitalSocialGerenciador.ValidarQuantidades(long.Parse(txtQuantidadeTotalAcoes.Text));
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(gridViewCapitalSocial, LiteralTraduzida(ex.Message).DescricaoLiteral);
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }
        }

        private void ValidarCodigoClasseAcao()
        {
            try
            {
                TratarErrorOnLeaveCapitalSocialPorClasse(cboClasseAcao, null, enuTipoErro.Nenhum);
                // Unlike the record validators, the class and title validators record the failure
                // and then rethrow it, so VerificarErros returns true at the first one.
                _capitalSocialGerenciador.ValidarCodigoClasseAcao(cboClasseAcao.SelectedItem);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeaveCapitalSocialPorClasse(cboClasseAcao, ex, enuTipoErro.Erro);
                throw ex;
            }
        }

        private void ValidarDuplicidadeCapitalSocialPorClasse()
        {
            try
            {
                TratarErrorOnLeaveCapitalSocialPorClasse(cboClasseAcao, null, enuTipoErro.Nenhum);
                // Checks the class row built from the fields against the listed rows; a failure is
                // recorded on the class combo and rethrown.
                _capitalSocialGerenciador.ValidarDuplicidade(GetFormByEntidadeCapitalSocialPorClasse(), TraduzirEspelho(_capitalSocialPorClasseBindingList));
            }
            catch (Exception ex)
            {
                TratarErrorOnLeaveCapitalSocialPorClasse(cboClasseAcao, ex, enuTipoErro.Erro);
                throw ex;
            }
        }

        private void ValidarTotalClasseAcaoCadastrada()
        {
            try
            {
                TratarErrorOnLeaveCapitalSocialPorClasse(txtQuantidadeAcoesPreferenciais, null, enuTipoErro.Nenhum);
                // Checks the record, the class row being entered and the listed rows together. A
                // failure is recorded as an alert on the preferred field in the per-class
                // dictionaries, even when VerificarErrosCapitalSocial is the caller, so it shows
                // its message but stops neither save.
                _capitalSocialGerenciador.ValidarTotalClasseAcaoCadastrada(GetFormByEntidadeCapitalSocial(), GetFormByEntidadeCapitalSocialPorClasse(), TraduzirEspelho(_capitalSocialPorClasseBindingList));
            }
            catch (Exception ex)
            {
                TratarErrorOnLeaveCapitalSocialPorClasse(txtQuantidadeAcoesPreferenciais, ex, enuTipoErro.Alerta);
            }
        }

        private void ValidarTotalClasseAcaoCadastradaExclusao()
        {
            try
            {
                TratarErrorOnLeaveCapitalSocialPorClasse(txtQuantidadeAcoesPreferenciais, null, enuTipoErro.Nenhum);
                // Same check as ValidarTotalClasseAcaoCadastrada but without a class row from the
                // fields, for use after a row was removed.
                _capitalSocialGerenciador.ValidarTotalClasseAcaoCadastrada(GetFormByEntidadeCapitalSocial(), TraduzirEspelho(_capitalSocialPorClasseBindingList));
            }
            catch (Exception ex)
            {
                TratarErrorOnLeaveCapitalSocialPorClasse(txtQuantidadeAcoesPreferenciais, ex, enuTipoErro.Alerta);
            }
        }

        private void ValidarTituloConvesaoAcao()
        {
            try
            {
                TratarErrorOnLeaveTituloConversaoAcao(txtTituloConversaoAcao, null, enuTipoErro.Nenhum);
                // A rejected title is recorded as an error and rethrown.
                _capitalSocialGerenciador.ValidarTituloConvesaoAcao(txtTituloConversaoAcao.Text);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeaveTituloConversaoAcao(txtTituloConversaoAcao, ex, enuTipoErro.Erro);
                throw ex;
            }
        }

        private void ValidarCondicaoConvesaoAcao()
        {
            try
            {
                TratarErrorOnLeaveTituloConversaoAcao(txtCondicoesParaConversao, null, enuTipoErro.Nenhum);
                // Rejected conversion conditions are recorded as an error and rethrown.
                _capitalSocialGerenciador.ValidarCondicaoConvesaoAcao(txtCondicoesParaConversao.Text);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeaveTituloConversaoAcao(txtCondicoesParaConversao, ex, enuTipoErro.Erro);
                throw ex;
            }
        }

        private void ValidarDuplicidadeTituloConversaoAcao()
        {
            try
            {
                TratarErrorOnLeaveTituloConversaoAcao(txtTituloConversaoAcao, null, enuTipoErro.Nenhum);
                // Compares the title built from the fields against the listed titles; a failure is
                // recorded as an error, not rethrown, and stops the save through
                // PossuiErrosTituloConversaoAcao.
                _capitalSocialGerenciador.ValidarDuplicidade(GetFormByEntidadeTituloConversaoAcao(), _tituloConversaoAcaoBindingList);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeaveTituloConversaoAcao(txtTituloConversaoAcao, ex, enuTipoErro.Erro);
            }
        }

        private void LimparErrosCapitalSocial()
        {
            ProvedorErro.Clear();
            ErrosCapitalSocial.Clear();
            AlertasCapitalSocial.Clear();
        }

        private bool VerificarErrosCapitalSocial()
        {
            try
            {
                // Returns true when the save must stop. Building the record first turns a parse
                // failure or gerenciador rejection into true through the catch; then the date,
                // term, duplicate and class-total checks fill the dictionaries, and only
                // ErrosCapitalSocial entries count.
                CapitalSocial capitalSocial = GetFormByEntidadeCapitalSocial();
                txtData_Leave(null, null);
                txtPrazoIntegralizacao_Leave(null, null);
                ValidarDuplicidadeCapitalSocial();
                ValidarTotalClasseAcaoCadastrada();
                return PossuiErrosCapitalSocial(enuTipoErro.Erro);
            }
            catch
            {
                return true;
            }
        }

        private void TratarErrorOnLeaveCapitalSocial(Control controle, Exception ex, enuTipoErro tipoErro)
        {
            // A null exception removes only the Erros entry and clears the message; an Alertas
            // entry for the control stays. With an exception the control's old entry in the chosen
            // dictionary is replaced and the message, translated through LiteralTraduzida, is
            // shown; Nenhum with an exception records nothing but still shows it.
            if (ex == null)
            {
                ErrosCapitalSocial.Remove(controle);
                ProvedorErro.SetError(controle, string.Empty);
            }
            else
            {
                if (tipoErro == enuTipoErro.Erro)
                {
                    if (ErrosCapitalSocial.ContainsKey(controle))
                        ErrosCapitalSocial.Remove(controle);

                    ErrosCapitalSocial.Add(controle, ex);
                }
                else if (tipoErro == enuTipoErro.Alerta)
                {
                    if (AlertasCapitalSocial.ContainsKey(controle))
                        AlertasCapitalSocial.Remove(controle);

                    AlertasCapitalSocial.Add(controle, ex);
                }

                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private bool PossuiErrosCapitalSocial()
        {
            // Counts errors and alerts together.
            return ErrosCapitalSocial.Count > 0 || AlertasCapitalSocial.Count > 0;
        }

        private bool PossuiErrosCapitalSocial(enuTipoErro tipoErro)
        {
            // Erro reads the error dictionary; any other value, Nenhum included, reads the alerts.
            if (tipoErro == enuTipoErro.Erro)
                return ErrosCapitalSocial.Count > 0;
            else
                return AlertasCapitalSocial.Count > 0;
        }

        private void LimparErrosCapitalSocialPorClasse()
        {
            ProvedorErro.Clear();
            ErrosCapitalSocialPorClasse.Clear();
            AlertasCapitalSocialPorClasse.Clear();
        }

        private bool VerificarErrosCapitalSocialPorClasse()
        {
            try
            {
                // Returns true when the class row must not be saved; a parse failure or any
                // rethrown validator failure returns true at once.
                CapitalSocialPorClasse capitalSocialPorClasse = GetFormByEntidadeCapitalSocialPorClasse();
                ValidarCodigoClasseAcao();
                ValidarDuplicidadeCapitalSocialPorClasse();
                ValidarTotalClasseAcaoCadastrada();
                return PossuiErrosCapitalSocialPorClasse(enuTipoErro.Erro);
            }
            catch
            {
                return true;
            }
        }

        private void TratarErrorOnLeaveCapitalSocialPorClasse(Control controle, Exception ex, enuTipoErro tipoErro)
        {
            // Same rules as TratarErrorOnLeaveCapitalSocial, applied to the class dictionaries.
            if (ex == null)
            {
                ErrosCapitalSocialPorClasse.Remove(controle);
                ProvedorErro.SetError(controle, string.Empty);
            }
            else
            {
                if (tipoErro == enuTipoErro.Erro)
                {
                    if (ErrosCapitalSocialPorClasse.ContainsKey(controle))
                        ErrosCapitalSocialPorClasse.Remove(controle);

                    ErrosCapitalSocialPorClasse.Add(controle, ex);
                }
                else if (tipoErro == enuTipoErro.Alerta)
                {
                    if (AlertasCapitalSocialPorClasse.ContainsKey(controle))
                        AlertasCapitalSocialPorClasse.Remove(controle);

                    AlertasCapitalSocialPorClasse.Add(controle, ex);
                }

                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private bool PossuiErrosCapitalSocialPorClasse()
        {
            return ErrosCapitalSocialPorClasse.Count > 0 || AlertasCapitalSocialPorClasse.Count > 0;
        }

        private bool PossuiErrosCapitalSocialPorClasse(enuTipoErro tipoErro)
        {
            if (tipoErro == enuTipoErro.Erro)
                return ErrosCapitalSocialPorClasse.Count > 0;
            else
                return AlertasCapitalSocialPorClasse.Count > 0;
        }

        private void LimparErrosTituloConversaoAcao()
        {
            ProvedorErro.Clear();
            ErrosTituloConversaoAcao.Clear();
            AlertasTituloConversaoAcao.Clear();
        }

        private bool VerificarErrosTituloConversaoAcao()
        {
            try
            {
                // Returns true when the title must not be saved; a failure while building the
                // title or a rethrown validator failure returns true at once.
                TituloConversaoAcao tituloConversaoAcao = GetFormByEntidadeTituloConversaoAcao();
                ValidarTituloConvesaoAcao();
                ValidarCondicaoConvesaoAcao();
                ValidarDuplicidadeTituloConversaoAcao();
                return PossuiErrosTituloConversaoAcao(enuTipoErro.Erro);
            }
            catch
            {
                return true;
            }
        }

        private void TratarErrorOnLeaveTituloConversaoAcao(Control controle, Exception ex, enuTipoErro tipoErro)
        {
            // Same rules as TratarErrorOnLeaveCapitalSocial, applied to the title dictionaries.
            if (ex == null)
            {
                ErrosTituloConversaoAcao.Remove(controle);
                ProvedorErro.SetError(controle, string.Empty);
            }
            else
            {
                if (tipoErro == enuTipoErro.Erro)
                {
                    if (ErrosTituloConversaoAcao.ContainsKey(controle))
                        ErrosTituloConversaoAcao.Remove(controle);

                    ErrosTituloConversaoAcao.Add(controle, ex);
                }
                else if (tipoErro == enuTipoErro.Alerta)
                {
                    if (AlertasTituloConversaoAcao.ContainsKey(controle))
                        AlertasTituloConversaoAcao.Remove(controle);

                    AlertasTituloConversaoAcao.Add(controle, ex);
                }

                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private bool PossuiErrosTituloConversaoAcao()
        {
            return ErrosTituloConversaoAcao.Count > 0 || AlertasTituloConversaoAcao.Count > 0;
        }

        private bool PossuiErrosTituloConversaoAcao(enuTipoErro tipoErro)
        {
            if (tipoErro == enuTipoErro.Erro)
                return ErrosTituloConversaoAcao.Count > 0;
            else
                return AlertasTituloConversaoAcao.Count > 0;
        }

        /// <summary>
        /// Monta o <see cref="Torvazo.Formularios.Entidades.CapitalSocial"/> a partir dos campos da tela
        /// </summary>
        /// <returns></returns>
        private CapitalSocial GetFormByEntidadeCapitalSocial()
        {
            CapitalSocial capitalSocial = new CapitalSocial();
            // A new record gets a temporary id: rand.Next(Int32.MaxValue) returns 0 to 2147483646,
            // so after the sign flip the id lies from -2147483646 to 0. It is cached so class and
            // title rows saved next link to it; otherwise the cached id of the loaded record is
            // reused.
            if (_novaInstanciaCapitalSocial)
            {
                Random rand = new Random();
                capitalSocial.NumeroSequencialCapitalSocial = rand.Next(Int32.MaxValue) * -1;
                _numeroCapitalSocial = capitalSocial.NumeroSequencialCapitalSocial;
            }
            else
            {
                capitalSocial.NumeroSequencialCapitalSocial = _numeroCapitalSocial;
            }

            capitalSocial.CodigoTipoCapital = ((DetalheDominio)cboEspecieMobiliario.SelectedItem).Dominio.CodigoOpcao;
            capitalSocial.TipoCapital = cboEspecieMobiliario.Text;
            // The date and term are checked by the gerenciador first, so a bad value throws here
            // before it is parsed or stored.
            _capitalSocialGerenciador.ValidarStringData(txtData.Text);
            // The date and the value are parsed with Idioma.Cultura; the quantities below use the
            // current culture.
            capitalSocial.DataAutorizacaoCapital = DateTime.Parse(txtData.Text, Idioma.Cultura);
            capitalSocial.NumeroSequencialDocumento = (int)_documento.NumeroSequencialDocumento;
            _capitalSocialGerenciador.ValidarPrazoIntegralizacao(txtPrazoIntegralizacao.Text);
            capitalSocial.PrazoIntegralizado = txtPrazoIntegralizacao.Text;
            // long.Parse accepts only an optional sign and digits here, so empty text or text with
            // group separators throws FormatException and the record is not built.
            capitalSocial.QuantidadeAcoesOrdinarias = long.Parse(txtQuantidadeAcoesOrdinarias.Text);
            capitalSocial.QuantidadeAcoesPreferenciais = long.Parse(txtQuantidadeAcoesPreferenciais.Text);
            capitalSocial.QuantidadeTotalAcoes = long.Parse(txtQuantidadeTotalAcoes.Text);
            capitalSocial.ValorCapitalSocial = decimal.Parse(txtPreco.Text, Idioma.Cultura);
            // The current child lists are copied into the new entity, so each save carries the
            // rows then shown in the child grids.
            capitalSocial.TitulosConversaoAcao.AddRange(_tituloConversaoAcaoBindingList);
            capitalSocial.CapitaisSocialPorClasse.AddRange(TraduzirEspelho(_capitalSocialPorClasseBindingList));
            return capitalSocial;
        }

        /// <summary>
        /// Monta o <see cref="Torvazo.Formularios.Entidades.CapitalSocialPorClasse"/> a partir dos campos da tela
        /// </summary>
        /// <returns></returns>
        private CapitalSocialPorClasse GetFormByEntidadeCapitalSocialPorClasse()
        {
            CapitalSocialPorClasse classeAcao = new CapitalSocialPorClasse();
            // A new id is drawn when the Add flag is set or the list is empty; the
            // non-short-circuit | evaluates both sides.
            if (_novaInstanciaCapitalSocialPorClasse | _capitalSocialPorClasseBindingList.Count == 0)
            {
                Random rand = new Random();
                classeAcao.IdCapitalSocialClasse = rand.Next(Int32.MaxValue) * -1;
                _numeroCapitalSocialPorClasse = classeAcao.IdCapitalSocialClasse;
            }
            else
            {
                classeAcao.IdCapitalSocialClasse = _numeroCapitalSocialPorClasse;
            }
            // Links the row to the record whose id is cached, which is the one SalvarCapitalSocial
            // built or loaded last.
            classeAcao.NumeroSequencialCapitalSocial = _numeroCapitalSocial;
            classeAcao.NumeroSequencialDocumento = (int)_documento.NumeroSequencialDocumento;
            // A null selection gives class code 0.
            classeAcao.CodigoClasseAprf = (DetalheDominio)cboClasseAcao.SelectedItem == null ? 0 : ((DetalheDominio)cboClasseAcao.SelectedItem).Dominio.CodigoOpcao;
            classeAcao.ClasseAprf = cboClasseAcao.Text;
            // Prefixing 0 lets empty text convert to 0 and leaves numbers unchanged; for example
            // empty text gives 0 and 250 becomes 0250, which is 250.
            classeAcao.QuantidadeAcoes = Convert.ToInt64("0" + txtQuantidadeAcaoPorClasse.Text);

            return classeAcao;
        }

        /// <summary>
        /// Monta o <see cref="Torvazo.Formularios.Entidades.TituloConversaoAcao"/> a partir dos campos da tela
        /// </summary>
        /// <returns></returns>
        private TituloConversaoAcao GetFormByEntidadeTituloConversaoAcao()
        {
            TituloConversaoAcao tituloConversaoAcao = new TituloConversaoAcao();
            // Same id rule as the class builder: a new non-positive id when the Add flag is set or
            // the list is empty, else the cached one.
            if (_novaInstanciaTituloConversaoAcao | _tituloConversaoAcaoBindingList.Count == 0)
            {
                Random rand = new Random();
                tituloConversaoAcao.IdTituloConversaoAcao = rand.Next(Int32.MaxValue) * -1;
                _numeroTitulosConversiveis = tituloConversaoAcao.IdTituloConversaoAcao;
            }
            else
            {
                tituloConversaoAcao.IdTituloConversaoAcao = _numeroTitulosConversiveis;
            }
            tituloConversaoAcao.NumeroSequencialCapitalSocial = _numeroCapitalSocial;
            tituloConversaoAcao.NumeroSequencialDocumento = (int)_documento.NumeroSequencialDocumento;
            // The title is stored trimmed and upper-cased; the conditions are stored as typed.
            tituloConversaoAcao.DescricaoTitulo = txtTituloConversaoAcao.Text.Trim().ToUpper();
            tituloConversaoAcao.DescricaoCondicaoConversao = txtCondicoesParaConversao.Text;

            return tituloConversaoAcao;
        }


        /// <summary>
        /// Limpa o erro da grid
        /// </summary>
        private void LimparErroGrid(GridViewCustomizado gridView)
        {
            // Removes the grid's message by setting it to an empty string.
            ProvedorErro.SetError(gridView, string.Empty);
        }

        public void Salvar()
        {
            // Sends all records to the gerenciador and rebuilds the main list from the records it
            // returns; PopularObjetos below then replaces that list with one built from the
            // gerenciador's CapitaisSociais.
            IList<CapitalSocial> capitaisSalvos = _capitalSocialGerenciador.Salvar(TraduzirEspelho(_capitalSocialBindingList));
            _capitalSocialBindingList = new BindingList<EspelhoCapitalSocial>(TraduzirEspelho(capitaisSalvos));
            // Clears the pending change and disables the save button before the reload.
            HouveAlteracaoCampos(false);
            // The gerenciador's child collections are emptied so PopularObjetos starts with empty
            // class and title lists; presenting row 0 then rebuilds them from that record's own
            // collections.
            _capitalSocialGerenciador.CapitaisSociaisPorClasse = new List<CapitalSocialPorClasse>();
            _capitalSocialGerenciador.TitulosConversaoAcao = new List<TituloConversaoAcao>();
            _capitalSocialPorClasseBindingList = new BindingList<EspelhoCapitalSocialPorClasse>();
            _tituloConversaoAcaoBindingList = new BindingList<TituloConversaoAcao>();
            LimparSectionCapitalSocial();
            LimparSectionCapitalSocialPorClasse();
            LimparSectionTitulosConversiveisAcoes();
            // Reloads the lists and the delivery protocol, then the grids are rebound and row 0 is
            // shown.
            PopularObjetos();
            ConfigurarGridCapitalSocial();
            ConfigurarGridCapitalSocialPorClasse();
            ConfigurarGridTitulosConversiveisAcao();
            CarregarCapitalSocial(0);
            // With empty child lists these calls show nothing; otherwise they show the first row
            // again.
            CarregarCapitalSocialPorClasse(0);
            CarregarTituloConversivelAcao(0);
        }

        public void Excluir()
        {
        }

        public void Limpar()
        {
        }

        public void Validar()
        {
            // Runs the record checks for their messages; the result is discarded.
            VerificarErrosCapitalSocial();
        }

        public bool HouveAlteracao
        {
            // Reads the gerenciador's flag, so it needs the gerenciador created in Load.
            get { return _capitalSocialGerenciador.HouveAlteracao; }
        }

        #endregion Métodos

        #region MétodosDeTraducao
        /// <summary>
        /// Método para converter Espelho em CapitalSocial
        /// </summary>
        /// <param name="espelhoCapitalSocial"></param>
        /// <returns></returns>
        private CapitalSocial TraduzirEspelho(EspelhoCapitalSocial espelhoCapitalSocial)
        {
            // Returns the wrapped entity itself, not a copy, so changes to it show up in the row
            // that holds it.
            return espelhoCapitalSocial.CapitalSocial; 
        }

        /// <summary>
        /// Método para converter capital social em espelho
        /// </summary>
        /// <param name="capitalSocial"></param>
        private EspelhoCapitalSocial TraduzirEspelho(CapitalSocial capitalSocial)
        {
            // Formats the entity for display: date as dd/MM/yyyy, value with two decimals and
            // group separators, quantities as whole numbers with separators. For example a value
            // of 1500000.5 is written as 1,500,000.50 under a culture that groups with commas.
            EspelhoCapitalSocial capitalSocialEspelho = new EspelhoCapitalSocial();

            capitalSocialEspelho.TipoCapital = capitalSocial.TipoCapital.Trim();
            capitalSocialEspelho.DataAprovacao = capitalSocial.DataAutorizacaoCapital.ToString("dd/MM/yyyy");
            capitalSocialEspelho.ValorCapital = capitalSocial.ValorCapitalSocial.ToString("#,##0.00");
            capitalSocialEspelho.PrazoIntegralizacao = capitalSocial.PrazoIntegralizado.Trim();
            capitalSocialEspelho.QtdAcoesOrdinarias = capitalSocial.QuantidadeAcoesOrdinarias.ToString("#,##0");
            capitalSocialEspelho.QtdAcoesPreferenciais = capitalSocial.QuantidadeAcoesPreferenciais.ToString("#,##0");
            capitalSocialEspelho.QtdTotalAcoes = capitalSocial.QuantidadeTotalAcoes.ToString("#,##0");
            capitalSocialEspelho.CapitalSocial = capitalSocial;
            return capitalSocialEspelho;
        }

        /// <summary>
        /// Método para converter Espelho em CapitalSocial
        /// </summary>
        private IList<CapitalSocial> TraduzirEspelho(IList<EspelhoCapitalSocial> espelhos)
        {
            // Keeps the order, so list positions still match grid rows.
            IList<CapitalSocial> lista = new List<CapitalSocial>();

            foreach (EspelhoCapitalSocial item in espelhos)
            {
                lista.Add(TraduzirEspelho(item));
            }

            return lista;
        }

        /// <summary>
        /// Método para converter capital em capitalSocialEspelho
        /// </summary>
        private IList<EspelhoCapitalSocial> TraduzirEspelho(IList<CapitalSocial> capitais)
        {
            // Keeps the order, so list positions still match grid rows.
            IList<EspelhoCapitalSocial> lista = new List<EspelhoCapitalSocial>();
            foreach (CapitalSocial item in capitais)
            {
                lista.Add(TraduzirEspelho(item));
            }

            return lista;
        }

        /// <summary>
        /// Método para converter Espelho em CapitalSocialPorClasse
        /// </summary>
        /// <param name="espelhoCapitalSocialPorClasse"></param>
        /// <returns></returns>
        private CapitalSocialPorClasse TraduzirEspelho(EspelhoCapitalSocialPorClasse espelhoCapitalSocialPorClasse)
        {
            return espelhoCapitalSocialPorClasse.CapitalSocialPorClasse;
        }

        /// <summary>
        /// Método para converter capital social por classe em espelho
        /// </summary>
        /// <param name="capitalSocialPorClasse"></param>
        private EspelhoCapitalSocialPorClasse TraduzirEspelho(CapitalSocialPorClasse capitalSocialPorClasse)
        {
            // The description is trimmed and the quantity formatted as a whole number with group
            // separators; the entity is kept for saving.
            EspelhoCapitalSocialPorClasse capitalSocialPorClasseEspelho = new EspelhoCapitalSocialPorClasse();

            capitalSocialPorClasseEspelho.Descricao = capitalSocialPorClasse.ClasseAprf.Trim();
            capitalSocialPorClasseEspelho.Quantidade = capitalSocialPorClasse.QuantidadeAcoes.ToString("#,##0");
            capitalSocialPorClasseEspelho.CapitalSocialPorClasse = capitalSocialPorClasse;
            return capitalSocialPorClasseEspelho;
        }

        /// <summary>
        /// Método para converter Espelho em CapitalSocialPorClasse
        /// </summary>
        private IList<CapitalSocialPorClasse> TraduzirEspelho(IList<EspelhoCapitalSocialPorClasse> espelhos)
        {
            // Keeps the order, so list positions still match grid rows.
            IList<CapitalSocialPorClasse> lista = new List<CapitalSocialPorClasse>();

            foreach (EspelhoCapitalSocialPorClasse item in espelhos)
            {
                lista.Add(TraduzirEspelho(item));
            }

            return lista;
        }

        /// <summary>
        /// Método para converter capital por classe em espelho
        /// </summary>
        private IList<EspelhoCapitalSocialPorClasse> TraduzirEspelho(IList<CapitalSocialPorClasse> capitais)
        {
            // Keeps the order, so list positions still match grid rows.
            IList<EspelhoCapitalSocialPorClasse> lista = new List<EspelhoCapitalSocialPorClasse>();
            foreach (CapitalSocialPorClasse item in capitais)
            {
                lista.Add(TraduzirEspelho(item));
            }

            return lista;
        }
        #endregion Métodos de tradução de espelho

        #region Código do Designer

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container's components only on explicit disposal, then lets
            // the base form dispose itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. The uppercase texts set here are passed through
        /// AtualizarLiteral in ConfigurarApresentacao. It also subscribes handlers, including the
        /// class and title grids' Salvar clicks that AtribuirEventos subscribes again.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTipoCapital = new MetroLabel();
            this.cboEspecieMobiliario = new ComboBox();
            this.lblDataAutorizacao = new MetroLabel();
            this.txtData = new MaskedTextBoxData();
            this.lblMoedaPreco = new MetroLabel();
            this.txtPreco = new TextBoxValor();
            this.grpValorMobiliario = new GroupBox();
            this.groupBoxCapitalSocialPorClasseAcoes = new GroupBox();
            this.gridViewCapitalSocialPorClasseAcoes = new GridViewCustomizado();
            this.labelQuantidadeAcoesPorClasse = new MetroLabel();
            this.txtQuantidadeAcaoPorClasse = new TextBoxNumerico();
            this.cboClasseAcao = new ComboBox();
            this.lblClasseAcao = new MetroLabel();
            this.labelQuantitdadeTotalAcoes = new MetroLabel();
            this.txtQuantidadeTotalAcoes = new TextBoxNumerico();
            this.labelQuantidadeAcoesPreferenciais = new MetroLabel();
            this.txtQuantidadeAcoesPreferenciais = new TextBoxNumerico();
            this.labelQuantidadeAcoesOrdinarias = new MetroLabel();
            this.txtQuantidadeAcoesOrdinarias = new TextBoxNumerico();
            this.gridViewCapitalSocial = new GridViewCustomizado();
            this.labelPrazoIntegralizacao = new MetroLabel();
            this.txtPrazoIntegralizacao = new TextBoxPadrao();
            this.groupBoxTitulosConversiveisAcoes = new GroupBox();
            this.gridViewTitulosConversiveisAcoes = new GridViewCustomizado();
            this.txtCondicoesParaConversao = new TextBoxPadrao();
            this.lblCaracteristica = new MetroLabel();
            this.labelTituloConversivelAcao = new MetroLabel();
            this.txtTituloConversaoAcao = new TextBoxPadrao();
            this.buttonCapitalSocialSalvar = new ButtonPadrao();
            this.lblValorCapitalEmitido = new MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpValorMobiliario.SuspendLayout();
            this.groupBoxCapitalSocialPorClasseAcoes.SuspendLayout();
            this.groupBoxTitulosConversiveisAcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTipoCapital
            // 
            this.lblTipoCapital.AutoSize = true;
            this.lblTipoCapital.Location = new System.Drawing.Point(9, 8);
            this.lblTipoCapital.Name = "lblTipoCapital";
            this.lblTipoCapital.Size = new System.Drawing.Size(100, 15);
            this.lblTipoCapital.TabIndex = 268;
            this.lblTipoCapital.Tag = "1";
            this.lblTipoCapital.Text = "TIPO_DE_CAPITAL";
            this.lblTipoCapital.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboEspecieMobiliario
            // 
            this.cboEspecieMobiliario.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEspecieMobiliario.Enabled = false;
            this.cboEspecieMobiliario.FormattingEnabled = true;
            this.cboEspecieMobiliario.Location = new System.Drawing.Point(11, 26);
            this.cboEspecieMobiliario.Name = "cboEspecieMobiliario";
            this.cboEspecieMobiliario.Size = new System.Drawing.Size(120, 21);
            this.cboEspecieMobiliario.TabIndex = 0;
            this.cboEspecieMobiliario.SelectedIndexChanged += new EventHandler(this.cboEspecieMobiliario_SelectedIndexChanged);
            // 
            // lblDataAutorizacao
            // 
            this.lblDataAutorizacao.AutoSize = true;
            this.lblDataAutorizacao.Location = new System.Drawing.Point(134, 9);
            this.lblDataAutorizacao.Name = "lblDataAutorizacao";
            this.lblDataAutorizacao.Size = new System.Drawing.Size(77, 15);
            this.lblDataAutorizacao.TabIndex = 270;
            this.lblDataAutorizacao.Tag = "2";
            this.lblDataAutorizacao.Text = "APROVACAO";
            this.lblDataAutorizacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtData
            // 
            this.txtData.BorderStyle = BorderStyle.FixedSingle;
            this.txtData.Location = new System.Drawing.Point(136, 26);
            this.txtData.Mask = "00/00/0000";
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(93, 22);
            this.txtData.TabIndex = 1;
            this.txtData.ValidatingType = typeof(DateTime);
            this.txtData.MaskInputRejected += new MaskInputRejectedEventHandler(this.txtData_MaskInputRejected);
            this.txtData.Leave += new EventHandler(this.txtData_Leave);
            // 
            // lblMoedaPreco
            // 
            this.lblMoedaPreco.AutoSize = true;
            this.lblMoedaPreco.ForeColor = System.Drawing.Color.Red;
            this.lblMoedaPreco.Location = new System.Drawing.Point(374, 9);
            this.lblMoedaPreco.Name = "lblMoedaPreco";
            this.lblMoedaPreco.Size = new System.Drawing.Size(121, 15);
            this.lblMoedaPreco.TabIndex = 273;
            this.lblMoedaPreco.Tag = "1_1_4_5";
            this.lblMoedaPreco.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblMoedaPreco.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPreco
            // 
            this.txtPreco.CasasDecimais = 2;
            this.txtPreco.CustomButton.Image = null;
            this.txtPreco.CustomButton.Location = new System.Drawing.Point(185, 2);
            this.txtPreco.CustomButton.Name = "";
            this.txtPreco.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtPreco.CustomButton.Style = MetroColorStyle.Blue;
            this.txtPreco.CustomButton.TabIndex = 1;
            this.txtPreco.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtPreco.CustomButton.UseSelectable = true;
            this.txtPreco.CustomButton.Visible = false;
            this.txtPreco.Lines = new string[0];
            this.txtPreco.Location = new System.Drawing.Point(282, 27);
            this.txtPreco.MaxLength = 20;
            this.txtPreco.Name = "txtPreco";
            this.txtPreco.PasswordChar = '\0';
            this.txtPreco.ScrollBars = ScrollBars.None;
            this.txtPreco.SelectedText = "";
            this.txtPreco.SelectionLength = 0;
            this.txtPreco.SelectionStart = 0;
            this.txtPreco.ShortcutsEnabled = true;
            this.txtPreco.Size = new System.Drawing.Size(203, 20);
            this.txtPreco.TabIndex = 2;
            this.txtPreco.TextAlign = HorizontalAlignment.Right;
            this.txtPreco.TextBoxValorModo = TextBoxValorModo.Normal;
            this.txtPreco.UseSelectable = true;
            this.txtPreco.ValorMaximo = new decimal(new int[] { -1, -1, -1, 0 });
            this.txtPreco.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtPreco.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtPreco.TextChanged += new EventHandler(this.txtPreco_TextChanged);
            // 
            // grpValorMobiliario
            // 
            this.grpValorMobiliario.Controls.Add(this.groupBoxCapitalSocialPorClasseAcoes);
            this.grpValorMobiliario.Controls.Add(this.labelQuantitdadeTotalAcoes);
            this.grpValorMobiliario.Controls.Add(this.txtQuantidadeTotalAcoes);
            this.grpValorMobiliario.Controls.Add(this.labelQuantidadeAcoesPreferenciais);
            this.grpValorMobiliario.Controls.Add(this.txtQuantidadeAcoesPreferenciais);
            this.grpValorMobiliario.Controls.Add(this.labelQuantidadeAcoesOrdinarias);
            this.grpValorMobiliario.Controls.Add(this.txtQuantidadeAcoesOrdinarias);
            this.grpValorMobiliario.Location = new System.Drawing.Point(12, 55);
            this.grpValorMobiliario.Name = "grpValorMobiliario";
            this.grpValorMobiliario.Size = new System.Drawing.Size(702, 241);
            this.grpValorMobiliario.TabIndex = 4;
            this.grpValorMobiliario.TabStop = false;
            this.grpValorMobiliario.Text = "(MIL) ou (UNIDADES)";
            // 
            // groupBoxCapitalSocialPorClasseAcoes
            // 
            this.groupBoxCapitalSocialPorClasseAcoes.Controls.Add(this.gridViewCapitalSocialPorClasseAcoes);
            this.groupBoxCapitalSocialPorClasseAcoes.Controls.Add(this.labelQuantidadeAcoesPorClasse);
            this.groupBoxCapitalSocialPorClasseAcoes.Controls.Add(this.txtQuantidadeAcaoPorClasse);
            this.groupBoxCapitalSocialPorClasseAcoes.Controls.Add(this.cboClasseAcao);
            this.groupBoxCapitalSocialPorClasseAcoes.Controls.Add(this.lblClasseAcao);
            this.groupBoxCapitalSocialPorClasseAcoes.Location = new System.Drawing.Point(261, 25);
            this.groupBoxCapitalSocialPorClasseAcoes.Name = "groupBoxCapitalSocialPorClasseAcoes";
            this.groupBoxCapitalSocialPorClasseAcoes.Size = new System.Drawing.Size(427, 201);
            this.groupBoxCapitalSocialPorClasseAcoes.TabIndex = 3;
            this.groupBoxCapitalSocialPorClasseAcoes.TabStop = false;
            this.groupBoxCapitalSocialPorClasseAcoes.Tag = "8";
            this.groupBoxCapitalSocialPorClasseAcoes.Text = "CAPITAL_SOCIAL_POR_CLASSE_ACOES";
            // 
            // gridViewCapitalSocialPorClasseAcoes
            // 
            this.gridViewCapitalSocialPorClasseAcoes.BackColor = System.Drawing.Color.Transparent;
            this.gridViewCapitalSocialPorClasseAcoes.DataGridDataSource = null;
            this.gridViewCapitalSocialPorClasseAcoes.EstaCarregando = false;
            this.gridViewCapitalSocialPorClasseAcoes.Location = new System.Drawing.Point(9, 68);
            this.gridViewCapitalSocialPorClasseAcoes.MensagemErro = "CERTEZA_EXCLUIR";
            this.gridViewCapitalSocialPorClasseAcoes.Name = "gridViewCapitalSocialPorClasseAcoes";
            this.gridViewCapitalSocialPorClasseAcoes.Size = new System.Drawing.Size(409, 125);
            this.gridViewCapitalSocialPorClasseAcoes.TabIndex = 2;
            this.gridViewCapitalSocialPorClasseAcoes.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gridViewCapitalSocialPorClasseAcoes.UseSelectable = true;
            this.gridViewCapitalSocialPorClasseAcoes.BotaoSalvarClick += new EventHandler(this.gridViewCapitalSocialPorClasse_DataGridCheckButton);
            this.gridViewCapitalSocialPorClasseAcoes.DataGridRowSelected += new DataGridViewRowStateChangedEventHandler(this.gridViewCapitalSocialPorClasse_DataGridRowSelected);
            // 
            // labelQuantidadeAcoesPorClasse
            // 
            this.labelQuantidadeAcoesPorClasse.AutoSize = true;
            this.labelQuantidadeAcoesPorClasse.Location = new System.Drawing.Point(221, 24);
            this.labelQuantidadeAcoesPorClasse.Name = "labelQuantidadeAcoesPorClasse";
            this.labelQuantidadeAcoesPorClasse.Size = new System.Drawing.Size(188, 15);
            this.labelQuantidadeAcoesPorClasse.TabIndex = 292;
            this.labelQuantidadeAcoesPorClasse.Tag = "8_2";
            this.labelQuantidadeAcoesPorClasse.Text = "QUANTIDADE_ACAO_POR_CLASSE";
            this.labelQuantidadeAcoesPorClasse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtQuantidadeAcaoPorClasse
            // 
            this.txtQuantidadeAcaoPorClasse.CustomButton.Image = null;
            this.txtQuantidadeAcaoPorClasse.CustomButton.Location = new System.Drawing.Point(172, 2);
            this.txtQuantidadeAcaoPorClasse.CustomButton.Name = "";
            this.txtQuantidadeAcaoPorClasse.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtQuantidadeAcaoPorClasse.CustomButton.Style = MetroColorStyle.Blue;
            this.txtQuantidadeAcaoPorClasse.CustomButton.TabIndex = 1;
            this.txtQuantidadeAcaoPorClasse.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtQuantidadeAcaoPorClasse.CustomButton.UseSelectable = true;
            this.txtQuantidadeAcaoPorClasse.CustomButton.Visible = false;
            this.txtQuantidadeAcaoPorClasse.Lines = new string[] { "0" };
            this.txtQuantidadeAcaoPorClasse.Location = new System.Drawing.Point(228, 41);
            this.txtQuantidadeAcaoPorClasse.MaxLength = 17;
            this.txtQuantidadeAcaoPorClasse.Name = "txtQuantidadeAcaoPorClasse";
            this.txtQuantidadeAcaoPorClasse.PasswordChar = '\0';
            this.txtQuantidadeAcaoPorClasse.ScrollBars = ScrollBars.None;
            this.txtQuantidadeAcaoPorClasse.SelectedText = "";
            this.txtQuantidadeAcaoPorClasse.SelectionLength = 0;
            this.txtQuantidadeAcaoPorClasse.SelectionStart = 0;
            this.txtQuantidadeAcaoPorClasse.ShortcutsEnabled = true;
            this.txtQuantidadeAcaoPorClasse.Size = new System.Drawing.Size(190, 20);
            this.txtQuantidadeAcaoPorClasse.TabIndex = 1;
            this.txtQuantidadeAcaoPorClasse.Text = "0";
            this.txtQuantidadeAcaoPorClasse.TextAlign = HorizontalAlignment.Right;
            this.txtQuantidadeAcaoPorClasse.UseSelectable = true;
            this.txtQuantidadeAcaoPorClasse.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtQuantidadeAcaoPorClasse.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtQuantidadeAcaoPorClasse.TextChanged += new EventHandler(this.txtQuantidadeAcaoPorClasse_TextChanged);
            // 
            // cboClasseAcao
            // 
            this.cboClasseAcao.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboClasseAcao.Enabled = false;
            this.cboClasseAcao.FormattingEnabled = true;
            this.cboClasseAcao.Location = new System.Drawing.Point(9, 41);
            this.cboClasseAcao.Name = "cboClasseAcao";
            this.cboClasseAcao.Size = new System.Drawing.Size(203, 21);
            this.cboClasseAcao.TabIndex = 0;
            this.cboClasseAcao.SelectedIndexChanged += new EventHandler(this.cboClasseAcao_SelectedIndexChanged);
            // 
            // lblClasseAcao
            // 
            this.lblClasseAcao.AutoSize = true;
            this.lblClasseAcao.Location = new System.Drawing.Point(6, 25);
            this.lblClasseAcao.Name = "lblClasseAcao";
            this.lblClasseAcao.Size = new System.Drawing.Size(164, 15);
            this.lblClasseAcao.TabIndex = 289;
            this.lblClasseAcao.Tag = "8_1";
            this.lblClasseAcao.Text = "CLASSE_ACAO_PREFERENCIAL";
            // 
            // labelQuantitdadeTotalAcoes
            // 
            this.labelQuantitdadeTotalAcoes.AutoSize = true;
            this.labelQuantitdadeTotalAcoes.Location = new System.Drawing.Point(12, 148);
            this.labelQuantitdadeTotalAcoes.Name = "labelQuantitdadeTotalAcoes";
            this.labelQuantitdadeTotalAcoes.Size = new System.Drawing.Size(160, 15);
            this.labelQuantitdadeTotalAcoes.TabIndex = 295;
            this.labelQuantitdadeTotalAcoes.Tag = "7";
            this.labelQuantitdadeTotalAcoes.Text = "QUANTIDADE_TOTAL_ACOES";
            this.labelQuantitdadeTotalAcoes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtQuantidadeTotalAcoes
            // 
            this.txtQuantidadeTotalAcoes.CustomButton.Image = null;
            this.txtQuantidadeTotalAcoes.CustomButton.Location = new System.Drawing.Point(204, 2);
            this.txtQuantidadeTotalAcoes.CustomButton.Name = "";
            this.txtQuantidadeTotalAcoes.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtQuantidadeTotalAcoes.CustomButton.Style = MetroColorStyle.Blue;
            this.txtQuantidadeTotalAcoes.CustomButton.TabIndex = 1;
            this.txtQuantidadeTotalAcoes.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtQuantidadeTotalAcoes.CustomButton.UseSelectable = true;
            this.txtQuantidadeTotalAcoes.CustomButton.Visible = false;
            this.txtQuantidadeTotalAcoes.Lines = new string[] { "0" };
            this.txtQuantidadeTotalAcoes.Location = new System.Drawing.Point(15, 166);
            this.txtQuantidadeTotalAcoes.MaxLength = 17;
            this.txtQuantidadeTotalAcoes.Name = "txtQuantidadeTotalAcoes";
            this.txtQuantidadeTotalAcoes.PasswordChar = '\0';
            this.txtQuantidadeTotalAcoes.ScrollBars = ScrollBars.None;
            this.txtQuantidadeTotalAcoes.SelectedText = "";
            this.txtQuantidadeTotalAcoes.SelectionLength = 0;
            this.txtQuantidadeTotalAcoes.SelectionStart = 0;
            this.txtQuantidadeTotalAcoes.ShortcutsEnabled = true;
            this.txtQuantidadeTotalAcoes.Size = new System.Drawing.Size(222, 20);
            this.txtQuantidadeTotalAcoes.TabIndex = 2;
            this.txtQuantidadeTotalAcoes.Text = "0";
            this.txtQuantidadeTotalAcoes.TextAlign = HorizontalAlignment.Right;
            this.txtQuantidadeTotalAcoes.UseSelectable = true;
            this.txtQuantidadeTotalAcoes.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtQuantidadeTotalAcoes.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtQuantidadeTotalAcoes.TextChanged += new EventHandler(this.txtQuantidadeTotalAcoes_TextChanged);
            // 
            // labelQuantidadeAcoesPreferenciais
            // 
            this.labelQuantidadeAcoesPreferenciais.AutoSize = true;
            this.labelQuantidadeAcoesPreferenciais.Location = new System.Drawing.Point(12, 89);
            this.labelQuantidadeAcoesPreferenciais.Name = "labelQuantidadeAcoesPreferenciais";
            this.labelQuantidadeAcoesPreferenciais.Size = new System.Drawing.Size(203, 15);
            this.labelQuantidadeAcoesPreferenciais.TabIndex = 293;
            this.labelQuantidadeAcoesPreferenciais.Tag = "6";
            this.labelQuantidadeAcoesPreferenciais.Text = "QUANTIDADE_ACAO_PREFERENCIAIS";
            this.labelQuantidadeAcoesPreferenciais.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtQuantidadeAcoesPreferenciais
            // 
            this.txtQuantidadeAcoesPreferenciais.CustomButton.Image = null;
            this.txtQuantidadeAcoesPreferenciais.CustomButton.Location = new System.Drawing.Point(204, 2);
            this.txtQuantidadeAcoesPreferenciais.CustomButton.Name = "";
            this.txtQuantidadeAcoesPreferenciais.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtQuantidadeAcoesPreferenciais.CustomButton.Style = MetroColorStyle.Blue;
            this.txtQuantidadeAcoesPreferenciais.CustomButton.TabIndex = 1;
            this.txtQuantidadeAcoesPreferenciais.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtQuantidadeAcoesPreferenciais.CustomButton.UseSelectable = true;
            this.txtQuantidadeAcoesPreferenciais.CustomButton.Visible = false;
            this.txtQuantidadeAcoesPreferenciais.Lines = new string[] { "0" };
            this.txtQuantidadeAcoesPreferenciais.Location = new System.Drawing.Point(15, 107);
            this.txtQuantidadeAcoesPreferenciais.MaxLength = 17;
            this.txtQuantidadeAcoesPreferenciais.Name = "txtQuantidadeAcoesPreferenciais";
            this.txtQuantidadeAcoesPreferenciais.PasswordChar = '\0';
            this.txtQuantidadeAcoesPreferenciais.ScrollBars = ScrollBars.None;
            this.txtQuantidadeAcoesPreferenciais.SelectedText = "";
            this.txtQuantidadeAcoesPreferenciais.SelectionLength = 0;
            this.txtQuantidadeAcoesPreferenciais.SelectionStart = 0;
            this.txtQuantidadeAcoesPreferenciais.ShortcutsEnabled = true;
            this.txtQuantidadeAcoesPreferenciais.Size = new System.Drawing.Size(222, 20);
            this.txtQuantidadeAcoesPreferenciais.TabIndex = 1;
            this.txtQuantidadeAcoesPreferenciais.Text = "0";
            this.txtQuantidadeAcoesPreferenciais.TextAlign = HorizontalAlignment.Right;
            this.txtQuantidadeAcoesPreferenciais.UseSelectable = true;
            this.txtQuantidadeAcoesPreferenciais.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtQuantidadeAcoesPreferenciais.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtQuantidadeAcoesPreferenciais.TextChanged += new EventHandler(this.txtQuantidadeAcoesPreferenciais_TextChanged);
            this.txtQuantidadeAcoesPreferenciais.MouseClick += new MouseEventHandler(this.txtQuantidadeAcoesPreferenciais_MouseClick);
            // 
            // labelQuantidadeAcoesOrdinarias
            // 
            this.labelQuantidadeAcoesOrdinarias.AutoSize = true;
            this.labelQuantidadeAcoesOrdinarias.Location = new System.Drawing.Point(12, 25);
            this.labelQuantidadeAcoesOrdinarias.Name = "labelQuantidadeAcoesOrdinarias";
            this.labelQuantidadeAcoesOrdinarias.Size = new System.Drawing.Size(190, 15);
            this.labelQuantidadeAcoesOrdinarias.TabIndex = 291;
            this.labelQuantidadeAcoesOrdinarias.Tag = "5";
            this.labelQuantidadeAcoesOrdinarias.Text = "QUANTIDADE_ACAO_ORDINARIAS";
            this.labelQuantidadeAcoesOrdinarias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtQuantidadeAcoesOrdinarias
            // 
            this.txtQuantidadeAcoesOrdinarias.CustomButton.Image = null;
            this.txtQuantidadeAcoesOrdinarias.CustomButton.Location = new System.Drawing.Point(204, 2);
            this.txtQuantidadeAcoesOrdinarias.CustomButton.Name = "";
            this.txtQuantidadeAcoesOrdinarias.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtQuantidadeAcoesOrdinarias.CustomButton.Style = MetroColorStyle.Blue;
            this.txtQuantidadeAcoesOrdinarias.CustomButton.TabIndex = 1;
            this.txtQuantidadeAcoesOrdinarias.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtQuantidadeAcoesOrdinarias.CustomButton.UseSelectable = true;
            this.txtQuantidadeAcoesOrdinarias.CustomButton.Visible = false;
            this.txtQuantidadeAcoesOrdinarias.Lines = new string[] { "0" };
            this.txtQuantidadeAcoesOrdinarias.Location = new System.Drawing.Point(15, 41);
            this.txtQuantidadeAcoesOrdinarias.MaxLength = 17;
            this.txtQuantidadeAcoesOrdinarias.Name = "txtQuantidadeAcoesOrdinarias";
            this.txtQuantidadeAcoesOrdinarias.PasswordChar = '\0';
            this.txtQuantidadeAcoesOrdinarias.ScrollBars = ScrollBars.None;
            this.txtQuantidadeAcoesOrdinarias.SelectedText = "";
            this.txtQuantidadeAcoesOrdinarias.SelectionLength = 0;
            this.txtQuantidadeAcoesOrdinarias.SelectionStart = 0;
            this.txtQuantidadeAcoesOrdinarias.ShortcutsEnabled = true;
            this.txtQuantidadeAcoesOrdinarias.Size = new System.Drawing.Size(222, 20);
            this.txtQuantidadeAcoesOrdinarias.TabIndex = 0;
            this.txtQuantidadeAcoesOrdinarias.Text = "0";
            this.txtQuantidadeAcoesOrdinarias.TextAlign = HorizontalAlignment.Right;
            this.txtQuantidadeAcoesOrdinarias.UseSelectable = true;
            this.txtQuantidadeAcoesOrdinarias.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtQuantidadeAcoesOrdinarias.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtQuantidadeAcoesOrdinarias.TextChanged += new EventHandler(this.txtQuantidadeAcoesOrdinarias_TextChanged);
            // 
            // gridViewCapitalSocial
            // 
            this.gridViewCapitalSocial.BackColor = System.Drawing.Color.Transparent;
            this.gridViewCapitalSocial.DataGridDataSource = null;
            this.gridViewCapitalSocial.EstaCarregando = false;
            this.gridViewCapitalSocial.Location = new System.Drawing.Point(12, 602);
            this.gridViewCapitalSocial.MensagemErro = "CERTEZA_EXCLUIR";
            this.gridViewCapitalSocial.Name = "gridViewCapitalSocial";
            this.gridViewCapitalSocial.Size = new System.Drawing.Size(702, 182);
            this.gridViewCapitalSocial.TabIndex = 6;
            this.gridViewCapitalSocial.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gridViewCapitalSocial.UseSelectable = true;
            this.gridViewCapitalSocial.DataGridRowSelected += new DataGridViewRowStateChangedEventHandler(this.gridViewCapitalSocial_DataGridRowSelected);
            // 
            // labelPrazoIntegralizacao
            // 
            this.labelPrazoIntegralizacao.AutoSize = true;
            this.labelPrazoIntegralizacao.Location = new System.Drawing.Point(500, 9);
            this.labelPrazoIntegralizacao.Name = "labelPrazoIntegralizacao";
            this.labelPrazoIntegralizacao.Size = new System.Drawing.Size(144, 15);
            this.labelPrazoIntegralizacao.TabIndex = 293;
            this.labelPrazoIntegralizacao.Tag = "4";
            this.labelPrazoIntegralizacao.Text = "PRAZO_INTEGRALIZACAO";
            this.labelPrazoIntegralizacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrazoIntegralizacao
            // 
            this.txtPrazoIntegralizacao.CustomButton.Image = null;
            this.txtPrazoIntegralizacao.CustomButton.Location = new System.Drawing.Point(195, 2);
            this.txtPrazoIntegralizacao.CustomButton.Name = "";
            this.txtPrazoIntegralizacao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtPrazoIntegralizacao.CustomButton.Style = MetroColorStyle.Blue;
            this.txtPrazoIntegralizacao.CustomButton.TabIndex = 1;
            this.txtPrazoIntegralizacao.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtPrazoIntegralizacao.CustomButton.UseSelectable = true;
            this.txtPrazoIntegralizacao.CustomButton.Visible = false;
            this.txtPrazoIntegralizacao.Enabled = false;
            this.txtPrazoIntegralizacao.Lines = new string[0];
            this.txtPrazoIntegralizacao.Location = new System.Drawing.Point(501, 27);
            this.txtPrazoIntegralizacao.MaxLength = 30;
            this.txtPrazoIntegralizacao.Name = "txtPrazoIntegralizacao";
            this.txtPrazoIntegralizacao.PasswordChar = '\0';
            this.txtPrazoIntegralizacao.ScrollBars = ScrollBars.None;
            this.txtPrazoIntegralizacao.SelectedText = "";
            this.txtPrazoIntegralizacao.SelectionLength = 0;
            this.txtPrazoIntegralizacao.SelectionStart = 0;
            this.txtPrazoIntegralizacao.ShortcutsEnabled = true;
            this.txtPrazoIntegralizacao.Size = new System.Drawing.Size(213, 20);
            this.txtPrazoIntegralizacao.TabIndex = 3;
            this.txtPrazoIntegralizacao.UseSelectable = true;
            this.txtPrazoIntegralizacao.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtPrazoIntegralizacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtPrazoIntegralizacao.TextChanged += new EventHandler(this.txtPrazoIntegralizacao_TextChanged);
            this.txtPrazoIntegralizacao.Leave += new EventHandler(this.txtPrazoIntegralizacao_Leave);
            // 
            // groupBoxTitulosConversiveisAcoes
            // 
            this.groupBoxTitulosConversiveisAcoes.Controls.Add(this.gridViewTitulosConversiveisAcoes);
            this.groupBoxTitulosConversiveisAcoes.Controls.Add(this.txtCondicoesParaConversao);
            this.groupBoxTitulosConversiveisAcoes.Controls.Add(this.lblCaracteristica);
            this.groupBoxTitulosConversiveisAcoes.Controls.Add(this.labelTituloConversivelAcao);
            this.groupBoxTitulosConversiveisAcoes.Controls.Add(this.txtTituloConversaoAcao);
            this.groupBoxTitulosConversiveisAcoes.Location = new System.Drawing.Point(12, 302);
            this.groupBoxTitulosConversiveisAcoes.Name = "groupBoxTitulosConversiveisAcoes";
            this.groupBoxTitulosConversiveisAcoes.Size = new System.Drawing.Size(702, 294);
            this.groupBoxTitulosConversiveisAcoes.TabIndex = 5;
            this.groupBoxTitulosConversiveisAcoes.TabStop = false;
            this.groupBoxTitulosConversiveisAcoes.Tag = "9";
            this.groupBoxTitulosConversiveisAcoes.Text = "OUTROS_TITULOS_CONVERSIVEIS_EM_ACOES";
            // 
            // gridViewTitulosConversiveisAcoes
            // 
            this.gridViewTitulosConversiveisAcoes.BackColor = System.Drawing.Color.Transparent;
            this.gridViewTitulosConversiveisAcoes.DataGridDataSource = null;
            this.gridViewTitulosConversiveisAcoes.EstaCarregando = false;
            this.gridViewTitulosConversiveisAcoes.Location = new System.Drawing.Point(16, 122);
            this.gridViewTitulosConversiveisAcoes.MensagemErro = "CERTEZA_EXCLUIR";
            this.gridViewTitulosConversiveisAcoes.Name = "gridViewTitulosConversiveisAcoes";
            this.gridViewTitulosConversiveisAcoes.Size = new System.Drawing.Size(662, 166);
            this.gridViewTitulosConversiveisAcoes.TabIndex = 2;
            this.gridViewTitulosConversiveisAcoes.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gridViewTitulosConversiveisAcoes.UseSelectable = true;
            this.gridViewTitulosConversiveisAcoes.BotaoSalvarClick += new EventHandler(this.gridViewTitulosConversiveisAcoes_DataGridCheckButton);
            this.gridViewTitulosConversiveisAcoes.DataGridRowSelected += new DataGridViewRowStateChangedEventHandler(this.gridViewTitulosConversiveisAcoes_DataGridRowSelected);
            // 
            // txtCondicoesParaConversao
            // 
            this.txtCondicoesParaConversao.CustomButton.Image = null;
            this.txtCondicoesParaConversao.CustomButton.Location = new System.Drawing.Point(628, 1);
            this.txtCondicoesParaConversao.CustomButton.Name = "";
            this.txtCondicoesParaConversao.CustomButton.Size = new System.Drawing.Size(35, 35);
            this.txtCondicoesParaConversao.CustomButton.Style = MetroColorStyle.Blue;
            this.txtCondicoesParaConversao.CustomButton.TabIndex = 1;
            this.txtCondicoesParaConversao.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtCondicoesParaConversao.CustomButton.UseSelectable = true;
            this.txtCondicoesParaConversao.CustomButton.Visible = false;
            this.txtCondicoesParaConversao.Lines = new string[0];
            this.txtCondicoesParaConversao.Location = new System.Drawing.Point(15, 79);
            this.txtCondicoesParaConversao.MaxLength = 8000;
            this.txtCondicoesParaConversao.Multiline = true;
            this.txtCondicoesParaConversao.Name = "txtCondicoesParaConversao";
            this.txtCondicoesParaConversao.PasswordChar = '\0';
            this.txtCondicoesParaConversao.ScrollBars = ScrollBars.Vertical;
            this.txtCondicoesParaConversao.SelectedText = "";
            this.txtCondicoesParaConversao.SelectionLength = 0;
            this.txtCondicoesParaConversao.SelectionStart = 0;
            this.txtCondicoesParaConversao.ShortcutsEnabled = true;
            this.txtCondicoesParaConversao.Size = new System.Drawing.Size(664, 37);
            this.txtCondicoesParaConversao.TabIndex = 1;
            this.txtCondicoesParaConversao.UseSelectable = true;
            this.txtCondicoesParaConversao.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtCondicoesParaConversao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtCondicoesParaConversao.TextChanged += new EventHandler(this.txtCondicoesParaConversao_TextChanged);
            // 
            // lblCaracteristica
            // 
            this.lblCaracteristica.AutoSize = true;
            this.lblCaracteristica.Location = new System.Drawing.Point(12, 61);
            this.lblCaracteristica.Name = "lblCaracteristica";
            this.lblCaracteristica.Size = new System.Drawing.Size(179, 15);
            this.lblCaracteristica.TabIndex = 301;
            this.lblCaracteristica.Tag = "9_2";
            this.lblCaracteristica.Text = "CONDICOES_PARA_CONVERSAO";
            this.lblCaracteristica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTituloConversivelAcao
            // 
            this.labelTituloConversivelAcao.AutoSize = true;
            this.labelTituloConversivelAcao.Location = new System.Drawing.Point(14, 18);
            this.labelTituloConversivelAcao.Name = "labelTituloConversivelAcao";
            this.labelTituloConversivelAcao.Size = new System.Drawing.Size(44, 15);
            this.labelTituloConversivelAcao.TabIndex = 299;
            this.labelTituloConversivelAcao.Tag = "9_1";
            this.labelTituloConversivelAcao.Text = "TITULO";
            this.labelTituloConversivelAcao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTituloConversaoAcao
            // 
            this.txtTituloConversaoAcao.CustomButton.Image = null;
            this.txtTituloConversaoAcao.CustomButton.Location = new System.Drawing.Point(646, 2);
            this.txtTituloConversaoAcao.CustomButton.Name = "";
            this.txtTituloConversaoAcao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtTituloConversaoAcao.CustomButton.Style = MetroColorStyle.Blue;
            this.txtTituloConversaoAcao.CustomButton.TabIndex = 1;
            this.txtTituloConversaoAcao.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtTituloConversaoAcao.CustomButton.UseSelectable = true;
            this.txtTituloConversaoAcao.CustomButton.Visible = false;
            this.txtTituloConversaoAcao.Lines = new string[0];
            this.txtTituloConversaoAcao.Location = new System.Drawing.Point(15, 36);
            this.txtTituloConversaoAcao.MaxLength = 100;
            this.txtTituloConversaoAcao.Name = "txtTituloConversaoAcao";
            this.txtTituloConversaoAcao.PasswordChar = '\0';
            this.txtTituloConversaoAcao.ScrollBars = ScrollBars.None;
            this.txtTituloConversaoAcao.SelectedText = "";
            this.txtTituloConversaoAcao.SelectionLength = 0;
            this.txtTituloConversaoAcao.SelectionStart = 0;
            this.txtTituloConversaoAcao.ShortcutsEnabled = true;
            this.txtTituloConversaoAcao.Size = new System.Drawing.Size(664, 20);
            this.txtTituloConversaoAcao.TabIndex = 0;
            this.txtTituloConversaoAcao.UseSelectable = true;
            this.txtTituloConversaoAcao.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTituloConversaoAcao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtTituloConversaoAcao.TextChanged += new EventHandler(this.txtTituloConversaoAcao_TextChanged);
            // 
            // buttonCapitalSocialSalvar
            // 
            this.buttonCapitalSocialSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.buttonCapitalSocialSalvar.Enabled = false;
            this.buttonCapitalSocialSalvar.ForeColor = System.Drawing.Color.White;
            this.buttonCapitalSocialSalvar.Location = new System.Drawing.Point(641, 790);
            this.buttonCapitalSocialSalvar.Name = "buttonCapitalSocialSalvar";
            this.buttonCapitalSocialSalvar.Size = new System.Drawing.Size(73, 23);
            this.buttonCapitalSocialSalvar.TabIndex = 7;
            this.buttonCapitalSocialSalvar.Tag = "10";
            this.buttonCapitalSocialSalvar.Text = "SALVAR";
            this.buttonCapitalSocialSalvar.UseCustomBackColor = true;
            this.buttonCapitalSocialSalvar.UseCustomForeColor = true;
            this.buttonCapitalSocialSalvar.UseSelectable = true;
            this.buttonCapitalSocialSalvar.Click += new EventHandler(this.buttonCapitalSocialSalvar_Click);
            // 
            // lblValorCapitalEmitido
            // 
            this.lblValorCapitalEmitido.AutoSize = true;
            this.lblValorCapitalEmitido.Location = new System.Drawing.Point(282, 9);
            this.lblValorCapitalEmitido.Name = "lblValorCapitalEmitido";
            this.lblValorCapitalEmitido.Size = new System.Drawing.Size(92, 15);
            this.lblValorCapitalEmitido.TabIndex = 294;
            this.lblValorCapitalEmitido.Tag = "3";
            this.lblValorCapitalEmitido.Text = "VALOR_CAPITAL";
            this.lblValorCapitalEmitido.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormularioCapitalSocial
            // 
            this.Caption = "CAPITAL_SOCIAL";
            this.ClientSize = new System.Drawing.Size(810, 821);
            this.Controls.Add(this.lblValorCapitalEmitido);
            this.Controls.Add(this.buttonCapitalSocialSalvar);
            this.Controls.Add(this.groupBoxTitulosConversiveisAcoes);
            this.Controls.Add(this.txtPrazoIntegralizacao);
            this.Controls.Add(this.gridViewCapitalSocial);
            this.Controls.Add(this.grpValorMobiliario);
            this.Controls.Add(this.lblMoedaPreco);
            this.Controls.Add(this.txtPreco);
            this.Controls.Add(this.lblDataAutorizacao);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.lblTipoCapital);
            this.Controls.Add(this.cboEspecieMobiliario);
            this.Controls.Add(this.labelPrazoIntegralizacao);
            this.Name = "FormularioCapitalSocial";
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpValorMobiliario.ResumeLayout(false);
            this.grpValorMobiliario.PerformLayout();
            this.groupBoxCapitalSocialPorClasseAcoes.ResumeLayout(false);
            this.groupBoxCapitalSocialPorClasseAcoes.PerformLayout();
            this.groupBoxTitulosConversiveisAcoes.ResumeLayout(false);
            this.groupBoxTitulosConversiveisAcoes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Código do Designer

        #region Classe do Espelho
        /// <summary>
        /// Espelho do objeto <see cref="Entidades.CapitalSocial"/>
        /// </summary>
        internal class EspelhoCapitalSocial
        {
            /// <summary>
            /// Display row of the main grid: each string property becomes a column, already
            /// formatted by TraduzirEspelho, while the CapitalSocial property holds the entity,
            /// whose column is hidden.
            /// </summary>
            public string TipoCapital
            {
                get { return _tipoCapital; }
                set { _tipoCapital = value; }
            }
            public string DataAprovacao
            {
                get { return _dataAprovacao; }
                set { _dataAprovacao = value; }
            }
            public string ValorCapital
            {
                get { return _valorCapital; }
                set { _valorCapital = value; }
            }
            public string PrazoIntegralizacao
            {
                get { return _prazoIntegralizacao; }
                set { _prazoIntegralizacao = value; }
            }
            public string QtdAcoesOrdinarias
            {
                get { return _qtdAcoesOrdinarias; }
                set { _qtdAcoesOrdinarias = value; }
            }
            public string QtdAcoesPreferenciais
            {
                get { return _qtdAcoesPreferenciais; }
                set { _qtdAcoesPreferenciais = value; }
            }
            public string QtdTotalAcoes
            {
                get { return _qtdTotalAcoes; }
                set { _qtdTotalAcoes = value; }
            }
            public CapitalSocial CapitalSocial
            {
                get { return _capitalSocial; }
                set { _capitalSocial = value; }
            }

            private string _tipoCapital = string.Empty;
            private string _dataAprovacao = string.Empty;
            private string _valorCapital = string.Empty;
            private string _prazoIntegralizacao = string.Empty;
            private string _qtdAcoesOrdinarias = string.Empty;
            private string _qtdAcoesPreferenciais = string.Empty;
            private string _qtdTotalAcoes = string.Empty;
            /// <summary>
            /// A wrapper built without TraduzirEspelho starts with empty strings and a fresh entity
            /// instead of nulls.
            /// </summary>
            private CapitalSocial _capitalSocial = new CapitalSocial();

        }

        /// <summary>
        /// Espelho do objeto <see cref="Entidades.CapitalSocialPorClasse"/>
        /// </summary>
        internal class EspelhoCapitalSocialPorClasse
        {
            /// <summary>
            /// Display row of the class grid: Descricao and Quantidade become the visible columns,
            /// and the wrapped entity is hidden.
            /// </summary>
            public string Descricao
            {
                get { return _descricao; }
                set { _descricao = value; }
            }
            public string Quantidade
            {
                get { return _quantidade; }
                set { _quantidade = value; }
            }
            public CapitalSocialPorClasse CapitalSocialPorClasse
            {
                get { return _capitalSocialPorClasse; }
                set { _capitalSocialPorClasse = value; }
            }

            private string _descricao = string.Empty;
            private string _quantidade = string.Empty;

            /// <summary>
            /// A wrapper built without TraduzirEspelho starts with a fresh entity instead of null.
            /// </summary>
            private CapitalSocialPorClasse _capitalSocialPorClasse = new CapitalSocialPorClasse();

        }
        #endregion ClasseEspelho
    }
}
