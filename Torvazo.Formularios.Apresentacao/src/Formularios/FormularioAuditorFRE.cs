/*
 * Shows and edits the auditors of the document selected in the MDI parent, and the technical
 * responsible persons of each auditor, on a national tab and a foreign tab. On load it takes the
 * parent's selected document and builds an AuditorFormularioReferenciaGerenciador from its
 * sequence number. It then configures two address subforms and the four grids, fills the auditor
 * grids from the manager, and fills each responsible grid from the first auditor row. Each grid's
 * selected row is kept in an index field, with -1 for none, and is passed to the manager after
 * every reload. The autocomplete handlers write a chosen person's data both to the manager and to
 * the on-screen fields, so the two stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Controls;
using ButtonPadrao = Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using MaskedTextBoxCnpj = Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCnpj;
using MaskedTextBoxCodigoNorrovio = Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCodigoNorrovio;
using MaskedTextBoxCpf = Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf;
using MaskedTextBoxData = Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData;
using RadioButton = System.Windows.Forms.RadioButton;
using TextBoxCustomizado = Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado;
using TextBoxPadrao = Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioAuditorFRE : FormularioBase, Interface.IFormulario
    {
        /// <summary>
        /// Created in the Load handler from the document's sequence number. Every grid load,
        /// selection change and autocomplete pick in this form goes through it.
        /// </summary>
        private AuditorFormularioReferenciaGerenciador _auditorFormularioReferenciaGerenciador;

        /// <summary>
        /// Address type code given unchanged to both address subforms.
        /// </summary>
        private const int _codigoTipoEndereco = 102;

        #region Propriedades

        /// <summary>
        /// Replaced in the Load handler by the MDI parent's selected document. The address setup,
        /// the grid column rules and the read-only check all read it.
        /// </summary>
        private Documento _documento = null;

        #endregion

        private MetroRadioButton rdbPessoaFisica;
        private MetroRadioButton rdbPessoaJuridica;
        private MetroRadioButton rdbAuditorNao;
        private MetroRadioButton rdbAuditorSim;
        private GroupBox grpPossuiAuditor;
        private MetroRadioButton rbtNao;
        private MetroRadioButton rbtSim;
        private MetroTabControl tabAuditor;
        private MetroTabPage tabAuditorNacional;
        private GridViewCustomizado dgvResponsaveisNacional;
        private MaskedTextBoxData mtxtDataTerminoRespTecnicoNacional;
        private MaskedTextBoxData mtxtDataInicioRespTecnicoNacional;
        private MetroLabel lblDataTerminoRespTecnicoNacional;
        private MetroLabel lblDataInicioRespTecnicoNacional;
        private MaskedTextBoxCpf mtxtCpfResponsavelTecnicoNacional;
        private TextBoxCustomizado txtNomeResponsavelNacional;
        private MetroLabel lblCpfCnpjResponsavelTecnicoNacional;
        private MetroLabel lblNomeResponsavelNacional;
        private GridViewCustomizado dgvAuditoresNacional;
        private GroupBox grpTipoAuditorNacional;
        private MetroRadioButton rbtPessoaFisicaNacional;
        private MetroRadioButton rbtPessoaJuridicaNacional;
        private MaskedTextBoxCodigoNorrovio mtxtCodigoNorrovioAuditorNacional;
        private MaskedTextBoxCpf mtxtCpfNacional;
        private MaskedTextBoxCnpj mtxtCnpjNacional;
        private MaskedTextBoxData mtxtDataTerminoPrestServNacional;
        private MaskedTextBoxData mtxtDataInicioPrestServNacional;
        private TextBoxCustomizado txtNomeAuditorNacional;
        private MetroLabel lblCodigoNorrovioAuditorNacional;
        private MetroLabel lblDataTerminoPrestServNacional;
        private MetroLabel lblDataInicioPrestServNacional;
        private MetroLabel lblCpfCnpjAuditorNacional;
        private MetroLabel lblNomeAuditorNacional;
        private MetroTabPage tabAuditorEstrangeiro;
        private GridViewCustomizado dgvResponsaveisEstrangeiro;
        private MaskedTextBoxData mtxtDataTerminoRespTecnicoEstrangeiro;
        private MaskedTextBoxData mtxtDataInicioRespTecnicoEstrangeiro;
        private MetroLabel lblDataTerminoRespTecnicoEstrangeiro;
        private MetroLabel lblDataInicioRespTecnicoEstrangeiro;
        private TextBoxCustomizado txtNomeResponsavelEstrangeiro;
        private MetroLabel lblNomeResponsavelEstrangeiro;
        private GridViewCustomizado dgvAuditoresEstrangeiro;
        private GroupBox grpTipoAuditorEstrangeiro;
        private MetroRadioButton rbtPessoaFisicaEstrangeiro;
        private MetroRadioButton rbtPessoaJuridicaEstrangeiro;
        private MaskedTextBoxCodigoNorrovio mtxtCodigoNorrovioAuditorEstrangeiro;
        private MaskedTextBoxData mtxtDataTerminoPrestServEstrangeiro;
        private MaskedTextBoxData mtxtDataInicioPrestServEstrangeiro;
        private TextBoxCustomizado txtNomeAuditorEstrangeiro;
        private MetroLabel lblDataTerminoPrestServEstrangeiro;
        private MetroLabel lblCodigoNorrovioAuditorEstrangeiro;
        private MetroLabel lblDataInicioPrestServEstrangeiro;
        private MetroLabel lblNomeAuditorEstrangeiro;
        private ButtonPadrao btnSalvar;

        /// <summary>
        /// Rows behind the four grids. Each reload assigns a new list instead of clearing the old
        /// one, so any earlier reference to a list stops reflecting the grid.
        /// </summary>
        private BindingList<AuditorTemporarioFRE> _bindingListAuditorNacional = new BindingList<AuditorTemporarioFRE>();
        private BindingList<AuditorTemporarioFRE> _bindingListAuditorEstrangeiro = new BindingList<AuditorTemporarioFRE>();
        private BindingList<RespTecnicoTemporarioFRE> _bindingListaRespTecnicoNacional = new BindingList<RespTecnicoTemporarioFRE>();
        private BindingList<RespTecnicoTemporarioFRE> _bindingListaRespTecnicoEstrangeiro = new BindingList<RespTecnicoTemporarioFRE>();

        /// <summary>
        /// Selected row per grid. A reload sets it to -1 and then to 0 once any row is added, so
        /// after a load it is 0 when the grid has rows and -1 when it has none.
        /// </summary>
        private int _linhaSelecionadaAuditorNacional = -1;
        private int _linhaSelecionadaAuditorEstrangeiro = -1;
        private int _linhaSelecionadaRespTecnicoNacional = -1;
        private int _linhaSelecionadaRespTecnicoEstrangeiro = -1;
        /// <summary>
        /// Each grid reload below resets these to zero. The responsible loads also reset the
        /// auditor counter of their own side.
        /// </summary>
        private int contadorCarregaCamposAuditorNacional = 0;
        private int contadorCarregaCamposAuditorEstrangeiro = 0;
        private int contadorCarregaCamposResponsavelNacional = 0;
        private int contadorCarregaCamposResponsavelEstrangeiro = 0;
        private GroupBox gpbResponsaveisNacional;
        private GroupBox gpbResponsaveisEstrangeiro;
        private bool _novoRegistro = false;
        private TextBoxPadrao txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional;
        private MetroLabel lblRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissor;
        private TextBoxPadrao txtHonorariosServicosPrestaNacional;
        private MetroLabel lblHonorariosServicosPrestados;
        private TextBoxPadrao textJustificativaSubstituicaoNacional;
        private MetroLabel lblJustificativaSubstituicao;
        private TextBoxPadrao txtDescricaoServicoContratadoNacional;
        private MetroLabel lblDescricaoServicoContratado;
        private GroupBox groupEnderecoResponsavelTecnico;
        private TextBoxPadrao txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro;
        private MetroLabel label1;
        private TextBoxPadrao txtHonorariosServicosPrestaEstrangeiro;
        private MetroLabel label2;
        private TextBoxPadrao textJustificativaSubstituicaoEstrangeiro;
        private MetroLabel label3;
        private TextBoxPadrao txtDescricaoServicoContratadoEstrangeiro;
        private MetroLabel label4;
        private GroupBox groupBox1;
        private FormularioEndereco formularioEndereco;
        private FormularioEndereco formularioEndereco2;
        private IContainer components = null;

        public FormularioAuditorFRE()
        {
            // The designer controls must exist before the static event below is wired and before
            // Load runs.
            InitializeComponent();

            // The handler is attached to a static event, so LiteralGerenciador keeps this form
            // reachable for as long as the handler stays attached.
            LiteralGerenciador.IdiomaAlterado += new LiteralGerenciador.AlteracaoIdioma(LiteralGerenciador_IdiomaAlterado);
        }

        private void FormularioAuditor_Load(object sender, EventArgs e)
        {
            _documento = new Documento();
            // Requires MdiParent to be a FormularioMdi; any other parent type throws
            // InvalidCastException here. The Documento created on the line above is discarded.
            _documento = ((FormularioMdi)this.MdiParent).DocumentoSelecionado;

            // The flag is raised before any grid is filled.
            _auditorFormularioReferenciaGerenciador = new AuditorFormularioReferenciaGerenciador(_documento.NumeroSequencialDocumento);
            _auditorFormularioReferenciaGerenciador.CarregamentoInicial = true;

            // Both auditor grids are flagged as loading before any data is bound to them.
            dgvAuditoresNacional.EstaCarregando = true;
            dgvAuditoresEstrangeiro.EstaCarregando = true;

            // In all four handlers the chosen Pessoa arrives as the sender, not in the event args.
            txtNomeResponsavelNacional.AutoCompleteSelecionado +=
                new EventHandler(txtNomeResponsavelNacional_AutoCompleteSelecionado);

            txtNomeResponsavelEstrangeiro.AutoCompleteSelecionado +=
                new EventHandler(txtNomeResponsavelEstrangeiro_AutoCompleteSelecionado);

            txtNomeAuditorNacional.AutoCompleteSelecionado +=
                new EventHandler(txtNomeAuditorNacional_AutoCompleteSelecionado);

            txtNomeAuditorEstrangeiro.AutoCompleteSelecionado +=
                new EventHandler(txtNomeAuditorEstrangeiro_AutoCompleteSelecionado);

            // The address subforms read _documento, so they must be set up after it is assigned
            // above.
            ConfigurarEndereco();
            ConfigurarEndereco2();
            ConfigurarApresentacao();

            CarregaListaPessoaAuditor();
            CarregaListaPessoaResponsavel();

            // The grids are configured while still bound to the empty lists created with the
            // fields; the Carregar calls that follow bind the filled lists.
            ConfiguraGridAuditorEstrangeiro();
            ConfiguraGridAuditorNacional();
            ConfiguraGridRespTecnicoEstrangeiro();
            ConfiguraGridRespTecnicoNacional();

            // Order matters: the Carregar calls fill the binding lists and set the selected-row
            // indexes that CarregarCamposSelecionado then uses to index those lists.
            CarregarGridAuditorNacional();
            CarregarGridAuditorEstrangeiro();

            CarregarCamposSelecionadoGridAuditorEstrangeiro();
            CarregarCamposSelecionadoGridAuditorNacional();

            // Three states come back. True checks Sim; false and null both check Não.
            bool? possuiAuditor = _auditorFormularioReferenciaGerenciador.RetornarIndicadorExistenciaAuditor();

            if (possuiAuditor != null)
            {
                if (possuiAuditor == true)
                {
                    rbtSim.Checked = true;
                }
                else
                {
                    rbtNao.Checked = true;
                }
            }
            else
            {
                rbtNao.Checked = true;
            }

            // Done after the radio buttons are set, so that changes raised while loading are not
            // left as a pending edit and saving stays off until the user changes something.
            btnSalvar.Enabled = false;
            HouveAlteracao = false;

            // A non-empty delivery protocol makes the form read-only, including the yes/no choice.
            if (!string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                HabilitarDesabilitarControles(false);
                rbtNao.Enabled = false;
                rbtSim.Enabled = false;
            }

            // The foreign tab stays only for participants of type Estrangeiro or ASBEA. For
            // example, any other participant type sees the national tab alone.
            if (_documento.CompanhiaAberta.CodigoTipoParticipante != (int)Entidades.TipoParticipante.Estrangeiro
                && _documento.CompanhiaAberta.CodigoTipoParticipante != (int)Entidades.TipoParticipante.ASBEA)
            {
                tabAuditor.TabPages.Remove(tabAuditorEstrangeiro);
            }
        }

        /// <summary>
        /// Configures the first address subform. Each subform gets its own new list and return
        /// object, so the two never share address state.
        /// </summary>
        private void ConfigurarEndereco()
        {
            formularioEndereco.ListaEnderecos = new List<Endereco>();
            formularioEndereco.ObjetoRetorno = new EnderecoResponsavelTecnicoFRE();

            formularioEndereco.Idioma = Idioma.IdiomaConfigurado;
            formularioEndereco.ExibeCampoContato = false;
            formularioEndereco.VersaoDominio = _documento.VersaoLiteral.NumeroVersaoLiteral;
            formularioEndereco.VersaoDominioRecursivo = _documento.VersaoLiteral.NumeroVersaoLiteral;
            formularioEndereco.TipoEndereco = _codigoTipoEndereco;
            formularioEndereco.Documento = _documento.NumeroSequencialDocumento;
            formularioEndereco.TipoDocumento = 1;
            formularioEndereco.VersaoLiteral = (int)_documento.VersaoLiteral.NumeroVersaoLiteral;
            formularioEndereco.VersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            // Called last, after every property above has been set.
            formularioEndereco.CarregarInformacoes();
        }

        private void ConfigurarEndereco2()
        {
            // Same settings as the first subform, applied to a separate instance with fresh
            // collections.
            formularioEndereco2.ListaEnderecos = new List<Endereco>();
            formularioEndereco2.ObjetoRetorno = new EnderecoResponsavelTecnicoFRE();

            formularioEndereco2.Idioma = Idioma.IdiomaConfigurado;
            formularioEndereco2.ExibeCampoContato = false;
            formularioEndereco2.VersaoDominio = _documento.VersaoLiteral.NumeroVersaoLiteral;
            formularioEndereco2.VersaoDominioRecursivo = _documento.VersaoLiteral.NumeroVersaoLiteral;
            formularioEndereco2.TipoEndereco = _codigoTipoEndereco;
            formularioEndereco2.Documento = _documento.NumeroSequencialDocumento;
            formularioEndereco2.TipoDocumento = 1;
            formularioEndereco2.VersaoLiteral = (int)_documento.VersaoLiteral.NumeroVersaoLiteral;
            formularioEndereco2.VersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            formularioEndereco2.CarregarInformacoes();
        }

        #region AutoComplete

        private void txtNomeAuditorEstrangeiro_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            try
            {
                // Any failure in the block (a sender that is not a Pessoa, a null name) ends the
                // handler silently, and the steps already done stay applied.
                Pessoa pessoa = (Pessoa)sender;
                // The trimmed name goes to the manager first and then to the text box. For
                // example, " ACME " becomes "ACME" in both places.
                _auditorFormularioReferenciaGerenciador.AtribuirNomeRazaoSocialPessoaAuditorEstrangeiro(pessoa.NomePessoa.Trim());

                txtNomeAuditorEstrangeiro.Text = pessoa.NomePessoa.Trim();

                // Anything other than Juridica, including Fisica, is treated as a natural person.
                if (pessoa.TipoPessoa == TipoPessoa.Juridica)
                {
                    rbtPessoaJuridicaEstrangeiro.Checked = true;
                    _auditorFormularioReferenciaGerenciador.AtribuirTipoPessoaAuditorEstrangeiro(TipoPessoa.Juridica);
                }
                else
                {
                    rbtPessoaFisicaEstrangeiro.Checked = true;
                    _auditorFormularioReferenciaGerenciador.AtribuirTipoPessoaAuditorEstrangeiro(TipoPessoa.Fisica);
                }
            }
            catch { }
        }

        private void txtNomeAuditorNacional_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            try
            {
                // Unlike the foreign handler, this one also fills the tax ID, so the
                // identification is required here. A null IdentificacaoPessoa throws inside the
                // try after the name and type have already been applied.
                Pessoa pessoa = (Pessoa)sender;
                _auditorFormularioReferenciaGerenciador.AtribuirNomeRazaoSocialPessoaAuditorNacional(pessoa.NomePessoa.Trim());

                txtNomeAuditorNacional.Text = pessoa.NomePessoa.Trim();

                if (pessoa.TipoPessoa == TipoPessoa.Juridica)
                {
                    rbtPessoaJuridicaNacional.Checked = true;
                    _auditorFormularioReferenciaGerenciador.AtribuirTipoPessoaAuditorNacional(TipoPessoa.Juridica);
                    // A legal entity's ID goes to the CNPJ box and a natural person's to the CPF
                    // box. Only the box matching the type is written; the other keeps its old
                    // text.
                    mtxtCnpjNacional.Text = Funcoes.FormataCpfCnpj(pessoa.IdentificacaoPessoa.Trim());
                }
                else
                {
                    rbtPessoaFisicaNacional.Checked = true;
                    _auditorFormularioReferenciaGerenciador.AtribuirTipoPessoaAuditorNacional(TipoPessoa.Fisica);
                    mtxtCpfNacional.Text = Funcoes.FormataCpfCnpj(pessoa.IdentificacaoPessoa.Trim());
                }

                // The manager receives the raw trimmed ID, while the box gets the version
                // formatted by Funcoes.FormataCpfCnpj.
                _auditorFormularioReferenciaGerenciador.AtribuirCpfCnpjPessoaAuditorNacional(pessoa.IdentificacaoPessoa.Trim());
            }
            catch { }
        }

        private void txtNomeResponsavelEstrangeiro_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            try
            {
                // Foreign responsible persons carry only a name; no ID is read from the chosen
                // person.
                Pessoa pessoa = (Pessoa)sender;
                _auditorFormularioReferenciaGerenciador.AtribuirNomeRazaoSocialPessoaResponsavelEstrangeiro(pessoa.NomePessoa.Trim());

                txtNomeResponsavelEstrangeiro.Text = pessoa.NomePessoa.Trim();
            }
            catch { }
        }

        private void txtNomeResponsavelNacional_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            try
            {
                Pessoa pessoa = (Pessoa)sender;
                _auditorFormularioReferenciaGerenciador.AtribuirNomeRazaoSocialPessoaResponsavelNacional(pessoa.NomePessoa.Trim());

                txtNomeResponsavelNacional.Text = pessoa.NomePessoa.Trim();

                // The manager gets the raw trimmed ID and the CPF box gets the formatted one, the
                // same split as for national auditors.
                _auditorFormularioReferenciaGerenciador.AtribuirCpfCnpjPessoaResponsavelNacional(pessoa.IdentificacaoPessoa.Trim());
                mtxtCpfResponsavelTecnicoNacional.Text = Funcoes.FormataCpfCnpj(pessoa.IdentificacaoPessoa.Trim());
            }
            catch { }
        }

        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Rebuilds the national auditor grid from the manager, one row per
        /// AuditorFormularioReferencia_v2.
        /// </summary>
        private void CarregarGridAuditorNacional()
        {
            contadorCarregaCamposAuditorNacional = 0;
            contadorCarregaCamposResponsavelNacional = 0;
            // A new list and a -1 index, so an empty result leaves no stale rows and no selection.
            _bindingListAuditorNacional = new BindingList<AuditorTemporarioFRE>();
            _linhaSelecionadaAuditorNacional = -1;

            AuditorTemporarioFRE auditor;

            foreach (AuditorFormularioReferencia_v2 auditorFormularioReferencia in _auditorFormularioReferenciaGerenciador.RetornarAuditoresNacionais())
            {
                auditor = new AuditorTemporarioFRE();
                auditor.CodigoNorrovio = Funcoes.FormataCodigoNorrovio(auditorFormularioReferencia.RegistroNorrovio.CodigoNorrovio);
                // The end date is shown only when the record's own reference year is before 2019.
                // For example, a 2018 record shows its end date and a 2020 record leaves DataFim
                // unset. The column rule in ConfiguraGrid uses the document's date instead.
                if (auditorFormularioReferencia.DataReferenciaDocumentoCadastrado.Year < 2019)
                    auditor.DataFim = FormataData(auditorFormularioReferencia.DataFimContratacaoAuditorServico);
                auditor.DataInicio = FormataData(auditorFormularioReferencia.DataInicioContratacaoAuditorServico);
                auditor.Entidade = auditorFormularioReferencia;
                auditor.IdentificacaoAuditor = 
                    Funcoes.FormataCpfCnpj(auditorFormularioReferencia.PessoaAuditor.IdentificacaoPessoa);
                auditor.Nome = auditorFormularioReferencia.PessoaAuditor.NomePessoa;
                // Stores the enum member name as text, for example "Juridica".
                auditor.TipoAuditor = auditorFormularioReferencia.PessoaAuditor.TipoPessoa.ToString();

                _bindingListAuditorNacional.Add(auditor);
                // Set on every pass, so after the loop it is 0 when at least one row exists and
                // still -1 when none does.
                _linhaSelecionadaAuditorNacional = 0;
            }

            dgvAuditoresNacional.DataGridDataSource = _bindingListAuditorNacional;

            // The manager is told the selected index, -1 included.
            _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaAuditorNacional(_linhaSelecionadaAuditorNacional);
        }

        /// <summary>
        /// Fills the national responsible grid from the auditor at the selected index, then loads
        /// the auditor fields. Requires CarregarGridAuditorNacional to have run, because that call
        /// sets the list and the index.
        /// </summary>
        private void CarregarCamposSelecionadoGridAuditorNacional()
        {
            if (_linhaSelecionadaAuditorNacional >= 0)
            {
                // The index is only 0 or -1 after a reload, so this reads the first auditor's
                // ResponsaveisTecnicos.
                CarregarGridResponsavelTecnicoNacional(_bindingListAuditorNacional[_linhaSelecionadaAuditorNacional].Entidade.ResponsaveisTecnicos);
            }
            else
            {
                // With no auditor row, an empty list clears the responsible grid instead of
                // leaving the previous auditor's people.
                CarregarGridResponsavelTecnicoNacional(new List<ResponsavelTecnicoFRE>());
            }

            CarregarCamposAuditorNacional();
        }

        /// <summary>
        /// Mirror of the national version for the foreign tab. It depends on
        /// CarregarGridAuditorEstrangeiro having set the list and the index.
        /// </summary>
        private void CarregarCamposSelecionadoGridAuditorEstrangeiro()
        {
            if (_linhaSelecionadaAuditorEstrangeiro >= 0)
            {
                CarregarGridResponsavelTecnicoEstrangeiro(_bindingListAuditorEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].Entidade.ResponsaveisTecnicos);
            }
            else
            {
                CarregarGridResponsavelTecnicoEstrangeiro(new List<ResponsavelTecnicoFRE>());
            }

            CarregarCamposAuditorEstrangeiro();
        }

        /// <summary>
        /// Same as the national load, but reads RetornarAuditoresEstrangeiro and fills the foreign
        /// list and index.
        /// </summary>
        private void CarregarGridAuditorEstrangeiro()
        {
            contadorCarregaCamposAuditorEstrangeiro = 0;
            contadorCarregaCamposResponsavelEstrangeiro = 0;
            _bindingListAuditorEstrangeiro = new BindingList<AuditorTemporarioFRE>();
            _linhaSelecionadaAuditorEstrangeiro = -1;

            AuditorTemporarioFRE auditor;

            foreach (AuditorFormularioReferencia_v2 auditorFormularioReferencia in _auditorFormularioReferenciaGerenciador.RetornarAuditoresEstrangeiro())
            {
                auditor = new AuditorTemporarioFRE();
                auditor.CodigoNorrovio = Funcoes.FormataCodigoNorrovio(auditorFormularioReferencia.RegistroNorrovio.CodigoNorrovio);
                // Pre-2019 rule again, checked per record.
                if (auditorFormularioReferencia.DataReferenciaDocumentoCadastrado.Year < 2019)
                    auditor.DataFim = FormataData(auditorFormularioReferencia.DataFimContratacaoAuditorServico);
                auditor.DataInicio = FormataData(auditorFormularioReferencia.DataInicioContratacaoAuditorServico);
                auditor.Entidade = auditorFormularioReferencia;
                auditor.IdentificacaoAuditor = Funcoes.FormataCpfCnpj(auditorFormularioReferencia.PessoaAuditor.IdentificacaoPessoa);
                auditor.Nome = auditorFormularioReferencia.PessoaAuditor.NomePessoa;
                auditor.TipoAuditor = auditorFormularioReferencia.PessoaAuditor.TipoPessoa.ToString();

                _bindingListAuditorEstrangeiro.Add(auditor);
                _linhaSelecionadaAuditorEstrangeiro = 0;
            }

            // The new list replaces the one bound in ConfiguraGridAuditorEstrangeiro.
            dgvAuditoresEstrangeiro.DataGridDataSource = _bindingListAuditorEstrangeiro;

            _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaAuditorEstrangeiro(_linhaSelecionadaAuditorEstrangeiro);
        }

        /// <summary>
        /// Rebuilds the national responsible grid from the given list; an empty list yields an
        /// empty grid.
        /// </summary>
        private void CarregarGridResponsavelTecnicoNacional(List<ResponsavelTecnicoFRE> listaResponsaveis)
        {
            // Also resets the auditor counter, not only the responsible one.
            contadorCarregaCamposAuditorNacional = 0;
            contadorCarregaCamposResponsavelNacional = 0;
            _bindingListaRespTecnicoNacional = new BindingList<RespTecnicoTemporarioFRE>();
            _linhaSelecionadaRespTecnicoNacional = -1;

            RespTecnicoTemporarioFRE respTecnico;

            foreach (ResponsavelTecnicoFRE responsavelTecnico in listaResponsaveis)
            {
                respTecnico = new RespTecnicoTemporarioFRE();
                // The end date depends on the year of the responsible person's own Documento, not
                // on the auditor's or the form's document.
                if (responsavelTecnico.Documento.DataReferenciaDocumento.Year < 2019)
                    respTecnico.DataFim = FormataData(responsavelTecnico.DataTerminoAtuacaoResponsavelTecnico);
                respTecnico.DataInicio = FormataData(responsavelTecnico.DataInicialAtuacaoResponsavelTecnico);
                respTecnico.Entidade = responsavelTecnico;
                respTecnico.IdentificacaoResponsavel = Funcoes.FormataCpfCnpj(responsavelTecnico.PessoaResponsavelTecnico.IdentificacaoPessoa);
                respTecnico.NomeResponsavel = responsavelTecnico.PessoaResponsavelTecnico.NomePessoa;

                _bindingListaRespTecnicoNacional.Add(respTecnico);
                _linhaSelecionadaRespTecnicoNacional = 0;
            }

            dgvResponsaveisNacional.DataGridDataSource = _bindingListaRespTecnicoNacional;

            // With no responsible persons, the include-button handler runs as if clicked, so the
            // form starts a new entry. The foreign version has no such step.
            if (listaResponsaveis.Count == 0)
            {
                _linhaSelecionadaRespTecnicoNacional = -1;
                dgvResponsaveisNacional_BotaoIncluirClick(dgvResponsaveisNacional, EventArgs.Empty);
            }

            // Reported after the include step, so the manager sees -1 for an empty list.
            _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoNacional(_linhaSelecionadaRespTecnicoNacional);
        }

        /// <summary>
        /// Same as the national version, but an empty list only leaves the grid empty and the index
        /// at -1.
        /// </summary>
        private void CarregarGridResponsavelTecnicoEstrangeiro(List<ResponsavelTecnicoFRE> listaResponsaveis)
        {
            contadorCarregaCamposAuditorEstrangeiro = 0;
            contadorCarregaCamposResponsavelEstrangeiro = 0;
            _bindingListaRespTecnicoEstrangeiro = new BindingList<RespTecnicoTemporarioFRE>();
            _linhaSelecionadaRespTecnicoEstrangeiro = -1;

            RespTecnicoTemporarioFRE respTecnico;

            foreach (ResponsavelTecnicoFRE responsavelTecnico in listaResponsaveis)
            {
                respTecnico = new RespTecnicoTemporarioFRE();
                // Pre-2019 rule, based on the responsible person's own document.
                if (responsavelTecnico.Documento.DataReferenciaDocumento.Year < 2019)
                    respTecnico.DataFim = FormataData(responsavelTecnico.DataTerminoAtuacaoResponsavelTecnico);
                respTecnico.DataInicio = FormataData(responsavelTecnico.DataInicialAtuacaoResponsavelTecnico);
                respTecnico.Entidade = responsavelTecnico;
                respTecnico.IdentificacaoResponsavel = Funcoes.FormataCpfCnpj(responsavelTecnico.PessoaResponsavelTecnico.IdentificacaoPessoa);
                respTecnico.NomeResponsavel = responsavelTecnico.PessoaResponsavelTecnico.NomePessoa;

                _bindingListaRespTecnicoEstrangeiro.Add(respTecnico);
                _linhaSelecionadaRespTecnicoEstrangeiro = 0;
            }

            dgvResponsaveisEstrangeiro.DataGridDataSource = _bindingListaRespTecnicoEstrangeiro;

            _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(_linhaSelecionadaRespTecnicoEstrangeiro);
        }

        /// <summary>
        /// Returns "" for DateTime.MinValue, which these entities use as "no date". Other dates
        /// become day/month/year, for example 5 March 2021 gives "05/03/2021".
        /// </summary>
        private string FormataData(DateTime data)
        {
            string dataRetorno = "";

            if (DateTime.MinValue != data)
            {
                // In a custom format string "/" is the current culture's date separator, so a
                // culture that uses "-" would produce "05-03-2021".
                dataRetorno = data.ToString("dd/MM/yyyy");
            }

            return dataRetorno;
        }

        /// <summary>
        /// Titles each column from its label, then orders the visible columns by insertion count:
        /// CodigoNorrovio 0, Nome 1, IdentificacaoAuditor 2, DataInicio 3, and DataFim 4 only before
        /// 2019. Any column not in that map is hidden.
        /// </summary>
        private void ConfiguraGridAuditorNacional()
        {
            // The naming, reordering and visibility steps below act on the columns of the list
            // bound here.
            dgvAuditoresNacional.DataGridDataSource = _bindingListAuditorNacional;

            // colunas maps a property name to its display position. colunasNomes maps the same
            // name to a header taken from the matching label's current text.
            Dictionary<string, int> colunas = new Dictionary<string, int>();
            Dictionary<string, string> colunasNomes = new Dictionary<string, string>();

            colunasNomes.Add("CodigoNorrovio", lblCodigoNorrovioAuditorNacional.Text);
            // The document's reference year decides whether the end-date column exists at all. The
            // key is added to both maps or to neither.
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                colunasNomes.Add("DataFim", lblDataTerminoPrestServNacional.Text);
            }
            colunasNomes.Add("DataInicio", lblDataInicioPrestServNacional.Text);
            colunasNomes.Add("IdentificacaoAuditor", lblCpfCnpjAuditorNacional.Text);
            colunasNomes.Add("Nome", lblNomeAuditorNacional.Text);

            dgvAuditoresNacional.NomearColunas(colunasNomes);

            // Each position is the count before the add, so the order of these lines is the order
            // on screen. Moving a line moves its column, and the later positions shift.
            colunas.Add("CodigoNorrovio", colunas.Count);
            colunas.Add("Nome", colunas.Count);
            colunas.Add("IdentificacaoAuditor", colunas.Count);
            colunas.Add("DataInicio", colunas.Count);
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                colunas.Add("DataFim", colunas.Count);
            }

            dgvAuditoresNacional.ReorderColumns(colunas);

            // Visibility follows colunas alone. For example, a pre-2019 document shows five
            // columns and a later one shows four.
            foreach (DataGridViewColumn column in dgvAuditoresNacional.DataGridView.Columns)
                column.Visible = colunas.ContainsKey(column.Name);
        }

        /// <summary>
        /// Same as the national setup but with no tax ID column, so IdentificacaoAuditor is hidden:
        /// CodigoNorrovio 0, Nome 1, DataInicio 2, and DataFim 3 only before 2019.
        /// </summary>
        private void ConfiguraGridAuditorEstrangeiro()
        {
            // Binds the foreign list so that the steps below act on its columns.
            dgvAuditoresEstrangeiro.DataGridDataSource = _bindingListAuditorEstrangeiro;

            Dictionary<string, int> colunas = new Dictionary<string, int>();
            Dictionary<string, string> colunasNomes = new Dictionary<string, string>();

            // No IdentificacaoAuditor header is set; that column is hidden below, so it needs no
            // title.
            colunasNomes.Add("CodigoNorrovio", lblCodigoNorrovioAuditorEstrangeiro.Text);
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                colunasNomes.Add("DataFim", lblDataTerminoPrestServEstrangeiro.Text);
            }
            colunasNomes.Add("DataInicio", lblDataInicioPrestServEstrangeiro.Text);
            colunasNomes.Add("Nome", lblNomeAuditorEstrangeiro.Text);

            dgvAuditoresEstrangeiro.NomearColunas(colunasNomes);

            // Positions again come from the running count, so the foreign DataFim, when present,
            // lands at 3.
            colunas.Add("CodigoNorrovio", colunas.Count);
            colunas.Add("Nome", colunas.Count);
            colunas.Add("DataInicio", colunas.Count);
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                colunas.Add("DataFim", colunas.Count);
            }

            dgvAuditoresEstrangeiro.ReorderColumns(colunas);

            // Any column whose name is not a key in colunas, such as IdentificacaoAuditor, ends up
            // hidden.
            foreach (DataGridViewColumn column in dgvAuditoresEstrangeiro.DataGridView.Columns)
                column.Visible = colunas.ContainsKey(column.Name);
        }

        #endregion
    }
}
