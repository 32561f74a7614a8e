/*
 * Edits the rights records of each share class and species for the document selected in the MDI
 * parent, holding one mirror object per record in a BindingList bound to the custom grid. Load
 * builds the document and DireitoClasseEspecieAcaoGerenciador, fills six domain combos that each
 * get an empty item at index 0, loads the grid and shows its first row. Field handlers push each
 * on-screen value into the manager unless _adicionaRegistro is set, and certain combo codes enable
 * or clear dependent text boxes. The grid buttons add, delete or update rows through the manager,
 * and btnSalvar persists through Salvar and rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Formulario da tela Empresas que replica na tela.
    /// </summary>
    public partial class FormularioDireitoClasseEspecieAcaoNovo2 : FormularioBase, IFormulario
    {
        #region [Variáveis de controle]
        /// <summary>
        /// Documento referente a empresa aloanda
        /// </summary>
        private Entidades.Documento _documento = null;

        /// <summary>
        /// Gerenciador para o documento
        /// </summary>
        private DocumentoGerenciador _documentoGerenciador = null;

        /// <summary>
        /// Gerenciador da entidade
        /// </summary>
        private DireitoClasseEspecieAcaoGerenciador _direitoGerenciador = null;

        /// <summary>
        /// BindingList da entidade espelho
        /// </summary>
        private BindingList<DireitoClasseEspecieAcaoEspelho> _bindingListDireitoEspelho =
            new BindingList<DireitoClasseEspecieAcaoEspelho>();

        /// <summary>
        /// armazena o indice que esta selecionado no grid
        /// </summary>
        private int _linhaSelecionada = -1;

        /// <summary>
        /// Variavel de controle que guarda o indice da linha selecionada no 
        /// grid antes de apertar o botao de incluir
        /// </summary>
        private int _linhaSelecionadaAntesIncluir = -1;

        /// <summary>
        /// Verificador para os eventos ficarem inativos enquanto pesquisa o objeto
        /// </summary>;
        private bool _adicionaRegistro = false;

        /// <summary>
        /// Controle de eventos do botao
        /// </summary>;
        private bool _isBotaoSalvar = false;

        /// <summary>
        /// Controle de quando acontece exceção
        /// </summary>
        private bool _houveExcecao = false;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor do Formulario de direitos de cada classe e espécie de ação
        /// </summary>
        public FormularioDireitoClasseEspecieAcaoNovo2()
        {
            // Only builds and wires the designer controls. The document and both managers stay
            // null until Load, because PopularObjetos reads the MDI parent's selected document,
            // and WinForms assigns MdiParent only after the constructor has returned, so moving
            // that setup here would fail.
            InitializeComponent();
        }

        #endregion

        #region Eventos de controle de tela

        /// <summary>
        /// Evento Load do Formulario [Chama métodos principais da tela]
        /// </summary>
        /// <param name="sender">Parâmetro do formulario</param>
        /// <param name="e">Parâmetro de evento</param>
        private void FormularioDireitoClasseEspecieAcaoNovo2_Load(object sender, EventArgs e)
        {
            // Stays true for the whole of Load and is reset by the Shown handler, which WinForms
            // raises after Load completes, so the grid is in its loading state while rows are
            // bound, the first row is selected and the combo handlers run.
            dtgDireitos.EstaCarregando = true;
            // Must come first: every later step calls _direitoGerenciador or reads _documento, and
            // both are null until PopularObjetos creates them, so moving this call down would turn
            // the first manager call into a NullReferenceException.
            PopularObjetos();
            // Both manager flags are raised before the combos are filled and before the combo
            // handlers are invoked below. CarregamentoInicial is lowered again near the end of
            // Load and a second time in the Shown handler.
            _direitoGerenciador.AtribuirPrimeiroAcesso(true);
            _direitoGerenciador.CarregamentoInicial = true;

            // The six combos are filled before LimpaCampos because it sets SelectedIndex = 0 on
            // each one, which throws ArgumentOutOfRangeException on a combo with no items. The
            // string.Empty item that each Popula method inserts at index 0 guarantees that index
            // exists even for an empty domain list.
            PopulaComboEspecieAcao();
            PopulaComboClasseAcaoPreferencial();
            PopulaComboDireitoVoto();
            PopulaComboConversibilidade();
            PopulaComboDireitoReembolsoCapital();
            PopulaComboRestricaoCirculacao();

            // Setting each combo to index 0 raises SelectedIndexChanged wherever the index
            // actually changes; index 0 holds string.Empty, so the handlers take their empty
            // branch, disable the dependent text boxes and, with _adicionaRegistro false, send
            // code 0 to the manager.
            LimpaCampos();
            // Grid loading comes before ConfigurarControles, which enables btnSalvar from
            // _bindingListDireitoEspelho.Count; run in the other order, the count would still be 0
            // and the button would stay disabled even when records exist.
            CarregarGrid();
            ConfigurarControles();
            // The six combo handlers are called directly with the combo itself as sender and null
            // event args, so the dependent enabling and the manager values match the current
            // selections whether or not LimpaCampos raised an event for that combo. Passing null
            // is harmless because none of these handlers reads e.
            cboEspecieAcoesCda_SelectedIndexChanged(cboEspecieAcoesCda, null);
            cboClasseAcao_SelectedIndexChanged(cboClasseAcao, null);
            cboDireitoVoto_SelectedIndexChanged(cboDireitoVoto, null);
            cboConversibilidade_SelectedIndexChanged(cboConversibilidade, null);
            cboDireitoReembolsoCapital_SelectedIndexChanged(cboDireitoReembolsoCapital, null);
            cboRestricaoCirculacao_SelectedIndexChanged(cboRestricaoCirculacao, null);

            // An empty list leaves the grid without a selection; otherwise row 0 is selected so
            // the form opens showing the first stored record rather than blank fields.
            if (_bindingListDireitoEspelho.Count > 0)
            {
                dtgDireitos.SelecionarItem(0);
            }
            // LinhaSelecionada is -1 when the grid has no selected row, and
            // ApresentarDireitoSelecionado indexes the binding list directly, so this guard keeps
            // an empty grid from producing an out-of-range index.
            if (dtgDireitos.LinhaSelecionada > -1)
            {
                ApresentarDireitoSelecionado(dtgDireitos.LinhaSelecionada);
            }
            // Keeps the form's own row index in step with the grid. The delete, include and row
            // handlers later read _linhaSelecionada as the row to act on or to remember before an
            // include.
            _linhaSelecionada = dtgDireitos.LinhaSelecionada;

            // Filling the fields above runs handlers that may have set error icons on values the
            // form wrote itself; they are cleared so the form opens without marks the user did not
            // cause.
            RetiraImagemErro();      
            // Lowered before the delivered-document check that follows; the Shown handler sets the
            // same flag to false again once the form is displayed.
            _direitoGerenciador.CarregamentoInicial = false;
            // existe processo que não pode alterar direto, ai tem que entregar novamente com uma versao.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Aprensenta o dados da entidade selecionada
        /// </summary>
        /// <param name="indice">indice do que foi selecionado no grid</param>
        private void ApresentarDireitoSelecionado(int indice)
        {
            // Clears the form first, then copies the mirror at indice field by field into the
            // controls. indice must be a valid position in _bindingListDireitoEspelho, otherwise
            // the BindingList indexer throws ArgumentOutOfRangeException on the first access
            // below.
            LimpaCampos();
            // Selecting a combo item raises its SelectedIndexChanged handler, which empties and
            // disables the dependent text box for codes other than the enabling one, so each text
            // box is assigned after its combo and ends up holding the stored text instead of the
            // handler's empty string.
            SelecionarComboEspecieAcaoCda(_bindingListDireitoEspelho[indice].CodigoEspecieAcao);
            // Runs after the species combo is set, because choosing a species other than code 2
            // resets the class combo to index 0 and disables it; set in the reverse order, the
            // class selection would be wiped.
            SelecionarComboClasseAcaoPreferencial(_bindingListDireitoEspelho[indice].CodigoClasseAcaoPreferencial);
            // Formats the decimal with the thread's current culture, while
            // txtPercentualTagAlong_Leave parses with Idioma.Cultura. A stored value of 0 shows as
            // "0", the same text the Leave handler writes into an empty box.
            txtPercentualTagAlong.Text = _bindingListDireitoEspelho[indice].PercentualTagAlong.ToString();
            txtTextoDireitoDividendo.Text = _bindingListDireitoEspelho[indice].TextoDireitoDividendo;
            SelecionarComboDireitoVoto(_bindingListDireitoEspelho[indice].IndicadorDireitoVoto);
            txtDescricaoVotoRestrito.Text = _bindingListDireitoEspelho[indice].DescricaoVotoRestrito;
            SelecionarComboConversibilidade(_bindingListDireitoEspelho[indice].IndicadorConversibilidade);
            txtCondicaoConversibilidadeEfeitosCapitalSocial.Text = _bindingListDireitoEspelho[indice].DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;
            SelecionarComboDireitoReembolsoCapital(_bindingListDireitoEspelho[indice].IndicadorDireitoReembolsoCapital);
            txtDescricaoCaracteristicaReembolso.Text = _bindingListDireitoEspelho[indice].DescricaoCaracteristicaReembolsoCapital;
            SelecionarComboRestricaoCirculacao(_bindingListDireitoEspelho[indice].IndicadorRestricaoCirculacao);
            txtDescricaoRestricao.Text = _bindingListDireitoEspelho[indice].DescricaoRestricaoCirculacao;
            txtCondicoesAlteracaoDireitos.Text = _bindingListDireitoEspelho[indice].DescricaoCondicaoAlteracaoDireito;
            txtOutrasCaracteristicas.Text = _bindingListDireitoEspelho[indice].DescricaoOutraCaracteristicaRelevante;

            // Called once the controls show the record, so the manager is told which index is
            // selected after the combo handlers fired above have already sent their codes for this
            // row.
            _direitoGerenciador.SelecionarDireitoClasseEspecieAcao(indice); 
        }

        /// <summary>
        /// Evento Shown do Formulario [Chama métodos de carregamento]
        /// </summary>
        /// <param name="sender">Parâmetro  do Formulario</param>
        /// <param name="e">Parâmetro de evento</param>
        private void FormularioDireitoClasseEspecieAcaoNovo2_Shown(object sender, EventArgs e)
        {
            // Runs once the form is first displayed, after Load has finished; the two flags raised
            // at the start of Load are lowered here, the manager flag for the second time.
            _direitoGerenciador.CarregamentoInicial = false;
            dtgDireitos.EstaCarregando = false;
        }
        #endregion

        #region Carregamento de Dados

        /// <summary>
        /// Método principal para os eventos de carregamento
        /// </summary>
        private void PopularObjetos()
        {
            // A fresh Documento receives only the sequence number of the MDI parent's selected
            // document. The cast throws InvalidCastException if MdiParent is not a FormularioMdi,
            // and a form opened without an MDI parent fails here with NullReferenceException.
            _documento = new Entidades.Documento();
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            // The document manager is keyed by that sequence number and receives this form; the
            // five calls below copy the type, literal version, field version, reference date and
            // delivery protocol from it onto _documento.
            _documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = _documentoGerenciador.RetornarTipoDocumento();
            // Writes through the VersaoLiteral object, so that object must already exist on a new
            // Documento for this assignment to succeed rather than throw NullReferenceException.
            _documento.VersaoLiteral.NumeroVersaoLiteral = _documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = _documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.DataReferenciaDocumento = _documentoGerenciador.RetornarDataReferencia();
            // ProtocoloEntrega is the value that Load and the grid row handler pass to
            // DesabilitarCamposDocumentoEntregue after the fields are filled.
            _documento.ProtocoloEntrega = _documentoGerenciador.RetornarNumeroProtocoloEntrega();
            // The rights manager is created with the same sequence number used for _documento; the
            // grid handlers later pass that number again through AtribuirNumeroSequencialDocumento
            // before deleting or saving rows.
            _direitoGerenciador =
                    new DireitoClasseEspecieAcaoGerenciador(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Método que carrega o grid
        /// </summary>
        private void CarregarGrid()
        {
            // CarregarEntidadesEspelho appends to the current list without clearing it, so a
            // reload must first replace _bindingListDireitoEspelho, as btnSalvar_Click does;
            // ConfigurarGrid then binds whichever list the field holds at that moment.
            CarregarEntidadesEspelho();
            ConfigurarGrid();
        }

        /// <summary>
        /// Método que carrega o BindingList com a entidade espelho
        /// </summary>
        private void CarregarEntidadesEspelho()
        {
            // A null result from the manager adds nothing and leaves the grid empty; a non-null
            // list is converted in its own order, which becomes the row order and therefore the
            // meaning of every row index used later.
            IList<DireitoClasseEspecieAcao> _listaDireitos = _direitoGerenciador.RetornarLista();

            if (_listaDireitos != null)
            {
                DireitoClasseEspecieAcaoEspelho direitoEspelho = null;

                foreach (DireitoClasseEspecieAcao direito in _listaDireitos)
                {
                    // Each record becomes a mirror whose description columns come from manager
                    // lookups. Adding to a BindingList raises ListChanged, so once the list is
                    // bound, new rows appear in the grid without rebinding.
                    direitoEspelho = PreparaEntidadeEspelho(direito);

                    _bindingListDireitoEspelho.Add(direitoEspelho);
                }
            }
        }

        /// <summary>
        /// Preenche um objeto do tipo Espelho
        /// </summary>
        /// <param name="direito">Entidade Principal</param>
        /// <returns>Retorna o objeto do tipo Espelho preenchido</returns>
        private DireitoClasseEspecieAcaoEspelho PreparaEntidadeEspelho(DireitoClasseEspecieAcao direito)
        {
            // Copies every field of the entity and, for each of the six coded fields, fills the
            // matching description: code 0 gives string.Empty without a lookup, any other code is
            // passed to the manager's Selecionar method for that field.
            DireitoClasseEspecieAcaoEspelho direitoEspelho = new DireitoClasseEspecieAcaoEspelho();
            direitoEspelho.NumeroIdentificacaoDireitoEspecieClasse = direito.NumeroIdentificacaoDireitoEspecieClasse;
            direitoEspelho.CodigoEspecieAcao = direito.CodigoEspecieAcao;
            if (direitoEspelho.CodigoEspecieAcao == 0)
            {
                direitoEspelho.DescricaoEspecieAcao = string.Empty;
            }
            else
            {
                // The Int64 code goes through its string form into int.Parse, so a code of 2
                // becomes "2" and then the int 2. A code outside the int range makes int.Parse
                // throw OverflowException, which propagates to the caller.
                direitoEspelho.DescricaoEspecieAcao = 
                    _direitoGerenciador.SelecionarEspecieAcaoOuCda(int.Parse(direitoEspelho.CodigoEspecieAcao.ToString(),
                                                                             Idioma.Cultura));
            }
            direitoEspelho.CodigoClasseAcaoPreferencial = direito.CodigoClasseAcaoPreferencial;
            if (direitoEspelho.CodigoClasseAcaoPreferencial == 0)
            {
                direitoEspelho.DescricaoClasseAcaoPreferencial = string.Empty;
            }
            else
            {
                // Same conversion and lookup as for the species, here for the preferred-class
                // code.
                direitoEspelho.DescricaoClasseAcaoPreferencial = 
                    _direitoGerenciador.SelecionarClasseAcaoPreferencial(int.Parse(direitoEspelho.CodigoClasseAcaoPreferencial.ToString(), 
                                                                                   Idioma.Cultura));
            }
            // The percentage is copied without conversion; ConfigurarGrid shows it in a column
            // aligned to the right.
            direitoEspelho.PercentualTagAlong = direito.PercentualTagAlong ;
            direitoEspelho.TextoDireitoDividendo = direito.TextoDireitoDividendo;
            direitoEspelho.IndicadorDireitoVoto = direito.IndicadorDireitoVoto;
            if (direitoEspelho.IndicadorDireitoVoto == 0)
            {
                direitoEspelho.DescricaoIndicadorDireitoVoto = string.Empty;
            }
            else
            {
                // The vote, convertibility, reimbursement and restriction indicators follow the
                // same rule below: 0 gives an empty description, any other code goes through
                // int.Parse with Idioma.Cultura and the lookup for that field.
                direitoEspelho.DescricaoIndicadorDireitoVoto =
                    _direitoGerenciador.SelecionarDireitoVoto(int.Parse(direitoEspelho.IndicadorDireitoVoto.ToString(), 
                                                                        Idioma.Cultura));
            }
            direitoEspelho.DescricaoVotoRestrito = direito.DescricaoVotoRestrito;
            direitoEspelho.IndicadorConversibilidade = direito.IndicadorConversibilidade;
            if (direitoEspelho.IndicadorConversibilidade == 0)
            {
                direitoEspelho.DescricaoIndicadorConversibilidade = string.Empty;
            }
            else
            {
                direitoEspelho.DescricaoIndicadorConversibilidade =
                    _direitoGerenciador.SelecionarConversibilidade(int.Parse(direitoEspelho.IndicadorConversibilidade.ToString(), 
                                                                             Idioma.Cultura));
            }
            direitoEspelho.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = 
                direito.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;
            direitoEspelho.IndicadorDireitoReembolsoCapital = direito.IndicadorDireitoReembolsoCapital;
            if (direitoEspelho.IndicadorDireitoReembolsoCapital == 0)
            {
                direitoEspelho.DescricaoIndicadorDireitoReembolsoCapital = string.Empty;
            }
            else
            {
                direitoEspelho.DescricaoIndicadorDireitoReembolsoCapital =
                    _direitoGerenciador.SelecionarDireitoReembolsoCapital(int.Parse(direitoEspelho.IndicadorDireitoReembolsoCapital.ToString(),
                                                                                    Idioma.Cultura));
            }
            direitoEspelho.DescricaoCaracteristicaReembolsoCapital = 
                direito.DescricaoCaracteristicaReembolsoCapital;
            direitoEspelho.IndicadorRestricaoCirculacao = direito.IndicadorRestricaoCirculacao;
            if (direitoEspelho.IndicadorRestricaoCirculacao == 0)
            {
                direitoEspelho.DescricaoIndicadorRestricaoCirculacao = string.Empty;
            }
            else
            {
                direitoEspelho.DescricaoIndicadorRestricaoCirculacao =
                    _direitoGerenciador.SelecionarRestricaoCirculacao(int.Parse(direitoEspelho.IndicadorRestricaoCirculacao.ToString(),
                                                                                Idioma.Cultura));
            }
            direitoEspelho.DescricaoRestricaoCirculacao = direito.DescricaoRestricaoCirculacao;
            direitoEspelho.DescricaoCondicaoAlteracaoDireito = direito.DescricaoCondicaoAlteracaoDireito;
            direitoEspelho.DescricaoOutraCaracteristicaRelevante = direito.DescricaoOutraCaracteristicaRelevante;
            // Returns a new mirror on each call. TipoAcaoRealizada is not assigned here, so
            // mirrors built by this method keep the Indefinido value set by the parameterless
            // constructor.
            return direitoEspelho;
        }

        /// <summary>
        /// Configura o grid
        /// </summary>
        private void ConfigurarGrid()
        {
            // Binds the list, then names and hides its columns. Every key in both dictionaries is
            // a property name of DireitoClasseEspecieAcaoEspelho, so renaming a property needs the
            // same change here, and a repeated key makes Dictionary.Add throw ArgumentException.
            dtgDireitos.DataGridDataSource = _bindingListDireitoEspelho;
            Dictionary<string, bool> visibilidade = new Dictionary<string, bool>();
            Dictionary<string, string> cabecalho = new Dictionary<string, string>();
            // Id and code columns are hidden and get their header from LiteralTraduzida with an
            // empty key; the visible description columns take headers from the literal keys
            // written beside them.
            visibilidade.Add("NumeroIdentificacaoDireitoEspecieClasse", false);
            cabecalho.Add("NumeroIdentificacaoDireitoEspecieClasse", LiteralTraduzida("").DescricaoLiteral);
            visibilidade.Add("CodigoEspecieAcao", false);
            cabecalho.Add("CodigoEspecieAcao", LiteralTraduzida("").DescricaoLiteral);
            visibilidade.Add("DescricaoEspecieAcao", true);
            cabecalho.Add("DescricaoEspecieAcao", LiteralTraduzida("D02G22Q01C01S00").DescricaoLiteral);
            visibilidade.Add("CodigoClasseAcaoPreferencial", false);
            cabecalho.Add("CodigoClasseAcaoPreferencial", LiteralTraduzida("").DescricaoLiteral);
            visibilidade.Add("DescricaoClasseAcaoPreferencial", true);
            cabecalho.Add("DescricaoClasseAcaoPreferencial", LiteralTraduzida("D02G22Q01C02S00").DescricaoLiteral);
            visibilidade.Add("PercentualTagAlong", true);
            cabecalho.Add("PercentualTagAlong", LiteralTraduzida("D02G22Q01C03S00").DescricaoLiteral);
            visibilidade.Add("TextoDireitoDividendo", true);
            cabecalho.Add("TextoDireitoDividendo", LiteralTraduzida("D02G22Q01C04S00").DescricaoLiteral);
            visibilidade.Add("IndicadorDireitoVoto", false);
            cabecalho.Add("IndicadorDireitoVoto", LiteralTraduzida("").DescricaoLiteral);
            visibilidade.Add("DescricaoIndicadorDireitoVoto", true);
            cabecalho.Add("DescricaoIndicadorDireitoVoto", LiteralTraduzida("D02G22Q01C05S00").DescricaoLiteral);
            visibilidade.Add("DescricaoVotoRestrito", true);
            cabecalho.Add("DescricaoVotoRestrito", LiteralTraduzida("D02G22Q01C06S00").DescricaoLiteral);
            visibilidade.Add("IndicadorConversibilidade", false);
            cabecalho.Add("IndicadorConversibilidade", LiteralTraduzida("").DescricaoLiteral);
            visibilidade.Add("DescricaoIndicadorConversibilidade", true);
            cabecalho.Add("DescricaoIndicadorConversibilidade", LiteralTraduzida("D02G22Q01C07S00").DescricaoLiteral);
            visibilidade.Add("DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial", true);
            cabecalho.Add("DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial", LiteralTraduzida("D02G22Q01C08S00").DescricaoLiteral);
            visibilidade.Add("IndicadorDireitoReembolsoCapital", false);
            cabecalho.Add("IndicadorDireitoReembolsoCapital", LiteralTraduzida("").DescricaoLiteral);
            visibilidade.Add("DescricaoIndicadorDireitoReembolsoCapital", true);
            cabecalho.Add("DescricaoIndicadorDireitoReembolsoCapital", LiteralTraduzida("D02G22Q01C09S00").DescricaoLiteral);
            visibilidade.Add("DescricaoCaracteristicaReembolsoCapital", true);
            cabecalho.Add("DescricaoCaracteristicaReembolsoCapital", LiteralTraduzida("D02G22Q01C10S00").DescricaoLiteral);
            visibilidade.Add("IndicadorRestricaoCirculacao", false);
            cabecalho.Add("IndicadorRestricaoCirculacao", LiteralTraduzida("").DescricaoLiteral);
            visibilidade.Add("DescricaoIndicadorRestricaoCirculacao", true);
            cabecalho.Add("DescricaoIndicadorRestricaoCirculacao", LiteralTraduzida("D02G22Q01C11S00").DescricaoLiteral);
            visibilidade.Add("DescricaoRestricaoCirculacao", true);
            cabecalho.Add("DescricaoRestricaoCirculacao", LiteralTraduzida("D02G22Q01C12S00").DescricaoLiteral);
            visibilidade.Add("DescricaoCondicaoAlteracaoDireito", true);
            cabecalho.Add("DescricaoCondicaoAlteracaoDireito", LiteralTraduzida("D02G22Q01C13S00").DescricaoLiteral);
            visibilidade.Add("DescricaoOutraCaracteristicaRelevante", true);
            cabecalho.Add("DescricaoOutraCaracteristicaRelevante", LiteralTraduzida("D02G22Q01C14S00").DescricaoLiteral);

            // The action-type column is hidden too, which leaves fourteen visible columns, one for
            // each of the fourteen input fields on the form.
            visibilidade.Add("TipoAcaoRealizada", false);
            cabecalho.Add("TipoAcaoRealizada", LiteralTraduzida("").DescricaoLiteral);
            // Headers are applied first, then column visibility, then the three grid button flags,
            // all passed as true, on the custom grid.
            dtgDireitos.NomearColunas(cabecalho, true);
            dtgDireitos.AjustarVisibilidadeColunas(visibilidade);
            dtgDireitos.AjustarVisibilidadeBotoes(true, true, true);
            // Looks the column up by its name, so a column called PercentualTagAlong must exist
            // after binding; the DataGridViewColumnCollection name indexer returns null when none
            // matches, and setting DefaultCellStyle would then throw NullReferenceException.
            dtgDireitos.DataGridView.Columns["PercentualTagAlong"].DefaultCellStyle.Alignment
                = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Preeenche o combobox com os itens do dominio
        /// </summary>
        private void PopulaComboEspecieAcao()
        {
            // Rebuilds the combo from the manager's domain list: clear, add each DetalheDominio,
            // set display and value members, then insert string.Empty at index 0, which the rest
            // of the form treats as no selection. An empty domain list still leaves that one blank
            // item.
            try
            {
                // A null list from the manager makes listaDetalhe.Count throw
                // NullReferenceException, which the catch below rethrows with its stack intact,
                // out of Load.
                IList<DetalheDominio> listaDetalhe = _direitoGerenciador.ListarEspecieAcaoOuCda();
                cboEspecieAcoesCda.Items.Clear();
                for (int i = 0; i < listaDetalhe.Count; i++)
                {
                    cboEspecieAcoesCda.Items.Add(listaDetalhe[i]);
                }
                cboEspecieAcoesCda.DisplayMember = "DescricaoOpcaoDominio";
                cboEspecieAcoesCda.ValueMember = "CodigoOpcao";
                // Inserted after the domain items so it lands ahead of them at index 0; the
                // SelecionarCombo methods skip it by its empty ToString, and the handlers send 0
                // to the manager when it is chosen.
                cboEspecieAcoesCda.Items.Insert(0, string.Empty);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Preeenche o combobox com os itens do dominio
        /// </summary>
        private void PopulaComboClasseAcaoPreferencial()
        {
            // Same pattern as PopulaComboEspecieAcao, using the manager's preferred-class domain;
            // this combo is enabled by the species handler only when the chosen species code is 2.
            try
            {
                IList<DetalheDominio> listaDetalhe = _direitoGerenciador.ListarClasseAcaoPreferencial();
                cboClasseAcao.Items.Clear();
                for (int i = 0; i < listaDetalhe.Count; i++)
                {
                    cboClasseAcao.Items.Add(listaDetalhe[i]);
                }
                cboClasseAcao.DisplayMember = "DescricaoOpcaoDominio";
                cboClasseAcao.ValueMember = "CodigoOpcao";
                cboClasseAcao.Items.Insert(0, string.Empty);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Preeenche o combobox com os itens do dominio
        /// </summary>
        private void PopulaComboDireitoVoto()
        {
            // Same pattern for the vote domain; the vote handler enables txtDescricaoVotoRestrito
            // only for option code 3.
            try
            {
                IList<DetalheDominio> listaDetalhe = _direitoGerenciador.ListarDireitoVoto();
                cboDireitoVoto.Items.Clear();
                for (int i = 0; i < listaDetalhe.Count; i++)
                {
                    cboDireitoVoto.Items.Add(listaDetalhe[i]);
                }
                cboDireitoVoto.DisplayMember = "DescricaoOpcaoDominio";
                cboDireitoVoto.ValueMember = "CodigoOpcao";
                cboDireitoVoto.Items.Insert(0, string.Empty);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Preeenche o combobox com os itens do dominio
        /// </summary>
        private void PopulaComboConversibilidade()
        {
            // Same pattern for convertibility; option code 1 is the one that enables the
            // conversion-condition text box.
            try
            {
                IList<DetalheDominio> listaDetalhe = _direitoGerenciador.ListarConversibilidade();
                cboConversibilidade.Items.Clear();
                for (int i = 0; i < listaDetalhe.Count; i++)
                {
                    cboConversibilidade.Items.Add(listaDetalhe[i]);
                }
                cboConversibilidade.DisplayMember = "DescricaoOpcaoDominio";
                cboConversibilidade.ValueMember = "CodigoOpcao";
                cboConversibilidade.Items.Insert(0, string.Empty);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Preeenche o combobox com os itens do dominio
        /// </summary>
        private void PopulaComboDireitoReembolsoCapital()
        {
            // Same pattern for capital reimbursement; option code 1 enables
            // txtDescricaoCaracteristicaReembolso.
            try
            {
                IList<DetalheDominio> listaDetalhe = _direitoGerenciador.ListarDireitoReembolsoCapital();
                cboDireitoReembolsoCapital.Items.Clear();
                for (int i = 0; i < listaDetalhe.Count; i++)
                {
                    cboDireitoReembolsoCapital.Items.Add(listaDetalhe[i]);
                }
                cboDireitoReembolsoCapital.DisplayMember = "DescricaoOpcaoDominio";
                cboDireitoReembolsoCapital.ValueMember = "CodigoOpcao";
                cboDireitoReembolsoCapital.Items.Insert(0, string.Empty);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Preeenche o combobox com os itens do dominio
        /// </summary>
        private void PopulaComboRestricaoCirculacao()
        {
            // Same pattern for circulation restriction; option code 1 enables
            // txtDescricaoRestricao.
            try
            {
                IList<DetalheDominio> listaDetalhe = _direitoGerenciador.ListarRestricaoCirculacao();
                cboRestricaoCirculacao.Items.Clear();
                for (int i = 0; i < listaDetalhe.Count; i++)
                {
                    cboRestricaoCirculacao.Items.Add(listaDetalhe[i]);
                }
                cboRestricaoCirculacao.DisplayMember = "DescricaoOpcaoDominio";
                cboRestricaoCirculacao.ValueMember = "CodigoOpcao";
                cboRestricaoCirculacao.Items.Insert(0, string.Empty);
            }
            catch (Exception) { throw; }
        }    
        #endregion

        #region [Métodos de Controles de Tela]

        /// <summary>
        /// Configura os campos do formulario de acordo com a tabela do DB.
        /// </summary>
        private void ConfigurarControles()
        {
            // Loads the field resources for the document's type, literal version and field
            // version, then gives each label and the save button its translated text and, for the
            // labels, a tooltip with the full description.
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = null;
            int tipoDocumento = 0;
            int versaoLiteral = 0;
            int versaoGrupoQuadroCampo = 0;

            tipoDocumento = _documento.CodigoTipoDocumento;
            versaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            versaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
            // Called with the three numbers taken from _documento before any RetornarResource
            // lookup in this method.
            ListarResources(tipoDocumento, versaoLiteral, versaoGrupoQuadroCampo);
          
            // ESPECIE_DE_ACOES_OU_CDA
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // The lookup tag is built by Funcoes.RetornarTagCampo from the document type, the MDI
            // form's static group and quadro orders and the label's designer Tag, "1" for this
            // label; a label whose Tag were null would throw NullReferenceException at
            // Tag.ToString().
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          lblEspecieAcaoCda.Tag.ToString()));
            // DescricaoLiteral becomes the label text and DescricaoCompletaLiteral its tooltip, so
            // a short label can carry a longer description on hover.
            lblEspecieAcaoCda.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblEspecieAcaoCda, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
           
            // CLASSE_ACAO_PREFERENCIAL
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // The class label repeats the lookup with its designer Tag "2"; each block below does
            // the same with its own label's Tag, replacing the designer placeholder text.
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          lblClasseAcao.Tag.ToString()));
            lblClasseAcao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblClasseAcao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
           
            // DE_TAG_ALONG
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // The tag-along label's Tag is "3". The red "(%)" label beside it, with Tag "1_1_4_5",
            // gets no lookup here and keeps its designer text.
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          lblPercentual.Tag.ToString()));
            lblPercentual.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPercentual, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            // DIREITO_A_DIVIDENDOS
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Dividend label, designer Tag "4".
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          lblDireitoDividendo.Tag.ToString()));
            lblDireitoDividendo.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDireitoDividendo, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            //DIREITO_VOTO
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Vote label, designer Tag "5".
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          lblDireitoVoto.Tag.ToString()));
            lblDireitoVoto.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDireitoVoto, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
           
            //DESCRICAO_DE_VOTO_RESTRITO
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Restricted-vote description label, designer Tag "6".
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          lblDescricaoVotoRestrito.Tag.ToString()));
            lblDescricaoVotoRestrito.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoVotoRestrito, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            
            //CONVERSIBILIDADE
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Convertibility label, designer Tag "7".
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          lblConversibilidade.Tag.ToString()));
            lblConversibilidade.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblConversibilidade, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            
            //CONDICAO_DA_CONVERSIBILIDADE_E_EFEITOS_SOBRE_O_CAPITAL_SOCIAL
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Conversion-condition label, designer Tag "8".
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          lblCondicaoConversibilidadeEfeitoCapitalSocial.Tag.ToString()));
            lblCondicaoConversibilidadeEfeitoCapitalSocial.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCondicaoConversibilidadeEfeitoCapitalSocial, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
           
            //DIREITO_A_REEMBOLSO_DE_CAPITAL
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Reimbursement label, designer Tag "9".
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          lblDireitoReembolsoCapital.Tag.ToString()));
            lblDireitoReembolsoCapital.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDireitoReembolsoCapital, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
           
            //DESCRICAO_DAS_CARACTERISTICAS_DO_REEMBOLSO_DE_CAPITAL
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Reimbursement description label, designer Tag "10".
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          lblDescricaoCaracteristicasReembolso.Tag.ToString()));
            lblDescricaoCaracteristicasReembolso.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoCaracteristicasReembolso, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
           
            //RESTRICAO_A_CIRCULACAO
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Restriction label, designer Tag "11".
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          lblRestricaoCirculacao.Tag.ToString()));
            lblRestricaoCirculacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblRestricaoCirculacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            
            //DESCRICAO_DA_RESTRICAO
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Restriction description label, designer Tag "12".
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          lblDescricaoRestricao.Tag.ToString()));
            lblDescricaoRestricao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoRestricao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            
            //CONDICOES_PARA_ALTERACAO_DOS_DIREITOS_ASSEGURADOS_POR_TAIS_VALORES_MOBILIARIOS
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Rights-change conditions label, designer Tag "13".
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          lblCondicoesAlteracaoDireitos.Tag.ToString()));
            lblCondicoesAlteracaoDireitos.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCondicoesAlteracaoDireitos, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            
            //OUTRAS_CARACTERISTICAS_RELEVANTES
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Other-characteristics label, designer Tag "14".
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          lblOutrasCaracteristicas.Tag.ToString()));
            lblOutrasCaracteristicas.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblOutrasCaracteristicas, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            //SALVAR
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // The save button's designer Tag "15" is used the same way, but only its text is set;
            // buttons get no tooltip here.
            tituloGrupoQuadroCampo =
                RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                          FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                          FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                          btnSalvar.Tag.ToString()));
            btnSalvar.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            // btnSalvar starts enabled only when records were loaded; a document with no records
            // opens with it disabled, as the designer left it.
            if (_bindingListDireitoEspelho.Count > 0)
            {
                btnSalvar.Enabled = true;
            }
            else
            {
                btnSalvar.Enabled = false;
            }
        }

        /// <summary>
        /// Seleciona na combo a ESPECIE DE AÇÕES(ON,PN) OU CDA
        /// </summary>
        /// <param name="codigo">Código a ser selecionado</param>
        private void SelecionarComboEspecieAcaoCda(Int64 codigo)
        {
            // Scans the combo for the item whose Dominio.CodigoOpcao equals codigo and selects the
            // first match, which raises SelectedIndexChanged. With items "", A(1), B(2) and codigo
            // 2, index 0 is skipped, A fails and B is selected. A code with no matching item
            // leaves the selection as it was.
            if (codigo != 0)
            {
                for (int i = 0; i < cboEspecieAcoesCda.Items.Count; i++)
                {
                    // The blank item is recognised by its empty ToString and skipped, so the
                    // DetalheDominio cast below is not applied to that string.
                    if (!string.IsNullOrEmpty(cboEspecieAcoesCda.Items[i].ToString()))
                    {
                        DetalheDominio item = (DetalheDominio)cboEspecieAcoesCda.Items[i];
                        if (item.Dominio.CodigoOpcao == codigo)
                        {
                            cboEspecieAcoesCda.SelectedItem = item;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Code 0 skips the scan; ApresentarDireitoSelecionado calls LimpaCampos
                // beforehand, so when reached from there the combo already sits on the blank item.
                cboEspecieAcoesCda.SelectedItem = 0;
            }
        }

        /// <summary>
        /// Seleciona na combo a CLASSE DE AÇÕES PREFERENCIAIS
        /// </summary>
        /// <param name="codigo">Código a ser selecionado</param>
        private void SelecionarComboClasseAcaoPreferencial(Int64 codigo)
        {
            // Same search as SelecionarComboEspecieAcaoCda for the class combo; it runs after the
            // species combo is set, because a species other than code 2 resets this combo to index
            // 0.
            if (codigo != 0)
            {
                for (int i = 0; i < cboClasseAcao.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cboClasseAcao.Items[i].ToString()))
                    {
                        DetalheDominio item = (DetalheDominio)cboClasseAcao.Items[i];
                        if (item.Dominio.CodigoOpcao == codigo)
                        {
                            cboClasseAcao.SelectedItem = item;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboClasseAcao.SelectedItem = 0;
            }
        }

        /// <summary>
        /// Seleciona na combo o DIREITO DE VOTO
        /// </summary>
        /// <param name="codigo">Código a ser selecionado</param>
        private void SelecionarComboDireitoVoto(Int64 codigo)
        {
            // Vote combo search; selecting the item runs cboDireitoVoto_SelectedIndexChanged,
            // which decides whether txtDescricaoVotoRestrito is enabled before its text is
            // assigned.
            if (codigo != 0)
            {
                for (int i = 0; i < cboDireitoVoto.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cboDireitoVoto.Items[i].ToString()))
                    {
                        DetalheDominio item = (DetalheDominio)cboDireitoVoto.Items[i];
                        if (item.Dominio.CodigoOpcao == codigo)
                        {
                            cboDireitoVoto.SelectedItem = item;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboDireitoVoto.SelectedItem = 0;
            }
        }

        /// <summary>
        /// Seleciona na combo a CONVERSIBILIDADE
        /// </summary>
        /// <param name="codigo">Código a ser selecionado</param>
        private void SelecionarComboConversibilidade(Int64 codigo)
        {
            // Convertibility search with the same matching rule; the resulting selection decides
            // whether the conversion-condition box is enabled.
            if (codigo != 0)
            {
                for (int i = 0; i < cboConversibilidade.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cboConversibilidade.Items[i].ToString()))
                    {
                        DetalheDominio item = (DetalheDominio)cboConversibilidade.Items[i];
                        if (item.Dominio.CodigoOpcao == codigo)
                        {
                            cboConversibilidade.SelectedItem = item;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboConversibilidade.SelectedItem = 0;
            }
        }

        /// <summary>
        /// Seleciona na combo o REEMBOLSO DE CAPITAL
        /// </summary>
        /// <param name="codigo">Código a ser selecionado</param>
        private void SelecionarComboDireitoReembolsoCapital(Int64 codigo)
        {
            // Reimbursement search with the same matching rule; the selection decides whether
            // txtDescricaoCaracteristicaReembolso is enabled.
            if (codigo != 0)
            {
                for (int i = 0; i < cboDireitoReembolsoCapital.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cboDireitoReembolsoCapital.Items[i].ToString()))
                    {
                        DetalheDominio item = (DetalheDominio)cboDireitoReembolsoCapital.Items[i];
                        if (item.Dominio.CodigoOpcao == codigo)
                        {
                            cboDireitoReembolsoCapital.SelectedItem = item;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboDireitoReembolsoCapital.SelectedItem = 0;
            }
        }

        /// <summary>
        /// Seleciona na combo a RESTRIÇÃO A CIRCULAÇÃO
        /// </summary>
        /// <param name="codigo">Código a ser selecionado</param>
        private void SelecionarComboRestricaoCirculacao(Int64 codigo)
        {
            // Restriction search with the same matching rule; code 0 relies on an earlier
            // LimpaCampos for the blank selection.
            if (codigo != 0)
            {
                for (int i = 0; i < cboRestricaoCirculacao.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cboRestricaoCirculacao.Items[i].ToString()))
                    {
                        DetalheDominio item = (DetalheDominio)cboRestricaoCirculacao.Items[i];
                        if (item.Dominio.CodigoOpcao == codigo)
                        {
                            cboRestricaoCirculacao.SelectedItem = item;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboRestricaoCirculacao.SelectedItem = 0;
            }
        }

        /// <summary>
        /// Método responsável por limpar campos da tela
        /// </summary>
        private void LimpaCampos()
        {
            // Resets every input. Combos go to the blank item, which raises their
            // SelectedIndexChanged handlers, disables the dependent boxes and, unless
            // _adicionaRegistro is set, sends 0 for each code; text boxes get string.Empty, which
            // raises no Leave, so text values reach the manager only through the Leave handlers or
            // PreencheObjeto.
            cboEspecieAcoesCda.SelectedIndex = 0;
            cboClasseAcao.SelectedIndex = 0;
            txtPercentualTagAlong.Text = string.Empty;
            txtTextoDireitoDividendo.Text = string.Empty;
            cboDireitoVoto.SelectedIndex = 0;
            txtDescricaoVotoRestrito.Text = string.Empty;
            cboConversibilidade.SelectedIndex = 0;
            txtCondicaoConversibilidadeEfeitosCapitalSocial.Text = string.Empty;
            cboDireitoReembolsoCapital.SelectedIndex = 0;
            txtDescricaoCaracteristicaReembolso.Text = string.Empty;
            cboRestricaoCirculacao.SelectedIndex = 0;
            txtDescricaoRestricao.Text = string.Empty;
            txtCondicoesAlteracaoDireitos.Text = string.Empty;
            txtOutrasCaracteristicas.Text = string.Empty;
        }

        /// <summary>
        /// Método para Limpar a imagem de erro ao sair do componente
        /// </summary>
        private void RetiraImagemErro()
        {
            // ErrorProvider.SetError with an empty string removes the icon; the fourteen input
            // controls are listed, while the grid and btnSalvar are left untouched.
            ProvedorErro.SetError(cboEspecieAcoesCda, string.Empty);
            ProvedorErro.SetError(cboClasseAcao, string.Empty);
            ProvedorErro.SetError(txtPercentualTagAlong, string.Empty);
            ProvedorErro.SetError(txtTextoDireitoDividendo, string.Empty);
            ProvedorErro.SetError(cboDireitoVoto, string.Empty);
            ProvedorErro.SetError(txtDescricaoVotoRestrito, string.Empty);
            ProvedorErro.SetError(cboConversibilidade, string.Empty);
            ProvedorErro.SetError(txtCondicaoConversibilidadeEfeitosCapitalSocial, string.Empty);
            ProvedorErro.SetError(cboDireitoReembolsoCapital, string.Empty);
            ProvedorErro.SetError(txtDescricaoCaracteristicaReembolso, string.Empty);
            ProvedorErro.SetError(cboRestricaoCirculacao, string.Empty);
            ProvedorErro.SetError(txtDescricaoRestricao, string.Empty);
            ProvedorErro.SetError(txtCondicoesAlteracaoDireitos, string.Empty);
            ProvedorErro.SetError(txtOutrasCaracteristicas, string.Empty);
        }

        /// <summary>
        /// Preenche os componentes da tela (Formulario) [levando em considereação qual o indice selecionado]
        /// </summary>
        private void PreehcherCampos()
        {
            // With no row remembered but a non-empty list, row 0 is taken; with an empty list and
            // -1 the method does nothing and the fields keep their current values.
            if (_linhaSelecionada == -1)
            {
                if (_bindingListDireitoEspelho.Count > 0)
                {
                    _linhaSelecionada = 0;
                }
            }
            if (_linhaSelecionada > -1)
            {
                // The manager is given the index before the fields are refilled, so the combo
                // handlers fired by ApresentarDireitoSelecionado send their codes while that index
                // is set.
                _direitoGerenciador.AtribuirIndexDireitoClasseEspecieAcao(_linhaSelecionada);

                LimpaCampos();

                ApresentarDireitoSelecionado(_linhaSelecionada);
                RetiraImagemErro();
            }
        }

        /// <summary>
        /// Preenche a entidade com os valores da tela (Formulario)    
        /// </summary>
        private void PreencheObjeto()
        {
            // Pushes every on-screen value to the manager in layout order by calling the field
            // handlers directly: combos through SelectedIndexChanged, which also reapplies the
            // dependent enabling, and text boxes through Leave, where an empty tag-along box
            // becomes "0". Invalid values end up as error icons, because each handler catches its
            // own exceptions.
            cboEspecieAcoesCda_SelectedIndexChanged(cboEspecieAcoesCda, null);
            cboClasseAcao_SelectedIndexChanged(cboClasseAcao, null);
            txtPercentualTagAlong_Leave(txtPercentualTagAlong, null);
            txtTextoDireitoDividendo_Leave(txtTextoDireitoDividendo, null);
            cboDireitoVoto_SelectedIndexChanged(cboDireitoVoto, null);
            txtDescricaoVotoRestrito_Leave(txtDescricaoVotoRestrito, null);
            cboConversibilidade_SelectedIndexChanged(cboConversibilidade, null);
            txtCondicaoConversibilidadeEfeitosCapitalSocial_Leave(txtCondicaoConversibilidadeEfeitosCapitalSocial, null);
            cboDireitoReembolsoCapital_SelectedIndexChanged(cboDireitoReembolsoCapital, null);
            txtDescricaoCaracteristicaReembolso_Leave(txtDescricaoCaracteristicaReembolso, null);
            cboRestricaoCirculacao_SelectedIndexChanged(cboRestricaoCirculacao, null);
            txtDescricaoRestricao_Leave(txtDescricaoRestricao, null);
            txtCondicoesAlteracaoDireitos_Leave(txtCondicoesAlteracaoDireitos, null);
            txtOutrasCaracteristicas_Leave(txtOutrasCaracteristicas, null);
        }
        #endregion

        #region Handles

        #region ESPECIE DE ACOES CDA

        /// <summary>
        /// Evento SelectedIndexChanged do ComboBox cboEspecieAcoesCda
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboEspecieAcoesCda_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Casts sender to ComboBox, so a direct call must pass the combo itself; the combo's
            // error is cleared before the new value is checked.
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);
            try
            {
                // With no item selected SelectedItem is null and this call throws; the general
                // catch below shows that exception's message on the combo. The blank item at index
                // 0 gives an empty string and takes the else branch.
                if (cbo.SelectedItem.ToString() != "")
                {
                    // Species code 2 enables the class combo; any other code, and the blank item,
                    // reset it to index 0 and disable it. That reset raises
                    // cboClasseAcao_SelectedIndexChanged, which sends class 0 to the manager
                    // unless _adicionaRegistro is set.
                    if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() == "2")
                    {
                        cboClasseAcao.Enabled = true;
                    }
                    else
                    {
                        cboClasseAcao.SelectedIndex = 0;
                        cboClasseAcao.Enabled = false;
                    }
                }
                else
                {
                    cboClasseAcao.SelectedIndex = 0;
                    cboClasseAcao.Enabled = false;
                }
                // Manager updates are skipped while _adicionaRegistro is true, which
                // dtgDireitos_BotaoIncluirClick sets around LimpaCampos so the blanking of the
                // fields sends nothing to the manager; the enabling logic above still runs.
                if (!_adicionaRegistro)
                {
                    // Only an index above 0 with a non-null item counts as a choice; -1 and the
                    // blank item send 0.
                    if (cbo.SelectedIndex != -1 && cbo.SelectedIndex != 0 && cbo.SelectedItem != null)
                    {
                        // Codes are compared as strings so an unchanged choice is not resent: an
                        // item code of 2 against a manager value of 2 gives "2" == "2" and no
                        // call.
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                            _direitoGerenciador.RetornarCodigoEspecieAcao().ToString())
                        {
                            // The code is converted by long.Parse of its string with
                            // Idioma.Cultura; any exception from parsing or from the manager lands
                            // in the catches below.
                            _direitoGerenciador.AtribuirCodigoEspecieAcao(
                               long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(),
                                          Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _direitoGerenciador.AtribuirCodigoEspecieAcao(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                // A ValorInvalidoExcecao message is treated as a literal key and translated before
                // display; any other exception shows its raw Message on the combo.
                ProvedorErro.SetError(cbo, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        /// Evento Leave do ComboBox cboEspecieAcoesCda
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboEspecieAcoesCda_Leave(object sender, EventArgs e)
        {
            // Same manager update as the SelectedIndexChanged handler, without the class-combo
            // enabling, run when focus leaves the combo.
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex != -1 && cbo.SelectedIndex != 0 && cbo.SelectedItem != null)
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                            _direitoGerenciador.RetornarCodigoEspecieAcao().ToString())
                        {
                            _direitoGerenciador.AtribuirCodigoEspecieAcao(
                               long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(),
                                          Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _direitoGerenciador.AtribuirCodigoEspecieAcao(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do ComboBox cboEspecieAcoesCda
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboEspecieAcoesCda_Validated(object sender, EventArgs e)
        {
            // Re-runs the full SelectedIndexChanged handler only when the displayed code differs
            // from the manager's; the blank item has empty Text and is excluded, which keeps the
            // string item away from the DetalheDominio cast.
            ComboBox cbo = (ComboBox)sender;
            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                    _direitoGerenciador.RetornarCodigoEspecieAcao().ToString())
                {
                    cboEspecieAcoesCda_SelectedIndexChanged(sender, e);
                }
            }
        }
        #endregion

        #region CLASSE DE ACOES PREFERENCIAL

        /// <summary>
        /// Evento SelectedIndexChanged do ComboBox cboClasseAcao
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboClasseAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing on the form depends on the class choice; the handler clears the combo's
            // error and sends the selected code, or 0 for the blank item, to the manager.
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex != -1 && cbo.SelectedIndex != 0 && cbo.SelectedItem != null)
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                            _direitoGerenciador.RetornarCodigoClasseAcaoPreferencial().ToString())
                        {
                            _direitoGerenciador.AtribuirCodigoClasseAcaoPreferencial(
                               long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(),
                                          Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _direitoGerenciador.AtribuirCodigoClasseAcaoPreferencial(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        /// Evento Leave do ComboBox cboClasseAcao
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboClasseAcao_Leave(object sender, EventArgs e)
        {
            // Focus-leave counterpart of the class handler, with the same update rule.
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex != -1 && cbo.SelectedIndex != 0 && cbo.SelectedItem != null)
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                            _direitoGerenciador.RetornarCodigoClasseAcaoPreferencial().ToString())
                        {
                            _direitoGerenciador.AtribuirCodigoClasseAcaoPreferencial(
                               long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(),
                                          Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _direitoGerenciador.AtribuirCodigoClasseAcaoPreferencial(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do ComboBox cboClasseAcao
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboClasseAcao_Validated(object sender, EventArgs e)
        {
            // Same check as cboEspecieAcoesCda_Validated, against the manager's class code.
            ComboBox cbo = (ComboBox)sender;
            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                    _direitoGerenciador.RetornarCodigoClasseAcaoPreferencial().ToString())
                {
                    cboClasseAcao_SelectedIndexChanged(sender, e);
                }
            }
        }
        #endregion

        #region PERCENTUAL DE TAG ALONG

        /// <summary>
        /// Evento Leave do txtPercentualTagAlong
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtPercentualTagAlong_Leave(object sender, EventArgs e)
        {
            // Casts sender to TextBoxPorcentagem; an empty box is rewritten to "0" before parsing,
            // so clearing the field stores 0 rather than raising a parse error.
            TextBoxPorcentagem txt = (TextBoxPorcentagem)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        txt.Text = "0";
                    }
                    // Decimal.Parse uses Idioma.Cultura, so under a culture with a comma decimal
                    // separator "12,5" gives 12.5; text that does not parse raises
                    // FormatException, which the general catch shows on the box.
                    _direitoGerenciador.AtribuirPercentualTagAlong(
                         Decimal.Parse(txt.Text, Idioma.Cultura));
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do  txtPercentualTagAlong
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtPercentualTagAlong_Validated(object sender, EventArgs e)
        {
            // Also turns an empty box into "0", then compares the text with the manager's value
            // converted by ToString, and calls the Leave handler only when the two strings differ.
            TextBoxPorcentagem txt = (TextBoxPorcentagem)sender;
            if (string.IsNullOrEmpty(txt.Text))
            {
                txt.Text = "0";
            }
            string valor = txt.Text;
            double porcentagem;
            Double.TryParse(valor, System.Globalization.NumberStyles.Number, Idioma.Cultura, out porcentagem);
            // The comparison is textual, so any formatting difference between the box and the
            // manager's value triggers the Leave handler, which parses the text again and resends
            // the number.
            if (txt.Text != _direitoGerenciador.RetornarPercentualTagAlong().ToString())
            {
                txtPercentualTagAlong_Leave(sender, e);
            }
        }
        #endregion

        #region TEXTO DIREITO A DIVIDENDOS / VOTO / CONVERSIBILIDADE

        /// <summary>
        /// Evento Leave do txtTextoDireitoDividendo
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtTextoDireitoDividendo_Leave(object sender, EventArgs e)
        {
            // Sends the text exactly as typed, an empty string included; the designer's MaxLength
            // of 1000 bounds what the user can type.
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _direitoGerenciador.AtribuirTextoDireitoDividendo(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do txtTextoDireitoDividendo
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtTextoDireitoDividendo_Validated(object sender, EventArgs e)
        {
            // Validated follows Leave in WinForms focus order, so after a normal exit the manager
            // normally already holds the text; the Leave handler runs again only when the two
            // differ.
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            if (txt.Text != _direitoGerenciador.RetornarTextoDireitoDividendo())
            {
                txtTextoDireitoDividendo_Leave(sender, e);
            }
        }
        #endregion

        #region TIPO DE DIREITO DE VOTO

        /// <summary>
        /// Evento SelectedIndexChanged do ComboBox cboDireitoVoto
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboDireitoVoto_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Casts sender to ComboBox and clears its error; as in the species handler, a null
            // SelectedItem makes the ToString call below throw into the general catch.
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);
            try
            {
                if (cbo.SelectedItem.ToString() != "")
                {
                    // Vote option code 3 enables txtDescricaoVotoRestrito; any other code and the
                    // blank item clear it, disable it and remove its error icon. Setting Text
                    // raises no Leave, so the cleared description reaches the manager only when
                    // txtDescricaoVotoRestrito_Leave runs, for example through PreencheObjeto.
                    if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() == "3")
                    {
                        txtDescricaoVotoRestrito.Enabled = true;
                    }
                    else
                    {
                        txtDescricaoVotoRestrito.Text = string.Empty;
                        txtDescricaoVotoRestrito.Enabled = false;
                        ProvedorErro.SetError(txtDescricaoVotoRestrito, string.Empty);
                    }
                }
                else
                {
                    txtDescricaoVotoRestrito.Text = string.Empty;
                    txtDescricaoVotoRestrito.Enabled = false;
                    ProvedorErro.SetError(txtDescricaoVotoRestrito, string.Empty);
                }
                // The manager update follows the same rule as the species combo: codes above index
                // 0 are sent when they differ as strings, and the blank item sends 0.
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex != -1 && cbo.SelectedIndex != 0 && cbo.SelectedItem != null)
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                            _direitoGerenciador.RetornarIndicadorDireitoVoto().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorDireitoVoto(
                               long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(),
                                          Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _direitoGerenciador.AtribuirIndicadorDireitoVoto(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        /// Evento Leave do ComboBox cboDireitoVoto
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboDireitoVoto_Leave(object sender, EventArgs e)
        {
            // Leave counterpart with the same update rule, without touching
            // txtDescricaoVotoRestrito.
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex != -1 && cbo.SelectedIndex != 0 && cbo.SelectedItem != null)
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                            _direitoGerenciador.RetornarIndicadorDireitoVoto().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorDireitoVoto(
                               long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(),
                                          Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _direitoGerenciador.AtribuirIndicadorDireitoVoto(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do ComboBox cboDireitoVoto
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboDireitoVoto_Validated(object sender, EventArgs e)
        {
            // Calls the SelectedIndexChanged handler, including its enabling logic, when the
            // displayed vote code differs from the manager's.
            ComboBox cbo = (ComboBox)sender;
            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                    _direitoGerenciador.RetornarIndicadorDireitoVoto().ToString())
                {
                    cboDireitoVoto_SelectedIndexChanged(sender, e);
                }
            }
        }
        #endregion

        #region DESCRICAO DE VOTO RESTRITO / CONDICAO DE CONVERSIBILIDADE E EFEITOS SOBRE O CAPITAL SOCIAL / CARACTERISTICAS DO REEMBOLSO DE CAPITAL

        /// <summary>
        /// Evento Leave do txtDescricaoVotoRestrito
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtDescricaoVotoRestrito_Leave(object sender, EventArgs e)
        {
            // Sends the restricted-vote description as typed; the vote handler keeps this box
            // disabled and empty unless vote option 3 is chosen.
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _direitoGerenciador.AtribuirDescricaoVotoRestrito(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do txtDescricaoVotoRestrito
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtDescricaoVotoRestrito_Validated(object sender, EventArgs e)
        {
            // Resends only when the text differs from the manager's description.
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            if (txt.Text != _direitoGerenciador.RetornarDescricaoVotoRestrito())
            {
                txtDescricaoVotoRestrito_Leave(sender, e);
            }
        }
        #endregion

        #region INDICADOR CONVERSIBILIDADE

        /// <summary>
        /// Evento SelectedIndexChanged do ComboBox cboConversibilidade
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboConversibilidade_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);
            try
            {
                if (cbo.SelectedItem.ToString() != "")
                {
                    // Convertibility option code 1 enables the conversion-condition box; any other
                    // code or the blank item empties and disables it and clears its error, without
                    // calling its Leave handler.
                    if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() == "1")
                    {
                        txtCondicaoConversibilidadeEfeitosCapitalSocial.Enabled = true;
                    }
                    else
                    {
                        txtCondicaoConversibilidadeEfeitosCapitalSocial.Text = string.Empty;
                        txtCondicaoConversibilidadeEfeitosCapitalSocial.Enabled = false;
                        ProvedorErro.SetError(txtCondicaoConversibilidadeEfeitosCapitalSocial, string.Empty);
                    }
                }
                else
                {
                    txtCondicaoConversibilidadeEfeitosCapitalSocial.Text = string.Empty;
                    txtCondicaoConversibilidadeEfeitosCapitalSocial.Enabled = false;
                    ProvedorErro.SetError(txtCondicaoConversibilidadeEfeitosCapitalSocial, string.Empty);
                }
                // Same string comparison before resending the convertibility code; the blank item
                // sends 0.
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex != -1 && cbo.SelectedIndex != 0 && cbo.SelectedItem != null)
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                            _direitoGerenciador.RetornarIndicadorConversibilidade().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorConversibilidade(
                               long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(),
                                          Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _direitoGerenciador.AtribuirIndicadorConversibilidade(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        /// Evento Leave do ComboBox cboConversibilidade
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboConversibilidade_Leave(object sender, EventArgs e)
        {
            // Leave counterpart for convertibility, with the shared update rule.
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex != -1 && cbo.SelectedIndex != 0 && cbo.SelectedItem != null)
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                            _direitoGerenciador.RetornarIndicadorConversibilidade().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorConversibilidade(
                               long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(),
                                          Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _direitoGerenciador.AtribuirIndicadorConversibilidade(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do ComboBox cboConversibilidade
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboConversibilidade_Validated(object sender, EventArgs e)
        {
            // Re-runs SelectedIndexChanged only for a non-blank selection whose code differs from
            // the manager's.
            ComboBox cbo = (ComboBox)sender;
            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                    _direitoGerenciador.RetornarIndicadorConversibilidade().ToString())
                {
                    cboConversibilidade_SelectedIndexChanged(sender, e);
                }
            }
        }
        #endregion

        #region DESCRICAO CONDICAO DE CONVERSIBILIDADE E EFEITOS SOBRE O CAPITAL SOCIAL

        /// <summary>
        /// Evento Leave do txtCondicaoConversibilidadeEfeitosCapitalSocial
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtCondicaoConversibilidadeEfeitosCapitalSocial_Leave(object sender, EventArgs e)
        {
            // Sends the conversion-condition text as typed while _adicionaRegistro is false.
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _direitoGerenciador.AtribuirDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do txtCondicaoConversibilidadeEfeitosCapitalSocial
        /// </summary>
        /// <param name="sender">Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtCondicaoConversibilidadeEfeitosCapitalSocial_Validated(object sender, EventArgs e)
        {
            // Resend check against the manager's conversion-condition text.
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            if (txt.Text != _direitoGerenciador.RetornarDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial())
            {
                txtCondicaoConversibilidadeEfeitosCapitalSocial_Leave(sender, e);
            }
        }
        #endregion

        #region INDICADOR DIREITO A REEMBOLSO DE CAPITAL

        /// <summary>
        /// Evento SelectedIndexChanged do ComboBox cboDireitoReembolsoCapital
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboDireitoReembolsoCapital_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);
            try
            {
                if (cbo.SelectedItem.ToString() != "")
                {
                    // Reimbursement option code 1 enables txtDescricaoCaracteristicaReembolso;
                    // other codes and the blank item empty and disable it, and the manager keeps
                    // its previous description until that box's Leave handler runs.
                    if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() == "1")
                    {
                        txtDescricaoCaracteristicaReembolso.Enabled = true;
                    }
                    else
                    {
                        txtDescricaoCaracteristicaReembolso.Text = string.Empty;
                        txtDescricaoCaracteristicaReembolso.Enabled = false;
                        ProvedorErro.SetError(txtDescricaoCaracteristicaReembolso, string.Empty);
                    }
                }
                else
                {
                    txtDescricaoCaracteristicaReembolso.Text = string.Empty;
                    txtDescricaoCaracteristicaReembolso.Enabled = false;
                    ProvedorErro.SetError(txtDescricaoCaracteristicaReembolso, string.Empty);
                }
                // The reimbursement code is sent under the same rule as the other combos.
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex != -1 && cbo.SelectedIndex != 0 && cbo.SelectedItem != null)
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                            _direitoGerenciador.RetornarIndicadorDireitoReembolsoCapital().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorDireitoReembolsoCapital(
                               long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(),
                                          Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _direitoGerenciador.AtribuirIndicadorDireitoReembolsoCapital(0);
                    }
                }
             }
                catch (ValorInvalidoExcecao exVI)
                {
                    ProvedorErro.SetError(cbo, LiteralTraduzida(exVI.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(cbo, ex.Message);
                }
        }

        /// <summary>
        /// Evento Leave do ComboBox cboDireitoReembolsoCapital
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboDireitoReembolsoCapital_Leave(object sender, EventArgs e)
        {
            // Leave counterpart for reimbursement, with the shared update rule.
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex != -1 && cbo.SelectedIndex != 0 && cbo.SelectedItem != null)
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                            _direitoGerenciador.RetornarIndicadorDireitoReembolsoCapital().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorDireitoReembolsoCapital(
                               long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(),
                                          Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _direitoGerenciador.AtribuirIndicadorDireitoReembolsoCapital(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do ComboBox cboDireitoReembolsoCapital
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboDireitoReembolsoCapital_Validated(object sender, EventArgs e)
        {
            // Re-runs SelectedIndexChanged only for a non-blank selection that differs from the
            // manager's reimbursement code.
            ComboBox cbo = (ComboBox)sender;
            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                    _direitoGerenciador.RetornarIndicadorDireitoReembolsoCapital().ToString())
                {
                    cboDireitoReembolsoCapital_SelectedIndexChanged(sender, e);
                }
            }
        }
        #endregion

        #region DESCRICAO CARACTERISTICA DE REEMBOLSO DE CAPITAL

        /// <summary>
        /// Evento Leave do txtDescricaoCaracteristicaReembolso
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtDescricaoCaracteristicaReembolso_Leave(object sender, EventArgs e)
        {
            // Sends the reimbursement description as typed while _adicionaRegistro is false.
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _direitoGerenciador.AtribuirDescricaoCaracteristicaReembolsoCapital(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do txtDescricaoCaracteristicaReembolso
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtDescricaoCaracteristicaReembolso_Validated(object sender, EventArgs e)
        {
            // Resend check against the manager's reimbursement description.
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            if (txt.Text != _direitoGerenciador.RetornarDescricaoCaracteristicaReembolsoCapital())
            {
                txtDescricaoCaracteristicaReembolso_Leave(sender, e);
            }
        }
        #endregion

        #region INDICADOR RESTRIÇÃO A CIRCULAÇÃO

        /// <summary>
        /// Evento SelectedIndexChanged do ComboBox cboRestricaoCirculacao
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboRestricaoCirculacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);
            try
            {
                if (cbo.SelectedItem.ToString() != "")
                {
                    // Restriction option code 1 enables txtDescricaoRestricao; any other code or
                    // the blank item empties and disables that box and clears its error.
                    if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() == "1")
                    {
                        txtDescricaoRestricao.Enabled = true;
                    }
                    else
                    {
                        txtDescricaoRestricao.Text = string.Empty;
                        txtDescricaoRestricao.Enabled = false;
                        ProvedorErro.SetError(txtDescricaoRestricao, string.Empty);
                    }
                }
                else
                {
                    txtDescricaoRestricao.Text = string.Empty;
                    txtDescricaoRestricao.Enabled = false;
                    ProvedorErro.SetError(txtDescricaoRestricao, string.Empty);
                }
                // Same conditional update for the restriction code.
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex != -1 && cbo.SelectedIndex != 0 && cbo.SelectedItem != null)
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                            _direitoGerenciador.RetornarIndicadorRestricaoCirculacao().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorRestricaoCirculacao(
                               long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(),
                                          Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _direitoGerenciador.AtribuirIndicadorRestricaoCirculacao(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        /// Evento Leave do ComboBox cboRestricaoCirculacao
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboRestricaoCirculacao_Leave(object sender, EventArgs e)
        {
            // Leave counterpart for restriction, with the shared update rule.
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex != -1 && cbo.SelectedIndex != 0 && cbo.SelectedItem != null)
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                            _direitoGerenciador.RetornarIndicadorRestricaoCirculacao().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorRestricaoCirculacao(
                               long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(),
                                          Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _direitoGerenciador.AtribuirIndicadorRestricaoCirculacao(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do ComboBox cboRestricaoCirculacao
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void cboRestricaoCirculacao_Validated(object sender, EventArgs e)
        {
            // Re-runs SelectedIndexChanged only for a non-blank selection that differs from the
            // manager's restriction code.
            ComboBox cbo = (ComboBox)sender;
            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() !=
                    _direitoGerenciador.RetornarIndicadorRestricaoCirculacao().ToString())
                {
                    cboRestricaoCirculacao_SelectedIndexChanged(sender, e);
                }
            }
        }
        #endregion

        #region DESCRICAO DE RESTRAINGIMENTO A CIRCULAÇÃO / CONDIÇÃO DE ALTERAÇÃO DO DIREITO ASEGURADO POR ESTE TIPO DE AÇÃO / OUTRAS CARACTERISTICAS RELEVANTES

        /// <summary>
        /// Evento Leave do txtDescricaoRestricao
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtDescricaoRestricao_Leave(object sender, EventArgs e)
        {
            // Sends the restriction description as typed while _adicionaRegistro is false.
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _direitoGerenciador.AtribuirDescricaoRestricaoCirculacao(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do txtDescricaoRestricao
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtDescricaoRestricao_Validated(object sender, EventArgs e)
        {
            // Resend check against the manager's restriction description.
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            if (txt.Text != _direitoGerenciador.RetornarDescricaoRestricaoCirculacao())
            {
                txtDescricaoRestricao_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento Leave do txtCondicoesAlteracaoDireitos
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtCondicoesAlteracaoDireitos_Leave(object sender, EventArgs e)
        {
            // Neither this box nor txtOutrasCaracteristicas depends on a combo, so no handler here
            // disables them, and their text is sent whenever focus leaves.
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _direitoGerenciador.AtribuirDescricaoCondicaoAlteracaoDireito(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do txtCondicoesAlteracaoDireitos
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtCondicoesAlteracaoDireitos_Validated(object sender, EventArgs e)
        {
            // Resend check against the manager's rights-change conditions text.
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            if (txt.Text != _direitoGerenciador.RetornarDescricaoCondicaoAlteracaoDireito())
            {
                txtCondicoesAlteracaoDireitos_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento Leave do txtOutrasCaracteristicas
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtOutrasCaracteristicas_Leave(object sender, EventArgs e)
        {
            // Sends the other-characteristics text as typed while _adicionaRegistro is false.
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _direitoGerenciador.AtrubuirDescricaoOutraCaracteristicaRelevante(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao exVI)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(exVI.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do txtOutrasCaracteristicas
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void txtOutrasCaracteristicas_Validated(object sender, EventArgs e)
        {
            // Resend check against the manager's other-characteristics text.
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            if (txt.Text != _direitoGerenciador.RetornarDescricaoOutraCaracteristicaRelevante())
            {
                txtOutrasCaracteristicas_Leave(sender, e);
            }
        }
        #endregion

        #region GRID
        /// <summary>
        /// Evento clicl no botão incluir do grid
        /// </summary>
        /// <param name="sender">Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void dtgDireitos_BotaoIncluirClick(object sender, EventArgs e)
        {
            // Prepares the form for a new record without adding a row: fields are blanked with
            // manager writes suppressed, the current row is remembered, and both the form and the
            // manager move to index -1. The row itself is added later by
            // dtgDireitos_BotaoSalvarClick.
            try
            {
                RetiraImagemErro();
                // Raised only around LimpaCampos, so the combo handlers fired by the reset send
                // nothing to the manager; it is lowered again a few steps below.
                _adicionaRegistro = true;
                LimpaCampos();
                // The remembered row is replaced only when a row is selected, so repeated Incluir
                // clicks keep the first one: with row 2 selected, Incluir stores 2 and sets -1; a
                // second Incluir keeps 2.
                if (_linhaSelecionada != -1)
                {
                    _linhaSelecionadaAntesIncluir = _linhaSelecionada;
                }
                _linhaSelecionada = -1;
                _direitoGerenciador.AtribuirIndexDireitoClasseEspecieAcao(_linhaSelecionada);
                _adicionaRegistro = false;
                // AlterarAntesFechar is cleared here and in the delete and grid-save handlers, and
                // set by Salvar according to _isBotaoSalvar.
                _direitoGerenciador.AlterarAntesFechar = false;
            }
            catch (Exception ex)
            {
                // The error is shown to the user and then rethrown, so it still propagates out of
                // the grid's click event.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Evento clique no Botão Excluir do grid
        /// </summary>
        /// <param name="sender">Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void dtgDireitos_BotaoExcluirClick(object sender, EventArgs e)
        {            
            try
            {
                // With no remembered row the delete targets row 0, so pressing delete right after
                // Incluir acts on the first record.
                if (_linhaSelecionada == -1)
                {
                    _linhaSelecionada = 0;
                }
                RetiraImagemErro();
                // The manager receives the index and then the document number before
                // ExcluirItemDireitoClasseEspecieAcao is called.
                _direitoGerenciador.AtribuirIndexDireitoClasseEspecieAcao(_linhaSelecionada);
                _direitoGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);
                _direitoGerenciador.ExcluirItemDireitoClasseEspecieAcao();
                // After the manager call, row 0 is reselected and shown when the bound list has
                // rows, and _linhaSelecionada follows whatever the grid reports, -1 included.
                if (_bindingListDireitoEspelho.Count > 0)
                {
                    dtgDireitos.SelecionarItem(0);
                }
                if (dtgDireitos.LinhaSelecionada > -1)
                {
                    ApresentarDireitoSelecionado(dtgDireitos.LinhaSelecionada);
                }
                _linhaSelecionada = dtgDireitos.LinhaSelecionada;
                _direitoGerenciador.AlterarAntesFechar = false;
                // Marks the form as changed and enables btnSalvar, whose click handler does
                // nothing while HouveAlteracao is false.
                HouveAlteracao = true;
                btnSalvar.Enabled = true;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Evento clique no Botão Salvar do grid
        /// </summary>
        /// <param name="sender"> Parâmetro do Formulario</param>
        /// <param name="e"> Parâmetro do evento</param>
        private void dtgDireitos_BotaoSalvarClick(object sender, EventArgs e)
        {
            // Adds or updates a grid row from the fields: validates the focused control, rejects a
            // form where nothing is filled, updates the edited or selected row when the grid
            // reports one and appends a new row otherwise, then reselects the row and refills the
            // fields from it.
            try
            {
                RetiraImagemErro();
                // Validar calls Form.Validate, raising Validating and Validated for the control
                // losing focus, so that field's Validated handler pushes its value before the
                // checks below.
                Validar();

                // A form counts as empty when every combo is at index 0 or -1 and every text box
                // is blank; with only txtOutrasCaracteristicas filled the test is false and the
                // save goes on.
                if (cboEspecieAcoesCda.SelectedIndex < 1 && 
                    cboClasseAcao.SelectedIndex < 1 && 
                    string.IsNullOrEmpty(txtPercentualTagAlong.Text) && 
                    string.IsNullOrEmpty(txtTextoDireitoDividendo.Text) && 
                    cboDireitoVoto.SelectedIndex < 1 && 
                    string.IsNullOrEmpty(txtDescricaoVotoRestrito.Text) && 
                    cboConversibilidade.SelectedIndex < 1 && 
                    string.IsNullOrEmpty(txtCondicaoConversibilidadeEfeitosCapitalSocial.Text) && 
                    cboDireitoReembolsoCapital.SelectedIndex < 1 && 
                    string.IsNullOrEmpty(txtDescricaoCaracteristicaReembolso.Text) && 
                    cboRestricaoCirculacao.SelectedIndex < 1 && 
                    string.IsNullOrEmpty(txtDescricaoRestricao.Text) && 
                    string.IsNullOrEmpty(txtCondicoesAlteracaoDireitos.Text) && 
                    string.IsNullOrEmpty(txtOutrasCaracteristicas.Text))
                {
                    // The dialog gets a fresh Exception as its last argument; the method then
                    // returns without touching the list or the manager.
                    ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida("FAVOR_PREENCHER_PELO_MENOS_UM_CAMPO").DescricaoLiteral, new Exception());
                    return;
                }
                _direitoGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);
                
                // An edited row, LinhaAlteracao, takes priority over the selected one; when the
                // grid reports either, that existing row is updated, and only with both at -1 is a
                // new row appended.
                if (dtgDireitos.LinhaAlteracao > -1 || dtgDireitos.LinhaSelecionada > -1)
                {
                    if (dtgDireitos.LinhaAlteracao > -1)
                    {
                        _linhaSelecionada = dtgDireitos.LinhaAlteracao;
                    }
                    else
                    {
                       _linhaSelecionada = dtgDireitos.LinhaSelecionada;
                    }
                    // Updating needs at least one record; with an empty list and a reported row
                    // this branch does nothing and execution continues to the reselection below.
                    if (_bindingListDireitoEspelho.Count > 0)
                    {
                        // PreencheObjeto pushes every field before RetornarEntidadePreenchida is
                        // called; the mirror at the row is then replaced whole, which BindingList
                        // reports through ListChanged as an item change, refreshing that grid row.
                        PreencheObjeto();
                        DireitoClasseEspecieAcao entidadeAtualizacao = _direitoGerenciador.RetornarEntidadePreenchida();
                        _direitoGerenciador.AtribuirTipoAcaoRealizada(TipoAcaoRealizada.AtualizarRegistroDescricaoForaCda);
                        _direitoGerenciador.AtribuirNumeroIdentificacaoDireitoEspecieClasse(_bindingListDireitoEspelho[_linhaSelecionada].NumeroIdentificacaoDireitoEspecieClasse);
                        _bindingListDireitoEspelho[_linhaSelecionada] = PreparaEntidadeEspelho(entidadeAtualizacao);
                    }
                }
                else
                {
                    // Insert path: the manager is filled from the screen, the action is marked
                    // Incluir and the new mirror is appended, so with three rows the new record
                    // lands at index 3.
                    PreencheObjeto();
                    DireitoClasseEspecieAcao entidadeRegistro = _direitoGerenciador.RetornarEntidadePreenchida();
                    _direitoGerenciador.AtribuirTipoAcaoRealizada(TipoAcaoRealizada.Incluir);
                    _bindingListDireitoEspelho.Add(PreparaEntidadeEspelho(entidadeRegistro));
                    _linhaSelecionada = _bindingListDireitoEspelho.Count - 1;
                }

                // If the grid reports no selection after SelecionarItem, the row remembered before
                // Incluir is used instead.
                dtgDireitos.SelecionarItem(_linhaSelecionada);
                if (dtgDireitos.LinhaSelecionada == -1)
                {
                   _linhaSelecionada = _linhaSelecionadaAntesIncluir;
                }
                else
                {
                    _linhaSelecionada = dtgDireitos.LinhaSelecionada;
                }
                // IncluirItem receives the resolved row, and the manager's index is then set from
                // the grid's selection, which can be -1 when the fallback above was taken.
                _direitoGerenciador.IncluirItem(_linhaSelecionada);
                _direitoGerenciador.AtribuirIndexDireitoClasseEspecieAcao(dtgDireitos.LinhaSelecionada);
                _direitoGerenciador.AlterarAntesFechar = false;                
                if (_bindingListDireitoEspelho.Count > 0)
                {
                    btnSalvar.Enabled = true;
                }
                else
                {
                    btnSalvar.Enabled = false;
                }
                // Document number and row id are given to the manager again for the resolved row
                // before PreehcherCampos refills the fields from the mirror list, so the screen
                // shows the values as held in the mirror.
                _direitoGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);
                DireitoClasseEspecieAcao Entidade = _direitoGerenciador.RetornarEntidadePreenchida();
                _direitoGerenciador.AtribuirNumeroIdentificacaoDireitoEspecieClasse(_bindingListDireitoEspelho[_linhaSelecionada].NumeroIdentificacaoDireitoEspecieClasse);
                PreehcherCampos();
                // The flag set here is what lets a later btnSalvar click proceed to Salvar.
                HouveAlteracao = true;
                btnSalvar.Enabled = true;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, ex.Message, ex);
                // Rethrown after the message, as in the other grid handlers.
                throw;
            }
        }
        #endregion

        #region Menu BORDA
        /// <summary>
        /// Método disparado ao clicar no botão Salvar
        /// </summary>
        /// <param name="sender">O Objeto que disparou o evento</param>
        /// <param name="e">Argumentos de evento</param>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Does nothing while HouveAlteracao is false; otherwise saves through Salvar with
            // _isBotaoSalvar set, reports success, disables the button and reloads the grid from
            // the manager. Errors are shown but not rethrown, unlike the grid handlers.
            try
            {
                if (HouveAlteracao == false)
                {
                    return;
                }
                // Set before Salvar so that Salvar passes AlterarAntesFechar = false to the
                // manager.
                _isBotaoSalvar = true;
                Salvar();

                ExibirMensagens.Informacao(MdiParent
                        , LiteralTraduzida("SUCESSO").DescricaoLiteral
                        , this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                btnSalvar.Enabled = false;

                // A new list replaces the old one because CarregarEntidadesEspelho appends;
                // reusing the old list would show every record twice after the reload.
                _bindingListDireitoEspelho = new BindingList<DireitoClasseEspecieAcaoEspelho>();

                // The grid is reloaded from the gerenciador after a successful save. Its first row, selected by the new
                // binding, is shown through the row handler, which marks a change: nothing is left to save after it.
                CarregarGrid();
                HouveAlteracao = false;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, ex.Message, ex);
            }

        }
        #endregion

        #endregion

        #region Métodos de Interface

        /// <summary>
        /// Salva os dados na entidade 
        /// </summary>
        public void Salvar()
        {
            // Interface save: raises AlterarAntesFechar when the call does not come from btnSalvar
            // and lowers it when it does, then delegates to the manager; exceptions propagate to
            // the caller unchanged.
            try
            {
                // _isBotaoSalvar is set by btnSalvar_Click and cleared nowhere in this class, so
                // after the first button save every later call takes the else branch.
                if (!_isBotaoSalvar)
                {
                    _direitoGerenciador.AlterarAntesFechar = true;
                }
                else
                {
                    _direitoGerenciador.AlterarAntesFechar = false;
                }
                _direitoGerenciador.Salvar();
            }
            catch { throw; }

        }

        /// <summary>
        /// Exclusão da interface (sem ação neste formulário)
        /// </summary> 
        public void Excluir()
        {

        }

        /// <summary>
        /// Limpeza da interface (sem ação neste formulário)
        /// </summary>
        public void Limpar()
        {        
        }           
        #endregion

        #region IFormularioUtilizaFinalizador
        /// <summary>
        /// validador dos campos
        /// </summary>
        public void Validar()
        {
            // Form.Validate raises Validating and Validated on the control that is losing focus,
            // which here runs that field's Validated handler and resends its value if it differs
            // from the manager's.
            this.Validate();
        }

        /// <summary>
        /// variavel que guarda se alterou algo no formulario
        /// </summary>
        public bool HouveAlteracao
        {
            // The change flag lives in the manager, not the form, so reading or setting it before
            // PopularObjetos has run throws NullReferenceException.
            get { return _direitoGerenciador.HouveAlteracao; }
            set { _direitoGerenciador.HouveAlteracao = value; }
        }
        #endregion

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles a row selection: the manager receives the grid's index, -1 included, then a
        /// missing selection falls back to the row remembered before Incluir, and the fields are
        /// refilled from the mirror list.
        /// </summary>
        private void dtgDireitos_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            _direitoGerenciador.AtribuirIndexDireitoClasseEspecieAcao(dtgDireitos.LinhaSelecionada);
            if (dtgDireitos.LinhaSelecionada == -1)
            {
                // The fallback selects the remembered row again; if none was remembered it is -1,
                // and the binding-list lookup below throws ArgumentOutOfRangeException.
                dtgDireitos.SelecionarItem(_linhaSelecionadaAntesIncluir);
                _linhaSelecionada = _linhaSelecionadaAntesIncluir;
            }
            else
            {
                _linhaSelecionada = dtgDireitos.LinhaSelecionada;
            }
            _direitoGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);
            DireitoClasseEspecieAcao Entidade = _direitoGerenciador.RetornarEntidadePreenchida();
            // The row's id is taken from the mirror list and passed to the manager before
            // PreehcherCampos shows that row.
            _direitoGerenciador.AtribuirNumeroIdentificacaoDireitoEspecieClasse(_bindingListDireitoEspelho[_linhaSelecionada].NumeroIdentificacaoDireitoEspecieClasse);
            // PreehcherCampos fires combo handlers that can set Enabled = true on dependent text
            // boxes, so DesabilitarCamposDocumentoEntregue runs after it and has the last say on
            // the controls.
            PreehcherCampos();
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Entidade espelho que fica ligada no grid
        /// </summary>
        [Serializable]
        public class DireitoClasseEspecieAcaoEspelho
        {
            #region Variáveis
            /// <summary>
            /// Numero identificador
            /// </summary>
            private int _numeroIdentificacaoDireitoEspecieClasse;

            /// <summary>
            /// Codigo Especie de acao ou cda
            /// </summary>
            private Int64 _codigoEspecieAcao;

            /// <summary>
            /// Descricao da especie de acao ou cda
            /// </summary>
            private string _descricaoEspecieAcao;

            /// <summary>
            /// Codigo da classe de acao preferencial
            /// </summary>
            private Int64 _codigoClasseAcaoPreferencial;

            /// <summary>
            /// Descricao da classe de acao
            /// </summary>
            private string _descricaoClasseAcaoPreferencial;

            /// <summary>
            /// Stored as decimal, like the value read from the entity, and shown in the
            /// right-aligned PercentualTagAlong grid column.
            /// </summary>
            private decimal _percentualTagAlong;

            private string _textoDireitoDividendo;

            /// <summary>
            /// Indicator codes use 0 for no option; PreparaEntidadeEspelho then leaves the matching
            /// description empty instead of asking the manager.
            /// </summary>
            private Int64 _indicadorDireitoVoto;

            /// <summary>
            /// Display text looked up by PreparaEntidadeEspelho from the vote code; the grid shows
            /// this column and hides the code.
            /// </summary>
            private string _descricaoIndicadorDireitoVoto;

            private string _descricaoVotoRestrito;

            /// <summary>
            /// Convertibility code; 0 pairs with an empty description, any other value with the
            /// manager's lookup.
            /// </summary>
            private Int64 _indicadorConversibilidade;

            private string _descricaoIndicadorConversibilidade;

            private string _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;

            /// <summary>
            /// Reimbursement code, same 0 rule as the other indicators.
            /// </summary>
            private Int64 _indicadorDireitoReembolsoCapital;

            private string _descricaoIndicadorDireitoReembolsoCapital;

            private string _descricaoCaracteristicaReembolsoCapital;

            /// <summary>
            /// Restriction code, same 0 rule as the other indicators.
            /// </summary>
            private Int64 _indicadorRestricaoCirculacao;

            private string _descricaoIndicadorRestricaoCirculacao;

            private string _descricaoRestricaoCirculacao;

            private string _descricaoCondicaoAlteracaoDireito;

            private string _descricaoOutraCaracteristicaRelevante;

            /// <summary>
            /// mostra se a ação é de inclusão
            /// </summary>
            private TipoAcaoRealizada _tipoAcaoRealizada;
            #endregion

            #region Construtores

            /// <summary>
            /// Construtor da Entidade Espelho DireitoClasseEspecieAcaoEspelho
            /// </summary>
            public DireitoClasseEspecieAcaoEspelho()
            {
                // The parameterless constructor gives codes 0, strings string.Empty and action
                // Indefinido, so no property starts null and a blank mirror displays as an empty
                // row.
                _numeroIdentificacaoDireitoEspecieClasse = 0;
                _codigoEspecieAcao = 0;
                _descricaoEspecieAcao = string.Empty;
                _codigoClasseAcaoPreferencial = 0;
                _descricaoClasseAcaoPreferencial = string.Empty;
                _percentualTagAlong = 0;
                _textoDireitoDividendo = string.Empty;
                _indicadorDireitoVoto = 0;
                _descricaoIndicadorDireitoVoto = string.Empty;
                _descricaoVotoRestrito = string.Empty;
                _indicadorConversibilidade = 0;
                _descricaoIndicadorConversibilidade = string.Empty;
                _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = string.Empty;
                _indicadorDireitoReembolsoCapital = 0;
                _descricaoIndicadorDireitoReembolsoCapital = string.Empty;
                _descricaoCaracteristicaReembolsoCapital = string.Empty;
                _indicadorRestricaoCirculacao = 0;
                _descricaoIndicadorRestricaoCirculacao = string.Empty;
                _descricaoRestricaoCirculacao = string.Empty;
                _descricaoCondicaoAlteracaoDireito = string.Empty;
                _descricaoOutraCaracteristicaRelevante = string.Empty;
                _tipoAcaoRealizada = TipoAcaoRealizada.Indefinido;
            }

            /// <summary>
            /// Construtor da Entidade Espelho DireitoClasseEspecieAcaoEspelho
            /// </summary>
            public DireitoClasseEspecieAcaoEspelho(int numeroIdentificacaoDireitoEspecieClasse
                                                 , Int64 codigoEspecieAcao
                                                 , string descricaoEspecieAcao
                                                 , Int64 codigoClasseAcaoPreferencial
                                                 , string descricaoClasseAcaoPreferencial
                                                 , decimal percentualTagAlong
                                                 , string textoDireitoDividendo
                                                 , Int64 indicadorDireitoVoto
                                                 , string descricaoIndicadorDireitoVoto
                                                 , string descricaoVotoRestrito
                                                 , Int64 indicadorConversibilidade
                                                 , string descricaoIndicadorConversibilidade
                                                 , string descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial
                                                 , Int64 indicadorDireitoReembolsoCapital
                                                 , string descricaoIndicadorDireitoReembolsoCapital
                                                 , string descricaoCaracteristicaReembolsoCapital
                                                 , Int64 indicadorRestricaoCirculacao
                                                 , string descricaoIndicadorRestricaoCirculacao
                                                 , string descricaoRestricaoCirculacao
                                                 , string descricaoCondicaoAlteracaoDireito
                                                 , string descricaoOutraCaracteristicaRelevante
                                                 , TipoAcaoRealizada tipoAcaoRealizada)
            {
                // Assigns each argument to its field in parameter order with no checks; null
                // strings are stored as given.
                _numeroIdentificacaoDireitoEspecieClasse = numeroIdentificacaoDireitoEspecieClasse;
                _codigoEspecieAcao = codigoEspecieAcao;
                _descricaoEspecieAcao = descricaoEspecieAcao;
                _codigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;
                _descricaoClasseAcaoPreferencial = descricaoClasseAcaoPreferencial;
                _percentualTagAlong = percentualTagAlong;
                _textoDireitoDividendo = textoDireitoDividendo;
                _indicadorDireitoVoto = indicadorDireitoVoto;
                _descricaoIndicadorDireitoVoto = descricaoIndicadorDireitoVoto;
                _descricaoVotoRestrito = descricaoVotoRestrito;
                _indicadorConversibilidade = indicadorConversibilidade;
                _descricaoIndicadorConversibilidade = descricaoIndicadorConversibilidade;
                _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;
                _indicadorDireitoReembolsoCapital = indicadorDireitoReembolsoCapital;
                _descricaoIndicadorDireitoReembolsoCapital = descricaoIndicadorDireitoReembolsoCapital;
                _descricaoCaracteristicaReembolsoCapital = descricaoCaracteristicaReembolsoCapital;
                _indicadorRestricaoCirculacao = indicadorRestricaoCirculacao;
                _descricaoIndicadorRestricaoCirculacao = descricaoIndicadorRestricaoCirculacao;
                _descricaoRestricaoCirculacao = descricaoRestricaoCirculacao;
                _descricaoCondicaoAlteracaoDireito = descricaoCondicaoAlteracaoDireito;
                _descricaoOutraCaracteristicaRelevante = descricaoOutraCaracteristicaRelevante;
                _tipoAcaoRealizada = tipoAcaoRealizada;
            }  
            #endregion

            #region Propriedades

            /// <summary>
            /// Propriedade Numero identificador
            /// </summary>
            public int NumeroIdentificacaoDireitoEspecieClasse
            {
                // Properties are plain get/set without change notification, so changing a property
                // on a bound mirror does not refresh the grid by itself; the form replaces whole
                // mirrors instead. Their names are the column keys used in ConfigurarGrid.
                get { return _numeroIdentificacaoDireitoEspecieClasse; }
                set { _numeroIdentificacaoDireitoEspecieClasse = value; }
            }

            /// <summary>
            /// Propriedade codigo da EspecieAcao
            /// </summary>
            public Int64 CodigoEspecieAcao
            {
                get { return _codigoEspecieAcao; }
                set { _codigoEspecieAcao = value; }
            }

            /// <summary>
            /// Propriedade Descricao da Especie de Acao
            /// </summary>
            public string DescricaoEspecieAcao
            {
                get { return _descricaoEspecieAcao; }

                set { _descricaoEspecieAcao = value; }                
            }

            /// <summary>
            /// Propriedade Codigo da Classe de Acao
            /// </summary>
            public Int64 CodigoClasseAcaoPreferencial
            {
                get { return _codigoClasseAcaoPreferencial; }
                set { _codigoClasseAcaoPreferencial = value; }
            }

            /// <summary>
            /// Propriedade Descricao da Classe de acao
            /// </summary>
            public string DescricaoClasseAcaoPreferencial
            {
                get { return _descricaoClasseAcaoPreferencial; }

                set { _descricaoClasseAcaoPreferencial = value; }            
            }

            /// <summary>
            /// The name must stay PercentualTagAlong: ConfigurarGrid looks the column up by that
            /// string to right-align it.
            /// </summary>
            public decimal PercentualTagAlong
            {
                get { return _percentualTagAlong; }

                set { _percentualTagAlong = value; }            
            }

            public string TextoDireitoDividendo
            {
                get { return _textoDireitoDividendo; }

                set { _textoDireitoDividendo = value; }            
            }

            public Int64 IndicadorDireitoVoto
            {
                get { return _indicadorDireitoVoto; }
                set { _indicadorDireitoVoto = value; }
            }

            public string DescricaoIndicadorDireitoVoto
            {
                get { return _descricaoIndicadorDireitoVoto; }

                set { _descricaoIndicadorDireitoVoto = value; }            
            }

            public string DescricaoVotoRestrito
            {
                get { return _descricaoVotoRestrito; }

                set { _descricaoVotoRestrito = value; }
            }

            public Int64 IndicadorConversibilidade
            {
                get { return _indicadorConversibilidade; }
                set { _indicadorConversibilidade = value; }
            }

            public string DescricaoIndicadorConversibilidade
            {
                get { return _descricaoIndicadorConversibilidade; }

                set { _descricaoIndicadorConversibilidade = value; }            
            }

            public string DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial
            {
                get { return _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial; }

                set { _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = value; }            
            }

            public Int64 IndicadorDireitoReembolsoCapital
            {
                get { return _indicadorDireitoReembolsoCapital; }
                set { _indicadorDireitoReembolsoCapital = value; }
            }

            public string DescricaoIndicadorDireitoReembolsoCapital
            {
                get { return _descricaoIndicadorDireitoReembolsoCapital; }

                set { _descricaoIndicadorDireitoReembolsoCapital = value; }
            }

            public string DescricaoCaracteristicaReembolsoCapital
            {
                get { return _descricaoCaracteristicaReembolsoCapital; }

                set { _descricaoCaracteristicaReembolsoCapital = value; }            
            }

            public Int64 IndicadorRestricaoCirculacao
            {
                get { return _indicadorRestricaoCirculacao; }
                set { _indicadorRestricaoCirculacao = value; }
            }

            public string DescricaoIndicadorRestricaoCirculacao
            {
                get { return _descricaoIndicadorRestricaoCirculacao; }

                set { _descricaoIndicadorRestricaoCirculacao = value; }            
            }

            public string DescricaoRestricaoCirculacao
            {
                get { return _descricaoRestricaoCirculacao; }

                set { _descricaoRestricaoCirculacao = value; }        
            }

            public string DescricaoCondicaoAlteracaoDireito
            {
                get { return _descricaoCondicaoAlteracaoDireito; }

                set { _descricaoCondicaoAlteracaoDireito = value; }            
            }

            public string DescricaoOutraCaracteristicaRelevante
            {
                get { return _descricaoOutraCaracteristicaRelevante; }

                set { _descricaoOutraCaracteristicaRelevante = value; }
            }

            /// <summary>
            /// The property shares its type's name, which C# allows; its grid column is hidden, and
            /// it holds the constructor's value unless a caller assigns another.
            /// </summary>
            public TipoAcaoRealizada TipoAcaoRealizada
            {
                get { return _tipoAcaoRealizada; }

                set { _tipoAcaoRealizada = value; } 
            }
            #endregion
        }
    }
}
