/*
 * Runs the auditor and technical responsible screen of one document. Load takes the document from
 * the MDI parent and builds a single manager from its sequential number. It then shows national
 * and foreign auditors in grids, with each auditor's responsibles in a dependent grid. Every field
 * edit is pushed into that manager through Leave, CheckedChanged and autocomplete handlers. The
 * manager also keeps the selected auditor and responsible rows, so the form mirrors each selection
 * in its own fields and hands it back after every reload. A yes/no choice records whether an
 * auditor exists and switches which controls can be edited. The reference year decides whether end
 * dates exist: only years before 2019 have them. The participant type decides whether the foreign
 * tab stays, and the main save button passes everything to the manager's Salvar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Controls;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Classe que representa a tela de Auditor/Responsável técnico
    /// </summary>
    public class FormularioAuditorNovo : FormularioBase, Interface.IFormulario
    {
        #region Campos

        /// <summary>
        /// Campo que contém a referência da classe de regra de negócio
        /// </summary>
        AuditorFormularioCadastralGerenciador _auditorFormularioCadastralGerenciador;

        /// <summary>
        /// Campo que contém as informações do documento
        /// </summary>
        Documento _documento;

        /// <summary>
        /// Define o radio botão como sendo pessoa física
        /// </summary>
        private MetroRadioButton rdbPessoaFisica;

        /// <summary>
        /// Define o radio botão como sendo pessoa jurídica
        /// </summary>
        private MetroRadioButton rdbPessoaJuridica;

        /// <summary>
        /// Define as opções de sim e não para existência de auditor
        /// </summary>
        private MetroRadioButton rdbAuditorNao;
        private MetroRadioButton rdbAuditorSim;

        /// <summary>
        /// Container of rbtSim and rbtNao. The "no" handler reaches it as radio.Parent to set or
        /// clear the error mark for the choice. HabilitarDesabilitarControles walks into it as a
        /// GroupBox but skips both radios by name.
        /// </summary>
        private GroupBox grpPossuiAuditor;
        /// <summary>
        /// The yes/no pair that records whether an auditor exists. Checking either one runs its
        /// CheckedChanged handler, which writes the indicator to the manager and switches the
        /// editable controls. Both stay enabled through every enable or disable pass. Only Load
        /// disables them, and only for a delivered document.
        /// </summary>
        private MetroRadioButton rbtNao;
        private MetroRadioButton rbtSim;
        /// <summary>
        /// Holds the national and foreign tab pages. For most participant types Load removes the
        /// foreign page, so TabPages may hold just the national page at index 0. That is why code
        /// reaches the foreign page through its field and not through an index.
        /// </summary>
        private MetroTabControl tabAuditor;
        private MetroTabPage tabAuditorNacional;
        /// <summary>
        /// Dependent grid listing the responsibles of the selected national auditor. It is rebound
        /// each time the auditor selection changes, or when an auditor is saved, deleted or cleared
        /// for inclusion.
        /// </summary>
        private GridViewCustomizado dgvResponsaveisNacional;
        private MaskedTextBoxData mtxtDataTerminoRespTecnicoNacional;
        private MaskedTextBoxData mtxtDataInicioRespTecnicoNacional;
        private MetroLabel lblDataTerminoRespTecnicoNacional;
        private MetroLabel lblDataInicioRespTecnicoNacional;
        /// <summary>
        /// CPF of the national responsible, masked as 000.000.000-00 with literals excluded. Its
        /// Text therefore holds only the digits the user typed. The foreign responsible has no such
        /// box.
        /// </summary>
        private MaskedTextBoxCpf mtxtCpfResponsavelTecnicoNacional;
        private TextBoxCustomizado txtNomeResponsavelNacional;
        private MetroLabel lblCpfCnpjResponsavelTecnicoNacional;
        private MetroLabel lblNomeResponsavelNacional;
        private GridViewCustomizado dgvAuditoresNacional;
        private GroupBox grpTipoAuditorNacional;
        private MetroRadioButton rbtPessoaFisicaNacional;
        private MetroRadioButton rbtPessoaJuridicaNacional;
        /// <summary>
        /// NORROVIO code box, masked as 00000-0 with literals excluded, so its Text holds at most
        /// six digits. The Leave handler pads a shorter code on the left with zeros before passing
        /// it to the manager.
        /// </summary>
        private MaskedTextBoxCodigoNorrovio mtxtCodigoNorrovioAuditorNacional;
        /// <summary>
        /// The CPF and CNPJ boxes sit at the same point on the national tab. The person-type radio
        /// handlers empty both and show only the one that matches the chosen type. The CNPJ box
        /// starts hidden, so a new screen offers the CPF box.
        /// </summary>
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
        /// <summary>
        /// The foreign NORROVIO box and its label start hidden. CarregarCamposAuditorEstrangeiro
        /// still writes the loaded code into the box and runs its Leave handler, so the manager
        /// keeps receiving the stored code even though the user cannot see it.
        /// </summary>
        private MaskedTextBoxCodigoNorrovio mtxtCodigoNorrovioAuditorEstrangeiro;
        private MaskedTextBoxData mtxtDataTerminoPrestServEstrangeiro;
        private MaskedTextBoxData mtxtDataInicioPrestServEstrangeiro;
        private TextBoxCustomizado txtNomeAuditorEstrangeiro;
        private MetroLabel lblDataTerminoPrestServEstrangeiro;
        private MetroLabel lblCodigoNorrovioAuditorEstrangeiro;
        private MetroLabel lblDataInicioPrestServEstrangeiro;
        private MetroLabel lblNomeAuditorEstrangeiro;
        /// <summary>
        /// Main save button, a direct child of the form. Grid saves and deletes enable it, as do
        /// both yes/no handlers. Load and Shown disable it again, and a successful btnSalvar_Click
        /// disables it once Salvar returns.
        /// </summary>
        private ButtonPadrao btnSalvar;
        /// <summary>
        /// Row sources for the two auditor grids. Each AuditorTemporario holds display strings
        /// built once per load, plus the manager's entity in Entidade. CarregarGridAuditorNacional
        /// and CarregarGridAuditorEstrangeiro assign a new instance on every call and rebind the
        /// grid to it.
        /// </summary>
        private BindingList<AuditorTemporario> _bindingListAuditorNacional = new BindingList<AuditorTemporario>();
        private BindingList<AuditorTemporario> _bindingListAuditorEstrangeiro = new BindingList<AuditorTemporario>();
        /// <summary>
        /// Row sources for the two responsible grids. Each RespTecnicoTemporario holds display
        /// strings and the ResponsavelTecnicoFCA in Entidade. The CarregarGridResponsavelTecnico
        /// methods replace these lists and their selection fields together.
        /// </summary>
        private BindingList<RespTecnicoTemporario> _bindingListaRespTecnicoNacional = new BindingList<RespTecnicoTemporario>();
        private BindingList<RespTecnicoTemporario> _bindingListaRespTecnicoEstrangeiro = new BindingList<RespTecnicoTemporario>();
        /// <summary>
        /// Plain GroupBox containers for the responsible inputs and grids. Because their runtime
        /// type is GroupBox, HabilitarDesabilitarControles walks into them instead of switching
        /// them off as a whole.
        /// </summary>
        private GroupBox gpbResponsaveisNacional;
        private GroupBox gpbResponsaveisEstrangeiro;

        /// <summary>
        /// Linha selecionada do grid de Auditor Nacional
        /// </summary>
        int _linhaSelecionadaAuditorNacional = -1;

        /// <summary>
        /// Linha selecionada do grid de Auditor Estrangeiro
        /// </summary>
        int _linhaSelecionadaAuditorEstrangeiro = -1;

        /// <summary>
        /// Linha selecionada do grid de Responsável técnico Nacional
        /// </summary>
        int _linhaSelecionadaRespTecnicoNacional = -1;

        /// <summary>
        /// Linha selecionada do grid de Responsável técnico Estrangeiro
        /// </summary>
        int _linhaSelecionadaRespTecnicoEstrangeiro = -1;

        /// <summary>
        /// True only while an Incluir handler clears the screen for a new auditor. The responsible
        /// grids' row-selected handlers do nothing while it is set, so rebinding the responsible
        /// grid to an empty list does not reload fields or move the manager's selection.
        /// </summary>
        bool _novoRegistro = false;
        /// <summary>
        /// Set by the Leave handlers of the date and CPF/CNPJ fields when the manager rejects a
        /// value. The name and NORROVIO code handlers never set it. The VerificarInclusao methods reset
        /// it before re-running those handlers, so a value left over from an earlier Leave never
        /// blocks a grid save.
        /// </summary>
        private bool _erro = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor do formulário de Auditor
        /// </summary>
        public FormularioAuditorNovo()
        {
            // The handlers wired here all call the manager, and the manager exists only after Load
            // has run. No handler that reaches it may fire before then.
            InitializeComponent();

            // The handler reruns ConfigurarApresentacao, which reads _documento. That field is
            // only assigned in Load.
            LiteralGerenciador.IdiomaAlterado += new LiteralGerenciador.AlteracaoIdioma(LiteralGerenciador_IdiomaAlterado);
        }

        #endregion

        #region Eventos do Form

        /// <summary>
        /// Runs once, after Load, the first time the form is displayed. By then the yes/no choice
        /// has already been set from the manager's indicator.
        /// </summary>
        private void FormularioAuditor_Shown(object sender, EventArgs e)
        {
            // When "no" is the choice, its handler runs again once the form is visible. Besides
            // repeating the end-date check and the disabling, the handler enables the save button
            // and sets HouveAlteracao, so both are switched off again afterwards, as Load does.
            if (rbtNao.Checked)
            {
                rbtNao_CheckedChanged(rbtNao, EventArgs.Empty);
                btnSalvar.Enabled = false;
                HouveAlteracao = false;
            }

            this.Focus();
        }

        /// <summary>
        /// Evento de inicialização do formulário
        /// </summary>
        /// <param name="sender">Representa o objeto que disparou o evento</param>
        /// <param name="e">Argumentos do evento</param>
        private void FormularioAuditor_Load(object sender, EventArgs e)
        {
            _documento = new Documento();

            // The form must be opened as an MDI child of FormularioMdi, because the document comes
            // from the parent.
            _documento = ((FormularioMdi)this.MdiParent).ConversorDocumento();
            // Every later call in the form goes through this one manager, which is keyed by the
            // document's sequential number. HouveAlteracao reads and writes its flag too, so the
            // property cannot be used before this line.
            _auditorFormularioCadastralGerenciador = new AuditorFormularioCadastralGerenciador(_documento.NumeroSequencialDocumento);
            // This form sets the flag only here, before any field value is pushed into the
            // manager.
            _auditorFormularioCadastralGerenciador.CarregamentoInicial = true;

            // Only the two auditor grids get the loading flag, and the form sets it only here. The
            // responsible grids keep the designer value false.
            dgvAuditoresNacional.EstaCarregando = true;
            dgvAuditoresEstrangeiro.EstaCarregando = true;

            // Each AutoCompleteSelecionado handler receives the chosen Pessoa as its sender, not
            // the text box. They are subscribed here rather than in the designer code.
            txtNomeResponsavelNacional.AutoCompleteSelecionado += new EventHandler(txtNomeResponsavelNacional_AutoCompleteSelecionado);
            txtNomeResponsavelEstrangeiro.AutoCompleteSelecionado += new EventHandler(txtNomeResponsavelEstrangeiro_AutoCompleteSelecionado);
            txtNomeAuditorNacional.AutoCompleteSelecionado += new EventHandler(txtNomeAuditorNacional_AutoCompleteSelecionado);
            txtNomeAuditorEstrangeiro.AutoCompleteSelecionado += new EventHandler(txtNomeAuditorEstrangeiro_AutoCompleteSelecionado);

            // Labels are translated before the grids are configured. The grid column titles are
            // copied from the labels' Text.
            ConfigurarApresentacao();
            // The autocomplete lists come from the manager's ListarPessoas, so they can only be
            // filled once the manager has been built above.
            CarregaListaPessoaAuditor();
            CarregaListaPessoaResponsavel();

            // Each Configura method first binds the list that is still empty, so that the columns
            // exist. It then titles, orders and hides those columns. The data loads that follow
            // reuse the column setup.
            ConfiguraGridAuditorEstrangeiro();
            ConfiguraGridAuditorNacional();
            ConfiguraGridRespTecnicoEstrangeiro();
            ConfiguraGridRespTecnicoNacional();

            // Loading an auditor grid sets its selection field to 0 when the manager returned rows
            // and to -1 otherwise. It passes that value to the manager, and the two field loads
            // below read it.
            CarregarGridAuditorNacional();
            CarregarGridAuditorEstrangeiro();
            // Foreign, then national. Each call fills the dependent responsible grid and the
            // auditor inputs for the selection just set, or clears them when the selection is -1.
            CarregarCamposSelecionadoGridAuditorEstrangeiro();
            CarregarCamposSelecionadoGridAuditorNacional();

            // A null indicator, meaning nothing recorded, is shown as "no". Checking either radio
            // runs its handler, which writes the indicator to the manager and switches the
            // controls. That is why this comes after the grids are loaded: the "no" handler
            // inspects the auditor lists, and the "yes" handler reads the selected rows.
            bool? valor = _auditorFormularioCadastralGerenciador.RetornarIndicadorExistenciaAuditor();

            if (valor != null)
            {
                if (valor == true)
                {
                    // The state changes from unchecked, so rbtSim_CheckedChanged runs. It writes
                    // true back to the manager, enables the controls and applies the per-row edit
                    // rules.
                    rbtSim.Checked = true;
                }
                else
                {
                    // Checking rbtNao runs its handler. On a document before 2019 with any auditor
                    // that lacks an end date, the handler shows a message and switches the choice
                    // to "yes" instead.
                    rbtNao.Checked = true;
                }
            }
            else
            {
                // Takes the same path as an explicit false. The rbtNao handler therefore writes
                // false to the manager, so an indicator that was never recorded becomes "no" as
                // soon as the screen opens.
                rbtNao.Checked = true;
            }

            // Checking the radio above enabled the save button and set HouveAlteracao through its
            // handler. Both are reset so that merely opening the screen does not count as a
            // change.
            btnSalvar.Enabled = false;
            HouveAlteracao = false;

            // A delivery protocol means the document has already been delivered, and the whole
            // screen becomes read-only.
            if (!string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                // Desabilita tela
                HabilitarDesabilitarControles(false);
                // HabilitarDesabilitarControles never touches rbtSim and rbtNao, so a delivered
                // document needs them disabled here as well.
                rbtNao.Enabled = false;
                rbtSim.Enabled = false;
            }

            // GetHashCode on these enum values gives their underlying integer, which is compared
            // with the participant type code. Only these two participant types keep the foreign
            // auditor tab.
            if (_documento.CompanhiaAberta.CodigoTipoParticipante != TipoParticipante.AberturaCapitalMe.GetHashCode() && _documento.CompanhiaAberta.CodigoTipoParticipante != TipoParticipante.Bardesco.GetHashCode())
            {
              // Only the page leaves the tab control. Its controls and the foreign lists stay
              // alive, and both foreign grids have already been loaded above.
              tabAuditor.TabPages.Remove(tabAuditorEstrangeiro);
            }
            else
            {
                // For reference years from 2019 on, the service end date and the responsible end
                // date are hidden. The rest of the class uses the matching rule "Year < 2019" to
                // decide whether end dates are read, shown or validated.
                if (_documento.DataReferenciaDocumento.Year > 2018)
                {
                    // "Year > 2018" here and "Year < 2019" elsewhere select the same years. For
                    // example, 2018 keeps the end-date boxes and labels visible, while 2019 hides
                    // them.
                    this.mtxtDataTerminoPrestServEstrangeiro.Visible = false;
                    this.lblDataTerminoPrestServEstrangeiro.Visible = false;
                    this.mtxtDataTerminoRespTecnicoEstrangeiro.Visible = false;
                    this.lblDataTerminoRespTecnicoEstrangeiro.Visible = false;
                }
            }

            // The national tab follows the same year rule whatever the participant type, so the
            // end dates hide on both tabs for 2019 and later.
            if (_documento.DataReferenciaDocumento.Year > 2018)
            {
                this.mtxtDataTerminoPrestServNacional.Visible = false;
                this.lblDataTerminoPrestServNacional.Visible = false;
                this.mtxtDataTerminoRespTecnicoNacional.Visible = false;
                this.lblDataTerminoRespTecnicoNacional.Visible = false;
            }
        }

        /// <summary>
        /// Enables or disables the national auditor inputs and the grid buttons. The end date is
        /// switched only for reference years before 2019, when it is visible.
        /// </summary>
        private void HabilitarDesabilitarCamposAuditorNacionalVersaoAnterior(bool valor)
        {
            mtxtCodigoNorrovioAuditorNacional.Enabled = valor;
            txtNomeAuditorNacional.Enabled = valor;
            mtxtCpfNacional.Enabled = valor;
            mtxtCnpjNacional.Enabled = valor;
            rbtPessoaFisicaNacional.Enabled = valor;
            rbtPessoaJuridicaNacional.Enabled = valor;
            mtxtDataInicioPrestServNacional.Enabled = valor;

            // Of the three button flags, only the middle one follows valor. The first and third
            // are always passed as true.
            dgvAuditoresNacional.AjustarVisibilidadeBotoes(true, valor, true);

            // On documents from 2019 on, the hidden end-date box keeps whatever Enabled state it
            // had.
            if (_documento.DataReferenciaDocumento.Year < 2019)
                mtxtDataTerminoPrestServNacional.Enabled = valor;
        }

        /// <summary>
        /// Foreign counterpart of the national method. It has no CPF or CNPJ boxes to switch, and
        /// the end date is switched only before 2019.
        /// </summary>
        private void HabilitarDesabilitarCamposAuditorEstrangeiroVersaoAnterior(bool valor)
        {
            mtxtCodigoNorrovioAuditorEstrangeiro.Enabled = valor;
            txtNomeAuditorEstrangeiro.Enabled = valor;
            rbtPessoaFisicaEstrangeiro.Enabled = valor;
            rbtPessoaJuridicaEstrangeiro.Enabled = valor;
            mtxtDataInicioPrestServEstrangeiro.Enabled = valor;

            dgvAuditoresEstrangeiro.AjustarVisibilidadeBotoes(true, valor, true);

            if (_documento.DataReferenciaDocumento.Year < 2019)
                mtxtDataTerminoPrestServEstrangeiro.Enabled = valor;

        }

        /// <summary>
        /// The responsible name stays enabled whatever valor is. When dataVazia is true, the end
        /// date also stays enabled and the third button flag stays true.
        /// </summary>
        private void HabilitarDesabilitarCamposResponsavelEstrangeiroVersaoAnterior(bool valor, bool dataVazia)
        {
            txtNomeResponsavelEstrangeiro.Enabled = true;
            mtxtDataInicioRespTecnicoEstrangeiro.Enabled = valor;

            if (!dataVazia)
            {
                mtxtDataTerminoRespTecnicoEstrangeiro.Enabled = valor;
                dgvResponsaveisEstrangeiro.AjustarVisibilidadeBotoes(true, valor, valor);
            }
            else
            {
                mtxtDataTerminoRespTecnicoEstrangeiro.Enabled = true;
                dgvResponsaveisEstrangeiro.AjustarVisibilidadeBotoes(true, valor, true);
            }
        }

        /// <summary>
        /// National counterpart of the foreign method. The start date follows valor. The end date
        /// and the third button flag follow valor only when dataVazia is false, and otherwise stay
        /// enabled or true.
        /// </summary>
        private void HabilitarDesabilitarCamposResponsavelNacionalVersaoAnterior(bool valor, bool dataVazia)
        {
            txtNomeResponsavelNacional.Enabled = true;
            mtxtDataInicioRespTecnicoNacional.Enabled = valor;
            if (!dataVazia)
            {
                mtxtDataTerminoRespTecnicoNacional.Enabled = valor;
                dgvResponsaveisNacional.AjustarVisibilidadeBotoes(true, valor, valor);
            }
            else
            {
                mtxtDataTerminoRespTecnicoNacional.Enabled = true;
                dgvResponsaveisNacional.AjustarVisibilidadeBotoes(true, valor, true);
            }

            // The responsible CPF is always enabled, like the name.
            mtxtCpfResponsavelTecnicoNacional.Enabled = true;
        }

        /// <summary>
        /// The sender is the Pessoa chosen in the autocomplete list, not the text box.
        /// </summary>
        private void txtNomeAuditorEstrangeiro_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            // Any exception is ignored, including one from a sender that is not a Pessoa.
            // Assignments made before the failing step stay in place.
            try
            {
                Pessoa valor = (Pessoa)sender;

                // The manager is written before the box. Assigning Text does not raise Leave, so
                // the manager would otherwise not receive the picked name.
                this._auditorFormularioCadastralGerenciador.AtribuirNomeRazaoSocialPessoaAuditorEstrangeiro(valor.NomePessoa.Trim());
                this.txtNomeAuditorEstrangeiro.Text = valor.NomePessoa.Trim();
                // Checking the radio raises its CheckedChanged, and the foreign handler also sends
                // the type to the manager. The explicit call after it covers the case where the
                // radio was already checked and no event fires.
                if (valor.TipoPessoa == TipoPessoa.Juridica)
                {
                    this.rbtPessoaJuridicaEstrangeiro.Checked = true;
                    this._auditorFormularioCadastralGerenciador.AtribuirTipoPessoaAuditorEstrangeiro(TipoPessoa.Juridica);
                }
                else
                {
                    this.rbtPessoaFisicaEstrangeiro.Checked = true;
                    this._auditorFormularioCadastralGerenciador.AtribuirTipoPessoaAuditorEstrangeiro(TipoPessoa.Fisica);
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills the national auditor's name, type and identification from the chosen Pessoa.
        /// Everything runs inside one try that swallows any failure.
        /// </summary>
        private void txtNomeAuditorNacional_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            try
            {
                Pessoa valor = (Pessoa)sender;

                this._auditorFormularioCadastralGerenciador.AtribuirNomeRazaoSocialPessoaAuditorNacional(valor.NomePessoa.Trim());
                this.txtNomeAuditorNacional.Text = valor.NomePessoa.Trim();

                if (valor.TipoPessoa == TipoPessoa.Juridica)
                {
                    this.rbtPessoaJuridicaNacional.Checked = true;
                    this._auditorFormularioCadastralGerenciador.AtribuirTipoPessoaAuditorNacional(TipoPessoa.Juridica);
                    // The radio is checked before the identification is written. Checking it
                    // raises CheckedChanged, which empties both the CPF and CNPJ boxes, so a value
                    // written first would be erased.
                    this.mtxtCnpjNacional.Text = Funcoes.FormataCpfCnpj(valor.IdentificacaoPessoa.Trim());
                }
                else
                {
                    this.rbtPessoaFisicaNacional.Checked = true;
                    this._auditorFormularioCadastralGerenciador.AtribuirTipoPessoaAuditorNacional(TipoPessoa.Fisica);
                    // Written after the radio handler has emptied both boxes. The CPF box
                    // therefore keeps the formatted identification.
                    this.mtxtCpfNacional.Text = Funcoes.FormataCpfCnpj(valor.IdentificacaoPessoa.Trim());
                }

                // The manager receives the trimmed raw identification, and the box receives the
                // version formatted by FormataCpfCnpj.
                this._auditorFormularioCadastralGerenciador.AtribuirCpfCnpjPessoaAuditorNacional(valor.IdentificacaoPessoa.Trim());

            }
            catch { }
        }

        /// <summary>
        /// Foreign responsibles have no identification box, so only the name goes to the manager
        /// and the box.
        /// </summary>
        private void txtNomeResponsavelEstrangeiro_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            try
            {
                Pessoa valor = (Pessoa)sender;

                this._auditorFormularioCadastralGerenciador.AtribuirNomeRazaoSocialPessoaResponsavelEstrangeiro(valor.NomePessoa.Trim());
                this.txtNomeResponsavelEstrangeiro.Text = valor.NomePessoa.Trim();
            }
            catch { }
        }

        /// <summary>
        /// Sets both the name and the CPF of the national responsible, each in the manager and in
        /// its box.
        /// </summary>
        private void txtNomeResponsavelNacional_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            try
            {
               
                Pessoa valor = (Pessoa)sender;

                this._auditorFormularioCadastralGerenciador.AtribuirNomeRazaoSocialPessoaResponsavelNacional(valor.NomePessoa.Trim());
                this.txtNomeResponsavelNacional.Text = valor.NomePessoa.Trim();

                this._auditorFormularioCadastralGerenciador.AtribuirCpfCnpjPessoaResponsavelNacional(valor.IdentificacaoPessoa.Trim());
                // The box gets the identification formatted by FormataCpfCnpj, while the manager
                // got the trimmed raw text on the line above.
                this.mtxtCpfResponsavelTecnicoNacional.Text = Funcoes.FormataCpfCnpj(valor.IdentificacaoPessoa.Trim());
            }
            catch { }
        }

        #endregion

        #region Métodos

        #region Grid Auditor Nacional

        /// <summary>
        /// Método para carregar os dados do grid de auditor nacional.
        /// </summary>
        private void CarregarGridAuditorNacional()
        {
            // A new list is built on every call, and the grid is rebound to it. Any reference held
            // to the previous list no longer reflects the grid.
            _bindingListAuditorNacional = new BindingList<AuditorTemporario>();
            // Reset before the loop, so an empty list from the manager leaves the selection at -1.
            _linhaSelecionadaAuditorNacional = -1;
            AuditorTemporario linha;

            // Each auditor returned by the manager becomes one display row, formatted here once
            // per load.
            foreach (AuditorFormularioCadastral_v2 auditorNacional in _auditorFormularioCadastralGerenciador.RetornarAuditoresNacionais())
            {
                linha = new AuditorTemporario();
                linha.CodigoNorrovio = Funcoes.FormataCodigoNorrovio(auditorNacional.RegistroNorrovio.CodigoNorrovio);
                // Filled only before 2019. Otherwise DataFim stays unset, and
                // ConfiguraGridAuditorNacional leaves that column out of the order map, which
                // hides it.
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    linha.DataFim = FormataData(auditorNacional.DataFimAtuacaoAuditor);
                linha.DataInicio = FormataData(auditorNacional.DataInicioAtuacaoAuditor);
                // The row keeps the entity itself. CarregarCamposSelecionadoGridAuditorNacional
                // reads the entity's ResponsaveisTecnicos from it.
                linha.Entidade = auditorNacional;
                linha.IdentificacaoAuditor = Funcoes.FormataCpfCnpj(auditorNacional.PessoaAuditor.IdentificacaoPessoa);
                linha.Nome = auditorNacional.PessoaAuditor.NomePessoa;
                // The enum name is stored, but TipoAuditor is not in the order map, so its column
                // stays hidden.
                linha.TipoAuditor = auditorNacional.PessoaAuditor.TipoPessoa.ToString();

                _bindingListAuditorNacional.Add(linha);
                // The selection ends up as 0 when the manager returns at least one auditor, and -1
                // otherwise. For example, three auditors give 0, and none gives -1.
                _linhaSelecionadaAuditorNacional = 0;
            }

            dgvAuditoresNacional.DataGridDataSource = _bindingListAuditorNacional;
            // The manager keeps its own selected row, and it is kept in step with the screen field
            // after every reload.
            _auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaAuditorNacional(_linhaSelecionadaAuditorNacional);
        }

        /// <summary>
        /// Fills the responsible grid and then the auditor inputs for
        /// _linhaSelecionadaAuditorNacional. Callers set that field, and the manager's copy of it,
        /// first.
        /// </summary>
        private void CarregarCamposSelecionadoGridAuditorNacional()
        {
            if (_linhaSelecionadaAuditorNacional >= 0)
            {
                // The selected row's entity supplies its responsibles.
                // CarregarCamposAuditorNacional reloads the same grid again afterwards, from the
                // manager's selected auditor.
                CarregarGridResponsavelTecnicoNacional(_bindingListAuditorNacional[_linhaSelecionadaAuditorNacional].Entidade.ResponsaveisTecnicos);
            }
            else
            {
                // With no auditor selected, an empty list clears the responsible grid and sets its
                // selection to -1.
                CarregarGridResponsavelTecnicoNacional(new List<ResponsavelTecnicoFCA>());
            }

            CarregarCamposAuditorNacional();
        }
        #endregion

        #region Grid Auditor Estrangeiro

        /// <summary>
        /// Foreign counterpart of CarregarCamposSelecionadoGridAuditorNacional. It reads the
        /// selected row's responsibles and then fills the foreign auditor inputs.
        /// </summary>
        private void CarregarCamposSelecionadoGridAuditorEstrangeiro()
        {
            if (_linhaSelecionadaAuditorEstrangeiro >= 0)
            {
                CarregarGridResponsavelTecnicoEstrangeiro(_bindingListAuditorEstrangeiro[_linhaSelecionadaAuditorEstrangeiro].Entidade.ResponsaveisTecnicos);
            }
            else
            {
                CarregarGridResponsavelTecnicoEstrangeiro(new List<ResponsavelTecnicoFCA>());
            }

            CarregarCamposAuditorEstrangeiro();
        }

        /// <summary>
        /// Método para carregar os dados do grid de auditor estrangeiro.
        /// </summary>
        private void CarregarGridAuditorEstrangeiro()
        {
            _bindingListAuditorEstrangeiro = new BindingList<AuditorTemporario>();
            _linhaSelecionadaAuditorEstrangeiro = -1;

            AuditorTemporario linha;

            foreach (AuditorFormularioCadastral_v2 auditorEstrangeiro in _auditorFormularioCadastralGerenciador.RetornarAuditoresEstrangeiro())
            {
                linha = new AuditorTemporario();
                linha.CodigoNorrovio = Funcoes.FormataCodigoNorrovio(auditorEstrangeiro.RegistroNorrovio.CodigoNorrovio);

                if (_documento.DataReferenciaDocumento.Year < 2019)
                    linha.DataFim = FormataData(auditorEstrangeiro.DataFimAtuacaoAuditor);
                linha.DataInicio = FormataData(auditorEstrangeiro.DataInicioAtuacaoAuditor);
                linha.Entidade = auditorEstrangeiro;
                linha.IdentificacaoAuditor = Funcoes.FormataCpfCnpj(auditorEstrangeiro.PessoaAuditor.IdentificacaoPessoa);
                linha.Nome = auditorEstrangeiro.PessoaAuditor.NomePessoa;
                linha.TipoAuditor = auditorEstrangeiro.PessoaAuditor.TipoPessoa.ToString();

                _bindingListAuditorEstrangeiro.Add(linha);
                // As in the national grid, the selection ends as 0 when at least one row was added
                // and as -1 otherwise.
                _linhaSelecionadaAuditorEstrangeiro = 0;
            }

            dgvAuditoresEstrangeiro.DataGridDataSource = _bindingListAuditorEstrangeiro;
            _auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaAuditorEstrangeiro(_linhaSelecionadaAuditorEstrangeiro);
        }
        #endregion

        #region Grid Responsável Técnico
        /// <summary>
        /// Builds responsible rows from the list passed in. Callers pass a row entity's
        /// responsibles, the manager's current responsibles, or an empty list.
        /// </summary>
        private void CarregarGridResponsavelTecnicoNacional(List<ResponsavelTecnicoFCA> listaResponsaveis)
        {
            // Same reset as the auditor grid: a new list, and a selection of 0 when there is at
            // least one responsible, otherwise -1. The end date is filled only before 2019.
            _bindingListaRespTecnicoNacional = new BindingList<RespTecnicoTemporario>();
            _linhaSelecionadaRespTecnicoNacional = -1;

            RespTecnicoTemporario linha;

            foreach (ResponsavelTecnicoFCA responsavel in listaResponsaveis)
            {
                linha = new RespTecnicoTemporario();
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    linha.DataFim = FormataData(responsavel.DataTerminoAtuacaoResponsavelTecnico);
                linha.DataInicio = FormataData(responsavel.DataInicialAtuacaoResponsavelTecnico);
                linha.Entidade = responsavel;
                linha.IdentificacaoResponsavel = Funcoes.FormataCpfCnpj(responsavel.PessoaResponsavelTecnico.IdentificacaoPessoa);
                linha.NomeResponsavel = responsavel.PessoaResponsavelTecnico.NomePessoa;

                _bindingListaRespTecnicoNacional.Add(linha);
                _linhaSelecionadaRespTecnicoNacional = 0;
            }

            dgvResponsaveisNacional.DataGridDataSource = _bindingListaRespTecnicoNacional;
            _auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoNacional(_linhaSelecionadaRespTecnicoNacional);
        }

        /// <summary>
        /// Foreign counterpart of CarregarGridResponsavelTecnicoNacional, with the same reset and
        /// selection rule.
        /// </summary>
        private void CarregarGridResponsavelTecnicoEstrangeiro(List<ResponsavelTecnicoFCA> listaResponsaveis)
        {
            _bindingListaRespTecnicoEstrangeiro = new BindingList<RespTecnicoTemporario>();
            _linhaSelecionadaRespTecnicoEstrangeiro = -1;

            RespTecnicoTemporario linha;

            foreach (ResponsavelTecnicoFCA responsavel in listaResponsaveis)
            {
                linha = new RespTecnicoTemporario();
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    linha.DataFim = FormataData(responsavel.DataTerminoAtuacaoResponsavelTecnico);
                linha.DataInicio = FormataData(responsavel.DataInicialAtuacaoResponsavelTecnico);
                linha.Entidade = responsavel;
                // Filled even though the foreign responsible grid hides this column, because its
                // order map omits IdentificacaoResponsavel.
                linha.IdentificacaoResponsavel = Funcoes.FormataCpfCnpj(responsavel.PessoaResponsavelTecnico.IdentificacaoPessoa);
                linha.NomeResponsavel = responsavel.PessoaResponsavelTecnico.NomePessoa;

                _bindingListaRespTecnicoEstrangeiro.Add(linha);
                _linhaSelecionadaRespTecnicoEstrangeiro = 0;
            }

            dgvResponsaveisEstrangeiro.DataGridDataSource = _bindingListaRespTecnicoEstrangeiro;
            _auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(_linhaSelecionadaRespTecnicoEstrangeiro);
        }
        #endregion

        /// <summary>
        /// DateTime.MinValue stands for "no date" and gives an empty string. Any other value is
        /// shown as day/month/year with two-digit day and month; for example, day 5 of month 3
        /// gives 05/03 followed by the four-digit year. The "/" in a .NET custom format is the
        /// current culture's date separator.
        /// </summary>
        private string FormataData(DateTime data)
        {
            string dataFormatada = "";
            if (DateTime.MinValue != data)
            {
                // For example, 31 December 2018 gives 31/12/2018 when the culture's separator is a
                // slash. This is the same layout as the date boxes' 00/00/0000 mask.
                dataFormatada = data.ToString("dd/MM/yyyy");
            }
            return dataFormatada;
        }

        /// <summary>
        /// Load calls this after ConfigurarApresentacao, so the titles read from the labels are
        /// already translated.
        /// </summary>
        private void ConfiguraGridAuditorNacional()
        {
            // The grid is bound first because the titles, order and visibility below are applied
            // to the columns that binding produces.
            dgvAuditoresNacional.DataGridDataSource = _bindingListAuditorNacional;
            Dictionary<string, int> arrayOrdenacao = new Dictionary<string, int>();
            Dictionary<string, string> arrayTitulosColuna = new Dictionary<string, string>();

            // Titles are copied from the labels' Text at configuration time. A later language
            // change reruns only ConfigurarApresentacao, so the grid titles keep the earlier
            // language.
            arrayTitulosColuna.Add("CodigoNorrovio", lblCodigoNorrovioAuditorNacional.Text);
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                arrayTitulosColuna.Add("DataFim", lblDataTerminoPrestServNacional.Text);
            }
            arrayTitulosColuna.Add("DataInicio", lblDataInicioPrestServNacional.Text);
            arrayTitulosColuna.Add("IdentificacaoAuditor", lblCpfCnpjAuditorNacional.Text);
            arrayTitulosColuna.Add("Nome", lblNomeAuditorNacional.Text);

            // Keys are the AuditorTemporario property names. The foreign grid also omits the
            // CodigoNorrovio and IdentificacaoAuditor titles.
            dgvAuditoresNacional.NomearColunas(arrayTitulosColuna);

            // Each key gets the map's count before it is inserted, so positions run 0, 1, 2 and so
            // on. Here that gives CodigoNorrovio 0, Nome 1, IdentificacaoAuditor 2, DataInicio 3 and,
            // before 2019, DataFim 4.
            arrayOrdenacao.Add("CodigoNorrovio", arrayOrdenacao.Count);
            arrayOrdenacao.Add("Nome", arrayOrdenacao.Count);
            arrayOrdenacao.Add("IdentificacaoAuditor", arrayOrdenacao.Count);
            arrayOrdenacao.Add("DataInicio", arrayOrdenacao.Count);
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                arrayOrdenacao.Add("DataFim", arrayOrdenacao.Count);
            }

            dgvAuditoresNacional.ReorderColumns(arrayOrdenacao);

            // Every column not named in the order map is hidden. For this grid that covers every
            // AuditorTemporario property other than those listed above.
            foreach (DataGridViewColumn coluna in dgvAuditoresNacional.DataGridView.Columns)
                coluna.Visible = arrayOrdenacao.ContainsKey(coluna.Name);
        }

        /// <summary>
        /// Binds the foreign list and shows only Nome at position 0, DataInicio at 1 and, before
        /// 2019, DataFim at 2.
        /// </summary>
        private void ConfiguraGridAuditorEstrangeiro()
        {
            dgvAuditoresEstrangeiro.DataGridDataSource = _bindingListAuditorEstrangeiro;
            Dictionary<string, int> arrayOrdenacao = new Dictionary<string, int>();
            Dictionary<string, string> arrayTitulosColuna = new Dictionary<string, string>();

            // The titles map holds only the columns that stay visible in this grid.
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                arrayTitulosColuna.Add("DataFim", lblDataTerminoPrestServEstrangeiro.Text);
            }
            arrayTitulosColuna.Add("DataInicio", lblDataInicioPrestServEstrangeiro.Text);
            arrayTitulosColuna.Add("Nome", lblNomeAuditorEstrangeiro.Text);

            dgvAuditoresEstrangeiro.NomearColunas(arrayTitulosColuna);

            // The foreign grid shows only name and dates. CodigoNorrovio and IdentificacaoAuditor are
            // filled in the rows but are left out of the order map, so they are hidden.
            arrayOrdenacao.Add("Nome", arrayOrdenacao.Count);
            arrayOrdenacao.Add("DataInicio", arrayOrdenacao.Count);
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                arrayOrdenacao.Add("DataFim", arrayOrdenacao.Count);
            }

            dgvAuditoresEstrangeiro.ReorderColumns(arrayOrdenacao);

            foreach (DataGridViewColumn coluna in dgvAuditoresEstrangeiro.DataGridView.Columns)
                coluna.Visible = arrayOrdenacao.ContainsKey(coluna.Name);
        }

        /// <summary>
        /// Shows NomeResponsavel at 0, IdentificacaoResponsavel at 1, DataInicio at 2 and, before
        /// 2019, DataFim at 3. Every other column is hidden.
        /// </summary>
        private void ConfiguraGridRespTecnicoNacional()
        {
            dgvResponsaveisNacional.DataGridDataSource = _bindingListaRespTecnicoNacional;
            Dictionary<string, int> arrayOrdenacao = new Dictionary<string, int>();
            Dictionary<string, string> arrayTitulosColuna = new Dictionary<string, string>();

            arrayTitulosColuna.Add("NomeResponsavel", lblNomeResponsavelNacional.Text);
            arrayTitulosColuna.Add("IdentificacaoResponsavel", lblCpfCnpjResponsavelTecnicoNacional.Text);
            arrayTitulosColuna.Add("DataInicio", lblDataInicioRespTecnicoNacional.Text);
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                arrayTitulosColuna.Add("DataFim", lblDataTerminoRespTecnicoNacional.Text);
            }

            dgvResponsaveisNacional.NomearColunas(arrayTitulosColuna);

            arrayOrdenacao.Add("NomeResponsavel", arrayOrdenacao.Count);
            arrayOrdenacao.Add("IdentificacaoResponsavel", arrayOrdenacao.Count);
            arrayOrdenacao.Add("DataInicio", arrayOrdenacao.Count);
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                arrayOrdenacao.Add("DataFim", arrayOrdenacao.Count);
            }

            dgvResponsaveisNacional.ReorderColumns(arrayOrdenacao);

            foreach (DataGridViewColumn coluna in dgvResponsaveisNacional.DataGridView.Columns)
                coluna.Visible = arrayOrdenacao.ContainsKey(coluna.Name);
        }

        /// <summary>
        /// Shows NomeResponsavel at 0, DataInicio at 1 and, before 2019, DataFim at 2. The
        /// IdentificacaoResponsavel column is hidden.
        /// </summary>
        private void ConfiguraGridRespTecnicoEstrangeiro()
        {
            dgvResponsaveisEstrangeiro.DataGridDataSource = _bindingListaRespTecnicoEstrangeiro;
            Dictionary<string, int> arrayOrdenacao = new Dictionary<string, int>();
            Dictionary<string, string> arrayTitulosColuna = new Dictionary<string, string>();

            arrayTitulosColuna.Add("NomeResponsavel", lblNomeResponsavelEstrangeiro.Text);
            arrayTitulosColuna.Add("DataInicio", lblDataInicioRespTecnicoEstrangeiro.Text);
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                arrayTitulosColuna.Add("DataFim", lblDataTerminoRespTecnicoEstrangeiro.Text);
            }

            dgvResponsaveisEstrangeiro.NomearColunas(arrayTitulosColuna);

            arrayOrdenacao.Add("NomeResponsavel", arrayOrdenacao.Count);
            arrayOrdenacao.Add("DataInicio", arrayOrdenacao.Count);

            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                arrayOrdenacao.Add("DataFim", arrayOrdenacao.Count);
            }

            dgvResponsaveisEstrangeiro.ReorderColumns(arrayOrdenacao);

            foreach (DataGridViewColumn coluna in dgvResponsaveisEstrangeiro.DataGridView.Columns)
                coluna.Visible = arrayOrdenacao.ContainsKey(coluna.Name);
        }

        #region Métodos de apoio

        /// <summary>
        /// Método para configurar os recursos de apresentação da tela definidas em banco de dados.
        /// </summary>
        private void LiteralGerenciador_IdiomaAlterado()
        {
            // Rebuilds all translated labels when the language changes.
            ConfigurarApresentacao();
        }

        /// <summary>
        /// Método para configurar os recursos de apresentação da tela definidas em banco de dados.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            // A new helper on each call. Its resource list depends on the document type, the
            // literal version, the field-group version and the configured language, so a language
            // change yields new texts.
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            // Resources are fetched once per call and reused for every control below.
            IList<TituloGrupoQuadroCampo> listaResources = grupoQuadroCampoGerenciador.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            // btnSalvar has no Tag, so its caption is looked up by key through LiteralTraduzida
            // instead of through the resource list.
            this.btnSalvar.Text = LiteralTraduzida("SALVAR").DescricaoLiteral;

            // Each control's designer Tag is part of the lookup key. The group, the yes/no radios
            // and the labels all carry one.
            AtualizarLiteral(grpPossuiAuditor, false, listaResources);
            AtualizarLiteral(rbtSim, false, listaResources);
            AtualizarLiteral(rbtNao, false, listaResources);

            // Index 0 refers to the national tab. The foreign tab is referenced through its field,
            // because it may have been removed from the tab control.
            AtualizarLiteral(tabAuditor.TabPages[0], false, listaResources);
            AtualizarLiteral(lblCodigoNorrovioAuditorNacional, false, listaResources);
            AtualizarLiteral(lblNomeAuditorNacional, false, listaResources);
            AtualizarLiteral(grpTipoAuditorNacional, false, listaResources);
            AtualizarLiteral(rbtPessoaFisicaNacional, false, listaResources);
            AtualizarLiteral(rbtPessoaJuridicaNacional, false, listaResources);
            AtualizarLiteral(lblCpfCnpjAuditorNacional, false, listaResources);
            AtualizarLiteral(lblDataInicioPrestServNacional, false, listaResources);
            AtualizarLiteral(lblDataInicioRespTecnicoNacional, false, listaResources);
            AtualizarLiteral(lblNomeResponsavelNacional, false, listaResources);
            AtualizarLiteral(lblCpfCnpjResponsavelTecnicoNacional, false, listaResources);

            AtualizarLiteral(tabAuditorEstrangeiro, false, listaResources);
            AtualizarLiteral(lblCodigoNorrovioAuditorEstrangeiro, false, listaResources);
            AtualizarLiteral(lblNomeAuditorEstrangeiro, false, listaResources);
            AtualizarLiteral(grpTipoAuditorEstrangeiro, false, listaResources);
            AtualizarLiteral(rbtPessoaFisicaEstrangeiro, false, listaResources);
            AtualizarLiteral(rbtPessoaJuridicaEstrangeiro, false, listaResources);
            AtualizarLiteral(lblCpfCnpjAuditorNacional, false, listaResources);
            AtualizarLiteral(lblDataInicioPrestServEstrangeiro, false, listaResources);
            AtualizarLiteral(lblDataInicioRespTecnicoEstrangeiro, false, listaResources);
            AtualizarLiteral(lblNomeResponsavelEstrangeiro, false, listaResources);
            AtualizarLiteral(lblCpfCnpjResponsavelTecnicoNacional, false, listaResources);

            // End-date labels are translated only for reference years before 2019, when those
            // labels are shown.
            if (_documento.DataReferenciaDocumento.Year < 2019)
            {
                AtualizarLiteral(lblDataTerminoPrestServNacional, false, listaResources);
                AtualizarLiteral(lblDataTerminoPrestServEstrangeiro, false, listaResources);
                AtualizarLiteral(lblDataTerminoRespTecnicoNacional, false, listaResources);
                AtualizarLiteral(lblDataTerminoRespTecnicoEstrangeiro, false, listaResources);
            }
        }

        /// <summary>
        /// Método que atualiza as informações literais da tela.
        /// </summary>
        /// <param name="controle">Referência do controle</param>
        /// <param name="toolTip">Indicador de alteração do data tips</param>
        /// <param name="lista">Lista da coleção de recursos de literais.</param>
        private void AtualizarLiteral(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            // One helper per control. SelecionaResource searches only the list passed in, so no
            // new fetch happens here.
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();

            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();

            // A control without a Tag keeps its current text. The lookup key is built from the
            // document type, the MDI tree group and quadro order, and the control's Tag.
            if (controle.Tag != null)
            {
                tituloGrupoQuadroCampo = grupoQuadroCampoGerenciador.SelecionaResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);
                // The title found replaces the control's text. For a tab page this is the caption
                // shown on the tab.
                controle.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;

                // Every call in this form passes false, so no tooltip is set from here.
                if (toolTip)
                {
                    this.ControleToolTip.SetToolTip(controle, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
                }
            }
        }
        #endregion
        #endregion

        #region IFormulario Members

        /// <summary>
        /// Método para salvar as informações do formulário
        /// </summary>
        public void Salvar()
        {
            // Everything is delegated to the manager, which already holds the values pushed by the
            // Leave handlers and grid saves. No screen field is read here.
            _auditorFormularioCadastralGerenciador.Salvar();
        }

        /// <summary>
        /// Método para excluir os dados do formulário
        /// </summary>
        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método para limpar os dados do formulário
        /// </summary>
        public void Limpar()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método para validar os dados do formulário
        /// </summary>
        public void Validar()
        {
            // Runs the standard WinForms validation for the control that has focus. The manager
            // checks run in the Leave handlers instead.
            this.Validate();
        }

        /// <summary>
        /// Campo que define se houve alteraçãoo do formulário
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                // The flag is stored in the manager, so it can only be read or written after Load
                // has created the manager.
                return _auditorFormularioCadastralGerenciador.HouveAlteracao;
            }
            // Set to true by every grid save and delete and by both yes/no handlers. Load and
            // Shown set it back to false.
            set
            {
                _auditorFormularioCadastralGerenciador.HouveAlteracao = value;
            }
        }
        #endregion

        /// <summary>
        /// Evento que habilita ou desabilita os campos da tela dependendo da opção marcada
        /// </summary>
        /// <param name="sender">Representa o objeto que disparou o evento</param>
        /// <param name="e">Argumentos do evento</param>
        private void rbtNao_CheckedChanged(object sender, EventArgs e)
        {
            // Only rbtNao is wired to this handler, and Shown also passes rbtNao.
            RadioButton radio = (RadioButton)sender;

            // CheckedChanged fires for both checking and unchecking. Only the checking side acts.
            if (radio.Checked)
            {
                // Nao pode alterar para não deixando auditores com data fim em branco
                if (_bindingListAuditorNacional.Count > 0)
                {
                    // Only documents with a reference year before 2019 carry end dates, so the
                    // rule applies only to them. One open national or foreign auditor is enough to
                    // refuse. Checking rbtSim then runs the "yes" handler, which restores the
                    // indicator and the enabled state.
                    foreach (AuditorTemporario auditor in _bindingListAuditorNacional)
                    {
                        if (_documento.DataReferenciaDocumento.Year < 2019 && string.IsNullOrEmpty(auditor.DataFim))
                        {
                            ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida("ENCERRE_DATA_FIM_PRESTACAO_SERVICO").DescricaoLiteral);
                            // Unchecking rbtNao re-enters this handler with Checked false, which
                            // does nothing. Checking rbtSim then runs the "yes" path.
                            radio.Checked = false;
                            rbtSim.Checked = true;
                            return;
                        }
                    }
                }

                if (_bindingListAuditorEstrangeiro.Count > 0)
                {
                    foreach (AuditorTemporario auditor in _bindingListAuditorEstrangeiro)
                    {
                        if (_documento.DataReferenciaDocumento.Year < 2019 && string.IsNullOrEmpty(auditor.DataFim))
                        {
                            ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida("ENCERRE_DATA_FIM_PRESTACAO_SERVICO").DescricaoLiteral);
                            radio.Checked = false;
                            rbtSim.Checked = true;
                            return;
                        }
                    }
                }

                // Clears any earlier error on the yes/no group before the manager call.
                ProvedorErro.SetError(radio.Parent, string.Empty);

                try
                {
                    this._auditorFormularioCadastralGerenciador.AtribuirIndicadorExistenciaAuditor(false);
                }
                catch (ValorInvalidoExcecao)
                {
                    // An invalid-value rejection leaves the choice on "no" with nothing disabled,
                    // no error shown, and the save button untouched.
                    return;
                }
                catch (Exception ex)
                {
                    // Any other failure is shown on the group, and the choice returns to "yes"
                    // through the rbtSim handler.
                    ProvedorErro.SetError(radio.Parent, LiteralTraduzida(ex.Message).DescricaoLiteral);
                    rbtSim.Checked = true;
                    return;
                }

                // Disabling also switches off btnSalvar, because it is a direct child of the form.
                // The save button is enabled again only after this call.
                this.HabilitarDesabilitarControles(false);
                this.dgvResponsaveisNacional.DesabilitarBotoes(true);
                this.dgvResponsaveisEstrangeiro.DesabilitarBotoes(true);
                this.btnSalvar.Enabled = true;
                this.HouveAlteracao = true;
            }
        }

        /// <summary>
        /// Walks the form's direct children and hands each one to the recursive overload, which
        /// decides per control type.
        /// </summary>
        private void HabilitarDesabilitarControles(bool valor)
        {
            foreach (Control controle in this.Controls)
            {
                HabilitarDesabilitarControles(controle, valor);
            }
        }

        /// <summary>
        /// Método que habilita os controles para receber as informações de acordo com o perfil selecionando pelo usuario na tela
        /// </summary>
        /// <param name="valor">Valor para habilitar</param>
        private void HabilitarDesabilitarControles(Control controles, bool valor)
        {
            // A copy of the list: under Mono, SetError adds the error icon to the control's parent, the list being walked.
            foreach (Control controle in controles.Controls.Cast<Control>().ToList())
            {
                // The type checks compare exact runtime types. A control of a derived type, such
                // as the MetroTabControl holding the tabs, is not recursed into: it is enabled or
                // disabled as a whole along with everything inside it.
                if ((controle.GetType() != typeof(GridViewCustomizado)) &&
                    (controle.GetType() != typeof(GroupBox)) &&
                    (controle.GetType() != typeof(TabControl)) &&
                    (controle.GetType() != typeof(TabPage)) &&
                    (controle.GetType() != typeof(MetroTabPage)) &&
                    (controle.Name != "rbtSim") &&
                    (controle.Name != "rbtNao"))
                {
                    // Every control switched here also loses its error mark, so choosing "no"
                    // erases field errors shown until then.
                    controle.Enabled = valor;
                    ProvedorErro.SetError(controle, "");
                }
                else
                {
                    // Containers are walked recursively rather than switched off, so their
                    // children can be handled one by one. Grids stay enabled, but their buttons
                    // are turned off when valor is false.
                    if (controle.GetType() != typeof(GridViewCustomizado))
                    {
                        HabilitarDesabilitarControles(controle, valor);
                    }
                    else
                    {
                        ((GridViewCustomizado)controle).DesabilitarBotoes(!valor);
                    }
                }
            }
        }

        /// <summary>
        /// Evento que desabilita os campos da tela dependendo da opção marcada
        /// </summary>
        /// <param name="sender">Representa o objeto que disparou o evento</param>
        /// <param name="e">Argumentos do evento</param>
        private void rbtSim_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;

            if (radio.Checked)
            {
                // Choosing "yes" enables everything, including the grid buttons and the save
                // button, before the per-row edit rules below narrow it down.
                this._auditorFormularioCadastralGerenciador.AtribuirIndicadorExistenciaAuditor(true);

                this.HabilitarDesabilitarControles(true);
                this.dgvAuditoresNacional.DesabilitarBotoes(false);
                this.dgvAuditoresEstrangeiro.DesabilitarBotoes(false);

                this.btnSalvar.Enabled = true;
                this.HouveAlteracao = true;

                // The edit rules apply only when a national auditor is selected. With none
                // selected, everything stays as enabled above.
                if (this._linhaSelecionadaAuditorNacional >= 0)
                {
                    AuditorFormularioCadastral_v2 auditorNacional = new AuditorFormularioCadastral_v2();
                    ResponsavelTecnicoFCA respTecnico = new ResponsavelTecnicoFCA();

                    // Reads the auditor at the manager's selected row, which mirrors
                    // _linhaSelecionadaAuditorNacional.
                    auditorNacional = this._auditorFormularioCadastralGerenciador.RetornarAuditorNacional();
                    respTecnico = this._auditorFormularioCadastralGerenciador.RetornarResponsavelNacional();

                    // An auditor counts as coming from another document when its registered
                    // reference date is set (not MinValue) and either that date or the version
                    // differs from the open document.
                    if ((auditorNacional.DataReferenciaDocumentoCadastrado != DateTime.MinValue) && ((auditorNacional.DataReferenciaDocumentoCadastrado != _documento.DataReferenciaDocumento) || (auditorNacional.VersaoDocumentoCadastrado != _documento.NumeroVersaoDocumento)))
                    {
                        // Both branches enable the auditor fields the same way. They differ only
                        // in whether the responsible fields are adjusted.
                        HabilitarDesabilitarCamposAuditorNacionalVersaoAnterior(true);

                        if (this._linhaSelecionadaRespTecnicoNacional >= 0)
                        {
                            // Responsible fields are adjusted only for reference years before
                            // 2019. An auditor with no end date passes dataVazia as true, which
                            // keeps the responsible end date enabled.
                            if (_documento.DataReferenciaDocumento.Year < 2019)
                            {
                                // For example, a 2017 document whose auditor was registered for
                                // another reference date and has no end date calls (true, true).
                                // The responsible end date then stays enabled.
                                if (auditorNacional.DataFimAtuacaoAuditor == DateTime.MinValue)
                                {
                                    HabilitarDesabilitarCamposResponsavelNacionalVersaoAnterior(true, true);
                                }
                                else
                                {
                                    HabilitarDesabilitarCamposResponsavelNacionalVersaoAnterior(true, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        HabilitarDesabilitarCamposAuditorNacionalVersaoAnterior(true);
                    }
                }

                // Same rules for the foreign auditor, read through the manager's foreign
                // selection.
                if (this._linhaSelecionadaAuditorEstrangeiro >= 0)
                {
                    AuditorFormularioCadastral_v2 auditorEstrangeiro = new AuditorFormularioCadastral_v2();
                    ResponsavelTecnicoFCA respTecnico = new ResponsavelTecnicoFCA();

                    auditorEstrangeiro = this._auditorFormularioCadastralGerenciador.RetornarAuditorEstrangeiro();
                    respTecnico = this._auditorFormularioCadastralGerenciador.RetornarResponsavelEstrangeiro();

                    if ((auditorEstrangeiro.DataReferenciaDocumentoCadastrado != DateTime.MinValue) && ((auditorEstrangeiro.DataReferenciaDocumentoCadastrado != _documento.DataReferenciaDocumento) || (auditorEstrangeiro.VersaoDocumentoCadastrado != _documento.NumeroVersaoDocumento)))
                    {
                        HabilitarDesabilitarCamposAuditorEstrangeiroVersaoAnterior(true);
                        if (this._linhaSelecionadaRespTecnicoEstrangeiro >= 0)
                        {
                            if (_documento.DataReferenciaDocumento.Year < 2019)
                            {
                                if (auditorEstrangeiro.DataFimAtuacaoAuditor == DateTime.MinValue)
                                {
                                    HabilitarDesabilitarCamposResponsavelEstrangeiroVersaoAnterior(true, true);
                                }
                                else
                                {
                                    HabilitarDesabilitarCamposResponsavelEstrangeiroVersaoAnterior(true, false);
                                }

                            }
                        }
                    }
                    else
                    {
                        HabilitarDesabilitarCamposAuditorEstrangeiroVersaoAnterior(true);
                    }
                }
            }
        }

        #region Métodos do Auditor Nacional 
        /// <summary>
        /// Each Leave handler clears the field's mark first, so a value the manager accepts removes
        /// an earlier error. The messages are literal keys translated through LiteralTraduzida.
        /// </summary>
        private void mtxtCodigoNorrovioAuditorNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxCodigoNorrovio mtxtNorrovio = (MaskedTextBoxCodigoNorrovio)sender;
            ProvedorErro.SetError(mtxtNorrovio, string.Empty);
            try
            {
                if (!String.IsNullOrEmpty(mtxtNorrovio.Text.Trim()))
                {
                    // The mask holds six digits and the text excludes literals, so short codes are
                    // left-padded: "1234" becomes "001234" and shows as 00123-4. An empty box is
                    // passed to the manager unchanged.
                    mtxtNorrovio.Text = mtxtNorrovio.Text.PadLeft(6, '0');
                }

                // Passed as typed or padded. The manager decides whether an empty code is
                // acceptable.
                this._auditorFormularioCadastralGerenciador.AtribuirCodigoNorrovioAuditorNacional(mtxtNorrovio.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mtxtNorrovio, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                // Any other exception's message is also used as a literal key for the mark's text.
                ProvedorErro.SetError(mtxtNorrovio, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void txtNomeAuditorNacional_Leave(object sender, EventArgs e)
        {
            TextBoxCustomizado txtNomeAuditorNacional = (TextBoxCustomizado)sender;
            ProvedorErro.SetError(txtNomeAuditorNacional, string.Empty);
            try
            {
                // The raw text goes in untrimmed, whereas the autocomplete path trims the picked
                // name.
                this._auditorFormularioCadastralGerenciador.AtribuirNomeRazaoSocialPessoaAuditorNacional(txtNomeAuditorNacional.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(txtNomeAuditorNacional, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtNomeAuditorNacional, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Runs both on check and on uncheck, and acts only when the legal-person radio becomes
        /// checked.
        /// </summary>
        private void rbtPessoaJuridicaNacional_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtPessoaJuridicaNacional.Checked)
            {
                this._auditorFormularioCadastralGerenciador.AtribuirTipoPessoaAuditorNacional(TipoPessoa.Juridica);
                // Both boxes are emptied on every switch. They sit at the same place on the tab,
                // and only the one matching the person type stays visible. Callers that load an
                // identification must set it after checking this radio.
                this.mtxtCpfNacional.Text = "";
                this.mtxtCnpjNacional.Text = "";
                this.mtxtCpfNacional.Visible = false;
                this.mtxtCnpjNacional.Visible = true;
            }
        }

        private void mtxtCpfNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxCpf mtxtCpfNacional = (MaskedTextBoxCpf)sender;
            ProvedorErro.SetError(mtxtCpfNacional, string.Empty);
            try
            {
                // CPF and CNPJ go to the same manager setter. Whichever Leave handler runs last
                // sets the identification.
                this._auditorFormularioCadastralGerenciador.AtribuirCpfCnpjPessoaAuditorNacional(mtxtCpfNacional.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtCpfNacional, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtCpfNacional, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Both CPF and CNPJ exclude the mask literals, so the manager receives digits only. For
        /// example, 12.345.678/0001-99 arrives as 12345678000199.
        /// </summary>
        private void mtxtCnpjNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxCnpj mtxtCpfNacional = (MaskedTextBoxCnpj)sender;
            ProvedorErro.SetError(mtxtCpfNacional, string.Empty);
            try
            {
                this._auditorFormularioCadastralGerenciador.AtribuirCpfCnpjPessoaAuditorNacional(mtxtCpfNacional.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtCpfNacional, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtCpfNacional, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void mtxtDataInicioPrestServNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxtDataInicioPrestServNacional = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataInicioPrestServNacional, string.Empty);
            try
            {
                this._auditorFormularioCadastralGerenciador.AtribuirDataInicioAtuacaoAuditorNacional(mtxtDataInicioPrestServNacional.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataInicioPrestServNacional, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataInicioPrestServNacional, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// The load and check paths call this only before 2019, when the end-date box is shown.
        /// </summary>
        private void mtxtDataTerminoPrestServNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxtDataTerminoPrestServNacional = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataTerminoPrestServNacional, string.Empty);
            try
            {
                this._auditorFormularioCadastralGerenciador.AtribuirDataFimAtuacaoAuditorNacional(mtxtDataTerminoPrestServNacional.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataTerminoPrestServNacional, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataTerminoPrestServNacional, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }
        #endregion

        #region Grid do Auditor Nacional

        private void dgvAuditoresNacional_BotaoExcluirClick(object sender, EventArgs e)
        {
            // The manager removes the item at the row it has recorded as selected. The new
            // selection is then read back from the grid and passed to the manager.
            this._auditorFormularioCadastralGerenciador.RemoverItemAuditorNacional();

            // No grid reload follows the removal. The new selection is read straight from the grid
            // control.
            this._linhaSelecionadaAuditorNacional = dgvAuditoresNacional.LinhaSelecionada;
            this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaAuditorNacional(this._linhaSelecionadaAuditorNacional);

            // Refills the inputs and the responsible grid for whatever row is now selected, or
            // clears them at -1.
            this.CarregarCamposAuditorNacional();

            this.btnSalvar.Enabled = true;
            this.HouveAlteracao = true;
        }

        private void dgvAuditoresNacional_BotaoIncluirClick(object sender, EventArgs e)
        {
            // The flag is raised before the responsible grid is emptied below and lowered only
            // after the fields are enabled.
            this._novoRegistro = true;
            // The manager is told there is no selected row before the fields are cleared. The
            // person-type assignment made while clearing then happens with no auditor selected.
            this._linhaSelecionadaAuditorNacional = -1;
            this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaAuditorNacional(this._linhaSelecionadaAuditorNacional);

            this.LimparCamposAuditorNacional();
            this.LimparCamposRespTecnicoNacional();
            CarregarGridResponsavelTecnicoNacional(new List<ResponsavelTecnicoFCA>());

            HabilitarDesabilitarCamposAuditorNacionalVersaoAnterior(true);
            // A new entry has no end date yet, so the responsible end date stays enabled.
            HabilitarDesabilitarCamposResponsavelNacionalVersaoAnterior(true, true);

            this._novoRegistro = false;
        }

        /// <summary>
        /// Re-runs the national auditor's Leave handlers that can set _erro, leaving the flag true
        /// when the manager rejected any of them.
        /// </summary>
        private void VerificarInclusaoAuditorNacional()
        {
            // The flag is reset first, so only errors from this run abort the save.
            _erro = false;
            mtxtDataInicioPrestServNacional_Leave(mtxtDataInicioPrestServNacional, EventArgs.Empty);
            // The end date is checked only when the box exists, which is before 2019.
            if (_documento.DataReferenciaDocumento.Year < 2019)
                mtxtDataTerminoPrestServNacional_Leave(mtxtDataTerminoPrestServNacional, EventArgs.Empty);
            // Only the identification box that matches the chosen person type is validated.
            if (rbtPessoaFisicaNacional.Checked)
            {
                mtxtCpfNacional_Leave(mtxtCpfNacional, EventArgs.Empty);
            }
            else if (rbtPessoaJuridicaNacional.Checked)
            {
                mtxtCnpjNacional_Leave(mtxtCnpjNacional, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Foreign counterpart. Name and code errors do not set _erro, so only date rejections
        /// block a foreign save.
        /// </summary>
        private void VerificarInclusaoAuditorEstrangeiro()
        {
            _erro = false;
            // Foreign auditors have no identification field, so only the dates are checked.
            mtxtDataInicioPrestServEstrangeiro_Leave(mtxtDataInicioPrestServEstrangeiro, EventArgs.Empty);
            if (_documento.DataReferenciaDocumento.Year < 2019)
                mtxtDataTerminoPrestServEstrangeiro_Leave(mtxtDataTerminoPrestServEstrangeiro, EventArgs.Empty);
        }

        /// <summary>
        /// Checks the responsible's dates and CPF. The name is checked only through the empty-field
        /// test in the save handler.
        /// </summary>
        private void VerificarInclusaoResponsavelNacional()
        {
            _erro = false;
            mtxtDataInicioRespTecnicoNacional_Leave(mtxtDataInicioRespTecnicoNacional, EventArgs.Empty);
            if (_documento.DataReferenciaDocumento.Year < 2019)
                mtxtDataTerminoRespTecnicoNacional_Leave(mtxtDataTerminoRespTecnicoNacional, EventArgs.Empty);
            // The national responsible's CPF is validated on every save. Unlike the name, it has
            // no empty-field shortcut in the save handler.
            mtxtCpfResponsavelTecnicoNacional_Leave(mtxtCpfResponsavelTecnicoNacional, EventArgs.Empty);
        }

        /// <summary>
        /// Foreign responsible check: start date and, before 2019, end date.
        /// </summary>
        private void VerificarInclusaoResponsavelEstrangeiro()
        {
            _erro = false;
            mtxtDataInicioRespTecnicoEstrangeiro_Leave(mtxtDataInicioRespTecnicoEstrangeiro, EventArgs.Empty);
            if (_documento.DataReferenciaDocumento.Year < 2019)
                mtxtDataTerminoRespTecnicoEstrangeiro_Leave(mtxtDataTerminoRespTecnicoEstrangeiro, EventArgs.Empty);
        }
        /// <summary>
        /// Asks the manager to store the national auditor it holds, then reloads the grid at the
        /// index the manager returns. Errors end in a message box.
        /// </summary>
        private void dgvAuditoresNacional_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                // The date box text keeps the mask's slashes, so a box with no digits typed counts
                // as empty once the slashes are removed and the text is trimmed. In that case only
                // the name and start-date handlers run, to show their error marks, and nothing is
                // saved.
                if (string.IsNullOrEmpty(txtNomeAuditorNacional.Text)
                     || string.IsNullOrEmpty(mtxtDataInicioPrestServNacional.Text.Replace("/", "").Trim()))
                {
                    this.txtNomeAuditorNacional_Leave(txtNomeAuditorNacional, EventArgs.Empty);
                    this.mtxtDataInicioPrestServNacional_Leave(mtxtDataInicioPrestServNacional, EventArgs.Empty);
                }
                else
                {
                    // Rejected dates or identification stop the save here. The manager holds the
                    // values pushed by the Leave handlers, and SalvarItemAuditorNacional saves
                    // whatever it holds.
                    VerificarInclusaoAuditorNacional();

                    if (_erro)
                    {
                        return;
                    }

                    int posicao = this._auditorFormularioCadastralGerenciador.SalvarItemAuditorNacional();

                    this.CarregarGridAuditorNacional();

                    // CarregarGridAuditorNacional has just moved the selection to the first row.
                    // The position the manager returned for the saved item is put back into the
                    // field, the grid and the manager before the dependent fields and responsibles
                    // are reloaded.
                    _linhaSelecionadaAuditorNacional = posicao;
                    this.dgvAuditoresNacional.SelecionarItem(this._linhaSelecionadaAuditorNacional);
                    this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaAuditorNacional(this._linhaSelecionadaAuditorNacional);

                    // Refills the responsible grid from the reselected row's entity, then the
                    // auditor inputs from the manager.
                    CarregarCamposSelecionadoGridAuditorNacional();

                    this.btnSalvar.Enabled = true;
                    this.HouveAlteracao = true;
                }
            }
            catch (System.Exception exceto)
            {
                // The manager's exception message is used as a literal key to find the translated
                // text.
                ExibirMensagens.Erro(this.MdiParent, "ERRO", LiteralTraduzida(exceto.Message).DescricaoCompletaLiteral, exceto);
            }
        }

        /// <summary>
        /// Moves the manager's national selection to the clicked row and reloads its inputs and
        /// responsibles.
        /// </summary>
        private void dgvAuditoresNacional_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            this._linhaSelecionadaAuditorNacional = dgvAuditoresNacional.LinhaSelecionada;
            this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaAuditorNacional(this._linhaSelecionadaAuditorNacional);

            this.CarregarCamposAuditorNacional();

            // On a delivered document, the selection only loads values into the fields, and
            // nothing is enabled for editing.
            if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                AuditorFormularioCadastral_v2 auditorNacional = new AuditorFormularioCadastral_v2();
                auditorNacional = this._auditorFormularioCadastralGerenciador.RetornarAuditorNacional();

                // Both branches make the same call, so any national auditor selected on an
                // undelivered document gets its fields enabled.
                if ((auditorNacional.DataReferenciaDocumentoCadastrado != DateTime.MinValue) && ((auditorNacional.DataReferenciaDocumentoCadastrado != _documento.DataReferenciaDocumento) || (auditorNacional.VersaoDocumentoCadastrado != _documento.NumeroVersaoDocumento)))
                {
                    HabilitarDesabilitarCamposAuditorNacionalVersaoAnterior(true);
                }
                else
                {
                    HabilitarDesabilitarCamposAuditorNacionalVersaoAnterior(true);
                }
            }
        }
        #endregion

        #region Métodos do Responsavel Tecnico Nacional
        private void mtxtDataInicioRespTecnicoNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxtDataInicioRespTecnicoNacional = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataInicioRespTecnicoNacional, string.Empty);
            try
            {
                this._auditorFormularioCadastralGerenciador.AtribuirDataInicioAtuacaoResponsavelNacional(mtxtDataInicioRespTecnicoNacional.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataInicioRespTecnicoNacional, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataInicioRespTecnicoNacional, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void mtxtDataTerminoRespTecnicoNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxtDataTerminoRespTecnicoNacional = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataTerminoRespTecnicoNacional, string.Empty);
            try
            {
                this._auditorFormularioCadastralGerenciador.AtribuirDataFimAtuacaoResponsavelNacional(mtxtDataTerminoRespTecnicoNacional.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataTerminoRespTecnicoNacional, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataTerminoRespTecnicoNacional, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Name errors only mark the box and never set _erro.
        /// </summary>
        private void txtNomeResponsavelNacional_Leave(object sender, EventArgs e)
        {
            TextBoxCustomizado txtNomeResponsavelTecnico = (TextBoxCustomizado)sender;
            ProvedorErro.SetError(txtNomeResponsavelTecnico, string.Empty);
            try
            {
                this._auditorFormularioCadastralGerenciador.AtribuirNomeRazaoSocialPessoaResponsavelNacional(txtNomeResponsavelTecnico.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(txtNomeResponsavelTecnico, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtNomeResponsavelTecnico, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// The mask excludes literals, so 123.456.789-09 reaches the manager as 12345678909.
        /// </summary>
        private void mtxtCpfResponsavelTecnicoNacional_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxCpf mtxtCpfResponsavelTecnico = (MaskedTextBoxCpf)sender;
            ProvedorErro.SetError(mtxtCpfResponsavelTecnico, string.Empty);
            try
            {
                this._auditorFormularioCadastralGerenciador.AtribuirCpfCnpjPessoaResponsavelNacional(mtxtCpfResponsavelTecnico.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtCpfResponsavelTecnico, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtCpfResponsavelTecnico, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }
        #endregion

        #region Grid do Responsável Técnico Nacional
        /// <summary>
        /// Removes the responsible at the manager's selected row, then syncs the selection the same
        /// way the auditor grid does.
        /// </summary>
        private void dgvResponsaveisNacional_BotaoExcluirClick(object sender, EventArgs e)
        {
            this._auditorFormularioCadastralGerenciador.RemoverItemRespTecnicoNacional();

            this._linhaSelecionadaRespTecnicoNacional = dgvResponsaveisNacional.LinhaSelecionada;
            this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoNacional(this._linhaSelecionadaRespTecnicoNacional);

            // Only the responsible inputs are refreshed. The auditor grid and fields are left as
            // they are.
            this.CarregarCamposRespTecnicoNacional();

            this.btnSalvar.Enabled = true;
            this.HouveAlteracao = true;
        }

        /// <summary>
        /// Selection -1 means the next responsible save creates a new item. A new responsible has
        /// no end date yet, so its end date stays enabled.
        /// </summary>
        private void dgvResponsaveisNacional_BotaoIncluirClick(object sender, EventArgs e)
        {
            this._linhaSelecionadaRespTecnicoNacional = -1;
            this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoNacional(this._linhaSelecionadaRespTecnicoNacional);

            this.LimparCamposRespTecnicoNacional();

            HabilitarDesabilitarCamposResponsavelNacionalVersaoAnterior(true, true);
        }

        /// <summary>
        /// Saves a responsible under the selected national auditor. With no auditor selected, the
        /// auditor fields are validated first, and any rejection aborts.
        /// </summary>
        private void dgvResponsaveisNacional_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtNomeResponsavelNacional.Text)
                     || string.IsNullOrEmpty(mtxtDataInicioRespTecnicoNacional.Text.Replace("/", "").Trim()))
                {
                    this.txtNomeResponsavelNacional_Leave(txtNomeResponsavelNacional, EventArgs.Empty);
                    this.mtxtDataInicioRespTecnicoNacional_Leave(mtxtDataInicioRespTecnicoNacional, EventArgs.Empty);
                }
                else
                {
                    // With no auditor row selected, the auditor fields are validated too. Any
                    // error there aborts before the responsible is saved.
                    if (this._linhaSelecionadaAuditorNacional == -1)
                    {
                        VerificarInclusaoAuditorNacional();

                        if (_erro)
                        {
                            return;
                        }
                    }

                    VerificarInclusaoResponsavelNacional();

                    if (_erro)
                    {
                        return;
                    }

                    // The returned index is restored only after all the reloads below have run.
                    int posicao = this._auditorFormularioCadastralGerenciador.SalvarItemResponsavelNacional();

                    // This position has to be saved before the reload. CarregarGridAuditorNacional
                    // rebuilds the list and resets the auditor selection to 0, or to -1 when the
                    // list is empty, which would lose the row the responsible belongs to.
                    int posAuditor = _linhaSelecionadaAuditorNacional;

                    this.CarregarGridAuditorNacional();

                    if (posAuditor >= 0)
                    {
                        _linhaSelecionadaAuditorNacional = posAuditor;
                        this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaAuditorNacional(this._linhaSelecionadaAuditorNacional);
                        this.CarregarCamposAuditorNacional();
                        // The grid selection is set after the fields are reloaded, so the visible
                        // row matches the manager's selection.
                        this.dgvAuditoresNacional.SelecionarItem(this._linhaSelecionadaAuditorNacional);
                    }

                    // The responsible row is set back only now. CarregarCamposAuditorNacional has
                    // just rebound the responsible grid from the manager, and that resets its
                    // selection, so setting it any earlier would be overwritten.
                    _linhaSelecionadaRespTecnicoNacional = posicao;
                    this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoNacional(this._linhaSelecionadaRespTecnicoNacional);

                    // Loads the restored responsible's values from the manager and pushes them
                    // back through the Leave handlers.
                    CarregarCamposRespTecnicoNacional();
                    this.dgvResponsaveisNacional.SelecionarItem(this._linhaSelecionadaRespTecnicoNacional);

                    this.btnSalvar.Enabled = true;
                    this.HouveAlteracao = true;
                }
            }
            catch (System.Exception exceto)
            {
                ExibirMensagens.Erro(this.MdiParent, "ERRO", LiteralTraduzida(exceto.Message).DescricaoCompletaLiteral, exceto);
            }
        }

        /// <summary>
        /// Moves the manager's national responsible selection to the clicked row and reloads its
        /// inputs. It then adjusts the enabled state on undelivered pre-2019 documents.
        /// </summary>
        private void dgvResponsaveisNacional_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Ignored while a new auditor is being prepared (see _novoRegistro).
            if (!_novoRegistro)
            {
                this._linhaSelecionadaRespTecnicoNacional = dgvResponsaveisNacional.LinhaSelecionada;
                this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoNacional(this._linhaSelecionadaRespTecnicoNacional);

                this.CarregarCamposRespTecnicoNacional();

                if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
                {
                    ResponsavelTecnicoFCA respTecnico = new ResponsavelTecnicoFCA();
                    respTecnico = this._auditorFormularioCadastralGerenciador.RetornarResponsavelNacional();

                    AuditorFormularioCadastral_v2 auditorNacional = new AuditorFormularioCadastral_v2();
                    auditorNacional = _auditorFormularioCadastralGerenciador.RetornarAuditorNacional();

                    if ((auditorNacional.DataReferenciaDocumentoCadastrado != DateTime.MinValue) && ((auditorNacional.DataReferenciaDocumentoCadastrado != _documento.DataReferenciaDocumento) || (auditorNacional.VersaoDocumentoCadastrado != _documento.NumeroVersaoDocumento)))
                    {
                        // Enabling depends only on whether the auditor has an end date. Both
                        // branches behave the same, and nothing changes for reference years from
                        // 2019 on.
                        if (_documento.DataReferenciaDocumento.Year < 2019)
                        {
                            if (auditorNacional.DataFimAtuacaoAuditor == DateTime.MinValue)
                            {
                                HabilitarDesabilitarCamposResponsavelNacionalVersaoAnterior(true, true);
                            }
                            else
                            {
                                HabilitarDesabilitarCamposResponsavelNacionalVersaoAnterior(true, false);
                            }

                        }
                    }
                    else
                    {
                        if (_documento.DataReferenciaDocumento.Year < 2019)
                        {
                            if (auditorNacional.DataFimAtuacaoAuditor == DateTime.MinValue)
                            {
                                HabilitarDesabilitarCamposResponsavelNacionalVersaoAnterior(true, true);
                            }
                            else
                            {
                                HabilitarDesabilitarCamposResponsavelNacionalVersaoAnterior(true, false);
                            }

                        }
                    }
                }
            }
        }
        #endregion

        #region Métodos do Auditor Estrangeiro

        /// <summary>
        /// The foreign code box is hidden, but values loaded into it are still padded and pushed
        /// here.
        /// </summary>
        private void mtxtCodigoNorrovioAuditorEstrangeiro_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxCodigoNorrovio mtxtNorrovio = (MaskedTextBoxCodigoNorrovio)sender;
            ProvedorErro.SetError(mtxtNorrovio, string.Empty);
            try
            {
                if(!String.IsNullOrEmpty(mtxtNorrovio.Text.Trim()))
                {
                    mtxtNorrovio.Text = mtxtNorrovio.Text.PadLeft(6, '0');
                }

                this._auditorFormularioCadastralGerenciador.AtribuirCodigoNorrovioAuditorEstrangeiro(mtxtNorrovio.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mtxtNorrovio, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtNorrovio, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void txtNomeAuditorEstrangeiro_Leave(object sender, EventArgs e)
        {
            TextBoxCustomizado txtNomeRazaoSocialAuditorEstrangeiro = (TextBoxCustomizado)sender;
            ProvedorErro.SetError(txtNomeRazaoSocialAuditorEstrangeiro, string.Empty);
            try
            {
                this._auditorFormularioCadastralGerenciador.AtribuirNomeRazaoSocialPessoaAuditorEstrangeiro(txtNomeRazaoSocialAuditorEstrangeiro.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(txtNomeRazaoSocialAuditorEstrangeiro, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtNomeRazaoSocialAuditorEstrangeiro, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// The foreign auditor has no identification box, so choosing the type only informs the
        /// manager.
        /// </summary>
        private void rbtPessoaFisicaEstrangeiro_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtPessoaFisicaEstrangeiro.Checked)
            {
                this._auditorFormularioCadastralGerenciador.AtribuirTipoPessoaAuditorEstrangeiro(TipoPessoa.Fisica);

            }
        }

        private void rbtPessoaJuridicaEstrangeiro_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtPessoaJuridicaEstrangeiro.Checked)
            {
                this._auditorFormularioCadastralGerenciador.AtribuirTipoPessoaAuditorEstrangeiro(TipoPessoa.Juridica);
            }
        }

        private void mtxtDataInicioPrestServEstrangeiro_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxtDataInicioPrestServEstrangeiro = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataInicioPrestServEstrangeiro, string.Empty);
            try
            {
                this._auditorFormularioCadastralGerenciador.AtribuirDataInicioAtuacaoAuditorEstrangeiro(mtxtDataInicioPrestServEstrangeiro.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataInicioPrestServEstrangeiro, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataInicioPrestServEstrangeiro, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void mtxtDataTerminoPrestServEstrangeiro_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxtDataTerminoPrestServEstrangeiro = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataTerminoPrestServEstrangeiro, string.Empty);
            try
            {
                this._auditorFormularioCadastralGerenciador.AtribuirDataFimAtuacaoAuditorEstrangeiro(mtxtDataTerminoPrestServEstrangeiro.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataTerminoPrestServEstrangeiro, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataTerminoPrestServEstrangeiro, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        #endregion

        #region Grid do Auditor Estrangeiro

        /// <summary>
        /// Removes at the manager's foreign selection, then reads the grid's new selection back and
        /// refills the foreign inputs.
        /// </summary>
        private void dgvAuditoresEstrangeiro_BotaoExcluirClick(object sender, EventArgs e)
        {
            this._auditorFormularioCadastralGerenciador.RemoverItemAuditorEstrangeiro();

            this._linhaSelecionadaAuditorEstrangeiro = dgvAuditoresEstrangeiro.LinhaSelecionada;
            this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaAuditorEstrangeiro(this._linhaSelecionadaAuditorEstrangeiro);

            this.CarregarCamposAuditorEstrangeiro();

            this.btnSalvar.Enabled = true;
            this.HouveAlteracao = true;
        }

        private void dgvAuditoresEstrangeiro_BotaoIncluirClick(object sender, EventArgs e)
        {
            // Unlike the national version, the flag is lowered before the fields are enabled. Only
            // the rebinding of the responsible grid happens while it is set.
            this._novoRegistro = true;
            this._linhaSelecionadaAuditorEstrangeiro = -1;
            this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaAuditorEstrangeiro(this._linhaSelecionadaAuditorEstrangeiro);

            this.LimparCamposAuditorEstrangeiro();
            this.LimparCamposRespTecnicoEstrangeiro();
            CarregarGridResponsavelTecnicoEstrangeiro(new List<ResponsavelTecnicoFCA>());
            this._novoRegistro = false;

            HabilitarDesabilitarCamposAuditorEstrangeiroVersaoAnterior(true);
            HabilitarDesabilitarCamposResponsavelEstrangeiroVersaoAnterior(true, true);
        }

        /// <summary>
        /// Foreign counterpart of the national auditor save. Its check covers only the dates.
        /// </summary>
        private void dgvAuditoresEstrangeiro_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtNomeAuditorEstrangeiro.Text)
                    || string.IsNullOrEmpty(mtxtDataInicioPrestServEstrangeiro.Text.Replace("/", "").Trim()))
                {
                    this.txtNomeAuditorEstrangeiro_Leave(txtNomeAuditorEstrangeiro, EventArgs.Empty);
                    this.mtxtDataInicioPrestServEstrangeiro_Leave(mtxtDataInicioPrestServEstrangeiro, EventArgs.Empty);
                }
                else
                {
                    VerificarInclusaoAuditorEstrangeiro();

                    if (_erro)
                    {
                        return;
                    }

                    // The returned index is reselected in the grid and in the manager below.
                    int posicao = this._auditorFormularioCadastralGerenciador.SalvarItemAuditorEstrangeiro();

                    // The same restore order as the national grid applies: reload, put the
                    // returned position back, then reload the responsibles.
                    this.CarregarGridAuditorEstrangeiro();
                    _linhaSelecionadaAuditorEstrangeiro = posicao;
                    this.dgvAuditoresEstrangeiro.SelecionarItem(this._linhaSelecionadaAuditorEstrangeiro);
                    this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaAuditorEstrangeiro(this._linhaSelecionadaAuditorEstrangeiro);

                    CarregarCamposSelecionadoGridAuditorEstrangeiro();

                    this.btnSalvar.Enabled = true;
                    this.HouveAlteracao = true;
                }
            }
            catch (System.Exception exceto)
            {
                ExibirMensagens.Erro(this.MdiParent, "ERRO", LiteralTraduzida(exceto.Message).DescricaoCompletaLiteral, exceto);
            }
        }

        /// <summary>
        /// Moves the manager's foreign selection to the clicked row and reloads its inputs and
        /// responsibles.
        /// </summary>
        private void dgvAuditoresEstrangeiro_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            this._linhaSelecionadaAuditorEstrangeiro = dgvAuditoresEstrangeiro.LinhaSelecionada;
            this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaAuditorEstrangeiro(this._linhaSelecionadaAuditorEstrangeiro);

            this.CarregarCamposAuditorEstrangeiro();

            if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                AuditorFormularioCadastral_v2 auditorEstrangeiro = new AuditorFormularioCadastral_v2();
                auditorEstrangeiro = this._auditorFormularioCadastralGerenciador.RetornarAuditorEstrangeiro();

                if ((auditorEstrangeiro.DataReferenciaDocumentoCadastrado != DateTime.MinValue) && ((auditorEstrangeiro.DataReferenciaDocumentoCadastrado != _documento.DataReferenciaDocumento) || (auditorEstrangeiro.VersaoDocumentoCadastrado != _documento.NumeroVersaoDocumento)))
                {
                    HabilitarDesabilitarCamposAuditorEstrangeiroVersaoAnterior(true);
                }
                else
                {
                    HabilitarDesabilitarCamposAuditorEstrangeiroVersaoAnterior(true);
                }
            }
        }
        #endregion

        #region Métodos de apoio para o grid

        /// <summary>
        /// Método que limpa os campos do Auditor Nacional do formulário.
        /// </summary>
        private void LimparCamposAuditorNacional()
        {
            // Emptying the boxes does not raise Leave, so the manager keeps its earlier values
            // until a Leave or a grid save pushes new ones.
            this.mtxtCodigoNorrovioAuditorNacional.Text = "";
            this.txtNomeAuditorNacional.Text = "";
            this.mtxtCpfNacional.Text = "";
            this.mtxtCnpjNacional.Text = "";
            this.mtxtDataInicioPrestServNacional.Text = "";
            // The end date exists on screen only for reference years before 2019, and is left
            // alone otherwise.
            if (_documento.DataReferenciaDocumento.Year < 2019)
                this.mtxtDataTerminoPrestServNacional.Text = "";

            rbtPessoaFisicaNacional.Checked = true;
            // Setting Checked raises no CheckedChanged when the radio was already checked. The
            // direct call makes sure the manager gets the natural-person type and the CPF box is
            // shown in every case.
            rbtPessoaFisicaNacional_CheckedChanged(rbtPessoaFisicaNacional, EventArgs.Empty);

            // Marks are cleared after the text, so errors from the previous auditor do not stay on
            // the empty boxes.
            ProvedorErro.SetError(mtxtCodigoNorrovioAuditorNacional, "");
            ProvedorErro.SetError(txtNomeAuditorNacional, "");
            ProvedorErro.SetError(mtxtCpfNacional, "");
            ProvedorErro.SetError(mtxtCnpjNacional, "");
            ProvedorErro.SetError(mtxtDataInicioPrestServNacional, "");
            if (_documento.DataReferenciaDocumento.Year < 2019)
                ProvedorErro.SetError(mtxtDataTerminoPrestServNacional, "");
        }

        /// <summary>
        /// Método que limpa os campos do Auditor Estrangeiro do formulário.
        /// </summary>
        private void LimparCamposAuditorEstrangeiro()
        {
            this.mtxtCodigoNorrovioAuditorEstrangeiro.Text = "";
            this.txtNomeAuditorEstrangeiro.Text = "";
            this.mtxtDataInicioPrestServEstrangeiro.Text = "";
            if (_documento.DataReferenciaDocumento.Year < 2019)
                this.mtxtDataTerminoPrestServEstrangeiro.Text = "";

            // Same forced handler call as in the national version. The foreign handler only sends
            // the natural-person type to the manager.
            rbtPessoaFisicaEstrangeiro.Checked = true;
            rbtPessoaFisicaEstrangeiro_CheckedChanged(rbtPessoaFisicaEstrangeiro, EventArgs.Empty);

            ProvedorErro.SetError(mtxtCodigoNorrovioAuditorEstrangeiro, "");
            ProvedorErro.SetError(txtNomeAuditorEstrangeiro, "");
            ProvedorErro.SetError(mtxtDataInicioPrestServEstrangeiro, "");
            if (_documento.DataReferenciaDocumento.Year < 2019)
                ProvedorErro.SetError(mtxtDataTerminoPrestServEstrangeiro, "");
        }

        /// <summary>
        /// Método que limpa o Responsável técnico nacional.
        /// </summary>
        private void LimparCamposRespTecnicoNacional()
        {
            // Only boxes and marks are cleared. The manager's responsible values are left as they
            // were.
            this.txtNomeResponsavelNacional.Text = "";
            this.mtxtCpfResponsavelTecnicoNacional.Text = "";
            this.mtxtDataInicioRespTecnicoNacional.Text = "";
            if (_documento.DataReferenciaDocumento.Year < 2019)
                this.mtxtDataTerminoRespTecnicoNacional.Text = "";

            ProvedorErro.SetError(txtNomeResponsavelNacional, "");
            ProvedorErro.SetError(mtxtCpfResponsavelTecnicoNacional, "");
            ProvedorErro.SetError(mtxtDataInicioRespTecnicoNacional, "");
            if (_documento.DataReferenciaDocumento.Year < 2019)
                ProvedorErro.SetError(mtxtDataTerminoRespTecnicoNacional, "");
        }

        /// <summary>
        /// Método que limpa o Responsável técnico estrangeiro.
        /// </summary>
        private void LimparCamposRespTecnicoEstrangeiro()
        {
            this.txtNomeResponsavelEstrangeiro.Text = "";
            this.mtxtDataInicioRespTecnicoEstrangeiro.Text = "";
            if (_documento.DataReferenciaDocumento.Year < 2019)
                this.mtxtDataTerminoRespTecnicoEstrangeiro.Text = "";

            ProvedorErro.SetError(txtNomeResponsavelEstrangeiro, "");
            ProvedorErro.SetError(mtxtDataInicioRespTecnicoEstrangeiro, "");
            if (_documento.DataReferenciaDocumento.Year < 2019)
                ProvedorErro.SetError(mtxtDataTerminoRespTecnicoEstrangeiro, "");
        }

        /// <summary>
        /// Método para carregar os campos do auditor nacional selecionado
        /// </summary>
        private void CarregarCamposAuditorNacional()
        {
            AuditorFormularioCadastral_v2 auditorNacional = new AuditorFormularioCadastral_v2();
            auditorNacional = this._auditorFormularioCadastralGerenciador.RetornarAuditorNacional();

            if (_linhaSelecionadaAuditorNacional >= 0)
            {
                ProvedorErro.SetError(mtxtCodigoNorrovioAuditorNacional, "");
                ProvedorErro.SetError(txtNomeAuditorNacional, "");
                ProvedorErro.SetError(mtxtCpfNacional, "");
                ProvedorErro.SetError(mtxtCnpjNacional, "");
                ProvedorErro.SetError(mtxtDataInicioPrestServNacional, "");
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    ProvedorErro.SetError(mtxtDataTerminoPrestServNacional, "");

                // The box gets the raw code and its mask adds the dash, whereas the grid column
                // uses FormataCodigoNorrovio.
                this.mtxtCodigoNorrovioAuditorNacional.Text = auditorNacional.RegistroNorrovio.CodigoNorrovio;
                this.txtNomeAuditorNacional.Text = auditorNacional.PessoaAuditor.NomePessoa;

                if (auditorNacional.PessoaAuditor.TipoPessoa == TipoPessoa.Fisica)
                {
                    rbtPessoaFisicaNacional.Checked = true;
                    rbtPessoaFisicaNacional_CheckedChanged(rbtPessoaFisicaNacional, EventArgs.Empty);
                    // Written after the handler has emptied both boxes, so the loaded CPF
                    // survives.
                    this.mtxtCpfNacional.Text = auditorNacional.PessoaAuditor.IdentificacaoPessoa;
                }
                else if (auditorNacional.PessoaAuditor.TipoPessoa == TipoPessoa.Juridica)
                {
                    rbtPessoaJuridicaNacional.Checked = true;
                    rbtPessoaJuridicaNacional_CheckedChanged(rbtPessoaJuridicaNacional, EventArgs.Empty);
                    this.mtxtCnpjNacional.Text = auditorNacional.PessoaAuditor.IdentificacaoPessoa;
                }

                // FormataData turns a MinValue date into an empty box.
                this.mtxtDataInicioPrestServNacional.Text = FormataData(auditorNacional.DataInicioAtuacaoAuditor);
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    this.mtxtDataTerminoPrestServNacional.Text = FormataData(auditorNacional.DataFimAtuacaoAuditor);

                // Running the Leave handlers pushes the loaded values back into the manager and
                // marks any stored value the manager now rejects. This can set _erro, which the
                // VerificarInclusao methods reset before relying on it.
                this.mtxtCodigoNorrovioAuditorNacional_Leave(mtxtCodigoNorrovioAuditorNacional, EventArgs.Empty);
                this.txtNomeAuditorNacional_Leave(txtNomeAuditorNacional, EventArgs.Empty);
                if (rbtPessoaFisicaNacional.Checked)
                    this.mtxtCpfNacional_Leave(mtxtCpfNacional, EventArgs.Empty);
                else if (rbtPessoaJuridicaNacional.Checked)
                    this.mtxtCnpjNacional_Leave(mtxtCnpjNacional, EventArgs.Empty);
                this.mtxtDataInicioPrestServNacional_Leave(mtxtDataInicioPrestServNacional, EventArgs.Empty);
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    this.mtxtDataTerminoPrestServNacional_Leave(mtxtDataTerminoPrestServNacional, EventArgs.Empty);
            }
            else
            {
                // With no selection, both the auditor and responsible inputs are emptied. The
                // clearing also sends the natural-person type to the manager through the forced
                // radio handler.
                this.LimparCamposAuditorNacional();
                this.LimparCamposRespTecnicoNacional();

                ProvedorErro.SetError(mtxtCodigoNorrovioAuditorNacional, "");
                ProvedorErro.SetError(txtNomeAuditorNacional, "");
                ProvedorErro.SetError(mtxtCpfNacional, "");
                ProvedorErro.SetError(mtxtCnpjNacional, "");
                ProvedorErro.SetError(mtxtDataInicioPrestServNacional, "");
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    ProvedorErro.SetError(mtxtDataTerminoPrestServNacional, "");
            }

            // The responsible grid always ends up with the manager's responsibles for the selected
            // auditor, including when no auditor is selected.
            CarregarGridResponsavelTecnicoNacional(this._auditorFormularioCadastralGerenciador.RetornarResponsaveisNacionais());
        }

        /// <summary>
        /// Método para carregar os campos do auditor estrangeiro selecionado
        /// </summary>
        private void CarregarCamposAuditorEstrangeiro()
        {
            // The foreign auditor has no CPF or CNPJ. Only code, name, type and dates are loaded
            // and pushed back.
            if (_linhaSelecionadaAuditorEstrangeiro >= 0)
            {
                ProvedorErro.SetError(mtxtCodigoNorrovioAuditorEstrangeiro, "");
                ProvedorErro.SetError(txtNomeAuditorEstrangeiro, "");
                ProvedorErro.SetError(mtxtDataInicioPrestServEstrangeiro, "");
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    ProvedorErro.SetError(mtxtDataTerminoPrestServEstrangeiro, "");

                AuditorFormularioCadastral_v2 auditorEstrangeiro = new AuditorFormularioCadastral_v2();
                auditorEstrangeiro = this._auditorFormularioCadastralGerenciador.RetornarAuditorEstrangeiro();

                this.mtxtCodigoNorrovioAuditorEstrangeiro.Text = auditorEstrangeiro.RegistroNorrovio.CodigoNorrovio;
                this.txtNomeAuditorEstrangeiro.Text = auditorEstrangeiro.PessoaAuditor.NomePessoa;

                if (auditorEstrangeiro.PessoaAuditor.TipoPessoa == TipoPessoa.Fisica)
                {
                    rbtPessoaFisicaEstrangeiro.Checked = true;
                    rbtPessoaFisicaEstrangeiro_CheckedChanged(rbtPessoaFisicaEstrangeiro, EventArgs.Empty);
                }
                else if (auditorEstrangeiro.PessoaAuditor.TipoPessoa == TipoPessoa.Juridica)
                {
                    rbtPessoaJuridicaEstrangeiro.Checked = true;
                    rbtPessoaJuridicaEstrangeiro_CheckedChanged(rbtPessoaJuridicaEstrangeiro, EventArgs.Empty);
                }

                this.mtxtDataInicioPrestServEstrangeiro.Text = FormataData(auditorEstrangeiro.DataInicioAtuacaoAuditor);
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    this.mtxtDataTerminoPrestServEstrangeiro.Text = FormataData(auditorEstrangeiro.DataFimAtuacaoAuditor);

                // Pushing back includes the hidden code box.
                this.mtxtCodigoNorrovioAuditorEstrangeiro_Leave(mtxtCodigoNorrovioAuditorEstrangeiro, EventArgs.Empty);
                this.txtNomeAuditorEstrangeiro_Leave(txtNomeAuditorEstrangeiro, EventArgs.Empty);
                this.mtxtDataInicioPrestServEstrangeiro_Leave(mtxtDataInicioPrestServEstrangeiro, EventArgs.Empty);
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    this.mtxtDataTerminoPrestServEstrangeiro_Leave(mtxtDataTerminoPrestServEstrangeiro, EventArgs.Empty);
            }
            else
            {
                this.LimparCamposAuditorEstrangeiro();
                this.LimparCamposRespTecnicoEstrangeiro();
                ProvedorErro.SetError(mtxtCodigoNorrovioAuditorEstrangeiro, "");
                ProvedorErro.SetError(txtNomeAuditorEstrangeiro, "");
                ProvedorErro.SetError(mtxtDataInicioPrestServEstrangeiro, "");
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    ProvedorErro.SetError(mtxtDataTerminoPrestServEstrangeiro, "");
            }

            // Every call ends by rebinding the foreign responsible grid from the manager, with or
            // without a selection.
            CarregarGridResponsavelTecnicoEstrangeiro(this._auditorFormularioCadastralGerenciador.RetornarResponsaveisEstrangeiro());
        }

        /// <summary>
        /// Método para carregar os campos do responsável técnico nacional selecionado
        /// </summary>
        private void CarregarCamposRespTecnicoNacional()
        {
            // Fills the responsible boxes from the manager's selected national responsible, then
            // pushes them back through their Leave handlers.
            if (_linhaSelecionadaRespTecnicoNacional >= 0)
            {
                ProvedorErro.SetError(txtNomeResponsavelNacional, "");
                ProvedorErro.SetError(mtxtCpfResponsavelTecnicoNacional, "");
                ProvedorErro.SetError(mtxtDataInicioRespTecnicoNacional, "");
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    ProvedorErro.SetError(mtxtDataTerminoRespTecnicoNacional, "");

                ResponsavelTecnicoFCA respNacional = new ResponsavelTecnicoFCA();
                    respNacional = this._auditorFormularioCadastralGerenciador.RetornarResponsavelNacional();

                this.txtNomeResponsavelNacional.Text = respNacional.PessoaResponsavelTecnico.NomePessoa;

                // The raw identification goes into the box, and the mask displays the dots and
                // dash.
                this.mtxtCpfResponsavelTecnicoNacional.Text = respNacional.PessoaResponsavelTecnico.IdentificacaoPessoa;
                this.mtxtDataInicioRespTecnicoNacional.Text = FormataData(respNacional.DataInicialAtuacaoResponsavelTecnico);
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    this.mtxtDataTerminoRespTecnicoNacional.Text = FormataData(respNacional.DataTerminoAtuacaoResponsavelTecnico);

                this.txtNomeResponsavelNacional_Leave(txtNomeResponsavelNacional, EventArgs.Empty);
                // This can set _erro. Callers that rely on _erro reset it before their own checks.
                this.mtxtCpfResponsavelTecnicoNacional_Leave(mtxtCpfResponsavelTecnicoNacional, EventArgs.Empty);
                this.mtxtDataInicioRespTecnicoNacional_Leave(mtxtDataInicioRespTecnicoNacional, EventArgs.Empty);
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    this.mtxtDataTerminoRespTecnicoNacional_Leave(mtxtDataTerminoRespTecnicoNacional, EventArgs.Empty);
            }
            else
            {
                this.LimparCamposRespTecnicoNacional();
                ProvedorErro.SetError(txtNomeResponsavelNacional, "");
                ProvedorErro.SetError(mtxtCpfResponsavelTecnicoNacional, "");
                ProvedorErro.SetError(mtxtDataInicioRespTecnicoNacional, "");
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    ProvedorErro.SetError(mtxtDataTerminoRespTecnicoNacional, "");
            }
        }

        /// <summary>
        /// Método para carregar os campos do responsável técnico estrangeiro selecionado
        /// </summary>
        private void CarregarCamposRespTecnicoEstrangeiro()
        {
            if (_linhaSelecionadaRespTecnicoEstrangeiro >= 0)
            {
                ProvedorErro.SetError(txtNomeResponsavelEstrangeiro, "");
                ProvedorErro.SetError(mtxtDataInicioRespTecnicoEstrangeiro, "");
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    ProvedorErro.SetError(mtxtDataTerminoRespTecnicoEstrangeiro, "");

                ResponsavelTecnicoFCA respEstrangeiro = new ResponsavelTecnicoFCA();
                respEstrangeiro = this._auditorFormularioCadastralGerenciador.RetornarResponsavelEstrangeiro();

                this.txtNomeResponsavelEstrangeiro.Text = respEstrangeiro.PessoaResponsavelTecnico.NomePessoa;
                this.mtxtDataInicioRespTecnicoEstrangeiro.Text = FormataData(respEstrangeiro.DataInicialAtuacaoResponsavelTecnico);
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    this.mtxtDataTerminoRespTecnicoEstrangeiro.Text = FormataData(respEstrangeiro.DataTerminoAtuacaoResponsavelTecnico);

                this.txtNomeResponsavelEstrangeiro_Leave(txtNomeResponsavelEstrangeiro, EventArgs.Empty);
                this.mtxtDataInicioRespTecnicoEstrangeiro_Leave(mtxtDataInicioRespTecnicoEstrangeiro, EventArgs.Empty);
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    this.mtxtDataTerminoRespTecnicoEstrangeiro_Leave(mtxtDataTerminoRespTecnicoEstrangeiro, EventArgs.Empty);
            }
            else
            {
                this.LimparCamposRespTecnicoEstrangeiro();
                ProvedorErro.SetError(txtNomeResponsavelEstrangeiro, "");
                ProvedorErro.SetError(mtxtDataInicioRespTecnicoEstrangeiro, "");
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    ProvedorErro.SetError(mtxtDataTerminoRespTecnicoEstrangeiro, "");
            }
        }

        #endregion

        /// <summary>
        /// The foreign responsible's Leave handlers follow the national pattern, but there is no
        /// CPF field.
        /// </summary>
        private void mtxtDataInicioRespTecnicoEstrangeiro_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxtDataInicioRespTecnicoEstrangeiro = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataInicioRespTecnicoEstrangeiro, string.Empty);
            try
            {
                this._auditorFormularioCadastralGerenciador.AtribuirDataInicioAtuacaoResponsavelEstrangeiro(mtxtDataInicioRespTecnicoEstrangeiro.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataInicioRespTecnicoEstrangeiro, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataInicioRespTecnicoEstrangeiro, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void mtxtDataTerminoRespTecnicoEstrangeiro_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxtDataTerminoRespTecnicoEstrangeiro = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataTerminoRespTecnicoEstrangeiro, string.Empty);
            try
            {
                this._auditorFormularioCadastralGerenciador.AtribuirDataFimAtuacaoResponsavelEstrangeiro(mtxtDataTerminoRespTecnicoEstrangeiro.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataTerminoRespTecnicoEstrangeiro, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataTerminoRespTecnicoEstrangeiro, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void txtNomeResponsavelEstrangeiro_Leave(object sender, EventArgs e)
        {
            TextBoxCustomizado txtNomeResponsavelEstrangeiro = (TextBoxCustomizado)sender;
            ProvedorErro.SetError(txtNomeResponsavelEstrangeiro, string.Empty);
            try
            {
                this._auditorFormularioCadastralGerenciador.AtribuirNomeRazaoSocialPessoaResponsavelEstrangeiro(txtNomeResponsavelEstrangeiro.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(txtNomeResponsavelEstrangeiro, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtNomeResponsavelEstrangeiro, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Removes at the manager's foreign responsible selection and refills the responsible
        /// inputs for the grid's new row.
        /// </summary>
        private void dgvResponsaveisEstrangeiro_BotaoExcluirClick(object sender, EventArgs e)
        {
            this._auditorFormularioCadastralGerenciador.RemoverItemRespTecnicoEstrangeiro();

            this._linhaSelecionadaRespTecnicoEstrangeiro = dgvResponsaveisEstrangeiro.LinhaSelecionada;
            this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(this._linhaSelecionadaRespTecnicoEstrangeiro);

            this.CarregarCamposRespTecnicoEstrangeiro();

            this.btnSalvar.Enabled = true;
            this.HouveAlteracao = true;
        }

        /// <summary>
        /// Clears only the responsible inputs and leaves the foreign auditor selection untouched.
        /// </summary>
        private void dgvResponsaveisEstrangeiro_BotaoIncluirClick(object sender, EventArgs e)
        {
            this._linhaSelecionadaRespTecnicoEstrangeiro = -1;
            this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(this._linhaSelecionadaRespTecnicoEstrangeiro);

            this.LimparCamposRespTecnicoEstrangeiro();

            HabilitarDesabilitarCamposResponsavelEstrangeiroVersaoAnterior(true, true);
        }

        private void CarregaListaPessoaAuditor()
        {
            // The two auditor boxes list every person, both natural and legal.
            this.txtNomeAuditorNacional.DataSourceAutoComplete = this._auditorFormularioCadastralGerenciador.ListarPessoas();
            // The same autocomplete settings are used on all four name boxes.
            this.txtNomeAuditorNacional.IndexAutoComplete = 2;
            // A one-element array, whose single entry defaults to 0.
            this.txtNomeAuditorNacional.ColunasAutoComplete = new int[1];
            this.txtNomeAuditorNacional.ExibeCabecalhoAutoComplete = false;

            this.txtNomeAuditorEstrangeiro.DataSourceAutoComplete = this._auditorFormularioCadastralGerenciador.ListarPessoas();
            this.txtNomeAuditorEstrangeiro.IndexAutoComplete = 2;
            this.txtNomeAuditorEstrangeiro.ColunasAutoComplete = new int[1];
            this.txtNomeAuditorEstrangeiro.ExibeCabecalhoAutoComplete = false;
        }

        private void CarregaListaPessoaResponsavel()
        {
            // Copied into a List, so FindAll can filter it.
            List<Pessoa> listaAll = new List<Pessoa>();
            listaAll.AddRange(_auditorFormularioCadastralGerenciador.ListarPessoas());
            // Responsibles can only be picked from natural persons. Both responsible boxes share
            // this same filtered list.
            List<Pessoa> listaFisica = listaAll.FindAll(delegate(Pessoa p) { return p.TipoPessoa == TipoPessoa.Fisica; });

            this.txtNomeResponsavelEstrangeiro.DataSourceAutoComplete = listaFisica;
            this.txtNomeResponsavelEstrangeiro.IndexAutoComplete = 2;
            this.txtNomeResponsavelEstrangeiro.ColunasAutoComplete = new int[1];
            this.txtNomeResponsavelEstrangeiro.ExibeCabecalhoAutoComplete = false;

            this.txtNomeResponsavelNacional.DataSourceAutoComplete = listaFisica;
            this.txtNomeResponsavelNacional.IndexAutoComplete = 2;
            this.txtNomeResponsavelNacional.ColunasAutoComplete = new int[1];
            this.txtNomeResponsavelNacional.ExibeCabecalhoAutoComplete = false;
        }

        /// <summary>
        /// Saves a foreign responsible under the selected foreign auditor. With no auditor
        /// selected, the auditor dates are checked first.
        /// </summary>
        private void dgvResponsaveisEstrangeiro_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtNomeResponsavelEstrangeiro.Text)
                     || string.IsNullOrEmpty(mtxtDataInicioRespTecnicoEstrangeiro.Text.Replace("/", "").Trim()))
                {
                    this.txtNomeResponsavelEstrangeiro_Leave(txtNomeResponsavelEstrangeiro, EventArgs.Empty);
                    this.mtxtDataInicioRespTecnicoEstrangeiro_Leave(mtxtDataInicioRespTecnicoEstrangeiro, EventArgs.Empty);
                }
                else
                {
                    if (this._linhaSelecionadaAuditorEstrangeiro == -1)
                    {
                        VerificarInclusaoAuditorEstrangeiro();

                        if (_erro)
                        {
                            return;
                        }
                    }

                    VerificarInclusaoResponsavelEstrangeiro();

                    if (_erro)
                    {
                        return;
                    }

                    // The returned index is restored after the auditor grid has been reloaded and
                    // reselected.
                    int posicao = this._auditorFormularioCadastralGerenciador.SalvarItemResponsavelEstrangeiro();

                    // Same order as the national grid: keep the auditor row, reload, restore it,
                    // and only then restore the responsible row that the reload reset.
                    int posAuditor = _linhaSelecionadaAuditorEstrangeiro;
                    this.CarregarGridAuditorEstrangeiro();

                    if (posAuditor >= 0)
                    {
                        _linhaSelecionadaAuditorEstrangeiro = posAuditor;
                        this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaAuditorEstrangeiro(this._linhaSelecionadaAuditorEstrangeiro);
                        CarregarCamposAuditorEstrangeiro();
                        this.dgvAuditoresEstrangeiro.SelecionarItem(this._linhaSelecionadaAuditorEstrangeiro);
                    }

                    _linhaSelecionadaRespTecnicoEstrangeiro = posicao;
                    this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(this._linhaSelecionadaRespTecnicoEstrangeiro);

                    CarregarCamposRespTecnicoEstrangeiro();
                    this.dgvResponsaveisEstrangeiro.SelecionarItem(this._linhaSelecionadaRespTecnicoEstrangeiro);

                    this.btnSalvar.Enabled = true;
                    this.HouveAlteracao = true;
                }
            }
            catch (System.Exception exceto)
            {
                ExibirMensagens.Erro(this.MdiParent, "ERRO", LiteralTraduzida(exceto.Message).DescricaoCompletaLiteral, exceto);
            }
        }

        /// <summary>
        /// Does nothing while _novoRegistro is set. Otherwise it syncs the foreign responsible
        /// selection and inputs.
        /// </summary>
        private void dgvResponsaveisEstrangeiro_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (!_novoRegistro)
            {
                this._linhaSelecionadaRespTecnicoEstrangeiro = dgvResponsaveisEstrangeiro.LinhaSelecionada;
                this._auditorFormularioCadastralGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(this._linhaSelecionadaRespTecnicoEstrangeiro);

                this.CarregarCamposRespTecnicoEstrangeiro();

                if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
                {

                    ResponsavelTecnicoFCA respTecnico = new ResponsavelTecnicoFCA();
                    respTecnico = this._auditorFormularioCadastralGerenciador.RetornarResponsavelEstrangeiro();

                    AuditorFormularioCadastral_v2 auditorEstrangeiro = new AuditorFormularioCadastral_v2();
                    auditorEstrangeiro = _auditorFormularioCadastralGerenciador.RetornarAuditorEstrangeiro();

                    // Only documents before 2019 adjust the responsible fields. An open auditor
                    // (no end date) keeps the responsible end date enabled.
                    if (_documento.DataReferenciaDocumento.Year < 2019)
                    {
                        // Both branches choose only by whether the auditor has an end date.
                        if ((auditorEstrangeiro.DataReferenciaDocumentoCadastrado != DateTime.MinValue) && ((auditorEstrangeiro.DataReferenciaDocumentoCadastrado != _documento.DataReferenciaDocumento) || (auditorEstrangeiro.VersaoDocumentoCadastrado != _documento.NumeroVersaoDocumento)))
                        {
                            if (auditorEstrangeiro.DataFimAtuacaoAuditor == DateTime.MinValue)
                            {
                                HabilitarDesabilitarCamposResponsavelEstrangeiroVersaoAnterior(true, true);
                            }
                            else
                            {
                                HabilitarDesabilitarCamposResponsavelEstrangeiroVersaoAnterior(true, false);
                            }
                        }
                        else
                        {
                            if (auditorEstrangeiro.DataFimAtuacaoAuditor == DateTime.MinValue)
                            {
                                HabilitarDesabilitarCamposResponsavelEstrangeiroVersaoAnterior(true, true);
                            }
                            else
                            {
                                HabilitarDesabilitarCamposResponsavelEstrangeiroVersaoAnterior(true, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Evento de habilitação de campos do tipo do auditor
        /// </summary>
        /// <param name="sender">Representa o objeto que disparou o evento</param>
        /// <param name="e">Argumentos do evento</param>
        private void rbtPessoaFisicaNacional_CheckedChanged(object sender, EventArgs e)
        {
            // Empties both boxes, then shows only the CPF box.
            if (rbtPessoaFisicaNacional.Checked)
            {
                this._auditorFormularioCadastralGerenciador.AtribuirTipoPessoaAuditorNacional(TipoPessoa.Fisica);
                this.mtxtCpfNacional.Text = "";
                this.mtxtCnpjNacional.Text = "";
                this.mtxtCpfNacional.Visible = true;
                this.mtxtCnpjNacional.Visible = false;
            }
        }

        /// <summary>
        /// Evento que salva as informações digitadas no grid corfomre as informações que estão em memória
        /// </summary>
        /// <param name="sender">Representa o objeto que disparou o evento</param>
        /// <param name="e">Argumentos do evento</param>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Nothing is done when the manager reports no change.
            if (!this.HouveAlteracao)
            {
                return;
            }

            try
            {
                // The Leave handlers catch their own exceptions. This call therefore only
                // refreshes the error marks and never stops the save that follows.
                VerificarCampos();

                ((FormularioMdi)this.MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();

                // On an exception, the steps that remain are skipped and the catch below reports
                // it.
                this.Salvar();

                // The save button is disabled only after Salvar returns without an exception.
                btnSalvar.Enabled = false;

                ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();

                ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

                // The message joins the form's title with the translated success text.
                ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
            }
            catch (Exception exceto)
            {
                ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                // The exception message is used as a literal key, as in the grid saves.
                ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(exceto.Message).DescricaoLiteral, exceto);
            }
        }

        /// <summary>
        /// Re-runs the national name, identification and code Leave handlers to refresh their marks
        /// before saving. Foreign fields are not checked here.
        /// </summary>
        private void VerificarCampos()
        {
            try
            {
                bool? indicador = _auditorFormularioCadastralGerenciador.RetornarIndicadorExistenciaAuditor();
                // The fields are checked only when "yes" is recorded. A null or false indicator
                // skips the checks.
                if (indicador.HasValue && indicador.Value)
                {
                    this.txtNomeResponsavelNacional_Leave(txtNomeResponsavelNacional, EventArgs.Empty);
                    this.txtNomeAuditorNacional_Leave(txtNomeAuditorNacional, EventArgs.Empty);
                    if (rdbPessoaFisica.Checked)
                    {
                        if (!String.IsNullOrEmpty(mtxtCpfNacional.Text))
                        {
                            this.mtxtCpfNacional_Leave(mtxtCpfNacional, EventArgs.Empty);
                        }
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(mtxtCnpjNacional.Text))
                        {
                            this.mtxtCnpjNacional_Leave(mtxtCnpjNacional, EventArgs.Empty);
                        }
                    }
                    // CPF and code are pushed again even when they are empty.
                    this.mtxtCpfResponsavelTecnicoNacional_Leave(mtxtCpfResponsavelTecnicoNacional, EventArgs.Empty);
                    this.mtxtCodigoNorrovioAuditorNacional_Leave(mtxtCodigoNorrovioAuditorNacional, EventArgs.Empty);
                    // Date marks are cleared here, so any date errors shown before saving
                    // disappear.
                    ProvedorErro.SetError(mtxtDataInicioPrestServNacional, string.Empty);
                    ProvedorErro.SetError(mtxtDataTerminoPrestServNacional, string.Empty);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The event is static. Without this unsubscription it would keep the form reachable
            // and run ConfigurarApresentacao on a disposed form.
            LiteralGerenciador.IdiomaAlterado -= LiteralGerenciador_IdiomaAlterado;
            // Releases the designer components, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdbPessoaFisica = new MetroFramework.Controls.MetroRadioButton();
            this.rdbPessoaJuridica = new MetroFramework.Controls.MetroRadioButton();
            this.rdbAuditorNao = new MetroFramework.Controls.MetroRadioButton();
            this.rdbAuditorSim = new MetroFramework.Controls.MetroRadioButton();
            this.grpPossuiAuditor = new System.Windows.Forms.GroupBox();
            this.rbtNao = new MetroFramework.Controls.MetroRadioButton();
            this.rbtSim = new MetroFramework.Controls.MetroRadioButton();
            this.tabAuditor = new MetroFramework.Controls.MetroTabControl();
            this.tabAuditorNacional = new MetroFramework.Controls.MetroTabPage();
            this.gpbResponsaveisNacional = new System.Windows.Forms.GroupBox();
            this.dgvResponsaveisNacional = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.lblNomeResponsavelNacional = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataTerminoRespTecnicoNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblCpfCnpjResponsavelTecnicoNacional = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataInicioRespTecnicoNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.txtNomeResponsavelNacional = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblDataTerminoRespTecnicoNacional = new MetroFramework.Controls.MetroLabel();
            this.mtxtCpfResponsavelTecnicoNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            this.lblDataInicioRespTecnicoNacional = new MetroFramework.Controls.MetroLabel();
            this.dgvAuditoresNacional = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.grpTipoAuditorNacional = new System.Windows.Forms.GroupBox();
            this.rbtPessoaFisicaNacional = new MetroFramework.Controls.MetroRadioButton();
            this.rbtPessoaJuridicaNacional = new MetroFramework.Controls.MetroRadioButton();
            this.mtxtCodigoNorrovioAuditorNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCodigoNorrovio();
            this.mtxtCpfNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            this.mtxtCnpjNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCnpj();
            this.mtxtDataTerminoPrestServNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataInicioPrestServNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.txtNomeAuditorNacional = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblCodigoNorrovioAuditorNacional = new MetroFramework.Controls.MetroLabel();
            this.lblDataTerminoPrestServNacional = new MetroFramework.Controls.MetroLabel();
            this.lblDataInicioPrestServNacional = new MetroFramework.Controls.MetroLabel();
            this.lblCpfCnpjAuditorNacional = new MetroFramework.Controls.MetroLabel();
            this.lblNomeAuditorNacional = new MetroFramework.Controls.MetroLabel();
            this.tabAuditorEstrangeiro = new MetroFramework.Controls.MetroTabPage();
            this.gpbResponsaveisEstrangeiro = new System.Windows.Forms.GroupBox();
            this.lblDataInicioRespTecnicoEstrangeiro = new MetroFramework.Controls.MetroLabel();
            this.dgvResponsaveisEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.lblNomeResponsavelEstrangeiro = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataTerminoRespTecnicoEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.txtNomeResponsavelEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.mtxtDataInicioRespTecnicoEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataTerminoRespTecnicoEstrangeiro = new MetroFramework.Controls.MetroLabel();
            this.dgvAuditoresEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.grpTipoAuditorEstrangeiro = new System.Windows.Forms.GroupBox();
            this.rbtPessoaFisicaEstrangeiro = new MetroFramework.Controls.MetroRadioButton();
            this.rbtPessoaJuridicaEstrangeiro = new MetroFramework.Controls.MetroRadioButton();
            this.mtxtCodigoNorrovioAuditorEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCodigoNorrovio();
            this.mtxtDataTerminoPrestServEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataInicioPrestServEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.txtNomeAuditorEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblDataTerminoPrestServEstrangeiro = new MetroFramework.Controls.MetroLabel();
            this.lblCodigoNorrovioAuditorEstrangeiro = new MetroFramework.Controls.MetroLabel();
            this.lblDataInicioPrestServEstrangeiro = new MetroFramework.Controls.MetroLabel();
            this.lblNomeAuditorEstrangeiro = new MetroFramework.Controls.MetroLabel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpPossuiAuditor.SuspendLayout();
            this.tabAuditor.SuspendLayout();
            this.tabAuditorNacional.SuspendLayout();
            this.gpbResponsaveisNacional.SuspendLayout();
            this.grpTipoAuditorNacional.SuspendLayout();
            this.tabAuditorEstrangeiro.SuspendLayout();
            this.gpbResponsaveisEstrangeiro.SuspendLayout();
            this.grpTipoAuditorEstrangeiro.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdbPessoaFisica
            // 
            this.rdbPessoaFisica.Location = new System.Drawing.Point(7, 19);
            this.rdbPessoaFisica.Name = "rdbPessoaFisica";
            this.rdbPessoaFisica.Size = new System.Drawing.Size(131, 19);
            this.rdbPessoaFisica.TabIndex = 4;
            this.rdbPessoaFisica.Tag = "3_1";
            this.rdbPessoaFisica.Text = "PESSOA_FISICA";
            this.rdbPessoaFisica.UseSelectable = true;
            // 
            // rdbPessoaJuridica
            // 
            this.rdbPessoaJuridica.Location = new System.Drawing.Point(149, 19);
            this.rdbPessoaJuridica.Name = "rdbPessoaJuridica";
            this.rdbPessoaJuridica.Size = new System.Drawing.Size(124, 19);
            this.rdbPessoaJuridica.TabIndex = 5;
            this.rdbPessoaJuridica.Tag = "3_2";
            this.rdbPessoaJuridica.Text = "PESSOA_JURIDICA";
            this.rdbPessoaJuridica.UseSelectable = true;
            // 
            // rdbAuditorNao
            // 
            this.rdbAuditorNao.Location = new System.Drawing.Point(88, 19);
            this.rdbAuditorNao.Name = "rdbAuditorNao";
            this.rdbAuditorNao.Size = new System.Drawing.Size(60, 19);
            this.rdbAuditorNao.TabIndex = 1;
            this.rdbAuditorNao.Tag = "1_2";
            this.rdbAuditorNao.Text = "NAO";
            this.rdbAuditorNao.UseSelectable = true;
            // 
            // rdbAuditorSim
            // 
            this.rdbAuditorSim.Location = new System.Drawing.Point(6, 19);
            this.rdbAuditorSim.Name = "rdbAuditorSim";
            this.rdbAuditorSim.Size = new System.Drawing.Size(63, 19);
            this.rdbAuditorSim.TabIndex = 0;
            this.rdbAuditorSim.Tag = "1_1";
            this.rdbAuditorSim.Text = "SIM";
            this.rdbAuditorSim.UseSelectable = true;
            // 
            // grpPossuiAuditor
            // 
            this.grpPossuiAuditor.BackColor = System.Drawing.Color.White;
            this.grpPossuiAuditor.Controls.Add(this.rbtNao);
            this.grpPossuiAuditor.Controls.Add(this.rbtSim);
            this.grpPossuiAuditor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpPossuiAuditor.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPossuiAuditor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpPossuiAuditor.Location = new System.Drawing.Point(16, 16);
            this.grpPossuiAuditor.Name = "grpPossuiAuditor";
            this.grpPossuiAuditor.Size = new System.Drawing.Size(164, 47);
            this.grpPossuiAuditor.TabIndex = 32;
            this.grpPossuiAuditor.TabStop = false;
            this.grpPossuiAuditor.Tag = "1";
            this.grpPossuiAuditor.Text = "POSSUI_AUDITOR";
            // 
            // rbtNao
            // 
            this.rbtNao.Location = new System.Drawing.Point(88, 19);
            this.rbtNao.Name = "rbtNao";
            this.rbtNao.Size = new System.Drawing.Size(60, 19);
            this.rbtNao.TabIndex = 3;
            this.rbtNao.Tag = "1_2";
            this.rbtNao.Text = "NAO";
            this.rbtNao.UseSelectable = true;
            this.rbtNao.CheckedChanged += new System.EventHandler(this.rbtNao_CheckedChanged);
            // 
            // rbtSim
            // 
            this.rbtSim.Location = new System.Drawing.Point(6, 19);
            this.rbtSim.Name = "rbtSim";
            this.rbtSim.Size = new System.Drawing.Size(63, 19);
            this.rbtSim.TabIndex = 2;
            this.rbtSim.Tag = "1_1";
            this.rbtSim.Text = "SIM";
            this.rbtSim.UseSelectable = true;
            this.rbtSim.CheckedChanged += new System.EventHandler(this.rbtSim_CheckedChanged);
            // 
            // tabAuditor
            // 
            this.tabAuditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabAuditor.Controls.Add(this.tabAuditorNacional);
            this.tabAuditor.Controls.Add(this.tabAuditorEstrangeiro);
            this.tabAuditor.Location = new System.Drawing.Point(12, 69);
            this.tabAuditor.Name = "tabAuditor";
            this.tabAuditor.SelectedIndex = 0;
            this.tabAuditor.Size = new System.Drawing.Size(665, 632);
            this.tabAuditor.TabIndex = 4;
            this.tabAuditor.UseSelectable = true;
            // 
            // tabAuditorNacional
            // 
            this.tabAuditorNacional.Controls.Add(this.gpbResponsaveisNacional);
            this.tabAuditorNacional.Controls.Add(this.dgvAuditoresNacional);
            this.tabAuditorNacional.Controls.Add(this.grpTipoAuditorNacional);
            this.tabAuditorNacional.Controls.Add(this.mtxtCodigoNorrovioAuditorNacional);
            this.tabAuditorNacional.Controls.Add(this.mtxtCpfNacional);
            this.tabAuditorNacional.Controls.Add(this.mtxtCnpjNacional);
            this.tabAuditorNacional.Controls.Add(this.mtxtDataTerminoPrestServNacional);
            this.tabAuditorNacional.Controls.Add(this.mtxtDataInicioPrestServNacional);
            this.tabAuditorNacional.Controls.Add(this.txtNomeAuditorNacional);
            this.tabAuditorNacional.Controls.Add(this.lblCodigoNorrovioAuditorNacional);
            this.tabAuditorNacional.Controls.Add(this.lblDataTerminoPrestServNacional);
            this.tabAuditorNacional.Controls.Add(this.lblDataInicioPrestServNacional);
            this.tabAuditorNacional.Controls.Add(this.lblCpfCnpjAuditorNacional);
            this.tabAuditorNacional.Controls.Add(this.lblNomeAuditorNacional);
            this.tabAuditorNacional.HorizontalScrollbarBarColor = true;
            this.tabAuditorNacional.HorizontalScrollbarHighlightOnWheel = false;
            this.tabAuditorNacional.HorizontalScrollbarSize = 10;
            this.tabAuditorNacional.Location = new System.Drawing.Point(4, 38);
            this.tabAuditorNacional.Name = "tabAuditorNacional";
            this.tabAuditorNacional.Padding = new System.Windows.Forms.Padding(3);
            this.tabAuditorNacional.Size = new System.Drawing.Size(657, 590);
            this.tabAuditorNacional.TabIndex = 0;
            this.tabAuditorNacional.Tag = "13";
            this.tabAuditorNacional.Text = "Auditor nacional";
            this.tabAuditorNacional.Value = null;
            this.tabAuditorNacional.VerticalScrollbarBarColor = true;
            this.tabAuditorNacional.VerticalScrollbarHighlightOnWheel = false;
            this.tabAuditorNacional.VerticalScrollbarSize = 10;
            // 
            // gpbResponsaveisNacional
            // 
            this.gpbResponsaveisNacional.BackColor = System.Drawing.Color.White;
            this.gpbResponsaveisNacional.Controls.Add(this.dgvResponsaveisNacional);
            this.gpbResponsaveisNacional.Controls.Add(this.lblNomeResponsavelNacional);
            this.gpbResponsaveisNacional.Controls.Add(this.mtxtDataTerminoRespTecnicoNacional);
            this.gpbResponsaveisNacional.Controls.Add(this.lblCpfCnpjResponsavelTecnicoNacional);
            this.gpbResponsaveisNacional.Controls.Add(this.mtxtDataInicioRespTecnicoNacional);
            this.gpbResponsaveisNacional.Controls.Add(this.txtNomeResponsavelNacional);
            this.gpbResponsaveisNacional.Controls.Add(this.lblDataTerminoRespTecnicoNacional);
            this.gpbResponsaveisNacional.Controls.Add(this.mtxtCpfResponsavelTecnicoNacional);
            this.gpbResponsaveisNacional.Controls.Add(this.lblDataInicioRespTecnicoNacional);
            this.gpbResponsaveisNacional.Location = new System.Drawing.Point(0, 295);
            this.gpbResponsaveisNacional.Name = "gpbResponsaveisNacional";
            this.gpbResponsaveisNacional.Size = new System.Drawing.Size(525, 295);
            this.gpbResponsaveisNacional.TabIndex = 47;
            this.gpbResponsaveisNacional.TabStop = false;
            // 
            // dgvResponsaveisNacional
            // 
            this.dgvResponsaveisNacional.BackColor = System.Drawing.Color.Transparent;
            this.dgvResponsaveisNacional.DataGridDataSource = null;
            this.dgvResponsaveisNacional.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvResponsaveisNacional.EstaCarregando = false;
            this.dgvResponsaveisNacional.Location = new System.Drawing.Point(3, 161);
            this.dgvResponsaveisNacional.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvResponsaveisNacional.Name = "dgvResponsaveisNacional";
            this.dgvResponsaveisNacional.Size = new System.Drawing.Size(519, 131);
            this.dgvResponsaveisNacional.TabIndex = 19;
            this.dgvResponsaveisNacional.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvResponsaveisNacional.UseSelectable = true;
            this.dgvResponsaveisNacional.BotaoIncluirClick += new System.EventHandler(this.dgvResponsaveisNacional_BotaoIncluirClick);
            this.dgvResponsaveisNacional.BotaoExcluirClick += new System.EventHandler(this.dgvResponsaveisNacional_BotaoExcluirClick);
            this.dgvResponsaveisNacional.BotaoSalvarClick += new System.EventHandler(this.dgvResponsaveisNacional_BotaoSalvarClick);
            this.dgvResponsaveisNacional.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvResponsaveisNacional_DataGridRowSelected);
            // 
            // lblNomeResponsavelNacional
            // 
            this.lblNomeResponsavelNacional.AutoSize = true;
            this.lblNomeResponsavelNacional.Location = new System.Drawing.Point(6, 62);
            this.lblNomeResponsavelNacional.Name = "lblNomeResponsavelNacional";
            this.lblNomeResponsavelNacional.Size = new System.Drawing.Size(174, 15);
            this.lblNomeResponsavelNacional.TabIndex = 41;
            this.lblNomeResponsavelNacional.Tag = "13_11";
            this.lblNomeResponsavelNacional.Text = "NOME_RESPONSAVEL_TECNICO";
            this.lblNomeResponsavelNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataTerminoRespTecnicoNacional
            // 
            this.mtxtDataTerminoRespTecnicoNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTerminoRespTecnicoNacional.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.mtxtDataTerminoRespTecnicoNacional.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataTerminoRespTecnicoNacional.Location = new System.Drawing.Point(287, 38);
            this.mtxtDataTerminoRespTecnicoNacional.Mask = "00/00/0000";
            this.mtxtDataTerminoRespTecnicoNacional.Name = "mtxtDataTerminoRespTecnicoNacional";
            this.mtxtDataTerminoRespTecnicoNacional.Size = new System.Drawing.Size(85, 23);
            this.mtxtDataTerminoRespTecnicoNacional.TabIndex = 16;
            this.mtxtDataTerminoRespTecnicoNacional.ValidatingType = typeof(System.DateTime);
            this.mtxtDataTerminoRespTecnicoNacional.Leave += new System.EventHandler(this.mtxtDataTerminoRespTecnicoNacional_Leave);
            // 
            // lblCpfCnpjResponsavelTecnicoNacional
            // 
            this.lblCpfCnpjResponsavelTecnicoNacional.AutoSize = true;
            this.lblCpfCnpjResponsavelTecnicoNacional.Location = new System.Drawing.Point(6, 107);
            this.lblCpfCnpjResponsavelTecnicoNacional.Name = "lblCpfCnpjResponsavelTecnicoNacional";
            this.lblCpfCnpjResponsavelTecnicoNacional.Size = new System.Drawing.Size(192, 15);
            this.lblCpfCnpjResponsavelTecnicoNacional.TabIndex = 42;
            this.lblCpfCnpjResponsavelTecnicoNacional.Tag = "13_12";
            this.lblCpfCnpjResponsavelTecnicoNacional.Text = "CPF_CNPJ_RESPONSAVEL_TECNICO";
            this.lblCpfCnpjResponsavelTecnicoNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataInicioRespTecnicoNacional
            // 
            this.mtxtDataInicioRespTecnicoNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioRespTecnicoNacional.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.mtxtDataInicioRespTecnicoNacional.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataInicioRespTecnicoNacional.Location = new System.Drawing.Point(6, 39);
            this.mtxtDataInicioRespTecnicoNacional.Mask = "00/00/0000";
            this.mtxtDataInicioRespTecnicoNacional.Name = "mtxtDataInicioRespTecnicoNacional";
            this.mtxtDataInicioRespTecnicoNacional.Size = new System.Drawing.Size(85, 23);
            this.mtxtDataInicioRespTecnicoNacional.TabIndex = 15;
            this.mtxtDataInicioRespTecnicoNacional.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioRespTecnicoNacional.Leave += new System.EventHandler(this.mtxtDataInicioRespTecnicoNacional_Leave);
            // 
            // txtNomeResponsavelNacional
            // 
            this.txtNomeResponsavelNacional.BackColor = System.Drawing.Color.Transparent;
            this.txtNomeResponsavelNacional.ColunasAutoComplete = null;
            this.txtNomeResponsavelNacional.ConfiguracaoColunasAutoComplete = null;
            this.txtNomeResponsavelNacional.DataSourceAutoComplete = null;
            this.txtNomeResponsavelNacional.ExibeCabecalhoAutoComplete = true;
            this.txtNomeResponsavelNacional.IndexAutoComplete = 0;
            this.txtNomeResponsavelNacional.Location = new System.Drawing.Point(6, 80);
            this.txtNomeResponsavelNacional.MaxLength = 0;
            this.txtNomeResponsavelNacional.Name = "txtNomeResponsavelNacional";
            this.txtNomeResponsavelNacional.Size = new System.Drawing.Size(500, 23);
            this.txtNomeResponsavelNacional.TabIndex = 17;
            this.txtNomeResponsavelNacional.TamanhoMaximoAutoComplete = 0;
            this.txtNomeResponsavelNacional.TitulosCabecalhoAutoComplete = null;
            this.txtNomeResponsavelNacional.Leave += new System.EventHandler(this.txtNomeResponsavelNacional_Leave);
            // 
            // lblDataTerminoRespTecnicoNacional
            // 
            this.lblDataTerminoRespTecnicoNacional.AutoSize = true;
            this.lblDataTerminoRespTecnicoNacional.Location = new System.Drawing.Point(287, 16);
            this.lblDataTerminoRespTecnicoNacional.Name = "lblDataTerminoRespTecnicoNacional";
            this.lblDataTerminoRespTecnicoNacional.Size = new System.Drawing.Size(294, 15);
            this.lblDataTerminoRespTecnicoNacional.TabIndex = 46;
            this.lblDataTerminoRespTecnicoNacional.Tag = "13_10";
            this.lblDataTerminoRespTecnicoNacional.Text = "DATA_TERMINO_RESPONSAVEL_TECNICO_PRESTADOR";
            this.lblDataTerminoRespTecnicoNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtCpfResponsavelTecnicoNacional
            // 
            this.mtxtCpfResponsavelTecnicoNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCpfResponsavelTecnicoNacional.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCpfResponsavelTecnicoNacional.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtCpfResponsavelTecnicoNacional.Location = new System.Drawing.Point(6, 129);
            this.mtxtCpfResponsavelTecnicoNacional.Mask = "000.000.000-00";
            this.mtxtCpfResponsavelTecnicoNacional.Name = "mtxtCpfResponsavelTecnicoNacional";
            this.mtxtCpfResponsavelTecnicoNacional.Size = new System.Drawing.Size(100, 23);
            this.mtxtCpfResponsavelTecnicoNacional.TabIndex = 18;
            this.mtxtCpfResponsavelTecnicoNacional.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCpfResponsavelTecnicoNacional.Leave += new System.EventHandler(this.mtxtCpfResponsavelTecnicoNacional_Leave);
            // 
            // lblDataInicioRespTecnicoNacional
            // 
            this.lblDataInicioRespTecnicoNacional.AutoSize = true;
            this.lblDataInicioRespTecnicoNacional.Location = new System.Drawing.Point(6, 16);
            this.lblDataInicioRespTecnicoNacional.Name = "lblDataInicioRespTecnicoNacional";
            this.lblDataInicioRespTecnicoNacional.Size = new System.Drawing.Size(278, 15);
            this.lblDataInicioRespTecnicoNacional.TabIndex = 45;
            this.lblDataInicioRespTecnicoNacional.Tag = "13_9";
            this.lblDataInicioRespTecnicoNacional.Text = "DATA_INICIO_RESPONSAVEL_TECNICO_PRESTADOR";
            this.lblDataInicioRespTecnicoNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvAuditoresNacional
            // 
            this.dgvAuditoresNacional.BackColor = System.Drawing.Color.Transparent;
            this.dgvAuditoresNacional.DataGridDataSource = null;
            this.dgvAuditoresNacional.EstaCarregando = false;
            this.dgvAuditoresNacional.Location = new System.Drawing.Point(0, 169);
            this.dgvAuditoresNacional.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvAuditoresNacional.Name = "dgvAuditoresNacional";
            this.dgvAuditoresNacional.Size = new System.Drawing.Size(525, 123);
            this.dgvAuditoresNacional.TabIndex = 14;
            this.dgvAuditoresNacional.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvAuditoresNacional.UseSelectable = true;
            this.dgvAuditoresNacional.BotaoIncluirClick += new System.EventHandler(this.dgvAuditoresNacional_BotaoIncluirClick);
            this.dgvAuditoresNacional.BotaoExcluirClick += new System.EventHandler(this.dgvAuditoresNacional_BotaoExcluirClick);
            this.dgvAuditoresNacional.BotaoSalvarClick += new System.EventHandler(this.dgvAuditoresNacional_BotaoSalvarClick);
            this.dgvAuditoresNacional.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvAuditoresNacional_DataGridRowSelected);
            // 
            // grpTipoAuditorNacional
            // 
            this.grpTipoAuditorNacional.BackColor = System.Drawing.Color.White;
            this.grpTipoAuditorNacional.Controls.Add(this.rbtPessoaFisicaNacional);
            this.grpTipoAuditorNacional.Controls.Add(this.rbtPessoaJuridicaNacional);
            this.grpTipoAuditorNacional.Location = new System.Drawing.Point(3, 62);
            this.grpTipoAuditorNacional.Name = "grpTipoAuditorNacional";
            this.grpTipoAuditorNacional.Size = new System.Drawing.Size(295, 44);
            this.grpTipoAuditorNacional.TabIndex = 7;
            this.grpTipoAuditorNacional.TabStop = false;
            this.grpTipoAuditorNacional.Tag = "13_3";
            this.grpTipoAuditorNacional.Text = "TIPO_AUDITOR";
            // 
            // rbtPessoaFisicaNacional
            // 
            this.rbtPessoaFisicaNacional.Location = new System.Drawing.Point(7, 19);
            this.rbtPessoaFisicaNacional.Name = "rbtPessoaFisicaNacional";
            this.rbtPessoaFisicaNacional.Size = new System.Drawing.Size(131, 19);
            this.rbtPessoaFisicaNacional.TabIndex = 8;
            this.rbtPessoaFisicaNacional.Tag = "13_4";
            this.rbtPessoaFisicaNacional.Text = "PESSOA_FISICA";
            this.rbtPessoaFisicaNacional.UseSelectable = true;
            this.rbtPessoaFisicaNacional.CheckedChanged += new System.EventHandler(this.rbtPessoaFisicaNacional_CheckedChanged);
            // 
            // rbtPessoaJuridicaNacional
            // 
            this.rbtPessoaJuridicaNacional.Location = new System.Drawing.Point(149, 19);
            this.rbtPessoaJuridicaNacional.Name = "rbtPessoaJuridicaNacional";
            this.rbtPessoaJuridicaNacional.Size = new System.Drawing.Size(124, 19);
            this.rbtPessoaJuridicaNacional.TabIndex = 9;
            this.rbtPessoaJuridicaNacional.Tag = "13_5";
            this.rbtPessoaJuridicaNacional.Text = "PESSOA_JURIDICA";
            this.rbtPessoaJuridicaNacional.UseSelectable = true;
            this.rbtPessoaJuridicaNacional.CheckedChanged += new System.EventHandler(this.rbtPessoaJuridicaNacional_CheckedChanged);
            // 
            // mtxtCodigoNorrovioAuditorNacional
            // 
            this.mtxtCodigoNorrovioAuditorNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCodigoNorrovioAuditorNacional.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtxtCodigoNorrovioAuditorNacional.Location = new System.Drawing.Point(3, 25);
            this.mtxtCodigoNorrovioAuditorNacional.Mask = "00000-0";
            this.mtxtCodigoNorrovioAuditorNacional.Name = "mtxtCodigoNorrovioAuditorNacional";
            this.mtxtCodigoNorrovioAuditorNacional.Size = new System.Drawing.Size(95, 23);
            this.mtxtCodigoNorrovioAuditorNacional.TabIndex = 5;
            this.mtxtCodigoNorrovioAuditorNacional.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCodigoNorrovioAuditorNacional.Leave += new System.EventHandler(this.mtxtCodigoNorrovioAuditorNacional_Leave);
            // 
            // mtxtCpfNacional
            // 
            this.mtxtCpfNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCpfNacional.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCpfNacional.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtxtCpfNacional.Location = new System.Drawing.Point(311, 82);
            this.mtxtCpfNacional.Mask = "000.000.000-00";
            this.mtxtCpfNacional.Name = "mtxtCpfNacional";
            this.mtxtCpfNacional.Size = new System.Drawing.Size(100, 23);
            this.mtxtCpfNacional.TabIndex = 10;
            this.mtxtCpfNacional.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCpfNacional.Leave += new System.EventHandler(this.mtxtCpfNacional_Leave);
            // 
            // mtxtCnpjNacional
            // 
            this.mtxtCnpjNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCnpjNacional.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCnpjNacional.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtxtCnpjNacional.Location = new System.Drawing.Point(311, 82);
            this.mtxtCnpjNacional.Mask = "00.000.000/0000-00";
            this.mtxtCnpjNacional.Name = "mtxtCnpjNacional";
            this.mtxtCnpjNacional.Size = new System.Drawing.Size(120, 23);
            this.mtxtCnpjNacional.TabIndex = 11;
            this.mtxtCnpjNacional.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCnpjNacional.Visible = false;
            this.mtxtCnpjNacional.Leave += new System.EventHandler(this.mtxtCnpjNacional_Leave);
            // 
            // mtxtDataTerminoPrestServNacional
            // 
            this.mtxtDataTerminoPrestServNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTerminoPrestServNacional.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.mtxtDataTerminoPrestServNacional.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataTerminoPrestServNacional.Location = new System.Drawing.Point(213, 140);
            this.mtxtDataTerminoPrestServNacional.Mask = "00/00/0000";
            this.mtxtDataTerminoPrestServNacional.Name = "mtxtDataTerminoPrestServNacional";
            this.mtxtDataTerminoPrestServNacional.Size = new System.Drawing.Size(85, 23);
            this.mtxtDataTerminoPrestServNacional.TabIndex = 13;
            this.mtxtDataTerminoPrestServNacional.ValidatingType = typeof(System.DateTime);
            this.mtxtDataTerminoPrestServNacional.Leave += new System.EventHandler(this.mtxtDataTerminoPrestServNacional_Leave);
            // 
            // mtxtDataInicioPrestServNacional
            // 
            this.mtxtDataInicioPrestServNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioPrestServNacional.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.mtxtDataInicioPrestServNacional.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtxtDataInicioPrestServNacional.Location = new System.Drawing.Point(3, 140);
            this.mtxtDataInicioPrestServNacional.Mask = "00/00/0000";
            this.mtxtDataInicioPrestServNacional.Name = "mtxtDataInicioPrestServNacional";
            this.mtxtDataInicioPrestServNacional.Size = new System.Drawing.Size(85, 23);
            this.mtxtDataInicioPrestServNacional.TabIndex = 12;
            this.mtxtDataInicioPrestServNacional.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioPrestServNacional.Leave += new System.EventHandler(this.mtxtDataInicioPrestServNacional_Leave);
            // 
            // txtNomeAuditorNacional
            // 
            this.txtNomeAuditorNacional.BackColor = System.Drawing.SystemColors.Control;
            this.txtNomeAuditorNacional.ColunasAutoComplete = null;
            this.txtNomeAuditorNacional.ConfiguracaoColunasAutoComplete = null;
            this.txtNomeAuditorNacional.DataSourceAutoComplete = null;
            this.txtNomeAuditorNacional.ExibeCabecalhoAutoComplete = true;
            this.txtNomeAuditorNacional.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtNomeAuditorNacional.IndexAutoComplete = 0;
            this.txtNomeAuditorNacional.Location = new System.Drawing.Point(152, 25);
            this.txtNomeAuditorNacional.MaxLength = 0;
            this.txtNomeAuditorNacional.Name = "txtNomeAuditorNacional";
            this.txtNomeAuditorNacional.Size = new System.Drawing.Size(488, 23);
            this.txtNomeAuditorNacional.TabIndex = 6;
            this.txtNomeAuditorNacional.TamanhoMaximoAutoComplete = 0;
            this.txtNomeAuditorNacional.TitulosCabecalhoAutoComplete = null;
            this.txtNomeAuditorNacional.Leave += new System.EventHandler(this.txtNomeAuditorNacional_Leave);
            // 
            // lblCodigoNorrovioAuditorNacional
            // 
            this.lblCodigoNorrovioAuditorNacional.AutoSize = true;
            this.lblCodigoNorrovioAuditorNacional.Location = new System.Drawing.Point(3, 3);
            this.lblCodigoNorrovioAuditorNacional.Name = "lblCodigoNorrovioAuditorNacional";
            this.lblCodigoNorrovioAuditorNacional.Size = new System.Drawing.Size(134, 15);
            this.lblCodigoNorrovioAuditorNacional.TabIndex = 32;
            this.lblCodigoNorrovioAuditorNacional.Tag = "13_1";
            this.lblCodigoNorrovioAuditorNacional.Text = "CODIGO_NORROVIO_AUDITOR";
            this.lblCodigoNorrovioAuditorNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataTerminoPrestServNacional
            // 
            this.lblDataTerminoPrestServNacional.AutoSize = true;
            this.lblDataTerminoPrestServNacional.Location = new System.Drawing.Point(213, 118);
            this.lblDataTerminoPrestServNacional.Name = "lblDataTerminoPrestServNacional";
            this.lblDataTerminoPrestServNacional.Size = new System.Drawing.Size(211, 15);
            this.lblDataTerminoPrestServNacional.TabIndex = 38;
            this.lblDataTerminoPrestServNacional.Tag = "13_8";
            this.lblDataTerminoPrestServNacional.Text = "DATA_TERMINO_PRESTACAO_SERVICO";
            this.lblDataTerminoPrestServNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataInicioPrestServNacional
            // 
            this.lblDataInicioPrestServNacional.AutoSize = true;
            this.lblDataInicioPrestServNacional.Location = new System.Drawing.Point(3, 118);
            this.lblDataInicioPrestServNacional.Name = "lblDataInicioPrestServNacional";
            this.lblDataInicioPrestServNacional.Size = new System.Drawing.Size(195, 15);
            this.lblDataInicioPrestServNacional.TabIndex = 37;
            this.lblDataInicioPrestServNacional.Tag = "13_7";
            this.lblDataInicioPrestServNacional.Text = "DATA_INICIO_PRESTACAO_SERVICO";
            this.lblDataInicioPrestServNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCpfCnpjAuditorNacional
            // 
            this.lblCpfCnpjAuditorNacional.AutoSize = true;
            this.lblCpfCnpjAuditorNacional.Location = new System.Drawing.Point(311, 62);
            this.lblCpfCnpjAuditorNacional.Name = "lblCpfCnpjAuditorNacional";
            this.lblCpfCnpjAuditorNacional.Size = new System.Drawing.Size(113, 15);
            this.lblCpfCnpjAuditorNacional.TabIndex = 34;
            this.lblCpfCnpjAuditorNacional.Tag = "13_6";
            this.lblCpfCnpjAuditorNacional.Text = "CPF_CNPJ_AUDITOR";
            this.lblCpfCnpjAuditorNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNomeAuditorNacional
            // 
            this.lblNomeAuditorNacional.AutoSize = true;
            this.lblNomeAuditorNacional.Location = new System.Drawing.Point(152, 3);
            this.lblNomeAuditorNacional.Name = "lblNomeAuditorNacional";
            this.lblNomeAuditorNacional.Size = new System.Drawing.Size(95, 15);
            this.lblNomeAuditorNacional.TabIndex = 33;
            this.lblNomeAuditorNacional.Tag = "13_2";
            this.lblNomeAuditorNacional.Text = "NOME_AUDITOR";
            this.lblNomeAuditorNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabAuditorEstrangeiro
            // 
            this.tabAuditorEstrangeiro.Controls.Add(this.gpbResponsaveisEstrangeiro);
            this.tabAuditorEstrangeiro.Controls.Add(this.dgvAuditoresEstrangeiro);
            this.tabAuditorEstrangeiro.Controls.Add(this.grpTipoAuditorEstrangeiro);
            this.tabAuditorEstrangeiro.Controls.Add(this.mtxtCodigoNorrovioAuditorEstrangeiro);
            this.tabAuditorEstrangeiro.Controls.Add(this.mtxtDataTerminoPrestServEstrangeiro);
            this.tabAuditorEstrangeiro.Controls.Add(this.mtxtDataInicioPrestServEstrangeiro);
            this.tabAuditorEstrangeiro.Controls.Add(this.txtNomeAuditorEstrangeiro);
            this.tabAuditorEstrangeiro.Controls.Add(this.lblDataTerminoPrestServEstrangeiro);
            this.tabAuditorEstrangeiro.Controls.Add(this.lblCodigoNorrovioAuditorEstrangeiro);
            this.tabAuditorEstrangeiro.Controls.Add(this.lblDataInicioPrestServEstrangeiro);
            this.tabAuditorEstrangeiro.Controls.Add(this.lblNomeAuditorEstrangeiro);
            this.tabAuditorEstrangeiro.HorizontalScrollbarBarColor = true;
            this.tabAuditorEstrangeiro.HorizontalScrollbarHighlightOnWheel = false;
            this.tabAuditorEstrangeiro.HorizontalScrollbarSize = 10;
            this.tabAuditorEstrangeiro.Location = new System.Drawing.Point(4, 38);
            this.tabAuditorEstrangeiro.Name = "tabAuditorEstrangeiro";
            this.tabAuditorEstrangeiro.Padding = new System.Windows.Forms.Padding(3);
            this.tabAuditorEstrangeiro.Size = new System.Drawing.Size(657, 590);
            this.tabAuditorEstrangeiro.TabIndex = 1;
            this.tabAuditorEstrangeiro.Tag = "14";
            this.tabAuditorEstrangeiro.Text = "Auditor estrangeiro";
            this.tabAuditorEstrangeiro.Value = null;
            this.tabAuditorEstrangeiro.VerticalScrollbarBarColor = true;
            this.tabAuditorEstrangeiro.VerticalScrollbarHighlightOnWheel = false;
            this.tabAuditorEstrangeiro.VerticalScrollbarSize = 10;
            // 
            // gpbResponsaveisEstrangeiro
            // 
            this.gpbResponsaveisEstrangeiro.BackColor = System.Drawing.Color.White;
            this.gpbResponsaveisEstrangeiro.Controls.Add(this.lblDataInicioRespTecnicoEstrangeiro);
            this.gpbResponsaveisEstrangeiro.Controls.Add(this.dgvResponsaveisEstrangeiro);
            this.gpbResponsaveisEstrangeiro.Controls.Add(this.lblNomeResponsavelEstrangeiro);
            this.gpbResponsaveisEstrangeiro.Controls.Add(this.mtxtDataTerminoRespTecnicoEstrangeiro);
            this.gpbResponsaveisEstrangeiro.Controls.Add(this.txtNomeResponsavelEstrangeiro);
            this.gpbResponsaveisEstrangeiro.Controls.Add(this.mtxtDataInicioRespTecnicoEstrangeiro);
            this.gpbResponsaveisEstrangeiro.Controls.Add(this.lblDataTerminoRespTecnicoEstrangeiro);
            this.gpbResponsaveisEstrangeiro.Location = new System.Drawing.Point(10, 320);
            this.gpbResponsaveisEstrangeiro.Name = "gpbResponsaveisEstrangeiro";
            this.gpbResponsaveisEstrangeiro.Size = new System.Drawing.Size(525, 260);
            this.gpbResponsaveisEstrangeiro.TabIndex = 68;
            this.gpbResponsaveisEstrangeiro.TabStop = false;
            // 
            // lblDataInicioRespTecnicoEstrangeiro
            // 
            this.lblDataInicioRespTecnicoEstrangeiro.AutoSize = true;
            this.lblDataInicioRespTecnicoEstrangeiro.Location = new System.Drawing.Point(10, 26);
            this.lblDataInicioRespTecnicoEstrangeiro.Name = "lblDataInicioRespTecnicoEstrangeiro";
            this.lblDataInicioRespTecnicoEstrangeiro.Size = new System.Drawing.Size(278, 15);
            this.lblDataInicioRespTecnicoEstrangeiro.TabIndex = 66;
            this.lblDataInicioRespTecnicoEstrangeiro.Tag = "14_8";
            this.lblDataInicioRespTecnicoEstrangeiro.Text = "DATA_INICIO_RESPONSAVEL_TECNICO_PRESTADOR";
            this.lblDataInicioRespTecnicoEstrangeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvResponsaveisEstrangeiro
            // 
            this.dgvResponsaveisEstrangeiro.BackColor = System.Drawing.Color.Transparent;
            this.dgvResponsaveisEstrangeiro.DataGridDataSource = null;
            this.dgvResponsaveisEstrangeiro.EstaCarregando = false;
            this.dgvResponsaveisEstrangeiro.Location = new System.Drawing.Point(6, 125);
            this.dgvResponsaveisEstrangeiro.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvResponsaveisEstrangeiro.Name = "dgvResponsaveisEstrangeiro";
            this.dgvResponsaveisEstrangeiro.Size = new System.Drawing.Size(500, 129);
            this.dgvResponsaveisEstrangeiro.TabIndex = 31;
            this.dgvResponsaveisEstrangeiro.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvResponsaveisEstrangeiro.UseSelectable = true;
            this.dgvResponsaveisEstrangeiro.BotaoIncluirClick += new System.EventHandler(this.dgvResponsaveisEstrangeiro_BotaoIncluirClick);
            this.dgvResponsaveisEstrangeiro.BotaoExcluirClick += new System.EventHandler(this.dgvResponsaveisEstrangeiro_BotaoExcluirClick);
            this.dgvResponsaveisEstrangeiro.BotaoSalvarClick += new System.EventHandler(this.dgvResponsaveisEstrangeiro_BotaoSalvarClick);
            this.dgvResponsaveisEstrangeiro.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvResponsaveisEstrangeiro_DataGridRowSelected);
            // 
            // lblNomeResponsavelEstrangeiro
            // 
            this.lblNomeResponsavelEstrangeiro.AutoSize = true;
            this.lblNomeResponsavelEstrangeiro.Location = new System.Drawing.Point(10, 74);
            this.lblNomeResponsavelEstrangeiro.Name = "lblNomeResponsavelEstrangeiro";
            this.lblNomeResponsavelEstrangeiro.Size = new System.Drawing.Size(174, 15);
            this.lblNomeResponsavelEstrangeiro.TabIndex = 62;
            this.lblNomeResponsavelEstrangeiro.Tag = "14_10";
            this.lblNomeResponsavelEstrangeiro.Text = "NOME_RESPONSAVEL_TECNICO";
            this.lblNomeResponsavelEstrangeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataTerminoRespTecnicoEstrangeiro
            // 
            this.mtxtDataTerminoRespTecnicoEstrangeiro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTerminoRespTecnicoEstrangeiro.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.mtxtDataTerminoRespTecnicoEstrangeiro.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataTerminoRespTecnicoEstrangeiro.Location = new System.Drawing.Point(292, 44);
            this.mtxtDataTerminoRespTecnicoEstrangeiro.Mask = "00/00/0000";
            this.mtxtDataTerminoRespTecnicoEstrangeiro.Name = "mtxtDataTerminoRespTecnicoEstrangeiro";
            this.mtxtDataTerminoRespTecnicoEstrangeiro.Size = new System.Drawing.Size(85, 23);
            this.mtxtDataTerminoRespTecnicoEstrangeiro.TabIndex = 29;
            this.mtxtDataTerminoRespTecnicoEstrangeiro.ValidatingType = typeof(System.DateTime);
            this.mtxtDataTerminoRespTecnicoEstrangeiro.Leave += new System.EventHandler(this.mtxtDataTerminoRespTecnicoEstrangeiro_Leave);
            // 
            // txtNomeResponsavelEstrangeiro
            // 
            this.txtNomeResponsavelEstrangeiro.BackColor = System.Drawing.Color.Transparent;
            this.txtNomeResponsavelEstrangeiro.ColunasAutoComplete = null;
            this.txtNomeResponsavelEstrangeiro.ConfiguracaoColunasAutoComplete = null;
            this.txtNomeResponsavelEstrangeiro.DataSourceAutoComplete = null;
            this.txtNomeResponsavelEstrangeiro.ExibeCabecalhoAutoComplete = true;
            this.txtNomeResponsavelEstrangeiro.IndexAutoComplete = 0;
            this.txtNomeResponsavelEstrangeiro.Location = new System.Drawing.Point(10, 96);
            this.txtNomeResponsavelEstrangeiro.MaxLength = 0;
            this.txtNomeResponsavelEstrangeiro.Name = "txtNomeResponsavelEstrangeiro";
            this.txtNomeResponsavelEstrangeiro.Size = new System.Drawing.Size(492, 23);
            this.txtNomeResponsavelEstrangeiro.TabIndex = 30;
            this.txtNomeResponsavelEstrangeiro.TamanhoMaximoAutoComplete = 0;
            this.txtNomeResponsavelEstrangeiro.TitulosCabecalhoAutoComplete = null;
            this.txtNomeResponsavelEstrangeiro.Leave += new System.EventHandler(this.txtNomeResponsavelEstrangeiro_Leave);
            // 
            // mtxtDataInicioRespTecnicoEstrangeiro
            // 
            this.mtxtDataInicioRespTecnicoEstrangeiro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioRespTecnicoEstrangeiro.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.mtxtDataInicioRespTecnicoEstrangeiro.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataInicioRespTecnicoEstrangeiro.Location = new System.Drawing.Point(10, 44);
            this.mtxtDataInicioRespTecnicoEstrangeiro.Mask = "00/00/0000";
            this.mtxtDataInicioRespTecnicoEstrangeiro.Name = "mtxtDataInicioRespTecnicoEstrangeiro";
            this.mtxtDataInicioRespTecnicoEstrangeiro.Size = new System.Drawing.Size(85, 23);
            this.mtxtDataInicioRespTecnicoEstrangeiro.TabIndex = 28;
            this.mtxtDataInicioRespTecnicoEstrangeiro.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioRespTecnicoEstrangeiro.Leave += new System.EventHandler(this.mtxtDataInicioRespTecnicoEstrangeiro_Leave);
            // 
            // lblDataTerminoRespTecnicoEstrangeiro
            // 
            this.lblDataTerminoRespTecnicoEstrangeiro.AutoSize = true;
            this.lblDataTerminoRespTecnicoEstrangeiro.Location = new System.Drawing.Point(292, 22);
            this.lblDataTerminoRespTecnicoEstrangeiro.Name = "lblDataTerminoRespTecnicoEstrangeiro";
            this.lblDataTerminoRespTecnicoEstrangeiro.Size = new System.Drawing.Size(294, 15);
            this.lblDataTerminoRespTecnicoEstrangeiro.TabIndex = 67;
            this.lblDataTerminoRespTecnicoEstrangeiro.Tag = "14_9";
            this.lblDataTerminoRespTecnicoEstrangeiro.Text = "DATA_TERMINO_RESPONSAVEL_TECNICO_PRESTADOR";
            this.lblDataTerminoRespTecnicoEstrangeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvAuditoresEstrangeiro
            // 
            this.dgvAuditoresEstrangeiro.BackColor = System.Drawing.Color.Transparent;
            this.dgvAuditoresEstrangeiro.DataGridDataSource = null;
            this.dgvAuditoresEstrangeiro.EstaCarregando = false;
            this.dgvAuditoresEstrangeiro.Location = new System.Drawing.Point(10, 198);
            this.dgvAuditoresEstrangeiro.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvAuditoresEstrangeiro.Name = "dgvAuditoresEstrangeiro";
            this.dgvAuditoresEstrangeiro.Size = new System.Drawing.Size(500, 114);
            this.dgvAuditoresEstrangeiro.TabIndex = 27;
            this.dgvAuditoresEstrangeiro.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvAuditoresEstrangeiro.UseSelectable = true;
            this.dgvAuditoresEstrangeiro.BotaoIncluirClick += new System.EventHandler(this.dgvAuditoresEstrangeiro_BotaoIncluirClick);
            this.dgvAuditoresEstrangeiro.BotaoExcluirClick += new System.EventHandler(this.dgvAuditoresEstrangeiro_BotaoExcluirClick);
            this.dgvAuditoresEstrangeiro.BotaoSalvarClick += new System.EventHandler(this.dgvAuditoresEstrangeiro_BotaoSalvarClick);
            this.dgvAuditoresEstrangeiro.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvAuditoresEstrangeiro_DataGridRowSelected);
            // 
            // grpTipoAuditorEstrangeiro
            // 
            this.grpTipoAuditorEstrangeiro.BackColor = System.Drawing.Color.White;
            this.grpTipoAuditorEstrangeiro.Controls.Add(this.rbtPessoaFisicaEstrangeiro);
            this.grpTipoAuditorEstrangeiro.Controls.Add(this.rbtPessoaJuridicaEstrangeiro);
            this.grpTipoAuditorEstrangeiro.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTipoAuditorEstrangeiro.Location = new System.Drawing.Point(10, 97);
            this.grpTipoAuditorEstrangeiro.Name = "grpTipoAuditorEstrangeiro";
            this.grpTipoAuditorEstrangeiro.Size = new System.Drawing.Size(295, 44);
            this.grpTipoAuditorEstrangeiro.TabIndex = 22;
            this.grpTipoAuditorEstrangeiro.TabStop = false;
            this.grpTipoAuditorEstrangeiro.Tag = "14_3";
            this.grpTipoAuditorEstrangeiro.Text = "TIPO_AUDITOR";
            // 
            // rbtPessoaFisicaEstrangeiro
            // 
            this.rbtPessoaFisicaEstrangeiro.Location = new System.Drawing.Point(7, 19);
            this.rbtPessoaFisicaEstrangeiro.Name = "rbtPessoaFisicaEstrangeiro";
            this.rbtPessoaFisicaEstrangeiro.Size = new System.Drawing.Size(131, 19);
            this.rbtPessoaFisicaEstrangeiro.TabIndex = 23;
            this.rbtPessoaFisicaEstrangeiro.Tag = "14_4";
            this.rbtPessoaFisicaEstrangeiro.Text = "PESSOA_FISICA";
            this.rbtPessoaFisicaEstrangeiro.UseSelectable = true;
            this.rbtPessoaFisicaEstrangeiro.CheckedChanged += new System.EventHandler(this.rbtPessoaFisicaEstrangeiro_CheckedChanged);
            // 
            // rbtPessoaJuridicaEstrangeiro
            // 
            this.rbtPessoaJuridicaEstrangeiro.Location = new System.Drawing.Point(149, 19);
            this.rbtPessoaJuridicaEstrangeiro.Name = "rbtPessoaJuridicaEstrangeiro";
            this.rbtPessoaJuridicaEstrangeiro.Size = new System.Drawing.Size(124, 19);
            this.rbtPessoaJuridicaEstrangeiro.TabIndex = 24;
            this.rbtPessoaJuridicaEstrangeiro.Tag = "14_5";
            this.rbtPessoaJuridicaEstrangeiro.Text = "PESSOA_JURIDICA";
            this.rbtPessoaJuridicaEstrangeiro.UseSelectable = true;
            this.rbtPessoaJuridicaEstrangeiro.CheckedChanged += new System.EventHandler(this.rbtPessoaJuridicaEstrangeiro_CheckedChanged);
            // 
            // mtxtCodigoNorrovioAuditorEstrangeiro
            // 
            this.mtxtCodigoNorrovioAuditorEstrangeiro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCodigoNorrovioAuditorEstrangeiro.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtCodigoNorrovioAuditorEstrangeiro.Location = new System.Drawing.Point(10, 26);
            this.mtxtCodigoNorrovioAuditorEstrangeiro.Mask = "00000-0";
            this.mtxtCodigoNorrovioAuditorEstrangeiro.Name = "mtxtCodigoNorrovioAuditorEstrangeiro";
            this.mtxtCodigoNorrovioAuditorEstrangeiro.Size = new System.Drawing.Size(95, 23);
            this.mtxtCodigoNorrovioAuditorEstrangeiro.TabIndex = 20;
            this.mtxtCodigoNorrovioAuditorEstrangeiro.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCodigoNorrovioAuditorEstrangeiro.Visible = false;
            this.mtxtCodigoNorrovioAuditorEstrangeiro.Leave += new System.EventHandler(this.mtxtCodigoNorrovioAuditorEstrangeiro_Leave);
            // 
            // mtxtDataTerminoPrestServEstrangeiro
            // 
            this.mtxtDataTerminoPrestServEstrangeiro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTerminoPrestServEstrangeiro.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.mtxtDataTerminoPrestServEstrangeiro.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataTerminoPrestServEstrangeiro.Location = new System.Drawing.Point(297, 167);
            this.mtxtDataTerminoPrestServEstrangeiro.Mask = "00/00/0000";
            this.mtxtDataTerminoPrestServEstrangeiro.Name = "mtxtDataTerminoPrestServEstrangeiro";
            this.mtxtDataTerminoPrestServEstrangeiro.Size = new System.Drawing.Size(85, 23);
            this.mtxtDataTerminoPrestServEstrangeiro.TabIndex = 26;
            this.mtxtDataTerminoPrestServEstrangeiro.ValidatingType = typeof(System.DateTime);
            this.mtxtDataTerminoPrestServEstrangeiro.Leave += new System.EventHandler(this.mtxtDataTerminoPrestServEstrangeiro_Leave);
            // 
            // mtxtDataInicioPrestServEstrangeiro
            // 
            this.mtxtDataInicioPrestServEstrangeiro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioPrestServEstrangeiro.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.mtxtDataInicioPrestServEstrangeiro.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataInicioPrestServEstrangeiro.Location = new System.Drawing.Point(10, 167);
            this.mtxtDataInicioPrestServEstrangeiro.Mask = "00/00/0000";
            this.mtxtDataInicioPrestServEstrangeiro.Name = "mtxtDataInicioPrestServEstrangeiro";
            this.mtxtDataInicioPrestServEstrangeiro.Size = new System.Drawing.Size(85, 23);
            this.mtxtDataInicioPrestServEstrangeiro.TabIndex = 25;
            this.mtxtDataInicioPrestServEstrangeiro.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioPrestServEstrangeiro.Leave += new System.EventHandler(this.mtxtDataInicioPrestServEstrangeiro_Leave);
            // 
            // txtNomeAuditorEstrangeiro
            // 
            this.txtNomeAuditorEstrangeiro.BackColor = System.Drawing.Color.Transparent;
            this.txtNomeAuditorEstrangeiro.ColunasAutoComplete = null;
            this.txtNomeAuditorEstrangeiro.ConfiguracaoColunasAutoComplete = null;
            this.txtNomeAuditorEstrangeiro.DataSourceAutoComplete = null;
            this.txtNomeAuditorEstrangeiro.ExibeCabecalhoAutoComplete = true;
            this.txtNomeAuditorEstrangeiro.IndexAutoComplete = 0;
            this.txtNomeAuditorEstrangeiro.Location = new System.Drawing.Point(10, 71);
            this.txtNomeAuditorEstrangeiro.MaxLength = 0;
            this.txtNomeAuditorEstrangeiro.Name = "txtNomeAuditorEstrangeiro";
            this.txtNomeAuditorEstrangeiro.Size = new System.Drawing.Size(500, 20);
            this.txtNomeAuditorEstrangeiro.TabIndex = 21;
            this.txtNomeAuditorEstrangeiro.TamanhoMaximoAutoComplete = 0;
            this.txtNomeAuditorEstrangeiro.TitulosCabecalhoAutoComplete = null;
            this.txtNomeAuditorEstrangeiro.Leave += new System.EventHandler(this.txtNomeAuditorEstrangeiro_Leave);
            // 
            // lblDataTerminoPrestServEstrangeiro
            // 
            this.lblDataTerminoPrestServEstrangeiro.AutoSize = true;
            this.lblDataTerminoPrestServEstrangeiro.Location = new System.Drawing.Point(294, 145);
            this.lblDataTerminoPrestServEstrangeiro.Name = "lblDataTerminoPrestServEstrangeiro";
            this.lblDataTerminoPrestServEstrangeiro.Size = new System.Drawing.Size(211, 15);
            this.lblDataTerminoPrestServEstrangeiro.TabIndex = 59;
            this.lblDataTerminoPrestServEstrangeiro.Tag = "14_7";
            this.lblDataTerminoPrestServEstrangeiro.Text = "DATA_TERMINO_PRESTACAO_SERVICO";
            this.lblDataTerminoPrestServEstrangeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCodigoNorrovioAuditorEstrangeiro
            // 
            this.lblCodigoNorrovioAuditorEstrangeiro.AutoSize = true;
            this.lblCodigoNorrovioAuditorEstrangeiro.Location = new System.Drawing.Point(10, 3);
            this.lblCodigoNorrovioAuditorEstrangeiro.Name = "lblCodigoNorrovioAuditorEstrangeiro";
            this.lblCodigoNorrovioAuditorEstrangeiro.Size = new System.Drawing.Size(134, 15);
            this.lblCodigoNorrovioAuditorEstrangeiro.TabIndex = 55;
            this.lblCodigoNorrovioAuditorEstrangeiro.Tag = "14_1";
            this.lblCodigoNorrovioAuditorEstrangeiro.Text = "CODIGO_NORROVIO_AUDITOR";
            this.lblCodigoNorrovioAuditorEstrangeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCodigoNorrovioAuditorEstrangeiro.Visible = false;
            // 
            // lblDataInicioPrestServEstrangeiro
            // 
            this.lblDataInicioPrestServEstrangeiro.AutoSize = true;
            this.lblDataInicioPrestServEstrangeiro.Location = new System.Drawing.Point(10, 145);
            this.lblDataInicioPrestServEstrangeiro.Name = "lblDataInicioPrestServEstrangeiro";
            this.lblDataInicioPrestServEstrangeiro.Size = new System.Drawing.Size(195, 15);
            this.lblDataInicioPrestServEstrangeiro.TabIndex = 58;
            this.lblDataInicioPrestServEstrangeiro.Tag = "14_6";
            this.lblDataInicioPrestServEstrangeiro.Text = "DATA_INICIO_PRESTACAO_SERVICO";
            this.lblDataInicioPrestServEstrangeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNomeAuditorEstrangeiro
            // 
            this.lblNomeAuditorEstrangeiro.AutoSize = true;
            this.lblNomeAuditorEstrangeiro.Location = new System.Drawing.Point(10, 49);
            this.lblNomeAuditorEstrangeiro.Name = "lblNomeAuditorEstrangeiro";
            this.lblNomeAuditorEstrangeiro.Size = new System.Drawing.Size(95, 15);
            this.lblNomeAuditorEstrangeiro.TabIndex = 56;
            this.lblNomeAuditorEstrangeiro.Tag = "14_2";
            this.lblNomeAuditorEstrangeiro.Text = "NOME_AUDITOR";
            this.lblNomeAuditorEstrangeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(463, 707);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 32;
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // FormularioAuditorNovo
            // 
            this.Caption = "FormularioAuditor";
            this.ClientSize = new System.Drawing.Size(712, 742);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.tabAuditor);
            this.Controls.Add(this.grpPossuiAuditor);
            this.Name = "FormularioAuditorNovo";
            this.Load += new System.EventHandler(this.FormularioAuditor_Load);
            this.Shown += new System.EventHandler(this.FormularioAuditor_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpPossuiAuditor.ResumeLayout(false);
            this.tabAuditor.ResumeLayout(false);
            this.tabAuditorNacional.ResumeLayout(false);
            this.tabAuditorNacional.PerformLayout();
            this.gpbResponsaveisNacional.ResumeLayout(false);
            this.gpbResponsaveisNacional.PerformLayout();
            this.grpTipoAuditorNacional.ResumeLayout(false);
            this.tabAuditorEstrangeiro.ResumeLayout(false);
            this.tabAuditorEstrangeiro.PerformLayout();
            this.gpbResponsaveisEstrangeiro.ResumeLayout(false);
            this.gpbResponsaveisEstrangeiro.PerformLayout();
            this.grpTipoAuditorEstrangeiro.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
