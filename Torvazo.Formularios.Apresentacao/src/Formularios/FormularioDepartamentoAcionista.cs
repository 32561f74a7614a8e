/*
 * Edits the shareholder department section of the document open in the MDI parent: a Yes/No
 * choice, a list of departments (contact plus start and end dates) and, for the selected
 * department, a list of addresses edited through the embedded address control. Load builds the
 * document and the DepartamentoAcionistaGerenciador, sets the captions, fills the department grid
 * and copies the selected row into the fields. Grid buttons and field Leave events write each edit
 * into the manager as it happens. The row indexes _linhaSelecionada and _linhaSelecionadaEndereco,
 * where -1 means a new entry, decide what the fields show and where saved data lands. Save
 * validates and persists only after an edit has set a change flag.
 */
#region Arquivos não utilizados no Código

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Utilidades;


#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDepartamentoAcionista : FormularioBase, IFormulario 
    {
        #region Variáveis

        private TabControl _tabControl;
        private TabPage _tabPage;

        private FormularioEnderecos _formularioEnderecos;
        /// <summary>
        /// Working copy of the selected department's addresses. The address control's save merges
        /// into it, and ValidarCampos hands it to the manager. Code that reads Count expects it to
        /// be non-null; CarregarCamposDepartamento and LimparCampos assign it before the address
        /// grid is built.
        /// </summary>
        private List<EnderecoDepartamentoAcionista> _listEnderecos;
        /// <summary>
        /// Rows bound to gdvEndereco. CarregarEntidadeEspelhoEndereco swaps in a new instance and
        /// rebinds it, while AtualizarEntidadeEspelhoEndereco clears and refills the bound instance
        /// in place.
        /// </summary>
        private BindingList<EntidadeEspelhoEnderecoDepartamentoAcionista> _entidadeEspelhoEndereco = new BindingList<EntidadeEspelhoEnderecoDepartamentoAcionista>();
        /// <summary>
        /// Passed as TipoEndereco to the address control on every load.
        /// </summary>
        private const int _codigoTipoEndereco = 3;
        /// <summary>
        /// Index of the selected address row. -1 puts the address control in new-entry mode, so
        /// saving appends instead of replacing.
        /// </summary>
        private int _linhaSelecionadaEndereco = -1;

        private Documento _documento;
        private DepartamentoAcionistaGerenciador _departamentoGerenciador;

        /// <summary>
        /// Rows bound to gdvDepartamentoAcionista. Each row keeps its DepartamentoAcionista_v2 in
        /// Entidade, which the version check in CarregarCamposDepartamento reads.
        /// </summary>
        private BindingList<EntidadeEspelhoDepartamentoAcionista> _entidadeEspelho = new BindingList<EntidadeEspelhoDepartamentoAcionista>();
        /// <summary>
        /// Set when a Leave handler or AtribuirContatoDepartamento catches a validation error from
        /// the manager.
        /// </summary>
        private bool _erro;        
        /// <summary>
        /// Index of the selected department row. It starts at 0 so Load shows the first row; -1
        /// means a new department is being entered.
        /// </summary>
        private int _linhaSelecionada = 0;
        /// <summary>
        /// Must be true, or the address control must report a change, before btnSalvar_Click will
        /// save.
        /// </summary>
        private bool _houveAlteracao = false;
        private bool _documentoEntregue = false;

        #endregion

        #region Construtor
        public FormularioDepartamentoAcionista()
        {
            InitializeComponent();
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Replaces the address rows with a new list built from the manager's RetornarEnderecos.
        /// Because the instance changes, the caller must bind it to the grid again, as
        /// ConfigurarGridEndereco does. City and state come from nested objects on each address.
        /// </summary>
        private void CarregarEntidadeEspelhoEndereco()
        {
            //limpa a entidade espelho do grid de endereco
            EntidadeEspelhoEnderecoDepartamentoAcionista entidadeEspelhoEnderecoDepartamentoAcionista = null;
            _entidadeEspelhoEndereco = new BindingList<EntidadeEspelhoEnderecoDepartamentoAcionista>();

            //monta a lista de endereços a exibir
            foreach (EnderecoDepartamentoAcionista enderecoDepartamentoAcionista in _departamentoGerenciador.RetornarEnderecos())
            {
                entidadeEspelhoEnderecoDepartamentoAcionista = new EntidadeEspelhoEnderecoDepartamentoAcionista();

                entidadeEspelhoEnderecoDepartamentoAcionista.Logradouro = enderecoDepartamentoAcionista.NomeLogradouro;
                entidadeEspelhoEnderecoDepartamentoAcionista.Complemento = enderecoDepartamentoAcionista.TextoComplementoEndereco;
                entidadeEspelhoEnderecoDepartamentoAcionista.Bairro = enderecoDepartamentoAcionista.NomeBairro;

                entidadeEspelhoEnderecoDepartamentoAcionista.Cidade = enderecoDepartamentoAcionista.CodigoCidade.NomeMunicipio;
                entidadeEspelhoEnderecoDepartamentoAcionista.UF = enderecoDepartamentoAcionista.SiglaUnidadeFederativa.SiglaEstado;

                _entidadeEspelhoEndereco.Add(entidadeEspelhoEnderecoDepartamentoAcionista);
            }
        }

        /// <summary>
        /// Rebuilds the department rows from the manager and then fixes the selected index. A date
        /// equal to DateTime.MinValue is treated as not filled and leaves its column blank.
        /// </summary>
        private void CarregarEntidadeEspelho()
        {
            //limpa a entidade espelho do grid
            EntidadeEspelhoDepartamentoAcionista entidadeEspelhoDepartamentoAcionista = null;
            _entidadeEspelho = new BindingList<EntidadeEspelhoDepartamentoAcionista>();

            //monta a lista de departamentos acionistas a exibir
            foreach (DepartamentoAcionista_v2 departamento in _departamentoGerenciador.RetornarDepartamentosAcionistas())
            {
                entidadeEspelhoDepartamentoAcionista = new EntidadeEspelhoDepartamentoAcionista();

                if (departamento.DataFimAtuacao != DateTime.MinValue)
                {
                    entidadeEspelhoDepartamentoAcionista.DataFim = Funcoes.FormatarDataDDMMAAAA(departamento.DataFimAtuacao);
                }
                if (departamento.DataInicioAtuacao != DateTime.MinValue)
                {
                    entidadeEspelhoDepartamentoAcionista.DataInicio = Funcoes.FormatarDataDDMMAAAA(departamento.DataInicioAtuacao);
                }
                entidadeEspelhoDepartamentoAcionista.Entidade = departamento;
                entidadeEspelhoDepartamentoAcionista.Nome = departamento.NomeContatoDepartamentoAcionista;

                _entidadeEspelho.Add(entidadeEspelhoDepartamentoAcionista);
            }
            // New-entry mode (-1) selects the last row, which is where an entry just added to the
            // manager appears. For example, three rows give index 2. An existing selection is kept
            // unless the list is now empty.
            if (_linhaSelecionada == -1)
            {
                if (_entidadeEspelho.Count > 0)
                {
                    _linhaSelecionada = _entidadeEspelho.Count - 1;
                }
                else
                {
                    _linhaSelecionada = -1;
                }
            }
            else
            {
                if (_entidadeEspelho.Count == 0)
                {
                    _linhaSelecionada = -1;
                }
            }
                // The manager keeps its own selected index. It has to agree with the grid, or
                // later edits would go to a different department.
                _departamentoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                
        }

        /// <summary>
        /// Clears the fields for a new department. The fresh empty address list has to exist before
        /// ConfigurarGridEndereco, because CarregarInformacoesEndereco reads its Count.
        /// </summary>
        private void LimparCampos()
        {
            txtContato.Text = string.Empty;
            mtxtDataFim.Text = string.Empty;
            mtxtDataInicio.Text = string.Empty;
            _listEnderecos = new List<EnderecoDepartamentoAcionista>();
            ConfigurarGridEndereco();
            HabilitarDesabilitarCamposVersaoAnterior(true,false);
        }

        /// <summary>
        /// Unlike CarregarEntidadeEspelhoEndereco, this reads the addresses of the manager's
        /// currently selected department and refills the bound list in place. The selection is
        /// reset to the first row, or -1 when there are none.
        /// </summary>
        private void AtualizarEntidadeEspelhoEndereco()
        {
            //limpa a entidade espelho do grid de endereco
            _entidadeEspelhoEndereco.Clear();
            EntidadeEspelhoEnderecoDepartamentoAcionista entidadeEspelhoEnderecoDepartamentoAcionista;

            //monta a lista de endereços a exibir
            foreach (EnderecoDepartamentoAcionista enderecoDepartamentoAcionista in _departamentoGerenciador.RetornarDepartamentoAcionista().EnderecosDepartamentoAcionista)
            {
                entidadeEspelhoEnderecoDepartamentoAcionista = new EntidadeEspelhoEnderecoDepartamentoAcionista();

                entidadeEspelhoEnderecoDepartamentoAcionista.Logradouro = enderecoDepartamentoAcionista.NomeLogradouro;
                entidadeEspelhoEnderecoDepartamentoAcionista.Complemento = enderecoDepartamentoAcionista.TextoComplementoEndereco;
                entidadeEspelhoEnderecoDepartamentoAcionista.Bairro = enderecoDepartamentoAcionista.NomeBairro;

                entidadeEspelhoEnderecoDepartamentoAcionista.Cidade = enderecoDepartamentoAcionista.CodigoCidade.NomeMunicipio;
                entidadeEspelhoEnderecoDepartamentoAcionista.UF = enderecoDepartamentoAcionista.SiglaUnidadeFederativa.SiglaEstado;

                _entidadeEspelhoEndereco.Add(entidadeEspelhoEnderecoDepartamentoAcionista);
            }
            if (_entidadeEspelhoEndereco.Count > 0)
            {
                _linhaSelecionadaEndereco = 0;
            }
            else
            {
                _linhaSelecionadaEndereco = -1;
            }
        }

        /// <summary>
        /// Configura o grid de endereco
        /// </summary>
        private void ConfigurarGridEndereco()
        {
            // Any failure is rethrown unchanged to the caller.
            try
            {
                #region carregaGridEnderecos
                CarregarEntidadeEspelhoEndereco();

                Dictionary<string, bool> dictionVisibilidadeColunas = new Dictionary<string, bool>();
                Dictionary<string, string> dictionNomeColunas = new Dictionary<string, string>();

                // Each key is a property of the address row type. The first dictionary sets column
                // visibility and the second sets column headers.
                dictionVisibilidadeColunas.Add("Bairro", true);
                dictionNomeColunas.Add("Bairro", "Bairro");

                dictionVisibilidadeColunas.Add("Cidade", true);
                dictionNomeColunas.Add("Cidade", "Cidade");

                dictionVisibilidadeColunas.Add("Complemento", true);
                dictionNomeColunas.Add("Complemento", "Complemento");

                dictionVisibilidadeColunas.Add("Logradouro", true);
                dictionNomeColunas.Add("Logradouro", "Logradouro");

                dictionVisibilidadeColunas.Add("UF", true);
                dictionNomeColunas.Add("UF", "UF");

                // The column for the underlying entity is hidden and has no header.
                dictionVisibilidadeColunas.Add("EntidadeEndereco", false);

                // The source has to be bound before visibility and names are set, because those
                // calls act on the columns the binding creates.
                gdvEndereco.DataGridDataSource = _entidadeEspelhoEndereco;

                gdvEndereco.AjustarVisibilidadeColunas(dictionVisibilidadeColunas);
                gdvEndereco.NomearColunas(dictionNomeColunas);
                #endregion

                // A non-empty grid selects its first address. The address control then loads that
                // address, or opens blank when the selection is -1.
                if (_entidadeEspelhoEndereco.Count > 0)
                {
                    _linhaSelecionadaEndereco = 0;
                }
                else
                {
                    _linhaSelecionadaEndereco = -1;
                }
                CarregarInformacoesEndereco();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the department rows, which may move _linhaSelecionada, and binds them to
        /// gdvDepartamentoAcionista with Nome, DataInicio and DataFim visible. The entity column is
        /// hidden.
        /// </summary>
        private void ConfigurarGrid()
        {
            try
            {
                #region carregaGridEnderecos
                CarregarEntidadeEspelho();

                Dictionary<string, bool> dictionVisibilidadeColunas = new Dictionary<string, bool>();
                Dictionary<string, string> dictionNomeColunas = new Dictionary<string, string>();

                dictionVisibilidadeColunas.Add("Nome", true);
                dictionNomeColunas.Add("Nome", "Nome");

                dictionVisibilidadeColunas.Add("DataInicio", true);
                dictionNomeColunas.Add("DataInicio", "DataInicio");

                dictionVisibilidadeColunas.Add("DataFim", true);
                dictionNomeColunas.Add("DataFim", "DataFim");

                dictionVisibilidadeColunas.Add("Entidade", false);

                gdvDepartamentoAcionista.DataGridDataSource = _entidadeEspelho;

                gdvDepartamentoAcionista.AjustarVisibilidadeColunas(dictionVisibilidadeColunas);
                gdvDepartamentoAcionista.NomearColunas(dictionNomeColunas);

                #endregion
               
            }
            catch (Exception)
            {
                throw;
            }
        }
        

        /// <summary>
        /// Used when the contact field loses focus. A manager rejection shows the translated
        /// literal for the exception message beside the field. A success clears the marker.
        /// </summary>
        private void AtribuirContatoDepartamento()
        {
            try
            {
                _departamentoGerenciador.AtribuirContatoDepartamento(txtContato.Text);
                ProvedorErro.SetError(txtContato, string.Empty);
            }
            catch (Exception exception)
            {
                ProvedorErro.SetError(txtContato, LiteralTraduzida(exception.Message).DescricaoLiteral);
                _erro = true;
            }
        }
        #endregion

        #region Ciclo de vida do formulário

        /// <summary>
        /// Popula os objetos que serão utilizados
        /// </summary>
        private void PopularObjetos()
        {
            // The first instance is replaced at once by the parent's conversion. MdiParent must be
            // a FormularioMdi, or the cast throws.
            _documento = new Documento();
            _documento = ((FormularioMdi)MdiParent).ConversorDocumento();
            // The manager is keyed by the document's sequence number. Every later step calls it,
            // so this has to run first in Load.
            _departamentoGerenciador = new DepartamentoAcionistaGerenciador(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Carrega o Formulario de Endereco com o endereço selecionado
        /// </summary>
        private void CarregarInformacoesEndereco()
        {
            // Loads the address control with at most one address, the selected one. An empty list
            // opens it for a new address.
            IList<Endereco> listaEnderecos = new List<Endereco>();
            // Subscribes the change handler again on each call. The handler only copies a bool, so
            // repeated calls write the same value.
            formularioEndereco.HouveAlteracao +=new EventHandler(formularioEndereco_HouveAlteracao);

            try
            {
                // -1, or an empty list, leaves listaEnderecos empty.
                if (_listEnderecos.Count > 0 && _linhaSelecionadaEndereco >= 0)
                {
                    listaEnderecos.Add(_listEnderecos[_linhaSelecionadaEndereco]);
                }
                //Entradas 
                formularioEndereco.ListaEnderecos = listaEnderecos;
                // Fresh object of the department address type, so the control creates addresses of
                // that type.
                formularioEndereco.ObjetoRetorno = new EnderecoDepartamentoAcionista();
                formularioEndereco.Idioma = Idioma.IdiomaConfigurado;
                formularioEndereco.ExibeCampoContato = false;
                formularioEndereco.VersaoDominio = 1;
                formularioEndereco.VersaoDominioRecursivo = 1;
                formularioEndereco.TipoEndereco = _codigoTipoEndereco;
                formularioEndereco.Documento = _documento.NumeroSequencialDocumento;
                formularioEndereco.TipoDocumento = _documento.CodigoTipoDocumento;
                formularioEndereco.VersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
                formularioEndereco.VersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

                // Failures while loading are shown to the user rather than thrown.
                formularioEndereco.CarregarInformacoes();
            }
            catch (Exception e)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", e.Message, e);
            }
        }

        /// <summary>
        /// Evento que é disparado quando há alteração pelo FormularioEndereco
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formularioEndereco_HouveAlteracao(object sender, EventArgs e)
        {
            // The control passes the flag itself as sender. A non-bool sender makes this cast
            // throw.
            _houveAlteracao = (bool)sender;
        }

        private void CarregarInformacoesDepartamentoAcionista()
        {
            // Setting Checked raises the radio handlers. They enable or disable the fields and
            // write the same existence flag back to the manager. Both branches then fill the
            // fields from the selected row.
            if (!_departamentoGerenciador.RetornarExistenciaDepartamento())
            {
                rdbNaoPossui.Checked = true;
                rdbPossui.Checked = false;

                CarregarCamposDepartamento();
            }
            else
            {
                rdbNaoPossui.Checked = false;
                rdbPossui.Checked = true;
                CarregarCamposDepartamento();
            }
        }
                       

        /// <summary>
        /// Copies the selected department row into the fields, reloads its addresses from the
        /// manager, and decides how much of it may be edited.
        /// </summary>
        private void CarregarCamposDepartamento()
        {
            if (_linhaSelecionada >= 0)
            {
                txtContato.Text = _entidadeEspelho[_linhaSelecionada].Nome;
                mtxtDataFim.Text = _entidadeEspelho[_linhaSelecionada].DataFim;
                mtxtDataInicio.Text = _entidadeEspelho[_linhaSelecionada].DataInicio;

                if (_listEnderecos == null)
                {
                    _listEnderecos = new List<EnderecoDepartamentoAcionista>();
                }

                // The list just created above is replaced by the manager's addresses.
                _listEnderecos = _departamentoGerenciador.RetornarEnderecos();

                ConfigurarGridEndereco();

                // A row with no reference date, or one saved under this document's reference date
                // and version, is fully editable. A row from another document version locks
                // contact and start date. Its addresses are locked too only when it has an end
                // date. Example: a row from version 1 opened in version 2 with an end date becomes
                // fully read-only apart from the department grid's add and save buttons.
                if (_entidadeEspelho[_linhaSelecionada].Entidade.DataReferenciaDocumentoCadastrado == DateTime.MinValue
                   || (_entidadeEspelho[_linhaSelecionada].Entidade.DataReferenciaDocumentoCadastrado == _documento.DataReferenciaDocumento
                   && _entidadeEspelho[_linhaSelecionada].Entidade.VersaoDocumentoCadastrado == Convert.ToInt16(_documento.NumeroVersaoDocumento)))
                {
                     HabilitarDesabilitarCamposVersaoAnterior(true, false);
                }
                else
                {
                    HabilitarDesabilitarCamposVersaoAnterior(false,_entidadeEspelho[_linhaSelecionada].Entidade.DataFimAtuacao != DateTime.MinValue);
                }

            }
            else
            {
                // No selection means new-entry mode, so the fields are cleared and enabled.
                LimparCampos();
                HabilitarDesabilitarCamposVersaoAnterior(true,false);
            }
        }

        /// <summary>
        /// Evento disparado ao atualizar endereco
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formularioEndereco_RecuperarEnderecos(object sender, EventArgs e)
        {
            // Handles the address control's RecuperarEnderecos event, where sender is the list of
            // addresses it produced. Each item must be an EnderecoDepartamentoAcionista, or the
            // cast throws.
            EnderecoDepartamentoAcionista endereco;
            //Tratamento da pilha de endereços 
            foreach (Endereco obj in (IList<Endereco>)sender)
            {
                endereco = (EnderecoDepartamentoAcionista)obj;
                // Stamps each address with this document's sequence number before it joins the
                // working list.
                endereco.DepartamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento =
                    _documento.NumeroSequencialDocumento;

                // In new-entry mode an address is appended. When selected, the address at
                // _linhaSelecionadaEndereco is overwritten.
                if (_linhaSelecionadaEndereco <= -1)
                {
                    if (_listEnderecos.Count > 0)
                    {
                        foreach (EnderecoDepartamentoAcionista enderecoLoop in _listEnderecos)
                        {
                            // An address whose trimmed street, complement and CEP match an
                            // existing one counts as a duplicate. The return leaves the whole
                            // handler, so addresses after it in sender are not processed.
                            if (enderecoLoop.NomeLogradouro.Trim() == endereco.NomeLogradouro.Trim()
                                && enderecoLoop.TextoComplementoEndereco.Trim() == endereco.TextoComplementoEndereco.Trim()
                                && enderecoLoop.CodigoCep.Trim() == endereco.CodigoCep.Trim())
                            {
                                return;
                            }
                        }
                    }
                    _listEnderecos.Add(endereco);
                }
                else
                    _listEnderecos[_linhaSelecionadaEndereco] = endereco;
            }
        }

        /// <summary>
        /// Enables or disables every department and address input together, driven by the Yes/No
        /// radios. A document with a delivery protocol is left untouched.
        /// </summary>
        private void HabilitarCampos(bool estado)
        {
            if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                txtContato.Enabled = estado;
                formularioEndereco.Enabled = estado;
                mtxtDataFim.Enabled = estado;
                mtxtDataInicio.Enabled = estado;
                gdvDepartamentoAcionista.AjustarVisibilidadeBotoes(estado, estado, estado);
                gdvEndereco.AjustarVisibilidadeBotoes(estado, estado, estado);
            }
        }

        /// <summary>
        /// valor governs the contact, the start date and the department grid's middle button; the
        /// end date field is not touched. The address area is locked only when valor is false and
        /// dataFimPreenchida is true, and is re-enabled in every other case.
        /// </summary>
        private void HabilitarDesabilitarCamposVersaoAnterior(bool valor, bool dataFimPreenchida)
        {
            if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                txtContato.Enabled = valor;
                mtxtDataInicio.Enabled = valor;
                gdvDepartamentoAcionista.AjustarVisibilidadeBotoes(true, valor, true);
                if (dataFimPreenchida && !valor)
                {
                    gdvEndereco.AjustarVisibilidadeBotoes(valor, valor, valor);
                    formularioEndereco.Enabled = valor;
                }
                else
                {
                    gdvEndereco.AjustarVisibilidadeBotoes(true, true, true);
                    formularioEndereco.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Carrega os rótulos da tela;
        /// </summary>
        private void ConfigurarApresentacao()
        {
            TituloGrupoQuadroCampo titulo = null;

            // Loads the caption resources for this document type and version. The RetornarResource
            // lookups below depend on it.
            ListarResources(_documento.CodigoTipoDocumento, _documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo);

            #region GroupBox "Possui DepartamentoAcionista?"
            titulo = new TituloGrupoQuadroCampo();
            // Each control's caption is found by a tag built from document type, the MDI's current
            // group and panel order, and the control's Tag. It replaces the designer text and sets
            // a tooltip with the full description.
            titulo = RetornarResource(Funcoes.RetornarTagCampo(
                _documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                grpPossuiDepartamentoAcionista.Tag.ToString()));

            grpPossuiDepartamentoAcionista.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(grpPossuiDepartamentoAcionista, titulo.TituloLiteral.DescricaoCompletaLiteral);
            #endregion

            #region Radio Button "Sim"
            titulo = new TituloGrupoQuadroCampo();

            titulo = RetornarResource(Funcoes.RetornarTagCampo(
                _documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                rdbPossui.Tag.ToString()));

            rdbPossui.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(rdbPossui, titulo.TituloLiteral.DescricaoCompletaLiteral);
            #endregion

            #region Radio Button "Não"
            titulo = new TituloGrupoQuadroCampo();

            titulo = RetornarResource(Funcoes.RetornarTagCampo(
                _documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                rdbNaoPossui.Tag.ToString()));

            rdbNaoPossui.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(rdbNaoPossui, titulo.TituloLiteral.DescricaoCompletaLiteral);
            #endregion

            #region Label "Contato"
            titulo = new TituloGrupoQuadroCampo();

            titulo = RetornarResource(Funcoes.RetornarTagCampo(
                _documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblContato.Tag.ToString()));

            lblContato.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblContato, titulo.TituloLiteral.DescricaoCompletaLiteral);
            #endregion

            #region Label "Data Inicio"
            titulo = new TituloGrupoQuadroCampo();

            titulo = RetornarResource(Funcoes.RetornarTagCampo(
                _documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                label1.Tag.ToString()));

            label1.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(label1, titulo.TituloLiteral.DescricaoCompletaLiteral);
            #endregion

            #region Label "Data Fim"
            titulo = new TituloGrupoQuadroCampo();

            titulo = RetornarResource(Funcoes.RetornarTagCampo(
                _documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                label2.Tag.ToString()));

            label2.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(label2, titulo.TituloLiteral.DescricaoCompletaLiteral);
            #endregion

        }


        /// <summary>
        /// Moves the form's state into the manager in the order it needs: document first, then the
        /// existence flag. Only for "Yes" does it check addresses and write the contact and dates.
        /// </summary>
        private void ValidarCampos()
        {
            try
            {
                _departamentoGerenciador.AtribuirDocumento(_documento);

                if (rdbPossui.Checked)
                {
                    _departamentoGerenciador.AtribuirExistenciaDepartamento(true);

                    // A department marked as existing needs at least one address. The thrown text
                    // is a literal key that btnSalvar_Click translates.
                    if (_listEnderecos.Count <= 0)
                    {
                        throw new Exception("OBRIGATORIO_UM_ENDERECO");
                    }
                    _departamentoGerenciador.AtribuirEnderecos(_listEnderecos);

                    try
                    {
                        _departamentoGerenciador.AtribuirContatoDepartamento(txtContato.Text);
                        ProvedorErro.SetError(txtContato, string.Empty);
                    }
                    catch (Exception exception)
                    {
                        // Unlike the Leave handler, this shows the raw message beside the field
                        // and then lets the exception stop the save.
                        ProvedorErro.SetError(txtContato, exception.Message);
                        throw;
                    }

                    _departamentoGerenciador.AtribuirDataInicioAtuacao(mtxtDataInicio.Text);
                    _departamentoGerenciador.AtribuirDataFimAtuacao(mtxtDataFim.Text);
                }
                else
                {
                    // For "No" only the absence is recorded. Fields and addresses are not sent.
                    _departamentoGerenciador.AtribuirExistenciaDepartamento(false);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Evento em que se altera o radio button Sim para ativar ou desativar os campos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbPossui_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the newly checked and the unchecked radio, so only the
            // checked one acts.
            if (((RadioButton)sender).Checked)
            {
                HabilitarCampos(true);
                _departamentoGerenciador.AtribuirExistenciaDepartamento(true);
            }
        }

        /// <summary>
        /// Evento em que se altera o radio button Não para ativar ou desativar os campos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbNaoPossui_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                HabilitarCampos(false);
                _departamentoGerenciador.AtribuirExistenciaDepartamento(false);
            }
        }

        /// <summary>
        /// Order matters: the document and manager must exist before captions load, the grid must
        /// set the selected row before fields are filled, and the delivered-document lock comes
        /// last so nothing re-enables fields after it.
        /// </summary>
        private void FormularioDepartamentoAcionista_Load(object sender, EventArgs e)
        {
            PopularObjetos();

            ConfigurarApresentacao();

            ConfigurarGrid();

            CarregarInformacoesDepartamentoAcionista();

            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            
        }

        private void txtContato_Leave(object sender, EventArgs e)
        {
            // Any exit from the field counts as a change, even if the text is the same.
            _houveAlteracao = true;
            AtribuirContatoDepartamento();
        }

        /// <summary>
        /// Salva os dados do departamento acionista
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Save steps: refuse when neither this form nor the address control reports a change.
            // Otherwise advance the parent's progress bar, save, clear the flag and confirm.
            // Errors are shown using the translated literal for the exception message.
            try
            {
                if (!_houveAlteracao && !formularioEndereco.isHouveAlteracao)
                {
                    ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                    return;
                }

                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                Salvar();

                _houveAlteracao = false;

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

            }
            catch (Exception exception)
            {
                ExibirMensagens.Erro(MdiParent, "ERRO", LiteralTraduzida(exception.Message).DescricaoCompletaLiteral, exception);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (
                        ExibirMensagens.PerguntaSimNao(MdiParent,
                                                             LiteralTraduzida("SUCESSO").DescricaoLiteral,
                                                             LiteralTraduzida("EXCLUIR_ENDERECO").DescricaoLiteral,
                                                             false) ==
                        DialogResult.Yes)
            {
                try
                {
                    // Removes the address control's data, then the manager's addresses, then the
                    // department record. Checking "No" afterwards disables the fields through its
                    // handler.
                    formularioEndereco.Excluir();
                    _departamentoGerenciador.ExcluirEnderecos();
                    Excluir();
                    rdbNaoPossui.Checked = true;
                }
                catch (Exception exception)
                {
                    ExibirMensagens.Erro(MdiParent, "ERRO", LiteralTraduzida(exception.Message).DescricaoCompletaLiteral, exception);
                }
            }

        }
        #endregion

        #region interfaceIFormulario
        /// <summary>
        /// Salvar os dados do Formulario.
        /// </summary>
        public void Salvar()
        {
            // Runs the form's validation and the address control's validation, copies the fields
            // into the manager, then persists. Any exception reaches the caller, which in
            // btnSalvar_Click shows it.
            try
            {
                Validar();
                ValidarCampos();

                _departamentoGerenciador.Salvar();
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Excluir os dados do Formulario.
        /// </summary>
        public void Excluir()
        {
            try
            {
                _departamentoGerenciador.Excluir();
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Limpar os dados do Formulario.
        /// </summary>
        public void Limpar()
        {
            // Clears only the address control and the contact. Dates and grids keep their values.
            formularioEndereco.LimparCampos();
            txtContato.Text = string.Empty;
        }


        /// <summary>
        /// Valida os campos da tela de departamento.
        /// </summary>
        public void Validar()
        {
            // Validate raises validation events on the form's controls before the address control
            // runs its own checks.
            Validate();
            formularioEndereco.Validar();
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Reports only this form's flag. btnSalvar_Click also checks the address control's own
        /// change flag.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
        }       

        #endregion

        private void formularioEndereco_Load(object sender, EventArgs e)
        {

        }

        private void gdvEndereco_BotaoExcluirClick(object sender, EventArgs e)
        {
            // Drops the selected address from the working list, then rebuilds the address rows
            // from the manager's selected department and takes the selection the grid now reports.
            if (_linhaSelecionadaEndereco >= 0)
            {
                if (_listEnderecos.Count > 0)
                {
                    _listEnderecos.Remove(_listEnderecos[_linhaSelecionadaEndereco]);
                }
            }

            AtualizarEntidadeEspelhoEndereco();

            if (_listEnderecos.Count <= 0)
            {
                _linhaSelecionadaEndereco = -1;
                CarregarInformacoesEndereco();
            }
            else
            {
                _linhaSelecionadaEndereco = gdvEndereco.LinhaSelecionada;
                CarregarInformacoesEndereco();
            }
            
            _houveAlteracao = true;
        }

        private void gdvEndereco_BotaoIncluirClick(object sender, EventArgs e)
        {
            // New-entry mode: the address control opens empty, and the next address save appends.
            _linhaSelecionadaEndereco = -1;
            CarregarInformacoesEndereco();
        }

        /// <summary>
        /// Saving in the address control raises RecuperarEnderecos, which merges into
        /// _listEnderecos. The merged list is then pushed to the manager.
        /// </summary>
        private void gdvEndereco_BotaoSalvarClick(object sender, EventArgs e)
        {
            int linhaSelecionada = -1;
            linhaSelecionada = _linhaSelecionada;
            // The handlers are added on every click.
            formularioEndereco.RecuperarEnderecos += new EventHandler(formularioEndereco_RecuperarEnderecos);
            formularioEndereco.HouveAlteracao += new EventHandler(formularioEndereco_HouveAlteracao);
            formularioEndereco.Salvar();

            _departamentoGerenciador.AtribuirEnderecos(_listEnderecos);

            _linhaSelecionadaEndereco = gdvEndereco.LinhaSelecionada;
            _departamentoGerenciador.AtribuirLinhaSelecionadaEndereco(_linhaSelecionadaEndereco);
            // When the department itself is new, the department grid is rebuilt and its last row
            // selected, since the manager now lists it there. The whole department is then
            // reloaded. Otherwise only the address grid and control are refreshed.
            if (_linhaSelecionada == -1)
            {
                ConfigurarGrid();
                _linhaSelecionada = _entidadeEspelho.Count -1;
                gdvDepartamentoAcionista.SelecionarItem(_entidadeEspelho.Count - 1);
                _departamentoGerenciador.AtribuirLinhaSelecionada(_entidadeEspelho.Count - 1);
                CarregarInformacoesDepartamentoAcionista();
            }
            else
            {
                AtualizarEntidadeEspelhoEndereco();
                CarregarInformacoesEndereco();
            }
            _houveAlteracao = true;
        }

        private void gdvEndereco_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reloads only when the clicked row differs from the current one. The
            // delivered-document lock is applied again because reloading the control can re-enable
            // it.
            if (_linhaSelecionadaEndereco != gdvEndereco.LinhaSelecionada)
            {
                _linhaSelecionadaEndereco = gdvEndereco.LinhaSelecionada;
                CarregarInformacoesEndereco();
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
        }

        /// <summary>
        /// Sends the end date text to the manager as soon as the field loses focus. A rejection
        /// shows the translated literal beside the field.
        /// </summary>
        private void mtxtDataFim_Leave(object sender, EventArgs e)
        {
            try
            {
                _departamentoGerenciador.AtribuirDataFimAtuacao(mtxtDataFim.Text);
                ProvedorErro.SetError(mtxtDataFim, string.Empty);
            }
            catch (Exception exception)
            {
                ProvedorErro.SetError(mtxtDataFim, LiteralTraduzida(exception.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Same pattern for the start date.
        /// </summary>
        private void mtxtDataInicio_Leave(object sender, EventArgs e)
        {
            try
            {
                _departamentoGerenciador.AtribuirDataInicioAtuacao(mtxtDataInicio.Text);
                ProvedorErro.SetError(mtxtDataInicio, string.Empty);
            }
            catch (Exception exception)
            {
                ProvedorErro.SetError(mtxtDataInicio, LiteralTraduzida(exception.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        private void gdvDepartamentoAcionista_BotaoExcluirClick(object sender, EventArgs e)
        {
           
        }

        private void gdvDepartamentoAcionista_BotaoIncluirClick(object sender, EventArgs e)
        {
            // -1 tells both this form and the manager that the next department save is a new
            // entry.
            _linhaSelecionada = -1;
            _departamentoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            LimparCampos();
        }

        private void gdvDepartamentoAcionista_BotaoSalvarClick(object sender, EventArgs e)
        {
            int linhaSelecionada = -1;
            linhaSelecionada = _linhaSelecionada;
            // The manager adds or updates the department from the values already written to it.
            // ConfigurarGrid then moves a -1 selection to the last row. Example: with two existing
            // rows, adding a third leaves _linhaSelecionada at 2.
            _departamentoGerenciador.AdicionarNaLista();
            _houveAlteracao = true;
            ConfigurarGrid();
            gdvDepartamentoAcionista.SelecionarItem(_linhaSelecionada);
            _departamentoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
        }

        private void gdvDepartamentoAcionista_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Repeated events for the row already selected are ignored, so the fields are not
            // reloaded and unsaved typing is not lost.
            if (_linhaSelecionada != gdvDepartamentoAcionista.LinhaSelecionada)
            {
                _linhaSelecionada = gdvDepartamentoAcionista.LinhaSelecionada;
                _departamentoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                CarregarInformacoesDepartamentoAcionista();
            }

        }	

    }
}
