/*
 * Lets the user keep a list of service providers for the document opened in the MDI parent,
 * together with the addresses of each provider. Each provider's start and end dates are checked
 * for overlap with the other providers. A manager object
 * (_prestadorServicoEscrituracaoAcaoGerenciador) holds the working data and persists it. The form
 * mirrors the manager's data into two BindingLists shown in gridPrestador and gdvEndereco, copies
 * the selected row into the edit fields, and hands edited values back through the manager's
 * Atribuir… setters. Shared state is the selected provider row (_linhaSelecionadaGrid), its
 * sequence number (_numSeqPresServEcac) and the selected address row. These must stay in step with
 * the row the manager has selected. Load must run PopulaObjetos first, because nearly every other
 * method dereferences _documento and the document-bound manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioPrestadorServicoEscrituracaoAcao : FormularioBase, IFormulario
    {
        private TabControl _tabControl;
        public TabControl TabControl
        {
            get { return _tabControl; }
            set { _tabControl = value; }
        }

        private TabPage _tabPage;
        public TabPage TabPage
        {
            get { return _tabPage; }
            set { _tabPage = value; }
        }

        /// <summary>
        /// Display row for gridPrestador. The dates are strings already formatted with
        /// Idioma.Cultura, and an empty DataFim means the provider has no end date. The property
        /// names double as the column keys used in ConfiguraGrid, so renaming a property means
        /// changing those dictionary keys too.
        /// </summary>
        private class EntidadeEspelhoParaGrid
        {
            private string _nomePessoa = string.Empty;
            private string _identificaocaoPessoa = string.Empty;
            private string _dataIni = string.Empty;
            private string _dataFim = string.Empty;
            /// <summary>
            /// Holds the stored provider's number when the row is loaded from the manager. A row
            /// added in this session gets _numSeqPresServEcac, or the negative temporary counter
            /// when that is 0.
            /// </summary>
            private int _numeroSequencialPrestadorServicoEscrituracaoAcao = 0;

            public string NomePessoa
            {
                get { return _nomePessoa; }
                set { _nomePessoa = value; }
            }

            public string IdentificaocaoPessoa
            {
                get { return _identificaocaoPessoa; }
                set { _identificaocaoPessoa = value; }
            }

            public string DataIni
            {
                get { return _dataIni; }
                set { _dataIni = value; }
            }

            public string DataFim
            {
                get { return _dataFim; }
                set { _dataFim = value; }
            }

            public int NumeroSequencialPrestadorServicoEscrituracaoAcao
            {
                get { return _numeroSequencialPrestadorServicoEscrituracaoAcao; }
                set { _numeroSequencialPrestadorServicoEscrituracaoAcao = value; }
            }
        }

        /// <summary>
        /// Display row for gdvEndereco, rebuilt from the manager's address entities. The property
        /// names must match the keys that ConfigurarGridEndereco passes for column visibility and
        /// captions.
        /// </summary>
        private class EntidadeEspelhoEnderecoPrestadorServicoEscrituracaoAcao
        {
            public string Logradouro { get; set; }
            public string Complemento { get; set; }
            public string Bairro { get; set; }
            public string Cidade { get; set; }
            public string UF { get; set; }
        }

        private const int _codigoTipoEndereco = 4;
        /// <summary>
        /// Temporary sequence number for providers added in this session. It starts at -1 and
        /// SalvarNoGrid decrements it after each inclusion, so the first new row gets -1, the next
        /// -2, and so on, and no two new rows share a number.
        /// </summary>
        private int _numSeqPresServEcacTemp = -1;
        /// <summary>
        /// Re-armed by any text change in name or CNPJ and cleared once
        /// PerguntarAlteracaoPessoaAuditor has shown its question. As a result, leaving the field
        /// repeatedly asks at most once per edit.
        /// </summary>
        private bool _exibirMensagemAlteracaoPessoa = true;
        private bool _achouErroAdicionandoNaLista = false;
        /// <summary>
        /// Set by every TextChanged and CheckedChanged handler and by the grid buttons.
        /// bttSalvar_Click refuses to save while it is false. Programmatic field fills raise the
        /// same events, so Load and LimparCampos reset it after filling.
        /// </summary>
        private bool _houveAlteracaoNaTela = false;
        private string _tituloJanemaMensagem;
        /// <summary>
        /// Taken from the MDI parent in PopulaObjetos and null until Load runs. The radio handlers,
        /// CarregaCampos and the grid handlers all read its protocol, versions and document number.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Published through HouveAlteracao. It is set by grid changes and by the address control's
        /// HouveAlteracao event, and cleared by Salvar and by Load.
        /// </summary>
        private bool _houveAlteracao = false;

        /// <summary>
        /// Bound to gridPrestador. A list index is treated as the grid row index everywhere, so the
        /// list order must not diverge from the grid. ConfiguraGrid replaces the instance and
        /// rebinds it.
        /// </summary>
        private BindingList<EntidadeEspelhoParaGrid> _entidadesEspelhoParaGrid = new BindingList<EntidadeEspelhoParaGrid>();
        /// <summary>
        /// Bound to gdvEndereco. CarregarEntidadeEspelhoEndereco replaces the instance, which is
        /// why ConfigurarGridEndereco rebinds the grid every time.
        /// </summary>
        private BindingList<EntidadeEspelhoEnderecoPrestadorServicoEscrituracaoAcao> _entidadeEspelhoEndereco = new BindingList<EntidadeEspelhoEnderecoPrestadorServicoEscrituracaoAcao>();

        /// <summary>
        /// This parameterless instance only serves until PopulaObjetos replaces it with one bound
        /// to the current document number.
        /// </summary>
        private PrestadorServicoEscrituracaoAcaoGerenciador _prestadorServicoEscrituracaoAcaoGerenciador = new PrestadorServicoEscrituracaoAcaoGerenciador();
        /// <summary>
        /// Filled by objEndereco_RecuperarEnderecos, once per call, from the address control's
        /// list.
        /// </summary>
        private IList<EnderecoPrestadorServicoEscrituracaoAcao> _enderecosPrestadorServicoEscrituracaoAcao = new List<EnderecoPrestadorServicoEscrituracaoAcao>();
        private Pessoa _pessoa = new Pessoa();
        /// <summary>
        /// Sequence number of the provider being edited. A value of 0 means no provider row is
        /// selected, and then SalvarNoGrid and objEndereco_RecuperarEnderecos fall back to
        /// _numSeqPresServEcacTemp.
        /// </summary>
        private int _numSeqPresServEcac = 0;
        /// <summary>
        /// Index of the selected provider row in _entidadesEspelhoParaGrid. A negative value puts
        /// SalvarNoGrid in insert mode and makes VerificaIntervaloDatas compare against every row.
        /// </summary>
        private int _linhaSelecionadaGrid = -1;
        /// <summary>
        /// Selected address row. The value -1 means the next address save creates a new address
        /// rather than changing one.
        /// </summary>
        private int _linhaSelecionadaEndereco = -1;
        /// <summary>
        /// True only for the duration of Load. ConfigurarGridEndereco then always selects the first
        /// address.
        /// </summary>
        private bool _estaCarregando = false;
        /// <summary>
        /// True only while gdvEndereco_BotaoSalvarClick adds a new address. It makes
        /// ConfigurarGridEndereco select the last, newly added row.
        /// </summary>
        private bool _novoEndereco = false;
        /// <summary>
        /// Set at the end of Load and cleared in Shown; while true, the radio click handlers skip
        /// enabling and locking fields. Shown is raised only once per form, so bttSalvar_Click
        /// clears the flag again after it re-runs Load.
        /// </summary>
        private bool _estaCarregandoPrimeiraVez = false;

        /// <summary>
        /// Connects the name autocomplete, the name TextChanged handler and the provider grid's
        /// button and cell events that the designer code does not connect. The designer has already
        /// connected the Leave, TextChanged, CheckedChanged, Click and form events.
        /// </summary>
        public FormularioPrestadorServicoEscrituracaoAcao()
        {
            InitializeComponent();
            this.txtNome.AutoCompleteSelecionado += new EventHandler(txtNome_AutoCompleteSelecionado);
            this.txtNome.TextChanged += new EventHandler(txtNome_TextChanged);
            this.gridPrestador.BotaoIncluirClick += gridPrestador_BotaoIncluirClick;
            this.gridPrestador.BotaoExcluirClick += gridPrestador_BotaoExcluirClick;
            this.gridPrestador.BotaoSalvarClick += gridPrestador_BotaoSalvarClick;
            this.gridPrestador.DataGridCellClick += gridPrestador_DataGridCellClick;
        }

        #region Métodos Auxiliares

        /// <summary>
        /// Rule checked before persisting. With Sim checked, at least one provider row must exist.
        /// With Não checked, every row's end date must pass the same validation used by a date box.
        /// Failures throw an Exception whose message is a literal key, which bttSalvar_Click
        /// translates through LiteralTraduzida.
        /// </summary>
        private void VerificaExistePrestador()
        {
            try
            {
                if (this.rdbSim.Checked)
                {
                    if (!(_entidadesEspelhoParaGrid.Count > 0))
                        throw new Exception("OBRIGATRORIO_UM_PRESTADOR");
                }
                else
                {
                    // A throwaway date box, used only to run MaskedTextBoxData.Validar on each
                    // row's DataFim string. Any validation failure is replaced by the
                    // FECHAR_TODOS_PRESTADORES key.
                    MaskedTextBoxData dataFimTemp = new MaskedTextBoxData();
                    foreach (var entidade in _entidadesEspelhoParaGrid)
                    {
                        dataFimTemp.Text = entidade.DataFim.Trim();
                        try
                        {
                            //Executa validação do campo data fim
                            dataFimTemp.Validar(false, false);
                        }
                        catch
                        {
                            throw new Exception("FECHAR_TODOS_PRESTADORES");
                        }
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Checks the period in txtDataIni/txtDataFim against every other provider row and throws
        /// the first conflict as a translated message, also marking the offending field in
        /// ProvedorErro. There are four cases. An open new period against a closed row fails if the
        /// new start lies in [row start, row end]. An open new period against an open row fails if
        /// the new start is on or after the row start. A closed new period against a closed row
        /// fails if either new date lies inside the row's range. A closed new period against an
        /// open row fails if either new date is on or after the row start. For example, with the
        /// row 01/01/2020–31/12/2020 and a new start of 15/06/2020, the check reports
        /// DATA_INTERVALO_INVALIDO.
        /// </summary>
        private void VerificaIntervaloDatas()
        {
            try
            {
                string mensagem;
                // Counted beside the foreach so that the row being edited (same index as
                // _linhaSelecionadaGrid) is skipped and does not conflict with itself.
                int linhaAtual = 0;
                foreach (var item in _entidadesEspelhoParaGrid)
                {
                    //Valida a intersecção das datas de início e fim caso for uma alteração
                    //verifica intersecção em todos menos no registro que está sendo alterado
                    if (_linhaSelecionadaGrid < 0 || _linhaSelecionadaGrid != linhaAtual)
                    {
                        // The field date is parsed from the control's universal format. The grid
                        // strings were produced by FormatarMascaraData with Idioma.Cultura, so
                        // they must be parsed with that same culture.
                        DateTime dataTextoTemp = DateTime.Parse(txtDataIni.DataFormatoUniversal);
                        // "/  /" is the trimmed text of a blank date mask in this form, so this
                        // branch means the new period has no end date.
                        if ((txtDataFim.Text.Trim() == "/  /" && item.DataFim.Trim() != ""))
                        {
                            if (dataTextoTemp >= DateTime.Parse(item.DataIni, Idioma.Cultura) && dataTextoTemp <= DateTime.Parse(item.DataFim, Idioma.Cultura))
                            {
                                mensagem = LiteralTraduzida("DATA_INTERVALO_INVALIDO").DescricaoLiteral.Trim();

                                //Mostra erro na tela
                                ProvedorErro.SetError(txtDataIni, mensagem);

                                throw new Exception(mensagem);
                            }
                        }
                        else if (txtDataFim.Text.Trim() == "/  /" && item.DataFim.Trim() == "")
                        {
                            if (dataTextoTemp >= DateTime.Parse(item.DataIni, Idioma.Cultura))
                            {
                                mensagem = LiteralTraduzida("PRESTADOR_ABERTO").DescricaoLiteral.Trim();

                                ProvedorErro.SetError(txtDataIni, mensagem);

                                throw new Exception(mensagem);
                            }
                        }
                        else
                        {
                            DateTime dataTextoTemp2 = DateTime.Parse(txtDataFim.DataFormatoUniversal);
                            if (item.DataFim.Trim() != "")
                            {
                                if (dataTextoTemp >= DateTime.Parse(item.DataIni, Idioma.Cultura) && dataTextoTemp <= DateTime.Parse(item.DataFim, Idioma.Cultura))
                                {
                                    mensagem = LiteralTraduzida("DATA_INTERVALO_INVALIDO").DescricaoLiteral.Trim();

                                    ProvedorErro.SetError(txtDataIni, mensagem);

                                    throw new Exception(mensagem);
                                }
                                else if (dataTextoTemp2 >= DateTime.Parse(item.DataIni, Idioma.Cultura) && dataTextoTemp2 <= DateTime.Parse(item.DataFim, Idioma.Cultura))
                                {
                                    mensagem = LiteralTraduzida("DATA_INTERVALO_INVALIDO").DescricaoLiteral.Trim();

                                    //Mostra erro na tela
                                    ProvedorErro.SetError(txtDataFim, mensagem);

                                    throw new Exception(mensagem);
                                }
                            }
                            else
                            {
                                // An open existing row blocks any new date on or after its start,
                                // even when the new period ends later. For example, an open row
                                // starting 01/03/2021 against a new period 01/01/2021–01/04/2021
                                // fails because the end date 01/04/2021 is on or after 01/03/2021.
                                if (dataTextoTemp >= DateTime.Parse(item.DataIni, Idioma.Cultura) || dataTextoTemp2 >= DateTime.Parse(item.DataIni, Idioma.Cultura))
                                {
                                    mensagem = LiteralTraduzida("PRESTADOR_ABERTO").DescricaoLiteral.Trim();

                                    ProvedorErro.SetError(txtDataIni, mensagem);

                                    throw new Exception(mensagem);
                                }

                            }
                        }
                    }
                    // Incremented outside the if, so the index stays aligned with the list even
                    // for the skipped row.
                    linhaAtual++;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Puts the form into new-provider mode. It clears the fields and the address control, sets
        /// the selection to -1 both locally and in the manager, sets the sequence number to 0, and
        /// starts a fresh Pessoa in both places. It then rebuilds the address grid for the
        /// now-empty selection.
        /// </summary>
        private void LimparCampos()
        {
            this.rdbSim.Select();
            this.txtNome.Text = "";
            this.txtCNPJ.Text = "";
            this.txtDataIni.Text = "";
            this.txtDataFim.Text = "";
            this.objEndereco.Limpar();

            _linhaSelecionadaGrid = -1;
            _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGrid);
            _numSeqPresServEcac = 0;
            _pessoa = new Pessoa();
            _prestadorServicoEscrituracaoAcaoGerenciador.LimparPessoa();

            _achouErroAdicionandoNaLista = false;
            // Reset after the Text assignments above, because those raise TextChanged, which would
            // otherwise leave the form marked as changed.
            _houveAlteracaoNaTela = false;

            this.txtNome.Focus();
            ConfigurarGridEndereco();
        }

        /// <summary>
        /// Reloads the fields from the currently selected row through CarregaCampos and removes
        /// every field error. It starts from a new Pessoa, which CarregaCampos then fills with the
        /// row's name and identification.
        /// </summary>
        private void ArrumarTela()
        {
            _pessoa = new Pessoa();
            CarregaCampos();
            ProvedorErro.SetError(txtNome, string.Empty);
            ProvedorErro.SetError(txtCNPJ, string.Empty);
            ProvedorErro.SetError(txtDataIni, string.Empty);
            ProvedorErro.SetError(txtDataFim, string.Empty);
        }

        /// <summary>
        /// Writes the edit fields into the grid list, then commits the manager's staged values with
        /// AdicionarNaLista. A negative _linhaSelecionadaGrid appends a new row; otherwise the
        /// selected row is overwritten. The manager's values come from VerificarCampos and the
        /// Leave handlers, so callers must run VerificarCampos first, as
        /// gridPrestador_BotaoSalvarClick does. Exceptions are shown as a translated error rather
        /// than rethrown.
        /// </summary>
        private void SalvarNoGrid()
        {
            try
            {
                if (_linhaSelecionadaGrid < 0)// inclusão
                {
                    EntidadeEspelhoParaGrid entidade = new EntidadeEspelhoParaGrid();
                    entidade.NomePessoa = txtNome.Text.Trim();
                    entidade.IdentificaocaoPessoa = Funcoes.FormataCpfCnpj(txtCNPJ.Text.Trim());
                    entidade.DataIni = Funcoes.FormatarMascaraData(txtDataIni.Text.Trim(), Idioma.Cultura);

                    // A blank end date leaves DataFim at its empty default, which the rest of the
                    // form reads as an open provider.
                    if (txtDataFim.Text.Trim() != "/  /")
                        entidade.DataFim = Funcoes.FormatarMascaraData(txtDataFim.Text.Trim(), Idioma.Cultura);

                    entidade.NumeroSequencialPrestadorServicoEscrituracaoAcao = _numSeqPresServEcac != 0 ? _numSeqPresServEcac : _numSeqPresServEcacTemp;

                    _entidadesEspelhoParaGrid.Add(entidade);

                    // The new selection is whatever row the grid reports after the list change,
                    // and _numSeqPresServEcac is then read from that row.
                    _linhaSelecionadaGrid = gridPrestador.LinhaSelecionada;

                    _numSeqPresServEcac = _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].NumeroSequencialPrestadorServicoEscrituracaoAcao;

                    // The manager receives the temporary number before the decrement. For example,
                    // with the counter at -1 the new row and the manager both get -1, and the
                    // counter becomes -2 for the next inclusion.
                    _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirNumeroSequencialPrestadorServicoEscrituracaoAcao(_numSeqPresServEcacTemp);

                    _numSeqPresServEcacTemp--;
                }
                else //alteração
                {
                    _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].NomePessoa = txtNome.Text.Trim();
                    _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].IdentificaocaoPessoa = Funcoes.FormataCpfCnpj(txtCNPJ.Text.Trim());
                    _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].DataIni = Funcoes.FormatarMascaraData(txtDataIni.Text.Trim(), Idioma.Cultura);
                    if (txtDataFim.Text.Trim() != "/  /")
                        _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].DataFim = Funcoes.FormatarMascaraData(txtDataFim.Text.Trim(), Idioma.Cultura);
                    else
                        _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].DataFim = "";

                    _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].NumeroSequencialPrestadorServicoEscrituracaoAcao = _numSeqPresServEcac != 0 ? _numSeqPresServEcac : _numSeqPresServEcacTemp;

                    _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirNumeroSequencialPrestadorServicoEscrituracaoAcao(_numSeqPresServEcac);
                }

                // Runs for both inserts and edits. AdicionarNaLista commits the values staged on
                // the manager, including the sequence number set just above.
                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);
                _prestadorServicoEscrituracaoAcaoGerenciador.AdicionarNaLista();

                // Reloads the fields from the row just written, so the form shows the formatted
                // values, and clears error markers.
                ArrumarTela();
                _houveAlteracao = true;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, _tituloJanemaMensagem, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, ex);
            }
        }

        /// <summary>
        /// Chooses the initial radio from the stored FormularioCadastral, then sets the translated
        /// captions. With no record, or with a record whose provider indicator is false, Não is
        /// chosen; with the indicator true, Sim is chosen. PerformClick runs the Click handlers
        /// with _estaCarregandoPrimeiraVez still false, so they enable or disable the fields.
        /// Because this runs before ConfiguraGrid, rdbNao_Click sees the grid list as it stood
        /// before the reload, which is empty on the first Load.
        /// </summary>
        private void ConfiguraTela()
        {
            FormularioCadastralGerenciador formularioCadastralGerenciador = new FormularioCadastralGerenciador(_documento.NumeroSequencialDocumento);
            FormularioCadastral formularioCadastralTemp = formularioCadastralGerenciador.Selecionar(_documento.NumeroSequencialDocumento);

            if (formularioCadastralTemp == null)
            {
                rdbNao.Checked = true;
                rdbNao.PerformClick();
            }
            else
            {
                bool indicadorExistenciaDocumentoEnviadoTemp = formularioCadastralTemp.IndicadorExistenciaPrestadorServico;
                if (_documento.ProtocoloEntrega != "" && !indicadorExistenciaDocumentoEnviadoTemp)
                {
                    rdbNao.Checked = true;
                    rdbNao.PerformClick();
                }
                else if (!formularioCadastralTemp.IndicadorExistenciaPrestadorServico)
                {
                    rdbNao.Checked = true;
                    rdbNao.PerformClick();
                }
                else
                {
                    rdbSim.Checked = true;
                    rdbSim.PerformClick();
                }
            }
            // Captions are looked up with language number 1 and the document's literal and group
            // versions. Each key joins the MDI tree ordinals with the control's designer Tag, so
            // changing a Tag changes which caption the control shows.
            TituloGrupoQuadroCampo tituloGrupoQuadroCampoTemp = null;
            int numeroIdioma = 1;
            var versaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            var versaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
            ListarResources(numeroIdioma, versaoLiteral, versaoGrupoQuadroCampo);

            //Estrutura do Grupo do Formulário
            tituloGrupoQuadroCampoTemp = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampoTemp = RetornarResource(Funcoes.RetornarTagCampo(numeroIdioma.ToString(), Convert.ToString(FormularioMdi.CodigoOrdemGrupoTreeView, Idioma.Cultura), Convert.ToString(FormularioMdi.CodigoOrdemQuadroTreeView, Idioma.Cultura), grpExistePrestador.Tag.ToString()));
            grpExistePrestador.Text = tituloGrupoQuadroCampoTemp.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(grpExistePrestador, tituloGrupoQuadroCampoTemp.TituloLiteral.DescricaoCompletaLiteral);

            //Estrutura de Campos do Formulário
            tituloGrupoQuadroCampoTemp = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampoTemp = RetornarResource(Funcoes.RetornarTagCampo(numeroIdioma.ToString(), Convert.ToString(FormularioMdi.CodigoOrdemGrupoTreeView, Idioma.Cultura), Convert.ToString(FormularioMdi.CodigoOrdemQuadroTreeView, Idioma.Cultura), rdbSim.Tag.ToString()));
            rdbSim.Text = tituloGrupoQuadroCampoTemp.TituloLiteral.DescricaoLiteral;

            tituloGrupoQuadroCampoTemp = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampoTemp = RetornarResource(Funcoes.RetornarTagCampo(numeroIdioma.ToString(), Convert.ToString(FormularioMdi.CodigoOrdemGrupoTreeView, Idioma.Cultura), Convert.ToString(FormularioMdi.CodigoOrdemQuadroTreeView, Idioma.Cultura), rdbNao.Tag.ToString()));
            rdbNao.Text = tituloGrupoQuadroCampoTemp.TituloLiteral.DescricaoLiteral;

            tituloGrupoQuadroCampoTemp = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampoTemp = RetornarResource(Funcoes.RetornarTagCampo(numeroIdioma.ToString(), Convert.ToString(FormularioMdi.CodigoOrdemGrupoTreeView, Idioma.Cultura), Convert.ToString(FormularioMdi.CodigoOrdemQuadroTreeView, Idioma.Cultura), lblNome.Tag.ToString()));
            lblNome.Text = tituloGrupoQuadroCampoTemp.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNome, tituloGrupoQuadroCampoTemp.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampoTemp = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampoTemp = RetornarResource(Funcoes.RetornarTagCampo(numeroIdioma.ToString(), Convert.ToString(FormularioMdi.CodigoOrdemGrupoTreeView, Idioma.Cultura), Convert.ToString(FormularioMdi.CodigoOrdemQuadroTreeView, Idioma.Cultura), lblCNPJ.Tag.ToString()));
            lblCNPJ.Text = tituloGrupoQuadroCampoTemp.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCNPJ, tituloGrupoQuadroCampoTemp.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampoTemp = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampoTemp = RetornarResource(Funcoes.RetornarTagCampo(numeroIdioma.ToString(), Convert.ToString(FormularioMdi.CodigoOrdemGrupoTreeView, Idioma.Cultura), Convert.ToString(FormularioMdi.CodigoOrdemQuadroTreeView, Idioma.Cultura), lblDataIni.Tag.ToString()));
            lblDataIni.Text = tituloGrupoQuadroCampoTemp.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataIni, tituloGrupoQuadroCampoTemp.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampoTemp = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampoTemp = RetornarResource(Funcoes.RetornarTagCampo(numeroIdioma.ToString(), Convert.ToString(FormularioMdi.CodigoOrdemGrupoTreeView, Idioma.Cultura), Convert.ToString(FormularioMdi.CodigoOrdemQuadroTreeView, Idioma.Cultura), lblDataFim.Tag.ToString()));
            lblDataFim.Text = tituloGrupoQuadroCampoTemp.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataFim, tituloGrupoQuadroCampoTemp.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampoTemp = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampoTemp = RetornarResource(Funcoes.RetornarTagCampo(numeroIdioma.ToString(), Convert.ToString(FormularioMdi.CodigoOrdemGrupoTreeView, Idioma.Cultura), Convert.ToString(FormularioMdi.CodigoOrdemQuadroTreeView, Idioma.Cultura), bttSalvar.Tag.ToString()));
            bttSalvar.Text = tituloGrupoQuadroCampoTemp.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(bttSalvar, tituloGrupoQuadroCampoTemp.TituloLiteral.DescricaoCompletaLiteral);
        }

        /// <summary>
        /// Feeds the name box's autocomplete from the manager's person list. The index and column
        /// settings refer to positions in that list. Choosing an entry raises
        /// AutoCompleteSelecionado, which is handled by txtNome_AutoCompleteSelecionado.
        /// </summary>
        private void ConfiguraTxtPessoa()
        {
            txtNome.DataSourceAutoComplete = _prestadorServicoEscrituracaoAcaoGerenciador.ListarPessoas();
            txtNome.IndexAutoComplete = 2;
            txtNome.ColunasAutoComplete = new int[1] { 0 };
            txtNome.ExibeCabecalhoAutoComplete = true;
        }

        /// <summary>
        /// The address control passes its change flag as the sender, so the cast requires a bool.
        /// Any other sender throws InvalidCastException here.
        /// </summary>
        void objEndereco_HouveAlteracao(object sender, EventArgs e)
        {
            _houveAlteracao = (bool)sender;
        }

        /// <summary>
        /// Prepares the address control for this document. It subscribes to the control's change
        /// flag, gives it a fresh Endereco and an EnderecoPrestadorServicoEscrituracaoAcao as the
        /// object to fill, and sets the domain versions to 1 and the document's identity and
        /// versions. CarregarInformacoes then loads the control's own data. Failures are shown with
        /// the untranslated message.
        /// </summary>
        private void ConfiguraEndereco()
        {
            objEndereco.HouveAlteracao += objEndereco_HouveAlteracao;

            try
            {
                objEndereco.Endereco = new Endereco();

                objEndereco.ObjetoRetorno = new EnderecoPrestadorServicoEscrituracaoAcao();
                objEndereco.Idioma = Idioma.IdiomaConfigurado;
                objEndereco.ExibeCampoContato = false;

                //Configurações do endereço
                objEndereco.VersaoDominio = 1;
                objEndereco.VersaoDominioRecursivo = 1;
                objEndereco.Documento = _documento.NumeroSequencialDocumento;
                objEndereco.TipoDocumento = _documento.CodigoTipoDocumento;
                objEndereco.VersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
                objEndereco.VersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

                objEndereco.CarregarInformacoes();
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }
        }

        /// <summary>
        /// The sender is the chosen Pessoa. Its name and formatted identification go into the
        /// fields, which raises their TextChanged handlers, and its number, name and identification
        /// are staged on the manager. Any failure is shown on the CNPJ field.
        /// </summary>
        private void txtNome_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            try
            {
                Pessoa pessoaSelecionada = (Pessoa)sender;
                _pessoa = pessoaSelecionada;

                //Retorno
                this.txtNome.Text = _pessoa.NomePessoa.Trim();
                this.txtCNPJ.Text = Funcoes.FormataCpfCnpj(_pessoa.IdentificacaoPessoa.Trim());

                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirNumeroPessoa(_pessoa.NumeroPessoa);
                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirNomePessoa(_pessoa.NomePessoa);
                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirIdentificacaoPessoa(_pessoa.IdentificacaoPessoa);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtCNPJ, LiteralTraduzida(ex.Message).DescricaoLiteral.Trim());
            }
        }

        /// <summary>
        /// Requires MdiParent to be a FormularioMdi, because the cast throws otherwise. Creating a
        /// new document-bound manager discards everything staged on the previous one, so a re-run
        /// of Load starts from the stored data.
        /// </summary>
        private void PopulaObjetos()
        {
            _documento = new Documento();
            _documento = ((FormularioMdi)MdiParent).ConversorDocumento();

            _prestadorServicoEscrituracaoAcaoGerenciador = new PrestadorServicoEscrituracaoAcaoGerenciador(_documento.NumeroSequencialDocumento);
            _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirNumeroSequencialDocumentoParaExiste(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// With a provider row selected, this method points the manager at the row and sets the
        /// radio and field enabling from the stored indicator. It copies the row into the fields
        /// and stages the same values on the manager. It then rebuilds the address grid and, for
        /// undelivered documents, applies the earlier-version lock. Without a selection it only
        /// unlocks the fields.
        /// </summary>
        private void CarregaCampos()
        {
            if (_linhaSelecionadaGrid >= 0)
            {
                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGrid);

                bool exiteTemp = _prestadorServicoEscrituracaoAcaoGerenciador.RetornarIndicadorExistePrestador();

                if (exiteTemp)
                    this.rdbSim.Checked = true;
                else
                    this.rdbNao.Checked = true;

                //Desabilita os campos da tela para evitar erros de manipulação dos dados
                this.txtNome.Enabled = exiteTemp;
                this.txtCNPJ.Enabled = exiteTemp;
                this.txtDataIni.Enabled = exiteTemp;
                this.txtDataFim.Enabled = exiteTemp;
                this.objEndereco.Enabled = exiteTemp;
                this.gridPrestador.DesabilitarBotoes(!exiteTemp);

                this.txtNome.Text = _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].NomePessoa.Trim();
                this.txtCNPJ.Text = _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].IdentificaocaoPessoa.Trim();
                this.txtDataIni.Text = _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].DataIni.Trim();
                // An empty end date, or one that converts to DateTime.MinValue, is shown as a
                // blank mask.
                if (_entidadesEspelhoParaGrid[_linhaSelecionadaGrid].DataFim.Trim() == "")
                    this.txtDataFim.Text = "";
                else if (Convert.ToDateTime(_entidadesEspelhoParaGrid[_linhaSelecionadaGrid].DataFim) == DateTime.MinValue)
                    this.txtDataFim.Text = "";
                else
                    this.txtDataFim.Text = _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].DataFim.Trim();

                _numSeqPresServEcac = _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].NumeroSequencialPrestadorServicoEscrituracaoAcao;

                _pessoa.NomePessoa = this.txtNome.Text.Trim();
                _pessoa.IdentificacaoPessoa = this.txtCNPJ.Text.Trim();

                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirIndicadorExistePrestador(exiteTemp);
                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirNomePessoa(txtNome.Text.Trim());
                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirIdentificacaoPessoa(this.txtCNPJ.Text);
                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirNumeroSequencialPrestadorServicoEscrituracaoAcao(_numSeqPresServEcac);
                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirDataInicioPrestacaoServicoEscrituracaoAcao(txtDataIni.DataFormatoUniversal);
                // A blank field is staged as an empty string rather than the control's universal
                // value.
                if (txtDataFim.DataFormatoUniversal.Trim() == "")
                    _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirDataFimPrestacaoServicoEscrituracaoAcao("");
                else
                    _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirDataFimPrestacaoServicoEscrituracaoAcao(txtDataFim.DataFormatoUniversal);

                ConfigurarGridEndereco();

                // Seta a tela como Somente Leitura se a informação veio da versão anterior.
                if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
                {
                    PrestadorServicoEscrituracaoAcao prestadorServicoEscrituracaoAcaoTemp = new PrestadorServicoEscrituracaoAcao();
                    prestadorServicoEscrituracaoAcaoTemp = _prestadorServicoEscrituracaoAcaoGerenciador.RetornarPrestadorServicoEscrituracaoAcao();

                    if (prestadorServicoEscrituracaoAcaoTemp.DataReferenciaDocumentoCadastrado == DateTime.MinValue || (prestadorServicoEscrituracaoAcaoTemp.DataReferenciaDocumentoCadastrado == _documento.DataReferenciaDocumento && prestadorServicoEscrituracaoAcaoTemp.VersaoDocumentoCadastrado == _documento.NumeroVersaoDocumento))
                        HabilitarDesabilitarCamposVersaoAnterior(true, false);
                    else
                        HabilitarDesabilitarCamposVersaoAnterior(false, prestadorServicoEscrituracaoAcaoTemp.DataFimPrestacaoServicoEscrituracaoAcao != DateTime.MinValue);

                }
            }
            else
                HabilitarDesabilitarCamposVersaoAnterior(true, false);
        }

        /// <summary>
        /// Asks the manager whether the person typed differs from a registered one. On Yes or OK
        /// the manager records the change. Either answer clears the flag, so the question is not
        /// repeated until name or CNPJ text changes again.
        /// </summary>
        private void PerguntarAlteracaoPessoaAuditor()
        {
            bool pessoaAlterada = _prestadorServicoEscrituracaoAcaoGerenciador.VerificarPessoa();
            if (pessoaAlterada)
            {
                DialogResult respostaTemp = ExibirMensagens.PerguntaSimNao(this, _tituloJanemaMensagem, LiteralTraduzida("EXISTE_PESSOA_CADASTRADA").DescricaoLiteral.Trim(), false);
                if (respostaTemp == DialogResult.Yes || respostaTemp == DialogResult.OK)
                    _prestadorServicoEscrituracaoAcaoGerenciador.IncluirAlteracaoPessoa();

                _exibirMensagemAlteracaoPessoa = false;
            }
        }

        /// <summary>
        /// Locks or unlocks the fields tied to a record from an earlier document version. Name,
        /// CNPJ and start date follow valor, and so does the grid's second button flag, while
        /// txtDataFim is never touched, so an end date can still be entered. The address control
        /// and its grid are locked only for (false, true). The case (false, false) locks the fields
        /// but keeps the address editable, and (true, any) unlocks everything.
        /// </summary>
        private void HabilitarDesabilitarCamposVersaoAnterior(bool valor, bool dataFimPreenchida)
        {
            this.txtCNPJ.Enabled = valor;
            this.txtDataIni.Enabled = valor;
            this.txtNome.Enabled = valor;
            this.gridPrestador.AjustarVisibilidadeBotoes(true, valor, true);

            if (dataFimPreenchida && !valor)
            {
                this.objEndereco.Enabled = valor;
                this.gdvEndereco.AjustarVisibilidadeBotoes(valor, valor, valor);
            }
            else
            {
                this.objEndereco.Enabled = true;
                this.gdvEndereco.AjustarVisibilidadeBotoes(true, true, true);
            }
        }
        #endregion

        #region Graids
        /// <summary>
        /// Rebuilds the provider list from the manager. It formats identification and dates, and
        /// keeps DataFim empty for a MinValue end date. It binds the grid, hides the sequence
        /// column and captions the columns from the labels, so ConfiguraTela must already have
        /// translated those labels. If the grid then reports a selected row, CarregaCampos loads it
        /// and overwrites _numSeqPresServEcac with that row's own number.
        /// </summary>
        private void ConfiguraGrid()
        {
            try
            {
                _entidadesEspelhoParaGrid = new BindingList<EntidadeEspelhoParaGrid>();

                // Carrega os dados
                IList<PrestadorServicoEscrituracaoAcao> lstPrestadores = _prestadorServicoEscrituracaoAcaoGerenciador.RetornarListaPrestadores();

                foreach (var item in lstPrestadores)
                {
                    EntidadeEspelhoParaGrid entidade = new EntidadeEspelhoParaGrid();

                    entidade.NomePessoa = item.Pessoa.NomePessoa.Trim();
                    entidade.IdentificaocaoPessoa = Funcoes.FormataCpfCnpj(item.Pessoa.IdentificacaoPessoa.Trim());
                    entidade.DataIni = Funcoes.FormatarMascaraData(item.DataInicioPrestacaoServicoEscrituracaoAcao.ToString(), Idioma.Cultura);
                    if (item.DataFimPrestacaoServicoEscrituracaoAcao != DateTime.MinValue)
                        entidade.DataFim = Funcoes.FormatarMascaraData(item.DataFimPrestacaoServicoEscrituracaoAcao.ToString(), Idioma.Cultura);
                    entidade.NumeroSequencialPrestadorServicoEscrituracaoAcao = item.NumeroSequencialPrestadorServicoEscrituracaoAcao;

                    _entidadesEspelhoParaGrid.Add(entidade);
                }

                this.gridPrestador.DataGridDataSource = _entidadesEspelhoParaGrid;

                //Oculta colunas
                Dictionary<string, bool> dicionarioColunasGrid = new Dictionary<string, bool>();
                dicionarioColunasGrid.Add("NumeroSequencialPrestadorServicoEscrituracaoAcao", false);
                this.gridPrestador.AjustarVisibilidadeColunas(dicionarioColunasGrid);


                //Nomeia colunas
                Dictionary<string, string> dicionarioNomeColunas = new Dictionary<string, string>();

                dicionarioNomeColunas.Add("NomePessoa", lblNome.Text.Trim());
                dicionarioNomeColunas.Add("IdentificaocaoPessoa", lblCNPJ.Text.Trim());
                dicionarioNomeColunas.Add("DataIni", lblDataIni.Text.Trim());
                dicionarioNomeColunas.Add("DataFim", lblDataFim.Text.Trim());

                this.gridPrestador.NomearColunas(dicionarioNomeColunas);

                _linhaSelecionadaGrid = gridPrestador.LinhaSelecionada;

                if (_linhaSelecionadaGrid >= 0)
                    _numSeqPresServEcac = lstPrestadores[0].NumeroSequencialPrestadorServicoEscrituracaoAcao;
                else
                    _numSeqPresServEcac = 0;

                if (_linhaSelecionadaGrid >= 0)
                    CarregaCampos();
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, _tituloJanemaMensagem, ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds a new address list from the manager's RetornarEnderecos. The grid still points at
        /// the old instance until ConfigurarGridEndereco rebinds it.
        /// </summary>
        private void CarregarEntidadeEspelhoEndereco()
        {
            EntidadeEspelhoEnderecoPrestadorServicoEscrituracaoAcao linhaTemp = null;
            _entidadeEspelhoEndereco = new BindingList<EntidadeEspelhoEnderecoPrestadorServicoEscrituracaoAcao>();

            IList<EnderecoPrestadorServicoEscrituracaoAcao> lstEnderecos = _prestadorServicoEscrituracaoAcaoGerenciador.RetornarEnderecos();

            foreach (var item in lstEnderecos)
            {
                linhaTemp = new EntidadeEspelhoEnderecoPrestadorServicoEscrituracaoAcao();
                linhaTemp.Logradouro = item.NomeLogradouro;
                linhaTemp.Complemento = item.TextoComplementoEndereco;
                linhaTemp.Bairro = item.NomeBairro;
                linhaTemp.Cidade = item.CodigoCidade.NomeMunicipio;
                linhaTemp.UF = item.SiglaUnidadeFederativa.SiglaEstado;

                _entidadeEspelhoEndereco.Add(linhaTemp);
            }

        }

        /// <summary>
        /// Refills the existing address list in place, so its binding is kept, from the addresses
        /// of the provider the manager returns. It selects the first address, or -1 when there are
        /// none.
        /// </summary>
        private void AtualizarEntidadeEspelhoEndereco()
        {
            _entidadeEspelhoEndereco.Clear();
            EntidadeEspelhoEnderecoPrestadorServicoEscrituracaoAcao linhaTemp;

            IList<EnderecoPrestadorServicoEscrituracaoAcao> lstEnderecos = _prestadorServicoEscrituracaoAcaoGerenciador.RetornarPrestadorServicoEscrituracaoAcao().EnderecosPrestadorServicoEscrituracaoAcao;
            foreach (var item in lstEnderecos)
            {
                linhaTemp = new EntidadeEspelhoEnderecoPrestadorServicoEscrituracaoAcao();
                linhaTemp.Logradouro = item.NomeLogradouro;
                linhaTemp.Complemento = item.TextoComplementoEndereco;
                linhaTemp.Bairro = item.NomeBairro;
                linhaTemp.Cidade = item.CodigoCidade.NomeMunicipio;
                linhaTemp.UF = item.SiglaUnidadeFederativa.SiglaEstado;

                _entidadeEspelhoEndereco.Add(linhaTemp);
            }

            if (_entidadeEspelhoEndereco.Count > 0)
                _linhaSelecionadaEndereco = 0;
            else
                _linhaSelecionadaEndereco = -1;
        }

        /// <summary>
        /// Rebuilds and rebinds the address grid with fixed, untranslated column captions, then
        /// picks the row to select. During Load the first row is selected. A new address, or no
        /// prior selection, selects the last row. An index past the end, as after a delete, falls
        /// back to row 0. For example, with index 2 selected and one of three addresses removed,
        /// the count is 2 and row 0 is selected. The choice is passed to the manager, and the
        /// address control is filled from it or cleared.
        /// </summary>
        private void ConfigurarGridEndereco()
        {
            try
            {
                CarregarEntidadeEspelhoEndereco();
                Dictionary<string, bool> dicionarioColunasGrid = new Dictionary<string, bool>();
                Dictionary<string, string> dicionarioColunasGridNomear = new Dictionary<string, string>();
                dicionarioColunasGrid.Add("Bairro", true);
                dicionarioColunasGridNomear.Add("Bairro", "Bairro");
                dicionarioColunasGrid.Add("Cidade", true);
                dicionarioColunasGridNomear.Add("Cidade", "Cidade");
                dicionarioColunasGrid.Add("Complemento", true);
                dicionarioColunasGridNomear.Add("Complemento", "Complemento");
                dicionarioColunasGrid.Add("Logradouro", true);
                dicionarioColunasGridNomear.Add("Logradouro", "Logradouro");
                dicionarioColunasGrid.Add("UF", true);
                dicionarioColunasGridNomear.Add("UF", "UF");
                dicionarioColunasGrid.Add("EntidadeEndereco", false);

                gdvEndereco.DataGridDataSource = _entidadeEspelhoEndereco;

                gdvEndereco.AjustarVisibilidadeColunas(dicionarioColunasGrid);
                gdvEndereco.NomearColunas(dicionarioColunasGridNomear);


                if (_entidadeEspelhoEndereco.Count > 0)
                {
                    if (_estaCarregando)
                    {
                        _linhaSelecionadaEndereco = 0;
                    }
                    else
                    {
                        if (_novoEndereco)
                            _linhaSelecionadaEndereco = _entidadeEspelhoEndereco.Count - 1;
                        else if (_linhaSelecionadaEndereco == -1)
                            _linhaSelecionadaEndereco = _entidadeEspelhoEndereco.Count - 1;
                        else if (_linhaSelecionadaEndereco >= _entidadeEspelhoEndereco.Count)
                            _linhaSelecionadaEndereco = 0;
                    }

                    gdvEndereco.SelecionarItem(_linhaSelecionadaEndereco);
                }
                else
                    _linhaSelecionadaEndereco = -1;

                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirLinhaSelecionadaEndereco(_linhaSelecionadaEndereco);

                if (_linhaSelecionadaEndereco >= 0)
                    objEndereco.AtribuirEndereco(_prestadorServicoEscrituracaoAcaoGerenciador.RetornarEndereco());
                else
                    objEndereco.LimpaEnderecos();
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Initial load, also re-run by bttSalvar_Click after a save. The order matters:
        /// PopulaObjetos provides _documento and the manager, ConfiguraTela translates the labels
        /// that ConfiguraGrid uses as captions, and the grid fill must come before the autocomplete
        /// and the locks. The change flags are reset only after these programmatic fills, which
        /// raise TextChanged and CheckedChanged.
        /// </summary>
        private void FormularioPrestadorServicoEscrituracaoAcao_Load(object sender, EventArgs e)
        {
            _estaCarregando = true;
            this.gridPrestador.EstaCarregando = true;

            _tituloJanemaMensagem = LiteralTraduzida("TITULO_JANELA_MENSAGEM").DescricaoLiteral.Trim();

            PopulaObjetos();
            ConfiguraTela();
            ConfiguraEndereco();
            ConfiguraGrid();
            ConfiguraTxtPessoa();

            // Set before the stored indicator is checked, so the Não click below only checks the
            // radio and skips the enable and lock logic in rdbNao_Click.
            _estaCarregandoPrimeiraVez = true;
            _houveAlteracaoNaTela = false;
            _houveAlteracao = false;

            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);

            FormularioCadastralGerenciador fcGerenciador = new FormularioCadastralGerenciador(_documento.NumeroSequencialDocumento);
            if (!fcGerenciador.RetornarIndicadorExistenciaPrestadorServico())
                rdbNao.PerformClick();

            _estaCarregando = false;

        }

        /// <summary>
        /// From here on the radio click handlers apply their enabling and locking logic.
        /// </summary>
        private void FormularioPrestadorServicoEscrituracaoAcao_Shown(object sender, EventArgs e)
        {
            this.gridPrestador.EstaCarregando = false;
            _estaCarregandoPrimeiraVez = false;
        }

        private void FormularioPrestadorServicoEscrituracaoAcao_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Saves only when something changed. It stages the radio state on the manager and runs
        /// Salvar, which validates and persists. It then reports success and reloads the whole form
        /// through Load so the grid shows the stored data. Shown is not raised again, so the
        /// first-load flag has to be cleared here. Exception messages are treated as literal keys
        /// and translated for display.
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_houveAlteracaoNaTela)
                {
                    ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                    return;
                }

                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirIndicadorExistePrestador(this.rdbSim.Checked);

                Salvar();

                _houveAlteracaoNaTela = false;

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

                FormularioPrestadorServicoEscrituracaoAcao_Load(this, EventArgs.Empty);
                _estaCarregandoPrimeiraVez = false;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        /// <summary>
        /// The sender must be a list whose items are EnderecoPrestadorServicoEscrituracaoAcao
        /// instances, because the cast throws otherwise. Each address is linked to the current
        /// document and to the selected provider's number, or to the temporary number when none is
        /// selected. The address's contact is copied into the provider-specific contact field.
        /// </summary>
        private void objEndereco_RecuperarEnderecos(object sender, EventArgs e)
        {
            try
            {
                IList<Endereco> enderecosRecuperados = (IList<Endereco>)sender;
                _enderecosPrestadorServicoEscrituracaoAcao = new List<EnderecoPrestadorServicoEscrituracaoAcao>();
                foreach (var item in enderecosRecuperados)
                {
                    EnderecoPrestadorServicoEscrituracaoAcao endereco = (EnderecoPrestadorServicoEscrituracaoAcao)item;
                    endereco.PrestadorServicoEscrituracaoAcao.FormularioCadastral.Documento = _documento;

                    if (_numSeqPresServEcac == 0)
                        endereco.PrestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao = _numSeqPresServEcacTemp;
                    else
                        endereco.PrestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao = _numSeqPresServEcac;

                    endereco.NomeContatoPrestadorServicoEscrituracaoAcao = item.Contato;

                    _enderecosPrestadorServicoEscrituracaoAcao.Add(endereco);
                }
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, _tituloJanemaMensagem, ex.Message, ex);
            }
        }

        /// <summary>
        /// Outside the first load, this handler unlocks the fields and grid buttons and stages the
        /// indicator as true. The earlier-version check then runs in every case, with the same rule
        /// as CarregaCampos, so choosing Sim never unlocks a record that came from a different
        /// document version.
        /// </summary>
        private void rdbSim_Click(object sender, EventArgs e)
        {
            if (!_estaCarregandoPrimeiraVez)
            {
                //Habilita os campos da tela
                this.txtNome.Enabled = true;
                this.txtCNPJ.Enabled = true;
                this.txtDataIni.Enabled = true;
                this.txtDataFim.Enabled = true;
                this.objEndereco.Enabled = true;
                this.gridPrestador.DesabilitarBotoes(false);

                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirIndicadorExistePrestador(true);
            }
            if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                PrestadorServicoEscrituracaoAcao prestadorServicoEscrituracaoAcaoTemp = new PrestadorServicoEscrituracaoAcao();
                prestadorServicoEscrituracaoAcaoTemp = _prestadorServicoEscrituracaoAcaoGerenciador.RetornarPrestadorServicoEscrituracaoAcao();

                if (prestadorServicoEscrituracaoAcaoTemp.DataReferenciaDocumentoCadastrado == DateTime.MinValue || (prestadorServicoEscrituracaoAcaoTemp.DataReferenciaDocumentoCadastrado == _documento.DataReferenciaDocumento && prestadorServicoEscrituracaoAcaoTemp.VersaoDocumentoCadastrado == _documento.NumeroVersaoDocumento))
                    HabilitarDesabilitarCamposVersaoAnterior(true, false);
                else
                    HabilitarDesabilitarCamposVersaoAnterior(false, prestadorServicoEscrituracaoAcaoTemp.DataFimPrestacaoServicoEscrituracaoAcao != DateTime.MinValue);

            }
        }

        /// <summary>
        /// Also raised by programmatic checks in ConfiguraTela and CarregaCampos, which is why Load
        /// resets the flag afterwards.
        /// </summary>
        private void rdbSim_CheckedChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Refuses the change while any provider row is still open: it shows a message and
        /// re-checks Sim. Otherwise it locks the fields and grid buttons and clears field errors.
        /// The indicator itself reaches the manager only when bttSalvar_Click stages the radio
        /// state.
        /// </summary>
        private void rdbNao_Click(object sender, EventArgs e)
        {
            if (!_estaCarregandoPrimeiraVez)
            {
                foreach (var item in _entidadesEspelhoParaGrid)
                {
                    if (string.IsNullOrEmpty(item.DataFim))
                    {
                        ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("ENCERRE_DATA_FIM_PRESTACAO_SERVICO").DescricaoLiteral);
                        this.rdbSim.Checked = true;

                        return;
                    }
                }

                //Desabilita os campos da tela
                this.txtNome.Enabled = false;
                this.txtCNPJ.Enabled = false;
                this.txtDataIni.Enabled = false;
                this.txtDataFim.Enabled = false;
                this.objEndereco.Enabled = false;
                this.gridPrestador.DesabilitarBotoes(true);

                ProvedorErro.SetError(txtNome, string.Empty);
                ProvedorErro.SetError(txtCNPJ, string.Empty);
                ProvedorErro.SetError(txtDataIni, string.Empty);
                ProvedorErro.SetError(txtDataFim, string.Empty);
                this.txtDataIni.Focus();
            }
        }

        private void rdbNao_CheckedChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// Stages the trimmed name on the manager and, if re-armed, asks about a changed person. A
        /// ValorInvalidoExcecao carries a literal key and is translated; any other exception's
        /// message is shown as is.
        /// </summary>
        private void txtNome_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtNome, string.Empty);

            try
            {
                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirNomePessoa(txtNome.Text.Trim());

                if (_exibirMensagemAlteracaoPessoa)
                    PerguntarAlteracaoPessoaAuditor();
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtNome, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtNome, ex.Message);
            }
        }

        /// <summary>
        /// Any edit re-arms the person question, so the next Leave of name or CNPJ asks again.
        /// </summary>
        private void txtNome_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
            _exibirMensagemAlteracaoPessoa = true;
        }

        /// <summary>
        /// Validates the CNPJ with a different argument depending on the radio state, then stages
        /// the text on the manager. Because the designer sets ExcludePromptAndLiterals, Text holds
        /// only the typed digits. The person question follows, as for the name field.
        /// </summary>
        private void txtCNPJ_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtCNPJ, string.Empty);

            try
            {
                if (this.rdbSim.Checked)
                    this.txtCNPJ.Validar(false);
                else
                    txtCNPJ.Validar(true);

                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirIdentificacaoPessoa(this.txtCNPJ.Text);

                if (_exibirMensagemAlteracaoPessoa)
                    PerguntarAlteracaoPessoaAuditor();
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtCNPJ, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtCNPJ, ex.Message);
            }
        }

        private void txtCNPJ_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
            _exibirMensagemAlteracaoPessoa = true;
        }

        /// <summary>
        /// A blank mask skips both validation and staging, so the manager keeps its previous start
        /// date until VerificarCampos stages the field again.
        /// </summary>
        private void txtDataIni_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtDataIni, string.Empty);
            try
            {
                if (txtDataIni.Text.Trim() != "/  /")
                {
                    txtDataIni.Validar(false, false);
                    _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirDataInicioPrestacaoServicoEscrituracaoAcao(txtDataIni.DataFormatoUniversal);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtDataIni, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtDataIni, ex.Message);
            }
        }

        private void txtDataIni_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }

        /// <summary>
        /// The end date is validated even when blank, with a first argument different from the
        /// start-date call, and a blank mask is staged as an empty string.
        /// </summary>
        private void txtDataFim_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(txtDataFim, string.Empty);
            try
            {
                txtDataFim.Validar(true, false);

                if (txtDataFim.Text.Trim() == "/  /")
                    _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirDataFimPrestacaoServicoEscrituracaoAcao("");
                else
                    _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirDataFimPrestacaoServicoEscrituracaoAcao(txtDataFim.DataFormatoUniversal);

            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtDataFim, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtDataFim, ex.Message);
            }
        }

        private void txtDataFim_TextChanged(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;
        }
        #endregion

        #region Eventos grdPrestador
        // Lida com o evento botão incluir
        private void gridPrestador_BotaoIncluirClick(object sender, EventArgs e)
        {
            // Marks a change, clears the form into new-provider mode and unlocks the fields,
            // whatever lock the previous row had.
            _houveAlteracaoNaTela = true;
            LimparCampos();
            HabilitarDesabilitarCamposVersaoAnterior(true, false);
        }

        // Lida com o evento botão excluir
        private void gridPrestador_BotaoExcluirClick(object sender, EventArgs e)
        {
            _houveAlteracaoNaTela = true;

            if (_linhaSelecionadaGrid >= 0)
            {
                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirPrestadorServicoEscrituracaoAcaoExclusao(_documento.NumeroSequencialDocumento, _numSeqPresServEcac);
                _linhaSelecionadaGrid = gridPrestador.LinhaSelecionada;

                if (_linhaSelecionadaGrid < 0)
                {
                    _numSeqPresServEcac = 0;
                }
                else
                {
                    _numSeqPresServEcac = _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].NumeroSequencialPrestadorServicoEscrituracaoAcao;
                }

                if (_numSeqPresServEcac > 0)
                    ArrumarTela();
                else
                    LimparCampos();

                _houveAlteracao = true;

                gridPrestador_DataGridCellClick(gridPrestador, new DataGridViewCellEventArgs(0, gridPrestador.LinhaSelecionada));

            }

        }

        // Lida com o evento botão salvar
        private void gridPrestador_BotaoSalvarClick(object sender, EventArgs e)
        {
            int linhaGridTemp = -1;
            linhaGridTemp = _linhaSelecionadaGrid;

            _houveAlteracaoNaTela = true;

            //Chama método de validação dos campos da página
            try
            {
                VerificarCampos();
            }
            catch (Exception ex)
            {
                ExibirMensagens.Informacao(MdiParent, "ERRO", LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);

                return;
            }
            try
            {
                VerificaIntervaloDatas();
            }
            catch (Exception ex)
            {
                ExibirMensagens.Informacao(MdiParent, "ERRO", ex.Message);

                return;
            }
            SalvarNoGrid();
            if (linhaGridTemp >= 0)
            {
                gridPrestador.SelecionarItem(linhaGridTemp);
                gridPrestador_DataGridCellClick(sender, new DataGridViewCellEventArgs(0, linhaGridTemp));
            }
            else
            {
                gridPrestador.SelecionarItem(_entidadesEspelhoParaGrid.Count - 1);
                gridPrestador_DataGridCellClick(sender, new DataGridViewCellEventArgs(0, _entidadesEspelhoParaGrid.Count - 1));
            }
        }

        // Lida com o evento clicar no botão de edição do Grid
        private void gridPrestador_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_linhaSelecionadaGrid != e.RowIndex)
            {
                _linhaSelecionadaGrid = e.RowIndex;
                _numSeqPresServEcac = _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].NumeroSequencialPrestadorServicoEscrituracaoAcao;

                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGrid);

                _achouErroAdicionandoNaLista = false;
                if (!_achouErroAdicionandoNaLista)
                    CarregaCampos();

                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }

        }
        #endregion

        #region Métodos para implementar a interface IFormulario

        /// <summary>
        /// The indicator read here is the one staged just before, so from bttSalvar_Click it equals
        /// rdbSim.Checked. VerificaExistePrestador throws before anything is persisted. When Não
        /// was chosen, clicking it again after the save relocks the fields.
        /// </summary>
        public void Salvar()
        {
            try
            {
                bool existeAnterior = _prestadorServicoEscrituracaoAcaoGerenciador.RetornarIndicadorExistePrestador();
                VerificaExistePrestador();
                _prestadorServicoEscrituracaoAcaoGerenciador.Salvar();

                if (!existeAnterior)
                    rdbNao.PerformClick();

                _houveAlteracaoNaTela = false;
                _houveAlteracao = false;

            }
            catch
            {
                throw;
            }

        }

        public void Limpar()
        {
        }

        public void Excluir()
        {
        }

        /// <summary>
        /// Form.Validate runs validation for the control that currently has focus.
        /// </summary>
        public void Validar()
        {
            this.Validate();
        }

        /// <summary>
        /// Copies every edit field onto the manager, including the current sequence number. Setter
        /// exceptions propagate, and the callers translate their messages as literal keys.
        /// </summary>
        public void VerificarCampos()
        {
            _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirNomePessoa(txtNome.Text.Trim());
            _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirIdentificacaoPessoa(this.txtCNPJ.Text);
            _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirNumeroSequencialPrestadorServicoEscrituracaoAcao(_numSeqPresServEcac);
            _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirDataInicioPrestacaoServicoEscrituracaoAcao(txtDataIni.DataFormatoUniversal);
            _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirDataFimPrestacaoServicoEscrituracaoAcao(txtDataFim.DataFormatoUniversal);
        }
        #endregion

        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        #region InicializarComponentes
        private Controles.FormularioEnderecoUnico objEndereco;
        private Controles.TextBoxCustomizado txtNome;
        private Controles.MaskedTextBoxData txtDataIni;
        private MetroFramework.Controls.MetroLabel lblDataIni;
        private MetroFramework.Controls.MetroLabel lblCNPJ;
        private MetroFramework.Controls.MetroLabel lblNome;
        private MetroFramework.Controls.MetroRadioButton rdbSim;
        private MetroFramework.Controls.MetroRadioButton rdbNao;
        private Controles.MaskedTextBoxCnpj txtCNPJ;
        private Controles.MaskedTextBoxData txtDataFim;
        private MetroFramework.Controls.MetroLabel lblDataFim;
        private Controles.ButtonPadrao bttSalvar;
        #endregion

        #region EventosGrdEndereco
        private void gridPrestador_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lida com o evento botão excluir do grid de endereços
        /// </summary>
        private void gdvEndereco_BotaoExcluirClick(object sender, EventArgs e)
        {
            _prestadorServicoEscrituracaoAcaoGerenciador.RemoverEnderecoLista();
            ConfigurarGridEndereco();
            objEndereco.AtribuirEndereco(_prestadorServicoEscrituracaoAcaoGerenciador.RetornarEndereco());
            _houveAlteracao = true;
            _houveAlteracaoNaTela = true;

        }

        /// <summary>
        /// Lida com o evento botão nova linha no grid de endereços
        /// </summary>
        private void gdvEndereco_BotaoIncluirClick(object sender, EventArgs e)
        {
            _linhaSelecionadaEndereco = -1;
            _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirLinhaSelecionadaEndereco(_linhaSelecionadaEndereco);
            objEndereco.LimpaEnderecos();
        }

        /// <summary>
        /// Lida com o evento botão salvar do grid de endereços
        /// </summary>
        private void gdvEndereco_BotaoSalvarClick(object sender, EventArgs e)
        {
            int linhaEnderecoTemp = -1;
            int linhaGridTemp = -1;
            linhaEnderecoTemp = _linhaSelecionadaEndereco;
            linhaGridTemp = _linhaSelecionadaGrid;

            try
            {
                VerificarCampos();
            }
            catch (Exception ex)
            {
                ExibirMensagens.Informacao(MdiParent, "ERRO", LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);

                return;
            }

            if (_linhaSelecionadaEndereco == -1)
                _novoEndereco = true;

            objEndereco.IncluindoEndereco();
            if (VerificarEndereco(objEndereco.RetornarEndereco()))
            {
                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirEndereco(objEndereco.RetornarEndereco());
                _prestadorServicoEscrituracaoAcaoGerenciador.AdicionarEnderecoLista();
                if (_linhaSelecionadaGrid == -1)
                {
                    ConfiguraGrid();
                    if (linhaGridTemp >= 0)
                    {
                        gridPrestador.SelecionarItem(linhaGridTemp);
                        gridPrestador_DataGridCellClick(sender, new DataGridViewCellEventArgs(0, linhaGridTemp));
                    }
                    else
                    {
                        gridPrestador.SelecionarItem(_entidadesEspelhoParaGrid.Count - 1);
                        gridPrestador_DataGridCellClick(sender, new DataGridViewCellEventArgs(0, _entidadesEspelhoParaGrid.Count - 1));
                    }
                }
                else
                {
                    ConfigurarGridEndereco();
                    // Reselects the address that was being edited. A new address falls to the last
                    // row, which matches what ConfigurarGridEndereco picked because _novoEndereco
                    // was set.
                    if (linhaEnderecoTemp >= 0)
                    {
                        gdvEndereco.SelecionarItem(linhaEnderecoTemp);

                    }
                    else
                    {
                        _linhaSelecionadaEndereco = _entidadeEspelhoEndereco.Count - 1;
                        gdvEndereco.SelecionarItem(_linhaSelecionadaEndereco);

                    }

                }
            }

            _novoEndereco = false;
            _houveAlteracaoNaTela = true;

        }

        /// <summary>
        /// Realiza as verificações dos campos do endereço
        /// </summary>
        /// <param name="end">Endereco a ser Verificado</param>
        /// <returns>True para endereço válido e false para endereco inválido</returns>
        private bool VerificarEndereco(Endereco end)
        {
            bool retorno = true;

            if (string.IsNullOrEmpty(end.NomeLogradouro))
                retorno = false;

            return retorno;
        }

        /// <summary>
        /// Lida com o evento clicar no botão de seleção do grid de endereços
        /// </summary>
        private void gdvEndereco_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (_linhaSelecionadaEndereco != gdvEndereco.LinhaSelecionada)
            {
                _linhaSelecionadaEndereco = gdvEndereco.LinhaSelecionada;
                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirLinhaSelecionadaEndereco(_linhaSelecionadaEndereco);
                objEndereco.AtribuirEndereco(_prestadorServicoEscrituracaoAcaoGerenciador.RetornarEndereco());

                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
        }

        // Lida com o evento clicar no botão de edição do Grid
        private void gridPrestador_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (_linhaSelecionadaGrid != e.Row.Index)
            {
                _linhaSelecionadaGrid = e.Row.Index;
                _numSeqPresServEcac = _entidadesEspelhoParaGrid[_linhaSelecionadaGrid].NumeroSequencialPrestadorServicoEscrituracaoAcao;

                _prestadorServicoEscrituracaoAcaoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionadaGrid);

                _achouErroAdicionandoNaLista = false;
                if (!_achouErroAdicionandoNaLista)
                    CarregaCampos();

                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
        }
        #endregion

    }
}
