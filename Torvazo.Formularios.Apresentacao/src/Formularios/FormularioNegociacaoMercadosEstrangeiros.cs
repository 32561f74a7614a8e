/*
 * Edits the foreign-market negotiation items of the document selected in the MDI parent. On Load
 * it builds a manager for that document, reads the stored items into _lista and turns each into a
 * NegociacaoEspelho row in _espelhoList, which is bound to the grid. Each field's Leave handler
 * and each yes/no combo pushes its value into the manager, and errors go to ProvedorErro. The
 * grid's Incluir, Salvar, Excluir and row-selection events move the selected row index between
 * this form, the grid and the manager, and refill the fields from the manager's entity. The Salvar
 * button persists everything through the manager. _estaCarregando mutes the Leave handlers from
 * Load until Shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioNegociacaoMercadosEstrangeiros : FormularioBase, IFormulario
    {
        /// <summary>
        /// Taken from the MDI parent on Load. Its NumeroSequencialDocumento selects the items to
        /// list, and its ProtocoloEntrega goes to DesabilitarCamposDocumentoEntregue after Load and
        /// after each row selection.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Created only in Load. HouveAlteracao, every field handler and every grid handler use it,
        /// so none of them may run before Load.
        /// </summary>
        private NegociacaoMercadosEstrangeirosGerenciador _gerenciador;
        /// <summary>
        /// Supplies the country list that txtPais offers for autocomplete and that later name
        /// lookups search.
        /// </summary>
        private PaisGerenciador _paisGerenciador;

        /// <summary>
        /// True from Load until Shown. While it is set, every Leave handler returns at once, so
        /// focus moves during setup write nothing to the manager.
        /// </summary>
        bool _estaCarregando;

        /// <summary>
        /// Only builds the controls. Data loading waits for Load, because it needs MdiParent.
        /// </summary>
        public FormularioNegociacaoMercadosEstrangeiros()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entities read from the manager on Load. They are used only to build the first grid rows
        /// in AtualizaGrid.
        /// </summary>
        private List<NegociacaoMercadosEstrangeiros> _lista = new List<NegociacaoMercadosEstrangeiros>();
        /// <summary>
        /// Display rows bound to gridNegociacao. A row's position here is the index kept in
        /// _linhaSelecionada and handed to the manager, so the two must stay in the same order.
        /// </summary>
        private BindingList<NegociacaoEspelho> _espelhoList = new BindingList<NegociacaoEspelho>();
        private NegociacaoMercadosEstrangeiros _espelho = new NegociacaoMercadosEstrangeiros();
        private bool _houveAlteracao = false;

        /// <summary>
        /// The flag lives in the manager, not in this form. The setter also enables or disables
        /// btnSalvar, so the button follows pending changes: Incluir sets true and enables it, and
        /// a successful save sets false and disables it.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _gerenciador.HouveAlteracao;
            }
            set
            {
                _gerenciador.HouveAlteracao = value;
                btnSalvar.Enabled = value;
            }
        }
        /// <summary>
        /// -1 means a new item that is not in the grid yet. Any other value is an index into
        /// _espelhoList and the grid rows.
        /// </summary>
        private int _linhaSelecionada = -1;

        private void FormularioNegociacaoMercadosEstrangeiros_Load(object sender, EventArgs e)
        {
            var doc = new DocumentoGerenciador(((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento, this);
            // Casting MdiParent to FormularioMdi requires the form to be opened as a child of that
            // MDI window.
            _documento = ((FormularioMdi)MdiParent).DocumentoSelecionado;
            gridNegociacao.EstaCarregando = true;
            _estaCarregando = true;
            // The manager must exist before PopularCombosOpcao. Setting each combo to index 0
            // raises SelectedIndexChanged, and that handler calls the manager.
            _gerenciador = new NegociacaoMercadosEstrangeirosGerenciador(_documento);

            // Order matters. PopulaCampos fills _lista before AtualizaGrid reads it.
            // PopulaListaTextBoxCustomizadoPais sets the List<Pais> that AtualizaGrid casts to
            // look up country names. PopularGrid binds the list before rows are appended.
            PopulaCampos();
            PopularCombosOpcao();
            PopulaListaTextBoxCustomizadoPais();
            PopularGrid();
            AtualizaGrid();

            // These are subscribed after the first fill, so binding and adding rows above cannot
            // reach these handlers.
            gridNegociacao.BotaoSalvarClick += OnGridNegociacao_BotaoSalvarClick;
            gridNegociacao.BotaoIncluirClick += OnGridNegociacao_BotaoIncluirClick;
            gridNegociacao.BotaoExcluirClick += OnGridNegociacaoBotaoExcluirClick;
            gridNegociacao.DataGridRowSelected += OnGridNegociacao_DataGridRowSelected;
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        private void OnBttSalvarClick(object sender, EventArgs e)
        {
            // With nothing pending, only an information message is shown and nothing is saved.
            if (!HouveAlteracao)
            {
                ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
            }
            else
            {
                // The status strip controls are enabled for the save and disabled again on both
                // the success path and the error path. The progress bar is stepped three times.
                try
                {
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    Salvar();
                    // Clearing the flag through the property also disables btnSalvar.
                    HouveAlteracao = false;
                    // Re-raises the selection for the current grid row. The handler reloads the
                    // fields only when that row differs from _linhaSelecionada; otherwise it just
                    // reapplies the delivered-document check.
                    if (gridNegociacao.LinhaSelecionada >= 0)
                    {
                        OnGridNegociacao_DataGridRowSelected(gridNegociacao,
                            new DataGridViewRowStateChangedEventArgs(gridNegociacao.DataGridView.Rows[gridNegociacao.LinhaSelecionada],
                                DataGridViewElementStates.Selected));
                    }
                    ExibirMensagens.Informacao(MdiParent,
                        LiteralTraduzida("SUCESSO").DescricaoLiteral, Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
                catch (Exception ex)
                {
                    // The exception message is used as a literal key for translation.
                    // HouveAlteracao stays true, so btnSalvar stays enabled for another try.
                    ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
            }
        }

        /// <summary>
        /// Loads the stored items only. No control is touched here; AtualizaGrid turns the items
        /// into rows later.
        /// </summary>
        private void PopulaCampos()
        {
            _lista = _gerenciador.Listar(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Runs after Load, so from here on the Leave handlers and the grid handle changes
        /// normally.
        /// </summary>
        private void FormularioNegociacaoMercadosEstrangeiros_Shown(object sender, EventArgs e)
        {
            _estaCarregando = false;
            gridNegociacao.EstaCarregando = false;
        }

        /// <summary>
        /// Index 0 ("Não") maps to false and any other index to true. The description is cleared
        /// and is editable only at index 1. At index 0 the now-empty description is also sent to
        /// the manager, so no old text stays behind; at index 1 the text reaches the manager later,
        /// through txtDescricaoSegmento_Leave.
        /// </summary>
        private void cboSegmentoNegociacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            var opt = cboSegmentoNegociacao.SelectedIndex == 0 ? false : true;
            _gerenciador.AtribuirSegmento(opt);
            txtDescricaoSegmento.Text = string.Empty;
            txtDescricaoSegmento.Enabled = cboSegmentoNegociacao.SelectedIndex == 1 ? true : false;
            if (cboSegmentoNegociacao.SelectedIndex == 0)
            {
                _gerenciador.AtribuirDescricaoSegmento(txtDescricaoSegmento.Text);
            }
        }

        /// <summary>
        /// Same pattern as the segment combo, for the custodian institution and
        /// txtInstituicaoCustodiante.
        /// </summary>
        private void cboInstituicaoCustodiante_SelectedIndexChanged(object sender, EventArgs e)
        {
            var opt = cboInstituicaoCustodiante.SelectedIndex == 0 ? false : true;
            _gerenciador.AtribuirInstituicaoCustodiante(opt);
            txtInstituicaoCustodiante.Text = string.Empty;
            txtInstituicaoCustodiante.Enabled = cboInstituicaoCustodiante.SelectedIndex == 1 ? true : false;
            if (cboInstituicaoCustodiante.SelectedIndex == 0)
            {
                _gerenciador.AtribuirDescricaoInstituicaoCustodiante(txtInstituicaoCustodiante.Text);
            }
        }

        /// <summary>
        /// Same pattern as the segment combo, for the deposit certificates and
        /// txtDescricaoCertificados.
        /// </summary>
        private void cboCertificadosDep_SelectedIndexChanged(object sender, EventArgs e)
        {
            var opt = cboCertificadosDep.SelectedIndex == 0 ? false : true;
            _gerenciador.AtribuirCertificados(opt);
            txtDescricaoCertificados.Text = string.Empty;
            txtDescricaoCertificados.Enabled = cboCertificadosDep.SelectedIndex == 1 ? true : false;
            if (cboCertificadosDep.SelectedIndex == 0)
            {
                _gerenciador.AtribuirDescricaoCertificados(txtDescricaoCertificados.Text);
            }
        }

        /// <summary>
        /// Same pattern as the segment combo, for the depositary bank and txtBancoDepositario.
        /// </summary>
        private void cboBancoDepositario_SelectedIndexChanged(object sender, EventArgs e)
        {
            var opt = cboBancoDepositario.SelectedIndex == 0 ? false : true;
            _gerenciador.AtribuirBancoDepositario(opt);
            txtBancoDepositario.Text = string.Empty;
            txtBancoDepositario.Enabled = cboBancoDepositario.SelectedIndex == 1 ? true : false;
            if (cboBancoDepositario.SelectedIndex == 0)
            {
                _gerenciador.AtribuirDescricaoBancoDepositario(txtBancoDepositario.Text);
            }

        }

        private void PopulaListaTextBoxCustomizadoPais()
        {
            try
            {
                _paisGerenciador = new PaisGerenciador();

                // AtualizaGrid, IncluirItemGrid and CarregarCampos cast DataSourceAutoComplete
                // back to List<Pais>, so the list set here has to be of that type.
                var listaPais = _paisGerenciador.ListaPais();

                txtPais.DataSourceAutoComplete = listaPais;
                txtPais.IndexAutoComplete = 1;
                txtPais.ColunasAutoComplete = new int[] { 0, 2 };
                txtPais.AutoCompleteSelecionado += txtPais_AutoCompleteSelecionado;
                txtPais.ExibeCabecalhoAutoComplete = false;

            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Binds the shared mirror list to the grid. It then gives each listed column key a
        /// visibility flag and a header text.
        /// </summary>
        private void PopularGrid()
        {
            try
            {
                // The same _espelhoList instance is rebound after every change, so rows added
                // later show up in this grid.
                gridNegociacao.DataGridDataSource = _espelhoList;

                var dicVisibilidade = new Dictionary<string, bool>();
                var dicNome = new Dictionary<string, string>();

                dicVisibilidade.Add("descValorMobiliario", true);
                dicNome.Add("descValorMobiliario", "Valor Mobiliário");

                dicVisibilidade.Add("identificadorValorMobiliario", true);
                dicNome.Add("identificadorValorMobiliario", "Identificador Valor Mobiliário");

                dicVisibilidade.Add("descMercado", true);
                dicNome.Add("descMercado", "Mercado");

                dicVisibilidade.Add("descEntidadeAdm", true);
                dicNome.Add("descEntidadeAdm", "Entidade Administradora");

                dicVisibilidade.Add("descPais", true);
                dicNome.Add("descPais", "País");

                dicVisibilidade.Add("DataEmissao", true);
                dicNome.Add("DataEmissao", "Data Emissão");

                dicVisibilidade.Add("DataListagem", true);
                dicNome.Add("DataListagem", "Data Listagem");

                dicVisibilidade.Add("Percentual", true);
                dicNome.Add("Percentual", "Percentual %");

                gridNegociacao.AjustarVisibilidadeColunas(dicVisibilidade);
                gridNegociacao.NomearColunas(dicNome);

            }
            catch (Exception)
            {

                throw;
            }
        }

        private void OnGridNegociacaoBotaoExcluirClick(object sender, EventArgs e)
        {
            // The grid's current row is read after the manager removes the item. It is then handed
            // back so the manager and the grid agree on the selection, and loaded (the grid forwards
            // no selection on Excluir), as the grid's Salvar replaces that row with the fields.
            _gerenciador.ExcluirItem();

            // The grid's selection is read after the manager has removed the item.
            _linhaSelecionada = gridNegociacao.LinhaSelecionada;
            Limpar();
            // Assigning the manager's own flag back through the property only refreshes the
            // Enabled state of btnSalvar.
            HouveAlteracao = _gerenciador.HouveAlteracao;
            _gerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            CarregarCampos();
        }

        /// <summary>
        /// Starts a new item. -1 tells both this form and the manager that the next grid Salvar
        /// appends a row instead of replacing one.
        /// </summary>
        private void OnGridNegociacao_BotaoIncluirClick(object sender, EventArgs e)
        {
            HouveAlteracao = true;
            _linhaSelecionada = -1;
            _gerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            Limpar();
            // Each assignment that changes a combo's index runs its handler, which sends false and
            // an empty description to the manager.
            cboBancoDepositario.SelectedIndex = 0;
            cboCertificadosDep.SelectedIndex = 0;
            cboInstituicaoCustodiante.SelectedIndex = 0;
            cboSegmentoNegociacao.SelectedIndex = 0;
        }

        private void OnGridNegociacao_BotaoSalvarClick(object sender, EventArgs e)
        {
            // The check reads the manager's filled entity, not the text boxes, so only values
            // already pushed by the Leave handlers count.
            if (!ValidarPreenchimento())
            {
                ExibirMensagens.Informacao(MdiParent, "Atenção", "Pendências no preenchimento do quadro.");
            }
            else
            {
                // The manager takes the item first. IncluirItemGrid then builds the grid row from
                // the manager's filled entity.
                _gerenciador.IncluirItem();
                IncluirItemGrid();

                // A new item (_linhaSelecionada -1) was appended, so the last row, the one just
                // added, is selected. An edited row stays selected.
                if (_linhaSelecionada == -1)
                {
                    _linhaSelecionada = _espelhoList.Count - 1;
                }
                _gerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                // If selecting here raises DataGridRowSelected, the handler finds
                // _linhaSelecionada unchanged and does not clear or reload the fields.
                gridNegociacao.SelecionarItem(_linhaSelecionada);
            }
        }

        /// <summary>
        /// Acts only when the selected row changes. For example, with row 0 loaded, selecting row 2
        /// clears the fields, stores 2, hands 2 to the manager, reads the grid's selected index
        /// back and loads that entity. Selecting row 2 again skips all of that.
        /// </summary>
        private void OnGridNegociacao_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                if (_linhaSelecionada != e.Row.Index)
                {
                    Limpar();
                    _linhaSelecionada = e.Row.Index;
                    if (_linhaSelecionada != -1)
                    {
                        _gerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);

                        _linhaSelecionada = gridNegociacao.LinhaSelecionada;
                        CarregarCampos();
                    }
                }

                // Reapplied on every selection event, including one for the row already loaded.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so the grid keeps working.
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }
        }

        private void IncluirItemGrid()
        {
            NegociacaoEspelho negocioEspelho = new NegociacaoEspelho();
            NegociacaoMercadosEstrangeiros negociacao = new NegociacaoMercadosEstrangeiros();

            // Reads the entity as the manager holds it after IncluirItem, so the row shows the
            // manager's values, not the raw text typed in the boxes.
            negociacao = _gerenciador.RetornarEntidadePreenchida();

            negocioEspelho.descValorMobiliario = negociacao.descValorMobiliario;
            negocioEspelho.descMercado = negociacao.descMercadoNegociacao;
            negocioEspelho.descEntidadeAdm = negociacao.descEntidadeAdministrativa;
            negocioEspelho.descPais = negociacao.paisNegociacao.NomePais;
            // DateTime.MinValue marks an unset date and is shown as an empty cell instead of a
            // formatted minimum date.
            negocioEspelho.dataEmissao = negociacao.dataEmissao == DateTime.MinValue ? string.Empty : negociacao.dataEmissao.ToShortDateString();
            negocioEspelho.dataListagem = negociacao.dataInicioListagem == DateTime.MinValue ? string.Empty : negociacao.dataInicioListagem.ToShortDateString();
            negocioEspelho.percentual = negociacao.percentualVolume.ToString();
            negocioEspelho.identificadorValorMobiliario = negociacao.IdentificacaoValorMobiliario;
            // Replaces the name taken from the entity with the name from the autocomplete list.
            // First throws if no country has that code; ValidarPreenchimento rejects code 0 before
            // this runs.
            negocioEspelho.descPais = ((List<Pais>)txtPais.DataSourceAutoComplete).Where(p => p.CodigoPais == negociacao.paisNegociacao.CodigoPais).First().NomePais;

            // -1 appends a new row. Any other index replaces the row being edited at that
            // position.
            if (_linhaSelecionada == -1)
                _espelhoList.Add(negocioEspelho);
            else
                _espelhoList[_linhaSelecionada] = negocioEspelho;

            gridNegociacao.DataGridDataSource = _espelhoList;

        }

        /// <summary>
        /// Adds one mirror row per stored item, in list order, so row index i matches item i. A
        /// null list adds nothing, but the grid is still bound.
        /// </summary>
        private void AtualizaGrid()
        {
            if (_lista != null)
            {
                foreach (var valor in _lista)
                {
                    NegociacaoEspelho espelho = new NegociacaoEspelho();

                    // Stored dates are formatted as they are, with no special case for
                    // DateTime.MinValue.
                    espelho.dataEmissao = valor.dataEmissao.ToShortDateString();
                    espelho.dataListagem = valor.dataInicioListagem.ToShortDateString();
                    espelho.descEntidadeAdm = valor.descEntidadeAdministrativa;
                    espelho.descMercado = valor.descMercadoNegociacao;
                    espelho.descValorMobiliario = valor.descValorMobiliario;
                    espelho.percentual = valor.percentualVolume.ToString();
                    espelho.identificadorValorMobiliario = valor.IdentificacaoValorMobiliario;
                    // First throws if a stored country code is not in the autocomplete list.
                    espelho.descPais = ((List<Pais>)txtPais.DataSourceAutoComplete).Where(p => p.CodigoPais == valor.paisNegociacao.CodigoPais).First().NomePais;

                    _espelhoList.Add(espelho);
                }
            }
            gridNegociacao.DataGridDataSource = _espelhoList;
        }

        private void CarregarCampos()
        {
            Limpar();
            // With no rows, or with a new item at index -1, the fields stay empty.
            if (_espelhoList.Count > 0 && (_linhaSelecionada != -1))
            {
                // The manager has just been given the selected row, so this entity is the one for
                // that row.
                var negociacao = _gerenciador.RetornarEntidade();
                txtValorMobiliario.Text = negociacao.descValorMobiliario;
                txtMercadoVlrMobiliario.Text = negociacao.descMercadoNegociacao;
                txtEntidadeAdministrativa.Text = negociacao.descEntidadeAdministrativa;
                txtPercentual.Text = negociacao.percentualVolume.ToString();
                mtxtDataEmissao.Text = negociacao.dataEmissao.ToShortDateString();
                mtxtDataListagem.Text = negociacao.dataInicioListagem.ToShortDateString();
                // Each combo is set before its description text. A combo change runs its handler,
                // which clears the description box, so the reverse order would wipe the loaded
                // text. These handler runs also send the flag, and at index 0 an empty
                // description, back to the manager.
                cboBancoDepositario.SelectedIndex = negociacao.bancoDepositario == false ? 0 : 1;
                txtBancoDepositario.Text = negociacao.descBancoDepositario;
                cboSegmentoNegociacao.SelectedIndex = negociacao.codSegmento == false ? 0 : 1;
                txtDescricaoSegmento.Text = negociacao.descSegmento;
                cboInstituicaoCustodiante.SelectedIndex = negociacao.codInstituicaoCustodiante == false ? 0 : 1;
                txtInstituicaoCustodiante.Text = negociacao.descInstituicaoCustodiante;
                cboCertificadosDep.SelectedIndex = negociacao.codPropCertificados == false ? 0 : 1;
                txtDescricaoCertificados.Text = negociacao.descPropCertificados;
                // First throws if the entity's country code is not in the autocomplete list.
                txtPais.Text = ((List<Pais>)txtPais.DataSourceAutoComplete)
                                            .Where(p => p.CodigoPais == negociacao.paisNegociacao.CodigoPais).First().NomePais;
                txtIdentificacaovalorMobiliario.Text = _gerenciador.RetornarIdentificadorValorMobiliario();
            }
        }

        #region Eventos

        /// <summary>
        /// The sender is the selected Pais entry, not the text box. Its code goes to the manager
        /// and its name into the field.
        /// </summary>
        protected void txtPais_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            _gerenciador.AtribuirCodigoPais(((Pais)sender).CodigoPais);
            txtPais.Text = ((Pais)sender).NomePais;
        }

        /// <summary>
        /// Same pattern as every Leave handler below. The old error is cleared, and the text is
        /// handed to the manager. A ValorInvalidoExcecao message is translated as a literal key;
        /// any other exception shows its raw message next to the field.
        /// </summary>
        protected void txtPais_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                var textBox = (TextBoxCustomizado)sender;
                ProvedorErro.SetError(textBox, string.Empty);
                try
                {
                    _gerenciador.AtribuirPais(textBox.Text);
                }
                catch (ValorInvalidoExcecao exception)
                {
                    ProvedorErro.SetError(textBox, LiteralTraduzida(exception.Message).DescricaoLiteral);
                }
                catch (Exception exception)
                {

                    ProvedorErro.SetError(textBox, exception.Message);
                }
            }
        }

        /// <summary>
        /// Reads mtxtDataEmissao directly; it is the only control wired to this handler. The text
        /// follows the 00/00/0000 mask set in the designer.
        /// </summary>
        protected void mtxtDataEmissao_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                MaskedTextBoxData maskedTextBoxData = (MaskedTextBoxData)sender;
                ProvedorErro.SetError(maskedTextBoxData, string.Empty);
                try
                {
                    _gerenciador.AtribuirDataEmissao(mtxtDataEmissao.Text);
                }
                catch (ValorInvalidoExcecao exception)
                {
                    ProvedorErro.SetError(maskedTextBoxData, LiteralTraduzida(exception.Message).DescricaoLiteral);
                }
                catch (Exception exception)
                {

                    ProvedorErro.SetError(maskedTextBoxData, exception.Message);
                }
            }
        }

        /// <summary>
        /// Reads mtxtDataListagem directly; it is the only control wired to this handler.
        /// </summary>
        protected void mtxtDataListagem_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                MaskedTextBoxData maskedTextBoxData = (MaskedTextBoxData)sender;
                ProvedorErro.SetError(maskedTextBoxData, string.Empty);
                try
                {
                    _gerenciador.AtribuirDataListagem(mtxtDataListagem.Text);
                }
                catch (ValorInvalidoExcecao exception)
                {
                    ProvedorErro.SetError(maskedTextBoxData, LiteralTraduzida(exception.Message).DescricaoLiteral);
                }
                catch (Exception exception)
                {

                    ProvedorErro.SetError(maskedTextBoxData, exception.Message);
                }
            }
        }

        /// <summary>
        /// The designer sets this field to positive numbers only, with two decimal places, before
        /// its text reaches the manager.
        /// </summary>
        protected void txtPercentual_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxValor txtModeloValor = (TextBoxValor)sender;
                ProvedorErro.SetError(txtModeloValor, string.Empty);
                try
                {
                    _gerenciador.AtribuirPercentual(txtPercentual.Text);
                }
                catch (ValorInvalidoExcecao exception)
                {
                    ProvedorErro.SetError(txtModeloValor, LiteralTraduzida(exception.Message).DescricaoLiteral);
                }
                catch (Exception exception)
                {

                    ProvedorErro.SetError(txtModeloValor, exception.Message);
                }
            }
        }

        /// <summary>
        /// Sends the security description to the manager on Leave.
        /// </summary>
        protected void txtValorMobiliario_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                var textBox = (TextBoxCustomizado)sender;
                ProvedorErro.SetError(textBox, string.Empty);
                try
                {
                    _gerenciador.AtribuirValorMobiliario(txtValorMobiliario.Text);
                }
                catch (ValorInvalidoExcecao exception)
                {
                    ProvedorErro.SetError(textBox, LiteralTraduzida(exception.Message).DescricaoLiteral);
                }
                catch (Exception exception)
                {

                    ProvedorErro.SetError(textBox, exception.Message);
                }
            }
        }

        /// <summary>
        /// Sends the market description to the manager on Leave.
        /// </summary>
        protected void txtMercadoVlrMobiliario_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                var textBox = (TextBoxCustomizado)sender;
                ProvedorErro.SetError(textBox, string.Empty);
                try
                {
                    _gerenciador.AtribuirMercado(txtMercadoVlrMobiliario.Text);
                }
                catch (ValorInvalidoExcecao exception)
                {
                    ProvedorErro.SetError(textBox, LiteralTraduzida(exception.Message).DescricaoLiteral);
                }
                catch (Exception exception)
                {

                    ProvedorErro.SetError(textBox, exception.Message);
                }
            }
        }

        /// <summary>
        /// Sends the administering entity to the manager on Leave.
        /// </summary>
        protected void txtEntidadeAdministrativa_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                var textBox = (TextBoxCustomizado)sender;
                ProvedorErro.SetError(textBox, string.Empty);
                try
                {
                    _gerenciador.AtribuirEntidadeAdm(txtEntidadeAdministrativa.Text);
                }
                catch (ValorInvalidoExcecao exception)
                {
                    ProvedorErro.SetError(textBox, LiteralTraduzida(exception.Message).DescricaoLiteral);
                }
                catch (Exception exception)
                {

                    ProvedorErro.SetError(textBox, exception.Message);
                }
            }
        }

        /// <summary>
        /// This box is enabled only while cboBancoDepositario is at index 1. A disabled control
        /// cannot take focus, so this handler runs only in that state.
        /// </summary>
        protected void txtBancoDepositario_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                var textBox = (TextBoxCustomizado)sender;
                ProvedorErro.SetError(textBox, string.Empty);
                try
                {
                    _gerenciador.AtribuirDescricaoBancoDepositario(txtBancoDepositario.Text);
                }
                catch (ValorInvalidoExcecao exception)
                {
                    ProvedorErro.SetError(textBox, LiteralTraduzida(exception.Message).DescricaoLiteral);
                }
                catch (Exception exception)
                {

                    ProvedorErro.SetError(textBox, exception.Message);
                }
            }
        }

        /// <summary>
        /// Enabled only while cboCertificadosDep is at index 1, so this runs only in that state.
        /// </summary>
        protected void txtDescricaoCertificados_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                var textBox = (TextBoxCustomizado)sender;
                ProvedorErro.SetError(textBox, string.Empty);
                try
                {
                    _gerenciador.AtribuirDescricaoCertificados(txtDescricaoCertificados.Text);
                }
                catch (ValorInvalidoExcecao exception)
                {
                    ProvedorErro.SetError(textBox, LiteralTraduzida(exception.Message).DescricaoLiteral);
                }
                catch (Exception exception)
                {

                    ProvedorErro.SetError(textBox, exception.Message);
                }
            }
        }

        /// <summary>
        /// Enabled only while cboSegmentoNegociacao is at index 1, so this runs only in that state.
        /// </summary>
        protected void txtDescricaoSegmento_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                var textBox = (TextBoxCustomizado)sender;
                ProvedorErro.SetError(textBox, string.Empty);
                try
                {
                    _gerenciador.AtribuirDescricaoSegmento(txtDescricaoSegmento.Text);
                }
                catch (ValorInvalidoExcecao exception)
                {
                    ProvedorErro.SetError(textBox, LiteralTraduzida(exception.Message).DescricaoLiteral);
                }
                catch (Exception exception)
                {

                    ProvedorErro.SetError(textBox, exception.Message);
                }
            }
        }

        /// <summary>
        /// Enabled only while cboInstituicaoCustodiante is at index 1, so this runs only in that
        /// state.
        /// </summary>
        protected void txtInstituicaoCustodiante_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                var textBox = (TextBoxCustomizado)sender;
                ProvedorErro.SetError(textBox, string.Empty);
                try
                {
                    _gerenciador.AtribuirDescricaoInstituicaoCustodiante(txtInstituicaoCustodiante.Text);
                }
                catch (ValorInvalidoExcecao exception)
                {
                    ProvedorErro.SetError(textBox, LiteralTraduzida(exception.Message).DescricaoLiteral);
                }
                catch (Exception exception)
                {

                    ProvedorErro.SetError(textBox, exception.Message);
                }
            }
        }

        /// <summary>
        /// The designer wires this handler to txtIdentificacaovalorMobiliario.
        /// </summary>
        protected void txtIdentificadorValorMobiliario_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                var textBox = (TextBoxCustomizado)sender;
                ProvedorErro.SetError(textBox, string.Empty);
                try
                {
                    _gerenciador.AtribuirIdentificadorValorMobiliario(textBox.Text);
                }
                catch (ValorInvalidoExcecao exception)
                {
                    ProvedorErro.SetError(textBox, LiteralTraduzida(exception.Message).DescricaoLiteral);
                }
                catch (Exception exception)
                {

                    ProvedorErro.SetError(textBox, exception.Message);
                }
            }
        }

        /// <summary>
        /// Every combo gets index 0 = "Não" and index 1 = "Sim". The combo handlers and
        /// CarregarCampos rely on this order to map an index to false or true. Setting index 0 here
        /// fires each handler during Load, which sends false and an empty description to the
        /// manager.
        /// </summary>
        private void PopularCombosOpcao()
        {
            cboBancoDepositario.Items.Insert(0, "Não");
            cboBancoDepositario.Items.Insert(1, "Sim");
            cboBancoDepositario.SelectedIndex = 0;

            cboSegmentoNegociacao.Items.Insert(0, "Não");
            cboSegmentoNegociacao.Items.Insert(1, "Sim");
            cboSegmentoNegociacao.SelectedIndex = 0;

            cboInstituicaoCustodiante.Items.Insert(0, "Não");
            cboInstituicaoCustodiante.Items.Insert(1, "Sim");
            cboInstituicaoCustodiante.SelectedIndex = 0;

            cboCertificadosDep.Items.Insert(0, "Não");
            cboCertificadosDep.Items.Insert(1, "Sim");
            cboCertificadosDep.SelectedIndex = 0;
        }
        #endregion

        #region IFormulario Members

        /// <summary>
        /// Persists through the manager; this form keeps no copy of its own to write.
        /// </summary>
        public void Salvar()
        {
            _gerenciador.Salvar();
        }

        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Clears the text fields only. The combos keep their index, and nothing is sent to the
        /// manager, because no Leave event is raised.
        /// </summary>
        public void Limpar()
        {
            txtValorMobiliario.Text = string.Empty;
            txtMercadoVlrMobiliario.Text = string.Empty;
            txtPais.Text = string.Empty;
            txtEntidadeAdministrativa.Text = string.Empty;
            mtxtDataEmissao.Text = string.Empty;
            mtxtDataListagem.Text = string.Empty;
            txtPercentual.Text = string.Empty;
            txtDescricaoSegmento.Text = string.Empty;
            txtBancoDepositario.Text = string.Empty;
            txtDescricaoCertificados.Text = string.Empty;
            txtInstituicaoCustodiante.Text = string.Empty;
            txtIdentificacaovalorMobiliario.Text = string.Empty;
        }

        /// <summary>
        /// Runs the standard WinForms validation of the form's controls.
        /// </summary>
        public void Validar()
        {
            Validate();
        }

        /// <summary>
        /// Checks the manager's filled entity. Each text, the identifier, both dates (not
        /// DateTime.MinValue) and a nonzero country code are required. A description is required
        /// only when its flag is true: bancoDepositario true with an empty descBancoDepositario
        /// fails, while false with an empty one passes. percentualVolume is not checked.
        /// </summary>
        public bool ValidarPreenchimento()
        {
            var negocio = _gerenciador.RetornarEntidadePreenchida();
            if (string.IsNullOrEmpty(negocio.descValorMobiliario) ||
                string.IsNullOrEmpty(negocio.descMercadoNegociacao) ||
                negocio.paisNegociacao.CodigoPais == 0 ||
                string.IsNullOrEmpty(negocio.descEntidadeAdministrativa) ||
                negocio.dataEmissao == DateTime.MinValue ||
                negocio.dataInicioListagem == DateTime.MinValue ||
                (negocio.bancoDepositario == true && string.IsNullOrEmpty(negocio.descBancoDepositario)) ||
                (negocio.codInstituicaoCustodiante == true && string.IsNullOrEmpty(negocio.descInstituicaoCustodiante)) ||
                (negocio.codPropCertificados == true && string.IsNullOrEmpty(negocio.descPropCertificados)) ||
                (negocio.codSegmento == true && string.IsNullOrEmpty(negocio.descSegmento)) ||
                string.IsNullOrEmpty(negocio.IdentificacaoValorMobiliario))
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
