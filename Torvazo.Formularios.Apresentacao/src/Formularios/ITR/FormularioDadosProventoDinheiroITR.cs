/*
 * Windows Forms MDI child that edits a document's list of provento records. Combo boxes, two
 * masked dates and a five-decimal value box feed a
 * PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador, and a grid shows that manager's
 * records as ProventoDinheiroEspelho rows of display strings. Load reads the document from the MDI
 * parent, builds the manager, translates tagged labels, fills the combos, mirrors the stored list
 * into the BindingList and selects the first row; when the document's ProtocoloEntrega is set it
 * locks the inputs. _carregando stays set from Load until Shown, and around row selection, so the
 * guarded combo handlers leave the manager alone and HouveAlteracao stays false. _linhaSelecionada
 * is passed to the manager through AtribuirLinhaSelecionada before fields are refilled, and saving
 * first commits the edited row, then persists and reloads the grid.
 */
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    /// <summary>
    /// Classe Formulario de Dados de Proventos Demonstração Financeira ITR
    /// </summary>
    public class FormularioDadosProventoDinheiroITR : FormularioBase, IFormulario
    {
        /// <summary>
        /// Objeto para armazenar Documento
        /// </summary>
        private Documento _documento;

        /// <summary>
        /// Objeto para gerenciar os Dados de Proventos Demonstração Financeira ITR
        /// </summary>
        private PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador;

        /// <summary>
        /// Lista de Proventos Demonstração Financeira ITR exibida no Grid
        /// </summary>
        private BindingList<ProventoDinheiroEspelho> _bindingListProventoDinheiro = new BindingList<ProventoDinheiroEspelho>();

        /// <summary>
        /// Flag para mostrar se algum campo foi alterado
        /// </summary>
        private bool _houveAlteracao = false;

        /// <summary>
        /// Linha selecionada do Grid
        /// </summary>
        private int _linhaSelecionada = -1;

        /// <summary>
        /// Flag para verificar se esta carregando
        /// </summary>
        private bool _carregando;

        /// <summary>
        /// Flag para indicar se pode salvar
        /// </summary>
        private bool _permiteSalvar = true;

        /// <summary>
        /// Flag para indicar se houve alteração no grid mas sem salvar
        /// </summary>
        private bool _alteracaoGrid = false;

        /// <summary>
        /// Construtor da Classe FormularioDadosProventoDinheiroITR
        /// </summary>
        public FormularioDadosProventoDinheiroITR()
        {
            // Only builds the controls; all data loading waits for Load, because it needs the MDI
            // parent's document.
            InitializeComponent();
        }

        /// <summary>
        /// Método para salvar os dados
        /// </summary>
        public void Salvar()
        {
            // Persists the manager's list; btnSalvar_Click calls this only after AdicionarNaLista
            // has put the edited row into that list.
            _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.Salvar();
        }

        /// <summary>
        /// Método para excluir os dados
        /// </summary>
        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método para limpar os campos
        /// </summary>
        public void Limpar()
        {
            // Setting SelectedIndex to -1 raises SelectedIndexChanged when the index changes.
            // Unless _carregando is set, the Evento, Provento and Classe handlers then pass a null
            // item to the manager. The especie handler substitutes an empty DetalheDominio and
            // rebuilds the class list, which is why especie is cleared before classe.
            cmbEspecieAcao.SelectedIndex = -1;
            cmbClasseAcao.SelectedIndex = -1;
            cmbEvento.SelectedIndex = -1;
            cmbProvento.SelectedIndex = -1;

            mtxtDataAprovacao.Text = string.Empty;
            mtxtInicioPagamento.Text = string.Empty;
            // The value resets to a zero string with five decimals and a comma separator, the same
            // shape the grid strings use; nothing reaches the manager here, since only leaving the
            // box does that.
            txtValorProventoAcao.Text = "0,00000";
        }

        /// <summary>
        /// Método para validar os campos
        /// </summary>
        public void Validar()
        {
            // Delegates to the inherited Validate; the per-field rules are in the Leave and
            // SelectedIndexChanged handlers below.
            Validate();
        }

        /// <summary>
        /// Propriedade para indicar se houve alteração
        /// </summary>
        public bool HouveAlteracao
        {
            set
            {
                // While loading, only false is accepted, so selection changes made by code cannot
                // mark the form as changed. With _carregando true, setting true leaves the flag as
                // it was, and setting false still clears it.
                if (!_carregando || !value)
                {
                    _houveAlteracao = value;
                }
            }
            get { return _houveAlteracao; }
        }

        /// <summary>
        /// Método para carregar Eventos e Proventos
        /// </summary>
        private void CarregarEventoProvento()
        {
            List<DetalheDominio> _detalheDominio = new List<DetalheDominio>();
            List<DetalheDominio> _detalheDominioListaEventoDinheiro = new List<DetalheDominio>();

            // The leading blank entry with code 0 lets the combo show no event; AdicionarNaLista
            // treats code 0 as no event chosen.
            var d = new DetalheDominio();
            d.DescricaoOpcaoDominio = string.Empty;
            d.Dominio.CodigoOpcao = 0;
            _detalheDominio.Add(d);

            // Reads _documento below, so this must run after PopularObjetos.
            _detalheDominioListaEventoDinheiro.AddRange(_pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.ListarEventoProvento());

            // && binds tighter than ||, so the test reads (not the excluded event and ITR) or DFP.
            // An ITR document gets every event but that one, a DFP document gets all of them, and
            // any other document type is left with only the blank entry.
            foreach (var possuiDado in _detalheDominioListaEventoDinheiro)
            {
                //Código 7
                if (possuiDado.Dominio.CodigoOpcao != (int)EventoProvento.ProventoEmCaixaEspecieEmDesdobramento && _documento.CodigoTipoDocumento == (int)TipoDocumento.ITR ||
                    _documento.CodigoTipoDocumento == (int)TipoDocumento.DFP)
                {
                    _detalheDominio.Add(possuiDado);
                }
            }

            // Bound only after the list is complete. Any selection change that binding causes
            // reaches cmbEvento_SelectedIndexChanged, which does nothing while _carregando.
            cmbEvento.DataSource = _detalheDominio;
            cmbEvento.DisplayMember = "DescricaoOpcaoDominio";
            cmbEvento.Enabled = true;
        }

        /// <summary>
        /// Habilita ou desabilita os controles do formulário.
        /// </summary>
        private void HabilitarDesabilitarControles(bool valor)
        {
            // Hands each direct child of the form to the overload, which walks that child's own
            // controls, so panel1 itself is never switched, only what it holds.
            foreach (Control cs in Controls)
            {
                HabilitarDesabilitarControles(cs, valor);
            }
        }

        /// <summary>
        /// Sobreposição de Métodos, recursivo para habilitar desabilitar os controles
        /// </summary>
        /// <param name="controles">Controle para ser passado</param>
        /// <param name="valor">boolean para indicar se ira habilitar ou desabilitar</param>
        private void HabilitarDesabilitarControles(Control controles, bool valor)
        {
            // A copy of the list: under Mono, SetError adds the error icon to the control's parent, the list being walked.
            foreach (Control c in controles.Controls.Cast<Control>().ToList())
            {
                // Input controls and labels are switched and have their error cleared. The grid,
                // the container types and the two controls named rbtSim and rbtNao go to the else
                // branch. Containers are walked instead of switched, and those two named controls
                // are only searched for children, never switched themselves.
                if (c.GetType() != typeof(GridViewCustomizado) && c.GetType() != typeof(GroupBox) && c.GetType() != typeof(TabControl)
                    && c.GetType() != typeof(TabPage) && c.GetType() != typeof(MetroFramework.Controls.MetroTabPage) &&
                        c.Name != "rbtSim" && c.Name != "rbtNao")
                {
                    c.Enabled = valor;
                    ProvedorErro.SetError(c, "");
                }
                else
                {
                    // The grid itself is never disabled; its buttons are switched through
                    // DesabilitarBotoes, which receives the inverse of valor.
                    if (c.GetType() != typeof(GridViewCustomizado))
                    {
                        HabilitarDesabilitarControles(c, valor);
                    }
                    else
                    {
                        ((GridViewCustomizado)c).DesabilitarBotoes(!valor);
                    }
                }
            }
        }

        /// <summary>
        /// Método para carregar Tipo de Provento
        /// </summary>
        private void CarregarTipoProvento()
        {
            List<DetalheDominio> _detalheDominio = new List<DetalheDominio>();

            // Same leading blank entry with code 0 as the event list, so an empty selection is
            // possible.
            var d = new DetalheDominio();
            d.DescricaoOpcaoDominio = string.Empty;
            d.Dominio.CodigoOpcao = 0;
            _detalheDominio.Add(d);

            _detalheDominio.AddRange(_pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.ListarTipoProvento());

            cmbProvento.DataSource = _detalheDominio;
            cmbProvento.DisplayMember = "DescricaoOpcaoDominio";
            cmbProvento.Enabled = true;
        }

        /// <summary>
        /// Método para carregar Especie de Ação
        /// </summary>
        private void CarregarEspecieAcao()
        {
            // Blank entry first, then the manager's especie options.
            List<DetalheDominio> _detalheDominio = new List<DetalheDominio>();

            var d = new DetalheDominio();
            d.DescricaoOpcaoDominio = string.Empty;
            d.Dominio.CodigoOpcao = 0;
            _detalheDominio.Add(d);

            _detalheDominio.AddRange(_pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.ListarEspecieAcao());

            // Binding here is what first fills cmbClasseAcao. A selection change raised by the new
            // DataSource runs cmbEspecieAcao_SelectedIndexChanged, which has no _carregando guard
            // and calls CarregarClasseAcao; Load never calls it directly.
            cmbEspecieAcao.DataSource = _detalheDominio;
            cmbEspecieAcao.DisplayMember = "DescricaoOpcaoDominio";
            cmbEspecieAcao.Enabled = true;
        }

        /// <summary>
        /// Método para carregar Classe de Ação
        /// </summary>
        /// <param name="opcao">Opção escolhida</param>
        private void CarregarClasseAcao(Int16 opcao)
        {
            // Rebuilt on every especie change; the options come from the manager for the given
            // especie code, and the old selection is discarded with the old list.
            List<DetalheDominio> _detalheDominio = new List<DetalheDominio>();

            var d = new DetalheDominio();
            d.DescricaoOpcaoDominio = string.Empty;
            d.Dominio.CodigoOpcao = 0;
            _detalheDominio.Add(d);

            _detalheDominio.AddRange(_pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.ListarClasseAcao(opcao));

            cmbClasseAcao.DataSource = _detalheDominio;
            // Unlike the other combos, this one displays SiglaOpcaoDominio instead of the
            // description.
            cmbClasseAcao.DisplayMember = "SiglaOpcaoDominio";
            cmbClasseAcao.Enabled = true;
        }

        /// <summary>
        /// Método para popular os objetos
        /// </summary>
        private void PopularObjetos()
        {
            _documento = new Documento();

            // The MDI parent must be a FormularioMdi. Every other method reads _documento or the
            // manager, so this runs first in Load; the manager is keyed by the document's
            // NumeroSequencialDocumento.
            _documento = ((FormularioMdi)MdiParent).ConversorDocumento();

            _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador = new PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador(_documento.NumeroSequencialDocumento);
        }
        /// <summary>
        /// Configuração de Apresentação
        /// </summary>
        private void ConfigurarApresentacao()
        {

            GrupoQuadroCampoGerenciador _grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();


            // Fetches every literal for this document type, literal version, group-quadro version
            // and language once. The recursive walk then looks each tagged control up in this list
            // instead of querying per control.
            IList<TituloGrupoQuadroCampo> lista = _grupoQuadroCampoGerenciador.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            foreach (Control controle in Controls)
            {
                // toolTip is false, so only Text is replaced and no tooltip is set.
                AtualizarTodasLiterais(controle, false, lista);
            }
        }

        /// <summary>
        /// Metodo para Atualizar Literais
        /// Atualiza a literal do controle do formulario de acordo com o idioma
        /// Se o controle tiver tag atualiza, se tiver propriedade Text atualiza, se toolTip atualiza o tooltip.
        /// </summary>
        /// <param name="controle">Controle a ser atualizado</param>
        /// <param name="toolTip">Mudar tooltip?</param>
        /// <param name="lista">Lista com os campos e literais ja carregados</param>
        private void AtualizarTodasLiterais(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            //So atualiza os campos com tag
            if (controle.Tag != null)
            {
                // Controls with a null or empty Tag keep their designer text. Of the controls
                // built in InitializeComponent, only the eight labels and btnSalvar carry a Tag.
                if (!string.IsNullOrEmpty(controle.Tag.ToString()))
                    AtualizarLiteral(controle, toolTip, lista);
            }

            //Adiciona recursividade.
            if (controle.Controls.Count > 0)
            {
                // Children are walked whether or not the parent has a Tag, so the tagged labels
                // inside panel1 are reached.
                foreach (Control subControle in controle.Controls)
                {
                    AtualizarTodasLiterais(subControle, toolTip, lista);
                }
            }
        }

        /// <summary>
        /// Metodo para atualizar literais
        /// </summary>
        /// <param name="controle">Controle a ser atualizado</param>
        /// <param name="toolTip">Mudar tooltip?</param>
        /// <param name="lista">Lista com os campos e literais ja carregados</param>
        private void AtualizarLiteral(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            GrupoQuadroCampoGerenciador _gQdManager = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo tituloLiteral = new TituloGrupoQuadroCampo();

            if (controle.Tag != null)
            {
                // The key combines the document type, the MDI parent's current group and quadro
                // order and the control's Tag, so the text found depends on which tree entry is
                // selected when the form loads.
                tituloLiteral = _gQdManager.SelecionaResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);

                // lblMoeda gets its text here and is overwritten in Load with the full description
                // of REAIS_ACAO.
                controle.Text = tituloLiteral.TituloLiteral.DescricaoLiteral;

                if (toolTip)
                    ControleToolTip.SetToolTip(controle, tituloLiteral.TituloLiteral.DescricaoCompletaLiteral);
            }
        }

        #region Methods

        #region Eventos dos Objetos

        /// <summary>
        /// Metodo que ativa quando o formulario de FormularioDadosProventoDinheiroITR e carregado
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void FormularioDadosProventoDinheiroITR_Load(object sender, EventArgs e)
        {
            // Overrides the designer's true, so the value box refuses negative numbers at run
            // time.
            txtValorProventoAcao.AceitaNegativo = false;

            // Set before any loader runs and cleared only in the Shown handler, so every selection
            // made by code during Load is ignored by the guarded handlers and by the
            // HouveAlteracao setter.
            _carregando = true;
            PopularObjetos();
            // Translation runs before ConfigurarGrid because the column titles are copied from the
            // label texts; lblMoeda is set in the next step for the same reason, since it is
            // appended to the value column title.
            ConfigurarApresentacao();
            lblMoeda.Text = LiteralTraduzida("REAIS_ACAO").DescricaoCompletaLiteral;

            // The combos are filled before CarregarEntidadeEspelho and ConfigurarGrid, because
            // ConfigurarGrid ends in PreencherCampos, which selects items in them.
            CarregarEventoProvento();
            CarregarTipoProvento();
            CarregarEspecieAcao();
            CarregarEntidadeEspelho();
            ConfigurarGrid();

            // A set ProtocoloEntrega locks the inputs and the grid buttons, but the grid still
            // allows row selection.
            if (!string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                HabilitarDesabilitarControles(false);
            }
        }

        /// <summary>
        /// Evento SelectedIndexChanged do cmbEspecieAcao
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void cmbEspecieAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProvedorErro.SetError(cmbEspecieAcao, string.Empty);
            try
            {
                var especie = new DetalheDominio();
                especie = (DetalheDominio)cmbEspecieAcao.SelectedItem;
                // SelectedItem is null when no item is selected, so a fresh DetalheDominio stands
                // in; the manager and CarregarClasseAcao then always receive an object.
                if (especie == null)
                {
                    especie = new DetalheDominio();
                }
                _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.AtribuirCodigoEspecieAcao(especie);

                // Convert.ToInt16 throws an OverflowException for codes outside -32768 to 32767,
                // for example 40000. The catch then shows it on the especie combo, and the class
                // list is not rebuilt.
                CarregarClasseAcao(Convert.ToInt16(especie.Dominio.CodigoOpcao));
                // During Load or row selection the setter drops this, so a change made by code
                // does not count as an edit.
                HouveAlteracao = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cmbEspecieAcao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        #endregion

        #region Configurando Grid de DadosProventosDemonstracaoFinanceiraITR

        /// <summary>
        /// Metodo para configurar o Grid
        /// </summary>
        private void ConfigurarGrid()
        {
            try
            {
                var newTableStyle = new Dictionary<string, bool>();
                var titulos = new Dictionary<string, string>();

                #region Visibilidade de Colunas

                // Each key names a ProventoDinheiroEspelho property. true shows the column, and
                // its title is the matching label's text, already translated by
                // ConfigurarApresentacao.
                newTableStyle.Add("ClasseAcao", true);
                titulos.Add("ClasseAcao", lblClasseAcao.Text);

                newTableStyle.Add("DataAprovacao", true);
                titulos.Add("DataAprovacao", lblDataAprovacao.Text);

                newTableStyle.Add("DataInicioPagamento", true);
                titulos.Add("DataInicioPagamento", lblInicioPagamento.Text);

                newTableStyle.Add("EspecieAcao", true);
                titulos.Add("EspecieAcao", lblEspecieAcao.Text);

                newTableStyle.Add("Evento", true);
                titulos.Add("Evento", lblEvento.Text);

                newTableStyle.Add("Provento", true);
                titulos.Add("Provento", lblProvento.Text);

                newTableStyle.Add("ValorProventoAcao", true);
                // The value column title joins two labels, for example the translated value label,
                // a space and the currency text that Load placed in lblMoeda.
                titulos.Add("ValorProventoAcao", lblValorProventoAcao.Text + " " + lblMoeda.Text);

                // Entidade holds the source entity for each row; it is hidden and gets no title.
                newTableStyle.Add("Entidade", false);
                #endregion

                gdvProvento.DataGridDataSource = _bindingListProventoDinheiro;
                gdvProvento.AjustarVisibilidadeColunas(newTableStyle);
                gdvProvento.NomearColunas(titulos);
                // With loaded rows the first one becomes current; an empty list leaves -1, and
                // PreencherCampos then clears the fields.
                if (_bindingListProventoDinheiro.Count > 0)
                {
                    _linhaSelecionada = 0;
                }
                else
                {
                    _linhaSelecionada = -1;
                }

                // The manager must know the row before PreencherCampos, which reads the combo
                // values from the manager rather than from the grid.
                _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);

                PreencherCampos();
            }
            catch (Exception)
            {
                // Rethrows unchanged, so a failure here surfaces from the Load handler.
                throw;
            }
        }

        /// <summary>
        /// Método para carregar o Grid
        /// </summary>
        private void CarregarGrid()
        {
            try
            {
                // Rebinds the same BindingList instance after CarregarEntidadeEspelho has rebuilt
                // its contents.
                gdvProvento.DataGridDataSource = _bindingListProventoDinheiro;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Adiciona Proventos Demonstração Financeira ITR na Lista
        /// </summary>
        private void AdicionarNaLista()
        {
            try
            {

                // A null item or the blank entry with code 0 means no event, and nothing is added.
                if ((DetalheDominio)cmbEvento.SelectedItem == null || ((DetalheDominio)cmbEvento.SelectedItem).Dominio.CodigoOpcao == 0)
                {
                    // Runs the combo handler so the empty selection goes through
                    // AtribuirEventoOrigemProvento, and an error it raises is shown on cmbEvento
                    // before the message.
                    cmbEvento_SelectedIndexChanged(cmbEvento, EventArgs.Empty);
                    ExibirMensagens.Exclamacao(MdiParent, "", LiteralTraduzida("SELECIONAR_EVENTO_PARA_INSERIR").DescricaoCompletaLiteral);
                    return;
                }

                // The manager's own AdicionarNaLista runs first. The mirror row is then built from
                // the values the manager returns, not from the controls. If the call throws,
                // nothing below runs and the catch blocks the save.
                _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.AdicionarNaLista();

                var provento = new ProventoDinheiroEspelho();
                provento.ClasseAcao = _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.RetornarCodigoClasseAcaoPreferencial().DescricaoOpcaoDominio;

                provento.EspecieAcao = _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.RetornarCodigoEspecieAcao().DescricaoOpcaoDominio;

                provento.Evento = _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.RetornarEventoOrigemProvento().DescricaoOpcaoDominio;

                provento.Provento = _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.RetornarTipoProvento().DescricaoOpcaoDominio;

                // Formatted with the current culture's separators, for example 1234.5 becomes
                // 1.234,50000 under pt-BR; AjustarEntidadeEspelho uses the same pattern, so new
                // and loaded rows look alike.
                provento.ValorProventoAcao = _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.RetornarValorProventoPorAcao().ToString("#,##0.00000");

                provento.DataAprovacao = Funcoes.FormatarDataDDMMAAAA(_pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.RetornarDataAprovacaoProvento());

                provento.DataInicioPagamento = Funcoes.FormatarDataDDMMAAAA(_pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.RetornarDataInicioPagamento());

                // -1 means a new row is appended and becomes current. With three rows the new one
                // gets index 3. Otherwise the row at the current index is replaced in place.
                if (_linhaSelecionada < 0)
                {
                    _bindingListProventoDinheiro.Add(provento);
                    _linhaSelecionada = _bindingListProventoDinheiro.Count - 1;
                }
                else
                {
                    _bindingListProventoDinheiro[_linhaSelecionada] = provento;
                }
                // The manager is given the possibly new index before the grid selection and the
                // refill that reads from it.
                _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);

                gdvProvento.SelecionarItem(_linhaSelecionada);

                PreencherCampos();
                // Marks a change in the grid, so btnSalvar_Click proceeds even when HouveAlteracao
                // has been cleared.
                _alteracaoGrid = true;
            }
            catch (Exception exception)
            {
                // Only this exception path clears _permiteSalvar; btnSalvar_Click resets it to
                // true before calling here and stops when it comes back false.
                _permiteSalvar = false;

                ExibirMensagens.Exclamacao(MdiParent, "ERRO", LiteralTraduzida(exception.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Remove o objeto da lista
        /// </summary>
        private void RemoverDaLista()
        {
            // Does nothing without a current row; otherwise the manager removes the row last set
            // through AtribuirLinhaSelecionada.
            if (_linhaSelecionada < 0)
                return;

            _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.RemoverNaLista();
        }

        /// <summary>
        /// Método que preenche os campos
        /// </summary>
        private void PreencherCampos()
        {
            // Any index other than -1 must be valid for _bindingListProventoDinheiro, since the
            // text fields below are read from it.
            if (_linhaSelecionada >= 0)
            {
                // The combos are selected from the manager's values for the current row. Especie
                // comes before classe because an especie change rebuilds the class list through
                // cmbEspecieAcao_SelectedIndexChanged, and classe must be chosen from the rebuilt
                // list.
                SelecionarItemCombo(cmbProvento, _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.RetornarTipoProvento().Dominio.CodigoOpcao);

                SelecionarItemCombo(cmbEvento, _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.RetornarEventoOrigemProvento().Dominio.CodigoOpcao);

                SelecionarItemCombo(cmbEspecieAcao, _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.RetornarCodigoEspecieAcao().Dominio.CodigoOpcao);

                SelecionarItemCombo(cmbClasseAcao, _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.RetornarCodigoClasseAcaoPreferencial().Dominio.CodigoOpcao);

                // The dates and the value come from the row's display strings, already formatted
                // for the mask and the five-decimal box.
                mtxtDataAprovacao.Text = _bindingListProventoDinheiro[_linhaSelecionada].DataAprovacao;

                mtxtInicioPagamento.Text = _bindingListProventoDinheiro[_linhaSelecionada].DataInicioPagamento;

                txtValorProventoAcao.Text = _bindingListProventoDinheiro[_linhaSelecionada].ValorProventoAcao;
            }
            else
            {
                // -1, meaning a new row or an empty list, clears every input.
                Limpar();
            }
        }

        #endregion

        #region Configurando MTBs, CMBs e TXTs

        #region Ajustando Entidades Demonstração de Proventos em Dinheiro ITR

        /// <summary>
        /// Ajusta Proventos Demonstração Financeira ITR na Entidade Espelho
        /// </summary>
        /// <returns>Lista de Proventos ITR Espelho</returns>
        private ProventoDinheiroEspelho AjustarEntidadeEspelho(PagamentoProventoDinheiroDemonstracaoFinanceira provento)
        {
            var _provento = new ProventoDinheiroEspelho();

            // Each coded field becomes its display text, and dates go through the same formatter
            // AdicionarNaLista uses.
            _provento.ClasseAcao = provento.CodigoClasseAcaoPreferencial.DescricaoOpcaoDominio;

            _provento.DataAprovacao = Funcoes.FormatarDataDDMMAAAA(provento.DataAprovacaoProvento);

            _provento.DataInicioPagamento = Funcoes.FormatarDataDDMMAAAA(provento.DataInicioPagamento);

            // Keeps a reference to the source entity in the hidden Entidade column.
            _provento.Entidade = provento;

            _provento.EspecieAcao = provento.CodigoEspecieAcao.DescricaoOpcaoDominio;

            _provento.Evento = provento.EventoOrigemProvento.DescricaoOpcaoDominio;

            _provento.Provento = provento.TipoProvento.DescricaoOpcaoDominio;

            _provento.ValorProventoAcao = provento.ValorProventoPorAcao.ToString("#,##0.00000");

            return _provento;
        }

        /// <summary>
        /// Carrega para a entidade espelho
        /// </summary>
        private void CarregarEntidadeEspelho()
        {
            // Cleared first, so the calls from Load and after a save replace the rows instead of
            // adding duplicates.
            _bindingListProventoDinheiro.Clear();
            foreach (var provento in _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.RetornarListaProventoDinheiro())
            {
                _bindingListProventoDinheiro.Add(AjustarEntidadeEspelho(provento));
            }
        }

        /// <summary>
        /// Retorna Entidade Espelho de Proventos Demonstração Financeira ITR
        /// </summary>
        /// <param name="_numeroSequencialDocumento">Numero do Documento</param>
        /// <returns>Objeto Entidade Espelho</returns>
        public List<ProventoDinheiroEspelho> RetornarEntidadeEspelho(Int64 _numeroSequencialDocumento)
        {
            // Works from its own manager for the given document number and touches none of this
            // form's fields, binding list or _documento, so it can run without loading the form.
            var proventosItrEspelho = new List<ProventoDinheiroEspelho>();

            var proventoItrManager = new PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador(_numeroSequencialDocumento);

            foreach (var provento in proventoItrManager.RetornarListaProventoDinheiro())
            {
                proventosItrEspelho.Add(AjustarEntidadeEspelho(provento));
            }

            return proventosItrEspelho;
        }

        #endregion

        /// <summary>
        /// Evento SelectedIndexChanged do cmbClasseAcao
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void cmbClasseAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Row selection and Load fill this combo by code; the guard keeps those selections out
            // of the manager.
            if (_carregando)
                return;

            ProvedorErro.SetError(cmbClasseAcao, string.Empty);

            try
            {
                var detalheDominio = new DetalheDominio();
                // SelectedItem can be null after Limpar or a list rebuild; it is passed to the
                // manager as it is.
                detalheDominio = (DetalheDominio)cmbClasseAcao.SelectedItem;

                _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.AtribuirCodigoClasseAcaoPreferencial(detalheDominio);

                HouveAlteracao = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cmbClasseAcao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Metodo quando sair do campo maskedTextBoxDataAprovacao
        /// </summary>
        /// <param name="sender">Tipo object</param>
        /// <param name="e">Tipo EventArgs</param>
        private void maskedTextBoxDataAprovacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(mtxtDataAprovacao, string.Empty);

            try
            {
                // Validar throws before the assignment, so a date it rejects never reaches the
                // manager.
                mtxtDataAprovacao.Validar(true, false);
                _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.AtribuirDataAprovacaoProvento(mtxtDataAprovacao.Text);
                HouveAlteracao = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                // Both catch blocks mark the form as changed even though the manager was not
                // updated, so btnSalvar_Click still goes on to AdicionarNaLista instead of
                // reporting nothing to save.
                HouveAlteracao = true;
                ProvedorErro.SetError(mtxtDataAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                HouveAlteracao = true;
                ProvedorErro.SetError(mtxtDataAprovacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Evento Leave do maskedTextBoxInicioPagamento
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void maskedTextBoxInicioPagamento_Leave(object sender, EventArgs e)
        {
            // Same flow as the approval date: clear the error, validate, hand the text to the
            // manager, and mark the form as changed on success or failure.
            ProvedorErro.SetError(mtxtInicioPagamento, string.Empty);

            try
            {
                mtxtInicioPagamento.Validar(true, false);

                _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.AtribuirDataInicioPagamento(mtxtInicioPagamento.Text);
                HouveAlteracao = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                HouveAlteracao = true;
                ProvedorErro.SetError(mtxtInicioPagamento, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                HouveAlteracao = true;
                ProvedorErro.SetError(mtxtInicioPagamento, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Evento SelectedIndexChanged de cmbProvento
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void cmbProvento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The error is cleared before the guard, so an old message also disappears when the
            // selection is changed by code.
            ProvedorErro.SetError(cmbProvento, string.Empty);
            try
            {
                if (_carregando)
                    return;

                var detalheDominio = new DetalheDominio();
                detalheDominio = (DetalheDominio)cmbProvento.SelectedItem;

                _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.AtribuirTipoProvento(detalheDominio);
                HouveAlteracao = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cmbProvento, LiteralTraduzida(ex.Message).DescricaoLiteral);
                HouveAlteracao = true;
            }
        }

        /// <summary>
        /// Evento SelectedIndexChanged do cmbEvento
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void cmbEvento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The whole handler is skipped while loading, including clearing the error, unlike the
            // Provento handler.
            if (!_carregando)
            {
                ProvedorErro.SetError(cmbEvento, string.Empty);
                try
                {
                    var detalheDominio = new DetalheDominio();
                    detalheDominio = (DetalheDominio)cmbEvento.SelectedItem;

                    _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.AtribuirEventoOrigemProvento(detalheDominio);
                    HouveAlteracao = true;
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(cmbEvento, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
            }
        }
        /// <summary>
        /// Evento Leave do textBoxValorProventoAcao
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void textBoxValorProventoAcao_Leave(object sender, EventArgs e)
        {
            // Only txtValorProventoAcao is wired to this handler, so the cast always succeeds
            // here.
            var txtCasasDecimais = (TextBoxCincoDecimais)sender;

            ProvedorErro.SetError(txtCasasDecimais, string.Empty);
            try
            {
                // An empty box becomes 0, so clearing the field sends zero to the manager instead
                // of failing to parse.
                if (string.IsNullOrEmpty(txtCasasDecimais.Text))
                {
                    txtCasasDecimais.Text = "0";
                }
                // The parse uses the current culture. The value is checked before it reaches the
                // manager, so a value the control rejects is never assigned.
                txtCasasDecimais.Validar(true);
                _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.AtribuirValorProventoPorAcao(Convert.ToDecimal(txtCasasDecimais.Text));
                HouveAlteracao = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                // A rejected value empties the box, while a TamanhoInvalidoExcecao leaves the text
                // for correction. Unlike the date handlers, a failure here does not set
                // HouveAlteracao.
                txtCasasDecimais.Text = string.Empty;

                ProvedorErro.SetError(txtCasasDecimais, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtCasasDecimais, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtCasasDecimais, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }
        #endregion

        #region Eventos btnSalvar

        /// <summary>
        /// Método para realizar o Salvamento dos Proventos Demonstração Financeira ITR
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Nothing happens when neither the fields nor the grid have changed since the last
            // save or load.
            if (!HouveAlteracao && !_alteracaoGrid)
            {
                ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }
            try
            {
                // Reset before each attempt, because only an exception inside AdicionarNaLista
                // clears it.
                _permiteSalvar = true;
                // Commits the edited fields into the grid and the manager's list before saving, so
                // unsaved edits are included.
                gdvProvento_BotaoSalvarClick(sender, e);
                if (!_permiteSalvar)
                {
                    return;
                }
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // Persists only after the list holds the committed row; the progress bar steps
                // bracket this and the reload.
                Salvar();

                // Rebuilds the rows from the manager after saving, so the grid shows what was
                // stored.
                CarregarEntidadeEspelho();

                CarregarGrid();

                // _linhaSelecionada is unchanged, and this keeps the manager's current row matched
                // to it after the reload.
                _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                // Both flags are cleared only after a successful save; after an exception they
                // stay set, so another click tries again.
                HouveAlteracao = false;
                _alteracaoGrid = false;
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception ex)
            {
                // Errors are shown by translating the exception message as a literal key.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }
        #endregion

        #region Eventos do Grid

        /// <summary>
        /// Evento DataGridRowSelected do gdvProvento
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void gdvProvento_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Reselecting the current row does nothing, which also stops the refill from running
            // twice for one click.
            if (_linhaSelecionada == gdvProvento.LinhaSelecionada)
                return;

            // Wrapping the refill in _carregando keeps the selections made by PreencherCampos out
            // of the guarded handlers and out of HouveAlteracao.
            _carregando = true;
            _linhaSelecionada = gdvProvento.LinhaSelecionada;

            // The manager is switched to the new row before PreencherCampos reads its values.
            _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            PreencherCampos();
            _carregando = false;
        }

        /// <summary>
        /// Evento de BotaoSalvarClick do gdvProvento
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void gdvProvento_BotaoSalvarClick(object sender, EventArgs e)
        {
            // The grid's save button commits the fields into the list without persisting;
            // btnSalvar_Click reuses this path before it saves.
            AdicionarNaLista();
        }

        /// <summary>
        /// Evento de BotaoIncluirClick do gdvProvento
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void gdvProvento_BotaoIncluirClick(object sender, EventArgs e)
        {
            // -1 marks a new row, so the next AdicionarNaLista appends. _carregando is false here,
            // so the combo resets in Limpar pass through the handlers and mark the form as
            // changed.
            _linhaSelecionada = -1;
            _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            PreencherCampos();
        }

        /// <summary>
        /// Evento de BotaoExcluirClick do gdvProvento
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void gdvProvento_BotaoExcluirClick(object sender, EventArgs e)
        {
            // After removal, an empty list leaves no current row; otherwise the grid's own
            // selection becomes current.
            RemoverDaLista();
            if (_bindingListProventoDinheiro.Count == 0)
            {
                _linhaSelecionada = -1;
            }
            else
            {
                _linhaSelecionada = gdvProvento.LinhaSelecionada;
            }
            _pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            PreencherCampos();
            // Marks the removal as a change, so btnSalvar_Click does not report that there is
            // nothing to save.
            _alteracaoGrid = true;
        }
        #endregion

        #endregion

        /// <summary>
        /// Evento para quando o formulario for exibido
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void FormularioDadosProventoDinheiroITR_Shown(object sender, EventArgs e)
        {
            // Ends the loading phase that Load started, so selection changes from here on are
            // treated as user edits.
            _carregando = false;
        }

        #region Internal Components

        /// <summary>
        /// Designer-created controls. The eight labels and btnSalvar carry Tag values that
        /// AtualizarLiteral uses as keys, and the grid's delete confirmation uses literal keys set
        /// in InitializeComponent.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblEvento;
        private MetroFramework.Controls.MetroLabel lblDataAprovacao;
        private MetroFramework.Controls.MetroLabel lblProvento;
        private MetroFramework.Controls.MetroLabel lblValorProventoAcao;
        private MetroFramework.Controls.MetroLabel lblEspecieAcao;
        private MetroFramework.Controls.MetroLabel lblInicioPagamento;
        private Controles.ComboBoxPadrao cmbEvento;
        private Controles.ComboBoxPadrao cmbProvento;
        private Controles.ComboBoxPadrao cmbEspecieAcao;
        private MaskedTextBoxData mtxtDataAprovacao;
        private MaskedTextBoxData mtxtInicioPagamento;
        private Controles.TextBoxCincoDecimais txtValorProventoAcao;
        private MetroFramework.Controls.MetroLabel lblMoeda;
        private ComboBoxPadrao cmbClasseAcao;
        private MetroFramework.Controls.MetroLabel lblClasseAcao;
        private GridViewCustomizado gdvProvento;
        private MetroFramework.Controls.MetroPanel panel1;
        private ButtonPadrao btnSalvar;
        #endregion

        /// <summary>
        /// Container for designer components; Dispose releases it when present.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEvento = new MetroFramework.Controls.MetroLabel();
            this.lblDataAprovacao = new MetroFramework.Controls.MetroLabel();
            this.lblProvento = new MetroFramework.Controls.MetroLabel();
            this.lblValorProventoAcao = new MetroFramework.Controls.MetroLabel();
            this.lblEspecieAcao = new MetroFramework.Controls.MetroLabel();
            this.lblInicioPagamento = new MetroFramework.Controls.MetroLabel();
            this.cmbEvento = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbProvento = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbEspecieAcao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.mtxtDataAprovacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtInicioPagamento = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.txtValorProventoAcao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCincoDecimais();
            this.lblMoeda = new MetroFramework.Controls.MetroLabel();
            this.cmbClasseAcao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblClasseAcao = new MetroFramework.Controls.MetroLabel();
            this.gdvProvento = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.panel1 = new MetroFramework.Controls.MetroPanel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEvento
            // 
            this.lblEvento.AutoSize = true;
            this.lblEvento.Location = new System.Drawing.Point(15, 5);
            this.lblEvento.Name = "lblEvento";
            this.lblEvento.Size = new System.Drawing.Size(44, 15);
            this.lblEvento.TabIndex = 49;
            this.lblEvento.Tag = "1";
            this.lblEvento.Text = "Evento:";
            this.lblEvento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataAprovacao
            // 
            this.lblDataAprovacao.AutoSize = true;
            this.lblDataAprovacao.Location = new System.Drawing.Point(15, 54);
            this.lblDataAprovacao.Name = "lblDataAprovacao";
            this.lblDataAprovacao.Size = new System.Drawing.Size(108, 15);
            this.lblDataAprovacao.TabIndex = 51;
            this.lblDataAprovacao.Tag = "2";
            this.lblDataAprovacao.Text = "Data de Aprovação:";
            this.lblDataAprovacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProvento
            // 
            this.lblProvento.AutoSize = true;
            this.lblProvento.Location = new System.Drawing.Point(15, 103);
            this.lblProvento.Name = "lblProvento";
            this.lblProvento.Size = new System.Drawing.Size(56, 15);
            this.lblProvento.TabIndex = 53;
            this.lblProvento.Tag = "3";
            this.lblProvento.Text = "Provento:";
            this.lblProvento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValorProventoAcao
            // 
            this.lblValorProventoAcao.AutoSize = true;
            this.lblValorProventoAcao.Location = new System.Drawing.Point(14, 257);
            this.lblValorProventoAcao.Name = "lblValorProventoAcao";
            this.lblValorProventoAcao.Size = new System.Drawing.Size(125, 15);
            this.lblValorProventoAcao.TabIndex = 57;
            this.lblValorProventoAcao.Tag = "7";
            this.lblValorProventoAcao.Text = "Valor Provento p/Ação:";
            this.lblValorProventoAcao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEspecieAcao
            // 
            this.lblEspecieAcao.AutoSize = true;
            this.lblEspecieAcao.Location = new System.Drawing.Point(15, 206);
            this.lblEspecieAcao.Name = "lblEspecieAcao";
            this.lblEspecieAcao.Size = new System.Drawing.Size(92, 15);
            this.lblEspecieAcao.TabIndex = 56;
            this.lblEspecieAcao.Tag = "5";
            this.lblEspecieAcao.Text = "Espécie de Ação:";
            this.lblEspecieAcao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInicioPagamento
            // 
            this.lblInicioPagamento.AutoSize = true;
            this.lblInicioPagamento.Location = new System.Drawing.Point(15, 154);
            this.lblInicioPagamento.Name = "lblInicioPagamento";
            this.lblInicioPagamento.Size = new System.Drawing.Size(113, 15);
            this.lblInicioPagamento.TabIndex = 55;
            this.lblInicioPagamento.Tag = "4";
            this.lblInicioPagamento.Text = "Início de Pagamento:";
            this.lblInicioPagamento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbEvento
            // 
            this.cmbEvento.FormattingEnabled = true;
            this.cmbEvento.ItemHeight = 19;
            this.cmbEvento.Location = new System.Drawing.Point(18, 23);
            this.cmbEvento.Name = "cmbEvento";
            this.cmbEvento.Size = new System.Drawing.Size(288, 25);
            this.cmbEvento.TabIndex = 1;
            this.cmbEvento.UseSelectable = true;
            this.cmbEvento.SelectedIndexChanged += new System.EventHandler(this.cmbEvento_SelectedIndexChanged);
            // 
            // cmbProvento
            // 
            this.cmbProvento.FormattingEnabled = true;
            this.cmbProvento.ItemHeight = 19;
            this.cmbProvento.Location = new System.Drawing.Point(17, 120);
            this.cmbProvento.Name = "cmbProvento";
            this.cmbProvento.Size = new System.Drawing.Size(289, 25);
            this.cmbProvento.TabIndex = 3;
            this.cmbProvento.UseSelectable = true;
            this.cmbProvento.SelectedIndexChanged += new System.EventHandler(this.cmbProvento_SelectedIndexChanged);
            // 
            // cmbEspecieAcao
            // 
            this.cmbEspecieAcao.FormattingEnabled = true;
            this.cmbEspecieAcao.ItemHeight = 19;
            this.cmbEspecieAcao.Location = new System.Drawing.Point(18, 223);
            this.cmbEspecieAcao.Name = "cmbEspecieAcao";
            this.cmbEspecieAcao.Size = new System.Drawing.Size(159, 25);
            this.cmbEspecieAcao.TabIndex = 5;
            this.cmbEspecieAcao.UseSelectable = true;
            this.cmbEspecieAcao.SelectedIndexChanged += new System.EventHandler(this.cmbEspecieAcao_SelectedIndexChanged);
            // 
            // mtxtDataAprovacao
            // 
            this.mtxtDataAprovacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataAprovacao.Location = new System.Drawing.Point(18, 71);
            this.mtxtDataAprovacao.Mask = "00/00/0000";
            this.mtxtDataAprovacao.Name = "mtxtDataAprovacao";
            this.mtxtDataAprovacao.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataAprovacao.TabIndex = 2;
            this.mtxtDataAprovacao.ValidatingType = typeof(System.DateTime);
            this.mtxtDataAprovacao.Leave += new System.EventHandler(this.maskedTextBoxDataAprovacao_Leave);
            // 
            // mtxtInicioPagamento
            // 
            this.mtxtInicioPagamento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtInicioPagamento.Location = new System.Drawing.Point(18, 173);
            this.mtxtInicioPagamento.Mask = "00/00/0000";
            this.mtxtInicioPagamento.Name = "mtxtInicioPagamento";
            this.mtxtInicioPagamento.Size = new System.Drawing.Size(83, 22);
            this.mtxtInicioPagamento.TabIndex = 4;
            this.mtxtInicioPagamento.ValidatingType = typeof(System.DateTime);
            this.mtxtInicioPagamento.Leave += new System.EventHandler(this.maskedTextBoxInicioPagamento_Leave);
            // 
            // txtValorProventoAcao
            // 
            this.txtValorProventoAcao.AceitaNegativo = true;
            // 
            // 
            // 
            this.txtValorProventoAcao.CustomButton.Image = null;
            this.txtValorProventoAcao.CustomButton.Location = new System.Drawing.Point(141, 2);
            this.txtValorProventoAcao.CustomButton.Name = "";
            this.txtValorProventoAcao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtValorProventoAcao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtValorProventoAcao.CustomButton.TabIndex = 1;
            this.txtValorProventoAcao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtValorProventoAcao.CustomButton.UseSelectable = true;
            this.txtValorProventoAcao.CustomButton.Visible = false;
            this.txtValorProventoAcao.Lines = new string[0];
            this.txtValorProventoAcao.Location = new System.Drawing.Point(16, 275);
            this.txtValorProventoAcao.MaxLength = 22;
            this.txtValorProventoAcao.Name = "txtValorProventoAcao";
            this.txtValorProventoAcao.PasswordChar = '\0';
            this.txtValorProventoAcao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtValorProventoAcao.SelectedText = "";
            this.txtValorProventoAcao.SelectionLength = 0;
            this.txtValorProventoAcao.SelectionStart = 0;
            this.txtValorProventoAcao.ShortcutsEnabled = true;
            this.txtValorProventoAcao.Size = new System.Drawing.Size(159, 20);
            this.txtValorProventoAcao.TabIndex = 7;
            this.txtValorProventoAcao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorProventoAcao.UseSelectable = true;
            this.txtValorProventoAcao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtValorProventoAcao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtValorProventoAcao.Leave += new System.EventHandler(this.textBoxValorProventoAcao_Leave);
            // 
            // lblMoeda
            // 
            this.lblMoeda.AutoSize = true;
            this.lblMoeda.Location = new System.Drawing.Point(180, 279);
            this.lblMoeda.Name = "lblMoeda";
            this.lblMoeda.Size = new System.Drawing.Size(39, 15);
            this.lblMoeda.TabIndex = 64;
            this.lblMoeda.Tag = "8";
            this.lblMoeda.Text = "(Reais)";
            this.lblMoeda.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbClasseAcao
            // 
            this.cmbClasseAcao.FormattingEnabled = true;
            this.cmbClasseAcao.ItemHeight = 19;
            this.cmbClasseAcao.Location = new System.Drawing.Point(183, 223);
            this.cmbClasseAcao.Name = "cmbClasseAcao";
            this.cmbClasseAcao.Size = new System.Drawing.Size(123, 25);
            this.cmbClasseAcao.TabIndex = 6;
            this.cmbClasseAcao.UseSelectable = true;
            this.cmbClasseAcao.SelectedIndexChanged += new System.EventHandler(this.cmbClasseAcao_SelectedIndexChanged);
            // 
            // lblClasseAcao
            // 
            this.lblClasseAcao.AutoSize = true;
            this.lblClasseAcao.Location = new System.Drawing.Point(183, 205);
            this.lblClasseAcao.Name = "lblClasseAcao";
            this.lblClasseAcao.Size = new System.Drawing.Size(86, 15);
            this.lblClasseAcao.TabIndex = 65;
            this.lblClasseAcao.Tag = "6";
            this.lblClasseAcao.Text = "Classe de Ação:";
            this.lblClasseAcao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gdvProvento
            // 
            this.gdvProvento.AutoScroll = true;
            this.gdvProvento.BackColor = System.Drawing.Color.Transparent;
            this.gdvProvento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gdvProvento.DataGridDataSource = null;
            this.gdvProvento.EstaCarregando = false;
            this.gdvProvento.Location = new System.Drawing.Point(14, 303);
            this.gdvProvento.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvProvento.Name = "gdvProvento";
            this.gdvProvento.Size = new System.Drawing.Size(924, 197);
            this.gdvProvento.TabIndex = 8;
            this.gdvProvento.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvProvento.UseSelectable = true;
            this.gdvProvento.BotaoIncluirClick += new System.EventHandler(this.gdvProvento_BotaoIncluirClick);
            this.gdvProvento.BotaoExcluirClick += new System.EventHandler(this.gdvProvento_BotaoExcluirClick);
            this.gdvProvento.BotaoSalvarClick += new System.EventHandler(this.gdvProvento_BotaoSalvarClick);
            this.gdvProvento.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gdvProvento_DataGridRowSelected);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.btnSalvar);
            this.panel1.Controls.Add(this.gdvProvento);
            this.panel1.Controls.Add(this.txtValorProventoAcao);
            this.panel1.Controls.Add(this.lblEvento);
            this.panel1.Controls.Add(this.lblDataAprovacao);
            this.panel1.Controls.Add(this.cmbClasseAcao);
            this.panel1.Controls.Add(this.lblProvento);
            this.panel1.Controls.Add(this.lblClasseAcao);
            this.panel1.Controls.Add(this.lblInicioPagamento);
            this.panel1.Controls.Add(this.lblMoeda);
            this.panel1.Controls.Add(this.lblEspecieAcao);
            this.panel1.Controls.Add(this.lblValorProventoAcao);
            this.panel1.Controls.Add(this.mtxtInicioPagamento);
            this.panel1.Controls.Add(this.cmbEvento);
            this.panel1.Controls.Add(this.mtxtDataAprovacao);
            this.panel1.Controls.Add(this.cmbProvento);
            this.panel1.Controls.Add(this.cmbEspecieAcao);
            this.panel1.HorizontalScrollbar = true;
            this.panel1.HorizontalScrollbarBarColor = true;
            this.panel1.HorizontalScrollbarHighlightOnWheel = false;
            this.panel1.HorizontalScrollbarSize = 30;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(953, 530);
            this.panel1.TabIndex = 66;
            this.panel1.VerticalScrollbar = true;
            this.panel1.VerticalScrollbarBarColor = true;
            this.panel1.VerticalScrollbarHighlightOnWheel = false;
            this.panel1.VerticalScrollbarSize = 30;
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(815, 504);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 10;
            this.btnSalvar.Tag = "9";
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // FormularioDadosProventoDinheiroITR
            // 
            this.AutoScroll = false;
            this.Caption = "Dados da Empresa/Proventos em Dinheiro";
            this.ClientSize = new System.Drawing.Size(964, 554);
            this.Controls.Add(this.panel1);
            this.Name = "FormularioDadosProventoDinheiroITR";
            this.Load += new System.EventHandler(this.FormularioDadosProventoDinheiroITR_Load);
            this.Shown += new System.EventHandler(this.FormularioDadosProventoDinheiroITR_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
