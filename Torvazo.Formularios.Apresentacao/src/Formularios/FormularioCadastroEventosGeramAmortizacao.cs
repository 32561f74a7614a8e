/*
 * A Windows Forms MDI child screen where the user edits four free-text analyses of events that
 * cause early amortization, for the document and security currently selected in the parent window.
 * Load reads that selection from the FormularioMdi parent and parses the group and quadro codes
 * from a pipe-separated string. It then builds an EventosGeramAmortizacaoGerenciador, fills the
 * read-only header and the four text boxes, replaces control texts with translated literals and
 * passes the document's delivery protocol to the base class. Each text box's Leave handler copies
 * its text into the manager and raises the change flag when the text differs from the manager's
 * value. The save button persists through the manager only while that flag is set. The manager is
 * the shared state, so Load must run before any Leave or Click handler, since they all dereference
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Negocios;
using System.Collections;

namespace Torvazo.Formularios.Apresentacao.Formularios {
    public class FormularioCadastroEventosGeramAmortizacao : FormularioBase, IFormulario {
        #region .: Campos :.
        /// <summary>
        /// Stays -1 until Load copies the parent's selected document; used to load the document,
        /// the security and the manager.
        /// </summary>
        private long _numeroSequencialDocumento = -1;
        /// <summary>
        /// Stays -1 until Load copies the parent's selected security; it is passed together with
        /// the document number to both managers.
        /// </summary>
        private int _numeroIdentificadorValorMobiliario = -1;
        private int _linhaSelecionada = -1;
        private Documento _documento = null;
        private ValorMobiliarioSecuritizadoraGerenciador _valorMobiliarioSecuritizadoraGerenciador = null;
        private EventosGeramAmortizacaoGerenciador _eventosGeramAmortizacaoGerenciador = null;
        private bool _estaCarregando = false;
        /// <summary>
        /// Set by the Leave handlers when a box's text differs from the manager's value, cleared
        /// only after a successful save; read through HouveAlteracao.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// Group and quadro codes stay 0 when the parent's code string has no such segment or the
        /// segment is empty.
        /// </summary>
        private int _codigoGrupo = 0;
        private int _codigoQuadro = 0;
        #endregion

        #region .: Controles :.
        private MetroPanel panel2;
        private TextBoxPadrao txtRegimeFiduciario;
        private MetroLabel label1;
        private TextBoxPadrao txtValorMobiliario;
        private MetroLabel label28;
        private TextBoxPadrao txtEmissaoSerie;
        private MetroLabel label10;
        private TextBoxPadrao txtImpactoDosEventosPreAgendamento;
        private MetroLabel label13;
        private TextBoxPadrao txtAnaliseImpactoOutrosEventos;
        private MetroLabel label2;
        private TextBoxPadrao txtAnaliseImpactoEventos;
        private MetroLabel label3;
        private TextBoxPadrao txtAnaliseImpactoDemais;
        private MetroLabel label4;
        private ButtonPadrao btnSalvar;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region .: Construtores :.

        /// <summary>
        /// Construtor default para o formulário
        /// </summary>
        public FormularioCadastroEventosGeramAmortizacao() {
            InitializeComponent();
        }


        #endregion

        #region .: Eventos :.


        #region .: Methods :.
        /// <summary>
        /// Evento chamado quando o formulário é carregado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormularioCadastroEventosGeramAmortizacao_Load(object sender, EventArgs e) {
            _estaCarregando = true;

            // The casts require the form to be shown as a child of a FormularioMdi that already
            // has a document and a security selected; otherwise this throws.
            _numeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _numeroIdentificadorValorMobiliario = ((FormularioMdi)MdiParent).ValorMobiliarioSecuritizadoraSelecionado.NumeroIdentificacaoValorMobiliario;

            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(this);
            _documento = documentoGerenciador.Selecionar(_numeroSequencialDocumento);

            _valorMobiliarioSecuritizadoraGerenciador = new ValorMobiliarioSecuritizadoraGerenciador();
            ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora = _valorMobiliarioSecuritizadoraGerenciador.Selecionar(_numeroSequencialDocumento, _numeroIdentificadorValorMobiliario);

            #region .: Recupera Código Grupo e Código Quadro :.
            // The string is split on '|', and only the first two segments end up in fields. For
            // example, "12|3|7|2" gives group 12 and quadro 3, while "12" gives group 12 and
            // quadro 0.
            string[] codigosGrupoQuadroCampoSelecionado = FormularioMdi.CodigosGrupoQuadroCampo.Split('|');

            string codigoGrupoSelecionado = "";
            string codigoQuadroSelecionado = "";
            string codigoCampoSelecionado = "";
            string codigoColunaSelecionado = "";

            // With five segments the fifth is ignored, so the five-segment and four-segment
            // branches take the same four values.
            if (codigosGrupoQuadroCampoSelecionado.Length == 5) {
                codigoGrupoSelecionado = codigosGrupoQuadroCampoSelecionado[0];
                codigoQuadroSelecionado = codigosGrupoQuadroCampoSelecionado[1];
                codigoCampoSelecionado = codigosGrupoQuadroCampoSelecionado[2];
                codigoColunaSelecionado = codigosGrupoQuadroCampoSelecionado[3];
            }
            else if (codigosGrupoQuadroCampoSelecionado.Length == 4) {
                codigoGrupoSelecionado = codigosGrupoQuadroCampoSelecionado[0];
                codigoQuadroSelecionado = codigosGrupoQuadroCampoSelecionado[1];
                codigoCampoSelecionado = codigosGrupoQuadroCampoSelecionado[2];
                codigoColunaSelecionado = codigosGrupoQuadroCampoSelecionado[3];
            }
            else if (codigosGrupoQuadroCampoSelecionado.Length == 3) {
                codigoGrupoSelecionado = codigosGrupoQuadroCampoSelecionado[0];
                codigoQuadroSelecionado = codigosGrupoQuadroCampoSelecionado[1];
                codigoCampoSelecionado = codigosGrupoQuadroCampoSelecionado[2];
            }
            else if (codigosGrupoQuadroCampoSelecionado.Length == 2) {
                codigoGrupoSelecionado = codigosGrupoQuadroCampoSelecionado[0];
                codigoQuadroSelecionado = codigosGrupoQuadroCampoSelecionado[1];
            }
            else if (codigosGrupoQuadroCampoSelecionado.Length == 1) {
                codigoGrupoSelecionado = codigosGrupoQuadroCampoSelecionado[0];
            }

            // Convert.ToInt32 throws for a non-numeric segment, which aborts Load before the
            // manager exists.
            if (!String.IsNullOrEmpty(codigoGrupoSelecionado)) { 
                _codigoGrupo = Convert.ToInt32(codigoGrupoSelecionado);
            }

            if (!String.IsNullOrEmpty(codigoQuadroSelecionado)) {
                _codigoQuadro = Convert.ToInt32(codigoQuadroSelecionado);
            }
            #endregion
            
            // Must come after the codes are parsed, because the manager is keyed by document,
            // security, group and quadro.
            _eventosGeramAmortizacaoGerenciador = new EventosGeramAmortizacaoGerenciador(_numeroSequencialDocumento, _numeroIdentificadorValorMobiliario, _codigoGrupo, _codigoQuadro);

            // The three header boxes are disabled and read-only; they only describe the selected
            // security.
            txtValorMobiliario.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoValorMobiliarioSecuritizadora(valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario, true);
            txtRegimeFiduciario.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoRegimeFiduciario(valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario, false);
            txtEmissaoSerie.Text = _valorMobiliarioSecuritizadoraGerenciador.MontarTextoSerieEmissao(valorMobiliarioSecuritizadora);

            // Filling comes before relabeling and the delivery check, so those two later steps act
            // on controls that already hold their values.
            PreencherCampos();

            ConfigurarApresentacao();

            string protocoloEntrega = _documento.ProtocoloEntrega;
            DesabilitarCamposDocumentoEntregue(protocoloEntrega);

        }
        #endregion
        /// <summary>
        /// Loads the resource list once, for the document type, literal version, group-quadro-campo
        /// version and configured language, then relabels every control on the form without
        /// tooltips.
        /// </summary>
        private void ConfigurarApresentacao() {
            // Atribui os resources
            GrupoQuadroCampoGerenciador gerenciador = new GrupoQuadroCampoGerenciador();
            IList<TituloGrupoQuadroCampo> listaResources = gerenciador.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado);

            foreach (Control control in this.Controls) {
                AtualizarTodasLiterais(control, false, listaResources);
            }
        }

        /// <summary>
        /// Walks the control tree depth first. Only controls with a non-empty Tag are relabeled,
        /// but children are visited whatever their parent's Tag, so the labels inside panel2 (tags
        /// "1" to "3") are also reached.
        /// </summary>
        private void AtualizarTodasLiterais(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista) {
            if (controle.Tag != null) {
                if (!String.IsNullOrEmpty(controle.Tag.ToString())) {
                    this.AtualizarLiteral(controle, toolTip, lista);
                }
            }
            if (controle.Controls.Count > 0) {
                foreach (Control control in controle.Controls) {
                    AtualizarTodasLiterais(control, toolTip, lista);
                }
            }
        }

        /// <summary>
        /// Builds the lookup key from the document type, the parent's tree-view group and quadro
        /// order codes, and the control's Tag. The short description becomes the control's Text,
        /// and the full description becomes its tooltip when requested.
        /// </summary>
        private void AtualizarLiteral(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista) {
            GrupoQuadroCampoGerenciador gerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo literal = new TituloGrupoQuadroCampo();
            if (controle.Tag != null) {
                literal = gerenciador.SelecionaResource(
                    Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                    FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);
                controle.Text = literal.TituloLiteral.DescricaoLiteral;
                if (toolTip) {
                    ControleToolTip.SetToolTip(controle, literal.TituloLiteral.DescricaoCompletaLiteral);
                }
            }
        }

        /// <summary>
        /// The values loaded here are also the baseline that each Leave handler compares against
        /// before the user's first edit.
        /// </summary>
        private void PreencherCampos() {
            txtAnaliseImpactoDemais.Text = _eventosGeramAmortizacaoGerenciador.RetornarTextoAnaliseDoImpactoDosDemaisFatosOcorridos();
            txtAnaliseImpactoEventos.Text = _eventosGeramAmortizacaoGerenciador.RetornarTextoAnaliseDoImpactoDosEventosDePre_Pagamento();
            txtAnaliseImpactoOutrosEventos.Text = _eventosGeramAmortizacaoGerenciador.RetornarTextoAnaliseDoImpactoDeOutrosEventosPrevistos();
            txtImpactoDosEventosPreAgendamento.Text = _eventosGeramAmortizacaoGerenciador.RetornarTextoImpactoDosEventosDePre_Pagamento();
        }

        /// <summary>
        /// Clears any earlier error, compares the box with the manager's stored value and only then
        /// stores the new text; storing first would make every comparison equal. The flag is never
        /// lowered here, so editing a box back to its original text still counts as a change.
        /// </summary>
        private void txtImpactoDosEventosPreAgendamento_Leave(object sender, EventArgs e) {
            TextBoxPadrao txtBox = (TextBoxPadrao)sender;

            // ErrorProvider
            ProvedorErro.SetError(txtBox, string.Empty);

            try {
                // A failure in the manager is caught below and shown beside the box, with the
                // exception message used as a translation key for the full literal.
                if (txtBox.Text != _eventosGeramAmortizacaoGerenciador.RetornarTextoImpactoDosEventosDePre_Pagamento()) {
                    _houveAlteracao = true;
                }

                _eventosGeramAmortizacaoGerenciador.AtribuirTextoImpactoDosEventosDePre_Pagamento(txtBox.Text);
            }
            catch (Exception ex) {
                // ErrorProvider
                ProvedorErro.SetError(txtBox, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Same compare-then-store pattern, applied to the analysis of pre-payment impact on
        /// security holders.
        /// </summary>
        private void txtAnaliseImpactoEventos_Leave(object sender, EventArgs e) {
            TextBoxPadrao txtBox = (TextBoxPadrao)sender;

            // ErrorProvider
            ProvedorErro.SetError(txtBox, string.Empty);

            try {
                if (txtBox.Text != _eventosGeramAmortizacaoGerenciador.RetornarTextoAnaliseDoImpactoDosEventosDePre_Pagamento()) {
                    _houveAlteracao = true;
                }

                _eventosGeramAmortizacaoGerenciador.AtribuirTextoAnaliseDoImpactoDosEventosDePre_Pagamento(txtBox.Text);
            }
            catch (Exception ex) {
                // ErrorProvider
                ProvedorErro.SetError(txtBox, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Same compare-then-store pattern, applied to the analysis of other events foreseen in the
        /// securitization term.
        /// </summary>
        private void txtAnaliseImpactoOutrosEventos_Leave(object sender, EventArgs e) {
            TextBoxPadrao txtBox = (TextBoxPadrao)sender;

            // ErrorProvider
            ProvedorErro.SetError(txtBox, string.Empty);

            try {
                if (txtBox.Text != _eventosGeramAmortizacaoGerenciador.RetornarTextoAnaliseDoImpactoDeOutrosEventosPrevistos()) {
                    _houveAlteracao = true;
                }

                _eventosGeramAmortizacaoGerenciador.AtribuirTextoAnaliseDoImpactoDeOutrosEventosPrevistos(txtBox.Text);
            }
            catch (Exception ex) {
                // ErrorProvider
                ProvedorErro.SetError(txtBox, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Same compare-then-store pattern, applied to the analysis of the remaining facts that
        /// affected the payment flow.
        /// </summary>
        private void txtAnaliseImpactoDemais_Leave(object sender, EventArgs e) {
            TextBoxPadrao txtBox = (TextBoxPadrao)sender;

            // ErrorProvider
            ProvedorErro.SetError(txtBox, string.Empty);

            try {
                if (txtBox.Text != _eventosGeramAmortizacaoGerenciador.RetornarTextoAnaliseDoImpactoDosDemaisFatosOcorridos()) {
                    _houveAlteracao = true;
                }

                _eventosGeramAmortizacaoGerenciador.AtribuirTextoAnaliseDoImpactoDosDemaisFatosOcorridos(txtBox.Text);
            }
            catch (Exception ex) {
                // ErrorProvider
                ProvedorErro.SetError(txtBox, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Does nothing when no Leave handler has recorded a change. Otherwise it resets the
        /// parent's progress bar and steps it around the save and the success message.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e) {
            try {
                if (HouveAlteracao) {
                    ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    // Metodo responsavel pelo salvar
                    Salvar();

                    // Litera Sucesso e Mensagem informando que os registros foram salvos com sucesso.
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, (this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral));
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                    // Cleared only after Salvar and the message succeed; on failure the flag stays
                    // set, so a later click tries to save again.
                    _houveAlteracao = false;
                }
            }
            catch (Exception ex) {
                // The exception message is used as a translation key, and the parent's status
                // strip controls are switched back as on success.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        private void txtImpactoDosEventosPreAgendamento_TextChanged(object sender, EventArgs e) {

        }
        #endregion

        #region .: Interface :.

        /// <summary>
        /// Salva as alterações do formulário
        /// </summary>
        public void Salvar() {
            // The manager persists the texts it received from the Leave handlers; the boxes
            // themselves are not read here.
            _eventosGeramAmortizacaoGerenciador.Salvar();
        }

        /// <summary>
        /// Exclui o registro atual
        /// </summary>
        public void Excluir() {
        }

        /// <summary>
        /// Limpa o conteúdo dos campos de tela
        /// </summary>
        public void Limpar() {
        }

        /// <summary>
        /// Valida as informações passadas pelo usuário
        /// </summary>
        public void Validar() {
        }


        /// <summary>
        /// Define se houve alteração
        /// </summary>
        public bool HouveAlteracao {
            // True from the first differing Leave until a successful save; btnSalvar_Click checks
            // it before saving.
            get { return _houveAlteracao; }
        }
        #endregion

        #region .: Designer :.

        /// <summary>
        /// Libera os recursos utilizados
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes only the designer container here; the base class then releases its own
            // resources.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Tag values "1" to "8" are the keys that AtualizarLiteral turns into
        /// resource lookups. The four editable boxes are multiline and capped at 4000 characters.
        /// The Leave, Click and Load handlers are wired here, inside BeginInit and EndInit of the
        /// inherited ProvedorErro.
        /// </summary>
        private void InitializeComponent() {
            this.panel2 = new MetroPanel();
            this.txtRegimeFiduciario = new TextBoxPadrao();
            this.label1 = new MetroLabel();
            this.txtValorMobiliario = new TextBoxPadrao();
            this.label28 = new MetroLabel();
            this.txtEmissaoSerie = new TextBoxPadrao();
            this.label10 = new MetroLabel();
            this.label13 = new MetroLabel();
            this.label2 = new MetroLabel();
            this.label3 = new MetroLabel();
            this.label4 = new MetroLabel();
            this.btnSalvar = new ButtonPadrao();
            this.txtAnaliseImpactoDemais = new TextBoxPadrao();
            this.txtAnaliseImpactoEventos = new TextBoxPadrao();
            this.txtAnaliseImpactoOutrosEventos = new TextBoxPadrao();
            this.txtImpactoDosEventosPreAgendamento = new TextBoxPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtRegimeFiduciario);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtValorMobiliario);
            this.panel2.Controls.Add(this.label28);
            this.panel2.Controls.Add(this.txtEmissaoSerie);
            this.panel2.Controls.Add(this.label10);
            this.panel2.HorizontalScrollbarBarColor = true;
            this.panel2.HorizontalScrollbarHighlightOnWheel = false;
            this.panel2.HorizontalScrollbarSize = 10;
            this.panel2.Location = new System.Drawing.Point(2, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(728, 47);
            this.panel2.TabIndex = 161;
            this.panel2.VerticalScrollbarBarColor = true;
            this.panel2.VerticalScrollbarHighlightOnWheel = false;
            this.panel2.VerticalScrollbarSize = 10;
            // 
            // txtRegimeFiduciario
            // 
            this.txtRegimeFiduciario.CustomButton.Image = null;
            this.txtRegimeFiduciario.CustomButton.Location = new System.Drawing.Point(70, 2);
            this.txtRegimeFiduciario.CustomButton.Name = "";
            this.txtRegimeFiduciario.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtRegimeFiduciario.CustomButton.Style = MetroColorStyle.Blue;
            this.txtRegimeFiduciario.CustomButton.TabIndex = 1;
            this.txtRegimeFiduciario.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtRegimeFiduciario.CustomButton.UseSelectable = true;
            this.txtRegimeFiduciario.CustomButton.Visible = false;
            this.txtRegimeFiduciario.Enabled = false;
            this.txtRegimeFiduciario.Lines = new string[0];
            this.txtRegimeFiduciario.Location = new System.Drawing.Point(624, 21);
            this.txtRegimeFiduciario.MaxLength = 32767;
            this.txtRegimeFiduciario.Name = "txtRegimeFiduciario";
            this.txtRegimeFiduciario.PasswordChar = '\0';
            this.txtRegimeFiduciario.ReadOnly = true;
            this.txtRegimeFiduciario.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRegimeFiduciario.SelectedText = "";
            this.txtRegimeFiduciario.SelectionLength = 0;
            this.txtRegimeFiduciario.SelectionStart = 0;
            this.txtRegimeFiduciario.ShortcutsEnabled = true;
            this.txtRegimeFiduciario.Size = new System.Drawing.Size(88, 20);
            this.txtRegimeFiduciario.TabIndex = 173;
            this.txtRegimeFiduciario.UseSelectable = true;
            this.txtRegimeFiduciario.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtRegimeFiduciario.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 15);
            this.label1.TabIndex = 172;
            this.label1.Tag = "1";
            this.label1.Text = "Valor Mobiliário";
            // 
            // txtValorMobiliario
            // 
            this.txtValorMobiliario.CustomButton.Image = null;
            this.txtValorMobiliario.CustomButton.Location = new System.Drawing.Point(284, 2);
            this.txtValorMobiliario.CustomButton.Name = "";
            this.txtValorMobiliario.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtValorMobiliario.CustomButton.Style = MetroColorStyle.Blue;
            this.txtValorMobiliario.CustomButton.TabIndex = 1;
            this.txtValorMobiliario.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtValorMobiliario.CustomButton.UseSelectable = true;
            this.txtValorMobiliario.CustomButton.Visible = false;
            this.txtValorMobiliario.Enabled = false;
            this.txtValorMobiliario.Lines = new string[0];
            this.txtValorMobiliario.Location = new System.Drawing.Point(8, 21);
            this.txtValorMobiliario.MaxLength = 32767;
            this.txtValorMobiliario.Name = "txtValorMobiliario";
            this.txtValorMobiliario.PasswordChar = '\0';
            this.txtValorMobiliario.ReadOnly = true;
            this.txtValorMobiliario.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtValorMobiliario.SelectedText = "";
            this.txtValorMobiliario.SelectionLength = 0;
            this.txtValorMobiliario.SelectionStart = 0;
            this.txtValorMobiliario.ShortcutsEnabled = true;
            this.txtValorMobiliario.Size = new System.Drawing.Size(302, 20);
            this.txtValorMobiliario.TabIndex = 171;
            this.txtValorMobiliario.UseSelectable = true;
            this.txtValorMobiliario.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtValorMobiliario.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(313, 5);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(76, 15);
            this.label28.TabIndex = 170;
            this.label28.Tag = "2";
            this.label28.Text = "Emissão/Série";
            // 
            // txtEmissaoSerie
            // 
            this.txtEmissaoSerie.CustomButton.Image = null;
            this.txtEmissaoSerie.CustomButton.Location = new System.Drawing.Point(286, 2);
            this.txtEmissaoSerie.CustomButton.Name = "";
            this.txtEmissaoSerie.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissaoSerie.CustomButton.Style = MetroColorStyle.Blue;
            this.txtEmissaoSerie.CustomButton.TabIndex = 1;
            this.txtEmissaoSerie.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtEmissaoSerie.CustomButton.UseSelectable = true;
            this.txtEmissaoSerie.CustomButton.Visible = false;
            this.txtEmissaoSerie.Enabled = false;
            this.txtEmissaoSerie.Lines = new string[0];
            this.txtEmissaoSerie.Location = new System.Drawing.Point(314, 21);
            this.txtEmissaoSerie.MaxLength = 32767;
            this.txtEmissaoSerie.Name = "txtEmissaoSerie";
            this.txtEmissaoSerie.PasswordChar = '\0';
            this.txtEmissaoSerie.ReadOnly = true;
            this.txtEmissaoSerie.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissaoSerie.SelectedText = "";
            this.txtEmissaoSerie.SelectionLength = 0;
            this.txtEmissaoSerie.SelectionStart = 0;
            this.txtEmissaoSerie.ShortcutsEnabled = true;
            this.txtEmissaoSerie.Size = new System.Drawing.Size(304, 20);
            this.txtEmissaoSerie.TabIndex = 169;
            this.txtEmissaoSerie.UseSelectable = true;
            this.txtEmissaoSerie.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtEmissaoSerie.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(621, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 15);
            this.label10.TabIndex = 168;
            this.label10.Tag = "3";
            this.label10.Text = "Regime fiduciário";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(591, 15);
            this.label13.TabIndex = 162;
            this.label13.Tag = "4";
            this.label13.Text = "Impacto dos eventos de pré-pagamento no fluxo de caixa da carteira de créditos (duration e taxa interna de retorno)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 338);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(773, 15);
            this.label2.TabIndex = 164;
            this.label2.Tag = "6";
            this.label2.Text = "Análise do impacto de outros eventos previstos no termo de securitização de créditos que acarretaram a amortização antecipada dos valores mobiliários";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 206);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(477, 15);
            this.label3.TabIndex = 166;
            this.label3.Tag = "5";
            this.label3.Text = "Análise do impacto dos eventos de pré-pagamento para os detentores de valores mobiliários";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 476);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(567, 15);
            this.label4.TabIndex = 168;
            this.label4.Tag = "7";
            this.label4.Text = "Análise do impacto dos demais fatos ocorridos que afetaram a regularidade dos fluxos de pagamento previstos";
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(642, 608);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 5;
            this.btnSalvar.Tag = "8";
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // txtAnaliseImpactoDemais
            // 
            this.txtAnaliseImpactoDemais.CustomButton.Image = null;
            this.txtAnaliseImpactoDemais.CustomButton.Location = new System.Drawing.Point(612, 1);
            this.txtAnaliseImpactoDemais.CustomButton.Name = "";
            this.txtAnaliseImpactoDemais.CustomButton.Size = new System.Drawing.Size(107, 107);
            this.txtAnaliseImpactoDemais.CustomButton.Style = MetroColorStyle.Blue;
            this.txtAnaliseImpactoDemais.CustomButton.TabIndex = 1;
            this.txtAnaliseImpactoDemais.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtAnaliseImpactoDemais.CustomButton.UseSelectable = true;
            this.txtAnaliseImpactoDemais.CustomButton.Visible = false;
            this.txtAnaliseImpactoDemais.Lines = new string[0];
            this.txtAnaliseImpactoDemais.Location = new System.Drawing.Point(7, 493);
            this.txtAnaliseImpactoDemais.MaxLength = 4000;
            this.txtAnaliseImpactoDemais.Multiline = true;
            this.txtAnaliseImpactoDemais.Name = "txtAnaliseImpactoDemais";
            this.txtAnaliseImpactoDemais.PasswordChar = '\0';
            this.txtAnaliseImpactoDemais.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAnaliseImpactoDemais.SelectedText = "";
            this.txtAnaliseImpactoDemais.SelectionLength = 0;
            this.txtAnaliseImpactoDemais.SelectionStart = 0;
            this.txtAnaliseImpactoDemais.ShortcutsEnabled = true;
            this.txtAnaliseImpactoDemais.Size = new System.Drawing.Size(720, 109);
            this.txtAnaliseImpactoDemais.TabIndex = 4;
            this.txtAnaliseImpactoDemais.UseSelectable = true;
            this.txtAnaliseImpactoDemais.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtAnaliseImpactoDemais.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtAnaliseImpactoDemais.Leave += new System.EventHandler(this.txtAnaliseImpactoDemais_Leave);
            // 
            // txtAnaliseImpactoEventos
            // 
            this.txtAnaliseImpactoEventos.CustomButton.Image = null;
            this.txtAnaliseImpactoEventos.CustomButton.Location = new System.Drawing.Point(604, 1);
            this.txtAnaliseImpactoEventos.CustomButton.Name = "";
            this.txtAnaliseImpactoEventos.CustomButton.Size = new System.Drawing.Size(101, 101);
            this.txtAnaliseImpactoEventos.CustomButton.Style = MetroColorStyle.Blue;
            this.txtAnaliseImpactoEventos.CustomButton.TabIndex = 1;
            this.txtAnaliseImpactoEventos.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtAnaliseImpactoEventos.CustomButton.UseSelectable = true;
            this.txtAnaliseImpactoEventos.CustomButton.Visible = false;
            this.txtAnaliseImpactoEventos.Lines = new string[0];
            this.txtAnaliseImpactoEventos.Location = new System.Drawing.Point(7, 223);
            this.txtAnaliseImpactoEventos.MaxLength = 4000;
            this.txtAnaliseImpactoEventos.Multiline = true;
            this.txtAnaliseImpactoEventos.Name = "txtAnaliseImpactoEventos";
            this.txtAnaliseImpactoEventos.PasswordChar = '\0';
            this.txtAnaliseImpactoEventos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAnaliseImpactoEventos.SelectedText = "";
            this.txtAnaliseImpactoEventos.SelectionLength = 0;
            this.txtAnaliseImpactoEventos.SelectionStart = 0;
            this.txtAnaliseImpactoEventos.ShortcutsEnabled = true;
            this.txtAnaliseImpactoEventos.Size = new System.Drawing.Size(706, 103);
            this.txtAnaliseImpactoEventos.TabIndex = 2;
            this.txtAnaliseImpactoEventos.UseSelectable = true;
            this.txtAnaliseImpactoEventos.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtAnaliseImpactoEventos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtAnaliseImpactoEventos.Leave += new System.EventHandler(this.txtAnaliseImpactoEventos_Leave);
            // 
            // txtAnaliseImpactoOutrosEventos
            // 
            this.txtAnaliseImpactoOutrosEventos.CustomButton.Image = null;
            this.txtAnaliseImpactoOutrosEventos.CustomButton.Location = new System.Drawing.Point(614, 2);
            this.txtAnaliseImpactoOutrosEventos.CustomButton.Name = "";
            this.txtAnaliseImpactoOutrosEventos.CustomButton.Size = new System.Drawing.Size(103, 103);
            this.txtAnaliseImpactoOutrosEventos.CustomButton.Style = MetroColorStyle.Blue;
            this.txtAnaliseImpactoOutrosEventos.CustomButton.TabIndex = 1;
            this.txtAnaliseImpactoOutrosEventos.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtAnaliseImpactoOutrosEventos.CustomButton.UseSelectable = true;
            this.txtAnaliseImpactoOutrosEventos.CustomButton.Visible = false;
            this.txtAnaliseImpactoOutrosEventos.Lines = new string[0];
            this.txtAnaliseImpactoOutrosEventos.Location = new System.Drawing.Point(7, 356);
            this.txtAnaliseImpactoOutrosEventos.MaxLength = 4000;
            this.txtAnaliseImpactoOutrosEventos.Multiline = true;
            this.txtAnaliseImpactoOutrosEventos.Name = "txtAnaliseImpactoOutrosEventos";
            this.txtAnaliseImpactoOutrosEventos.PasswordChar = '\0';
            this.txtAnaliseImpactoOutrosEventos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAnaliseImpactoOutrosEventos.SelectedText = "";
            this.txtAnaliseImpactoOutrosEventos.SelectionLength = 0;
            this.txtAnaliseImpactoOutrosEventos.SelectionStart = 0;
            this.txtAnaliseImpactoOutrosEventos.ShortcutsEnabled = true;
            this.txtAnaliseImpactoOutrosEventos.Size = new System.Drawing.Size(720, 108);
            this.txtAnaliseImpactoOutrosEventos.TabIndex = 3;
            this.txtAnaliseImpactoOutrosEventos.UseSelectable = true;
            this.txtAnaliseImpactoOutrosEventos.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtAnaliseImpactoOutrosEventos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtAnaliseImpactoOutrosEventos.Leave += new System.EventHandler(this.txtAnaliseImpactoOutrosEventos_Leave);
            // 
            // txtImpactoDosEventosPreAgendamento
            // 
            this.txtImpactoDosEventosPreAgendamento.CustomButton.Image = null;
            this.txtImpactoDosEventosPreAgendamento.CustomButton.Location = new System.Drawing.Point(610, 1);
            this.txtImpactoDosEventosPreAgendamento.CustomButton.Name = "";
            this.txtImpactoDosEventosPreAgendamento.CustomButton.Size = new System.Drawing.Size(95, 95);
            this.txtImpactoDosEventosPreAgendamento.CustomButton.Style = MetroColorStyle.Blue;
            this.txtImpactoDosEventosPreAgendamento.CustomButton.TabIndex = 1;
            this.txtImpactoDosEventosPreAgendamento.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtImpactoDosEventosPreAgendamento.CustomButton.UseSelectable = true;
            this.txtImpactoDosEventosPreAgendamento.CustomButton.Visible = false;
            this.txtImpactoDosEventosPreAgendamento.Lines = new string[0];
            this.txtImpactoDosEventosPreAgendamento.Location = new System.Drawing.Point(7, 98);
            this.txtImpactoDosEventosPreAgendamento.MaxLength = 4000;
            this.txtImpactoDosEventosPreAgendamento.Multiline = true;
            this.txtImpactoDosEventosPreAgendamento.Name = "txtImpactoDosEventosPreAgendamento";
            this.txtImpactoDosEventosPreAgendamento.PasswordChar = '\0';
            this.txtImpactoDosEventosPreAgendamento.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtImpactoDosEventosPreAgendamento.SelectedText = "";
            this.txtImpactoDosEventosPreAgendamento.SelectionLength = 0;
            this.txtImpactoDosEventosPreAgendamento.SelectionStart = 0;
            this.txtImpactoDosEventosPreAgendamento.ShortcutsEnabled = true;
            this.txtImpactoDosEventosPreAgendamento.Size = new System.Drawing.Size(706, 97);
            this.txtImpactoDosEventosPreAgendamento.TabIndex = 1;
            this.txtImpactoDosEventosPreAgendamento.UseSelectable = true;
            this.txtImpactoDosEventosPreAgendamento.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtImpactoDosEventosPreAgendamento.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtImpactoDosEventosPreAgendamento.TextChanged += new System.EventHandler(this.txtImpactoDosEventosPreAgendamento_TextChanged);
            this.txtImpactoDosEventosPreAgendamento.Leave += new System.EventHandler(this.txtImpactoDosEventosPreAgendamento_Leave);
            // 
            // FormularioCadastroEventosGeramAmortizacao
            // 
            this.Caption = "FormularioCadastroEventosGeramAmortizacao";
            this.ClientSize = new System.Drawing.Size(734, 612);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.txtAnaliseImpactoDemais);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtAnaliseImpactoEventos);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAnaliseImpactoOutrosEventos);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtImpactoDosEventosPreAgendamento);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.panel2);
            this.Name = "FormularioCadastroEventosGeramAmortizacao";
            this.Load += new System.EventHandler(this.FormularioCadastroEventosGeramAmortizacao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

}
