/*
 * WinForms child form for editing the entries (event, value, justification) recorded against one
 * security of the document selected in the MDI parent, and for persisting them. On load it reads
 * both identifiers from FormularioMdi, builds a ModificacaoCarteiraCreditoVinculadoGerenciador,
 * translates the labels, fills the event combo and binds the grid. Each field's Leave handler
 * pushes its text into the gerenciador, which holds the row being edited. The grid's include,
 * delete and save buttons move that row and mirror the result into the bound BindingList.
 * _linhaSelecionada and the gerenciador's selected row must be kept equal through
 * AtribuirLinhaSelecionada before PopularCamposGrid reads values back, and btnSalvar persists
 * everything through Salvar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioCadastroModificacaoCarteiraCreditosVinculados : FormularioBase, IFormulario
    {
        /// <summary>
        /// Loaded once in the Load handler; ConfigurarApresentacao and AtualizarLiteral read its
        /// type and version numbers, so they must not run before Load has set it.
        /// </summary>
        private Documento _documento;
        private ValorMobiliarioSecuritizadoraGerenciador _valorMobiliarioSecuritizadoraGerenciador;
        private ModificacaoCarteiraCreditoVinculadoGerenciador _modificacaoCarteiraCreditoVinculadoGerenciador;
        /// <summary>
        /// Stays at -1 until Load copies the selected document's number from the MDI parent; Salvar
        /// reuses it to rebuild the gerenciador.
        /// </summary>
        private long _numeroSequencialDocumento = -1;
        private int _numeroIdentificadorValorMobiliario = -1;
        /// <summary>
        /// Bound to gdvModificacao as its data source and replaced by a fresh list on every
        /// ConfigurarGrid call, so references to an older list stop reaching the grid.
        /// </summary>
        private BindingList<EntidadeEspelhoModificacaoCarteira> _listaEntidadeEspelhoModificacaoCarteira;
        /// <summary>
        /// Holds the entity last returned by the gerenciador after a grid save, before it is placed
        /// into the bound list.
        /// </summary>
        private EntidadeEspelhoModificacaoCarteira _entidadeEspelhoModificacaoCarteira;
        private int _linhaSelecionada = -1;//registro selecionado pelo usuario na grid
        private bool _estaCarregando = false;
        private bool _houveAlteracao = false;//controla se houve alguma modificacao para habilitar o salvar

        public FormularioCadastroModificacaoCarteiraCreditosVinculados()
        {
            InitializeComponent();
        }

        #region Metodos IFormulario

        /// <summary>
        /// Salva o processamento do formulario
        /// </summary>
        public void Salvar()
        {
            // Persists first, so the reload below reads the stored state rather than the pending
            // edits.
            _modificacaoCarteiraCreditoVinculadoGerenciador.Salvar();

            //devido ao comportamento da grid personalizada, ao invés de atualizar a fonte de dados
            //eh preciso destruir a fonte de dados e recriar todo o processo
            gdvModificacao.DataGridDataSource = null;
            // A fresh gerenciador for the same document and security drops the in-memory edit
            // state, and ConfigurarGrid then rebinds the grid and reselects the first row, or none
            // if the list is empty.
            _modificacaoCarteiraCreditoVinculadoGerenciador = new ModificacaoCarteiraCreditoVinculadoGerenciador(_numeroSequencialDocumento, _numeroIdentificadorValorMobiliario);
            ConfigurarGrid();
            // Cleared here as well as in btnSalvar_Click, so any caller of Salvar leaves the form
            // in the unchanged state.
            _houveAlteracao = false;
        }

        public void Excluir()
        {
        }

        public void Limpar()
        {
        }

        public void Validar()
        {
        }

        /// <summary>
        /// Indica se houve alguma alteração nos campos do formulario ou não
        /// </summary>
        public bool HouveAlteracao
        {
            // Set true by the grid's delete and save buttons, and false after Salvar; typing in a
            // field alone does not set it.
            get { return _houveAlteracao; }
        }

        #endregion

        #region Eventos Controles

        /// <summary>
        /// Troca a lista de Evento
        /// </summary>
        private void cmbEvento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is cast rather than using cmbEvento, so this handler assumes it is wired
            // only to a ComboBoxPadrao.
            ComboBoxPadrao cmbBox = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cmbBox, string.Empty);
            try
            {
                // SelectedItem is null when PopularCamposGrid sets SelectedIndex to -1, so
                // clearing the combo only clears its error and leaves the gerenciador untouched.
                if (cmbBox.SelectedItem != null)
                {
                    int codigoMotivo = ((DetalheDominio) cmbBox.SelectedItem).Dominio.CodigoOpcao;

                    // The comparison runs before the new code is assigned below; afterwards
                    // RetornarCodigoEventoModificacaoCarteira would already return the new code
                    // and the change could not be detected.
                    if (codigoMotivo != _modificacaoCarteiraCreditoVinculadoGerenciador.RetornarCodigoEventoModificacaoCarteira())
                    {
                        txtDescricaoOutrosEventos.Text = string.Empty;
                        // Setting Text does not raise Leave, so the handler is called directly to
                        // push the emptied description into the gerenciador too.
                        txtDescricaoOutrosEventos_Leave(txtDescricaoOutrosEventos, EventArgs.Empty);
                    }

                    _modificacaoCarteiraCreditoVinculadoGerenciador.AtribuirCodigoEventoModificacaoCarteira(codigoMotivo);
                    // Only the TiposEventosModificaramCarteira.Timos event enables the free-text
                    // description; every other code disables it and removes any pending error on
                    // it.
                    if (codigoMotivo == (int)TiposEventosModificaramCarteira.Timos)
                    {
                        txtDescricaoOutrosEventos.Enabled = true;
                    }
                    else
                    {
                        txtDescricaoOutrosEventos.Enabled = false;
                        ProvedorErro.SetError(txtDescricaoOutrosEventos, "");
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message is treated as a literal key and shown in its translated
                // full description next to the combo.
                ProvedorErro.SetError(cmbBox, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Salva o valor qdo perde o foco
        /// </summary>
        private void mtxtValor_Leave(object sender, EventArgs e)
        {
            TextBoxValor mtxtcontroleAux = (TextBoxValor)sender;
            ProvedorErro.SetError(mtxtcontroleAux, string.Empty);
            try
            {
                // The raw text is handed over as typed; any parsing or range check happens inside
                // the gerenciador, and its exception message is shown as a translated literal.
                _modificacaoCarteiraCreditoVinculadoGerenciador.AtribuirValorModificacaoCarteira(mtxtcontroleAux.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtcontroleAux, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Salva a descricao de outro evento qdo perde o foco
        /// </summary>
        private void txtDescricaoOutrosEventos_Leave(object sender, EventArgs e)
       {
            TextBoxPadrao txtControleAux = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txtControleAux, string.Empty);
            try
            {
                // Also called directly from cmbEvento_SelectedIndexChanged with an emptied box, so
                // it must accept empty text.
                _modificacaoCarteiraCreditoVinculadoGerenciador.AtribuirDescricaoOutroEvento(txtControleAux.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtControleAux, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Salva o texto da Justificativa
        /// </summary>
        private void txtJustificativa_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txtControleAux = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txtControleAux, string.Empty);
            try
            {
                // Works like the other Leave handlers: the gerenciador keeps the justification for
                // the currently selected row.
                _modificacaoCarteiraCreditoVinculadoGerenciador.AtribuirTextoJustificativaModificacaoCarteira(txtControleAux.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtControleAux, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        #endregion

        #region Eventos Grid

        /// <summary>
        /// O usuario clicou no botao excluir da grid
        /// </summary>
        private void gdvModificacao_BotaoExcluirClick(object sender, EventArgs e)
        {
            try
            {
                // Only the description, event and value errors are cleared; the justification box
                // and the grid keep theirs.
                LimparMensagemErro();
                // The gerenciador removes its current row first; the grid's selected row is then
                // read back so both sides point at the same remaining row before the fields are
                // refilled.
                _modificacaoCarteiraCreditoVinculadoGerenciador.ExcluirItem();
                _linhaSelecionada = gdvModificacao.LinhaSelecionada;
                _modificacaoCarteiraCreditoVinculadoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                PopularCamposGrid();
                _houveAlteracao = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(gdvModificacao, ex.Message);
            }
        }

        /// <summary>
        /// O usuario clicou no botao incluir da grid
        /// </summary>
        private void gdvModificacao_BotaoIncluirClick(object sender, EventArgs e)
        {
            try
            {
                LimparMensagemErro();
                // -1 marks new-record mode: PopularCamposGrid clears the fields and the next grid
                // save appends instead of replacing; nothing counts as changed yet.
                _linhaSelecionada = -1;
                _modificacaoCarteiraCreditoVinculadoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                PopularCamposGrid();
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(gdvModificacao, ex.Message);
            }
        }

        /// <summary>
        /// Limpa as mensagens de erro
        /// </summary>
        private void LimparMensagemErro()
        {
            // Clears error marks on the three fields ValidarRegistro checks, so old messages do
            // not linger after switching rows.
            ProvedorErro.SetError(txtDescricaoOutrosEventos, string.Empty);
            ProvedorErro.SetError(cmbEvento, string.Empty);
            ProvedorErro.SetError(mtxtValor, string.Empty);
        }

        /// <summary>
        /// Valida se os campos obrigatorios foram preenchidos
        /// </summary>
        private bool ValidarRegistro()
        {
            // Each of the three checks has its own try block, so all failing fields get an error
            // mark in one pass instead of stopping at the first.
            bool valido = true;
            ProvedorErro.SetError(cmbEvento, string.Empty);
            try
            {
                if (cmbEvento.SelectedIndex == -1)
                {
                    valido = false;
                    // valido is set before the throw because the throw skips the rest of the
                    // block; the exception only carries the literal key to the catch below.
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
               ProvedorErro.SetError(cmbEvento, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }

            ProvedorErro.SetError(mtxtValor, string.Empty);
            try
            {
                // Prefixing "0" lets an empty box parse as 0 and be rejected; for example "250"
                // becomes "0250", which parses to 250 and passes.
                if (double.Parse("0" + mtxtValor.Text) == 0)
                {
                    valido = false;
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtValor, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }

            ProvedorErro.SetError(txtDescricaoOutrosEventos, string.Empty);
            try
            {
                // With no event selected the code stays -1, so the description check is skipped
                // and only the combo is flagged.
                int codigoEvento = -1;
                if (cmbEvento.SelectedIndex != -1)
                    codigoEvento = ((DetalheDominio) cmbEvento.SelectedItem).Dominio.CodigoOpcao;
                                
                if (codigoEvento == (int)TiposEventosModificaramCarteira.Timos)
                {
                    if (string.IsNullOrEmpty(txtDescricaoOutrosEventos.Text))
                    {
                        valido = false;
                        // A description is required only when the selected event is the
                        // TiposEventosModificaramCarteira.Timos case, the same one that enables
                        // the box.
                        throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO_IPE");
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtDescricaoOutrosEventos, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }

            return valido;
        }

        /// <summary>
        /// Conformar gerenciar o registro atual como alterado na classe atual, caso exista
        /// Adicionar um novo registro na grid
        /// </summary>
        private void gdvModificacao_BotaoSalvarClick(object sender, EventArgs e)
        {
            if (ValidarRegistro())
            {
                // The gerenciador stores the edited row first, and the entity it returns is what
                // gets shown in the grid.
                _modificacaoCarteiraCreditoVinculadoGerenciador.SalvarItem();
                _entidadeEspelhoModificacaoCarteira = new EntidadeEspelhoModificacaoCarteira();
                _entidadeEspelhoModificacaoCarteira = _modificacaoCarteiraCreditoVinculadoGerenciador.RetornarEntidadeEspelho();

                // -1 means the fields were cleared by the include button, so the entity is
                // appended; otherwise it replaces the entry at the edited index.
                if (_linhaSelecionada == -1)
                {
                    _listaEntidadeEspelhoModificacaoCarteira.Add(_entidadeEspelhoModificacaoCarteira);
                    // The new index comes from the gerenciador and is stored before
                    // SelecionarItem, so if that selection raises DataGridRowSelected the handler
                    // finds the indices equal and does not reload the fields.
                    _linhaSelecionada = _modificacaoCarteiraCreditoVinculadoGerenciador.RetornarLinhaSelecionada();
                    gdvModificacao.SelecionarItem(_linhaSelecionada);
                }
                else
                {
                    _listaEntidadeEspelhoModificacaoCarteira[_linhaSelecionada] = _entidadeEspelhoModificacaoCarteira;
                }
                // Refills the fields from the gerenciador's current row, which reflects any
                // normalization done in SalvarItem.
                PopularCamposGrid();
                _houveAlteracao = true;
            }
        }

        /// <summary>
        /// Popula os campos do formulario a partir do item selecionado na grid
        /// </summary>
        private void PopularCamposGrid()
        {
            _entidadeEspelhoModificacaoCarteira = new EntidadeEspelhoModificacaoCarteira();
            // Setting Text on these boxes does not raise Leave, so clearing them here does not
            // write empty values into the gerenciador.
            if (_linhaSelecionada == -1)
            {
                cmbEvento.SelectedIndex = -1;
                txtDescricaoOutrosEventos.Text = string.Empty;
                txtDescricaoOutrosEventos.Enabled = false;
                txtJustificativa.Text = string.Empty;
                mtxtValor.Text = string.Empty;
            }
            else
            {
                // Reads from the gerenciador's current row, so AtribuirLinhaSelecionada must have
                // been called with the same index beforehand, as every caller does.
                SelecionarItemCombo(cmbEvento, _modificacaoCarteiraCreditoVinculadoGerenciador.RetornarCodigoEventoModificacaoCarteira());
                // The description is shown and editable only for the
                // TiposEventosModificaramCarteira.Timos event; for other events it is emptied and
                // disabled.
                if (_modificacaoCarteiraCreditoVinculadoGerenciador.RetornarCodigoEventoModificacaoCarteira() != (int)TiposEventosModificaramCarteira.Timos)
                {
                    txtDescricaoOutrosEventos.Enabled = false;
                    txtDescricaoOutrosEventos.Text = string.Empty;
                }
                else
                {
                    txtDescricaoOutrosEventos.Enabled = true;
                    txtDescricaoOutrosEventos.Text = _modificacaoCarteiraCreditoVinculadoGerenciador.RetornarDescricaoOutroEvento();
                }
                txtJustificativa.Text = _modificacaoCarteiraCreditoVinculadoGerenciador.RetornarTextoJustificativaModificacaoCarteira();
                // "F0" drops the decimals using the configured culture, so 1500.7 becomes "1501",
                // and the result is then passed to FormatarMilharesCampoNumerico before display.
                mtxtValor.Text = string.Format(Idioma.Cultura, "{0:F0}", _modificacaoCarteiraCreditoVinculadoGerenciador.RetornarValorModificacaoCarteira()).FormatarMilharesCampoNumerico();
            }
        }

        /// <summary>
        /// O usuario clicou numa linha da grid, populas campos do formulario
        /// </summary>
        private void gdvModificacao_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            //soh reconfigurar os campos se o usuario mudou de linha diretamente, não por causa do insert, update e delete
            if (gdvModificacao.LinhaSelecionada != _linhaSelecionada)
            {
                // Errors while moving to another row are reported on the grid and leave the form
                // on the previous field values.
                try
                {
                    // Storing the new index before refilling keeps later comparisons in this
                    // handler consistent with the row now displayed.
                    _linhaSelecionada = gdvModificacao.LinhaSelecionada;
                    _modificacaoCarteiraCreditoVinculadoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                    PopularCamposGrid();
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(gdvModificacao, ex.Message);
                }
            }
        }

        #endregion

        #region Eventos Formulario

        /// <summary>
        /// Carrega o formulario
        /// </summary>
        private void FormularioCadastroModificacaoCarteiraCreditosVinculados_Load(object sender, EventArgs e)
        {
            // Set on entry and not reset anywhere in this form.
            _estaCarregando = true;
            // The casts assume the form is opened as an MDI child of FormularioMdi with a document
            // and a security already selected there.
            _numeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _numeroIdentificadorValorMobiliario = ((FormularioMdi)MdiParent).ValorMobiliarioSecuritizadoraSelecionado.NumeroIdentificacaoValorMobiliario;

            var documentoGerenciador = new DocumentoGerenciador(this);
            _documento = documentoGerenciador.Selecionar(_numeroSequencialDocumento);
            _valorMobiliarioSecuritizadoraGerenciador = new ValorMobiliarioSecuritizadoraGerenciador();
            // Created before ConfigurarApresentacao, CarregarCombos and ConfigurarGrid because all
            // three depend on the document or on this gerenciador.
            _modificacaoCarteiraCreditoVinculadoGerenciador = new ModificacaoCarteiraCreditoVinculadoGerenciador(_numeroSequencialDocumento, _numeroIdentificadorValorMobiliario);

            
            //busca os dados do valor mobiliario e monta os campos modificaveis do formulario
            ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora = 
                _valorMobiliarioSecuritizadoraGerenciador.Selecionar(_numeroSequencialDocumento, _numeroIdentificadorValorMobiliario);
            txtValorMobiliario.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoValorMobiliarioSecuritizadora(
                valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario, true);
            txtRegimeFiduciario.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoRegimeFiduciario(valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario, false);
            txtEmissaoSerie.Text = _valorMobiliarioSecuritizadoraGerenciador.MontarTextoSerieEmissao(valorMobiliarioSecuritizadora);
			
            // Fills the currency scale label from the document number; it has no Tag, so
            // ConfigurarApresentacao does not overwrite it.
            lblEscalaMoeda.Text = EscalaMoeda(_numeroSequencialDocumento);

            // Order matters: labels are translated first so ConfigurarGrid uses their texts as
            // column headers, and the combo is filled before ConfigurarGrid so PopularCamposGrid
            // can select the row's event in it.
            ConfigurarApresentacao();
            CarregarCombos();
            ConfigurarGrid();

            string protocolo = _documento.ProtocoloEntrega;
            // Runs last, after all fields have been filled, passing the delivery protocol of the
            // loaded document to the base form.
            DesabilitarCamposDocumentoEntregue(protocolo);
        }

        /// <summary>
        /// Carrega a grid, definindo colunas visiveis, tamanho e títulos das colunas
        /// </summary>
        private void ConfigurarGrid()
        {
            // A new BindingList is built on each call, so the grid never keeps a list from a
            // previous gerenciador.
            _listaEntidadeEspelhoModificacaoCarteira = new BindingList<EntidadeEspelhoModificacaoCarteira>();
            var listaEntidadeEspelhoModificacaoCarteira = new List<EntidadeEspelhoModificacaoCarteira>();

            listaEntidadeEspelhoModificacaoCarteira = _modificacaoCarteiraCreditoVinculadoGerenciador.RetornarListaEntidadeEspelho();
            foreach (EntidadeEspelhoModificacaoCarteira entidadeEspelhoModificacaoCarteira in listaEntidadeEspelhoModificacaoCarteira)
            {
                _listaEntidadeEspelhoModificacaoCarteira.Add(entidadeEspelhoModificacaoCarteira);
            }

            // Binding happens before the columns are renamed, reordered and hidden, because those
            // calls act on columns the grid creates from this source.
            gdvModificacao.DataGridDataSource = _listaEntidadeEspelhoModificacaoCarteira;
            var ordem = new Dictionary<string, int>();
            var escalaColuna = new Dictionary<string, string>();

            // Headers reuse the label texts, which at this point already hold the translated
            // literals applied by ConfigurarApresentacao.
            escalaColuna.Add("Evento", lblEvento.Text);
            escalaColuna.Add("Valor", lblValor.Text);
            escalaColuna.Add("Justificativa", lblJustificativa.Text);
            gdvModificacao.NomearColunas(escalaColuna);

            // Each value is the count before insertion, giving Evento 0, Valor 1 and Justificativa
            // 2.
            ordem.Add("Evento", ordem.Count);
            ordem.Add("Valor", ordem.Count);
            ordem.Add("Justificativa", ordem.Count);
            gdvModificacao.ReorderColumns(ordem);

            // Any other property of the entity becomes a hidden column, so only these three names
            // stay visible.
            foreach (DataGridViewColumn column in gdvModificacao.DataGridView.Columns)
                column.Visible = ordem.ContainsKey(column.Name);

            // The first row is selected when data exists; with an empty list the form starts in
            // new-record mode.
            if (_listaEntidadeEspelhoModificacaoCarteira.Count > 0)
            {
                _linhaSelecionada = 0;
            }
            else
            {
                _linhaSelecionada = -1;
            }
            _modificacaoCarteiraCreditoVinculadoGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            PopularCamposGrid();
        }

        /// <summary>
        /// Carrega os combos do formulario
        /// </summary>
        private void CarregarCombos()
        {
            CarregarComboEvento();
        }

        /// <summary>
        /// Carrega a combo de evento
        /// </summary>
        private void CarregarComboEvento()
        {
            // Clearing first keeps a repeated call from duplicating entries.
            cmbEvento.Items.Clear();
            List<DetalheDominio> listaDetalheDominio = new List<DetalheDominio>();
            listaDetalheDominio.AddRange(_modificacaoCarteiraCreditoVinculadoGerenciador.ListarEvento());
            cmbEvento.Items.AddRange(listaDetalheDominio.ToArray());
            // Items are the DetalheDominio objects themselves, which the handlers cast back to
            // read Dominio.CodigoOpcao; only the description property is displayed.
            cmbEvento.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Configura a apresentacao
        /// </summary>
        private void ConfigurarApresentacao()
        {
            var grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();

            // The literal list is fetched once for the document type, literal version, group-field
            // version and configured language, and then passed down to every control lookup.
            IList<TituloGrupoQuadroCampo> lista = grupoQuadroCampoGerenciador.ListarResources(
                _documento.CodigoTipoDocumento,
                (int)_documento.VersaoLiteral.NumeroVersaoLiteral,
                _documento.NumeroVersaoGrupoQuadroCampo,
                Idioma.IdiomaConfigurado);

            // Only top-level controls are walked here; AtualizarTodasLiterais recurses into
            // containers such as panel2.
            foreach (Control control in Controls)
            {
                // false means no tooltip is set on any control from this form.
                AtualizarTodasLiterais(control, false, lista);
            }
        }

        /// <summary>
        /// Atualiza todos os componentes do Form com as literais do banco de dados incluindo o TollTip ou não.
        /// </summary>
        /// <param name="controle">Controle do windows form</param>
        /// <param name="toolTip">Mostra o ToolTip</param>
        /// <param name="lista">Lista com as literais</param>
        private void AtualizarTodasLiterais(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            //Todos os componentes com Tag é atualizado.
            if (controle.Tag != null)
            {
                // Controls whose Tag is null or empty keep their designer text.
                if (!string.IsNullOrEmpty(controle.Tag.ToString()))
                {
                    AtualizarLiteral(controle, toolTip, lista);
                }
            }
            //Todos os componentes com Controls é atualizado.
            if (controle.Controls.Count > 0)
            {
                // A control that has both a Tag and children gets its own text replaced and is
                // also walked, depth first.
                foreach (Control ctr in controle.Controls)
                {
                    AtualizarTodasLiterais(ctr, toolTip, lista);
                }
            }
        }

        /// <summary>
        /// Atualiza a literal do componente a partir do banco de dados e mostra o titulo a partir do TollTip ou não.
        /// </summary>
        /// <param name="controle">Componente</param>
        /// <param name="toolTip">Mostra o ToolTip</param>
        /// <param name="lista">Lista com as literais</param>
        private void AtualizarLiteral(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            var grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();

            if (controle.Tag != null)
            {
                // The lookup key combines the document type code, the MDI parent's current group
                // and quadro order codes, and the control's Tag, and is resolved against the
                // preloaded list without a further query.
                tituloGrupoQuadroCampo = grupoQuadroCampoGerenciador.SelecionaResource(
                    Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString())
                    , lista);

                // Overwrites the designer text of every tagged control with the short description
                // of the literal.
                controle.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                if (toolTip)
                {
                    ControleToolTip.SetToolTip(controle, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
                }
            }
        }

        /// <summary>
        /// Salvar no banco de dados, com mensagem de tratamento de erro
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is saved or shown when HouveAlteracao is false, so the button is silent
                // when no grid edit has been made.
                if (HouveAlteracao)
                {
                    ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    // The progress bar is reset to 0 and advanced once before and twice after this
                    // call, around the save and the success message.
                    Salvar();
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                    // Salvar already clears the flag; this keeps it false once the message has
                    // been shown.
                    _houveAlteracao = false;
                }
            }
            catch (Exception ex)
            {
                // The exception message is treated as a literal key and translated, and the status
                // strip controls are toggled back as on the success path.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        #endregion
    }
}
