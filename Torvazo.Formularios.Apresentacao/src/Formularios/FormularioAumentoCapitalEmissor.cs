/*
 * Edits the capital-increase records of the document selected in the MDI parent. Each record also
 * holds a nested list of per-class preferred-share rows. On Load the form runs CarregaDocumento,
 * which builds the manager for that document, then ConfiguraTela for label texts, CarregaCombos,
 * and Configura_CarregaGrid, which wraps the manager's records in string "mirror" entities bound
 * to the two grids. Leave handlers push each field into the manager's current record, and the grid
 * save buttons copy that record into mirror rows and queue it with a TipoAcaoRealizada. Salvar
 * hands the queue to the manager and rebuilds both grids. The selected-row indices, the flags
 * _houveAlteracaoNaTela and _faltaSavar, and the negative temporary id counter tie these steps
 * together, so the manager must exist before any handler that touches it runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using System.Collections;
using System.ComponentModel;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioAumentoCapitalEmissor : FormularioBase, IFormulario
    {
        //Guarda o nome da janela de mensagem de acordo com a língua do usuário logado
        private string _tituloJanemaMensagem;
        /// <summary>
        /// Filled once by CarregaDocumento. Its scale codes feed the scale captions, its type and
        /// versions feed the resource lookups, and its ProtocoloEntrega is passed to
        /// DesabilitarCamposDocumentoEntregue after every reload or row change.
        /// </summary>
        private Documento _documento;

        /// <summary>
        /// Dificnição de variaveis com gerenciadores
        /// </summary>
        AumentoCapitalEmissorGerenciador _aumentoCapitalEmissorGerenciador;


        #region Propriedades

        public TabControl TabControl
        {
            get { return _tabControl; }
            set { _tabControl = value; }
        }
        private TabControl _tabControl;

        public TabPage TabPage
        {
            get { return _tabPage; }
            set { _tabPage = value; }
        }
        private TabPage _tabPage;

        #endregion

        #region Entidades Espelho

        /// <summary>
        /// Display copy of one HistoricoAcrescimoCapitalEmissor for the upper grid. Dates and
        /// amounts are held as preformatted strings, so the grid shows exactly what the form wrote.
        /// The real entity travels along in HistoricoAcrescimoCapitalEmissor, whose column is
        /// hidden in Configura_CarregaGrid, and its NumeroIdentificacao is what links a mirror row
        /// back to the manager.
        /// </summary>
        internal class EntidadeEspelhoHistoricoAcrescimoCapitalEmissor
        {
            public string DataDeLiberacao
            {
                get { return _dataDeLiberacao; }
                set { _dataDeLiberacao = value; }
            }
            /// <summary>
            /// Every text property starts as string.Empty, so a mirror created with new shows blank
            /// cells until the form fills it.
            /// </summary>
            private string _dataDeLiberacao = string.Empty;

            public string OrgaoQueDeliberouAumento
            {
                get { return _orgaoQueDeliberouAumento; }
                set { _orgaoQueDeliberouAumento = value; }
            }
            private string _orgaoQueDeliberouAumento = string.Empty;

            public string DataEmissao
            {
                get { return _dataEmissao; }
                set { _dataEmissao = value; }
            }
            private string _dataEmissao = string.Empty;

            public string ValorTotalEmissao
            {
                get { return _valorTotalEmissao; }
                set { _valorTotalEmissao = value; }
            }
            private string _valorTotalEmissao = string.Empty;

            public string TipoSubscricao
            {
                get { return _tipoSubscricao; }
                set { _tipoSubscricao = value; }
            }
            private string _tipoSubscricao = string.Empty;

            /// <summary>
            /// Field loading reads from this entity rather than from the display strings. Its
            /// HistoricosAcrescimoCapitalEmissorClasse list is indexed with the same position as
            /// the mirror class list below, which holds because both are built in the same order.
            /// </summary>
            public HistoricoAcrescimoCapitalEmissor HistoricoAcrescimoCapitalEmissor
            {
                get { return _historicoAcrescimoCapitalEmissor; }
                set { _historicoAcrescimoCapitalEmissor = value; }
            }
            private HistoricoAcrescimoCapitalEmissor _historicoAcrescimoCapitalEmissor = new HistoricoAcrescimoCapitalEmissor();

            /// <summary>
            /// Becomes the DataGridDataSource of the lower grid whenever this record is selected.
            /// Replacing this list with a new object, as the save and lock paths do, leaves a grid
            /// still bound to the old object showing the old rows until it is rebound.
            /// </summary>
            public BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse> BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse
            {
                get { return _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse; }
                set { _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse = value; }
            }
            private BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse> _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse = new BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>();
        }

        /// <summary>
        /// Display copy of one per-class row. Quantity is formatted with thousands grouping for the
        /// grid. The numeric value lives in the entity's QuantidadeAcao, which
        /// SalvarNoGridCapitalSocialPorClasseAcoes updates separately from this string.
        /// </summary>
        internal class EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse
        {
            public string ClasseAcaoPreferencial
            {
                get { return _classeAcaoPreferencial; }
                set { _classeAcaoPreferencial = value; }
            }
            private string _classeAcaoPreferencial = string.Empty;

            public string QuantidadeAcaoPorClasse
            {
                get { return _quantidadeAcaoPorClasse; }
                set { _quantidadeAcaoPorClasse = value; }
            }
            private string _quantidadeAcaoPorClasse = string.Empty;
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Stays null until Configura_CarregaGrid runs on Load. Every method that indexes it
        /// assumes the load has finished.
        /// </summary>
        private BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissor> _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor = null;
        /// <summary>
        /// Index into the upper mirror list that matches the grid row shown in the fields. -1 means
        /// no row is selected, which SalvarNoGridCapitalSocialPorClasseAcoes takes as "the parent
        /// record has not been saved into the grid yet".
        /// </summary>
        private int _linhaSelecionadaGridAumentoDoCapitalDoEmissor = -1;
        /// <summary>
        /// Same role for the lower grid. It indexes both the selected record's mirror class list
        /// and its entity class list, which share one order.
        /// </summary>
        private int _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
        /// <summary>
        /// Set by the two SalvarNoGrid methods. In the upper section only failures of the two date
        /// fields set it; in the lower section only a class-combo failure does. Other field errors
        /// just show an icon and let the row through. bttSalvar_Click reads it after Salvar to
        /// decide on the success message.
        /// </summary>
        private bool _achouErroAdicionandoNaLista = false;
        /// <summary>
        /// Raised by every TextChanged handler and lowered after each load, clear or grid save.
        /// Filling fields from code also fires TextChanged, which is why the loading methods reset
        /// it at their end. Salvar uses it to decide whether the screen must first be pushed into
        /// the grid.
        /// </summary>
        private bool _houveAlteracaoNaTela = false;
        /// <summary>
        /// True while something has been queued in the grids or deleted but not yet passed to the
        /// manager's Salvar. It is exposed to the host through HouveAlteracao.
        /// </summary>
        private bool _faltaSavar = false;
        /// <summary>
        /// Id of the class row loaded into the lower fields. 0 means none is loaded, so the next
        /// lower-grid save becomes Incluir; any other value makes it Alterar on that id.
        /// </summary>
        private int _numeroIdentificacaoAcrescimoCapitalEmissor = 0;
        /// <summary>
        /// Counter for temporary ids of new items, decremented after each use. Records and class
        /// rows draw from the same counter: a first new record gets -1, and a class added next gets
        /// -2.
        /// </summary>
        private int _numeroIdentificacaoTemp = -1;
        /// <summary>
        /// While true, gvcAumentoDoCapitalDoEmissor_DataGridRowSelected only records the selected
        /// index and skips reloading the fields and the lower grid.
        /// </summary>
        private bool _carregandoGrid = false;
        /// <summary>
        /// Alternates between 0 and 1 inside CarregaCamposCapitalSocialPorClasseAcoes. Every second
        /// qualifying call returns early; see the trace there.
        /// </summary>
        private int _qtd = 0;

        #endregion

        #region Construtores

        /// <summary>
        /// Only builds the controls. Data loading waits for Load, because it needs MdiParent, which
        /// is not set at construction.
        /// </summary>
        public FormularioAumentoCapitalEmissor()
        {
            InitializeComponent();
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Assina os eventos do usuário
        /// </summary>
        private void AssinarEventos()
        {
            // The grids' own include, delete and save buttons are wired here rather than in the
            // designer. This is called once from Load; calling it again would make each handler
            // run twice per click.
            gvcAumentoDoCapitalDoEmissor.BotaoIncluirClick += gvcAumentoDoCapitalDoEmissor_BotaoIncluirClick;
            gvcAumentoDoCapitalDoEmissor.BotaoExcluirClick += gvcAumentoDoCapitalDoEmissor_BotaoExcluirClick;
            gvcAumentoDoCapitalDoEmissor.BotaoSalvarClick += gvcAumentoDoCapitalDoEmissor_BotaoSalvarClick;
            gvcCapitalSocialPorClasseAcoes.BotaoIncluirClick += gvcCapitalSocialPorClasseAcoes_BotaoIncluirClick;
            gvcCapitalSocialPorClasseAcoes.BotaoExcluirClick += gvcCapitalSocialPorClasseAcoes_BotaoExcluirClick;
            gvcCapitalSocialPorClasseAcoes.BotaoSalvarClick += gvcCapitalSocialPorClasseAcoes_BotaoSalvarClick;
        }

        /// <summary>
        /// Carrega o documento QUAC com seu numero sequencial, o numero sequencial do protocolo da norrovio, o numero da versão do QUAC e do grupo ao qual este documento está atrelado 
        /// </summary>
        private void CarregaDocumento()
        {
            //Carrega as informações sobre o documento selecionado
            _documento = new Documento();
            // Assumes MdiParent is a FormularioMdi with a selected document. The number, company
            // registration and literal version are copied into a fresh Documento, so later changes
            // to the parent's selection do not reach this form.
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
            _documento.VersaoLiteral.NumeroVersaoLiteral = ((FormularioMdi)MdiParent).DocumentoSelecionado.VersaoLiteral.NumeroVersaoLiteral;

            // The manager is bound to this document number. Each later Atribuir call writes into
            // the record or class row it currently points at.
            _aumentoCapitalEmissorGerenciador = new AumentoCapitalEmissorGerenciador(_documento.NumeroSequencialDocumento);

            ///Atribui o numero sequencial do documento para controle de erros.
            _aumentoCapitalEmissorGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);

            // DocumentoGerenciador supplies the rest of the document's attributes, and it
            // overwrites the literal version copied from the parent two lines above.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
            // The currency and quantity scale codes read here end up only as the captions set by
            // EscalaMoeda and EscalaQuantidade in ConfiguraTela.
            _documento.CodigoEscalaMoeda = documentoGerenciador.RetornarEscalaMoeda();
            _documento.CodigoEscalaQuantidade = documentoGerenciador.RetornarEscalaQuantidade();
            _documento.CodigoMoeda = documentoGerenciador.RetornarCodigoMoeda();
        }

        private void ConfiguraTela()
        {
            // Each block below repeats one pattern. It builds a resource path from the document
            // type, the tree's current group and quadro order, and the control's designer Tag ("1"
            // to "17"), then copies the literal into the control's text and tooltip. A new Tag or
            // control needs the same block.
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = null;
            string caminhoCampoTela = "";
            int numeroTipoDocumento = _documento.CodigoTipoDocumento;
            int numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            int numeroVersaoGrupoQuaCampoLiteral = _documento.NumeroVersaoGrupoQuadroCampo;

            // Must run before any RetornarResource call in this method, since those calls look up
            // the resources loaded here for this type and these versions.
            ListarResources(numeroTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuaCampoLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // The path for the deliberation date uses Tag "1" together with the three numbers, all
            // passed to Funcoes.RetornarTagCampo as strings.
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblDataDeLiberacao.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblDataDeLiberacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataDeLiberacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblOrgaoQueLiberouAumento.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblOrgaoQueLiberouAumento.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblOrgaoQueLiberouAumento, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblDataEmissao.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblDataEmissao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataEmissao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblValorTotalEmissoa.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblValorTotalEmissoa.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblValorTotalEmissoa, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            // The red caption beside the total-value label is replaced with the currency scale of
            // the document instead of a resource literal.
            lblEscalaValorTotalEmissoa.Text = EscalaMoeda(_documento);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblTipoSubscricao.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblTipoSubscricao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblTipoSubscricao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            // The group box caption becomes the quantity scale of the document, so the share
            // quantities inside it read in that scale.
            gbValorMobiliario.Text = EscalaQuantidade(_documento);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblQuantidadeAcaoOrdinarias.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblQuantidadeAcaoOrdinarias.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidadeAcaoOrdinarias, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblQuantidadeAcaoPreferenciais.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblQuantidadeAcaoPreferenciais.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidadeAcaoPreferenciais, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblQuantidadeTotalAcoes.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblQuantidadeTotalAcoes.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidadeTotalAcoes, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblPercSubscricaoCapitalAnterior.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblPercSubscricaoCapitalAnterior.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPercSubscricaoCapitalAnterior, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblEscalaCotacao.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblEscalaCotacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblEscalaCotacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblPrecoEmissao.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblPrecoEmissao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPrecoEmissao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblCriterioParaDeterminacaoDoPrecoDeEmissao.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblCriterioParaDeterminacaoDoPrecoDeEmissao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCriterioParaDeterminacaoDoPrecoDeEmissao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblFormaDeIntegralizacao.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblFormaDeIntegralizacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblFormaDeIntegralizacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        gbCapitalSocialPorClasseAcoes.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            // The class group box takes only the short literal, since a GroupBox caption gets no
            // tooltip here.
            gbCapitalSocialPorClasseAcoes.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblClasseAcaoPreferencial.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblClasseAcaoPreferencial.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblClasseAcaoPreferencial, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        lblQuantidadeAcaoPorClasse.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            lblQuantidadeAcaoPorClasse.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidadeAcaoPorClasse, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            caminhoCampoTela = Funcoes.RetornarTagCampo(numeroTipoDocumento.ToString(),
                                                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                        bttSalvar.Tag.ToString());
            tituloGrupoQuadroCampo = RetornarResource(caminhoCampoTela);
            // The save button's caption and tooltip also come from the resources, through its Tag
            // "16".
            bttSalvar.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(bttSalvar, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
        }

        /// <summary>
        /// Carrega as combos da tela de editar o QUAC
        /// </summary>
        private void CarregaCombos()
        {
            //Carrega a combo do Tipo de Subscrição
            IList<DetalheDominio> tipoSubscricaoHideReasonDetalheDominio = _aumentoCapitalEmissorGerenciador.ListarDetalheDomino(0, TipoDominio.TipoSubscreveHideReasonQUACDRI, TipoDominio.Nenhum, 0);
            // The loop adds every subscription option except code 3 in the manager's order and
            // keeps code 3 aside to append last. For codes 1, 3, 2 the combo shows 1, 2, 3. With
            // several code-3 options only the last one seen is kept.
            DetalheDominio cedenciaDireitoDetalheDominio = null;
            for (int i = 0; i < tipoSubscricaoHideReasonDetalheDominio.Count; i++)
            {
                if (tipoSubscricaoHideReasonDetalheDominio[i].Dominio.CodigoOpcao == 3)
                {
                    cedenciaDireitoDetalheDominio = new DetalheDominio();
                    cedenciaDireitoDetalheDominio = tipoSubscricaoHideReasonDetalheDominio[i];
                }
                else
                {
                    cboTipoSubscricao.Items.Add(tipoSubscricaoHideReasonDetalheDominio[i]);
                }
            }
            if (cedenciaDireitoDetalheDominio != null)
            {
                cboTipoSubscricao.Items.Add(cedenciaDireitoDetalheDominio);
            }
            // Text assignments made later, in CarregaCamposAumentoDoCapitalDoEmissor, find items
            // by this DescricaoOpcaoDominio display text.
            cboTipoSubscricao.DisplayMember = "DescricaoOpcaoDominio";
            cboTipoSubscricao.ValueMember = "CodigoOpcao";
            if (cboTipoSubscricao.Items.Count > 0)
            {
                // Setting the index fires cboTipoSubscricao_SelectedIndexChanged, so this already
                // runs TravarTelaSemEmissaoDeAcoes on load. It locks the screen only if the first
                // option has code 3, which happens when code 3 is the only option.
                cboTipoSubscricao.SelectedIndex = 0;
            }

            //Carrega a combo de Classe Ação Preferencial
            IList<DetalheDominio> classeAcaoPreferencialDetalheDominio = _aumentoCapitalEmissorGerenciador.ListarDetalheDomino(1, TipoDominio.ClasseCotacao, TipoDominio.HideReasonPesquisaAC, 2);
            // The preferred-class options are listed in the manager's order, and the first one is
            // preselected below.
            for (int i = 0; i < classeAcaoPreferencialDetalheDominio.Count; i++)
            {
                cboClasseAcaoPreferencial.Items.Add(classeAcaoPreferencialDetalheDominio[i]);
            }
            cboClasseAcaoPreferencial.DisplayMember = "DescricaoOpcaoDominio";
            cboClasseAcaoPreferencial.ValueMember = "CodigoOpcao";
            if (cboClasseAcaoPreferencial.Items.Count > 0)
            {
                cboClasseAcaoPreferencial.SelectedIndex = 0;
            }

            //Carrega a combo de ESCALA_COTACAO
            IList<DetalheDominio> escalaCotacaoDetalheDominio = _aumentoCapitalEmissorGerenciador.ListarDetalheDomino(1, TipoDominio.TipoCotacaoQUACDRI, TipoDominio.Nenhum, 2);
            for (int i = 0; i < escalaCotacaoDetalheDominio.Count; i++)
            {
                cboEscalaCotacao.Items.Add(escalaCotacaoDetalheDominio[i]);
            }
            cboEscalaCotacao.DisplayMember = "DescricaoOpcaoDominio";
            cboEscalaCotacao.ValueMember = "CodigoOpcao";
            if (cboEscalaCotacao.Items.Count > 0)
            {
                // The quote scale defaults to the last option.
                // LimparCamposAumentoDoCapitalDoEmissor uses the same rule, and the
                // SelectedIndexChanged fired here already writes that code into the manager.
                cboEscalaCotacao.SelectedIndex = cboEscalaCotacao.Items.Count - 1;
            }
        }

        /// <summary>
        /// Configura o grid com os dados na tela
        /// </summary>
        private void Configura_CarregaGrid()
        {
            // The whole mirror list is rebuilt from what the manager returns, which drops any
            // unsaved grid edits. It runs on Load and after every successful Salvar.
            List<EntidadeEspelhoHistoricoAcrescimoCapitalEmissor> lista = new List<EntidadeEspelhoHistoricoAcrescimoCapitalEmissor>();
            IList<HistoricoAcrescimoCapitalEmissor> listaAumentoCapital = _aumentoCapitalEmissorGerenciador.ListarDadosCompletosAumentoCapitalEmissor();

            foreach (HistoricoAcrescimoCapitalEmissor entidade in listaAumentoCapital)
            {
                //Configura os registros superiores (HistoricoAcrescimoCapitalEmissor)
                EntidadeEspelhoHistoricoAcrescimoCapitalEmissor entidadeEspelho = new EntidadeEspelhoHistoricoAcrescimoCapitalEmissor();
                // "dd/MM/yyy" pads the year to at least three digits, so a four-digit year prints
                // the same as with "yyyy".
                entidadeEspelho.DataDeLiberacao = entidade.DataDeliberacao.ToString("dd/MM/yyy");
                entidadeEspelho.OrgaoQueDeliberouAumento = entidade.NomeOrgaoDeliberacaoAcrescimo.Trim();
                // DateTime.MinValue stands for "no issue date" throughout this form and is shown
                // as an empty cell.
                entidadeEspelho.DataEmissao = entidade.DataEmissao.Equals(DateTime.MinValue) ? string.Empty : entidade.DataEmissao.ToString("dd/MM/yyyy");
                // The amount is first fixed to two decimals with "##0.00" and then grouped by
                // Funcoes.FormatarMilharesCampoNumerico. The same two steps are used wherever
                // amounts are displayed.
                entidadeEspelho.ValorTotalEmissao = Funcoes.FormatarMilharesCampoNumerico(entidade.ValorTotalEmissao.ToString("##0.00"));
                entidadeEspelho.TipoSubscricao = entidade.DetalheDominio.DescricaoOpcaoDominio.Trim();
                entidadeEspelho.HistoricoAcrescimoCapitalEmissor = entidade;

                //Configura os registros inferiores (HistoricoAcrescimoCapitalEmissorClasse)
                List<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse> lista2 = new List<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>();
                foreach (HistoricoAcrescimoCapitalEmissorClasse entidade2 in entidade.HistoricosAcrescimoCapitalEmissorClasse)
                {
                    EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse entidadeEspelho2 = new EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse();
                    entidadeEspelho2.ClasseAcaoPreferencial = entidade2.DetalheDominio.DescricaoOpcaoDominio.Trim();
                    // "##0" rounds the quantity to a whole number before grouping.
                    entidadeEspelho2.QuantidadeAcaoPorClasse = Funcoes.FormatarMilharesCampoNumerico(entidade2.QuantidadeAcao.ToString("##0"));
                    lista2.Add(entidadeEspelho2);
                }
                entidadeEspelho.BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse = new BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>(lista2);
                lista.Add(entidadeEspelho);
            }

            // Wrapping the list in a BindingList lets later Add calls on it show up in the upper
            // grid without rebinding.
            _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor = new BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissor>(lista);

            #region Grid Aumento Do Capital Do Emissor

            // Binding may select a row in the grid. LinhaSelecionada is read right after to choose
            // between loading that record and starting with empty fields.
            gvcAumentoDoCapitalDoEmissor.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor;
            if (gvcAumentoDoCapitalDoEmissor.LinhaSelecionada >= 0)
            {
                _linhaSelecionadaGridAumentoDoCapitalDoEmissor = gvcAumentoDoCapitalDoEmissor.LinhaSelecionada;

                // The lower grid shows the class mirror list of the selected record.
                gvcCapitalSocialPorClasseAcoes.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse;
                _linhaSelecionadaGridCapitalSocialPorClasseAcoes = gvcCapitalSocialPorClasseAcoes.LinhaSelecionada;

                CarregaCamposAumentoDoCapitalDoEmissor();
            }
            else
            {
                // With no selected record the lower grid gets an empty list, the class group is
                // disabled and the fields go back to their defaults.
                gvcCapitalSocialPorClasseAcoes.DataGridDataSource = new BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>();

                gbCapitalSocialPorClasseAcoes.Enabled = false;
                LimparCamposAumentoDoCapitalDoEmissor();
            }

            //Nomeia as colunas no Grid
            Dictionary<string, string> listaDeColunasNeste = new Dictionary<string, string>();
            // Column captions copy the label texts, so ConfiguraTela must have run first or the
            // raw designer keys would appear as headers.
            listaDeColunasNeste.Add("DataDeLiberacao", lblDataDeLiberacao.Text.Trim());
            listaDeColunasNeste.Add("OrgaoQueDeliberouAumento", lblOrgaoQueLiberouAumento.Text.Trim());
            listaDeColunasNeste.Add("DataEmissao", lblDataEmissao.Text.Trim());
            listaDeColunasNeste.Add("ValorTotalEmissao", lblValorTotalEmissoa.Text.Trim());
            listaDeColunasNeste.Add("TipoSubscricao", lblTipoSubscricao.Text.Trim());
            gvcAumentoDoCapitalDoEmissor.NomearColunas(listaDeColunasNeste);

            Dictionary<string, bool> listaDeColunas = new Dictionary<string, bool>();
            // Hides the column generated for the entity property, leaving only the preformatted
            // strings visible.
            listaDeColunas.Add("HistoricoAcrescimoCapitalEmissor", false);
            gvcAumentoDoCapitalDoEmissor.AjustarVisibilidadeColunas(listaDeColunas);

            // Looking the column up by name needs the data source bound above, since the columns
            // come from the mirror's property names.
            gvcAumentoDoCapitalDoEmissor.DataGridView.Columns["ValorTotalEmissao"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            #endregion

            #region Grid Capital Social Por Calsse de Ações

            //Nomeia as colunas no Grid
            listaDeColunasNeste = new Dictionary<string, string>();
            listaDeColunasNeste.Add("ClasseAcaoPreferencial", lblClasseAcaoPreferencial.Text.Trim());
            listaDeColunasNeste.Add("QuantidadeAcaoPorClasse", lblQuantidadeAcaoPorClasse.Text.Trim());
            gvcCapitalSocialPorClasseAcoes.NomearColunas(listaDeColunasNeste);

            // Right-aligns the quantity column, matching the right-aligned value text boxes.
            gvcCapitalSocialPorClasseAcoes.DataGridView.Columns["QuantidadeAcaoPorClasse"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            #endregion
        }

        /// <summary>
        /// Limpa os erros da tela do Acréscimo de Capital do Emissor
        /// </summary>
        private void LimparErrosAumentoDoCapitalDoEmissor()
        {
            // Removes the error icons of the upper section and of its grid, leaving the lower
            // section's icons untouched.
            ProvedorErro.SetError(txtDataDeLiberacao, string.Empty);
            ProvedorErro.SetError(txtOrgaoQueLiberouAumento, string.Empty);
            ProvedorErro.SetError(txtDataEmissao, string.Empty);
            ProvedorErro.SetError(txtValorTotalEmissao, string.Empty);
            ProvedorErro.SetError(cboTipoSubscricao, string.Empty);
            ProvedorErro.SetError(txtQuantidadeAcaoOrdinarias, string.Empty);
            ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, string.Empty);
            ProvedorErro.SetError(txtQuantidadeTotalAcoes, string.Empty);
            ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, string.Empty);
            ProvedorErro.SetError(txtPrecoEmissao, string.Empty);
            ProvedorErro.SetError(txtCriterioParaDeterminacaoDoPrecoDeEmissao, string.Empty);
            ProvedorErro.SetError(txtFormaDeIntegralizacao, string.Empty);
            ProvedorErro.SetError(gvcAumentoDoCapitalDoEmissor, string.Empty);
        }

        /// <summary>
        /// Limpa os erros da tela do Capital Social Por Classe de Ações
        /// </summary>
        private void LimparErrosCapitalSocialPorClasseAcoes()
        {
            // Lower-section counterpart, which also clears the icon on the class grid itself.
            ProvedorErro.SetError(cboClasseAcaoPreferencial, string.Empty);
            ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, string.Empty);
            ProvedorErro.SetError(gvcCapitalSocialPorClasseAcoes, string.Empty);
        }

        /// <summary>
        /// Limpa os campos da tela do Acréscimo de Capital do Emissor
        /// </summary>
        private void LimparCamposAumentoDoCapitalDoEmissor()
        {
            // Resets the upper fields to the same defaults the designer gives them. Any exception
            // is shown through LiteralTraduzida, using the exception message as a literal key.
            try
            {
                LimparErrosAumentoDoCapitalDoEmissor();

                txtDataDeLiberacao.Text = "";
                txtOrgaoQueLiberouAumento.Text = "";
                txtDataEmissao.Text = "";
                txtValorTotalEmissao.Text = "0,00";
                // Selecting the first subscription option fires
                // cboTipoSubscricao_SelectedIndexChanged, which can lock or unlock the dependent
                // fields.
                if (cboTipoSubscricao.Items.Count > 0)
                {
                    cboTipoSubscricao.SelectedIndex = 0;
                }
                txtQuantidadeAcaoOrdinarias.Text = "0";
                txtQuantidadeAcaoPreferenciais.Text = "0";
                txtQuantidadeTotalAcoes.Text = "0";
                txtPercSubscricaoCapitalAnterior.Text = "0,00000000";
                if (cboEscalaCotacao.Items.Count > 0)
                {
                    cboEscalaCotacao.SelectedIndex = cboEscalaCotacao.Items.Count - 1;
                }
                txtPrecoEmissao.Text = "0,0000000000";
                txtCriterioParaDeterminacaoDoPrecoDeEmissao.Text = "";
                txtFormaDeIntegralizacao.Text = "";

                // -1 marks the fields as belonging to no grid row, so a following class save first
                // stores the parent record.
                _linhaSelecionadaGridAumentoDoCapitalDoEmissor = -1;
                _achouErroAdicionandoNaLista = false;
                // The text resets above fired TextChanged, so the change flag is lowered only
                // after them.
                _houveAlteracaoNaTela = false;

                // The lower fields are cleared too, since a new or absent record has no class row
                // loaded.
                LimparCamposCapitalSocialPorClasseAcoes();

                // Focus goes to the first field last, after every reset.
                txtDataDeLiberacao.Focus();
            }
            catch (Exception exc)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(exc.Message).DescricaoLiteral, exc);
            }
        }

        /// <summary>
        /// Limpa os campos da tela do Capital Social Por Calsse de Ações
        /// </summary>
        private void LimparCamposCapitalSocialPorClasseAcoes()
        {
            try
            {
                LimparErrosCapitalSocialPorClasseAcoes();

                // The class combo is re-enabled because loading an existing class row disables it,
                // which allows only the quantity to change there.
                cboClasseAcaoPreferencial.Enabled = true;
                if (cboClasseAcaoPreferencial.Items.Count > 0)
                {
                    cboClasseAcaoPreferencial.SelectedIndex = 0;
                }
                txtQuantidadeAcaoPorClasse.Text = "0";

                _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
                // With 0 here, the next lower-grid save of a class is treated as a new one.
                _numeroIdentificacaoAcrescimoCapitalEmissor = 0;

                cboClasseAcaoPreferencial.Focus();
            }
            catch (Exception exc)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(exc.Message).DescricaoLiteral, exc);
            }
        }

        /// <summary>
        /// Carrega todos os dados, banco e/ou nos gerenciadores, para os campos do Aumento Do Capital Do Emissor
        /// </summary>
        private void CarregaCamposAumentoDoCapitalDoEmissor()
        {
            // Does nothing when no upper row is selected. Otherwise it points the manager at the
            // selected record and copies its entity into the fields.
            if (_linhaSelecionadaGridAumentoDoCapitalDoEmissor > -1)
            {
                LimparErrosAumentoDoCapitalDoEmissor();

                // The manager is pointed at the record before any text is set, so Leave handlers
                // fired by the focus moves below write into this record.
                _aumentoCapitalEmissorGerenciador.AtribuirHistoricoAcrescimoCapitalEmissor(_bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.NumeroIdentificacao);

                txtDataDeLiberacao.Text = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy");
                txtOrgaoQueLiberouAumento.Text = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.NomeOrgaoDeliberacaoAcrescimo.Trim();
                // An entity with DateTime.MinValue as issue date leaves the masked box empty.
                if (_bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.DataEmissao == DateTime.MinValue)
                {
                    txtDataEmissao.Text = "";
                }
                else
                {
                    txtDataEmissao.Text = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.DataEmissao.ToString("dd/MM/yyyy");
                }
                txtValorTotalEmissao.Text = Funcoes.FormatarMilharesCampoNumerico(_bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.ValorTotalEmissao.ToString("##0.00"));
                if (cboTipoSubscricao.Items.Count > 0)
                {
                    // Matching by description selects the combo item and runs
                    // cboTipoSubscricao_SelectedIndexChanged. That handler may lock the screen, or
                    // unlock it, before the remaining lines fill the fields.
                    cboTipoSubscricao.Text = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.DetalheDominio.DescricaoOpcaoDominio.Trim();
                }
                // Quantities are written without thousands grouping, in the Idioma.Cultura format,
                // which the Leave handlers parse back with the same culture.
                txtQuantidadeAcaoOrdinarias.Text = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.QuantidadeAcaoOrdinaria.ToString(Idioma.Cultura);
                txtQuantidadeAcaoPreferenciais.Text = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial.ToString(Idioma.Cultura);
                txtQuantidadeTotalAcoes.Text = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.QuantidadeTotalAcao.ToString(Idioma.Cultura);
                // The percentage and the issue price below keep eight decimals with "##0.00000000"
                // before grouping.
                txtPercSubscricaoCapitalAnterior.Text = Funcoes.FormatarMilharesCampoNumerico(_bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior.ToString("##0.00000000"));
                if (cboEscalaCotacao.Items.Count > 0)
                {
                    cboEscalaCotacao.Text = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.EscalaCotacao.DescricaoOpcaoDominio.Trim();
                }
                txtPrecoEmissao.Text = Funcoes.FormatarMilharesCampoNumerico(_bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.ValorPrecoEmissao.ToString("##0.00000000"));
                txtCriterioParaDeterminacaoDoPrecoDeEmissao.Text = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.DescricaoCriterioDefinicaoPrecoEmissao.Trim();
                txtFormaDeIntegralizacao.Text = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.FormaIntegralizacao.Trim();

                // The class group is usable only when the record has preferred shares. A quantity
                // of 0 disables it.
                gbCapitalSocialPorClasseAcoes.Enabled = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.QuantidadeAcaoPreferencial > 0;

                // Repeats the assignment at the top, after the combo change events have run their
                // handlers, so the manager ends pointed at the selected record.
                _aumentoCapitalEmissorGerenciador.AtribuirHistoricoAcrescimoCapitalEmissor(_bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.NumeroIdentificacao);
                // With stored classes the first class row is loaded; otherwise the class fields go
                // back to defaults.
                if (_bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse.Count > 0)
                {
                    CarregaCamposCapitalSocialPorClasseAcoes();
                }
                else
                {
                    LimparCamposCapitalSocialPorClasseAcoes();
                }

                // The assignments above fired TextChanged, so the flag is lowered to mark the
                // screen as matching the record.
                _houveAlteracaoNaTela = false;                
            }
        }

        /// <summary>
        /// Carrega todos os dados, banco e/ou nos gerenciadores, para os campos do Capital Social Por Classe de Ações
        /// </summary>
        private void CarregaCamposCapitalSocialPorClasseAcoes()
        {
            // Loads the selected class row into the lower fields only when there are records, a
            // selected record and a selected class row in a record that has classes.
            if (_bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor.Count > 0)
            {
                if (_linhaSelecionadaGridAumentoDoCapitalDoEmissor >= 0)
                {
                    if (_linhaSelecionadaGridCapitalSocialPorClasseAcoes > -1 && _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse.Count > 0)
                    {
                        // Trace: the first qualifying call moves _qtd from 0 to 1 and loads the
                        // fields. The next qualifying call moves it back to 0 and returns before
                        // loading, also skipping the flag reset at the end. The third call loads
                        // again.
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

                        // Reads the class id from the entity list at the lower-grid index. This
                        // relies on that list having the same order as the mirror list shown in
                        // the grid.
                        _numeroIdentificacaoAcrescimoCapitalEmissor = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse[_linhaSelecionadaGridCapitalSocialPorClasseAcoes].NumeroIdentificacaoAcrescimoCapitalEmissor;
                        _aumentoCapitalEmissorGerenciador.AtribuirHistoricoAcrescimoCapitalEmissorClasse(_numeroIdentificacaoAcrescimoCapitalEmissor);

                        // Binds the lower grid only when it has no data source, so an existing
                        // binding and its selection are kept.
                        if (gvcCapitalSocialPorClasseAcoes.DataGridDataSource == null)
                        {
                            gvcCapitalSocialPorClasseAcoes.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse;
                        }

                        // An existing class row cannot change its class, only its quantity.
                        // LimparCamposCapitalSocialPorClasseAcoes re-enables the combo.
                        cboClasseAcaoPreferencial.Enabled = false;
                        if (cboClasseAcaoPreferencial.Items.Count > 0)
                        {
                            cboClasseAcaoPreferencial.Text = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse[_linhaSelecionadaGridCapitalSocialPorClasseAcoes].DetalheDominio.DescricaoOpcaoDominio.Trim();
                        }
                        // The quantity is written ungrouped in Idioma.Cultura, as
                        // txtQuantidadeAcaoPorClasse_Leave parses it back.
                        txtQuantidadeAcaoPorClasse.Text = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse[_linhaSelecionadaGridCapitalSocialPorClasseAcoes].QuantidadeAcao.ToString(Idioma.Cultura);

                        _aumentoCapitalEmissorGerenciador.AtribuirHistoricoAcrescimoCapitalEmissorClasse(_numeroIdentificacaoAcrescimoCapitalEmissor);
                    }
                }
                else
                {
                    // Without a selected record no class row can be current.
                    _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
                }
            }

            // Reached on every path except the early return of the _qtd toggle.
            _houveAlteracaoNaTela = false;
        }

        /// <summary>
        /// Salva os dados da grid de Aumento do Capital do Emissor em memória.
        /// </summary>
        private void SalvarNoGridAumentoDoCapitalDoEmissor()
        {
            // Pushes every upper field into the manager again, each with its own error icon. Then
            // it either appends a new mirror row or updates the mirror of the manager's current
            // record, and queues the record. Only invalid dates block the queueing; other rejected
            // fields are marked while the row still goes through with whatever the manager holds.
            _achouErroAdicionandoNaLista = false;

            #region Campos
            ProvedorErro.SetError(txtDataDeLiberacao, string.Empty);
            try
            {
                // The masked box's own check throws for a missing or malformed deliberation date,
                // so that date is required.
                txtDataDeLiberacao.Validar(false, false);
                // DataFormatoUniversal is what gets converted, rather than the displayed day/month
                // text.
                _aumentoCapitalEmissorGerenciador.AtribuirDataDeLiberacao(Convert.ToDateTime(txtDataDeLiberacao.DataFormatoUniversal));

            }
            catch (ValorInvalidoExcecao exc)
            {
                // A ValorInvalidoExcecao on this date blocks the save, and its message is a
                // literal key translated for the icon.
                _achouErroAdicionandoNaLista = true;
                ProvedorErro.SetError(txtDataDeLiberacao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                _achouErroAdicionandoNaLista = true;
                // Other exceptions are literal keys too. Their "%a" placeholder is replaced by the
                // typed text, and they also open an error box.
                ProvedorErro.SetError(txtDataDeLiberacao, LiteralTraduzida(exc.Message).DescricaoLiteral.Replace("%a", txtDataDeLiberacao.Text));
                ExibirMensagens.Erro(MdiParent, _tituloJanemaMensagem, LiteralTraduzida(exc.Message).DescricaoLiteral.Replace("%a", txtDataDeLiberacao.Text), exc);
            }

            ProvedorErro.SetError(txtOrgaoQueLiberouAumento, string.Empty);
            try
            {
                _aumentoCapitalEmissorGerenciador.AtribuirNomeOrgaoDeliberacaoAcrescimo(txtOrgaoQueLiberouAumento.Text);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtOrgaoQueLiberouAumento, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtOrgaoQueLiberouAumento, exc.Message);
            }

            // Tells a failure of the mask check, which blocks the save, apart from a rejection by
            // the manager after the check passed, which only marks the field. A well-formed date
            // refused by AtribuirDataEmissao therefore still lets the row be saved.
            bool campoDataEmissaoValidado = false;
            ProvedorErro.SetError(txtDataEmissao, string.Empty);
            try
            {
                txtDataEmissao.Validar(true, false);
                campoDataEmissaoValidado = true;
                // An empty mask "00/00/0000" displays "  /  /", which Trim turns into "/  /". That
                // value means "no issue date", and the first check passes for it.
                if (txtDataEmissao.Text.Trim() != "/  /")
                {
                    _aumentoCapitalEmissorGerenciador.AtribuirDataEmissao(Convert.ToDateTime(txtDataEmissao.DataFormatoUniversal));
                }
                else
                {
                    // An empty issue date is stored as DateTime.MinValue, which the display code
                    // turns back into an empty cell.
                    _aumentoCapitalEmissorGerenciador.AtribuirDataEmissao(DateTime.MinValue);
                }
            }
            catch (ValorInvalidoExcecao exc)
            {
                if (!campoDataEmissaoValidado)
                {
                    _achouErroAdicionandoNaLista = true;
                }

                ProvedorErro.SetError(txtDataEmissao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                if (!campoDataEmissaoValidado)
                {
                    _achouErroAdicionandoNaLista = true;
                }

                ProvedorErro.SetError(txtDataEmissao, exc.Message);
            }

            ProvedorErro.SetError(txtValorTotalEmissao, string.Empty);
            try
            {
                // A text that does not parse in Idioma.Cultura raises a FormatException. It lands
                // in the generic catch, which shows its message untranslated and does not block
                // the save.
                _aumentoCapitalEmissorGerenciador.AtribuirValorTotalEmissao(decimal.Parse(txtValorTotalEmissao.Text, Idioma.Cultura));
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtValorTotalEmissao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtValorTotalEmissao, exc.Message);
            }

            ProvedorErro.SetError(cboTipoSubscricao, string.Empty);
            try
            {
                // With no item selected the cast yields null and the next line throws a
                // NullReferenceException, which the generic catch shows on the combo.
                DetalheDominio detalheDominio = (DetalheDominio)cboTipoSubscricao.SelectedItem;
                _aumentoCapitalEmissorGerenciador.AtribuirCodigoTipoSubscricao(detalheDominio.Dominio.CodigoOpcao);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(cboTipoSubscricao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(cboTipoSubscricao, exc.Message);
            }

            ProvedorErro.SetError(txtQuantidadeAcaoOrdinarias, string.Empty);
            try
            {
                _aumentoCapitalEmissorGerenciador.AtribuirQuantidadeAcaoOrdinaria(decimal.Parse(txtQuantidadeAcaoOrdinarias.Text, Idioma.Cultura));
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoOrdinarias, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoOrdinarias, exc.Message);
            }

            ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, string.Empty);
            try
            {
                // Same call as in txtQuantidadeAcaoPreferenciais_Leave, including the false second
                // argument.
                _aumentoCapitalEmissorGerenciador.AtribuirQuantidadeAcaoPreferencial(decimal.Parse(txtQuantidadeAcaoPreferenciais.Text, Idioma.Cultura), false);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, exc.Message);
            }

            ProvedorErro.SetError(txtQuantidadeTotalAcoes, string.Empty);
            try
            {
                _aumentoCapitalEmissorGerenciador.AtribuirQuantidadeTotalAcao(decimal.Parse(txtQuantidadeTotalAcoes.Text, Idioma.Cultura));
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtQuantidadeTotalAcoes, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtQuantidadeTotalAcoes, exc.Message);
            }

            ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, string.Empty);
            try
            {
                _aumentoCapitalEmissorGerenciador.AtribuirPercentualSubscricaoRelacaoCapitalAnterior(decimal.Parse(txtPercSubscricaoCapitalAnterior.Text, Idioma.Cultura));
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, exc.Message);
            }

            ProvedorErro.SetError(cboEscalaCotacao, string.Empty);
            try
            {
                DetalheDominio detalheDominio = (DetalheDominio)cboEscalaCotacao.SelectedItem;
                // Pushes the quote scale again, although cboEscalaCotacao_SelectedIndexChanged
                // already pushes it on every change.
                _aumentoCapitalEmissorGerenciador.AtribuirCodigoEscalaCotacao(detalheDominio.Dominio.CodigoOpcao);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(cboEscalaCotacao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(cboEscalaCotacao, exc.Message);
            }

            ProvedorErro.SetError(txtPrecoEmissao, string.Empty);
            try
            {
                _aumentoCapitalEmissorGerenciador.AtribuirValorPrecoEmissao(decimal.Parse(txtPrecoEmissao.Text, Idioma.Cultura));
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtPrecoEmissao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtPrecoEmissao, exc.Message);
            }

            ProvedorErro.SetError(txtCriterioParaDeterminacaoDoPrecoDeEmissao, string.Empty);
            try
            {
                _aumentoCapitalEmissorGerenciador.AtribuirDescricaoCriterioDefinicaoPrecoEmissao(txtCriterioParaDeterminacaoDoPrecoDeEmissao.Text);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtCriterioParaDeterminacaoDoPrecoDeEmissao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtCriterioParaDeterminacaoDoPrecoDeEmissao, exc.Message);
            }

            ProvedorErro.SetError(txtFormaDeIntegralizacao, string.Empty);
            try
            {
                _aumentoCapitalEmissorGerenciador.AtribuirFormaIntegralizacao(txtFormaDeIntegralizacao.Text);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtFormaDeIntegralizacao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtFormaDeIntegralizacao, exc.Message);
            }
            #endregion

            //caso não tenha erro em nenhum campo da grid, então:
            if (!_achouErroAdicionandoNaLista)
            {
                // Exceptions from the manager here are shown as a warning, and both flags keep
                // their values, so the record is not marked as pending.
                try
                {
                    // The manager reports what is already pending for its current record. Nenhuma
                    // means the record is not in any grid yet, so it is added as a new row.
                    TipoAcaoRealizada tipoAcaoRealizada = _aumentoCapitalEmissorGerenciador.RetornarTipoAcaoRealizada();

                    if (tipoAcaoRealizada == TipoAcaoRealizada.Nenhuma)
                    {
                        tipoAcaoRealizada = TipoAcaoRealizada.Incluir;
                        EntidadeEspelhoHistoricoAcrescimoCapitalEmissor entidadeEspelho = new EntidadeEspelhoHistoricoAcrescimoCapitalEmissor();
                        // New records get the next temporary id. With a fresh form the first one
                        // gets -1 and the counter moves to -2.
                        _aumentoCapitalEmissorGerenciador.AtribuirNumeroIdentificacao(_numeroIdentificacaoTemp);
                        _numeroIdentificacaoTemp--;
                        entidadeEspelho.DataDeLiberacao = _aumentoCapitalEmissorGerenciador.RetornarDataDeLiberacao().ToString("dd/MM/yyyy");
                        entidadeEspelho.OrgaoQueDeliberouAumento = _aumentoCapitalEmissorGerenciador.RetornarNomeOrgaoDeliberacaoAcrescimo().Trim();
                        if (_aumentoCapitalEmissorGerenciador.RetornarDataEmissao() == DateTime.MinValue)
                        {
                            entidadeEspelho.DataEmissao = string.Empty;
                        }
                        else
                        {
                            entidadeEspelho.DataEmissao = _aumentoCapitalEmissorGerenciador.RetornarDataEmissao().ToString("dd/MM/yyyy");
                        }
                        entidadeEspelho.ValorTotalEmissao = Funcoes.FormatarMilharesCampoNumerico(_aumentoCapitalEmissorGerenciador.RetornarValorTotalEmissao().ToString("##0.00"));
                        // The subscription description is read from the entity the manager now
                        // holds, not from the combo text.
                        entidadeEspelho.TipoSubscricao = _aumentoCapitalEmissorGerenciador.RetornarHistoricoAcrescimoCapitalEmissor().DetalheDominio.DescricaoOpcaoDominio.Trim();
                        entidadeEspelho.HistoricoAcrescimoCapitalEmissor = _aumentoCapitalEmissorGerenciador.RetornarHistoricoAcrescimoCapitalEmissor();

                        // Class mirrors are rebuilt from the manager's entity, so a record saved
                        // with classes already attached shows them at once.
                        List<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse> lista = new List<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>();
                        foreach (HistoricoAcrescimoCapitalEmissorClasse entidade in _aumentoCapitalEmissorGerenciador.RetornarHistoricoAcrescimoCapitalEmissor().HistoricosAcrescimoCapitalEmissorClasse)
                        {
                            EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse entidadeEspelho2 = new EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse();
                            entidadeEspelho2.ClasseAcaoPreferencial = entidade.DetalheDominio.DescricaoOpcaoDominio.Trim();
                            entidadeEspelho2.QuantidadeAcaoPorClasse = Funcoes.FormatarMilharesCampoNumerico(entidade.QuantidadeAcao.ToString("##0"));
                            lista.Add(entidadeEspelho2);
                        }
                        entidadeEspelho.BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse = new BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>(lista);
                        // Adding to the bound BindingList makes the row appear in the upper grid.
                        _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor.Add(entidadeEspelho);
                        // The new row is selected, and the index is read back from the grid rather
                        // than assumed to be Count - 1.
                        gvcAumentoDoCapitalDoEmissor.SelecionarItem(gvcAumentoDoCapitalDoEmissor.DataGridView.Rows.Count - 1);
                        _linhaSelecionadaGridAumentoDoCapitalDoEmissor = gvcAumentoDoCapitalDoEmissor.LinhaSelecionada;
                    }
                    else
                    {
                        // For a record already in the grid, the mirror whose entity id equals the
                        // manager's current id is refreshed in place. The loop stops at the first
                        // match.
                        foreach (EntidadeEspelhoHistoricoAcrescimoCapitalEmissor entidadeEspelho in _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor)
                        {
                            if (entidadeEspelho.HistoricoAcrescimoCapitalEmissor.NumeroIdentificacao == _aumentoCapitalEmissorGerenciador.RetornarNumeroIdentificacao())
                            {
                                entidadeEspelho.DataDeLiberacao = _aumentoCapitalEmissorGerenciador.RetornarDataDeLiberacao().ToString("dd/MM/yyyy");
                                entidadeEspelho.OrgaoQueDeliberouAumento = _aumentoCapitalEmissorGerenciador.RetornarNomeOrgaoDeliberacaoAcrescimo().Trim();
                                if (_aumentoCapitalEmissorGerenciador.RetornarDataEmissao() == DateTime.MinValue)
                                {
                                    entidadeEspelho.DataEmissao = string.Empty;
                                }
                                else
                                {
                                    entidadeEspelho.DataEmissao = _aumentoCapitalEmissorGerenciador.RetornarDataEmissao().ToString("dd/MM/yyyy");
                                }
                                entidadeEspelho.ValorTotalEmissao = Funcoes.FormatarMilharesCampoNumerico(_aumentoCapitalEmissorGerenciador.RetornarValorTotalEmissao().ToString("##0.00"));
                                entidadeEspelho.TipoSubscricao = _aumentoCapitalEmissorGerenciador.RetornarHistoricoAcrescimoCapitalEmissor().DetalheDominio.DescricaoOpcaoDominio.Trim();
                                entidadeEspelho.HistoricoAcrescimoCapitalEmissor = _aumentoCapitalEmissorGerenciador.RetornarHistoricoAcrescimoCapitalEmissor();

                                List<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse> lista = new List<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>();
                                foreach (HistoricoAcrescimoCapitalEmissorClasse entidade in _aumentoCapitalEmissorGerenciador.RetornarHistoricoAcrescimoCapitalEmissor().HistoricosAcrescimoCapitalEmissorClasse)
                                {
                                    EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse entidadeEspelho2 = new EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse();
                                    entidadeEspelho2.ClasseAcaoPreferencial = entidade.DetalheDominio.DescricaoOpcaoDominio.Trim();
                                    entidadeEspelho2.QuantidadeAcaoPorClasse = Funcoes.FormatarMilharesCampoNumerico(entidade.QuantidadeAcao.ToString("##0"));
                                    lista.Add(entidadeEspelho2);
                                }
                                // The class mirror list is replaced by a new object, so a grid
                                // bound to the old list keeps showing it until it is rebound.
                                entidadeEspelho.BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse = new BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>(lista);
                                break;
                            }
                        }
                    }

                    // Queues the record with the chosen action. Incluir is used for new rows;
                    // otherwise the action the manager returned is passed through.
                    _aumentoCapitalEmissorGerenciador.AdicionarNaListaAumentoDoCapitalDoEmissor(tipoAcaoRealizada);

                    _houveAlteracaoNaTela = false;                    
                    // The change is only queued in memory. Salvar later hands it to the manager
                    // and clears this flag.
                    _faltaSavar = true;
                }
                catch (Exception exc)
                {
                    ExibirMensagens.Exclamacao(MdiParent, _tituloJanemaMensagem, exc.Message);
                }
            }
        }

        /// <summary>
        /// Salva os dados da grid de Capital Social Por Calsse de Ações em memória.
        /// </summary>
        private void SalvarNoGridCapitalSocialPorClasseAcoes()
        {
            // Same pattern as the upper save, for one class row. If the parent record is not in
            // the grid yet, it is saved first through the upper grid's save handler. The class is
            // then added or updated in both the mirror list and the entity list, and the
            // preferred-share total is rechecked.
            _achouErroAdicionandoNaLista = false;

            // Keep the values just accepted so they can be applied again after the parent save,
            // which reloads the screen.
            DetalheDominio detalheDominioAux = null;
            decimal valorAux = 0;

            #region Campos
            ProvedorErro.SetError(cboClasseAcaoPreferencial, string.Empty);
            // When an existing class is loaded the combo is disabled, and the class is not
            // reassigned; only the quantity is updated.
            if (cboClasseAcaoPreferencial.Enabled)
            {
                try
                {
                    DetalheDominio detalheDominio = (DetalheDominio)cboClasseAcaoPreferencial.SelectedItem;
                    _aumentoCapitalEmissorGerenciador.AtribuirCodigoClasseAcaoPreferencial(detalheDominio.Dominio.CodigoOpcao);
                    detalheDominioAux = detalheDominio;
                }
                catch (ValorInvalidoExcecao exc)
                {
                    _achouErroAdicionandoNaLista = true;
                    ProvedorErro.SetError(cboClasseAcaoPreferencial, LiteralTraduzida(exc.Message).DescricaoLiteral);
                }
                catch (Exception exc)
                {
                    _achouErroAdicionandoNaLista = true;
                    ProvedorErro.SetError(cboClasseAcaoPreferencial, LiteralTraduzida(exc.Message).DescricaoLiteral.Replace("%a", cboClasseAcaoPreferencial.Text));
                    ExibirMensagens.Erro(MdiParent, _tituloJanemaMensagem, LiteralTraduzida(exc.Message).DescricaoLiteral.Replace("%a", cboClasseAcaoPreferencial.Text), exc);
                }
            }

            ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, string.Empty);
            try
            {
                _aumentoCapitalEmissorGerenciador.AtribuirQuantidadeAcaoPorClasse(decimal.Parse(txtQuantidadeAcaoPorClasse.Text, Idioma.Cultura));
                // The text is parsed a second time, only to keep the accepted quantity for the
                // re-apply step below.
                valorAux = decimal.Parse(txtQuantidadeAcaoPorClasse.Text, Idioma.Cultura);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, exc.Message);
            }
            #endregion

            // Only a failure of the class combo blocks; a rejected quantity is just marked.
            if (!_achouErroAdicionandoNaLista)
            {
                try
                {
                    // No selected parent row: the parent is saved through its grid handler first.
                    // That handler reloads the fields and, with no classes, resets the class
                    // inputs, so the kept class and quantity are written back into the manager.
                    if (_linhaSelecionadaGridAumentoDoCapitalDoEmissor < 0)
                    {
                        gvcAumentoDoCapitalDoEmissor_BotaoSalvarClick(gvcAumentoDoCapitalDoEmissor, EventArgs.Empty);
                        _aumentoCapitalEmissorGerenciador.AtribuirCodigoClasseAcaoPreferencial(detalheDominioAux.Dominio.CodigoOpcao);
                        _aumentoCapitalEmissorGerenciador.AtribuirQuantidadeAcaoPorClasse(valorAux);                         
                    }

                    // Nenhuma means the manager has no pending action for its current class row,
                    // so the form decides between a new row and an update of the loaded one.
                    TipoAcaoRealizada tipoAcaoRealizada = _aumentoCapitalEmissorGerenciador.RetornarTipoAcaoRealizadaClasse();

                    if (tipoAcaoRealizada == TipoAcaoRealizada.Nenhuma)
                    {
                        // A loaded id of 0 means a new class, which takes the next temporary id.
                        // Otherwise the loaded id is reused as an update.
                        if (_numeroIdentificacaoAcrescimoCapitalEmissor == 0)
                        {
                            tipoAcaoRealizada = TipoAcaoRealizada.Incluir;
                            _aumentoCapitalEmissorGerenciador.AtribuirNumeroIdentificacaoAcrescimoCapitalEmissorClasse(_numeroIdentificacaoTemp);
                            _numeroIdentificacaoTemp--;
                        }
                        else
                        {
                            tipoAcaoRealizada = TipoAcaoRealizada.Alterar;
                            _aumentoCapitalEmissorGerenciador.AtribuirNumeroIdentificacaoAcrescimoCapitalEmissorClasse(_numeroIdentificacaoAcrescimoCapitalEmissor);
                        }

                        EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse entidadeEspelho = new EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse();
                        entidadeEspelho.ClasseAcaoPreferencial = _aumentoCapitalEmissorGerenciador.RetornarHistoricoAcrescimoCapitalEmissorClasse().DetalheDominio.DescricaoOpcaoDominio.Trim();
                        entidadeEspelho.QuantidadeAcaoPorClasse = Funcoes.FormatarMilharesCampoNumerico(_aumentoCapitalEmissorGerenciador.RetornarQuantidadeAcaoPorClasse().ToString("##0"));
                        // The new mirror is appended to the selected record's class list.
                        _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse.Add(entidadeEspelho);
                    }
                    else
                    {
                        // Updates the mirror row at the lower-grid index, and below it the
                        // entity's class at the same index. Both lists must share one order for
                        // this to hit the same class.
                        _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse[_linhaSelecionadaGridCapitalSocialPorClasseAcoes].ClasseAcaoPreferencial = _aumentoCapitalEmissorGerenciador.RetornarHistoricoAcrescimoCapitalEmissorClasse().DetalheDominio.DescricaoOpcaoDominio.Trim();
                        _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse[_linhaSelecionadaGridCapitalSocialPorClasseAcoes].QuantidadeAcaoPorClasse = Funcoes.FormatarMilharesCampoNumerico(_aumentoCapitalEmissorGerenciador.RetornarQuantidadeAcaoPorClasse().ToString("##0"));
                        _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse[_linhaSelecionadaGridCapitalSocialPorClasseAcoes].QuantidadeAcao = _aumentoCapitalEmissorGerenciador.RetornarQuantidadeAcaoPorClasse();
                    }

                    // Rebinding makes the grid show the changed list, including a newly appended
                    // row.
                    gvcCapitalSocialPorClasseAcoes.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse;
                    // Queues the class row with the action chosen above.
                    _aumentoCapitalEmissorGerenciador.AdicionarNaListaCapitalSocialPorClasseAcoes(tipoAcaoRealizada);

                    #region Campo Quantidade Acao Ordinarias
                    ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, string.Empty);
                    try
                    {
                        // After the class list changes, the manager checks the preferred-share
                        // quantity against it. A failure only marks the preferred-share field.
                        _aumentoCapitalEmissorGerenciador.VerificarQuantidadeAcoesPreferenciais();
                    }
                    catch (ValorInvalidoExcecao exc)
                    {
                        ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, LiteralTraduzida(exc.Message).DescricaoLiteral);
                    }
                    catch (Exception exc)
                    {
                        ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, exc.Message);
                    }
                    #endregion                    

                    _houveAlteracaoNaTela = false;
                    // The class change is held in memory until Salvar runs.
                    _faltaSavar = true;                    
                }
                catch (Exception exc)
                {
                    ExibirMensagens.Exclamacao(MdiParent, _tituloJanemaMensagem, exc.Message);
                }
            }
        }

        /// <summary>
        /// Método acionado quando a tela é carregada
        /// </summary>
        private void FormularioAumentoCapitalEmissor_Load(object sender, EventArgs e)
        {
            // Both grids are flagged as loading until the Shown event, which clears the flag.
            gvcAumentoDoCapitalDoEmissor.EstaCarregando = true;
            gvcCapitalSocialPorClasseAcoes.EstaCarregando = true;
            // Title used by the warning and error boxes of the grid-save paths.
            _tituloJanemaMensagem = LiteralTraduzida("TITULO_JANELA_MENSAGEM").DescricaoLiteral.Trim();

            // The order of these calls matters. The manager must exist before CarregaCombos, whose
            // index changes call it. Labels must be set before Configura_CarregaGrid copies them
            // into column captions.
            AssinarEventos();
            CarregaDocumento();
            ConfiguraTela();
            CarregaCombos();
            Configura_CarregaGrid();
            // Applied last, so fields enabled by the loading steps are disabled again for a
            // document that has a delivery protocol.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);

            // Loading fired many TextChanged events, so both flags are reset to show an unchanged
            // screen.
            _houveAlteracaoNaTela = false;
            _faltaSavar = false;
        }

        /// <summary>
        /// Método acionado quando o formulário acaba de ser exibido
        /// </summary>
        private void FormularioAumentoCapitalEmissor_Shown(object sender, EventArgs e)
        {
            // Ends the loading mode started in Load, now that the form is visible.
            gvcAumentoDoCapitalDoEmissor.EstaCarregando = false;
            gvcCapitalSocialPorClasseAcoes.EstaCarregando = false;
            // Focusing the first field may leave an error icon from the earlier loading steps,
            // which the next line clears.
            txtDataDeLiberacao.Focus();
            ProvedorErro.SetError(txtDataDeLiberacao, string.Empty);
        }

        #region Eventos dos Campos

        /// <summary>
        /// Valida a data de deliberação ao sair do campo
        /// </summary>
        private void txtDataDeLiberacao_Leave(object sender, EventArgs e)
        {
            // Same check as in SalvarNoGridAumentoDoCapitalDoEmissor, but here a failure only
            // marks the field and never blocks anything.
            ProvedorErro.SetError(txtDataDeLiberacao, string.Empty);
            try
            {
                // The mask check throws for an empty or malformed date, which marks the field when
                // the user leaves it blank.
                txtDataDeLiberacao.Validar(false, false);
                _aumentoCapitalEmissorGerenciador.AtribuirDataDeLiberacao(Convert.ToDateTime(txtDataDeLiberacao.DataFormatoUniversal));
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtDataDeLiberacao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                // "%a" is replaced by the typed text, as in the grid-save path, but no message box
                // is shown here.
                ProvedorErro.SetError(txtDataDeLiberacao, LiteralTraduzida(exc.Message).DescricaoLiteral.Replace("%a", txtDataDeLiberacao.Text));
            }
        }

        /// <summary>
        /// Like every TextChanged handler in this form, it only raises _houveAlteracaoNaTela. This
        /// makes Salvar push the screen into the grid before saving.
        /// </summary>
        private void txtDataDeLiberacao_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Valida o órgão que deliberou o aumento ao sair do campo
        /// </summary>
        private void txtOrgaoQueLiberouAumento_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtOrgaoQueLiberouAumento, string.Empty);
            try
            {
                // The manager validates the deliberating body name. Its ValorInvalidoExcecao
                // messages are literal keys translated for the icon.
                _aumentoCapitalEmissorGerenciador.AtribuirNomeOrgaoDeliberacaoAcrescimo(txtOrgaoQueLiberouAumento.Text);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtOrgaoQueLiberouAumento, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtOrgaoQueLiberouAumento, exc.Message);
            }
        }

        private void txtOrgaoQueLiberouAumento_TextChanged(object sender, EventArgs e)
        {
            // Typing in the body name marks the screen as changed, the same as the other fields.
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Valida a data de emissão ao sair do campo
        /// </summary>
        private void txtDataEmissao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtDataEmissao, string.Empty);
            try
            {
                // The true first argument is what lets an empty issue date pass this check, unlike
                // the deliberation date.
                txtDataEmissao.Validar(true, false);
                // "/  /" is the trimmed display of the empty mask, as in the grid-save path.
                if (txtDataEmissao.Text.Trim() != "/  /")
                {
                    // Converts the displayed Text under the thread's culture, whereas
                    // SalvarNoGridAumentoDoCapitalDoEmissor converts DataFormatoUniversal.
                    _aumentoCapitalEmissorGerenciador.AtribuirDataEmissao(Convert.ToDateTime(txtDataEmissao.Text));
                }
                else
                {
                    _aumentoCapitalEmissorGerenciador.AtribuirDataEmissao(DateTime.MinValue);
                }
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtDataEmissao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtDataEmissao, exc.Message);
            }
        }

        private void txtDataEmissao_TextChanged(object sender, EventArgs e)
        {
            // Also raised when a loading method fills or empties the masked box from code, which
            // is why those methods lower the flag at their end.
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Valida o valor total da emissão ao sair do campo
        /// </summary>
        private void txtValorTotalEmissao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtValorTotalEmissao, string.Empty);
            try
            {
                // A text that does not parse in Idioma.Cultura raises a FormatException, which
                // shows its untranslated message on the field.
                _aumentoCapitalEmissorGerenciador.AtribuirValorTotalEmissao(decimal.Parse(txtValorTotalEmissao.Text, Idioma.Cultura));
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtValorTotalEmissao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtValorTotalEmissao, exc.Message);
            }
        }

        private void txtValorTotalEmissao_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Valida o tipo de subscrição ao sair do campo
        /// </summary>
        private void cboTipoSubscricao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(cboTipoSubscricao, string.Empty);
            try
            {
                // With no selected item the cast gives null and the generic catch marks the combo.
                DetalheDominio detalheDominio = (DetalheDominio)cboTipoSubscricao.SelectedItem;
                _aumentoCapitalEmissorGerenciador.AtribuirCodigoTipoSubscricao(detalheDominio.Dominio.CodigoOpcao);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(cboTipoSubscricao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(cboTipoSubscricao, exc.Message);
            }
            // Focus is always moved to the ordinary-shares field after the combo. When the lock
            // has disabled that field, Focus has no effect.
            txtQuantidadeAcaoOrdinarias.Focus();
        }

        private void cboTipoSubscricao_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Valida a quantidade de ações ordinárias ao sair do campo
        /// </summary>
        private void txtQuantidadeAcaoOrdinarias_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtQuantidadeAcaoOrdinarias, string.Empty);
            try
            {
                // The manager validates the ordinary-share quantity on every exit from the field.
                _aumentoCapitalEmissorGerenciador.AtribuirQuantidadeAcaoOrdinaria(decimal.Parse(txtQuantidadeAcaoOrdinarias.Text, Idioma.Cultura));
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoOrdinarias, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoOrdinarias, exc.Message);
            }
        }

        private void txtQuantidadeAcaoOrdinarias_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Valida a quantidade de ações preferenciais ao sair do campo e, caso seja zerada, elimina as classes informadas
        /// </summary>
        private void txtQuantidadeAcaoPreferenciais_Leave(object sender, EventArgs e)
        {
            // Besides storing the quantity, this handler enables the class group only for a
            // positive value. When the value drops to 0 while classes exist, it asks for
            // confirmation and then deletes them all.
            ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, string.Empty);
            try
            {
                // Disabled first, and then re-enabled at the end from the parsed value, so a parse
                // failure leaves the group disabled.
                gbCapitalSocialPorClasseAcoes.Enabled = false;
                // The value still in the manager is what gets restored if the user cancels.
                decimal quantidadeAnterior = _aumentoCapitalEmissorGerenciador.RetornarQuantidadeAcaoPreferencial();
                // long.Parse uses the thread culture and accepts no decimal or grouping marks. A
                // text it rejects lands in the generic catch.
                if (long.Parse(txtQuantidadeAcaoPreferenciais.Text) == 0 && gvcCapitalSocialPorClasseAcoes.DataGridView.Rows.Count > 0)
                {
                    // The list is taken from the grid's data source, which is the selected
                    // record's class mirror list.
                    BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse> listaClasses = (BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>)gvcCapitalSocialPorClasseAcoes.DataGridDataSource;
                    DialogResult resposta = ExibirMensagens.PerguntaSimNao(this, "Eliminação das ações preferenciais", "ATENÇÃO!\n\n\nTodos as ações preferenciais informadas serão perdidas.\nDeseja realmente continuar com a alteração?", false);
                    // Answering No restores the previous quantity, e.g. 500, re-enables the group
                    // for it and returns without updating the manager.
                    if (resposta == DialogResult.No)
                    {
                        txtQuantidadeAcaoPreferenciais.Text = quantidadeAnterior.ToString();
                        gbCapitalSocialPorClasseAcoes.Enabled = long.Parse(txtQuantidadeAcaoPreferenciais.Text) > 0;
                        return;
                    }

                    // Each pass selects row 0, lets the delete handler remove the matching entity,
                    // then removes the mirror row itself, until the list is empty.
                    while (listaClasses.Count > 0)
                    {
                        gvcCapitalSocialPorClasseAcoes.SelecionarItem(0);
                        gvcCapitalSocialPorClasseAcoes_BotaoExcluirClick(gvcCapitalSocialPorClasseAcoes, EventArgs.Empty);
                        listaClasses.RemoveAt(0);
                    }
                    // With no classes left, the class inputs go back to a fresh first option and a
                    // quantity of 0.
                    cboClasseAcaoPreferencial.Enabled = true;
                    cboClasseAcaoPreferencial.SelectedIndex = 0;
                    txtQuantidadeAcaoPorClasse.Text = "0";
                }
                // Example: 0 disables the class group, while 250 enables it.
                gbCapitalSocialPorClasseAcoes.Enabled = long.Parse(txtQuantidadeAcaoPreferenciais.Text) > 0;
                // Stored in the manager only after the class cleanup, so a cancelled change never
                // reaches it.
                _aumentoCapitalEmissorGerenciador.AtribuirQuantidadeAcaoPreferencial(decimal.Parse(txtQuantidadeAcaoPreferenciais.Text, Idioma.Cultura), false);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, exc.Message);
            }
        }

        private void txtQuantidadeAcaoPreferenciais_TextChanged(object sender, EventArgs e)
        {
            // Marks the screen as changed, the same as the other TextChanged handlers.
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Valida a quantidade total de ações ao sair do campo
        /// </summary>
        private void txtQuantidadeTotalAcoes_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtQuantidadeTotalAcoes, string.Empty);
            try
            {
                // The manager validates the total share quantity on every exit from the field.
                _aumentoCapitalEmissorGerenciador.AtribuirQuantidadeTotalAcao(decimal.Parse(txtQuantidadeTotalAcoes.Text, Idioma.Cultura));
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtQuantidadeTotalAcoes, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtQuantidadeTotalAcoes, exc.Message);
            }
        }

        private void txtQuantidadeTotalAcoes_TextChanged(object sender, EventArgs e)
        {
            // Marks the screen as changed, the same as the other TextChanged handlers.
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Valida o percentual de subscrição em relação ao capital anterior ao sair do campo
        /// </summary>
        private void txtPercSubscricaoCapitalAnterior_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, string.Empty);
            try
            {
                // The percentage keeps up to eight decimals, as set on the text box in the
                // designer.
                _aumentoCapitalEmissorGerenciador.AtribuirPercentualSubscricaoRelacaoCapitalAnterior(decimal.Parse(txtPercSubscricaoCapitalAnterior.Text, Idioma.Cultura));
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, exc.Message);
            }
        }

        private void txtPercSubscricaoCapitalAnterior_TextChanged(object sender, EventArgs e)
        {
            // Marks the screen as changed, the same as the other TextChanged handlers.
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Atribui a escala da cotação quando o valor da combo for alterado
        /// </summary>
        private void cboEscalaCotacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Pushes the scale on every selection change rather than on Leave. This includes the
            // selections made by CarregaCombos, so the manager must already exist at that point.
            ProvedorErro.SetError(cboEscalaCotacao, string.Empty);
            try
            {
                // A cleared selection gives a null item here, and the generic catch marks the
                // combo.
                DetalheDominio detalheDominio = (DetalheDominio)cboEscalaCotacao.SelectedItem;
                _aumentoCapitalEmissorGerenciador.AtribuirCodigoEscalaCotacao(detalheDominio.Dominio.CodigoOpcao);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(cboEscalaCotacao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(cboEscalaCotacao, exc.Message);
            }
        }

        private void cboEscalaCotacao_TextChanged(object sender, EventArgs e)
        {
            // Marks the screen as changed, the same as the other TextChanged handlers.
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Valida o preço de emissão ao sair do campo
        /// </summary>
        private void txtPrecoEmissao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtPrecoEmissao, string.Empty);
            try
            {
                // Parsed with Idioma.Cultura, as for the other numeric fields.
                _aumentoCapitalEmissorGerenciador.AtribuirValorPrecoEmissao(decimal.Parse(txtPrecoEmissao.Text, Idioma.Cultura));
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtPrecoEmissao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtPrecoEmissao, exc.Message);
            }
            // Focus moves explicitly on to the pricing-criterion box after every exit from the
            // price.
            txtCriterioParaDeterminacaoDoPrecoDeEmissao.Focus();
        }

        private void txtPrecoEmissao_TextChanged(object sender, EventArgs e)
        {
            // Marks the screen as changed, the same as the other TextChanged handlers.
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Valida o critério para determinação do preço de emissão ao sair do campo
        /// </summary>
        private void txtCriterioParaDeterminacaoDoPrecoDeEmissao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtCriterioParaDeterminacaoDoPrecoDeEmissao, string.Empty);
            try
            {
                // The criterion text goes to the manager as typed, limited to 4000 characters by
                // the text box.
                _aumentoCapitalEmissorGerenciador.AtribuirDescricaoCriterioDefinicaoPrecoEmissao(txtCriterioParaDeterminacaoDoPrecoDeEmissao.Text);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtCriterioParaDeterminacaoDoPrecoDeEmissao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtCriterioParaDeterminacaoDoPrecoDeEmissao, exc.Message);
            }
        }

        private void txtCriterioParaDeterminacaoDoPrecoDeEmissao_TextChanged(object sender, EventArgs e)
        {
            // Marks the screen as changed, the same as the other TextChanged handlers.
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Valida a forma de integralização ao sair do campo
        /// </summary>
        private void txtFormaDeIntegralizacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtFormaDeIntegralizacao, string.Empty);
            try
            {
                // The paying-in text also goes to the manager as typed.
                _aumentoCapitalEmissorGerenciador.AtribuirFormaIntegralizacao(txtFormaDeIntegralizacao.Text);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtFormaDeIntegralizacao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtFormaDeIntegralizacao, exc.Message);
            }
        }

        private void txtFormaDeIntegralizacao_TextChanged(object sender, EventArgs e)
        {
            // Marks the screen as changed, the same as the other TextChanged handlers.
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Valida a classe da ação preferencial ao sair do campo
        /// </summary>
        private void cboClasseAcaoPreferencial_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(cboClasseAcaoPreferencial, string.Empty);
            try
            {
                // A null selection, for instance after the lock sets the index to -1, ends in the
                // generic catch.
                DetalheDominio detalheDominio = (DetalheDominio)cboClasseAcaoPreferencial.SelectedItem;
                _aumentoCapitalEmissorGerenciador.AtribuirCodigoClasseAcaoPreferencial(detalheDominio.Dominio.CodigoOpcao);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(cboClasseAcaoPreferencial, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                // As in the grid-save path, "%a" in the message is replaced by the combo's text.
                ProvedorErro.SetError(cboClasseAcaoPreferencial, LiteralTraduzida(exc.Message).DescricaoLiteral.Replace("%a", cboClasseAcaoPreferencial.Text));
            }
        }

        private void cboClasseAcaoPreferencial_TextChanged(object sender, EventArgs e)
        {
            // Marks the screen as changed, the same as the other TextChanged handlers.
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Valida a quantidade de ações por classe ao sair do campo
        /// </summary>
        private void txtQuantidadeAcaoPorClasse_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, string.Empty);
            try
            {
                // The manager validates the per-class quantity on every exit from the field.
                _aumentoCapitalEmissorGerenciador.AtribuirQuantidadeAcaoPorClasse(decimal.Parse(txtQuantidadeAcaoPorClasse.Text, Idioma.Cultura));
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, exc.Message);
            }
        }

        private void txtQuantidadeAcaoPorClasse_TextChanged(object sender, EventArgs e)
        {
            // Marks the screen as changed, the same as the other TextChanged handlers.
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Método acionado quando clica no botão salvar
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            // The parent's progress bar steps around Salvar. If Salvar throws, the catch below
            // shows the error and the later steps are skipped.
            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // When nothing is pending, Salvar returns without touching
                // _achouErroAdicionandoNaLista, so the message below follows the flag's last
                // value.
                Salvar();
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // The success message is skipped only when a blocking field error kept Salvar from
                // handing data to the manager.
                if (!_achouErroAdicionandoNaLista)
                {
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                }
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception exc)
            {
                // Exceptions rethrown by Salvar end here. Their message is used as a literal key.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(exc.Message).DescricaoLiteral, exc);
            }
        }

        #endregion

        #region Eventos da Grid Aumento Do Capital Do Emissor

        /// <summary>
        /// Métetodo acionado quando clica em inserir no grid de Aumento Do Capital Do Emissor
        /// </summary>
        private void gvcAumentoDoCapitalDoEmissor_BotaoIncluirClick(object sender, EventArgs e)
        {
            // Starting a new record clears the fields, and clearing the manager's current record
            // makes the next upper save report Nenhuma, which becomes Incluir.
            LimparCamposAumentoDoCapitalDoEmissor();
            _aumentoCapitalEmissorGerenciador.LimparHistoricoAcrescimoCapitalEmissor();
            // The flag is read only by the upper grid's row handler, which skips reloading while
            // it is set.
            _carregandoGrid = true;
            gvcCapitalSocialPorClasseAcoes.DataGridDataSource = new BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>();
            _carregandoGrid = false;
            // A new record has no preferred shares yet, so classes cannot be added until the
            // quantity is set.
            gbCapitalSocialPorClasseAcoes.Enabled = false;
        }

        /// <summary>
        /// Método acionado quando clica em excluir no grid de Aumento Do Capital Do Emissor
        /// </summary>
        private void gvcAumentoDoCapitalDoEmissor_BotaoExcluirClick(object sender, EventArgs e)
        {
            // Needs a selected record. The manager marks its current record for deletion and
            // forgets it, then the form reloads whatever row the grid selects next.
            if (_linhaSelecionadaGridAumentoDoCapitalDoEmissor > -1)
            {
                _aumentoCapitalEmissorGerenciador.AtribuirAumentoDoCapitalDoEmissorParaExclusao();
                _aumentoCapitalEmissorGerenciador.LimparHistoricoAcrescimoCapitalEmissor();
                // The new index is read back from the grid after the deletion.
                _linhaSelecionadaGridAumentoDoCapitalDoEmissor = gvcAumentoDoCapitalDoEmissor.LinhaSelecionada;

                // Both conditions are evaluated with &; only a valid index with rows left loads a
                // record.
                if (_linhaSelecionadaGridAumentoDoCapitalDoEmissor >= 0 & _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor.Count > 0)
                {
                    CarregaCamposAumentoDoCapitalDoEmissor();
                }
                else
                {
                    LimparCamposAumentoDoCapitalDoEmissor();
                }


                if (_bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor.Count > 0)
                {
                    // Rebinds the lower grid to the newly selected record's classes, or to an
                    // empty list when it has none.
                    if (_bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse.Count > 0)
                    {
                        gvcCapitalSocialPorClasseAcoes.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse;
                        _linhaSelecionadaGridCapitalSocialPorClasseAcoes = gvcCapitalSocialPorClasseAcoes.LinhaSelecionada;
                    }
                    else
                    {
                        gvcCapitalSocialPorClasseAcoes.DataGridDataSource = new BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>();
                        _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
                    }
                }
                else
                {
                    // With no records left, fields, manager and lower grid are all reset and the
                    // class group is disabled.
                    LimparCamposAumentoDoCapitalDoEmissor();
                    _aumentoCapitalEmissorGerenciador.LimparHistoricoAcrescimoCapitalEmissor();
                    _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
                    gvcCapitalSocialPorClasseAcoes.DataGridDataSource = new BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>();
                    _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
                    gbCapitalSocialPorClasseAcoes.Enabled = false;
                }

                // A deletion counts as a pending change for HouveAlteracao and Salvar.
                _faltaSavar = true;
            }
            else
            {
                // Without a selection, a translated warning is shown and nothing changes.
                ExibirMensagens.Exclamacao(MdiParent, _tituloJanemaMensagem, LiteralTraduzida("SELECIONE_EXCLUSAO_DRI").DescricaoLiteral.Trim());
            }
        }

        /// <summary>
        /// Método acionado quando clica em salvar no grid de Aumento Do Capital Do Emissor
        /// </summary>
        private void gvcAumentoDoCapitalDoEmissor_BotaoSalvarClick(object sender, EventArgs e)
        {
            // Also called by SalvarNoGridCapitalSocialPorClasseAcoes when a class is saved before
            // its parent record.
            SalvarNoGridAumentoDoCapitalDoEmissor();
            if (!_achouErroAdicionandoNaLista)
            {
                // After a clean save, the selected row is reloaded so the fields show the stored,
                // formatted values.
                _linhaSelecionadaGridAumentoDoCapitalDoEmissor = gvcAumentoDoCapitalDoEmissor.LinhaSelecionada;
                CarregaCamposAumentoDoCapitalDoEmissor();
                // Focus lands on the body field rather than the first field.
                txtOrgaoQueLiberouAumento.Focus();
            }
        }

        #endregion

        #region Eventos da Grid Capital Social Por Classe de Ações

        /// <summary>
        /// Método acionado quando clica em inserir no grid de Capital Social Por Classe de Ações
        /// </summary>
        private void gvcCapitalSocialPorClasseAcoes_BotaoIncluirClick(object sender, EventArgs e)
        {
            // Clearing both the fields and the manager's current class makes the next lower save a
            // new class.
            LimparCamposCapitalSocialPorClasseAcoes();
            _aumentoCapitalEmissorGerenciador.LimparHistoricoAcrescimoCapitalEmissorClasse();
        }

        /// <summary>
        /// Método acionado quando clica em excluir no grid de Capital Social Por Classe de Ações
        /// </summary>
        private void gvcCapitalSocialPorClasseAcoes_BotaoExcluirClick(object sender, EventArgs e)
        {
            // A record without entity classes has no row to delete, so the index is forced to -1
            // and nothing else happens.
            if (_bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse.Count <= 0)
            {
                _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
            }

            if (_linhaSelecionadaGridCapitalSocialPorClasseAcoes > -1)
            {
                // Removes the first entity whose id is the manager's current class id and is not
                // already marked Excluir. The break is required, because changing a collection
                // while enumerating it throws on the next step.
                foreach (HistoricoAcrescimoCapitalEmissorClasse entidade in _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse)
                {
                    if (entidade.NumeroIdentificacaoAcrescimoCapitalEmissor == _aumentoCapitalEmissorGerenciador.RetornarNumeroIdentificacaoAcrescimoCapitalEmissorClasse() && entidade.TipoAcaoRealizada != TipoAcaoRealizada.Excluir)
                    {
                        _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse.Remove(entidade);
                        break;
                    }
                }
                // This handler removes only the entity. The mirror rows are removed by the loops
                // in txtQuantidadeAcaoPreferenciais_Leave and TravarTelaSemEmissaoDeAcoes.
                _aumentoCapitalEmissorGerenciador.LimparHistoricoAcrescimoCapitalEmissorClasse();
                // Whatever row the grid now selects is loaded, or the class fields are cleared
                // when none is selected.
                _linhaSelecionadaGridCapitalSocialPorClasseAcoes = gvcCapitalSocialPorClasseAcoes.LinhaSelecionada;
                if (_linhaSelecionadaGridCapitalSocialPorClasseAcoes >= 0)
                {
                    CarregaCamposCapitalSocialPorClasseAcoes();
                }
                else
                {
                    LimparCamposCapitalSocialPorClasseAcoes();
                }
                // The preferred-share quantity is rechecked against the reduced class list.
                ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, string.Empty);
                try
                {
                    _aumentoCapitalEmissorGerenciador.VerificarQuantidadeAcoesPreferenciais();
                }
                catch (ValorInvalidoExcecao exc)
                {
                    ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, LiteralTraduzida(exc.Message).DescricaoLiteral);
                }
                catch (Exception exc)
                {
                    ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, exc.Message);
                }
                // Marked as pending only when a row was actually handled.
                _faltaSavar = true;
            }

        }

        /// <summary>
        /// Método acionado quando clica em salvar no grid de Capital Social Por Classe de Ações
        /// </summary>
        private void gvcCapitalSocialPorClasseAcoes_BotaoSalvarClick(object sender, EventArgs e)
        {
            // After a clean save the grid's selected class row is reloaded into the fields.
            SalvarNoGridCapitalSocialPorClasseAcoes();
            if (!_achouErroAdicionandoNaLista)
            {
                _linhaSelecionadaGridCapitalSocialPorClasseAcoes = gvcCapitalSocialPorClasseAcoes.LinhaSelecionada;
                CarregaCamposCapitalSocialPorClasseAcoes();
            }
        }

        #endregion

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Grava os dados que foram inseridos/alterados na forma que já está organizada memória. Os dados ainda não são manipulados pelo banco
        /// </summary>
        public void Salvar()
        {
            // Public entry used by the save button and the host. It runs only when something is
            // pending.
            try
            {
                if (_faltaSavar)
                {
                    // Unsaved edits on the screen are first pushed into the grid, which may set
                    // the blocking flag. Without edits the flag is cleared so an old failure does
                    // not block.
                    if (_houveAlteracaoNaTela)
                    {
                        SalvarNoGridAumentoDoCapitalDoEmissor();
                    }
                    else
                    {
                        _achouErroAdicionandoNaLista = false;
                    }

                    // With no blocking error, the manager saves its queue, the grids are rebuilt
                    // from its data, and both flags are lowered.
                    if (!_achouErroAdicionandoNaLista)
                    {
                        _aumentoCapitalEmissorGerenciador.Salvar();
                        Configura_CarregaGrid();
                        _houveAlteracaoNaTela = false;                        
                        _faltaSavar = false;
                    }
                }
            }
            catch
            {
                // Rethrows unchanged, so bttSalvar_Click or the host receives the original
                // exception.
                throw;
            }
        }

        /// <summary>
        /// Não possui ação de exclusão do item
        /// </summary>
        public void Excluir()
        {
        }

        /// <summary>
        /// Não possui limpeza dos campos
        /// </summary>
        public void Limpar()
        {
        }

        /// <summary>
        /// Essa função forçará a chamada de evento de validação do campo.
        /// </summary>
        public void Validar()
        {   
            // Form.Validate raises validation for the control that has focus, so a host can have a
            // field still being edited checked before saving.
            Validate();
        }

        /// <summary>
        /// Informa que houve alteração nas informações na tela de acordo com os dados cadastrados banco.
        /// </summary>
        public bool HouveAlteracao
        {
            // Reports pending grid changes (_faltaSavar), not edits that are only on the screen.
            get { return _faltaSavar; }
        }

        #endregion

        /// <summary>
        ///  Método acionado quando alterar(trocar) a linha selecionada no grid de Capital Social Por Classe de Ações
        /// </summary>
        private void gvcCapitalSocialPorClasseAcoes_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Any new lower-grid selection loads that class row. Rows with a positive id, meaning
            // stored classes, are then reassigned in the manager; temporary ids are negative and
            // skip this.
            _linhaSelecionadaGridCapitalSocialPorClasseAcoes = gvcCapitalSocialPorClasseAcoes.LinhaSelecionada;
            if (_linhaSelecionadaGridCapitalSocialPorClasseAcoes > -1)
            {
                LimparErrosCapitalSocialPorClasseAcoes();
                CarregaCamposCapitalSocialPorClasseAcoes();
                if (_numeroIdentificacaoAcrescimoCapitalEmissor > 0)
                {
                    _aumentoCapitalEmissorGerenciador.AtribuirHistoricoAcrescimoCapitalEmissorClasse(_numeroIdentificacaoAcrescimoCapitalEmissor);
                }

            }
            // Applied after every selection so a delivered document stays locked whatever the
            // loading enabled.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Método acionado quando alterar(trocar) a linha selecionada no grid de Aumento Do Capital Do Emissor
        /// </summary>
        private void gvcAumentoDoCapitalDoEmissor_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // The index is recorded even during _carregandoGrid, so later saves and deletions see
            // the grid's real selection.
            _linhaSelecionadaGridAumentoDoCapitalDoEmissor = gvcAumentoDoCapitalDoEmissor.LinhaSelecionada;
            if (!_carregandoGrid)
            {
                if (_linhaSelecionadaGridAumentoDoCapitalDoEmissor > -1)
                {
                    // For a record with classes, the manager is pointed at its first entity class
                    // and the lower grid is bound to its mirror list; otherwise both are emptied.
                    if (_bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse.Count > 0)
                    {
                        _aumentoCapitalEmissorGerenciador.AtribuirHistoricoAcrescimoCapitalEmissorClasse(_bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.HistoricosAcrescimoCapitalEmissorClasse[0].NumeroIdentificacaoAcrescimoCapitalEmissor);
                        gvcCapitalSocialPorClasseAcoes.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse;
                        _linhaSelecionadaGridCapitalSocialPorClasseAcoes = gvcCapitalSocialPorClasseAcoes.LinhaSelecionada;
                    }
                    else
                    {
                        _aumentoCapitalEmissorGerenciador.LimparHistoricoAcrescimoCapitalEmissorClasse();
                        gvcCapitalSocialPorClasseAcoes.DataGridDataSource = new BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>();
                        _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
                    }

                    LimparErrosAumentoDoCapitalDoEmissor();
                    LimparErrosCapitalSocialPorClasseAcoes();
                    // Errors of both sections are cleared before the fields are refilled from the
                    // new record.
                    CarregaCamposAumentoDoCapitalDoEmissor();
                    // The manager ends pointed at the selected record, after the loading steps
                    // above.
                    _aumentoCapitalEmissorGerenciador.AtribuirHistoricoAcrescimoCapitalEmissor(_bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].HistoricoAcrescimoCapitalEmissor.NumeroIdentificacao);
                    // Locks the fields again for a delivered document, after the loading enabled
                    // them.
                    DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
                }
            }            
        }

        /// <summary>
        /// Método criado por produzir conflitos com a aplicação co Designer, caso realize alguma alteração, tenha certeza que o designer
        /// modificará este método.
        /// </summary>
        private void lblEscalaValorTotalEmissoa_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Método acionado quando o valor da cboTipoSubscricao for alterado
        /// </summary>
        private void cboTipoSubscricao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Option code 3 locks the dependent fields and any other option unlocks them. The cast
            // assumes an item is selected.
            if (((DetalheDominio)cboTipoSubscricao.SelectedItem).Dominio.CodigoOpcao == 3)
            {
                TravarTelaSemEmissaoDeAcoes(true);
            }
            else
            {
                TravarTelaSemEmissaoDeAcoes(false);
            }
        }

        /// <summary>
        /// Trava os campos da tela caso no Campo Tipo de Subscrição (cboTipoSubscricao) seja igual a Cessão de Direito
        /// </summary>
        /// <param name="travar">True trava a tela e false destrava</param>
        /// <param name="control">Pode-ser passado qualquer control como parametro</param>
        private void TravarTelaSemEmissaoDeAcoes(bool travar, Control control)
        {
            // Walks the control tree. The type tests compare exact types, so a control whose type
            // is exactly GroupBox is handled as a whole without visiting its children. A
            // MetroLabel does not match the Label test and is disabled along with the inputs.
            if (control.GetType() != typeof(GroupBox))
            {
                foreach (Control controlAux in control.Controls)
                {
                    TravarTelaSemEmissaoDeAcoes(travar, controlAux);
                }
            }

            if (control.GetType() != typeof(Label))
            {
                // These named controls, the custom grids' inner "dgvCustomizado" and unnamed inner
                // controls stay enabled whatever the lock state.
                if (control.Name == "txtDataDeLiberacao" || control.Name == "txtOrgaoQueLiberouAumento" ||
                    control.Name == "txtDataEmissao" || control.Name == "txtValorTotalEmissao" ||
                    control.Name == "gvcAumentoDoCapitalDoEmissor" || control.Name == "bttSalvar" ||
                    control.Name == "cboTipoSubscricao" || control.Name == "dgvCustomizado" ||
                    string.IsNullOrEmpty(control.Name))
                {
                    control.Enabled = true;
                }
                else
                {
                    // Any other control is enabled exactly when the screen is not locked;
                    // disabling a group box also disables everything inside it.
                    control.Enabled = !travar;

                    //Se está travando os campos irá limpar os campos do grid Capital Social Por Calsse de Ações
                    if (travar)
                    {
                        // This runs once for every control that gets disabled, not once per
                        // lock. As in txtQuantidadeAcaoPreferenciais_Leave, each pass selects the
                        // first row, lets the delete handler remove the matching entity and then
                        // removes the mirror row itself, until the mirror list is empty.
                        if (_linhaSelecionadaGridCapitalSocialPorClasseAcoes > -1)
                        {
                            // Only runs while a class row is selected. Afterwards the index is -1,
                            // so later passes of this block skip the deletion.
                            BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse> listaClasses = (BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>)gvcCapitalSocialPorClasseAcoes.DataGridDataSource;
                            while (listaClasses.Count > 0)
                            {
                                gvcCapitalSocialPorClasseAcoes.SelecionarItem(0);
                                gvcCapitalSocialPorClasseAcoes_BotaoExcluirClick(gvcCapitalSocialPorClasseAcoes, EventArgs.Empty);
                                listaClasses.RemoveAt(0);
                            }
                            _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
                        }
                        // Clears the class selection, which leaves
                        // cboClasseAcaoPreferencial.SelectedItem null.
                        cboClasseAcaoPreferencial.SelectedIndex = -1;
                        // The quantity, price and percentage fields are reset to 0 and the two
                        // text areas emptied, so the stored values become zero.
                        txtPercSubscricaoCapitalAnterior.Text = "0";
                        txtPrecoEmissao.Text = "0";
                        txtQuantidadeAcaoOrdinarias.Text = "0";
                        txtQuantidadeAcaoPorClasse.Text = "0";
                        txtQuantidadeAcaoPreferenciais.Text = "0";
                        txtQuantidadeTotalAcoes.Text = "0";
                        txtCriterioParaDeterminacaoDoPrecoDeEmissao.Text = "";
                        txtFormaDeIntegralizacao.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Trava os campos da tela caso no Campo Tipo de Subscrição (cboTipoSubscricao) seja igual a Cessão de Direito
        /// </summary>
        /// <param name="travar">True trava a tela e false destrava</param>
        private void TravarTelaSemEmissaoDeAcoes(bool travar)
        {
            // Applies the lock to each top-level control and its children through the overload
            // above.
            foreach (Control control in Controls)
            {
                TravarTelaSemEmissaoDeAcoes(travar, control);
            }

            // When locking with a selected record, its class mirror list is replaced by an empty
            // list, and the chained assignment binds that same list to the lower grid.
            if (travar)
            {
                if (_linhaSelecionadaGridAumentoDoCapitalDoEmissor >= 0)
                {
                    //Limpa os dados do Grid Capital Social Por Calsse de Ações
                    gvcCapitalSocialPorClasseAcoes.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissor[_linhaSelecionadaGridAumentoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse = new BindingList<EntidadeEspelhoHistoricoAcrescimoCapitalEmissorClasse>();
                }

                // The upper grid is re-enabled explicitly so records can still be selected and
                // saved while the rest of the screen is locked.
                gvcAumentoDoCapitalDoEmissor.DesabilitarBotoes(false);
                gvcAumentoDoCapitalDoEmissor.Enabled = true;
            }
        }
    }
}
