/*
 * Windows Forms screen for entering the companies in which the issuer holds a stake. Each field's
 * Leave or Validated handler pushes the control's text into a
 * SociedadesEmissorTenhaParticipacaoGerenciador, and any rejection is shown on the control through
 * ProvedorErro. Load builds the manager and lookup data, fills the grid and the change-tracking
 * list, and keeps the manager in initial-load mode until Shown switches that off and lets the grid
 * accept values. The Validated handlers compare the manager's stored value with the control text
 * and rerun Leave only when nothing is stored or the two differ. Country, UF and municipality
 * boxes cascade, and a zero market or book value forces its four variation boxes to zero.
 */
#region Includes

using System;
using System.Resources;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioSociedadesEmissorTenhaParticipacao : FormularioBase, Interface.IFormulario
    {
        #region Controles

        private ButtonPadrao btnSalvar;
        /// <summary>
        /// Its EstaCarregando flag is cleared only in Shown, which is the point from which the grid
        /// accepts inserted values.
        /// </summary>
        private GridViewCustomizado gridViewSociedades;
        private GroupBox grpValorContabil;
        private MaskedTextBox mtxtDataValorContabil;
        private MetroFramework.Controls.MetroLabel lblMoeda2;
        private MetroFramework.Controls.MetroLabel lblValorContabilValor;
        private GroupBox gpbSociedadeEmissor;
        private TextBoxCustomizado txtPaisBensAtivosNaoCirculante;
        private TextBoxCustomizado txtUFBensAtivosNaoCirculante;
        private TextBoxCustomizado txtMunicipioBemAtivoNaoCirculante;
        private MetroFramework.Controls.MetroLabel lblMunicipioSede;
        private MetroFramework.Controls.MetroLabel lblUFSede;
        private MetroFramework.Controls.MetroLabel lblPaisSede;
        private TextBoxPadrao txtRazoesAquisicao;
        private MetroFramework.Controls.MetroLabel lblRazoesAquisicao;
        private MaskedTextBoxCodigoNorrovio mtxtCodigoNorrovioAuditor;
        private MetroFramework.Controls.MetroLabel lblCodigoNorrovioAuditor;
        private MetroFramework.Controls.MetroLabel lblPossuiRegistroNORROVIO;
        private ComboBoxPadrao cmbPossuiRegistroNORROVIO;
        private MetroFramework.Controls.MetroLabel lblTipoSociedade;
        private ComboBoxPadrao cmbTipoSociedade;
        private MetroFramework.Controls.MetroLabel lblPercentualParticipacaoEmissor;
        private TextBoxPadrao txtDescricaoAtividadeDesenvolvida;
        private MetroFramework.Controls.MetroLabel lblDescricaoAtividadeDesenvolvida;
        private MaskedTextBoxCpf mtxtCpf;
        private MetroFramework.Controls.MetroLabel lblCpfCnpjAuditor;
        private MetroFramework.Controls.MetroLabel lblRazaoSocial;
        private MetroFramework.Controls.MetroLabel lblValorContabilData;
        private GroupBox gpbValorMercado;
        private MetroFramework.Controls.MetroLabel lblValorMerdadoData;
        private MaskedTextBox mtbValorMerdadoData;
        private MetroFramework.Controls.MetroLabel lblMoeda1;
        private MetroFramework.Controls.MetroLabel lblValorMercadoValor;
        private GroupBox grpValorizacao;
        private MetroFramework.Controls.MetroLabel lblValorizacaoDataEncerramento;
        private MetroFramework.Controls.MetroLabel lblValorizacaoValorContabilVariacao;
        /// <summary>
        /// Closing dates, book-value variations, market-value variations and dividend amounts come
        /// in four slots each, suffixes _0 to _3. Slot i of every group is read together, so a
        /// variation box's enablement depends on the date and dividend boxes with the same suffix.
        /// </summary>
        private MaskedTextBoxData txbDataEncerramento_0;
        private MaskedTextBoxData txbDataEncerramento_3;
        private MaskedTextBoxData txbDataEncerramento_2;
        private MaskedTextBoxData txbDataEncerramento_1;
        private MetroFramework.Controls.MetroLabel lblValorizacaoValorMercadoVariacao;
        private MetroFramework.Controls.MetroLabel lblValorizacaoMontante;
        private MetroFramework.Controls.MetroLabel lblMoeda6;
        private MetroFramework.Controls.MetroLabel lblMoeda5;
        private MetroFramework.Controls.MetroLabel lblMoeda4;
        private MetroFramework.Controls.MetroLabel lblMoeda3;
        private TextBoxCustomizado txtRazaoSocial;
        private TextBoxValor txtPercentualParticipacaoEmissor;
        private TextBoxValor txbValorMercado;
        private TextBoxValor txbValorContabilVariacao_0;
        private TextBoxValor txbValorContabilVariacao_3;
        private TextBoxValor txbValorContabilVariacao_2;
        private TextBoxValor txbValorContabilVariacao_1;
        private TextBoxValor txbValorMercadoVariacao_3;
        private TextBoxValor txbValorMercadoVariacao_2;
        private TextBoxValor txbValorMercadoVariacao_1;
        private TextBoxValor txbValorMercadoVariacao_0;
        private TextBoxValor txbMontanteDividendosRecebidos_0;
        private TextBoxValor txbMontanteDividendosRecebidos_3;
        private TextBoxValor txbMontanteDividendosRecebidos_2;
        private TextBoxValor txbMontanteDividendosRecebidos_1;
        /// <summary>
        /// A TextBoxValor whose text mtxtValorContabil_Leave parses as a number to decide whether
        /// the four book-value variation boxes are forced to zero.
        /// </summary>
        private TextBoxValor mtxtValorContabil;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Atributos

        private int _linhaSelecionada;
        /// <summary>
        /// Starts as null, and Load reads its ProtocoloEntrega, so it has to be assigned before
        /// that line of Load runs or a NullReferenceException follows.
        /// </summary>
        private Documento _documento = null;
        private bool _erro = false;
        /// <summary>
        /// Set to true by the Leave handlers for razão social, market date and value, book date and
        /// value, and activity description whenever storing a value throws.
        /// </summary>
        private bool _ocorreuErro = false;
        /// <summary>
        /// Not created by a field initializer; Load calls PopularObjetos before anything else
        /// because the very next step already calls this instance, and every handler below reads
        /// and writes through it.
        /// </summary>
        private SociedadesEmissorTenhaParticipacaoGerenciador _soemGerenciador;
        /// <summary>
        /// Temporary entities behind the grid, held in a BindingList so that additions, removals
        /// and item changes raise ListChanged notifications.
        /// </summary>
        private System.ComponentModel.BindingList<SociedadesEmissorTenhaParticipacaoTemporario> _listaSoemTemporario = new System.ComponentModel.BindingList<SociedadesEmissorTenhaParticipacaoTemporario>();
        /// <summary>
        /// Lookup managers for the country, state and municipality autocomplete boxes, created
        /// together with the form.
        /// </summary>
        private PaisGerenciador _paisGerenciador = new PaisGerenciador();
        private EstadoGerenciador _estadoGerenciador = new EstadoGerenciador();
        private MunicipioGerenciador _municipioGerenciador = new MunicipioGerenciador();
        /// <summary>
        /// Current selections in the location cascade; they start as empty instances rather than
        /// null, and the UF and municipality ones are replaced by empty instances again when their
        /// own box text changes.
        /// </summary>
        private Pais _paisSelecionado = new Pais();
        private Estado _estadoSelecionado = new Estado();
        private Municipio _municipioSelecionado = new Municipio();

        #endregion

        #region Construtor

        /// <summary>
        /// AtribuirEventos runs after InitializeComponent so that the controls whose events it
        /// registers already exist.
        /// </summary>
        public FormularioSociedadesEmissorTenhaParticipacao()
        {
            // Incializar componentes do Formulario
            InitializeComponent();

            // Registra Eventos para salvar lista apos alterações no grid do usuario
            AtribuirEventos();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Evento inicio da tela
        /// </summary>
        /// <param name="sender">Objeto que envia o evento</param>
        /// <param name="e">Variavel que recebe os eventos de envio da tela</param>
        private void FormularioSociedadesEmissorTenhaParticipacao_Load(object sender, EventArgs e)
        {
            // Definir Objeto Gerenciador
            PopularObjetos();

            // Informar valor inicial na classe gerenciadora
            _soemGerenciador.AtribuirCarregamentoInicial(true);

            // Aplicar as configurações para controles do form
            ConfigurarControles();

            // Preencher grid
            CarregarGrid();

            // Preencher lista para controle das alterações no grid
            CarregarLista();

            // Definir CamposControle do FormularioCustomizado
            DefinirNomeControles();

            // Componentes sem edição inicial
            ConfigurarCarregamentoInicial();

            //Preencher os combos com os dados de país
            CarregarPaises();

            //Preencher os combos com os dados de Estado
            CarregarEstados();

            //Preencher os combos com os dados de município
            CarregarMuncipios();

            // Desabilita campos do documento, caso protocolo de documento esteja preenchido
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Evento executado quando form estiver totalmente carregado na tela.
        /// </summary>
        private void FormularioSociedadesEmissorTenhaParticipacao_Shown(object sender, EventArgs e)
        {
            // Permitir eventos alterarem o valor
            _soemGerenciador.AtribuirCarregamentoInicial(false);

            // Permitir inserção dos valores no grid
            gridViewSociedades.EstaCarregando = false;
        }

        #region Botões

        /// <summary>
        /// Does nothing unless HouveAlteracao is true. Validar is called before the try block, so
        /// the catch below reports only failures raised by the steps inside the try.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Validar se houve alteração do form antes de Salvar
            if (HouveAlteracao)
            {

                // Validar se todos campos são Válidos
                Validar();

                // The status strip controls are switched with true before saving and back with
                // false on both the success and the failure path; both casts require MdiParent to
                // be a FormularioMdi. Reloading the list after Salvar makes the saved rows the
                // reference point for later grid change detection.
                try
                {
                    ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                    // Método que Salva os Dados do form
                    Salvar();

                    // Atualizar lista que controla alterações no grid
                    CarregarLista();

                    // Exibir mensagem de confirmação de Salvo
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                    ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
                catch (Exception ex)
                {
                    // The exception message is used as a key for LiteralTraduzida, and the
                    // exception object itself is passed along to the error display.
                    ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                    ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
            }
        }

        #endregion


        #region Sociedades do Emissor que possui Participação

        /// <summary>
        /// Associar o autocomplete para pesquisa de pessoa
        /// </summary>
        private void txtRazaoSocial_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            // sender is the Pessoa chosen in the autocomplete; its name, its identification and
            // then the object itself go to the manager in that order, so an exception from an
            // earlier call skips the later ones.
            try
            {
                _soemGerenciador.AtribuirRazaoSocial(((Pessoa)sender).NomePessoa);
                _soemGerenciador.AtribuirCnpj(((Pessoa)sender).IdentificacaoPessoa);
                _soemGerenciador.AtribuirPessoaSoemParticipante((Pessoa)sender);
            }
            catch (ValorInvalidoExcecao ex)
            {
                // In both catch blocks a CNPJ_INVALIDO message goes to mtxtCpf and any other
                // message to the name box; the two conditions are complements, so exactly one
                // SetError runs per exception.
                if ("CNPJ_INVALIDO".Equals(ex.Message))
                    ProvedorErro.SetError(this.mtxtCpf, LiteralTraduzida(ex.Message).DescricaoLiteral);
                if (!"CNPJ_INVALIDO".Equals(ex.Message))
                    ProvedorErro.SetError(this.txtRazaoSocial, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                if ("CNPJ_INVALIDO".Equals(ex.Message))
                    ProvedorErro.SetError(this.mtxtCpf, LiteralTraduzida(ex.Message).DescricaoLiteral);
                if (!"CNPJ_INVALIDO".Equals(ex.Message))
                    ProvedorErro.SetError(this.txtRazaoSocial, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }

            // Alimenta controles com dados da classe gerenciadora
            txtRazaoSocial.Text = _soemGerenciador.RetornarRazaoSocial();
            // Whether or not an assignment failed, both boxes are rewritten from what the manager
            // now holds, so they show the last values it accepted rather than what was typed.
            mtxtCpf.Text = _soemGerenciador.RetornarCnpj();

        }

        /// <summary>
        /// Clears any earlier error first, so the icon reflects only this attempt;
        /// txtRazaoSocial_Validated also calls this handler directly.
        /// </summary>
        private void txtRazaoSocial_Leave(object sender, EventArgs e)
        {
            // Limpar erro no provedor 
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                // Obter valor do controle, para setar na pessoa
                _soemGerenciador.AtribuirRazaoSocial(txtRazaoSocial.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                // A ValorInvalidoExcecao carries a key that is translated through
                // LiteralTraduzida, while any other exception shows its raw message; both cases
                // set _ocorreuErro.
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        private void txtRazaoSocial_TextChanged(object sender, EventArgs e)
        {
            // Emptying the name box also empties mtxtCpf, so clearing the name does not leave the
            // previous CNPJ on screen.
            if (((Control)sender).Text.Length.Equals(0))
            {
                mtxtCpf.Text = string.Empty;
            }
        }

        /// <summary>
        /// Validar Objeto que está em foco, caso campo seja alterado
        /// </summary>
        private void txtRazaoSocial_Validated(object sender, EventArgs e)
        {
            // Leave is rerun only when the manager holds nothing or its value differs from the box
            // after both are trimmed and upper-cased. For example, a stored "ALFA LTDA" and a
            // typed " alfa ltda " compare equal, so Leave is skipped.
            var retornoValor = _soemGerenciador.RetornarRazaoSocial();
            if (string.IsNullOrEmpty(retornoValor))
            {
                txtRazaoSocial_Leave(sender, e);
            }
            else
            {
                if (!(retornoValor.Trim().ToUpperInvariant().Equals((((TextBoxCustomizado)sender).Text.Trim().ToUpperInvariant()))))
                {
                    txtRazaoSocial_Leave(sender, e);
                }
            }
        }

        private void mtxtCpf_Validated(object sender, EventArgs e)
        {
            // Same comparison as txtRazaoSocial_Validated, made against the CNPJ the manager holds
            // and the full text of the masked box.
            var retornoValor = _soemGerenciador.RetornarCnpj();
            if (string.IsNullOrEmpty(retornoValor))
            {
                mtxtCpf_Leave(sender, e);
            }
            else
            {
                if (!(retornoValor.Trim().ToUpperInvariant().Equals((((MaskedTextBoxCpf)sender).Text.Trim().ToUpperInvariant()))))
                {
                    mtxtCpf_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Unlike the other Leave handlers in this form, a rejected value here only sets the error
        /// icon and leaves _ocorreuErro unchanged.
        /// </summary>
        private void mtxtCpf_Leave(object sender, EventArgs e)
        {
            // Limpar erro no provedor 
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                // Obter valor do controle, para setar na pessoa
                _soemGerenciador.AtribuirCnpj(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
            }
        }

        #endregion

        #region BENS_CLASSIFICADOS_NO_ATIVO_NÃO_CIRCULANTE

        /* País */
        private void txtPaisBensAtivosNaoCirculante_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            // Text is set before the chosen Pais is stored and before CarregarEstados runs, so the
            // state list is reloaded for the new selection.
            this.txtPaisBensAtivosNaoCirculante.Text = ((Pais)sender).NomePais;
            _paisSelecionado = (Pais)sender;
            AtribuirPais(VerificarPais());
            CarregarEstados();
        }

        /// <summary>
        /// On exit the typed country is only checked again; the state list is not reloaded here.
        /// </summary>
        private void txtPaisBensAtivosNaoCirculante_Leave(object sender, EventArgs e)
        {
            AtribuirPais(VerificarPais());
        }

        private void txtPaisBensAtivosNaoCirculante_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the country, typed or set by autocomplete, is checked again before the
            // UF and municipality boxes are blanked below.
            AtribuirPais(VerificarPais());
            ///caso tenha alterado o UF e o Municipio, setar eles como vazio.
            txtMunicipioBemAtivoNaoCirculante.Text = string.Empty;
            txtUFBensAtivosNaoCirculante.Text = string.Empty;
        }

        /* UF */
        private void txtUFBensAtivosNaoCirculante_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            // Text is set before the chosen Estado is stored, so the stored selection is the last
            // assignment, after which the municipality selection is reset.
            txtUFBensAtivosNaoCirculante.Text = ((Estado)sender).SiglaEstado;
            _estadoSelecionado = (Estado)sender;
            AtribuirEstado(VerificarEstado());
            _municipioSelecionado = new Municipio();
            if (_estadoSelecionado != null)
                CarregarMuncipios();
        }

        /// <summary>
        /// On exit the state is only checked again; the municipality list is left as it is.
        /// </summary>
        private void txtUFBensAtivosNaoCirculante_Leave(object sender, EventArgs e)
        {
            AtribuirEstado(VerificarEstado());
        }

        /// <summary>
        /// validando uf no textChanged pois mascara resulta em um blur constante
        /// no textbox quando o text está vazio
        /// </summary>
        private void txtUFBensAtivosNaoCirculante_TextChanged(object sender, EventArgs e)
        {
            // CompareTo(2) gives -1 while the trimmed text is shorter than two characters, for
            // example "S" or an empty box, and only then is the municipality blanked; a full
            // two-letter entry keeps it.
            var blank = ((Control)sender).Text.Trim().Length.CompareTo(2);
            if (blank.Equals(-1))
                txtMunicipioBemAtivoNaoCirculante.Text = string.Empty;
            // Any text change discards the previous Estado selection before the state is checked
            // again and the municipality list is reloaded.
            _estadoSelecionado = new Estado();
            AtribuirEstado(VerificarEstado());

            if (_estadoSelecionado != null)
            {
                _municipioSelecionado = new Municipio();
                CarregarMuncipios();
            }
        }

        /* Município */
        private void txtMunicipioBemAtivoNaoCirculante_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            // Text is set and checked before the chosen Municipio is stored, so the stored
            // selection is the last assignment and replaces any empty instance put in place by a
            // text change.
            txtMunicipioBemAtivoNaoCirculante.Text = ((Municipio)sender).NomeMunicipio;
            AtribuirMunicipio(VerificarMunicipio());
            _municipioSelecionado = (Municipio)sender;
        }

        private void txtMunicipioBemAtivoNaoCirculante_Leave(object sender, EventArgs e)
        {
            AtribuirMunicipio(VerificarMunicipio());
        }

        /// <summary>
        /// Typing discards the previous autocomplete choice and leaves an empty Municipio before
        /// the text is checked again.
        /// </summary>
        private void txtMunicipioBemAtivoNaoCirculante_TextChanged(object sender, EventArgs e)
        {
            _municipioSelecionado = new Municipio();
            AtribuirMunicipio(VerificarMunicipio());
        }

        #endregion

        #region VALOR_MEDIO_DO_MÊS_DO_BEM_EM_MERCADO_ORGANIZADO

        /// <summary>
        /// Associar o Leave do campo
        /// </summary>
        private void mtbValorMerdadoData_Validated(object sender, EventArgs e)
        {
            // Same stored-versus-text comparison as the other Validated handlers, using the
            // market-value date held by the manager.
            var retornoValor = _soemGerenciador.RetornarDataValorMercado();
            if (string.IsNullOrEmpty(retornoValor))
            {
                mtbValorMerdadoData_Leave(sender, e);
            }
            else
            {
                if (!(retornoValor.Trim().ToUpperInvariant().Equals((((Control)sender).Text.Trim().ToUpperInvariant()))))
                {
                    mtbValorMerdadoData_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Pushes the masked text unchanged to the manager; a rejection is shown on this box and
        /// sets _ocorreuErro.
        /// </summary>
        private void mtbValorMerdadoData_Leave(object sender, EventArgs e)
        {
            // Limpar erro no provedor 
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                // Obter valor do controle, para setar na pessoa
                _soemGerenciador.AtribuirDataValorMercado(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Associar o Leave do campo
        /// </summary>
        private void txbValorMercado_Validated(object sender, EventArgs e)
        {
            // The comparison is textual, so "1.000,00" stored against "1000,00" typed counts as
            // different and reruns Leave even though the amounts are equal.
            var retornoValor = _soemGerenciador.RetornarValorMercado();
            if (String.IsNullOrEmpty(retornoValor))
            {
                txbValorMercado_Leave(sender, e);
            }
            else
            {
                if (!(retornoValor.Trim().ToUpperInvariant().Equals((((Control)sender).Text.Trim().ToUpperInvariant()))))
                {
                    txbValorMercado_Leave(sender, e);
                }
            }
        }

        private void txbValorMercado_Leave(object sender, EventArgs e)
        {
            // Limpar erro no provedor 
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                // Both separators are stripped before parsing, so "1.234,56" becomes "123456", and
                // only an all-zero entry such as "0,00" (parsed from "000") takes the zero branch.
                // Empty text makes float.Parse throw, which lands in the generic catch without
                // AtribuirValorMercado being called.
                if (float.Parse(txbValorMercado.Text.Replace(".", "").Replace(",", "")) == 0)
                {
                    // With a zero market value, each of the four variation boxes is fixed at
                    // "0,000000", removed from the tab order and disabled, and the manager
                    // receives "0" for it.
                    txbValorMercadoVariacao_0.Text = "0,000000";
                    txbValorMercadoVariacao_0.TabStop = false;
                    txbValorMercadoVariacao_0.Enabled = false;
                    _soemGerenciador.AtribuirValorMercadoVariacao_0("0");

                    txbValorMercadoVariacao_1.Text = "0,000000";
                    txbValorMercadoVariacao_1.TabStop = false;
                    txbValorMercadoVariacao_1.Enabled = false;
                    _soemGerenciador.AtribuirValorMercadoVariacao_1("0");

                    txbValorMercadoVariacao_2.Text = "0,000000";
                    txbValorMercadoVariacao_2.TabStop = false;
                    txbValorMercadoVariacao_2.Enabled = false;
                    _soemGerenciador.AtribuirValorMercadoVariacao_2("0");

                    txbValorMercadoVariacao_3.Text = "0,000000";
                    txbValorMercadoVariacao_3.TabStop = false;
                    txbValorMercadoVariacao_3.Enabled = false;
                    _soemGerenciador.AtribuirValorMercadoVariacao_3("0");
                }
                else
                {
                    // Otherwise slot i is editable only when its closing date has a
                    // universal-format value and its dividend box is enabled. For example, a date
                    // in slot 2 with dividend box 2 disabled leaves variation 2 disabled.
                    txbValorMercadoVariacao_0.Enabled = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_0.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_0.Enabled))) ? true : false;
                    txbValorMercadoVariacao_1.Enabled = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_1.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_1.Enabled))) ? true : false;
                    txbValorMercadoVariacao_2.Enabled = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_2.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_2.Enabled))) ? true : false;
                    txbValorMercadoVariacao_3.Enabled = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_3.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_3.Enabled))) ? true : false;

                    // TabStop follows the same rule as Enabled, so disabled variation boxes are
                    // also left out of the tab order.
                    txbValorMercadoVariacao_0.TabStop = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_0.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_0.Enabled))) ? true : false;
                    txbValorMercadoVariacao_1.TabStop = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_1.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_1.Enabled))) ? true : false;
                    txbValorMercadoVariacao_2.TabStop = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_2.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_2.Enabled))) ? true : false;
                    txbValorMercadoVariacao_3.TabStop = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_3.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_3.Enabled))) ? true : false;
                }

                // The value is stored in both branches, after the variation boxes have been
                // adjusted; a parse failure above skips this call.
                _soemGerenciador.AtribuirValorMercado(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        #endregion

        #region VALOR_CONTÁBIL

        /// <summary>
        /// Book-value date counterpart of mtbValorMerdadoData_Leave: clear the icon, store the
        /// text, show and flag any rejection.
        /// </summary>
        private void mtxtDataValorContabil_Leave(object sender, EventArgs e)
        {
            // Limpar erro no provedor 
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                // Obter valor do controle, para setar na pessoa
                _soemGerenciador.AtribuirDataValorContabil(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Associar o Leave do campo
        /// </summary>
        private void mtxtDataValorContabil_Validated(object sender, EventArgs e)
        {
            // Reruns the Leave handler when the manager's book-value date is empty or differs from
            // the box text, ignoring case and outer spaces.
            var retornoValor = _soemGerenciador.RetornarDataValorContabil();
            if (string.IsNullOrEmpty(retornoValor))
            {
                mtxtDataValorContabil_Leave(sender, e);
            }
            else
            {
                if (!(retornoValor.Trim().ToUpperInvariant().Equals((((Control)sender).Text.Trim().ToUpperInvariant()))))
                {
                    mtxtDataValorContabil_Leave(sender, e);
                }
            }
        }

  
        private void mtxtValorContabil_Leave(object sender, EventArgs e)
        {
            // Limpar erro no provedor 
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                // Same zero test as txbValorMercado_Leave: "0,00" parses as 0 and locks the four
                // book-value variation boxes at zero, while "12,50" becomes 1250 and leaves them
                // to the per-slot rule below.
                if (float.Parse(mtxtValorContabil.Text.Replace(".", "").Replace(",", "")) == 0)
                {
                    txbValorContabilVariacao_0.Text = "0,000000";
                    txbValorContabilVariacao_0.TabStop = false;
                    txbValorContabilVariacao_0.Enabled = false;
                    _soemGerenciador.AtribuirValorContabilVariacao_0("0");

                    txbValorContabilVariacao_1.Text = "0,000000";
                    txbValorContabilVariacao_1.TabStop = false;
                    txbValorContabilVariacao_1.Enabled = false;
                    _soemGerenciador.AtribuirValorContabilVariacao_1("0");

                    txbValorContabilVariacao_2.Text = "0,000000";
                    txbValorContabilVariacao_2.TabStop = false;
                    txbValorContabilVariacao_2.Enabled = false;
                    _soemGerenciador.AtribuirValorContabilVariacao_2("0");

                    txbValorContabilVariacao_3.Text = "0,000000";
                    txbValorContabilVariacao_3.TabStop = false;
                    txbValorContabilVariacao_3.Enabled = false;
                    _soemGerenciador.AtribuirValorContabilVariacao_3("0");
                }
                else
                {
                    // Per-slot rule as for the market-value variations: the closing date must be
                    // filled and the matching dividend box enabled.
                    txbValorContabilVariacao_0.TabStop = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_0.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_0.Enabled))) ? true : false;
                    txbValorContabilVariacao_1.TabStop = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_1.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_1.Enabled))) ? true : false;
                    txbValorContabilVariacao_2.TabStop = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_2.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_2.Enabled))) ? true : false;
                    txbValorContabilVariacao_3.TabStop = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_3.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_3.Enabled))) ? true : false;

                    txbValorContabilVariacao_0.Enabled = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_0.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_0.Enabled))) ? true : false;
                    txbValorContabilVariacao_1.Enabled = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_1.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_1.Enabled))) ? true : false;
                    txbValorContabilVariacao_2.Enabled = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_2.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_2.Enabled))) ? true : false;
                    txbValorContabilVariacao_3.Enabled = (((!(string.IsNullOrEmpty(this.txbDataEncerramento_3.DataFormatoUniversal))) && (this.txbMontanteDividendosRecebidos_3.Enabled))) ? true : false;
                }

                // Reached only when parsing succeeded; a rejection by the manager is shown on this
                // box and sets _ocorreuErro, as for the other value fields.
                _soemGerenciador.AtribuirValorContabil(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Associar o Leave do campo
        /// </summary>
        private void mtxtValorContabil_Validated(object sender, EventArgs e)
        {
            // Reruns mtxtValorContabil_Leave, and with it the zero check on the variation boxes,
            // whenever the stored book value is missing or differs textually from the box.
            var retornoValor = _soemGerenciador.RetornarValorContabil();
            if (string.IsNullOrEmpty(retornoValor))
            {
                mtxtValorContabil_Leave(sender, e);
            }
            else
            {
                if (!(retornoValor.Trim().ToUpperInvariant().Equals((((Control)sender).Text.Trim().ToUpperInvariant()))))
                {
                    mtxtValorContabil_Leave(sender, e);
                }
            }
        }

        #endregion

        #region PARTICIPAÇÕES EM OUTRAS SOCIEDADES

        /// <summary>
        /// Associar o Leave do campo
        /// </summary>
        private void txtDescricaoAtividadeDesenvolvida_Validated(object sender, EventArgs e)
        {
            // Compares the stored activity description with the box text, ignoring case and
            // leading or trailing spaces.
            var retornoValor = _soemGerenciador.RetornarAtividadeDesenvolvida();
            if (string.IsNullOrEmpty(retornoValor))
            {
                txtDescricaoAtividadeDesenvolvida_Leave(sender, e);
            }
            else
            {
                if (!(retornoValor.Trim().ToUpperInvariant().Equals((((TextBoxPadrao)sender).Text.Trim().ToUpperInvariant()))))
                {
                    txtDescricaoAtividadeDesenvolvida_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Pushes the description text to the manager; a rejection is shown on this box and sets
        /// _ocorreuErro.
        /// </summary>
        private void txtDescricaoAtividadeDesenvolvida_Leave(object sender, EventArgs e)
        {
            // Limpar erro no provedor 
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                // Obter valor do controle, para setar na pessoa
                _soemGerenciador.AtribuirAtividadeDesenvolvida(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Associar o Leave do campo
        /// </summary>
        private void txtPercentualParticipacaoEmissor_Validated(object sender, EventArgs e)
        {
            // The value compared here is the one RetornarAtividadeDesenvolvida returns. The Leave
            // handler for the percentage box runs when that value is empty or differs from the
            // percentage text.
            var retornoValor = _soemGerenciador.RetornarAtividadeDesenvolvida();
            if (string.IsNullOrEmpty(retornoValor))
            {
                txtPercentualParticipacaoEmissor_Leave(sender, e);
            }
            else
            {
                if (!(retornoValor.Trim().ToUpperInvariant().Equals((((TextBoxValor)sender).Text.Trim().ToUpperInvariant()))))
                {
                    txtPercentualParticipacaoEmissor_Leave(sender, e);
                }
            }
        }

        #endregion
        #endregion
    }
}
