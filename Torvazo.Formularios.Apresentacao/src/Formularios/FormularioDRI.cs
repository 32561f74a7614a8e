/*
 * A Windows Forms MDI child that edits the document's list of entries, each holding a
 * responsibility type, a name, a CPF or CNPJ, start and end dates and addresses. Load takes the
 * document from the MDI parent and builds a manager keyed by its sequential number. It then fills
 * the captions, the type combo, the grid and the address control, in that order. Leave handlers
 * push each field to the manager and raise change flags. Grid buttons write the fields into a new
 * or selected row of a BindingList and into the manager's list. Salvar persists through the
 * manager and reloads the grid.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Controls;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class FormularioDRI : FormularioBase, Interface.IFormulario
    {
        #region atributos

        private TabControl _tabControl;
        private TabPage _tabPage;
        /// <summary>
        /// Number given to the next row that has not been stored yet. It starts at -1 and is
        /// decremented after each use, so new rows get -1, -2, -3 and never collide with each
        /// other.
        /// </summary>
        private int _numDireRelcIvnsTemp = -1;
        /// <summary>
        /// Caption for message boxes. It is read from the translated literals in Load, so it is
        /// null until Load runs.
        /// </summary>
        private string _tituloJanemaMensagem;
        /// <summary>
        /// Rows shown in the grid. It is built over iListEntidadeEspelhoDRI, and a BindingList
        /// built from an IList wraps that list, so an index into either one reaches the same row.
        /// </summary>
        private BindingList<EntidadeEspelhoDRI> _bindingListEntidadeEspelhoDRIAdicionar = null;
        private IList<EntidadeEspelhoDRI> iListEntidadeEspelhoDRI = null;
        /// <summary>
        /// True until PerguntarAlteracaoPessoaAuditor first finds an existing person. After that
        /// the question is not asked again while the form is open, whatever the answer was.
        /// </summary>
        private bool _exibirMensagemAlteracaoPessoa = true;
        /// <summary>
        /// Result of the last attempt to validate or apply the fields. Callers read it right after
        /// SalvarNoGrid or bttInlcluir_Click to decide whether to go on.
        /// </summary>
        private bool _achouErroAdicionandoNaLista = false;
        /// <summary>
        /// Raised by the field Leave handlers and by a delete. While it is true, Salvar first
        /// writes the fields into the grid before persisting.
        /// </summary>
        private bool _houveAlteracaoNaTela = false;
        /// <summary>
        /// Raised by the field Leave handlers and cleared whenever a row is loaded into the fields
        /// or applied. bttSalvar_Click uses it to run the grid save before persisting.
        /// </summary>
        private bool _houveAlteracaoNoGrid = false;
        /// <summary>
        /// Backs HouveAlteracao and stays true from the first grid change until Salvar stores it.
        /// </summary>
        private bool _faltaSavar = false;
        /// <summary>
        /// Validation result of the date Leave handlers and of VerificarErrosInclusao.
        /// VerificarErrosInclusao and bttSalvar_Click reset it before each check.
        /// </summary>
        private bool _erro = false;
        /// <summary>
        /// Row currently loaded into the fields. CarregaCampos reads it only when
        /// _linhaSelecionadaGrid is not negative.
        /// </summary>
        private EntidadeEspelhoDRI _entidadeEspelhoDRI = null;
        /// <summary>
        /// Addresses from the last RecuperarEnderecos event of the address control. They are handed
        /// to the manager whenever the fields are applied.
        /// </summary>
        private IList<EnderecoDiretorRelacaoInvestidor> _enderecosDiretorRelacaoInvestidor = null;
        /// <summary>
        /// Address type code passed to the address control in ConfiguraEndereco.
        /// </summary>
        private const int _codigoTipoEndereco = 2;
        /// <summary>
        /// Responsibility option code that clears and disables the person fields and drops the
        /// addresses, in cmbTipo_SelectedIndexChanged and CarregaCampos.
        /// </summary>
        private const int _codigoTabelaDominio = 9;
        private Documento _documento;
        private DiretorRelacaoInvestidorPessoaEquiparadaGerenciador _diretorRelacaoInvestidorPessoaEquiparadaGerenciador;
        private Pessoa _pessoa = new Pessoa();
        /// <summary>
        /// Stored number of the row being edited. Zero means a new entry, and then the temporary
        /// number is used instead.
        /// </summary>
        private int _numDireRelcIvns = 0;
        /// <summary>
        /// Grid index of the row being edited. -1 means that applying the fields appends a new row.
        /// </summary>
        private int _linhaSelecionadaGrid = -1;
        private bool _documentoEntregue = false;

        private IContainer components = null;
        private MetroLabel lblData;
        private MetroLabel lblCPF;
        private MetroLabel lblNome;
        private ComboBoxPadrao cmbTipo;
        private MetroLabel lblTipo;
        private MaskedTextBoxCpf txtCPF;
        private MaskedTextBoxData txtData;
        private TextBoxCustomizado txtNome;
        private ButtonPadrao bttSalvar;
        private FormularioEndereco objEndereco;
        private GridViewCustomizado dgvCustomizadoDRI;
        private MaskedTextBoxCnpj mtxtCnpj;
        private GroupBox grpTipoPessoa;
        private MetroRadioButton rdbPessoaFisica;
        private MetroRadioButton rdbPessoaJuridica;
        private MaskedTextBoxData mtxtDataFim;
        private MetroLabel lblDataFim;

        #endregion

        #region Propriedades

        public TabControl TabControl
        {
            get { return _tabControl; }
            set { _tabControl = value; }
        }

        public TabPage TabPage
        {
            get { return _tabPage; }
            set { _tabPage = value; }
        }

        #endregion

        #region Construtores

        public FormularioDRI()
        {
            // The address list starts empty, so applying the fields before the address control has
            // reported any addresses hands the manager an empty list.
            InitializeComponent();
            // Created after InitializeComponent. Handlers wired there do not run until the form
            // loads, so none of them sees a null list.
            _enderecosDiretorRelacaoInvestidor = new List<EnderecoDiretorRelacaoInvestidor>();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Clears the person and address for the vacant type while keeping the chosen type, the
        /// dates and the number of the row being edited. The current type code is sent to the
        /// manager again before the manager's person is cleared.
        /// </summary>
        private void LimparCamposCargoVago()
        {
            cmbTipo_Leave(cmbTipo, EventArgs.Empty);
            txtNome.Text = "";
            txtCPF.Text = "";
            objEndereco.Limpar();
            _pessoa = new Pessoa();
            _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.LimparPessoa();
            _achouErroAdicionandoNaLista = false;
            cmbTipo.Focus();
            // Runs the version rule to re-enable the fields. cmbTipo_SelectedIndexChanged then
            // disables the person fields again right after this returns.
            HabilitarDesabilitarCamposVersaoAnterior(true);
        }

        /// <summary>
        /// Returns the form to new-entry mode: first type, empty fields, no selected row, number 0
        /// and a fresh person in both the form and the manager. Errors are shown through the
        /// translated error literal.
        /// </summary>
        private void LimparCampos()
        {
            try
            {
                // Guard for an empty combo. Setting SelectedIndex raises
                // cmbTipo_SelectedIndexChanged, which may clear and disable the person fields,
                // depending on the first option's code.
                if (cmbTipo.Items.Count > 0)
                    cmbTipo.SelectedIndex = 0;

                // Sends the code of the type now selected to the manager, because setting the
                // index does not pass it on by itself.
                cmbTipo_Leave(cmbTipo, EventArgs.Empty);
                txtNome.Text = "";
                txtCPF.Text = "";
                txtData.Text = "";
                mtxtDataFim.Text = "";
                objEndereco.Limpar();
                _linhaSelecionadaGrid = -1;
                _numDireRelcIvns = 0;
                _pessoa = new Pessoa();
                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.LimparPessoa();
                _achouErroAdicionandoNaLista = false;
                cmbTipo.Focus();
                // Dropping the loaded row here means CarregaCampos cannot reload stale data until
                // a new row is selected.
                _entidadeEspelhoDRI = null;
                HabilitarDesabilitarCamposVersaoAnterior(true);
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral,
                    LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        /// <summary>
        /// Applies the fields to the grid. It appends a row when none is selected and otherwise
        /// overwrites the selected row. It then hands the addresses to the manager and adds or
        /// updates its entry. Any error sets _achouErroAdicionandoNaLista; errors other than the
        /// address block's are also shown.
        /// </summary>
        private void SalvarNoGrid()
        {
            _achouErroAdicionandoNaLista = false;
            try
            {
                // The address control validates first. If it throws, the message is attached to
                // the control and the grid and the manager's list stay unchanged.
                objEndereco.Salvar();
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(objEndereco, ex.Message);
                _achouErroAdicionandoNaLista = true;
            }
            if (!_achouErroAdicionandoNaLista)
            {
                try
                {
                    // The selected combo item supplies the responsibility description that the
                    // grid shows.
                    DetalheDominio itemSelecionado = (DetalheDominio) cmbTipo.SelectedItem;

                    // No selected row, so a new row is built and appended to the grid's list.
                    if (_linhaSelecionadaGrid < 0)
                    {
                        EntidadeEspelhoDRI entidadeEspelhoDRI = new EntidadeEspelhoDRI();
                        if (rdbPessoaFisica.Checked)
                        {
                            // The CPF column holds the formatted identification for both a CPF and
                            // a CNPJ, while the person receives the unformatted text of the
                            // visible masked box.
                            entidadeEspelhoDRI.CPF = Funcoes.FormataCpfCnpj(txtCPF.Text);
                            entidadeEspelhoDRI.DRI.Pessoa.IdentificacaoPessoa = txtCPF.Text;
                        }
                        else
                        {
                            entidadeEspelhoDRI.CPF = Funcoes.FormataCpfCnpj(mtxtCnpj.Text);
                            entidadeEspelhoDRI.DRI.Pessoa.IdentificacaoPessoa = mtxtCnpj.Text;
                        }
                        // An empty date mask trims to "/  /". A new row then leaves its date at
                        // the entity's default instead of storing the mask text.
                        if (txtData.Text.Trim() != "/  /")
                        {
                            entidadeEspelhoDRI.DataInicio = txtData.Text;
                        }
                        
                        if (mtxtDataFim.Text.Trim() != "/  /")
                        {
                            entidadeEspelhoDRI.DataFim = mtxtDataFim.Text;
                        }

                        entidadeEspelhoDRI.Nome = txtNome.Text.Trim();
                        entidadeEspelhoDRI.DRI.Pessoa.NomePessoa = txtNome.Text.Trim();
                        entidadeEspelhoDRI.TipoResponsavel = itemSelecionado.DescricaoOpcaoDominio;
                        if (rdbPessoaFisica.Checked)
                        {
                            entidadeEspelhoDRI.DRI.Pessoa.TipoPessoa = TipoPessoa.Fisica;
                        }
                        else
                        {
                            entidadeEspelhoDRI.DRI.Pessoa.TipoPessoa = TipoPessoa.Juridica;
                        }
                        // The row and the manager receive the same temporary number, and only then
                        // is the counter decremented. Example: the first new row gets -1 and the
                        // counter becomes -2 for the next one.
                        entidadeEspelhoDRI.DRI.NumeroDiretorRelacaoInvestidor = _numDireRelcIvnsTemp;
                        // Stamping the row with the document's reference date and version lets
                        // CarregaCampos later decide whether the row may still be edited.
                        // Convert.ToInt16 throws when the version does not fit a short, and that
                        // lands in the catch below.
                        entidadeEspelhoDRI.DRI.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                        entidadeEspelhoDRI.DRI.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
                        _bindingListEntidadeEspelhoDRIAdicionar.Add(entidadeEspelhoDRI);
                        _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirNumeroDiretorRelacaoInvestidor(
                            _numDireRelcIvnsTemp);
                        //decrementa
                        _numDireRelcIvnsTemp--;
                    }
                    else
                    {
                        // A selected row is overwritten in place. The person type follows the
                        // radio button, and the identification comes from the box that radio
                        // shows.
                        if (rdbPessoaFisica.Checked)
                        {
                            _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid].CPF =
                                Funcoes.FormataCpfCnpj(txtCPF.Text);
                            _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid].DRI.Pessoa.IdentificacaoPessoa = txtCPF.Text;
                            _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid].DRI.Pessoa.TipoPessoa = TipoPessoa.Fisica;
                        }
                        else
                        {
                            _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid].CPF =
                                Funcoes.FormataCpfCnpj(mtxtCnpj.Text);
                            _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid].DRI.Pessoa.IdentificacaoPessoa = mtxtCnpj.Text;
                            _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid].DRI.Pessoa.TipoPessoa = TipoPessoa.Juridica;
                        }
                        // Unlike a new row, an edited row gets an empty string when the date field
                        // is empty, so a date that was cleared really disappears from the grid.
                        if (txtData.Text.Trim() != "/  /")
                        {
                            _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid].DataInicio = txtData.Text;
                        }
                        else
                        {
                            _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid].DataInicio = "";
                        }
                        if (mtxtDataFim.Text.Trim() != "/  /")
                        {
                            _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid].DataFim = mtxtDataFim.Text;
                        }
                        else
                        {
                            _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid].DataFim = "";
                        }
                        _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid].Nome = txtNome.Text.Trim();
                        _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid].DRI.Pessoa.NomePessoa = txtNome.Text;
                        _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid].TipoResponsavel =
                            itemSelecionado.DescricaoOpcaoDominio;
                        // For an edited row the manager receives the row's stored number rather
                        // than a temporary one.
                        _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirNumeroDiretorRelacaoInvestidor(
                            _numDireRelcIvns);
                    }

                    // The addresses must be handed over before AdicionarNaLista, so the entry the
                    // manager adds or updates carries the addresses reported last.
                    _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AttribuirListaEnderecos(
                        _enderecosDiretorRelacaoInvestidor);
                    _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AdicionarNaLista();
                    // Marks unsaved work for HouveAlteracao, and only after the manager accepted
                    // the entry.
                    _faltaSavar = true;
                }
                catch (Exception eX)
                {
                    _achouErroAdicionandoNaLista = true;
                    // Manager errors carry literal keys, so the message is translated before it is
                    // shown.
                    ExibirMensagens.Exclamacao(MdiParent, _tituloJanemaMensagem,
                        LiteralTraduzida(eX.Message).DescricaoCompletaLiteral);                    
                }
            }
        }

        /// <summary>
        /// Asks the manager whether the entered identification or name matches an existing person.
        /// If it does, the user is asked whether to apply the change to that person, and Yes or OK
        /// calls IncluirAlteracaoPessoa.
        /// </summary>
        private void PerguntarAlteracaoPessoaAuditor()
        {
            bool foundPessoa =
                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.VerificarPessoa();
            if (foundPessoa)
            {
                DialogResult result = ExibirMensagens.PerguntaSimNao(this,
                    _tituloJanemaMensagem,
                    LiteralTraduzida("EXISTE_PESSOA_CADASTRADA").DescricaoLiteral.Trim(),
                    false);

                if (result == DialogResult.Yes || result == DialogResult.OK)
                {
                    _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.IncluirAlteracaoPessoa();
                }
                // Cleared whenever a person was found, whatever the answer, so later Leave events
                // never ask again.
                _exibirMensagemAlteracaoPessoa = false;
            }
        }

        /// <summary>
        /// Checks the entered start date against the grid rows other than the one being edited. The
        /// same type, identification and start date shown twice is a duplicate. The same type and
        /// start date under another identification means two people share one responsibility. Each
        /// violation shows its message and then throws, so callers only need to flag the error.
        /// </summary>
        private void VerificaDisponibilidade()
        {
            ////RN-7.2.1.2 Regras de feedback e execução
            try
            {
                // With one row or none there is nothing to compare against, and an empty start
                // date skips the check.
                if (_bindingListEntidadeEspelhoDRIAdicionar.Count <= 1)
                    return;

                if (txtData.Text.Trim() == "/  /")
                    return;

                DateTime auxiliar = DateTime.MinValue;

                string mensagem;
                // One slot per combo option except the last. Each slot holds the option's
                // description and two dates that start at DateTime.MinValue as text.
                string[,] dominioRelacaoDatasOpcao = new string[cmbTipo.Items.Count - 1, 3];
                for (int ind = 0; ind < (cmbTipo.Items.Count - 1); ind++)
                {
                    DetalheDominio dd = (DetalheDominio)cmbTipo.Items[ind];
                    dominioRelacaoDatasOpcao[ind, 0] = dd.DescricaoOpcaoDominio.Trim();
                    dominioRelacaoDatasOpcao[ind, 1] = DateTime.MinValue.ToString();
                    dominioRelacaoDatasOpcao[ind, 2] = DateTime.MinValue.ToString();
                }

                //ler o cache e verificar preenchimentos
                int indexLinha = 0;

                foreach (EntidadeEspelhoDRI dri in _bindingListEntidadeEspelhoDRIAdicionar)
                {
                    // The row being edited is skipped, so saving a row unchanged never collides
                    // with itself.
                    if (indexLinha != _linhaSelecionadaGrid)
                    {
                        for (int indc = 0; indc < (cmbTipo.Items.Count - 1); indc++)
                        {
                            //Última data inserida para cada opção
                            if (dri.DataInicio.Trim() != "")
                            {
                                if (dominioRelacaoDatasOpcao[indc, 0].Trim() == dri.DRI.DetalheDominio.DescricaoOpcaoDominio &&
                                    DateTime.Parse(dominioRelacaoDatasOpcao[indc, 1], Idioma.Cultura) <
                                    DateTime.Parse(dri.DataInicio, Idioma.Cultura))
                                {
                                    dominioRelacaoDatasOpcao[indc, 1] = dri.DataInicio;
                                }
                                //Última data inserida para o mesmo CPF
                                if (dominioRelacaoDatasOpcao[indc, 0].Trim() == dri.DRI.DetalheDominio.DescricaoOpcaoDominio &&
                                    Funcoes.FormataCpfCnpj(txtCPF.Text).Trim() == dri.CPF &&
                                    DateTime.Parse(dominioRelacaoDatasOpcao[indc, 1], Idioma.Cultura) <
                                    DateTime.Parse(dri.DataInicio, Idioma.Cultura))
                                {
                                    dominioRelacaoDatasOpcao[indc, 2] = dri.DataInicio;
                                }
                            }
                        }

                        // Tracks the latest start date among the rows with the same formatted
                        // identification as the CPF box. Rows without a start date are ignored.
                        if (dri.DataInicio.Trim() != "")
                        {
                            // Dates are parsed with Idioma.Cultura. A row whose date does not
                            // parse throws a FormatException, which reaches the caller like the
                            // rule exceptions.
                            if (dri.CPF == Funcoes.FormataCpfCnpj(txtCPF.Text).Trim() &&
                                DateTime.Parse(dri.DataInicio, Idioma.Cultura) > auxiliar)
                            {
                                auxiliar = DateTime.Parse(dri.DataInicio, Idioma.Cultura);
                            }
                        }
                        // The grid row's text is compared with the date field reformatted by
                        // FormatarMascaraData, so both sides must use the same display format for
                        // a match.
                        if (
                            dri.DRI.DetalheDominio.DescricaoOpcaoDominio ==
                            cmbTipo.Text.Trim() &&
                            dri.CPF == Funcoes.FormataCpfCnpj(txtCPF.Text).Trim() &&
                            dri.DataInicio == Funcoes.FormatarMascaraData(txtData.Text, Idioma.Cultura).Trim())
                        {
                            // The message is shown here before throwing, so the caller only flags
                            // the error and does not show it again.
                            mensagem = LiteralTraduzida("LINHA_DUPLICADA_DRI").DescricaoLiteral.Trim();
                            ExibirMensagens.Exclamacao(MdiParent,
                                _tituloJanemaMensagem,
                                mensagem);
                            throw new Exception("LINHA_DUPLICADA_DRI");
                        }
                        // The same identification and date under another type is allowed. Only the
                        // same type and date under a different identification is rejected in the
                        // branch below.
                        if (
                            dri.CPF == Funcoes.FormataCpfCnpj(txtCPF.Text).Trim() &&
                            dri.DataInicio == Funcoes.FormatarMascaraData(txtData.Text, Idioma.Cultura).Trim())
                        {
                            ;
                        }
                        else if (dri.DRI.DetalheDominio.DescricaoOpcaoDominio ==
                                 cmbTipo.Text.Trim() &&
                                 dri.DataInicio == Funcoes.FormatarMascaraData(txtData.Text, Idioma.Cultura).Trim())
                        {
                            mensagem =
                                LiteralTraduzida("RESPONSABILIDADE_COM_MAIS_DE_UMA_PESSOA").DescricaoLiteral
                                    .Trim();
                            ExibirMensagens.Exclamacao(MdiParent,
                                _tituloJanemaMensagem,
                                mensagem);
                            _achouErroAdicionandoNaLista = true;
                            throw new Exception("RESPONSABILIDADE_COM_MAIS_DE_UMA_PESSOA");
                        }
                    }
                    indexLinha++;
                }

                #region Validação 7.1.2
                bool encontradoTimao = false;
                for (int indexArrayOpcao = 0;
                     indexArrayOpcao < (cmbTipo.Items.Count - 1);
                     indexArrayOpcao++)
                {
                    if (dominioRelacaoDatasOpcao[indexArrayOpcao, 0].Trim() == cmbTipo.Text.Trim())
                    {
                        if (DateTime.Parse(txtData.Text, Idioma.Cultura) <=
                            DateTime.Parse(dominioRelacaoDatasOpcao[indexArrayOpcao, 1], Idioma.Cultura))
                        {
                            ;
                        }
                    }
                    if (DateTime.Parse(dominioRelacaoDatasOpcao[indexArrayOpcao, 1], Idioma.Cultura) == auxiliar)
                    {
                        if (DateTime.Parse(dominioRelacaoDatasOpcao[indexArrayOpcao, 1], Idioma.Cultura) ==
                            DateTime.Parse(dominioRelacaoDatasOpcao[indexArrayOpcao, 2], Idioma.Cultura))
                        {
                            encontradoTimao = true;
                        }
                    }
                }

                if (encontradoTimao && DateTime.Parse(txtData.Text, Idioma.Cultura) >= auxiliar &&
                    auxiliar != DateTime.MinValue)
                {
                }
                #endregion
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the grid from the manager's list. The fields are cleared first, each entry is
        /// turned into a display row, and the rows are bound to the grid. Any row the grid reports
        /// as selected is then loaded back into the fields. Errors are shown as they are, without
        /// translation.
        /// </summary>
        private void CarregaGrid()
        {
            try
            {
                LimparCampos();

                #region Carregar dados para o grid
                iListEntidadeEspelhoDRI = new List<EntidadeEspelhoDRI>();
                List<DiretorRelacaoInvestidorPessoaEquiparada> _listaDiretorRelacaoInvestidorPessoaEquiparada = new List<DiretorRelacaoInvestidorPessoaEquiparada>();
                _listaDiretorRelacaoInvestidorPessoaEquiparada = _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.RetornarListaDiretorRelacaoInvestidorPessoaEquiparada();

                //conveter para o entidadeEspelho
                foreach (DiretorRelacaoInvestidorPessoaEquiparada detalheAuditor in _listaDiretorRelacaoInvestidorPessoaEquiparada)
                {                    
                    // This local has the same name as the field and hides it inside the loop. The
                    // field itself is set only after binding, from the selected row.
                    EntidadeEspelhoDRI _entidadeEspelhoDRI = new EntidadeEspelhoDRI();
                    _entidadeEspelhoDRI.CPF = Funcoes.FormataCpfCnpj(detalheAuditor.Pessoa.IdentificacaoPessoa);
                    // DateTime.MinValue stands for no date, so such a row keeps the entity's
                    // default date text and does not show the minimum date.
                    if (detalheAuditor.DataInicioCondicaoDiretorRelacaoInvestidor != DateTime.MinValue)
                    {
                        _entidadeEspelhoDRI.DataInicio =
                            Funcoes.FormatarMascaraData(detalheAuditor.DataInicioCondicaoDiretorRelacaoInvestidor.ToString(), Idioma.Cultura);
                    }

                    if (detalheAuditor.DataFimCondicaoDiretorRelacaoInvestidor != DateTime.MinValue)
                    {
                        _entidadeEspelhoDRI.DataFim =
                            Funcoes.FormatarMascaraData(detalheAuditor.DataFimCondicaoDiretorRelacaoInvestidor.ToString(), Idioma.Cultura);
                    }

                    _entidadeEspelhoDRI.DRI = detalheAuditor;
                    _entidadeEspelhoDRI.Nome = detalheAuditor.Pessoa.NomePessoa;
                    _entidadeEspelhoDRI.TipoResponsavel = detalheAuditor.DetalheDominio.DescricaoOpcaoDominio;
                    _entidadeEspelhoDRI.DRI.NumeroDiretorRelacaoInvestidor = detalheAuditor.NumeroDiretorRelacaoInvestidor;
                    _entidadeEspelhoDRI.DRI.VersaoDocumentoCadastrado = detalheAuditor.VersaoDocumentoCadastrado;
                    _entidadeEspelhoDRI.DRI.DataReferenciaDocumentoCadastrado = detalheAuditor.DataReferenciaDocumentoCadastrado;

                    iListEntidadeEspelhoDRI.Add(_entidadeEspelhoDRI);
                }

                // Keys are property names of EntidadeEspelhoDRI. DRI is listed as hidden, and
                // DataFim has no entry in either dictionary.
                Dictionary<string, bool> exibicao = new Dictionary<string, bool>();
                Dictionary<string, string> nomes = new Dictionary<string, string>();

                exibicao.Add("TipoResponsavel", true);
                nomes.Add("TipoResponsavel", "Tipo de Responsável");
                exibicao.Add("Nome", true);
                nomes.Add("Nome", "Nome");
                exibicao.Add("CPF", true);
                nomes.Add("CPF", "CPF");
                exibicao.Add("DataInicio", true);
                nomes.Add("DataInicio", "Data início da atuação");
                exibicao.Add("DRI", false);

                // A new BindingList is built on every reload. Handlers that cast the grid's data
                // source to BindingList<EntidadeEspelhoDRI> depend on this type.
                _bindingListEntidadeEspelhoDRIAdicionar = new BindingList<EntidadeEspelhoDRI>(iListEntidadeEspelhoDRI);
                dgvCustomizadoDRI.DataGridDataSource = _bindingListEntidadeEspelhoDRIAdicionar;

                dgvCustomizadoDRI.AjustarVisibilidadeColunas(exibicao);
                dgvCustomizadoDRI.NomearColunas(nomes);

                // If the grid keeps a selection after binding, the manager is told the row, and
                // its stored number and data are loaded into the fields.
                if (dgvCustomizadoDRI.LinhaSelecionada >= 0)
                {
                    _linhaSelecionadaGrid = dgvCustomizadoDRI.LinhaSelecionada;

                    _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGrid);
                    _numDireRelcIvns = iListEntidadeEspelhoDRI[_linhaSelecionadaGrid].DRI.NumeroDiretorRelacaoInvestidor;
                    _entidadeEspelhoDRI = _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid];
                    CarregaCampos();
                }

                #endregion
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, _tituloJanemaMensagem, ex.Message, ex);                
            }
        }

        /// <summary>
        /// Adds the manager's responsibility types in the order they are returned. Selecting the
        /// first one raises cmbTipo_SelectedIndexChanged, so the person fields take that option's
        /// enable state.
        /// </summary>
        private void CarregaComboTipo()
        {
            IList<DetalheDominio> lista = _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.ListarTiposResponsabilidade();
            //popular o combo
            for (int i = 0; i < lista.Count; i++)
            {
                cmbTipo.Items.Add(lista[i]);
            }
            cmbTipo.DisplayMember = "DescricaoOpcaoDominio";
            cmbTipo.ValueMember = "CodigoOpcao";
            if (cmbTipo.Items.Count > 0)
            {
                cmbTipo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Feeds the name box's autocomplete with the manager's people of one type only. The radio
        /// handlers call it again so the suggestions always match the visible identification box.
        /// </summary>
        private void ConfiguraTxtPessoa(TipoPessoa tipo)
        {
            List<Pessoa> lista = new List<Pessoa>();
            // The filter works on a copy of the manager's people, so the manager's list is not
            // changed.
            lista.AddRange(_diretorRelacaoInvestidorPessoaEquiparadaGerenciador.ListarPessoas());
            List<Pessoa> listaTemp =
                lista.FindAll(delegate(Pessoa p) { return p.TipoPessoa == tipo; });

            txtNome.DataSourceAutoComplete = listaTemp;
            txtNome.IndexAutoComplete = 2;
            txtNome.ColunasAutoComplete = new int[1];
            txtNome.ExibeCabecalhoAutoComplete = true;
        }

        /// <summary>
        /// Configures the address control for this document and this entry kind, then asks it to
        /// load its data. It reads _documento, so it must run after PopulaObjetos.
        /// </summary>
        private void ConfiguraEndereco()
        {
            objEndereco.ListaEnderecos = new List<Entidades.Endereco>();
            // Sets the object the address control returns. objEndereco_RecuperarEnderecos casts
            // each reported address to EnderecoDiretorRelacaoInvestidor and relies on it.
            objEndereco.ObjetoRetorno = new EnderecoDiretorRelacaoInvestidor();
            objEndereco.Idioma = Idioma.IdiomaConfigurado;
            objEndereco.ExibeCampoContato = false;
            objEndereco.VersaoDominio = 1;
            objEndereco.VersaoDominioRecursivo = 1;
            objEndereco.TipoEndereco = _codigoTipoEndereco;
            objEndereco.Documento = _documento.NumeroSequencialDocumento;
            objEndereco.TipoDocumento = _documento.CodigoTipoDocumento;
            objEndereco.VersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            objEndereco.VersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
            objEndereco.CarregarInformacoes();
        }

        /// <summary>
        /// Replaces each caption and tooltip with a translated resource. The resource key is built
        /// from the document type, the group and table codes of the MDI tree view and the control's
        /// Tag.
        /// </summary>
        private void ConfiguraTela()
        {
            TituloGrupoQuadroCampo titulo = null;

            // Document type is fixed at 1 for the resource lookup, and the literal version of the
            // document supplies the second argument.
            int tipoDocumento = 1;
            int numeroDocumento = _documento.VersaoLiteral.NumeroVersaoLiteral;
            int numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            ListarResources(tipoDocumento, numeroDocumento, numeroVersaoGrupoQuadroCampo);

            titulo = new TituloGrupoQuadroCampo();
            // Tag.ToString() is called on each control, so any control added here needs a Tag in
            // InitializeComponent. The designer captions are only placeholders until this runs.
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblTipo.Tag.ToString()));
            lblTipo.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblTipo, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNome.Tag.ToString()));
            lblNome.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNome, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCPF.Tag.ToString()));
            lblCPF.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCPF, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblData.Tag.ToString()));
            lblData.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblData, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataFim.Tag.ToString()));
            lblDataFim.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataFim, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), bttSalvar.Tag.ToString()));
            bttSalvar.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(bttSalvar, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblTipo.Tag.ToString()));
            lblTipo.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblTipo, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), rdbPessoaFisica.Tag.ToString()));
            rdbPessoaFisica.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(rdbPessoaFisica, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), rdbPessoaJuridica.Tag.ToString()));
            rdbPessoaJuridica.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(rdbPessoaJuridica, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpTipoPessoa.Tag.ToString()));
            grpTipoPessoa.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(grpTipoPessoa, titulo.TituloLiteral.DescricaoCompletaLiteral);
        }

        /// <summary>
        /// Handles a pick from the name autocomplete. The sender is the chosen Pessoa, and it fills
        /// the fields, _pessoa and the manager's person number, name and identification.
        /// </summary>
        private void txtNome_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            try
            {
                Pessoa pessoa = (Pessoa)sender;
                _pessoa = pessoa;
                txtNome.Text = _pessoa.NomePessoa.Trim();

                if (_pessoa.TipoPessoa == TipoPessoa.Fisica)
                {
                    // The radio is set before the identification text because its CheckedChanged
                    // handler empties both identification boxes. The other order would wipe the
                    // value written here.
                    rdbPessoaFisica.Checked = true;
                    txtCPF.Text = Funcoes.FormataCpfCnpj(_pessoa.IdentificacaoPessoa.Trim());
                }
                else if (_pessoa.TipoPessoa == TipoPessoa.Juridica)
                {
                    rdbPessoaJuridica.Checked = true;
                    mtxtCnpj.Text = Funcoes.FormataCpfCnpj(_pessoa.IdentificacaoPessoa.Trim());
                }

                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirNumeroPessoa(_pessoa.NumeroPessoa);
                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirNomePessoa(_pessoa.NomePessoa);
                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirIdentificacaoPessoa(_pessoa.IdentificacaoPessoa,
                    _pessoa.TipoPessoa);
            }
            catch (Exception eX)
            {
                // Any failure, including a sender that is not a Pessoa, shows up as an error on
                // the CPF box.
                ProvedorErro.SetError(txtCPF, LiteralTraduzida(eX.Message).DescricaoLiteral.Trim());
            }
        }

        /// <summary>
        /// Must run before anything that touches _documento or the manager. It gets the document
        /// from the MDI parent, which must be a FormularioMdi, then completes it with the versions,
        /// type and delivery protocol from DocumentoGerenciador.
        /// </summary>
        private void PopulaObjetos()
        {
            //Popula objetos
            _documento = new Documento();
            _documento = ((FormularioMdi)MdiParent).ConversorDocumento();
            _diretorRelacaoInvestidorPessoaEquiparadaGerenciador = new DiretorRelacaoInvestidorPessoaEquiparadaGerenciador(
                _documento.NumeroSequencialDocumento);

            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
        }

        /// <summary>
        /// Loads _entidadeEspelhoDRI into the fields when a row is selected. For every type except
        /// the one that clears the fields, it also loads the row's addresses and locks the fields
        /// when the row came from another document version. With no selected row it only resets the
        /// type and person-type state.
        /// </summary>
        private void CarregaCampos()
        {
            if (_linhaSelecionadaGrid > -1)
            {
                // The cast of SelectedItem further down relies on this text matching one of the
                // combo's items.
                cmbTipo.Text = _entidadeEspelhoDRI.TipoResponsavel.ToString();
                // Radio first, identification after, because the radio handler clears both
                // identification boxes.
                if (_entidadeEspelhoDRI.DRI.Pessoa.TipoPessoa == TipoPessoa.Fisica)
                {
                    rdbPessoaFisica.Checked = true;
                    txtCPF.Text = _entidadeEspelhoDRI.CPF;
                }
                else
                {
                    rdbPessoaJuridica.Checked = true;
                    mtxtCnpj.Text = _entidadeEspelhoDRI.CPF;
                }
                txtNome.Text = _entidadeEspelhoDRI.Nome;
                
                txtData.Text = Funcoes.FormatarMascaraData(_entidadeEspelhoDRI.DataInicio, Idioma.Cultura);
                mtxtDataFim.Text = Funcoes.FormatarMascaraData(_entidadeEspelhoDRI.DataFim, Idioma.Cultura);
                // The end date is loaded but hidden on every load. txtData_Leave shows it again
                // for reference years before 2019, and empties it from 2019 on.
                lblDataFim.Visible = false;
                mtxtDataFim.Visible = false;
                        
                // _pessoa is filled field by field from the row's person, so the current object is
                // updated in place instead of being replaced.
                _numDireRelcIvns = _entidadeEspelhoDRI.DRI.NumeroDiretorRelacaoInvestidor;
                _pessoa.NumeroPessoa = _entidadeEspelhoDRI.DRI.Pessoa.NumeroPessoa;
                _pessoa.TipoPessoa = _entidadeEspelhoDRI.DRI.Pessoa.TipoPessoa;
                _pessoa.NomePessoa = _entidadeEspelhoDRI.DRI.Pessoa.NomePessoa;
                _pessoa.IdentificacaoPessoa = _entidadeEspelhoDRI.DRI.Pessoa.IdentificacaoPessoa;
                DetalheDominio itemSelecionado = (DetalheDominio)cmbTipo.SelectedItem;
                if (itemSelecionado.Dominio.CodigoOpcao != _codigoTabelaDominio)
                {
                    IList<Entidades.Endereco> _listaEnderecos = new List<Entidades.Endereco>();
                    IList<EnderecoDiretorRelacaoInvestidor> _enderecos =
                        _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.RetornarListaEnderecos(_documento.NumeroSequencialDocumento,
                            _numDireRelcIvns);
                    // When the first lookup returns no addresses, ListarEnderecos is asked with
                    // the same document and number.
                    if (_enderecos.Count == 0)
                    {
                        _enderecos = _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.ListarEnderecos(
                            _documento.NumeroSequencialDocumento, _numDireRelcIvns);
                    }

                    foreach (EnderecoDiretorRelacaoInvestidor endereco in _enderecos)
                    {
                        _listaEnderecos.Add(endereco);
                    }

                    objEndereco.ListaEnderecos = _listaEnderecos;
                    objEndereco.CarregarEnderecos();
                    // The fields stay editable when the row has no recorded reference date, or was
                    // recorded under this document's reference date and version. Example: a row
                    // stamped with the same date but an earlier version is locked.
                    if (_entidadeEspelhoDRI.DRI.DataReferenciaDocumentoCadastrado == DateTime.MinValue ||
                        ((_documento.DataReferenciaDocumento == _entidadeEspelhoDRI.DRI.DataReferenciaDocumentoCadastrado) &&
                        (_documento.NumeroVersaoDocumento == _entidadeEspelhoDRI.DRI.VersaoDocumentoCadastrado)))
                    {
                        HabilitarDesabilitarCamposVersaoAnterior(true);
                    }
                    else
                    {
                        HabilitarDesabilitarCamposVersaoAnterior(false);
                    }
                }
                else
                    objEndereco.LimpaEnderecos();
            }
            else
            {
                HabilitarDesabilitarCamposVersaoAnterior(true);
                // With no row, the current type is sent to the manager again, and the
                // individual-person handler runs to clear the identification boxes and reset the
                // autocomplete.
                cmbTipo_Leave(cmbTipo, System.EventArgs.Empty);
                rdbPessoaFisica_CheckedChanged(rdbPessoaFisica, System.EventArgs.Empty);
            }
            // Whatever was loaded, the fields now match a row or a fresh entry, so no pending edit
            // remains.
            _houveAlteracaoNoGrid = false;
        }

        /// <summary>
        /// Toggles the person fields and the address control. Unlike
        /// HabilitarDesabilitarCamposVersaoAnterior, it does not look at the delivery protocol.
        /// </summary>
        private void HabilitarDesabilitarCampos(bool status)
        {
            txtCPF.Enabled = status;
            mtxtCnpj.Enabled = status;
            txtNome.Enabled = status;
            rdbPessoaFisica.Enabled = status;
            rdbPessoaJuridica.Enabled = status;
            objEndereco.Enabled = status;
        }
               
        
        #endregion

        #region Formulário

        /// <summary>
        /// Wires the grid events, builds the document and the manager, then fills the screen in
        /// order: captions, types, grid, autocomplete, addresses and the selected row. Fields are
        /// disabled at the end when the document has a delivery protocol.
        /// </summary>
        private void FormularioDRI_Load(object sender, EventArgs e)
        {
            // While EstaCarregando is true the radio handlers do not send the person type to the
            // manager. FormularioDRI_Shown clears it.
            dgvCustomizadoDRI.EstaCarregando = true;
            dgvCustomizadoDRI.BotaoExcluirClick += dgvCustomizadoDRI_BotaoExcluirClick;
            dgvCustomizadoDRI.BotaoSalvarClick += dgvCustomizadoDRI_BotaoSalvarClick;
            dgvCustomizadoDRI.BotaoIncluirClick += dgvCustomizadoDRI_BotaoIncluirClick;
            // DataGridCellClick is also attached in InitializeComponent. A repeated call for the
            // same row does nothing, because the handler first compares the row index.
            dgvCustomizadoDRI.DataGridCellClick += dgvCustomizadoDRI_DataGridCellClick;
            dgvCustomizadoDRI.DataGridRowSelected += dgvCustomizadoDRI_DataGridRowSelected;

            PopulaObjetos();
            // Runs the individual-person radio handler during loading, so only the screen is reset
            // and the manager is not called.
            rdbPessoaFisica.Checked = true;

            _tituloJanemaMensagem = LiteralTraduzida("TITULO_JANELA_MENSAGEM").DescricaoLiteral.Trim();

            txtNome.AutoCompleteSelecionado += txtNome_AutoCompleteSelecionado;
            txtNome.Leave += txtNome_Leave;
            objEndereco.RecuperarEnderecos += objEndereco_RecuperarEnderecos;

            ConfiguraTela();
            CarregaComboTipo();
            CarregaGrid();
            ConfiguraTxtPessoa(TipoPessoa.Fisica);
            ConfiguraEndereco();
            // Runs again after ConfiguraEndereco, so a row already selected by CarregaGrid loads
            // its addresses into the configured control.
            CarregaCampos();
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);

            // Cleared last because the setup steps above run handlers that may raise the flags. A
            // form that was just opened reports no unsaved change.
            _houveAlteracaoNaTela = false;
            _faltaSavar = false;
        }

        private void FormularioDRI_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region Eventos

        /// <summary>
        /// Sends the selected type's code to the manager. It is also called directly by the clear
        /// and load routines. A ValorInvalidoExcecao carries a literal key and is translated; other
        /// errors, such as a null selection, show their raw message.
        /// </summary>
        private void cmbTipo_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(cmbTipo, string.Empty);
            try
            {
                DetalheDominio itemSelecionado = (DetalheDominio)cmbTipo.SelectedItem;
                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirCodigoTipoResponsabilidade(
                    itemSelecionado.Dominio.CodigoOpcao);
            }
            catch (ValorInvalidoExcecao eX)
            {
                ProvedorErro.SetError(cmbTipo, LiteralTraduzida(eX.Message).DescricaoLiteral);
            }
            catch (Exception eX)
            {
                ProvedorErro.SetError(cmbTipo, eX.Message);
            }
        }

        /// <summary>
        /// Marks the screen and the grid as changed, sends the trimmed name, and asks once about an
        /// existing person.
        /// </summary>
        private void txtNome_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtNome, string.Empty);
            try
            {
                _houveAlteracaoNaTela = true;
                _houveAlteracaoNoGrid = true;
                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirNomePessoa(txtNome.Text.Trim());
                if (_exibirMensagemAlteracaoPessoa)
                {
                    PerguntarAlteracaoPessoaAuditor();
                }
            }
            catch (ValorInvalidoExcecao eX)
            {
                ProvedorErro.SetError(txtNome, LiteralTraduzida(eX.Message).DescricaoLiteral);
            }
            catch (Exception eX)
            {
                ProvedorErro.SetError(txtNome, eX.Message);
            }
        }

        /// <summary>
        /// Validates the CPF mask before it is sent as an individual's identification. A validation
        /// failure stops the manager update and the person question.
        /// </summary>
        private void txtCPF_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtCPF, string.Empty);
            try
            {
                _houveAlteracaoNaTela = true;
                _houveAlteracaoNoGrid = true;
                txtCPF.Validar(false);
                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirIdentificacaoPessoa(txtCPF.Text, TipoPessoa.Fisica);
                if (_exibirMensagemAlteracaoPessoa)
                {
                    PerguntarAlteracaoPessoaAuditor();
                }
            }
            catch (ValorInvalidoExcecao eX)
            {
                ProvedorErro.SetError(txtCPF, LiteralTraduzida(eX.Message).DescricaoLiteral);
            }
            catch (Exception eX)
            {
                ProvedorErro.SetError(txtCPF, eX.Message);
            }
        }

        /// <summary>
        /// Sends the start date to the manager and then decides whether the end date applies. For
        /// document reference years from 2019 on, the end date is emptied and hidden. Earlier years
        /// show it. Example: a reference date in 2018 shows the end date box.
        /// </summary>
        private void txtData_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtData, string.Empty);
            try
            {
                _houveAlteracaoNaTela = true;
                _houveAlteracaoNoGrid = true;
                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirDataInicioCondicaoDiretorRelacaoInvestidor(txtData.DataFormatoUniversal);
                // Convert.ToDateTime uses the current culture and throws on an empty or invalid
                // date. That sets _erro and skips the visibility step.
                DateTime dtCadastro = Convert.ToDateTime(txtData.Text);
                if (_documento.DataReferenciaDocumento.Year >= 2019)
                {
                    // Only the box is emptied here. The manager's end date is updated when
                    // mtxtDataFim_Leave runs, which VerificarErrosInclusao does right after this
                    // handler.
                    mtxtDataFim.Text = "";
                    lblDataFim.Visible = false;
                    mtxtDataFim.Visible = false;
                }
                else
                {
                    lblDataFim.Visible = true;
                    mtxtDataFim.Visible = true;
                }
            }
            catch (ValorInvalidoExcecao eX)
            {
                _erro = true;
                ProvedorErro.SetError(txtData, LiteralTraduzida(eX.Message).DescricaoLiteral);
            }
            catch (Exception eX)
            {
                _erro = true;
                ProvedorErro.SetError(txtData, eX.Message);
            }
        }
        
        /// <summary>
        /// Validates the date fields before the grid save. It reruns both date Leave handlers so
        /// the manager gets the current values, then scans every grid row. Any rule that fails sets
        /// _erro, attaches the message to the start date and ends the scan.
        /// </summary>
        private void VerificarErrosInclusao()
        {
            _erro = false;
            txtData_Leave(txtData, System.EventArgs.Empty);
            mtxtDataFim_Leave(mtxtDataFim, System.EventArgs.Empty);
            BindingList<EntidadeEspelhoDRI> _datalist = ((BindingList<EntidadeEspelhoDRI>)dgvCustomizadoDRI.DataGridDataSource);
            foreach (EntidadeEspelhoDRI dri in _datalist)
            {
                // For reference years before 2019, every row must have an end date, including rows
                // other than the one being edited.
                if (dri.DataFim.Trim() == "" && _documento.DataReferenciaDocumento.Year < 2019)
                {
                    _erro = true;
                    ProvedorErro.SetError(txtData,
                                            LiteralTraduzida(
                                                "OBRIGATORIO_FECHAMENTO_DRI").
                                                DescricaoLiteral.
                                                Trim());
                    break;
                }
                else if (dgvCustomizadoDRI.LinhaSelecionada < 0)
                {
                    DateTime dataMinima;
                    string data = txtData.Text;
                    string dataFim = mtxtDataFim.Text;
                    string dataFimGrid = dri.DataFim;
                    // Empty end dates become DateTime.MinValue as text, so the Convert.ToDateTime
                    // comparisons below can parse them.
                    if (dataFimGrid == "")
                    {
                        dataMinima = DateTime.MinValue;
                        dataFimGrid = dataMinima.ToString();
                    }
                    if (dataFim.Trim() == "/  /")
                    {
                        dataMinima = DateTime.MinValue;
                        dataFim = dataMinima.ToString();
                    }
                    if (dataFimGrid.Trim() == "/  /")
                    {
                        dataMinima = DateTime.MinValue;
                        dataFimGrid = dataMinima.ToString();
                    }
                    if (data.Trim() != "/  /" && dri.DataInicio != "")
                    {
                        // The overlap check is skipped when this row has no start date, when the
                        // new start equals this row's start or when the end dates are equal.
                        // Otherwise a start on or before this row's end date is rejected. For
                        // example, a row ending at the end of 2016 rejects a new start in mid-2016
                        // and accepts one in 2017.
                        if (!(Convert.ToDateTime(data) == Convert.ToDateTime(dri.DataInicio)) && !(Convert.ToDateTime(dataFim) == Convert.ToDateTime(dataFimGrid)))
                        {
                            if (Convert.ToDateTime(txtData.Text) <= Convert.ToDateTime(dri.DataFim))
                            {
                                _erro = true;
                                ProvedorErro.SetError(txtData, LiteralTraduzida("DATA_VIGENCIA_MAIOR_FECHAMENTO_DRI").DescricaoLiteral.Trim());
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the fields much like LimparCampos. It leaves the end date, the manager's person
        /// and the version-based enable state as they are.
        /// </summary>
        private void bttLimpar_Click(object sender, EventArgs e)
        {
            if (cmbTipo.Items.Count > 0)
                cmbTipo.SelectedIndex = 0;
            txtNome.Text = "";
            txtCPF.Text = "";
            txtData.Text = "";
            objEndereco.Limpar();
            _linhaSelecionadaGrid = -1;
            _numDireRelcIvns = 0;
            _pessoa = new Pessoa();
            _achouErroAdicionandoNaLista = false;
            cmbTipo.Focus();
        }

        /// <summary>
        /// Validates, then applies the fields to the grid. After success the new or edited row is
        /// selected and reloaded, so the fields show what was stored and the lock rule is applied
        /// again.
        /// </summary>
        private void dgvCustomizadoDRI_BotaoSalvarClick(object sender, EventArgs e)
        {
            VerificarErrosInclusao();
            if (!_erro)
            {
                SalvarNoGrid();
                if (_achouErroAdicionandoNaLista) return;
                _houveAlteracaoNoGrid = false;
                // A new row was appended at the end. Example: with three rows before, index 3 is
                // selected.
                if (_linhaSelecionadaGrid == -1)
                {
                    dgvCustomizadoDRI.SelecionarItem(_bindingListEntidadeEspelhoDRIAdicionar.Count - 1);
                }
                // The stored index is read back from the grid, so it follows the grid's actual
                // selection.
                _linhaSelecionadaGrid = dgvCustomizadoDRI.LinhaSelecionada;

                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGrid);
                if (_linhaSelecionadaGrid > -1)
                {
                    _entidadeEspelhoDRI = _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid];
                    CarregaCampos();
                }
            }
        }

        /// <summary>
        /// Runs every check even after one fails, so each field shows its own error: name present,
        /// CPF mask, start date, the rules of VerificaDisponibilidade and the addresses. Only when
        /// all pass are the values sent to the manager and added to its list; the grid's binding
        /// list is not changed here.
        /// </summary>
        private void bttInlcluir_Click(object sender, EventArgs e)
        {
            _achouErroAdicionandoNaLista = false;

            //Validador
            ProvedorErro.SetError(txtNome, string.Empty);
            try
            {
                if (txtNome.Text.Trim() == "")
                    throw new ValorInvalidoExcecao(LiteralTraduzida("CAMPO_INVALIDO").DescricaoLiteral.Trim());
            }
            catch (ValorInvalidoExcecao eX)
            {
                _achouErroAdicionandoNaLista = true;
                ProvedorErro.SetError(txtNome, eX.Message);
            }

            ProvedorErro.SetError(txtCPF, string.Empty);
            try
            {
                txtCPF.Validar(false);
            }
            catch (ValorInvalidoExcecao eX)
            {
                _achouErroAdicionandoNaLista = true;
                ProvedorErro.SetError(txtCPF, eX.Message);
            }
            ProvedorErro.SetError(txtData, string.Empty);
            try
            {
                txtData.Validar(false, false);
            }
            catch (ValorInvalidoExcecao eX)
            {
                _achouErroAdicionandoNaLista = true;
                ProvedorErro.SetError(txtData, eX.Message);
            }
            try
            {
                // VerificaDisponibilidade shows its own messages, so only the flag is set here.
                VerificaDisponibilidade();
            }
            catch (Exception)
            {
                _achouErroAdicionandoNaLista = true;
            }
            try
            {
                objEndereco.Salvar();
            }
            catch (Exception)
            {
                _achouErroAdicionandoNaLista = true;
            }
            if (_achouErroAdicionandoNaLista == false)
            {
                try
                {
                    DetalheDominio itemSelecionado = (DetalheDominio)cmbTipo.SelectedItem;
                    _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirCodigoTipoResponsabilidade(
                        itemSelecionado.Dominio.CodigoOpcao);
                    _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirNomePessoa(txtNome.Text.Trim());
                    if (rdbPessoaFisica.Checked == true)
                    {
                        _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirIdentificacaoPessoa(txtCPF.Text, TipoPessoa.Fisica);
                    }
                    else
                    {
                        _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirIdentificacaoPessoa(mtxtCnpj.Text, TipoPessoa.Juridica);
                    }
                    if (txtData.Text.Trim() != "/  /")
                    {
                        _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirDataInicioCondicaoDiretorRelacaoInvestidor(txtData.DataFormatoUniversal);
                    }
                    // A new entry takes the temporary number and decrements the counter. An edited
                    // entry keeps its stored number.
                    if (_numDireRelcIvns == 0)
                    {
                        _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirNumeroDiretorRelacaoInvestidor(_numDireRelcIvnsTemp);
                        //decrementa
                        _numDireRelcIvnsTemp--;
                    }
                    else
                        _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirNumeroDiretorRelacaoInvestidor(_numDireRelcIvns);
                    _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);
                    _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AttribuirListaEnderecos(_enderecosDiretorRelacaoInvestidor);
                    _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AdicionarNaLista();
                    _faltaSavar = true;
                }
                catch (Exception eX)
                {
                    ExibirMensagens.Exclamacao(MdiParent,
                        _tituloJanemaMensagem, eX.Message);
                }
            }
        }                        

        /// <summary>
        /// Removes the manager's entry for the selected row, then follows the grid's new selection.
        /// A selected row with a positive number is loaded. Otherwise, with no row or an unsaved
        /// row with a temporary number, the fields are cleared and the selection reset.
        /// </summary>
        private void dgvCustomizadoDRI_BotaoExcluirClick(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true; //faz salavr percorrer o grid e inserir as alteraçoes.
            _houveAlteracaoNoGrid = false;
            if (_linhaSelecionadaGrid > -1)
            {
                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.RemoverNaLista();
                // Read again from the grid, because the selection may have moved after the
                // removal.
                _linhaSelecionadaGrid = dgvCustomizadoDRI.LinhaSelecionada;

                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGrid);

                if (_linhaSelecionadaGrid < 0)
                    _numDireRelcIvns = 0;
                else
                    _numDireRelcIvns = iListEntidadeEspelhoDRI[_linhaSelecionadaGrid].DRI.NumeroDiretorRelacaoInvestidor;

                if (_numDireRelcIvns > 0)
                {
                    _entidadeEspelhoDRI = _bindingListEntidadeEspelhoDRIAdicionar[_linhaSelecionadaGrid];
                    CarregaCampos();
                }
                else
                {
                    LimparCampos();
                    _linhaSelecionadaGrid = -1;
                    _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirLinhaSelecionada(-1);
                }

                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirLinhaSelecionada(-1);
                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGrid);
                _faltaSavar = true;
                _houveAlteracaoNoGrid = false;
            }
            else
            {
                ExibirMensagens.Exclamacao(MdiParent,
                    _tituloJanemaMensagem, LiteralTraduzida("SELECIONE_EXCLUSAO_DRI").DescricaoLiteral.Trim());
            }

        }

        /// <summary>
        /// Puts the form in new-entry mode: no selected row in the form or the manager, and cleared
        /// fields.
        /// </summary>
        private void dgvCustomizadoDRI_BotaoIncluirClick(object sender, EventArgs e)
        {
            _linhaSelecionadaGrid = -1;
            _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGrid);
            LimparCampos();
            _houveAlteracaoNoGrid = false;
        }

        /// <summary>
        /// Pending field edits (_houveAlteracaoNoGrid) go through the grid save first. If its
        /// validation sets _erro, or applying the fields fails, nothing is persisted.
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                _erro = false;
                // Pending edits are applied through the same path as the grid's save button,
                // including its validation.
                if (_houveAlteracaoNoGrid)
                {
                    dgvCustomizadoDRI_BotaoSalvarClick(sender, e);
                    if (_achouErroAdicionandoNaLista)
                        _erro = true;
                }
                
                if (!_erro)
                {
                    // Clearing this makes Salvar skip its own SalvarNoGrid, so each click writes
                    // the fields at most once, through the grid save above.
                    _houveAlteracaoNaTela = false;

                    ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    Salvar();
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();


                    // Salvar resets this flag when it has nothing to apply, so the success message
                    // is shown only when no apply step failed.
                    if (_achouErroAdicionandoNaLista == false)
                    {
                        ExibirMensagens.Informacao(MdiParent,
                            LiteralTraduzida("SUCESSO").DescricaoLiteral,
                            Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                    }
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }

            }
            catch (Exception eX)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral,
                    LiteralTraduzida(eX.Message).DescricaoLiteral, eX);
            }
        }

        /// <summary>
        /// Receives the address list from the address control as the sender and rebuilds
        /// _enderecosDiretorRelacaoInvestidor from it. Each address is tied to this document and to
        /// the entry's number: the temporary number for a new entry, the stored one otherwise.
        /// </summary>
        private void objEndereco_RecuperarEnderecos(object sender, System.EventArgs e)
        {
            try
            {
                IList<Entidades.Endereco> lista = (IList<Entidades.Endereco>)sender;
                _enderecosDiretorRelacaoInvestidor = new List<Entidades.EnderecoDiretorRelacaoInvestidor>();

                foreach (Entidades.Endereco endereco in lista)
                {
                    Entidades.EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor = (Entidades.EnderecoDiretorRelacaoInvestidor)endereco;
                    enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento = _documento;

                    // The temporary number is decremented only after a new row takes it. Addresses
                    // reported before that carry the same number the row then gets. Example: with
                    // the counter at -1, the addresses and the new row both use -1.
                    if (_numDireRelcIvns == 0)
                        enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor =
                            _numDireRelcIvnsTemp;
                    else
                        enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor =
                            _numDireRelcIvns;

                    _enderecosDiretorRelacaoInvestidor.Add(enderecoDiretorRelacaoInvestidor);
                }
            }
            catch (Exception eX)
            {
                ExibirMensagens.Erro(MdiParent, _tituloJanemaMensagem, eX.Message, eX);
            }
        }        

        /// <summary>
        /// Loading is over, so from now on the radio handlers send the person type to the manager.
        /// The screen flag is cleared again after the setup done in Load.
        /// </summary>
        private void FormularioDRI_Shown(object sender, EventArgs e)
        {
            dgvCustomizadoDRI.EstaCarregando = false;
            _houveAlteracaoNaTela = false;
        }        

        #endregion

        /// <summary>
        /// Loads the clicked row into the fields when it differs from the row already loaded.
        /// Pending edits to the previous row are dropped. The sender must be a DataGridView bound
        /// to the BindingList of rows, because the row is read from its DataSource at e.RowIndex.
        /// </summary>
        private void dgvCustomizadoDRI_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_linhaSelecionadaGrid != dgvCustomizadoDRI.LinhaSelecionada)
            {
                _houveAlteracaoNoGrid = false;
                _entidadeEspelhoDRI = new EntidadeEspelhoDRI();
                _entidadeEspelhoDRI = ((BindingList<EntidadeEspelhoDRI>)((DataGridView)sender).DataSource)[e.RowIndex];
                _linhaSelecionadaGrid = dgvCustomizadoDRI.LinhaSelecionada;
                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGrid);
                _achouErroAdicionandoNaLista = false;
                // Error markers are cleared only when the fields had been edited, since only then
                // can they belong to the previous row.
                if (_houveAlteracaoNaTela)
                {
                    ProvedorErro.SetError(cmbTipo, string.Empty);
                    ProvedorErro.SetError(txtNome, string.Empty);
                    ProvedorErro.SetError(txtCPF, string.Empty);
                    ProvedorErro.SetError(txtData, string.Empty);
                }
                if (!_achouErroAdicionandoNaLista)
                {
                    CarregaCampos();
                }
            }
        }
        
        /// <summary>
        /// Toggles the CPF, start date, name and type fields without looking at the delivery
        /// protocol.
        /// </summary>
        private void HabilitarTela(bool acao)
        {
            txtCPF.Enabled = acao;
            txtData.Enabled = acao;
            txtNome.Enabled = acao;
            cmbTipo.Enabled = acao;
        }

        /// <summary>
        /// Enables or disables the editable fields and the grid's second button while the document
        /// has no delivery protocol. Once a protocol exists, only the person type group is
        /// disabled, and the other fields keep the state set by DesabilitarCamposDocumentoEntregue.
        /// </summary>
        private void HabilitarDesabilitarCamposVersaoAnterior(bool valor)
        {
            if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                txtNome.Enabled = valor;
                txtCPF.Enabled = valor;
                mtxtCnpj.Enabled = valor;
                grpTipoPessoa.Enabled = valor;
                txtData.Enabled = valor;
                cmbTipo.Enabled = valor;
                
                dgvCustomizadoDRI.AjustarVisibilidadeBotoes(true, valor, true);
            }
            else
            {
                grpTipoPessoa.Enabled = false;
            }
        }
        #endregion

        #region Métodos Interface IFormulario

        /// <summary>
        /// Persists the entries. Pending screen edits are written into the grid first. If that
        /// fails, nothing is persisted and the flags stay raised. On success the manager saves, the
        /// autocomplete and the grid are reloaded, and the change flags are cleared. Exceptions are
        /// rethrown to the caller.
        /// </summary>
        public void Salvar()
        {
            try
            {

                if (_houveAlteracaoNaTela)
                {
                    SalvarNoGrid();
                }
                else
                    _achouErroAdicionandoNaLista = false;
                if (_achouErroAdicionandoNaLista == false)
                {
                    _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.Salvar();
                    ConfiguraTxtPessoa(TipoPessoa.Fisica);
                    // The grid is rebuilt from the manager after saving, so temporary numbers are
                    // replaced by what the manager now returns.
                    CarregaGrid();
                    _houveAlteracaoNaTela = false;
                    _faltaSavar = false;
                }
            }
            catch
            {
                throw;
            }
        }

        public void Excluir()
        {
        }

        public void Limpar()
        {
        }

        public void Validar()
        {
            // Runs the standard form validation of the focused control; the fields are not checked
            // here.
            Validate();
        }

        public Boolean HouveAlteracao
        {
            get { return _faltaSavar; }
        }
        
        #endregion

        #region Controles

        #region RadioButton

        /// <summary>
        /// Reacts only to the radio becoming checked. The CNPJ box replaces the CPF box in the same
        /// place, both identification texts are emptied, the manager learns the type unless the
        /// form is loading, and the autocomplete switches to legal persons.
        /// </summary>
        private void rdbPessoaJuridica_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdbPesJuridica = (RadioButton)sender;
            if (rdbPesJuridica.Checked)
            {
                this.txtCPF.Visible = false;
                ProvedorErro.SetError(mtxtCnpj, string.Empty);
                this.mtxtCnpj.Visible = true;
                this.lblCPF.Visible = true;
                // Both boxes are emptied on every switch, so identification typed before the
                // switch is lost.
                this.mtxtCnpj.Text = string.Empty;
                this.txtCPF.Text = string.Empty;
                
                if (!dgvCustomizadoDRI.EstaCarregando)
                    _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirTipoPessoa(TipoPessoa.Juridica);
                ConfiguraTxtPessoa(TipoPessoa.Juridica);
            }
        }

        /// <summary>
        /// Mirror of the legal-person handler: the CPF box is shown, both texts are emptied, and
        /// the autocomplete switches to individuals.
        /// </summary>
        private void rdbPessoaFisica_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdbPesFisica = (RadioButton)sender;
            if (rdbPesFisica.Checked)
            {
                this.txtCPF.Visible = true;
                ProvedorErro.SetError(txtCPF, string.Empty);
                this.mtxtCnpj.Visible = false;
                this.lblCPF.Visible = true;
                this.mtxtCnpj.Text = string.Empty;
                this.txtCPF.Text = string.Empty;
                if (!dgvCustomizadoDRI.EstaCarregando)
                    _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirTipoPessoa(TipoPessoa.Fisica);
                ConfiguraTxtPessoa(TipoPessoa.Fisica);
            }
        }

        #endregion

        /// <summary>
        /// Validates the CNPJ mask before it is sent as a legal person's identification. Failures
        /// are shown on the CNPJ box.
        /// </summary>
        private void mtxtCnpj_Leave(object sender, EventArgs e)
        {                        
            ProvedorErro.SetError(mtxtCnpj, string.Empty);
            try
            {
                _houveAlteracaoNaTela = true;
                _houveAlteracaoNoGrid = true;
                mtxtCnpj.Validar(false);
                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirIdentificacaoPessoa(mtxtCnpj.Text, TipoPessoa.Juridica);
                if (_exibirMensagemAlteracaoPessoa)
                {
                    PerguntarAlteracaoPessoaAuditor();
                }
            }
            catch (ValorInvalidoExcecao eX)
            {
                ProvedorErro.SetError(mtxtCnpj, LiteralTraduzida(eX.Message).DescricaoLiteral);
            }
            catch (Exception eX)
            {
                ProvedorErro.SetError(mtxtCnpj, eX.Message);
            }
        }

        /// <summary>
        /// Applies the rules of the selected type. The person fields are re-enabled first, so
        /// leaving a restricted type never keeps them locked. SelectedItem is cast without a null
        /// check.
        /// </summary>
        private void cmbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            DetalheDominio itemSelecionado = (DetalheDominio)cmbTipo.SelectedItem;
            HabilitarDesabilitarCampos(true);
            // For codes 1 and 6 the person must be an individual, so the legal-person radio is
            // locked.
            if (itemSelecionado.Dominio.CodigoOpcao == 1 || itemSelecionado.Dominio.CodigoOpcao == 6)
            {//Diretor ou DRI Acionista
                rdbPessoaFisica.Checked = true;
                rdbPessoaJuridica.Checked = false;
                rdbPessoaJuridica.Enabled = false;
                // Called explicitly because setting Checked raises CheckedChanged only when the
                // value changes. This resets the fields even when individual was already selected.
                rdbPessoaFisica_CheckedChanged(rdbPessoaFisica, null);
            }
            else if (itemSelecionado.Dominio.CodigoOpcao == _codigoTabelaDominio) //Cargo vago
            {
                // The clearing option wipes the person and addresses, then disables the person
                // fields and the address control.
                LimparCamposCargoVago();
                HabilitarDesabilitarCampos(false);
            }
            else
            {
                rdbPessoaFisica.Enabled = true;
                rdbPessoaJuridica.Enabled = true;
            }
        }

        /// <summary>
        /// Turns a row selection into a cell click on column 0 of that row. Any exception from
        /// loading the row is ignored.
        /// </summary>
        private void dgvCustomizadoDRI_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {

            try
            {
                dgvCustomizadoDRI_DataGridCellClick(sender, new DataGridViewCellEventArgs(0, e.Row.Index));
            }
            catch
            {
            //catch da seleção no grid 
            }
                     
           
        }

        /// <summary>
        /// Sends the end date in universal format to the manager. Failures set _erro, which
        /// VerificarErrosInclusao reads after calling this handler.
        /// </summary>
        private void mtxtDataFim_Leave(object sender, EventArgs e)
        {         
            ProvedorErro.SetError(mtxtDataFim, string.Empty);
            try
            {
                _houveAlteracaoNaTela = true;
                _houveAlteracaoNoGrid = true;
                _diretorRelacaoInvestidorPessoaEquiparadaGerenciador.AtribuirDataFimCondicaoDiretorRelacaoInvestidor(mtxtDataFim.DataFormatoUniversal);
            }
            catch (ValorInvalidoExcecao eX)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataFim, LiteralTraduzida(eX.Message).DescricaoLiteral);
            }
            catch (Exception eX)
            {
                _erro = true;
                ProvedorErro.SetError(mtxtDataFim, eX.Message);
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The Tag values are the keys ConfiguraTela uses for translated
        /// captions, and the designer texts are placeholders until it runs. The CPF and CNPJ boxes
        /// share one location, and the radio handlers show only one of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblData = new MetroLabel();
            this.lblCPF = new MetroLabel();
            this.lblNome = new MetroLabel();
            this.cmbTipo = new ComboBoxPadrao();
            this.lblTipo = new MetroLabel();
            this.txtNome = new TextBoxCustomizado();
            this.txtData = new MaskedTextBoxData();
            this.txtCPF = new MaskedTextBoxCpf();
            this.bttSalvar = new ButtonPadrao();
            this.dgvCustomizadoDRI = new GridViewCustomizado();
            this.mtxtCnpj = new MaskedTextBoxCnpj();
            this.grpTipoPessoa = new GroupBox();
            this.rdbPessoaFisica = new MetroRadioButton();
            this.rdbPessoaJuridica = new MetroRadioButton();
            this.objEndereco = new FormularioEndereco();
            this.mtxtDataFim = new MaskedTextBoxData();
            this.lblDataFim = new MetroLabel();
            ((ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpTipoPessoa.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new Point(205, 170);
            this.lblData.Name = "lblData";
            this.lblData.Size = new Size(70, 15);
            this.lblData.TabIndex = 7;
            this.lblData.Tag = "4";
            this.lblData.Text = "DATA_Início:";
            this.lblData.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCPF
            // 
            this.lblCPF.AutoSize = true;
            this.lblCPF.Location = new Point(20, 170);
            this.lblCPF.Name = "lblCPF";
            this.lblCPF.Size = new Size(39, 15);
            this.lblCPF.TabIndex = 6;
            this.lblCPF.Tag = "3";
            this.lblCPF.Text = "C.P.F.:";
            this.lblCPF.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Location = new Point(20, 115);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new Size(44, 15);
            this.lblNome.TabIndex = 5;
            this.lblNome.Tag = "2";
            this.lblNome.Text = "NOME:";
            this.lblNome.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbTipo
            // 
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.ItemHeight = 19;
            this.cmbTipo.Location = new Point(20, 37);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new Size(503, 25);
            this.cmbTipo.TabIndex = 1;
            this.cmbTipo.UseSelectable = true;
            this.cmbTipo.SelectedIndexChanged += new EventHandler(this.cmbTipo_SelectedIndexChanged);
            this.cmbTipo.Leave += new EventHandler(this.cmbTipo_Leave);
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Location = new Point(20, 16);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new Size(35, 15);
            this.lblTipo.TabIndex = 3;
            this.lblTipo.Tag = "1";
            this.lblTipo.Text = "TIPO:";
            this.lblTipo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtNome
            // 
            this.txtNome.BackColor = Color.Transparent;
            this.txtNome.ColunasAutoComplete = null;
            this.txtNome.ConfiguracaoColunasAutoComplete = null;
            this.txtNome.DataSourceAutoComplete = null;
            this.txtNome.ExibeCabecalhoAutoComplete = true;
            this.txtNome.IndexAutoComplete = 0;
            this.txtNome.Location = new Point(20, 133);
            this.txtNome.MaxLength = 0;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new Size(503, 23);
            this.txtNome.TabIndex = 2;
            this.txtNome.TamanhoMaximoAutoComplete = 0;
            this.txtNome.TitulosCabecalhoAutoComplete = null;
            this.txtNome.Leave += new EventHandler(this.txtNome_Leave);
            // 
            // txtData
            // 
            this.txtData.BorderStyle = BorderStyle.FixedSingle;
            this.txtData.Culture = new System.Globalization.CultureInfo("");
            this.txtData.Location = new Point(206, 190);
            this.txtData.Mask = "00/00/0000";
            this.txtData.Name = "txtData";
            this.txtData.Size = new Size(85, 22);
            this.txtData.TabIndex = 4;
            this.txtData.ValidatingType = typeof(DateTime);
            this.txtData.Leave += new EventHandler(this.txtData_Leave);
            // 
            // txtCPF
            // 
            this.txtCPF.BorderStyle = BorderStyle.FixedSingle;
            this.txtCPF.Culture = new System.Globalization.CultureInfo("");
            this.txtCPF.Location = new Point(20, 190);
            this.txtCPF.Mask = "000.000.000-00";
            this.txtCPF.Name = "txtCPF";
            this.txtCPF.Size = new Size(100, 22);
            this.txtCPF.TabIndex = 3;
            this.txtCPF.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.txtCPF.Leave += new EventHandler(this.txtCPF_Leave);
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = Color.SteelBlue;
            this.bttSalvar.ForeColor = Color.White;
            this.bttSalvar.Location = new Point(450, 632);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new Size(73, 23);
            this.bttSalvar.TabIndex = 8;
            this.bttSalvar.Tag = "16";
            this.bttSalvar.Text = "Salvar";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new EventHandler(this.bttSalvar_Click);
            // 
            // dgvCustomizadoDRI
            // 
            this.dgvCustomizadoDRI.BackColor = Color.Transparent;
            this.dgvCustomizadoDRI.DataGridDataSource = null;
            this.dgvCustomizadoDRI.EstaCarregando = false;
            this.dgvCustomizadoDRI.Location = new Point(20, 476);
            this.dgvCustomizadoDRI.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvCustomizadoDRI.Name = "dgvCustomizadoDRI";
            this.dgvCustomizadoDRI.Size = new Size(503, 150);
            this.dgvCustomizadoDRI.TabIndex = 7;
            this.dgvCustomizadoDRI.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvCustomizadoDRI.UseSelectable = true;
            this.dgvCustomizadoDRI.DataGridCellClick += new DataGridViewCellEventHandler(this.dgvCustomizadoDRI_DataGridCellClick);
            // 
            // mtxtCnpj
            // 
            this.mtxtCnpj.BorderStyle = BorderStyle.FixedSingle;
            this.mtxtCnpj.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCnpj.Location = new Point(20, 190);
            this.mtxtCnpj.Mask = "00.000.000/0000-00";
            this.mtxtCnpj.Name = "mtxtCnpj";
            this.mtxtCnpj.Size = new Size(120, 22);
            this.mtxtCnpj.TabIndex = 3;
            this.mtxtCnpj.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCnpj.Leave += new EventHandler(this.mtxtCnpj_Leave);
            // 
            // grpTipoPessoa
            // 
            this.grpTipoPessoa.Controls.Add(this.rdbPessoaFisica);
            this.grpTipoPessoa.Controls.Add(this.rdbPessoaJuridica);
            this.grpTipoPessoa.Location = new Point(20, 67);
            this.grpTipoPessoa.Name = "grpTipoPessoa";
            this.grpTipoPessoa.Size = new Size(261, 45);
            this.grpTipoPessoa.TabIndex = 9;
            this.grpTipoPessoa.TabStop = false;
            this.grpTipoPessoa.Tag = "17";
            this.grpTipoPessoa.Text = "TIPO_DRI";
            // 
            // rdbPessoaFisica
            // 
            this.rdbPessoaFisica.Location = new Point(7, 19);
            this.rdbPessoaFisica.Name = "rdbPessoaFisica";
            this.rdbPessoaFisica.Size = new Size(116, 19);
            this.rdbPessoaFisica.TabIndex = 5;
            this.rdbPessoaFisica.Tag = "18";
            this.rdbPessoaFisica.Text = "PESSOA_FISICA";
            this.rdbPessoaFisica.UseSelectable = true;
            this.rdbPessoaFisica.CheckedChanged += new EventHandler(this.rdbPessoaFisica_CheckedChanged);
            // 
            // rdbPessoaJuridica
            // 
            this.rdbPessoaJuridica.Location = new Point(129, 18);
            this.rdbPessoaJuridica.Name = "rdbPessoaJuridica";
            this.rdbPessoaJuridica.Size = new Size(124, 19);
            this.rdbPessoaJuridica.TabIndex = 6;
            this.rdbPessoaJuridica.Tag = "19";
            this.rdbPessoaJuridica.Text = "PESSOA_JURIDICA";
            this.rdbPessoaJuridica.UseSelectable = true;
            this.rdbPessoaJuridica.CheckedChanged += new EventHandler(this.rdbPessoaJuridica_CheckedChanged);
            // 
            // objEndereco
            // 
            this.objEndereco.BackColor = SystemColors.Control;
            this.objEndereco.Documento = 0L;
            this.objEndereco.ExibeCampoContato = false;
            this.objEndereco.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.objEndereco.Idioma = null;
            this.objEndereco.ListaEnderecos = null;
            this.objEndereco.Location = new Point(20, 218);
            this.objEndereco.Name = "objEndereco";
            this.objEndereco.ObjetoRetorno = null;
            this.objEndereco.Size = new Size(553, 252);
            this.objEndereco.TabIndex = 6;
            this.objEndereco.TipoDocumento = 0;
            this.objEndereco.TipoEndereco = ((short)(0));
            this.objEndereco.TituloAlterar = "19";
            this.objEndereco.TituloBairro = "4";
            this.objEndereco.TituloCaixaPostal = "6";
            this.objEndereco.TituloCEP = "5";
            this.objEndereco.TituloComplemento = "3";
            this.objEndereco.TituloContato = "16";
            this.objEndereco.TituloDDDFax = "13";
            this.objEndereco.TituloDDDTelefone = "11";
            this.objEndereco.TituloEmail = "15";
            this.objEndereco.TituloEnderecos = "";
            this.objEndereco.TituloEnderecosCadastrados = "";
            this.objEndereco.TituloExcluir = "20";
            this.objEndereco.TituloFax = "14";
            this.objEndereco.TituloIncluir = "17";
            this.objEndereco.TituloLimpar = "18";
            this.objEndereco.TituloLogradouro = "2";
            this.objEndereco.TituloMunicipio = "10";
            this.objEndereco.TituloPais = "7";
            this.objEndereco.TituloTelefone = "12";
            this.objEndereco.TituloTipoEndereco = "1";
            this.objEndereco.TituloUF = "8";
            this.objEndereco.UseSelectable = true;
            this.objEndereco.VersaoDominio = ((short)(0));
            this.objEndereco.VersaoDominioRecursivo = ((short)(0));
            this.objEndereco.VersaoGrupoQuadroCampo = 0;
            this.objEndereco.VersaoLiteral = 0;
            // 
            // mtxtDataFim
            // 
            this.mtxtDataFim.BorderStyle = BorderStyle.FixedSingle;
            this.mtxtDataFim.Culture = new System.Globalization.CultureInfo("");
            this.mtxtDataFim.Location = new Point(356, 190);
            this.mtxtDataFim.Mask = "00/00/0000";
            this.mtxtDataFim.Name = "mtxtDataFim";
            this.mtxtDataFim.Size = new Size(85, 22);
            this.mtxtDataFim.TabIndex = 5;
            this.mtxtDataFim.ValidatingType = typeof(DateTime);
            this.mtxtDataFim.Leave += new EventHandler(this.mtxtDataFim_Leave);
            // 
            // lblDataFim
            // 
            this.lblDataFim.AutoSize = true;
            this.lblDataFim.Location = new Point(353, 170);
            this.lblDataFim.Name = "lblDataFim";
            this.lblDataFim.Size = new Size(64, 15);
            this.lblDataFim.TabIndex = 11;
            this.lblDataFim.Tag = "20";
            this.lblDataFim.Text = "DATA_FIM:";
            this.lblDataFim.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FormularioDRI
            // 
            this.ClientSize = new Size(585, 668);
            this.Controls.Add(this.mtxtDataFim);
            this.Controls.Add(this.lblDataFim);
            this.Controls.Add(this.grpTipoPessoa);
            this.Controls.Add(this.mtxtCnpj);
            this.Controls.Add(this.dgvCustomizadoDRI);
            this.Controls.Add(this.objEndereco);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.txtCPF);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.cmbTipo);
            this.Controls.Add(this.lblCPF);
            this.Controls.Add(this.lblNome);
            this.MaximizeBox = false;
            this.Name = "FormularioDRI";
            this.FormClosing += new FormClosingEventHandler(this.FormularioDRI_FormClosing);
            this.Load += new EventHandler(this.FormularioDRI_Load);
            this.Shown += new EventHandler(this.FormularioDRI_Shown);
            ((ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpTipoPessoa.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
