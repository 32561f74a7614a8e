/*
 * Edits a list of DepartamentoAcionista records for the current document. Each record has a
 * contact name, a start date and an end date, plus its own list of addresses. The form copies the
 * records and addresses held by DepartamentoAcionistaGerenciador into BindingList mirror rows for
 * the two grids. It keeps the selected row of each grid in _linhaSelecionada and
 * _linhaSelecionadaEndereco and passes them to the manager before it reads or changes the current
 * item. Field edits go to the manager when a field is left, each grid's Salvar button commits an
 * entry to the manager's lists, and btnSalvar persists everything. Records registered under an
 * earlier document version are partly locked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios {
    public partial class FormularioDepartamentoAcionistaNovo : FormularioBase, Interface.IFormulario {

        #region Variáveis

        /// <summary>
        /// Set in PopularObjetos from the MDI parent. Its NumeroSequencialDocumento keys the
        /// manager, and its ProtocoloEntrega, DataReferenciaDocumento and NumeroVersaoDocumento
        /// decide which controls can be edited.
        /// </summary>
        private Documento _documento;

        /// <summary>
        /// Display copies of the manager's addresses, bound to gdvEndereco.
        /// CarregarEntidadeEspelhoEndereco replaces this list with a new instance rather than
        /// updating it, so the grid must be rebound after each reload.
        /// </summary>
        private BindingList<EntidadeEspelhoEnderecoDepartamentoAcionista> _entidadeEspelhoEndereco =
        new BindingList<EntidadeEspelhoEnderecoDepartamentoAcionista>();

        /// <summary>
        /// Rows bound to gdvDepartamentoAcionista. Each row keeps its source object in Entidade,
        /// and the version checks read their dates and version from there.
        /// </summary>
        private BindingList<EntidadeEspelhoDepartamentoAcionista> _entidadeEspelho =
        new BindingList<EntidadeEspelhoDepartamentoAcionista>();

        /// <summary>
        /// Holds the record and address lists and the selected indexes. It is created in
        /// PopularObjetos, and nearly every other method uses it, so PopularObjetos must run first;
        /// Load calls it first.
        /// </summary>
        private DepartamentoAcionistaGerenciador _departamentoGerenciador;

        /// <summary>
        /// Zero-based selected row in each grid. -1 means no row is selected or a new entry is
        /// being typed, and the Salvar handlers branch on -1 to decide between adding and updating.
        /// </summary>
        private int _linhaSelecionadaEndereco = -1;
        private int _linhaSelecionada = -1;

        /// <summary>
        /// Given to formularioEndereco.TipoEndereco twice: in CarregarInformacoesEndereco before
        /// CarregarInformacoes, and again as the last step of Load.
        /// </summary>
        private const int _codigoTipoEndereco = 3; // Endereco Departamento de Acionista Tabela DominioTipoEndereco        
        /// <summary>
        /// Dirty flag that btnSalvar_Click checks together with
        /// formularioEndereco.isHouveAlteracao. Edits and the address control's event set it. It is
        /// cleared at the end of Load, in Shown and after a successful save.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// True only while Load runs. During that time both grid setups select the first row
        /// instead of keeping or moving the selection.
        /// </summary>
        private bool _estaCarregando = false;
        /// <summary>
        /// Set just before a grid rebuild that follows committing a new entry, so the rebuild
        /// selects the last row; reset right after the rebuild.
        /// </summary>
        private bool _novoEndereco = false;
        private bool _novoDepartamento = false;
        /// <summary>
        /// Set by the date Leave handlers when the manager rejects a date, and never cleared by
        /// them. VerificarErrosInclusao clears it and reruns both handlers, so after that call it
        /// reflects the current text of both date fields.
        /// </summary>
        private bool _erro = false;
        #endregion Variáveis

        #region Construtor

        /// <summary>
        /// Only builds the controls. Data setup waits for the Load handler, which reads MdiParent.
        /// </summary>
        public FormularioDepartamentoAcionistaNovo() {
            InitializeComponent();            
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Reads RetornarEnderecos into a fresh list. Every address needs CodigoCidade and
        /// SiglaUnidadeFederativa set, because their names are read without a null check.
        /// </summary>
        private void CarregarEntidadeEspelhoEndereco() {
            EntidadeEspelhoEnderecoDepartamentoAcionista entidadeEspelhoEndereco = null;
            _entidadeEspelhoEndereco = new BindingList<EntidadeEspelhoEnderecoDepartamentoAcionista>();
            foreach (EnderecoDepartamentoAcionista endereco in _departamentoGerenciador.RetornarEnderecos()) {
                entidadeEspelhoEndereco = new EntidadeEspelhoEnderecoDepartamentoAcionista();
                entidadeEspelhoEndereco.Logradouro = endereco.NomeLogradouro;
                entidadeEspelhoEndereco.Complemento = endereco.TextoComplementoEndereco;
                entidadeEspelhoEndereco.Bairro = endereco.NomeBairro;
                entidadeEspelhoEndereco.Cidade = endereco.CodigoCidade.NomeMunicipio;
                entidadeEspelhoEndereco.UF = endereco.SiglaUnidadeFederativa.SiglaEstado;
                _entidadeEspelhoEndereco.Add(entidadeEspelhoEndereco);
            }
        }

        /// <summary>
        /// A DateTime.MinValue date is treated as not set and leaves DataInicio or DataFim
        /// unassigned. For example, an open record with DataFimAtuacao at MinValue gets no DataFim,
        /// and rdbNaoPossui_CheckedChanged uses String.IsNullOrEmpty on that field to find open
        /// records.
        /// </summary>
        private void CarregarEntidadeEspelho() {
            EntidadeEspelhoDepartamentoAcionista entidadeEspelho = null;
            _entidadeEspelho = new BindingList<EntidadeEspelhoDepartamentoAcionista>();
            foreach (DepartamentoAcionista_v2 departamentoAcionista in _departamentoGerenciador.RetornarDepartamentosAcionistas()) {
                entidadeEspelho = new EntidadeEspelhoDepartamentoAcionista();
                if (departamentoAcionista.DataFimAtuacao != DateTime.MinValue) {
                    entidadeEspelho.DataFim = Funcoes.FormatarDataDDMMAAAA(departamentoAcionista.DataFimAtuacao);
                }
                if (departamentoAcionista.DataInicioAtuacao != DateTime.MinValue) {
                    entidadeEspelho.DataInicio = Funcoes.FormatarDataDDMMAAAA(departamentoAcionista.DataInicioAtuacao);
                }
                entidadeEspelho.Entidade = departamentoAcionista;
                entidadeEspelho.Nome = departamentoAcionista.NomeContatoDepartamentoAcionista;
                _entidadeEspelho.Add(entidadeEspelho);
            }
        }

        /// <summary>
        /// Prepares the fields for a new record. ConfigurarGridEndereco reloads the addresses
        /// through the manager, whose record index the callers have set to -1 or left unselected
        /// beforehand. The fields are then unlocked as for an editable record.
        /// </summary>
        private void LimparCampos() {
            txtContato.Text = string.Empty;
            mtxtDataFim.Text = string.Empty;
            mtxtDataInicio.Text = string.Empty;
            ConfigurarGridEndereco();    
            HabilitarDesabilitarCamposVersaoAnterior(true, false);
        }

        /// <summary>
        /// Unlike CarregarEntidadeEspelhoEndereco, this refills the existing bound list in place
        /// with Clear and Add, so BindingList notifications reach a grid already bound to it. The
        /// source is the addresses of the record from RetornarDepartamentoAcionista. The selection
        /// becomes the first address, or -1 when there are none, and the manager is not told the
        /// new index.
        /// </summary>
        private void AtualizarEntidadeEspelhoEndereco() {
            _entidadeEspelhoEndereco.Clear();
            EntidadeEspelhoEnderecoDepartamentoAcionista entidadeEspelhoEndereco;
            foreach (EnderecoDepartamentoAcionista endereco in _departamentoGerenciador.RetornarDepartamentoAcionista().EnderecosDepartamentoAcionista) {
                entidadeEspelhoEndereco = new EntidadeEspelhoEnderecoDepartamentoAcionista();
                entidadeEspelhoEndereco.Logradouro = endereco.NomeLogradouro;
                entidadeEspelhoEndereco.Complemento = endereco.TextoComplementoEndereco;
                entidadeEspelhoEndereco.Bairro = endereco.NomeBairro;
                entidadeEspelhoEndereco.Cidade = endereco.CodigoCidade.NomeMunicipio;
                entidadeEspelhoEndereco.UF = endereco.SiglaUnidadeFederativa.SiglaEstado;
                _entidadeEspelhoEndereco.Add(entidadeEspelhoEndereco);
            }
            if (_entidadeEspelhoEndereco.Count > 0) {
                _linhaSelecionadaEndereco = 0;
            } else {
                _linhaSelecionadaEndereco = -1;
            }
        }

        /// <summary>
        /// Rebinds the address grid to a freshly loaded mirror, hides the EntidadeEndereco column
        /// and picks which row to select. It then hands the final index to the manager, so that the
        /// address control shows the same address the manager considers current.
        /// </summary>
        private void ConfigurarGridEndereco() {
            try {
                CarregarEntidadeEspelhoEndereco();
                Dictionary<string, bool> colunasAVisualizar = new Dictionary<string, bool>();
                Dictionary<string, string> colunasNomear = new Dictionary<string, string>();
                colunasAVisualizar.Add("Bairro", true);
                colunasNomear.Add("Bairro", "Bairro");
                colunasAVisualizar.Add("Cidade", true);
                colunasNomear.Add("Cidade", "Cidade");
                colunasAVisualizar.Add("Complemento", true);
                colunasNomear.Add("Complemento", "Complemento");
                colunasAVisualizar.Add("Logradouro", true);
                colunasNomear.Add("Logradouro", "Logradouro");
                colunasAVisualizar.Add("UF", true);
                colunasNomear.Add("UF", "UF");
                colunasAVisualizar.Add("EntidadeEndereco", false);
                gdvEndereco.DataGridDataSource = _entidadeEspelhoEndereco;
                gdvEndereco.AjustarVisibilidadeColunas(colunasAVisualizar);
                gdvEndereco.NomearColunas(colunasNomear);

                // Selection rules in order: first row during Load, last row after a new address,
                // last row when nothing was selected, back to row 0 when the old index is past the
                // end, and otherwise the index is kept.
                if (_entidadeEspelhoEndereco.Count > 0) {
                    if (_estaCarregando) {
                        _linhaSelecionadaEndereco = 0;
                    } else {
                        if (_novoEndereco) {
                            _linhaSelecionadaEndereco = _entidadeEspelhoEndereco.Count - 1;
                        } else {
                            if (_linhaSelecionadaEndereco == -1) {                                
                                _linhaSelecionadaEndereco = _entidadeEspelhoEndereco.Count - 1;
                            } else if (_linhaSelecionadaEndereco >= _entidadeEspelhoEndereco.Count) {
                                _linhaSelecionadaEndereco = 0;
                            }
                        }
                    }
                    gdvEndereco.SelecionarItem(_linhaSelecionadaEndereco);
                } else {
                    _linhaSelecionadaEndereco = -1;
                }
               
                // The manager receives the final index even when it is -1, before RetornarEndereco
                // is read, so the control and the manager stay in step. With no rows the address
                // control is cleared instead.
                _departamentoGerenciador.AtribuirLinhaSelecionadaEndereco(_linhaSelecionadaEndereco);
                if (_linhaSelecionadaEndereco >= 0) {
                    formularioEndereco.AtribuirEndereco(_departamentoGerenciador.RetornarEndereco());
                } else {
                    formularioEndereco.LimpaEnderecos();
                }

            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Same procedure as ConfigurarGridEndereco for the record grid. It then continues into
        /// ConfigurarGridEndereco, so the address grid always follows the record that ends up
        /// selected.
        /// </summary>
        private void ConfigurarGrid() {
            try {
                CarregarEntidadeEspelho();
                Dictionary<string, bool> colunasAVisualizar = new Dictionary<string, bool>();
                Dictionary<string, string> colunasNomear = new Dictionary<string, string>();
                colunasAVisualizar.Add("Nome", true);
                colunasNomear.Add("Nome", "Nome");
                colunasAVisualizar.Add("DataInicio", true);
                colunasNomear.Add("DataInicio", "DataInicio");
                colunasAVisualizar.Add("DataFim", true);
                colunasNomear.Add("DataFim", "DataFim");
                colunasAVisualizar.Add("Entidade", false);

                
                // The index is saved around the DataGridDataSource assignment and put back
                // afterwards. If rebinding raises DataGridRowSelected, its handler overwrites
                // _linhaSelecionada, and the saved value undoes that before the selection rules
                // below run.
                int linhaSelecionada = -1;
                linhaSelecionada = _linhaSelecionada;
                gdvDepartamentoAcionista.DataGridDataSource = _entidadeEspelho;

                _linhaSelecionada = linhaSelecionada;               
                
                gdvDepartamentoAcionista.AjustarVisibilidadeColunas(colunasAVisualizar);
                gdvDepartamentoAcionista.NomearColunas(colunasNomear);

                // The same selection rules as the address grid. For example, with 2 rows and
                // _novoDepartamento set after adding a third, the selection becomes index 2.
                if (_entidadeEspelho.Count > 0) {
                    if (_estaCarregando) {
                        _linhaSelecionada = 0;
                    } else {
                        if (_novoDepartamento) {
                            _linhaSelecionada = _entidadeEspelho.Count - 1;
                        } else {
                            if (_linhaSelecionada == -1) {
                                _linhaSelecionada = _entidadeEspelho.Count - 1;
                            } else if (_linhaSelecionada >= _entidadeEspelho.Count) {
                                _linhaSelecionada = 0;
                            }
                        }
                    }
                    gdvDepartamentoAcionista.SelecionarItem(_linhaSelecionada);
                } else {
                    _linhaSelecionada = -1;
                }

                // The manager gets the record index before the address grid reloads, so
                // RetornarEnderecos is read with that record current.
                _departamentoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                ConfigurarGridEndereco();

            } catch (Exception) {
                throw;
            }

        }

        /// <summary>
        /// The manager validates the contact text and throws when it rejects it. The exception
        /// message is used as a literal key, and its translation is shown beside the field; on
        /// success the error mark is cleared.
        /// </summary>
        private void AtribuirContatoDepartamento() {
            try {
                _departamentoGerenciador.AtribuirContatoDepartamento(txtContato.Text);
                ProvedorErro.SetError(txtContato, string.Empty);
            } catch (Exception ex) {
                ProvedorErro.SetError(txtContato, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// The cast requires MdiParent to be a FormularioMdi. The manager is tied to the sequential
        /// number of the converted document.
        /// </summary>
        private void PopularObjetos() {
            _documento = new Documento();
            _documento = ((FormularioMdi)MdiParent).ConversorDocumento();
            _departamentoGerenciador = new DepartamentoAcionistaGerenciador(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Each call adds another HouveAlteracao subscription; Load calls this once. All properties
        /// are set before CarregarInformacoes runs. A failure shows an error message and does not
        /// stop Load.
        /// </summary>
        private void CarregarInformacoesEndereco() {
            formularioEndereco.HouveAlteracao += formularioEndereco_HouveAlteracao;
            try {
                formularioEndereco.Endereco = new Endereco();
                formularioEndereco.ObjetoRetorno = new EnderecoDepartamentoAcionista();
                formularioEndereco.Idioma = Idioma.IdiomaConfigurado;
                formularioEndereco.ExibeCampoContato = false;
                formularioEndereco.VersaoDominio = 1;
                formularioEndereco.VersaoDominioRecursivo = 1;
                formularioEndereco.Documento = _documento.NumeroSequencialDocumento;
                formularioEndereco.TipoDocumento = _documento.CodigoTipoDocumento;
                formularioEndereco.VersaoLiteral = (int)_documento.VersaoLiteral.NumeroVersaoLiteral;
                formularioEndereco.VersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
                formularioEndereco.TipoEndereco = _codigoTipoEndereco;
                formularioEndereco.CarregarInformacoes();
            } catch (Exception ex) {
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }
        }

        /// <summary>
        /// The control passes the flag itself as sender, so the cast needs a bool. A false value
        /// also clears the form's flag.
        /// </summary>
        void formularioEndereco_HouveAlteracao(object sender, EventArgs e) {
            _houveAlteracao = ((bool)sender);
        }

        /// <summary>
        /// Setting Checked raises the radio handlers. Checking rdbNaoPossui can be refused by its
        /// handler, which then rechecks rdbPossui when a record has no end date. Checking rdbPossui
        /// enables the fields and marks existence in the manager. Both branches then load the
        /// selected record's fields.
        /// </summary>
        private void CarregarInformacoesDepartamentoAcionista() {
            if (!_departamentoGerenciador.RetornarExistenciaDepartamento()) {
                rdbNaoPossui.Checked = true;
                rdbPossui.Checked = false;
                CarregarCamposDepartamento();
            } else {
                rdbNaoPossui.Checked = false;
                rdbPossui.Checked = true;
                CarregarCamposDepartamento();
            }            
        }

        /// <summary>
        /// Copies the selected mirror row into the fields and reloads its addresses. A record is
        /// fully editable when its DataReferenciaDocumentoCadastrado is MinValue, or when both that
        /// date and VersaoDocumentoCadastrado match the current document. Any other record belongs
        /// to an earlier document: contact and start date are locked, and its addresses are locked
        /// too only if it has an end date. With no selection the fields are cleared.
        /// </summary>
        private void CarregarCamposDepartamento() {
            if (_linhaSelecionada >= 0) {
                txtContato.Text = _entidadeEspelho[_linhaSelecionada].Nome;        
                mtxtDataFim.Text = _entidadeEspelho[_linhaSelecionada].DataFim;
                mtxtDataInicio.Text = _entidadeEspelho[_linhaSelecionada].DataInicio;                
                ConfigurarGridEndereco();                
                if (_entidadeEspelho[_linhaSelecionada].Entidade.DataReferenciaDocumentoCadastrado == DateTime.MinValue
                    || (_entidadeEspelho[_linhaSelecionada].Entidade.DataReferenciaDocumentoCadastrado == _documento.DataReferenciaDocumento
                    && _entidadeEspelho[_linhaSelecionada].Entidade.VersaoDocumentoCadastrado == Convert.ToInt16(_documento.NumeroVersaoDocumento))) {
                    HabilitarDesabilitarCamposVersaoAnterior(true, false);
                } else {
                    HabilitarDesabilitarCamposVersaoAnterior(false, (_entidadeEspelho[_linhaSelecionada].Entidade.DataFimAtuacao) != DateTime.MinValue);
                }
            } else {
                LimparCampos();
                HabilitarDesabilitarCamposVersaoAnterior(true, false);
            }
        }

        //Habilitar e Desabilitar campos
        private void HabilitarCampos(bool estado) {
            // Acts only while the document has no ProtocoloEntrega, so once one is set the enabled
            // state is left unchanged. It switches all three buttons on both grids together. This
            // is the only method shown that toggles mtxtDataFim.
            if (String.IsNullOrEmpty(_documento.ProtocoloEntrega)) {
                txtContato.Enabled = estado;
                formularioEndereco.Enabled = estado;
                mtxtDataFim.Enabled = estado;
                mtxtDataInicio.Enabled = estado;
                gdvDepartamentoAcionista.AjustarVisibilidadeBotoes(estado, estado, estado);
                gdvEndereco.AjustarVisibilidadeBotoes(estado, estado, estado);
            }
        }

        /// <summary>
        /// valor tells whether the selected record is editable, and dataFimPreenchida matters only
        /// when valor is false. (true, any) enables everything; (false, false) locks contact and
        /// start date but keeps addresses editable; (false, true) also locks the addresses.
        /// mtxtDataFim keeps whatever state HabilitarCampos last gave it.
        /// </summary>
        private void HabilitarDesabilitarCamposVersaoAnterior(bool valor, bool dataFimPreenchida) {
            if (String.IsNullOrEmpty(_documento.ProtocoloEntrega)) {
                txtContato.Enabled = valor;                
                mtxtDataInicio.Enabled = valor;

                // Seta botão de Adicionar sempre para true, para poder adicionar um novo registro
                // Seta os botões de editar e remover de acordo com o valor, para não alterar um registro de uma versão anterior
                gdvDepartamentoAcionista.AjustarVisibilidadeBotoes(true, valor, true);

                // Caso a data fim estiver preenchida, devo sempre desabilitar os campos, pois o departamento já se encerrou                
                if (dataFimPreenchida && (!valor)) {
                    formularioEndereco.Enabled = valor;
                    gdvEndereco.AjustarVisibilidadeBotoes(valor, valor, valor);
                } else {
                    // Caso a data fim não esteja preenchida, continua editável os campos de endereço                    
                    formularioEndereco.Enabled = true;
                    gdvEndereco.AjustarVisibilidadeBotoes(true, true, true);
                }


            }
        }

        /// <summary>
        /// Loads the titles for the document's type, literal version and group-quadro-campo
        /// version. Each control's caption and tooltip are then looked up by a tag built from the
        /// document type, the MDI parent's current group and quadro orders, and the control's
        /// designer Tag. A control with a null Tag would throw at ToString. This method needs
        /// _documento, so it runs after PopularObjetos.
        /// </summary>
        private void ConfigurarApresentacao() {
            TituloGrupoQuadroCampo tituloCampo = null;                        
            ListarResources(_documento.CodigoTipoDocumento, _documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo);

            //Possui Departamento Acionista?
            tituloCampo = new TituloGrupoQuadroCampo();
            tituloCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpPossuiDepartamentoAcionista.Tag.ToString()));
            grpPossuiDepartamentoAcionista.Text = tituloCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(grpPossuiDepartamentoAcionista, tituloCampo.TituloLiteral.DescricaoCompletaLiteral);

            //Sim            
            tituloCampo = new TituloGrupoQuadroCampo();
            tituloCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), rdbPossui.Tag.ToString()));
            rdbPossui.Text = tituloCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(rdbPossui, tituloCampo.TituloLiteral.DescricaoCompletaLiteral);

            //Não            
            tituloCampo = new TituloGrupoQuadroCampo();
            tituloCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), rdbNaoPossui.Tag.ToString()));
            rdbNaoPossui.Text = tituloCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(rdbNaoPossui, tituloCampo.TituloLiteral.DescricaoCompletaLiteral);

            //Contato
            tituloCampo = new TituloGrupoQuadroCampo();
            tituloCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblContato.Tag.ToString()));
            lblContato.Text = tituloCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblContato, tituloCampo.TituloLiteral.DescricaoCompletaLiteral);

            //Data Inicio
            tituloCampo = new TituloGrupoQuadroCampo();
            tituloCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), label1.Tag.ToString()));
            label1.Text = tituloCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(label1, tituloCampo.TituloLiteral.DescricaoCompletaLiteral);

            //Data Fim
            tituloCampo = new TituloGrupoQuadroCampo();
            tituloCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), label2.Tag.ToString()));
            label2.Text = tituloCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(label2, tituloCampo.TituloLiteral.DescricaoCompletaLiteral);
        }

        /// <summary>
        /// Called from Salvar after Validar. It gives the manager the document and the Possui/Não
        /// choice. With Possui the contact is pushed again, and a rejected contact marks the field
        /// with the untranslated message and rethrows, which aborts the save. With Não the contact
        /// is not checked.
        /// </summary>
        private void ValidarCampos() {
            try {
                _departamentoGerenciador.AtribuirDocumento(_documento);

                if (rdbPossui.Checked) {
                    _departamentoGerenciador.AtribuirExistenciaDepartamento(true);                    
                    try {
                        _departamentoGerenciador.AtribuirContatoDepartamento(txtContato.Text);
                        ProvedorErro.SetError(txtContato, string.Empty);
                    } catch (Exception ex) {
                        ProvedorErro.SetError(txtContato, ex.Message);
                        throw;
                    }
                } else {
                    _departamentoGerenciador.AtribuirExistenciaDepartamento(false);
                }

            } catch (Exception ex) {
                throw ex;
            }
        }

        #endregion Métodos

        #region Propriedades

        /// <summary>
        /// Reports only the form's own flag, not the address control's isHouveAlteracao, which
        /// btnSalvar_Click also checks.
        /// </summary>
        public bool HouveAlteracao {
            get { return _houveAlteracao; }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, and only the check is handled.
        /// HabilitarCampos(true) unlocks everything, so the version rule from
        /// CarregarCamposDepartamento is applied again to the selected record.
        /// </summary>
        private void rdbPossui_CheckedChanged(object sender, EventArgs e) {                        
            if (((RadioButton)sender).Checked) {
                HabilitarCampos(true);
                _departamentoGerenciador.AtribuirExistenciaDepartamento(true);

                if (_linhaSelecionada >= 0) {
                    if (_entidadeEspelho[_linhaSelecionada].Entidade.DataReferenciaDocumentoCadastrado == DateTime.MinValue
                        || (_entidadeEspelho[_linhaSelecionada].Entidade.DataReferenciaDocumentoCadastrado == _documento.DataReferenciaDocumento
                        && _entidadeEspelho[_linhaSelecionada].Entidade.VersaoDocumentoCadastrado == Convert.ToInt16(_documento.NumeroVersaoDocumento))) {
                        HabilitarDesabilitarCamposVersaoAnterior(true, false);
                    } else {
                        HabilitarDesabilitarCamposVersaoAnterior(false, (_entidadeEspelho[_linhaSelecionada].Entidade.DataFimAtuacao) != DateTime.MinValue);
                    }
                }
            }
        }

        /// <summary>
        /// Refuses Não while any record has an empty DataFim. For example, with one closed record
        /// and one open record, the open one shows the message and rechecks rdbPossui, which runs
        /// that handler. Only when every record is closed are the fields locked and the manager
        /// told there is no record.
        /// </summary>
        private void rdbNaoPossui_CheckedChanged(object sender, EventArgs e) {
            if (((RadioButton)sender).Checked) {
                foreach (EntidadeEspelhoDepartamentoAcionista item in _entidadeEspelho) {
                    if (String.IsNullOrEmpty(item.DataFim)) {
                        ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("ENCERRE_DATA_FIM_PRESTACAO_SERVICO").DescricaoLiteral);
                        rdbPossui.Checked = true;
                        return;
                    }
                }
                HabilitarCampos(false);
                _departamentoGerenciador.AtribuirExistenciaDepartamento(false);
            }
        }

        /// <summary>
        /// Order matters. PopularObjetos comes first because everything else uses _documento and
        /// the manager. The address control is configured before ConfigurarGrid, because the grid
        /// rebuild ends by handing an address to that control. The grid is built before
        /// CarregarInformacoesDepartamentoAcionista, which indexes _entidadeEspelho by the
        /// selection.
        /// </summary>
        private void FormularioDepartamentoAcionistaNovo_Load(object sender, EventArgs e) {            
            _estaCarregando = true;
            PopularObjetos();
            ConfigurarApresentacao();
            CarregarInformacoesEndereco();
            ConfigurarGrid();            
            CarregarInformacoesDepartamentoAcionista();
            DesabilitarCamposDocumentoEntregue(this._documento.ProtocoloEntrega);
            _estaCarregando = false;
            // se esta marcado "Não Possui" então desabilite os campos
            if (rdbNaoPossui.Checked) {
                // Repeated because CarregarCamposDepartamento runs after the Não radio handler and
                // can re-enable fields through the version rule.
                HabilitarCampos(false);
            }
            // The loading steps can raise change events, such as the address control's
            // HouveAlteracao, so the flag is reset here and again in Shown.
            _houveAlteracao = false;
            formularioEndereco.TipoEndereco = _codigoTipoEndereco;
        }

        private void FormularioDepartamentoAcionistaNovo_Shown(object sender, EventArgs e) {
            _houveAlteracao = false;
        }

        /// <summary>
        /// Leaving the field marks the form changed even if the text did not change.
        /// </summary>
        private void txtContato_Leave(object sender, EventArgs e) {
            _houveAlteracao = true;
            AtribuirContatoDepartamento();
        }

        /// <summary>
        /// Skips saving with a message when neither the form nor the address control reports a
        /// change. Otherwise it steps the MDI progress bar around Salvar. On failure the exception
        /// message is translated as a literal key, and the status strip controls are switched off.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e) {
            try {
                if ((!_houveAlteracao)
                    && (!formularioEndereco.isHouveAlteracao)) {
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
            } catch (Exception ex) {
                ExibirMensagens.Erro(MdiParent, "ERRO", LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            } finally {
            }
        }

        /// <summary>
        /// After confirmation, the address control's data and the manager's addresses are deleted
        /// before the record itself. If Excluir throws, the error is shown and the method returns
        /// before the record leaves the list. Otherwise the grid is rebuilt and Não is checked,
        /// which runs its handler and can be refused while another record is open.
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e) {
            DialogResult resultado = ExibirMensagens.PerguntaSimNao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, LiteralTraduzida("EXCLUIR_ENDERECO").DescricaoLiteral, false);
            if (resultado == DialogResult.Yes) {                
                formularioEndereco.Excluir();
                _departamentoGerenciador.ExcluirEnderecos();                
                try {
                    this.Excluir();
                } catch (Exception ex) {
                    ExibirMensagens.Erro(MdiParent, "ERRO", LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, ex);
                    return;
                }
                _departamentoGerenciador.RemoverNaLista();
                ConfigurarGrid();
                rdbNaoPossui.Checked = true;                
            }
        }

        /// <summary>
        /// Runs control validation first, then ValidarCampos to push the document and the
        /// Possui/Não choice, and only then the manager's Salvar. Any exception reaches the caller,
        /// which is btnSalvar_Click here.
        /// </summary>
        public void Salvar() {
            try {
                Validar();
                ValidarCampos();                        
                _departamentoGerenciador.Salvar();
            } catch (Exception ex) {
                throw ex;
            }
        }

        public void Excluir() {
            try {                
                _departamentoGerenciador.Excluir();
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Clears only the address control and the contact; the date fields and grids are left as
        /// they are.
        /// </summary>
        public void Limpar() {
            formularioEndereco.LimparCampos();
            txtContato.Text = string.Empty;
        }

        /// <summary>
        /// Form.Validate validates the control that has focus before the address control runs its
        /// own checks.
        /// </summary>
        public void Validar() {
            this.Validate();            
            formularioEndereco.Validar();
        }

        #endregion

        #region Eventos dos controles gerenciais da Tela                

        private void formularioEndereco_Load(object sender, EventArgs e) {

        }

        /// <summary>
        /// Removes the manager's current address and rebuilds the grid. Because the index is kept,
        /// removing the last row wraps it: 3 addresses with index 2 become 2 addresses, and 2 &gt;=
        /// 2 selects row 0.
        /// </summary>
        private void gdvEndereco_BotaoExcluirClick(object sender, EventArgs e) {            
            _departamentoGerenciador.RemoverEnderecoLista();            
            ConfigurarGridEndereco();
            formularioEndereco.AtribuirEndereco(_departamentoGerenciador.RetornarEndereco());
            _houveAlteracao = true;
        }

        /// <summary>
        /// Starts a new address. Index -1 goes to the manager and the control is cleared; nothing
        /// is added until the grid's Salvar button.
        /// </summary>
        private void gdvEndereco_BotaoIncluirClick(object sender, EventArgs e) {
            _linhaSelecionadaEndereco = -1;            
            _departamentoGerenciador.AtribuirLinhaSelecionadaEndereco(_linhaSelecionadaEndereco);
            formularioEndereco.LimpaEnderecos();
        }

        /// <summary>
        /// An index of -1 means the address is new, so the rebuild selects the last row. With no
        /// record selected, the dates are checked first and any error stops the save. The control's
        /// address is then added to the manager's list. When no record was selected, ConfigurarGrid
        /// rebuilds both grids and selects the last record; otherwise only the address grid is
        /// rebuilt.
        /// </summary>
        private void gdvEndereco_BotaoSalvarClick(object sender, EventArgs e) {
            if (_linhaSelecionadaEndereco == -1) {
                _novoEndereco = true;
            }

            if (_linhaSelecionada == -1) {
                VerificarErrosInclusao();
                if (_erro == true) {
                    return;
                }                
            }
            formularioEndereco.IncluindoEndereco();
            _departamentoGerenciador.AtribuirEndereco(formularioEndereco.RetornarEndereco());
            _departamentoGerenciador.AdicionarEnderecoLista();

            if (_linhaSelecionada == -1) {
                ConfigurarGrid();
            } else {
                ConfigurarGridEndereco();
            }
            _novoEndereco = false;
        }

        /// <summary>
        /// Acts only when the clicked row differs from the stored one. The manager's index and the
        /// address control are updated, and then DesabilitarCamposDocumentoEntregue is applied
        /// again with the document's ProtocoloEntrega.
        /// </summary>
        private void gdvEndereco_DataGridCellClick(object sender, DataGridViewCellEventArgs e) {
            if (_linhaSelecionadaEndereco != gdvEndereco.LinhaSelecionada) {
                _linhaSelecionadaEndereco = gdvEndereco.LinhaSelecionada;                
                _departamentoGerenciador.AtribuirLinhaSelecionadaEndereco(_linhaSelecionadaEndereco);
                formularioEndereco.AtribuirEndereco(_departamentoGerenciador.RetornarEndereco());
                DesabilitarCamposDocumentoEntregue(this._documento.ProtocoloEntrega);            
            }           
        }

        /// <summary>
        /// The manager parses and validates the text. A rejection sets _erro and shows the
        /// translated message; a success clears only the field's error mark and leaves _erro alone.
        /// </summary>
        private void mtxtDataFim_Leave(object sender, EventArgs e) {
            try {
                _departamentoGerenciador.AtribuirDataFimAtuacao(mtxtDataFim.Text);
                ProvedorErro.SetError(mtxtDataFim, string.Empty);
            } catch (Exception ex) {
                _erro = true;
                ProvedorErro.SetError(mtxtDataFim, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void mtxtDataInicio_Leave(object sender, EventArgs e) {
            try {
                _departamentoGerenciador.AtribuirDataInicioAtuacao(mtxtDataInicio.Text);
                ProvedorErro.SetError(mtxtDataInicio, string.Empty);
            } catch (Exception ex) {
                _erro = true;
                ProvedorErro.SetError(mtxtDataInicio, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Removes the selected record and rebuilds. The index wraps to 0 if it pointed past the
        /// new end, or becomes -1 when the list is empty. The radio and fields are then reloaded
        /// from that selection.
        /// </summary>
        private void gdvDepartamentoAcionista_BotaoExcluirClick(object sender, EventArgs e) {
            _departamentoGerenciador.RemoverNaLista();
            ConfigurarGrid();
            CarregarInformacoesDepartamentoAcionista();          
            _houveAlteracao = true;
        }

        /// <summary>
        /// An index of -1 marks a new record, and LimparCampos reloads the address grid with no
        /// record selected.
        /// </summary>
        private void gdvDepartamentoAcionista_BotaoIncluirClick(object sender, EventArgs e) {
            _linhaSelecionada = -1;            
            _departamentoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            LimparCampos();
        }

        /// <summary>
        /// Calls both Leave handlers directly, start date first, so both dates reach the manager
        /// even if the user never left those fields. _erro is true afterwards if either one was
        /// rejected.
        /// </summary>
        private void VerificarErrosInclusao() {
            _erro = false;
            mtxtDataInicio_Leave(mtxtDataInicio, EventArgs.Empty);
            mtxtDataFim_Leave(mtxtDataFim, EventArgs.Empty);
        }

        /// <summary>
        /// Stops on any date error. For a new record the rebuild selects the last row, and the
        /// selection is then pushed to the grid and the manager again. The version rule is
        /// reapplied for whichever record is now selected, because ConfigurarGrid does not apply
        /// it.
        /// </summary>
        private void gdvDepartamentoAcionista_BotaoSalvarClick(object sender, EventArgs e) {
            VerificarErrosInclusao();
            if (_erro == true) {
                return;
            }

            if (_linhaSelecionada == -1) {
                _novoDepartamento = true;
            }
            _departamentoGerenciador.AdicionarNaLista();
            _houveAlteracao = true;
            ConfigurarGrid();            
            gdvDepartamentoAcionista.SelecionarItem(_linhaSelecionada);
            _departamentoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            _novoDepartamento = false;

            if (_linhaSelecionada >= 0) {
                if (_entidadeEspelho[_linhaSelecionada].Entidade.DataReferenciaDocumentoCadastrado == DateTime.MinValue
                    || (_entidadeEspelho[_linhaSelecionada].Entidade.DataReferenciaDocumentoCadastrado == _documento.DataReferenciaDocumento
                    && _entidadeEspelho[_linhaSelecionada].Entidade.VersaoDocumentoCadastrado == Convert.ToInt16(_documento.NumeroVersaoDocumento))) {
                    HabilitarDesabilitarCamposVersaoAnterior(true, false);
                } else {
                    HabilitarDesabilitarCamposVersaoAnterior(false, (_entidadeEspelho[_linhaSelecionada].Entidade.DataFimAtuacao) != DateTime.MinValue);
                }
            }
        }

        /// <summary>
        /// Ignores events that report the row already stored, which includes those raised while the
        /// grid is rebound to the same selection. Otherwise the new index goes to the manager, and
        /// the radio, fields and addresses are reloaded.
        /// </summary>
        private void gdvDepartamentoAcionista_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e) {
            if (_linhaSelecionada != gdvDepartamentoAcionista.LinhaSelecionada) {
                _linhaSelecionada = gdvDepartamentoAcionista.LinhaSelecionada;                
                _departamentoGerenciador.AtribuirLinhaSelecionada( _linhaSelecionada);
                CarregarInformacoesDepartamentoAcionista();
            }
        }

        #endregion
    }
}
