#region Incio Cabealho da Classe

/*
	Nome............: FormularioTransacoesPartesRelacionadasNovo
	Descrio.......: Tela de cadastro de dados de transaes com partes relacionada
	MVC.............: Atua como camada de visualizao (View)
*/

#endregion Incio Cabealho da Classe

#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Controls;

#endregion Using Directives

namespace Torvazo.Formularios.Apresentacao.Formularios
{
	public partial class FormularioTransacoesPartesRelacionadasNovo : FormularioBase, IFormulario
    {

        #region Construtor e Propriedades

        /// <summary>
        /// Subscribes to the static IdiomaAlterado event so that a language change re-runs
        /// ConfigurarApresentacao. That method reads _documento, which is only assigned in Load.
        /// </summary>
        public FormularioTransacoesPartesRelacionadasNovo()
        {
            InitializeComponent();
            LiteralGerenciador.IdiomaAlterado += new LiteralGerenciador.AlteracaoIdioma(LiteralGerenciador_IdiomaAlterado);            
        }

        /// <summary>
        /// Starts as the MDI parent's DocumentoSelecionado, and Load then replaces it with the
        /// gerenciador's own Documento. Its type code, versions, sequence number and
        /// ProtocoloEntrega are read by the labels, the scale text, new items and
        /// DesabilitarCamposDocumentoEntregue.
        /// </summary>
        private Documento _documento;
        private Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }
        
        /// <summary>
        /// Created in Load from the document's sequence number. It owns the item list, the change
        /// flag, per-field validation and persistence, so nearly every member here needs Load to
        /// have run first.
        /// </summary>
        private TransacaoComParteRelacionadaNovoGerenciador _gerenciador;
        private TransacaoComParteRelacionadaNovoGerenciador Gerenciador
        {
            get { return _gerenciador; }
            set { _gerenciador = value; }
        }

        /// <summary>
        /// Item whose values the fields show or will receive. NovoItem(true) swaps in a fresh
        /// instance, while CarregarCampos points it at an element of Lista, so SalvarOffLine's
        /// edits then land directly on that element.
        /// </summary>
        private TransacaoComParteRelacionada _entidadeAtual = new TransacaoComParteRelacionada();
        private TransacaoComParteRelacionada EntidadeAtual
        {
            get { return _entidadeAtual; }
            set { _entidadeAtual = value; }
        }

        /// <summary>
        /// Has no field of its own: both accessors go through Gerenciador.ListaEntidade, so using
        /// it before Load creates the gerenciador throws. Grid row i is built from element i, which
        /// Excluir, CarregarCampos and SalvarOffLine rely on when they index it.
        /// </summary>
        private BindingList<TransacaoComParteRelacionada> Lista
        {
            get { return Gerenciador.ListaEntidade; }
            set { Gerenciador.ListaEntidade = value; }
        }

        /// <summary>
        /// Collects warnings, the default kind in TratarErrorOnLeave. Entries here show an error
        /// icon but are not counted by PossuiErros and are not cleared by VerificarErros.
        /// </summary>
        private Dictionary<Control, Exception> _alertas = new Dictionary<Control, Exception>();
        private Dictionary<Control, Exception> Alertas
        {
            get { return _alertas; }
            set { _alertas = value; }
        }

        /// <summary>
        /// Holds only failures recorded with TipodeExcecao.Erro. In this class that is the
        /// txtRelacao check, so it alone can stop SalvarOffLine.
        /// </summary>
        private Dictionary<Control, Exception> _erros = new Dictionary<Control, Exception>();
        private Dictionary<Control, Exception> Erros
        {
            get { return _erros; }
            set { _erros = value; }
        }

        /// <summary>
        /// True while Erros has any entry; VerificarErros returns it, and SalvarOffLine proceeds
        /// only when it is false.
        /// </summary>
        private Boolean PossuiErros
        {
            get
            {
                return (Erros.Count > 0);
            }
        }

        /// <summary>
        /// True when the fields describe an item not yet in Lista, so SalvarOffLine appends; false
        /// when they edit Lista[_linhaSelecionada].
        /// </summary>
        private Boolean _novoItem = true;
        /// <summary>
        /// Stays false until Shown; every guarded Leave handler returns at once before then,
        /// including when VerificarErros calls it.
        /// </summary>
        private Boolean _validarOnLeave = false;
        /// <summary>
        /// Index into Lista and the grid of the item being edited, -1 when none. Excluir removes at
        /// this index and SalvarOffLine overwrites at it.
        /// </summary>
        private Int32 _linhaSelecionada = -1;

        #endregion Construtor

        #region Mtodos da Interface IFormulario

        /// <summary>
        /// Persists the whole list through Gerenciador.Salvar and only then disables the save
        /// button, so after a failure the button stays enabled. Exceptions go back to the caller,
        /// bttSalvar_Click, which shows them.
        /// </summary>
        public void Salvar()
        {
            try
            {
                Gerenciador.ListaEntidade = Lista;
                Gerenciador.Salvar();
                bttSalvar.Enabled = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Removes the selected item, rebinds the grid and loads whichever row the grid now
        /// selects. When the list becomes empty the form falls back to a blank new item with no
        /// selection. Setting HouveAlteracao also re-enables the save button.
        /// </summary>
        public void Excluir()
        {
            Gerenciador.ExcluirItemLista(_linhaSelecionada);
            CarregarGrid();
            CarregarCampos(dtgLista.LinhaSelecionada);
            _linhaSelecionada = dtgLista.LinhaSelecionada;
            if (Lista.Count ==0){
                NovoItem(true);
                _linhaSelecionada = -1;
            }
            HouveAlteracao = true;
        }

        public void Limpar()
        {
            LimparCampos();
        }

        /// <summary>
        /// Runs the full validation pass; its result is discarded and only the error icons remain.
        /// </summary>
        public void Validar()
        {
            VerificarErros();
        }

        /// <summary>
        /// Backed by the gerenciador's flag; the setter also keeps the save button's Enabled state
        /// equal to the flag.
        /// </summary>
        public Boolean HouveAlteracao
        {
            get
            {
                return Gerenciador.HouveAlteracao;
            }
            set
            {
                Gerenciador.HouveAlteracao = value;
                bttSalvar.Enabled = value;
            }
        }
        #endregion Mtodos da Interface IFormulario

        #region DropDownLists

        #endregion DropDownLists

        #region Eventos

        protected void FormularioTransacoesPartesRelacionadas_Load(object sender, EventArgs e)
        {
            CarregarFormularioEventoLoad();
        }

        /// <summary>
        /// Every repaint re-runs the field-by-field comparison against EntidadeAtual.
        /// </summary>
        protected void FormularioTransacoesPartesRelacionadas_Paint(object sender, PaintEventArgs e)
        {
            VerificarSeHouveAlteracaoOffLine();
        }

        /// <summary>
        /// KeyPreview is on, so keys released in any child control also reach this handler.
        /// </summary>
        protected void FormularioTransacoesPartesRelacionadas_KeyUp(object sender, KeyEventArgs e)
        {
            VerificarSeHouveAlteracaoOffLine();
        }

        /// <summary>
        /// From here on, leaving a field validates it.
        /// </summary>
        private void FormularioTransacoesPartesRelacionadas_Shown(object sender, EventArgs e)
        {
            _validarOnLeave = true;
        }

        /// <summary>
        /// Shared by the three position radios, so it also runs when one of them is unchecked.
        /// Credor or Devedor clear and lock the free-text description; Outra, or no choice at all,
        /// unlocks it.
        /// </summary>
        private void rdbPosicaoContratualDoEmissor_Checked(object sender, EventArgs e)
        {
            if (rdbCredor.Checked || rdbDevedor.Checked)
            {
                txtEspecificar.Text = string.Empty;
                txtEspecificar.Enabled = false;
            }
            else
            {
                txtEspecificar.Enabled = true;
            }
        }
        
        /// <summary>
        /// Starts a new blank item; with the index at -1 and _novoItem true, the next grid save
        /// appends instead of overwriting.
        /// </summary>
        private void dtgLista_BotaoIncluirClick(object sender, EventArgs e)
        {
            NovoItem(true);
            _linhaSelecionada = -1;
        }
        
        private void dtgLista_BotaoExcluirClick(object sender, EventArgs e)
        {
            Excluir();
        }

        private void dtgLista_BotaoSalvarClick(object sender, EventArgs e)
        {
            SalvarOffLine();
        }

        /// <summary>
        /// Reads the grid's own selected index rather than the row in the event arguments.
        /// SalvarOffLine also calls this directly after appending.
        /// </summary>
        private void dtgLista_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            CarregarCampos(dtgLista.LinhaSelecionada);
            _linhaSelecionada = dtgLista.LinhaSelecionada;
        }

        /// <summary>
        /// e.RowIndex is -1 for a header click, which makes CarregarCampos clear the fields. After
        /// loading, DesabilitarCamposDocumentoEntregue receives the document's ProtocoloEntrega.
        /// </summary>
        private void dtgLista_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            CarregarCampos(e.RowIndex);
            _linhaSelecionada = e.RowIndex;
			DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }
        
        /// <summary>
        /// Nothing happens unless HouveAlteracao is set. VerificarErros only refreshes the icons
        /// here; what blocks the save is an item whose person name is empty. The MDI parent's
        /// progress bar advances before and after Salvar and after the success message. Any
        /// exception's message is looked up with LiteralTraduzida, so a message key comes out
        /// translated.
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            if (!HouveAlteracao) return;
            try
            {
				VerificarErros();
				foreach (TransacaoComParteRelacionada itemTransacao in Lista)
				{
					// Each item needs a person name; the first one without a name stops the whole
					// save before the status strip is switched on.
					if (string.IsNullOrEmpty(itemTransacao.PessoaCadastrada.NomePessoa))
						throw new Exception("Parte relacionada não preenchida.");
				}
				((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
				((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
				((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // Salvar disables the button only when it succeeds.
                this.Salvar();
				((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
				((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
				((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                // Replaces the in-memory list with what Gerenciador.Listar returns, then rebinds
                // the grid to it.
                Lista = _gerenciador.Listar();
                this.CarregarGrid();
            }
            catch (Exception ex)
            {
				// Also switches the status strip controls off again, whichever step failed.
				ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
				((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }
        #endregion Eventos      

        #region Mtodos

        /// <summary>
        /// Feeds the name box its suggestion source from ListarPessoas. This needs Gerenciador, so
        /// it runs from ConfiguracoesIniciais after Load creates it.
        /// </summary>
        private void ConfigurarAutoCompletes()
        {
            txtRazaoSocial.DataSourceAutoComplete = Gerenciador.ListarPessoas();
            txtRazaoSocial.IndexAutoComplete = 2;
            txtRazaoSocial.ColunasAutoComplete = new Int32[] { 0 };
            txtRazaoSocial.ExibeCabecalhoAutoComplete = false;
        }
        
        /// <summary>
        /// Eleven-digit CPF mask. Because TextMaskFormat is ExcludePromptAndLiterals, Text returns
        /// only the digits.
        /// </summary>
        private void rdbPessoaFisica_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbPessoaFisica.Checked)
                mtxtCpfCnpj.Mask = "000.000.000-00";
        }

        /// <summary>
        /// Fourteen-digit CNPJ mask, used while the legal-person radio is checked.
        /// </summary>
        private void rdbPessoaJuridica_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbPessoaJuridica.Checked)
                mtxtCpfCnpj.Mask = "00.000.000/0000-00";
        }

        /// <summary>
        /// Only rdbSim is wired, but it fires both when checked and when unchecked by choosing Não,
        /// so either answer re-applies the enable rules.
        /// </summary>
        private void rdbSim_CheckedChanged(object sender, EventArgs e)
        {
            ConfigurarSeEmprestimoDivida();
        }

        /// <summary>
        /// Reapplies the translated labels and the scale text in the newly chosen language.
        /// </summary>
        private void LiteralGerenciador_IdiomaAlterado() 
        {
            ConfigurarApresentacao();
        }

        /// <summary>
        /// The only handler that records its failure as TipodeExcecao.Erro, so an invalid relation
        /// text is what makes PossuiErros true.
        /// </summary>
        private void txtRelacao_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave)
                return;

            try
            {
                Gerenciador.ValidarRelacaoPastesEmissor(((Control)sender).Text);
                TratarErrorOnLeave((Control)sender, null);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex,TipodeExcecao.Erro);
            }
        }

        /// <summary>
        /// Here sender is the chosen Pessoa, not the text box. The type radios are set before the
        /// identification, so the mask already matches CPF or CNPJ when the digits are written.
        /// </summary>
        private void txtRazaoSocial_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            Pessoa pessoa = (Pessoa)sender;
            txtRazaoSocial.Text = pessoa.NomePessoa;
            rdbPessoaFisica.Checked = (pessoa.TipoPessoa == TipoPessoa.Fisica);
            rdbPessoaJuridica.Checked = (pessoa.TipoPessoa == TipoPessoa.Juridica);
            mtxtCpfCnpj.Text = pessoa.IdentificacaoPessoa;
        }

        /// <summary>
        /// Not guarded by _validarOnLeave, so it also runs during VerificarErros before Shown. It
        /// hands the name to the gerenciador and reports problems only through ProvedorErro,
        /// leaving Erros and Alertas untouched. ValorInvalidoExcecao messages are translated;
        /// others are shown as they are.
        /// </summary>
        private void txtRazaoSocial_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(((Control)sender), String.Empty);
            try
            {
                Gerenciador.AtribuirRazaoSocial(txtRazaoSocial.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(((Control)sender), LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(((Control)sender), ex.Message);
            }
        }

        /// <summary>
        /// The person type comes from the radios: the digits count as a CPF when Pessoa física is
        /// checked and as a CNPJ otherwise. Invalid-value errors show a translated icon, and any
        /// other exception goes to Alertas as a warning.
        /// </summary>
        private void mtxtCpfCnpj_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(((Control)sender), String.Empty);
            try
            {
                Gerenciador.AtribuirCpfCnpj(rdbPessoaFisica.Checked ? TipoPessoa.Fisica : TipoPessoa.Juridica, ((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(((Control)sender), LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        /// <summary>
        /// Emptying the name also empties the identification.
        /// </summary>
        private void txtRazaoSocial_TextChanged(object sender, EventArgs e)
        {
            if (((Control)sender).Text.Length.Equals(0))
                mtxtCpfCnpj.Text = string.Empty;
        }

        /// <summary>
        /// Repeats the Leave logic only when the gerenciador holds no name yet or holds a different
        /// one. The comparison ignores case and outer blanks, so " abc ltda " matches "ABC LTDA"
        /// and nothing is redone.
        /// </summary>
        private void txtRazaoSocial_Validated(object sender, EventArgs e)
        {
            String razaoSocialGerenciador = Gerenciador.RetornarRazaoSocial();
            if (string.IsNullOrEmpty(razaoSocialGerenciador))
                txtRazaoSocial_Leave(sender, e);
            else
            {
                if (!razaoSocialGerenciador.Trim().ToUpperInvariant().Equals(((TextBoxCustomizado)sender).Text.Trim().ToUpperInvariant()))
                    txtRazaoSocial_Leave(sender, e);
            }
        }

        /// <summary>
        /// Same rule for the identification: Leave is repeated when RetornarCnpj is empty or
        /// differs, ignoring case and outer blanks. The sender must be a MaskedTextBoxCpf for the
        /// cast to succeed.
        /// </summary>
        private void mtxtCpf_Validated(object sender, EventArgs e)
        {
            String cnpjGerenciador = Gerenciador.RetornarCnpj();
            if (string.IsNullOrEmpty(cnpjGerenciador))
                mtxtCpfCnpj_Leave(sender, e);
            else
            {
                if (!cnpjGerenciador.Trim().ToUpperInvariant().Equals(((MaskedTextBoxCpf)sender).Text.Trim().ToUpperInvariant()))
                    mtxtCpfCnpj_Leave(sender, e);                
            }
        }

        /// <summary>
        /// The date is validated from the text as the mask shows it; a failure is only a warning.
        /// </summary>
        private void mtxtDataTransacao_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave)
                return;

            try
            {
                Gerenciador.ValidarDataTransacao(((Control)sender).Text);
                TratarErrorOnLeave((Control)sender, null);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }
        
        private void txtObjeto_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave)
                return;

            try
            {
                Gerenciador.ValidarObjetoContrato(((Control)sender).Text);
                TratarErrorOnLeave((Control)sender, null);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        /// <summary>
        /// Amount failures are warnings, so they show an icon but do not stop SalvarOffLine, whose
        /// Convert.ToDecimal then parses the same text.
        /// </summary>
        private void mtxtMontante_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave)
                return;

            try
            {
                Gerenciador.ValidarValorMontanteEnvolvido(((Control)sender).Text);
                TratarErrorOnLeave((Control)sender, null);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        private void txtSaldo_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave)
                return;

            try
            {
                Gerenciador.ValidarSaldoExistente(((Control)sender).Text);
                TratarErrorOnLeave((Control)sender, null);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        private void mtxtInteresse_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave)
                return;

            try
            {
                Gerenciador.ValidarValorMontanteCorrespondenteInteresse(((Control)sender).Text);
                TratarErrorOnLeave((Control)sender, null);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        private void txtGarantia_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave)
                return;
            try
            {
                Gerenciador.ValidarGarantiasSegurosRelacionados(((Control)sender).Text);
                TratarErrorOnLeave((Control)sender, null);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        private void txtDuracao_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave)
                return;

            try
            {
                Gerenciador.ValidarDuracaoTransacao(((Control)sender).Text);
                TratarErrorOnLeave((Control)sender, null);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        private void txtRescisao_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave)
                return;

            try
            {
                Gerenciador.ValidarCondicaoRescisaoExtincao(((Control)sender).Text);
                TratarErrorOnLeave((Control)sender, null);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        /// <summary>
        /// Passes whether the transaction is a debt, so the nature text is checked against the
        /// Sim/Não answer.
        /// </summary>
        private void txtNatureza_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave)
                return;

            try
            {
                Gerenciador.ValidarNaturezaDosDebitos(rdbSim.Checked, ((Control)sender).Text);
                TratarErrorOnLeave((Control)sender, null);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }
        
        /// <summary>
        /// Also receives the Sim/Não answer. When Não is chosen, ConfigurarSeEmprestimoDivida has
        /// already reset the rate to zero and locked the box.
        /// </summary>
        private void mtxtTaxaJuros_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave)
                return;

            try
            {
                Gerenciador.ValidarValorTaxaJuros(rdbSim.Checked, ((Control)sender).Text);
                TratarErrorOnLeave((Control)sender, null);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }
        
        /// <summary>
        /// Receives whether Outra is checked, the only position for which the description box is
        /// enabled.
        /// </summary>
        private void txtEspecificar_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave)
                return;

            try
            {
                Gerenciador.ValidarDescricaoPosicaoContratualDoEmissor(rdbOutra.Checked, ((Control)sender).Text);
                TratarErrorOnLeave((Control)sender, null);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }
        
        /// <summary>
        /// Order matters here. The gerenciador needs the sequence number from the MDI parent's
        /// document, and its own Documento then replaces that one. Labels must be translated before
        /// ConfigurarGrid copies their texts into the column headers, and the columns exist only
        /// after CarregarGrid binds data. The form must be an MDI child of FormularioMdi for the
        /// cast.
        /// </summary>
        private void CarregarFormularioEventoLoad()
        {
            _documento = ((FormularioMdi)MdiParent).DocumentoSelecionado;
            _gerenciador = new TransacaoComParteRelacionadaNovoGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
            _documento = _gerenciador.Documento;
            _gerenciador.CarregamentoInicial = true;
            this.ConfiguracoesIniciais();
            this.CarregarGrid();
            this.ConfigurarGrid();
			DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Save starts disabled and is enabled once HouveAlteracao is set.
        /// </summary>
        private void ConfiguracoesIniciais()
        {
            this.KeyPreview = true;
            bttSalvar.Enabled = false;
            ConfigurarApresentacao();
            ConfigurarAutoCompletes();
        }

        /// <summary>
        /// Loads the titles for this document's type, literal version, field-group version and
        /// configured language, then relabels each listed control; controls not listed keep their
        /// designer text. It ends by refreshing the currency-scale label.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            IList<TituloGrupoQuadroCampo> titulos = grupoQuadroCampoGerenciador.ListarResources(_documento.CodigoTipoDocumento, (Int32)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            AtualizarLiteral(this.lblNomeParteRelacionada, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.lblRelacao, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.lblDataTransacao, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.lblObjeto, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.lblMontante, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.lblSaldo, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.lblInteresse, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.lblGarantia, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.lblDuracao, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.lblRescisao, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.grpTipoPessoa, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.rdbNao, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.rdbSim, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.lblNatureza, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.lblTaxaJuros, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.bttSalvar, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.grpPosicaoContratualDoEmissor, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.rdbCredor, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.rdbDevedor, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.rdbOutra, true, titulos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(this.lblEspecificar, true, titulos, _documento.CodigoTipoDocumento);
            ConfigurarScalas();
        }

        /// <summary>
        /// The label beside the amount shows whatever EscalaMoeda returns for this document's
        /// sequence number.
        /// </summary>
        private void ConfigurarScalas()
		{
			String scala = EscalaMoeda(Documento.NumeroSequencialDocumento);
			lblMoedaMontanteEnvolvido.Text = scala;
		}
		
        /// <summary>
        /// Keys are property names of the mirror rows built in CarregarGrid, and headers come from
        /// the already translated labels. Entidade and PessoaCadastrada hold the source item and
        /// its person, so they are hidden. The three numeric columns are right-aligned by name, so
        /// renaming a mirror property breaks these lines.
        /// </summary>
        private void ConfigurarGrid()
        {
			Dictionary<String, String> configuracoesColunas = new Dictionary<String, String>();
            configuracoesColunas.Add("NomePessoaRelacionada", this.lblNomeParteRelacionada.Text);
            configuracoesColunas.Add("DataTransacao", this.lblDataTransacao.Text);
            configuracoesColunas.Add("ObjetoContratado", this.lblObjeto.Text);
            configuracoesColunas.Add("MontanteEnvolvidoNegocio", this.lblMontante.Text);
            configuracoesColunas.Add("SaldoExistente", this.lblSaldo.Text);
            configuracoesColunas.Add("MontanteCorrespondente", this.lblInteresse.Text);
            configuracoesColunas.Add("GarantiasSegurosRelacionados", this.lblGarantia.Text);
            configuracoesColunas.Add("TalRelacaoEUmEmprestimoOuOutroTipoDeDivida", this.grpTipoPessoa.Text);
            configuracoesColunas.Add("TaxaJurosCobrada", this.lblTaxaJuros.Text);
            configuracoesColunas.Add("PosicaoContratualDoEmissor", this.grpPosicaoContratualDoEmissor.Text);
            configuracoesColunas.Add("Especificar", "Descrição Posição Contratual do Emissor");

            dtgLista.NomearColunas(configuracoesColunas);

            Dictionary<String, Boolean> configuracoesVisibilidade = new Dictionary<String, Boolean>();
            configuracoesVisibilidade.Add("Entidade", false);
            configuracoesVisibilidade.Add("PessoaCadastrada", false);
            
            dtgLista.AjustarVisibilidadeColunas(configuracoesVisibilidade);

            dtgLista.DataGridView.Columns["MontanteEnvolvidoNegocio"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dtgLista.DataGridView.Columns["SaldoExistente"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dtgLista.DataGridView.Columns["TaxaJurosCobrada"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        
        /// <summary>
        /// Reads the new-item flag; the overload taking a Boolean writes it.
        /// </summary>
        private Boolean NovoItem()
        {
            return _novoItem;
        }

        /// <summary>
        /// Setting true also creates a fresh EntidadeAtual and clears the fields. Setting false
        /// only changes the flag, as CarregarCampos does before filling the fields.
        /// </summary>
        private void NovoItem(Boolean value)
        {
            _novoItem = value;
            if (value)
            {
                EntidadeAtual = new TransacaoComParteRelacionada();
                LimparCampos();
                VerificarSeHouveAlteracaoOffLine();
            }
        }

        /// <summary>
        /// Builds one display row per item, in list order, so grid row i always maps to Lista[i].
        /// It loads the list from the gerenciador only when none is held yet.
        /// </summary>
        private void CarregarGrid()
        {
            if (Lista == null)
            {
                Lista = this.Gerenciador.Listar();
            }
            BindingList<TransacaoComParteRelacionadaEspelhoNovo> lista = new BindingList<TransacaoComParteRelacionadaEspelhoNovo>();
            foreach (var item in this.Lista)
            {                
                TransacaoComParteRelacionadaEspelhoNovo espelho = new TransacaoComParteRelacionadaEspelhoNovo();
                // MinValue marks a transaction with no date and shows as an empty cell.
                if (item.DataTnsa == DateTime.MinValue)
                {
                    espelho.DataTransacao = "";
                }
                else
                {
                    espelho.DataTransacao = item.DataTnsa.ToShortDateString();
                }
                espelho.GarantiasSegurosRelacionados = item.DescGarnSeguRelc;
                espelho.MontanteCorrespondente = item.ValMontItresePateRelc.ToString();
                // FormatarMilharesCampoNumerico groups thousands on the decimal's text form.
                espelho.MontanteEnvolvidoNegocio = Funcoes.FormatarMilharesCampoNumerico(item.ValMontEnvldoNeg.ToString());
                espelho.ObjetoContratado = item.DescObjtCotr;
                espelho.SaldoExistente = item.ValSaldExis;
                espelho.PessoaCadastrada = item.PessoaCadastrada;
                espelho.NomePessoaRelacionada = espelho.PessoaCadastrada.NomePessoa;
                // The debt flag is shown as Sim or Não.
                if (item.IndTnsaEDvda)
                {
                    espelho.TalRelacaoEUmEmprestimoOuOutroTipoDeDivida = "Sim";
                }
                else
                {
                    espelho.TalRelacaoEUmEmprestimoOuOutroTipoDeDivida = "Não";
                }
                espelho.TaxaJurosCobrada = Funcoes.FormatarMilharesCampoNumerico(item.FatTaxaJuro.ToString());
                
                // Maps the stored option code to its description from the domain list, which is
                // fetched again for each item. A code with no match, such as 0 for no choice,
                // leaves this column without a value.
                IList<DetalheDominio> posicaoContratual = _gerenciador.ListarPosicaoContratualDoEmissor();
                for (Int32 y = 0; y < posicaoContratual.Count; y++)
                {
                    if (posicaoContratual[y].Dominio.CodigoOpcao == item.CodigoOpcaoPosicao)
                    {
                        espelho.PosicaoContratualDoEmissor = posicaoContratual[y].DescricaoOpcaoDominio;
                    }
                }

                espelho.Especificar = item.DescOutraPosicaodoCretor;
                espelho.Entidade = item;
                lista.Add(espelho);
            }

            // After rebinding, the grid decides the selected row; when there is one, its item
            // becomes EntidadeAtual and the fields are refilled from it.
            dtgLista.DataGridDataSource = lista;
            _linhaSelecionada = dtgLista.LinhaSelecionada;
            if (dtgLista.LinhaSelecionada > -1)
            {
                EntidadeAtual = Lista[dtgLista.LinhaSelecionada];
                CarregarCampos();
            }
        }
        
        /// <summary>
        /// A negative index clears the fields but keeps EntidadeAtual and the new-item flag as they
        /// were.
        /// </summary>
        private void CarregarCampos(Int32 itemLista)
        {
            if (itemLista > -1)
            {
                EntidadeAtual = Lista[itemLista];
                CarregarCampos();
            }
            else
            {
                LimparCampos();
            }
        }

        /// <summary>
        /// NovoItem(false) runs first, so a following grid save overwrites this item instead of
        /// appending a copy.
        /// </summary>
        private void CarregarCampos()
        {
            if (EntidadeAtual != null)
            {
                NovoItem(false);
                txtRescisao.Text = EntidadeAtual.DescCondResc;
                txtDuracao.Text = EntidadeAtual.DescDuraTnsa;
                txtGarantia.Text = EntidadeAtual.DescGarnSeguRelc;
                txtSaldo.Text = EntidadeAtual.ValSaldExis;
                txtObjeto.Text = EntidadeAtual.DescObjtCotr;
                txtRazaoSocial.Text = EntidadeAtual.PessoaCadastrada.NomePessoa;
                rdbPessoaFisica.Checked = EntidadeAtual.PessoaCadastrada.TipoPessoa == TipoPessoa.Fisica ? true : false;
                rdbPessoaJuridica.Checked = rdbPessoaFisica.Checked ? false : true;
                mtxtCpfCnpj.Text = EntidadeAtual.PessoaCadastrada.IdentificacaoPessoa.Trim();
                txtRelacao.Text = EntidadeAtual.DescRelcPateRelcEmss;
                mtxtMontante.Text = EntidadeAtual.ValMontEnvldoNeg.ToString("0.00");
                mtxtInteresse.Text = EntidadeAtual.ValMontItresePateRelc;
                mtxtDataTransacao.Text = EntidadeAtual.DataTnsa.Equals(DateTime.MinValue) ? string.Empty : EntidadeAtual.DataTnsa.ToString("dd/MM/yyyy");
                // rdbSim is set before the nature and rate boxes because unchecking it clears
                // them; filling those boxes first would lose the loaded values.
                rdbSim.Checked = EntidadeAtual.IndTnsaEDvda;
                rdbNao.Checked = !rdbSim.Checked;
                txtNatureza.Text = EntidadeAtual.DescNatDebRazOprc;
                mtxtTaxaJuros.Text = EntidadeAtual.FatTaxaJuro.ToString("0.000000");
                // Codes 1, 2 and 3 select Credor, Devedor and Outra; any other code leaves all
                // three unchecked. The description is filled after them because checking Credor or
                // Devedor empties it.
                rdbCredor.Checked = EntidadeAtual.CodigoOpcaoPosicao == 1 ? true : false;
                rdbDevedor.Checked = EntidadeAtual.CodigoOpcaoPosicao == 2 ? true : false;
                rdbOutra.Checked = EntidadeAtual.CodigoOpcaoPosicao == 3 ? true : false;
                txtEspecificar.Text = NullToDefault(EntidadeAtual.DescOutraPosicaodoCretor).ToString();

                VerificarSeHouveAlteracaoOffLine();
            }
        }

        /// <summary>
        /// Returns true when errors block saving. It clears all icons and Erros, but not Alertas,
        /// then replays every field's Leave handler against its own control so each field shows its
        /// current verdict. Handlers guarded by _validarOnLeave do nothing before Shown.
        /// </summary>
        Boolean VerificarErros()
        {
            try
            {
                ProvedorErro.Clear();
                Erros.Clear();

                txtRazaoSocial_Leave(txtRazaoSocial, EventArgs.Empty);
                txtRelacao_Leave(txtRelacao, EventArgs.Empty);
                mtxtDataTransacao_Leave(mtxtDataTransacao, EventArgs.Empty);
                txtObjeto_Leave(txtObjeto, EventArgs.Empty);
                mtxtMontante_Leave(mtxtMontante, EventArgs.Empty);
                txtSaldo_Leave(txtSaldo, EventArgs.Empty);
                mtxtInteresse_Leave(mtxtInteresse, EventArgs.Empty);
                txtGarantia_Leave(txtGarantia, EventArgs.Empty);
                txtDuracao_Leave(txtDuracao, EventArgs.Empty);
                txtRescisao_Leave(txtRescisao, EventArgs.Empty);
                txtNatureza_Leave(txtNatureza, EventArgs.Empty);
                mtxtTaxaJuros_Leave(mtxtTaxaJuros, EventArgs.Empty);
                txtEspecificar_Leave(txtEspecificar, EventArgs.Empty);

                // When no position is chosen, a warning goes on the group box; as a warning it
                // does not change the return value.
                if (!rdbCredor.Checked && !rdbDevedor.Checked && !rdbOutra.Checked)
				{
					TratarErrorOnLeave(grpPosicaoContratualDoEmissor, new Exception("VALOR_INVALIDO"));
				}

                return PossuiErros;
            }
            catch
            {
                // An exception from a handler ends the pass early and returns whatever was
                // recorded so far.
                return PossuiErros;
            }
        }

        /// <summary>
        /// Resets every field to its empty default, with Sim selected. The person-type radios are
        /// left alone, so the identification mask stays as it was.
        /// </summary>
        private void LimparCampos()
        {
            ProvedorErro.Clear();
            txtRescisao.Text = string.Empty;
            txtDuracao.Text = string.Empty;
            txtGarantia.Text = string.Empty;
            txtSaldo.Text = string.Empty;
            txtObjeto.Text = string.Empty;
            txtRazaoSocial.Text = string.Empty;
            mtxtCpfCnpj.Text = string.Empty;
            txtRelacao.Text = string.Empty;
            mtxtMontante.Text = Convert.ToDecimal(0).ToString("0.00");
            mtxtInteresse.Text = string.Empty;
            mtxtDataTransacao.Text = string.Empty;
            rdbSim.Checked = true;
            rdbNao.Checked = false;
            txtNatureza.Text = string.Empty;
            mtxtTaxaJuros.Text = Convert.ToDecimal(0).ToString("0.000000");
            rdbCredor.Checked = false;
            rdbDevedor.Checked = false;
            rdbOutra.Checked = false;
            txtEspecificar.Text = string.Empty;
            // Unchecking all three position radios runs their handler with none checked, which
            // enables this box; disabling it here undoes that.
            txtEspecificar.Enabled = false;

            // With Sim now checked, this re-enables the nature and rate boxes.
            ConfigurarSeEmprestimoDivida();
        }
        
        /// <summary>
        /// Writes the fields into the current item and then into the grid, but only when
        /// VerificarErros reports no errors. A new item gets a fresh instance tied to the
        /// document's sequence number; an edit writes straight into the instance already held in
        /// Lista.
        /// </summary>
        private void SalvarOffLine()
        {
            if (!VerificarErros())
            {
                if (NovoItem())
                {
                    EntidadeAtual = new TransacaoComParteRelacionada();
                    EntidadeAtual.NumSeqDocm = Convert.ToInt32(Documento.NumeroSequencialDocumento);
                }
                EntidadeAtual.DescCondResc = txtRescisao.Text;
                EntidadeAtual.DescDuraTnsa = txtDuracao.Text;
                EntidadeAtual.DescGarnSeguRelc = txtGarantia.Text;
                EntidadeAtual.ValSaldExis = txtSaldo.Text;
                EntidadeAtual.DescObjtCotr = txtObjeto.Text;
                // A new Pessoa is built each time from the visible name, digits and type,
                // replacing any person object the item held.
                EntidadeAtual.PessoaCadastrada = new Pessoa();
                EntidadeAtual.PessoaCadastrada.NomePessoa = txtRazaoSocial.Text.Trim();
                EntidadeAtual.PessoaCadastrada.IdentificacaoPessoa = mtxtCpfCnpj.Text.Trim();
                EntidadeAtual.PessoaCadastrada.TipoPessoa = rdbPessoaFisica.Checked ? TipoPessoa.Fisica : TipoPessoa.Juridica;
                EntidadeAtual.DescRelcPateRelcEmss = txtRelacao.Text;
                // Convert.ToDecimal parses with the current culture; text it cannot parse throws
                // out of this method.
                EntidadeAtual.ValMontEnvldoNeg = Convert.ToDecimal(mtxtMontante.Text);
                EntidadeAtual.ValMontItresePateRelc = mtxtInteresse.Text;
                // When DataFormatoUniversal is empty the item keeps its previous DataTnsa, which
                // is MinValue for a new item.
                if (!String.IsNullOrEmpty(mtxtDataTransacao.DataFormatoUniversal))
                {
                    EntidadeAtual.DataTnsa = Convert.ToDateTime(mtxtDataTransacao.Text);
                }
                EntidadeAtual.IndTnsaEDvda = rdbSim.Checked;
                EntidadeAtual.DescNatDebRazOprc = txtNatureza.Text;
                EntidadeAtual.FatTaxaJuro = Convert.ToDecimal(mtxtTaxaJuros.Text);
                // The position code is written to two places: the domain object that the change
                // check reads, and CodigoOpcaoPosicao, which the grid and CarregarCampos read. A
                // value of 0 means no position was chosen.
                EntidadeAtual.CodPosicaoContratualdoEmissor.Dominio.CodigoOpcao = rdbCredor.Checked ? 1 : rdbDevedor.Checked ? 2 : rdbOutra.Checked ? 3 : 0;
                EntidadeAtual.CodigoOpcaoPosicao = rdbCredor.Checked ? 1 : rdbDevedor.Checked ? 2 : rdbOutra.Checked ? 3 : 0;
                EntidadeAtual.DescOutraPosicaodoCretor = txtEspecificar.Text;

                // A new item is appended, shown and selected as the last row. The row handler is
                // then called directly so the fields and the index follow it, and CarregarCampos
                // clears the new-item flag.
                if (NovoItem())
                {
                    Lista.Add(EntidadeAtual);
                    CarregarGrid();
                    dtgLista.SelecionarItem(Lista.Count - 1);
                    dtgLista_DataGridRowSelected(dtgLista, new DataGridViewRowStateChangedEventArgs(dtgLista.DataGridView.Rows[Lista.Count - 1], DataGridViewElementStates.Selected));
                    CarregarCampos();
                }
                else
                {
                    // An edit replaces the element at the selected index, which matches the grid
                    // row.
                    Lista[_linhaSelecionada] = EntidadeAtual;
                    VerificarSeHouveAlteracaoOffLine();
                    CarregarGrid();
                }
                _linhaSelecionada = dtgLista.LinhaSelecionada;
                // Marks unsaved changes, which enables the save button.
                HouveAlteracao = true;
            }
        }

        /// <summary>
        /// Compares each field with EntidadeAtual in a fixed order and stops testing at the first
        /// difference. Null and empty count as equal: a null DescCondResc against an empty box
        /// gives "" against "", so no change. Any exception, such as a partial date that
        /// Convert.ToDateTime cannot parse, is swallowed and the comparison simply stops.
        /// </summary>
        private void VerificarSeHouveAlteracaoOffLine()
        {
            Boolean houveAlteracao = false;
            if (EntidadeAtual != null)
            {
                try
                {
                    if (!houveAlteracao) houveAlteracao = NullToDefault(EntidadeAtual.DescCondResc).ToString() != txtRescisao.Text;
                    if (!houveAlteracao) houveAlteracao = NullToDefault(EntidadeAtual.DescDuraTnsa).ToString() != txtDuracao.Text;
                    if (!houveAlteracao) houveAlteracao = NullToDefault(EntidadeAtual.DescGarnSeguRelc).ToString() != txtGarantia.Text;
                    if (!houveAlteracao) houveAlteracao = NullToDefault(EntidadeAtual.ValSaldExis).ToString() != txtSaldo.Text;
                    if (!houveAlteracao) houveAlteracao = NullToDefault(EntidadeAtual.DescObjtCotr).ToString() != txtObjeto.Text;
                    if (!houveAlteracao) houveAlteracao = (NullToDefault(EntidadeAtual.PessoaCadastrada.NomePessoa) != txtRazaoSocial.Text);
                    if (!houveAlteracao) houveAlteracao = NullToDefault(EntidadeAtual.DescRelcPateRelcEmss).ToString() != txtRelacao.Text;
                    // An empty amount box counts as 0, so a stored 0 against an empty box is no
                    // change.
                    if (!houveAlteracao) houveAlteracao = EntidadeAtual.ValMontEnvldoNeg != Convert.ToDecimal(NullToDefault(mtxtMontante.Text, 0));
                    if (!houveAlteracao) houveAlteracao = (EntidadeAtual.ValMontItresePateRelc != NullToDefault(mtxtInteresse.Text));
                    // A date box holding only slashes and blanks counts as MinValue, the value of
                    // an undated item.
                    if (!houveAlteracao) houveAlteracao = EntidadeAtual.DataTnsa != ((String.IsNullOrEmpty(mtxtDataTransacao.Text.Replace("/", "").Trim())) ? DateTime.MinValue : Convert.ToDateTime(mtxtDataTransacao.Text));
                    if (!houveAlteracao) houveAlteracao = (EntidadeAtual.IndTnsaEDvda != rdbSim.Checked);
                    if (!houveAlteracao) houveAlteracao = NullToDefault(EntidadeAtual.DescNatDebRazOprc).ToString() != txtNatureza.Text;
                    if (!houveAlteracao) houveAlteracao = EntidadeAtual.FatTaxaJuro != Convert.ToDecimal(NullToDefault(mtxtTaxaJuros.Text, 0));
                    if (!houveAlteracao)
                    {
                        // Only codes 1 to 3 are checked; code 0 never counts as a change here.
                        switch (EntidadeAtual.CodPosicaoContratualdoEmissor.Dominio.CodigoOpcao)
                        {
                            case 1:
                                houveAlteracao = !rdbCredor.Checked;
                                break;
                            case 2:
                                houveAlteracao = !rdbDevedor.Checked;
                                break;
                            case 3:
                                houveAlteracao = !rdbOutra.Checked;
                                break;
                            default:
                                break;
                        }
                    }
                    if (!houveAlteracao)
                    {
                        // A null description is skipped rather than compared with the box.
                        if (EntidadeAtual.DescOutraPosicaodoCretor != null)
                            houveAlteracao = EntidadeAtual.DescOutraPosicaodoCretor != txtEspecificar.Text;
                    }



                }
                catch { }
            }
        }
	
		/// <summary>
		/// Records the failure as a warning, the default kind.
		/// </summary>
		private void TratarErrorOnLeave(Control controle, Exception ex)
		{
			TratarErrorOnLeave(controle, ex, TipodeExcecao.Aviso);
		}

		/// <summary>
		/// A null exception clears the control's icon and its Erros entry, while a warning already
		/// in Alertas stays. Otherwise the exception replaces any earlier one for the same control
		/// in Erros or Alertas, and the icon shows its message translated through LiteralTraduzida.
		/// </summary>
		private void TratarErrorOnLeave(Control controle, Exception ex, TipodeExcecao tipodeExcecao)
		{
			if (ex == null)
			{
				Erros.Remove(controle);
				ProvedorErro.SetError(controle, String.Empty);
			}
			else
			{			
				if (tipodeExcecao == TipodeExcecao.Erro)
				{
					if (Erros.ContainsKey(controle)) Erros.Remove(controle);
					Erros.Add(controle, ex);
				}
				else
				{
					if (Alertas.ContainsKey(controle)) Alertas.Remove(controle);
					Alertas.Add(controle, ex);
				}
				ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
		}

		/// <summary>
		/// Returns returnValue when valor is null or its text is empty, and valor itself otherwise.
		/// For example, NullToDefault("", 0) gives 0, which Convert.ToDecimal turns into 0.
		/// </summary>
		private Object NullToDefault(Object valor, Object returnValue)
		{
			if (valor == null)
				return returnValue;
			else if (valor.ToString() == string.Empty)
				return returnValue;
			else
				return valor;
		}
	
		/// <summary>
		/// Returns an empty string for null or empty text, and otherwise valor unchanged rather
		/// than its string form.
		/// </summary>
		private Object NullToDefault(Object valor)
		{
			if (valor == null)
				return NullToDefault(valor, string.Empty);
			else if (valor.ToString() == string.Empty)
				return NullToDefault(valor, string.Empty);
			else
				return valor;
		}

		/// <summary>
		/// Nature and rate can only be edited when the transaction is a debt. On Não they are
		/// cleared to empty and 0.000000, so locked boxes keep no stale values.
		/// </summary>
		private void ConfigurarSeEmprestimoDivida()
		{
			txtNatureza.Enabled = rdbSim.Checked;
			mtxtTaxaJuros.Enabled = rdbSim.Checked;

			if (!rdbSim.Checked)
			{
				txtNatureza.Text = string.Empty;
				mtxtTaxaJuros.Text = Convert.ToDecimal(0).ToString("0.000000");
			}

			VerificarSeHouveAlteracaoOffLine();
		}

		#endregion Mtodos

	}
}
