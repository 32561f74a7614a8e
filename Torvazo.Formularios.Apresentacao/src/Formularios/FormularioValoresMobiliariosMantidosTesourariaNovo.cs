/*
 * Edits the securities held in treasury for the document selected in the MDI parent. The grid
 * shows one mirror row per entity that ValorMobiliarioMantidoTesourariaGerenciador returns,
 * holding display strings plus the entity itself, and the fields below the grid edit the selected
 * row. Load builds the document and the manager, translates the captions, fills the combos and
 * binds the grid; Shown then loads the first row into the fields. Combo and Leave handlers push
 * each value to the manager; the text-field handlers do this only while _estaCarregando is false.
 * The grid's save button stores the manager's filled entity in the row, and btnSalvar persists the
 * list and rebuilds the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;

using MetroFramework.Controls;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Classe responsável pelo formulário que contém informações sobre
    /// <see cref="ValorMobiliario"/> mantidos em Tesouraria pelas 
    /// companhias.
    /// </summary>
    public partial class FormularioValoresMobiliariosMantidosTesourariaNovo : FormularioBase, IFormulario
    {

        #region Membros
        #region IFormulario Membros

        /// <summary>
        /// Exposes _houveAlteracao to IFormulario callers. Only the grid's save and delete buttons
        /// set it, and typing in a field does not, so btnSalvar_Click refuses to save until a row
        /// has been confirmed or removed. Load, Shown and a successful save reset it to false.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
        }

        #endregion
        #region Atributos

        /// <summary>
        /// Replaced in PopularObjetos by the document the DocumentoGerenciador returns. Every later
        /// reader, such as ConfiguraControles, the protocol checks and EscalaQuantidade, sees that
        /// replacement instance.
        /// </summary>
        private Documento _documento = new Documento();
        private DocumentoGerenciador _documentoGerenciador = new DocumentoGerenciador();
        /// <summary>
        /// Stays null until PopularObjetos builds it. Every method that touches it, including the
        /// combo fillers, the description lookups and the grid loaders, must therefore run after
        /// PopularObjetos, and the order in the Load handler keeps that.
        /// </summary>
        private ValorMobiliarioMantidoTesourariaGerenciador _valorMobiliarioMantidoTesourariaGerenciador = null;
        private ValorMobiliarioMantidoTesouraria _valorMobiliarioMantidoTesouraria = new ValorMobiliarioMantidoTesouraria();
        private long _numeroSequencialDocumento;
        private bool _houveAlteracao;
        /// <summary>
        /// While true, the Leave handlers of the text fields return without touching the manager or
        /// the error icons. It is raised while the form loads (until Shown), while a grid row is
        /// loaded into the fields and while the grid is rebuilt after a save, so filling controls
        /// from data never writes the data back.
        /// </summary>
        private bool _estaCarregando;
        /// <summary>
        /// Index into the mirror list of the row shown in the fields; -1 means no row, as after
        /// Incluir or on an empty list. CarregarCampos indexes the list with it directly, so
        /// whenever the list is non-empty it must hold a valid index before CarregarCampos runs.
        /// </summary>
        private int _linhaSelecionada;
        /// <summary>
        /// Grid data source. CarregarGrid and AtualizarGrid replace the whole list, while
        /// IncluirGrid replaces or appends single items; the hidden entity on each item is what
        /// CarregarCampos reads the codes from.
        /// </summary>
        private BindingList<EntidadeEspelhoValoresMobiliariosMantidosEmTesouraria> _entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList = new BindingList<EntidadeEspelhoValoresMobiliariosMantidosEmTesouraria>();
        /// <summary>
        /// Row that was selected before the grid's Incluir button cleared the selection. The
        /// row-selected handler falls back to it when the grid reports -1.
        /// </summary>
        private int _linhaSelecionadaAntesIncluir = -1;
        /// <summary>
        /// Codes last used to fill the classe and especie combos; -1 forces the next call to
        /// refill. PopulaComboEspecieAcao resets classeAcaoAtual to -1, so a new especie list
        /// always brings a fresh classe list.
        /// </summary>
        private int classeAcaoAtual = -1;
        private int especieAcaoAtual = -1;
        /// <summary>
        /// Cached especie lists, each starting with a blank code-0 entry. The first serves valor
        /// mobiliario code 1. The second is filled once, from the first other code requested, and
        /// is reused for every later code other than 1.
        /// </summary>
        private List<DetalheDominio> detalhesDominioEspecieAcao;
        private List<DetalheDominio> detalhesDominioEspecieAcaoVazio;

        #endregion
        #endregion

        #region F�brica

        #region Construtores

        /// <summary>
        /// Construtor.
        /// </summary>
        public FormularioValoresMobiliariosMantidosTesourariaNovo()
        {
            // Only builds the controls. Loading waits for the Load event, because PopularObjetos
            // reads MdiParent, and that cannot have been assigned while the constructor runs.
            InitializeComponent();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Método que dispara a ação de carregar o formulário.
        /// </summary>
        private void FormularioValoresMobiliariosMantidosTesourariaNovo_Load(object sender, EventArgs e)
        {
            // Raised before any control is filled, so Leave handlers fired during loading do not
            // push values. Shown clears this flag and the manager's CarregamentoInicial.
            _estaCarregando = true;
            this.gdvValorMobiliarioMantidoTesouraria.EstaCarregando = true;
            this._documentoGerenciador.CarregamentoInicial = true;
            // Narrows the designer limits: the quantity goes from 17 to 16 characters and the
            // description from 100 to 30.
            this.mtxtQuantidade.MaxLength = 16;
            this.txtDescricao.MaxLength = 30;

            // Order matters here. PopularObjetos creates the document and the manager that the
            // later calls use. ConfiguraControles translates the labels whose text ConfigurarGrid
            // later takes as column captions. The combos must hold their items before
            // CarregarCampos selects codes in them.
            PopularObjetos();
            ConfiguraControles();
            // Cleared before the combos and the grid are filled. CarregarGrid therefore runs
            // CarregarCampos for the first row during Load.
            this.gdvValorMobiliarioMantidoTesouraria.EstaCarregando = false;
            PopulaComboFatorCotacao();
            // With no valor mobiliario to choose from, the form has already been disabled. The
            // grid is then never bound, and _houveAlteracao keeps its default of false.
            if (!PopulaComboValoresMobiliarios())
                return;
            ConfigurarGrid();

            // Called after the fields are filled, because filling them enables the especie and
            // classe combos again.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);

            _houveAlteracao = false;
        }

        /// <summary>
        /// Binds the grid and then names, aligns and hides its columns. The dictionaries are keyed
        /// by the mirror's property names. Captions come from the labels, which ConfiguraControles
        /// has already translated by the time Load calls this.
        /// </summary>
        private void ConfigurarGrid()
        {
            CarregarGrid();
            Dictionary<string, bool> dicColunasVisiveis = new Dictionary<string, bool>();
            Dictionary<string, string> dicColunasDescricao = new Dictionary<string, string>();

            dicColunasVisiveis.Add("ClasseAcao", true);
            dicColunasDescricao.Add("ClasseAcao", this.lblClasseAcao.Text);

            dicColunasVisiveis.Add("DataAquisicao", true);
            dicColunasDescricao.Add("DataAquisicao", this.lblDataDeliberacao.Text);

            dicColunasVisiveis.Add("Descricao", true);
            dicColunasDescricao.Add("Descricao", this.lblDescricao.Text);

            dicColunasVisiveis.Add("EspecieAcao", true);
            dicColunasDescricao.Add("EspecieAcao", this.lblEspecieAcao.Text);

            dicColunasVisiveis.Add("PrecoMedio", true);
            dicColunasDescricao.Add("PrecoMedio", lblPrecoMedio.Text);

            // The fator code travels with the row but stays hidden; only its description is shown.
            dicColunasVisiveis.Add("CodFatorCotacao", false);
            dicColunasDescricao.Add("CodFatorCotacao", string.Empty);

            dicColunasVisiveis.Add("DescFatorCotacao", true);
            dicColunasDescricao.Add("DescFatorCotacao", lblFatorCotacao.Text);

            dicColunasVisiveis.Add("Quantidade", true);
            dicColunasDescricao.Add("Quantidade", this.lblQuantidade.Text);

            dicColunasVisiveis.Add("RelacaoAcoesCirculacao", true);
            dicColunasDescricao.Add("RelacaoAcoesCirculacao", this.lblRelacaoAcoesCirculacao.Text);

            dicColunasVisiveis.Add("ValorMobiliario", true);
            dicColunasDescricao.Add("ValorMobiliario", this.lblValorMobiliario.Text);

            // The entity column gets no caption entry and is hidden. CarregarCampos and
            // IncluirGrid reach the entity through the list instead.
            dicColunasVisiveis.Add("ValorMobiliarioMantidoTesourariaEntidade", false);


            //alinhar colunas
            this.gdvValorMobiliarioMantidoTesouraria.DataGridView.Columns[4].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            // Columns are addressed by position, like the column 4 line above. These indexes
            // depend on the column order the grid holds after CarregarGrid has bound the list, and
            // a grid with fewer than eleven columns makes the indexer throw.
            this.gdvValorMobiliarioMantidoTesouraria.DataGridView.Columns[5].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            this.gdvValorMobiliarioMantidoTesouraria.DataGridView.Columns[9].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            this.gdvValorMobiliarioMantidoTesouraria.DataGridView.Columns[10].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            // Captions are applied before visibility; both calls take the whole dictionaries built
            // above.
            this.gdvValorMobiliarioMantidoTesouraria.NomearColunas(dicColunasDescricao);
            this.gdvValorMobiliarioMantidoTesouraria.AjustarVisibilidadeColunas(dicColunasVisiveis);

        }

        /// <summary>
        /// Rebuilds the mirror list from the manager's current list and rebinds the grid. The data
        /// source is cleared first, and the selection is reset to -1 in both the form and the
        /// manager. Afterwards row 0 is selected when there is any row, and the fields are loaded
        /// only if the grid is not flagged as loading; an empty list clears the fields through
        /// Limpar.
        /// </summary>
        private void CarregarGrid()
        {
            this.gdvValorMobiliarioMantidoTesouraria.DataGridDataSource = null;

            _linhaSelecionada = -1;
            _valorMobiliarioMantidoTesourariaGerenciador.AtribuirLinhaSelecionada(-1);
            this._entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList =
                new BindingList<EntidadeEspelhoValoresMobiliariosMantidosEmTesouraria>();

            foreach (ValorMobiliarioMantidoTesouraria valorMobiliarioMantidoTesourariaFor in
                this._valorMobiliarioMantidoTesourariaGerenciador.RetornarLista())
            {
                EntidadeEspelhoValoresMobiliariosMantidosEmTesouraria item = new EntidadeEspelhoValoresMobiliariosMantidosEmTesouraria();
                item.ClasseAcao = RetornarClasseAcao(valorMobiliarioMantidoTesourariaFor.CodClasseAcao, valorMobiliarioMantidoTesourariaFor.CodEspecieAcao);
                // A date whose short form reads "1/1/0001" is taken as not filled and leaves
                // DataAquisicao unset. ConfiguraData later turns that unset value into an empty
                // date box.
                if (valorMobiliarioMantidoTesourariaFor.DataAquisicaoMantido.ToShortDateString() != "1/1/0001")
                    item.DataAquisicao = valorMobiliarioMantidoTesourariaFor.DataAquisicaoMantido.ToShortDateString();
                item.Descricao = valorMobiliarioMantidoTesourariaFor.DescricaoAcao;
                item.EspecieAcao = RetornarEspecieAcao(valorMobiliarioMantidoTesourariaFor.CodEspecieAcao, valorMobiliarioMantidoTesourariaFor.CodValorMobiliario);
                // Formatting follows the current culture: under pt-BR a preço médio of 1234.5
                // shows as "1.234,50" and a quantity of 1500000 as "1.500.000". CarregarCampos
                // later copies these strings into the fields unchanged.
                item.PrecoMedio = valorMobiliarioMantidoTesourariaFor.ValorPrecoMedioMantido.ToString("#,##0.00");
                item.CodFatorCotacao = valorMobiliarioMantidoTesourariaFor.CodEscalaCotacao;
                item.DescFatorCotacao = RetornarFatorCotacao(valorMobiliarioMantidoTesourariaFor.CodEscalaCotacao);
                item.Quantidade = valorMobiliarioMantidoTesourariaFor.QuantidadeValorMantido.ToString("#,##0");
                item.RelacaoAcoesCirculacao = valorMobiliarioMantidoTesourariaFor.PercentualRelacao.ToString();
                item.ValorMobiliario = RetornarValorMobiliario(valorMobiliarioMantidoTesourariaFor.CodValorMobiliario);

                // The entity rides along with the display strings so that CarregarCampos can read
                // the numeric codes directly instead of matching descriptions.
                item.ValorMobiliarioMantidoTesourariaEntidade = valorMobiliarioMantidoTesourariaFor;

                this._entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList.Add(item);
            }


            this.gdvValorMobiliarioMantidoTesouraria.DataGridDataSource = _entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList;

            if (_entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList.Count > 0)
            {
                _linhaSelecionada = 0;
                _valorMobiliarioMantidoTesourariaGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);

                // At the Load call the grid is no longer flagged as loading, so the first row
                // reaches the fields here; Shown loads it again.
                if (!gdvValorMobiliarioMantidoTesouraria.EstaCarregando)
                {
                    this.CarregarCampos();
                }
            }
            else
            {
                _linhaSelecionada = -1;
                _valorMobiliarioMantidoTesourariaGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                Limpar();
            }
        }

        /// <summary>
        /// Same rebuild as CarregarGrid, used after a save. It does not clear the data source
        /// before rebinding, and it loads the first row into the fields without checking the grid's
        /// loading flag. btnSalvar_Click raises both loading flags around it so the Leave handlers
        /// stay quiet.
        /// </summary>
        private void AtualizarGrid()
        {
            _linhaSelecionada = -1;
            _valorMobiliarioMantidoTesourariaGerenciador.AtribuirLinhaSelecionada(-1);

            this._entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList =
                new BindingList<EntidadeEspelhoValoresMobiliariosMantidosEmTesouraria>();

            foreach (ValorMobiliarioMantidoTesouraria valorMobiliarioMantidoTesourariaFor in
                this._valorMobiliarioMantidoTesourariaGerenciador.RetornarLista())
            {
                EntidadeEspelhoValoresMobiliariosMantidosEmTesouraria item = new EntidadeEspelhoValoresMobiliariosMantidosEmTesouraria();
                item.ClasseAcao = RetornarClasseAcao(valorMobiliarioMantidoTesourariaFor.CodClasseAcao, valorMobiliarioMantidoTesourariaFor.CodEspecieAcao);
                if (valorMobiliarioMantidoTesourariaFor.DataAquisicaoMantido.ToShortDateString() != "1/1/0001")
                    item.DataAquisicao = valorMobiliarioMantidoTesourariaFor.DataAquisicaoMantido.ToShortDateString();
                item.Descricao = valorMobiliarioMantidoTesourariaFor.DescricaoAcao;
                item.EspecieAcao = RetornarEspecieAcao(valorMobiliarioMantidoTesourariaFor.CodEspecieAcao, valorMobiliarioMantidoTesourariaFor.CodValorMobiliario);
                item.PrecoMedio = valorMobiliarioMantidoTesourariaFor.ValorPrecoMedioMantido.ToString("#,##0.00");
                item.CodFatorCotacao = valorMobiliarioMantidoTesourariaFor.CodEscalaCotacao;
                item.DescFatorCotacao = RetornarFatorCotacao(valorMobiliarioMantidoTesourariaFor.CodEscalaCotacao);
                item.Quantidade = valorMobiliarioMantidoTesourariaFor.QuantidadeValorMantido.ToString("#,##0");
                item.RelacaoAcoesCirculacao = valorMobiliarioMantidoTesourariaFor.PercentualRelacao.ToString();
                item.ValorMobiliario = RetornarValorMobiliario(valorMobiliarioMantidoTesourariaFor.CodValorMobiliario);

                item.ValorMobiliarioMantidoTesourariaEntidade = valorMobiliarioMantidoTesourariaFor;

                this._entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList.Add(item);
            }

            this.gdvValorMobiliarioMantidoTesouraria.DataGridDataSource = _entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList;

            if (_entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList.Count > 0)
            {
                _linhaSelecionada = 0;
                _valorMobiliarioMantidoTesourariaGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                CarregarCampos();
            }
            else
            {
                _linhaSelecionada = -1;
                _valorMobiliarioMantidoTesourariaGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                Limpar();
            }
        }

        /// <summary>
        /// Método que carrega os campos do formulário de
        /// <see cref="ValorMobiliarioMantidoTesouraria"/> com a linha selecionada.
        /// </summary>
        private void CarregarCampos()
        {
            // Does nothing on an empty list; otherwise _linhaSelecionada must index an existing
            // row.
            if (_entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList.Count > 0)
            {
                int codigoValorMobiliario = _entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList[_linhaSelecionada].ValorMobiliarioMantidoTesourariaEntidade.CodValorMobiliario;
                int codigoFatorCotacao = _entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList[_linhaSelecionada].ValorMobiliarioMantidoTesourariaEntidade.CodEscalaCotacao;
                int codigoEspecieAcao = _entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList[_linhaSelecionada].ValorMobiliarioMantidoTesourariaEntidade.CodEspecieAcao;
                int codigoClasseAcao = _entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList[_linhaSelecionada].ValorMobiliarioMantidoTesourariaEntidade.CodClasseAcao;

                // A code of 0 or less clears the combo. Otherwise SelecionarItemCombo picks the
                // matching item, or falls back to index 0 when the code is missing.
                if (codigoValorMobiliario > 0)
                    this.SelecionarItemCombo(this.cboValorMobiliario, codigoValorMobiliario);
                else
                    this.cboValorMobiliario.SelectedIndex = -1;

                // Called directly because SelectedIndexChanged fires only when the index actually
                // changes. The handler must always rebuild the especie list for this valor
                // mobiliario before the especie code below is looked up in it.
                this.cboValorMobiliario_SelectedIndexChanged(cboValorMobiliario, EventArgs.Empty);

                if (codigoEspecieAcao > 0)
                    this.SelecionarItemCombo(this.cboEspecieAcao, codigoEspecieAcao);
                else
                    this.cboEspecieAcao.SelectedIndex = -1;

                // Called directly for the same reason: it builds the classe list for this especie
                // before the classe code is selected.
                this.cboEspecieAcao_SelectedIndexChanged(cboEspecieAcao, EventArgs.Empty);

                if (codigoClasseAcao > 0)
                {
                    this.SelecionarItemCombo(cboClasseAcao, codigoClasseAcao);
                    // Enabled explicitly, because the especie handler disables this combo when the
                    // classe list holds only its blank entry.
                    this.cboClasseAcao.Enabled = true;
                }
                else
                    this.cboClasseAcao.SelectedIndex = -1;

                // The stored text is parsed and re-masked by ConfiguraData, and an unset date
                // becomes an empty box.
                this.mtxtDataDeliberacao.Text =
                ConfiguraData(_entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList[_linhaSelecionada].DataAquisicao);
                this.mtxtPorcentagemRelacaoAcoesCirculacao.Text =
                    _entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList[_linhaSelecionada].RelacaoAcoesCirculacao;
                this.mtxtPrecoMedio.Text =
                    _entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList[_linhaSelecionada].PrecoMedio;


                // Without a stored code, the first item of the fator list is chosen. That item is
                // the last one the manager returns, since PopulaComboFatorCotacao reverses the
                // order.
                if (codigoFatorCotacao > 0)
                    this.SelecionarItemCombo(this.cboFatorCotacao, codigoFatorCotacao);
                else
                    this.cboFatorCotacao.SelectedIndex = 0;

                this.mtxtQuantidade.Text =
                    _entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList[_linhaSelecionada].Quantidade;
                this.txtDescricao.Text =
                    _entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList[_linhaSelecionada].Descricao;
            }

        }

        /// <summary>
        /// Metodo que forma a data
        /// </summary>
        /// <param name="data">data para ser alterada</param>
        /// <returns>String</returns>
        private string ConfiguraData(string data)
        {
            DateTime dt;
            // A failed parse leaves dt at DateTime.MinValue, so null, empty or unreadable text all
            // come back as an empty string. AdjustToUniversal shifts only values whose text
            // carries a time-zone offset; a plain date keeps its day.
            DateTime.TryParse(data, Idioma.Cultura, System.Globalization.DateTimeStyles.AdjustToUniversal, out dt);
            if (dt == DateTime.MinValue)
            {
                data = string.Empty;
            }
            else
            {
                // dt is turned into text with Idioma.Cultura, so the helper receives the text in
                // the same culture it is told to read.
                data = Funcoes.FormatarMascaraData(dt.ToString(Idioma.Cultura), Idioma.Cultura);
            }
            return data;
        }

        /// <summary>
        /// Método que seleciona um item no <see cref="ComboBoxPadrao"/>
        /// de acordo com o código que é passado por parâmetro.
        /// </summary>
        /// <param name="combo">Instância do <see cref="ComboBoxPadrao"/>
        /// que receberá a seleção do item.</param>
        /// <param name="codigoOpcao">Instância do <see cref="Int32"/> que
        /// representa o código do item que será selecionado.</param>
        private void SelecionarItemCombo(ComboBoxPadrao combo,
            int codigoOpcao)
        {
            // Items are copied into a typed list so List.Find can match on Dominio.CodigoOpcao.
            // This cast sits outside the try, so a combo holding anything other than
            // DetalheDominio throws to the caller.
            List<DetalheDominio> itensCombo = new List<DetalheDominio>();

            for (int i = 0; i < combo.Items.Count; i++)
            {
                itensCombo.Add((DetalheDominio)combo.Items[i]);
            }

            try
            {
                // Codes below 1 and codes missing from the list both select index 0. That is the
                // blank entry in the combos that have one, and the first fator in cboFatorCotacao.
                // Any failure inside the try, such as index 0 on an empty combo, leaves nothing
                // selected.
                if (codigoOpcao < 1)
                {
                    combo.SelectedIndex = 0;
                }
                else
                {
                    DetalheDominio detalheDominio = itensCombo
                    .Find(delegate(DetalheDominio d) { return d.Dominio.CodigoOpcao == codigoOpcao; });

                    if (detalheDominio == null)
                    {
                        combo.SelectedIndex = 0; ///na carga de informaçoes de controle e controle reorganizado pode vir itens inexistentes, caso isso ocorra deve-se atribuir seleçãoa de forma defaul
                    }
                    else
                    {
                        combo.SelectedItem = detalheDominio;
                    }
                }
            }
            catch (Exception)
            {
                combo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Método que retorna o Valor Mobiliario passado como inteiro
        /// </summary>
        /// <param name="cod">Código do Valor Mobilário</param>
        /// <returns>Necessita ser convertido em String</returns>
        private List<DetalheDominio> listaDetalheDominioValorMobiliario;
        /// <summary>
        /// Looks up the description of a valor mobiliario code. The manager's list is fetched on
        /// the first call and kept for the life of the form, and an unknown code gives an empty
        /// string.
        /// </summary>
        private string RetornarValorMobiliario(int cod)
        {
            if (listaDetalheDominioValorMobiliario == null)
            {
                listaDetalheDominioValorMobiliario = new List<DetalheDominio>();
                listaDetalheDominioValorMobiliario.AddRange(this._valorMobiliarioMantidoTesourariaGerenciador.ListarValorMobiliario());
            }

            DetalheDominio detalheDominio = listaDetalheDominioValorMobiliario
                .Find(delegate(DetalheDominio d) { return d.Dominio.CodigoOpcao == cod; });

            if (detalheDominio != null)
                return detalheDominio.DescricaoOpcaoDominio;
            return "";
        }

        /// <summary>
        /// Método que retorna o Classe Açao passado como inteiro
        /// </summary>
        /// <param name="cod">Código da Classe Ação</param>
        /// <returns>Necessita ser convertido em String</returns>
        private List<DetalheDominio> listaDetalheDominioClasseAcao;
        /// <summary>
        /// Returns a classe description only for especie code 2; any other especie yields an empty
        /// string whatever the classe code. The list is fetched for code 2 on first use and cached.
        /// Example: especie 2 with classe 3 returns the description of option 3 if it is present,
        /// while especie 1 with classe 3 returns "".
        /// </summary>
        private string RetornarClasseAcao(int cod, int codEsp)
        {
            if (codEsp == 2)
            {
                if (listaDetalheDominioClasseAcao == null)
                {
                    listaDetalheDominioClasseAcao = new List<DetalheDominio>();
                    listaDetalheDominioClasseAcao.AddRange(this._valorMobiliarioMantidoTesourariaGerenciador.ListaClasseAcaoPreferencial(codEsp));
                }

                DetalheDominio detalheDominio = listaDetalheDominioClasseAcao
                    .Find(delegate(DetalheDominio d) { return d.Dominio.CodigoOpcao == cod; });

                if (detalheDominio != null)
                {
                    return detalheDominio.DescricaoOpcaoDominio;
                }

            }
            return "";
        }

        /// <summary>
        /// Método que retorna o EspecieAcao passado como inteiro
        /// </summary>
        /// <param name="cod">Código do EspecieAcao</param>
        /// <returns>Necessita ser convertido em String</returns>
        private List<DetalheDominio> listaDetalheDominioEspecieAcao;
        /// <summary>
        /// Returns an especie description only when the valor mobiliario code is 1, searching a
        /// list fetched once for code 1. Any other valor mobiliario code yields an empty string.
        /// </summary>
        private string RetornarEspecieAcao(int cod, int codVlmo)
        {
            if (codVlmo == 1)
            {
                if (listaDetalheDominioEspecieAcao == null)
                {
                    listaDetalheDominioEspecieAcao = new List<DetalheDominio>();
                    listaDetalheDominioEspecieAcao.AddRange(this._valorMobiliarioMantidoTesourariaGerenciador.ListaEspecieAcao(codVlmo));
                }

                DetalheDominio detalheDominio = listaDetalheDominioEspecieAcao
                .Find(delegate(DetalheDominio d) { return d.Dominio.CodigoOpcao == cod; });

                if (detalheDominio != null)
                    return detalheDominio.DescricaoOpcaoDominio;
            }

            return "";
        }

        /// <summary>
        /// Método que retorna o Fator de Cotação passado como inteiro
        /// </summary>
        /// <param name="cod">Código do FatorCotacao</param>
        /// <returns>Necessita ser convertido em String</returns>
        private string RetornarFatorCotacao(int cod)
        {
            // Unlike the lookups above, this asks the manager for the fator list on every call,
            // which means once per row while a grid is built. The first matching code wins, and an
            // unknown code gives an empty string.
            foreach (DetalheDominio detalheFor in this._valorMobiliarioMantidoTesourariaGerenciador.ListaFatorCotacao())
            {
                if (cod == detalheFor.Dominio.CodigoOpcao)
                    return detalheFor.DescricaoOpcaoDominio;
            }
            return "";
        }

        #region "POPULAR OBJETOS"

        /// <summary>
        /// Método que popula as instâncias necessárias pelo
        /// formulário.
        /// </summary>
        private void PopularObjetos()
        {
            // Casts MdiParent to FormularioMdi, so the form must be opened as a child of that
            // window with a document already selected. Otherwise the cast or the property access
            // throws during Load.
            _documento.NumeroSequencialDocumento =
                ((FormularioMdi)this.MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio =
                ((FormularioMdi)this.MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;

            // Rebuilt with the document number and this form, replacing the instance created with
            // the field.
            _documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.VersaoLiteral.NumeroVersaoLiteral =
                _documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo =
                _documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            // From here on _documento is the instance the manager returns, and the tesouraria
            // manager on the next line is built on it.
            _documento =
                _documentoGerenciador.RetornarDocumento();
            _valorMobiliarioMantidoTesourariaGerenciador = new ValorMobiliarioMantidoTesourariaGerenciador(_documento);
        }

        /// <summary>
        /// Método que popula o combo de <see cref="ClasseAcao"/>
        /// </summary>
        private void PopulaComboClasseAcao(int codigo)
        {
            try
            {
                // Refills only when the especie code differs from the one last used, so repeated
                // calls for the same code keep the current list and selection.
                if (classeAcaoAtual == -1 || classeAcaoAtual != codigo)
                {
                    classeAcaoAtual = codigo;
                    List<DetalheDominio> detalhesDominio =
                    new List<DetalheDominio>();
                    // A blank entry with code 0 always comes first. When the manager returns
                    // nothing, the combo holds just that entry, and the especie handler then
                    // disables the combo.
                    DetalheDominio detalheVazio = new DetalheDominio();
                    detalheVazio.DescricaoOpcaoDominio = string.Empty;
                    detalheVazio.Dominio.CodigoOpcao = 0;
                    detalhesDominio.Add(detalheVazio);

                    detalhesDominio.AddRange(this._valorMobiliarioMantidoTesourariaGerenciador.ListaClasseAcaoPreferencial(codigo));

                    this.cboClasseAcao.DataSource = detalhesDominio;
                    this.cboClasseAcao.DisplayMember = "DescricaoOpcaoDominio";

                    this.cboClasseAcao.Enabled = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que popula o combo de <see cref="cboFatorCotacao"/>
        /// </summary>
        private void PopulaComboFatorCotacao()
        {
            try
            {
                // Fills only once; after the combo has items, later calls do nothing.
                if (!(this.cboFatorCotacao.Items.Count > 0))
                {
                    cboFatorCotacao.Items.Clear();
                    List<DetalheDominio> detalhesDominios =
                        _valorMobiliarioMantidoTesourariaGerenciador.ListaFatorCotacao();

                    List<DetalheDominio> detalhes = new List<DetalheDominio>();

                    // Copies the manager's list backwards, so [A, B, C] becomes [C, B, A]. Index
                    // 0, the default chosen by CarregarCampos and by the grid's Incluir button, is
                    // therefore the last fator the manager returned. Unlike the other combos, this
                    // one has no blank entry.
                    for (int i = detalhesDominios.Count - 1; i >= 0; i--)
                    {
                        detalhes.Add(detalhesDominios[i]);
                    }


                    this.cboFatorCotacao.DataSource = detalhes;

                    this.cboFatorCotacao.DisplayMember = "DescricaoOpcaoDominio";

                    this.cboFatorCotacao.Enabled = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que popula os comboBoxes de acordo com a sequência
        /// de preenchimento informada pelos jurídicos e documentos.
        /// </summary>
        private bool PopulaComboValoresMobiliarios()
        {
            try
            {
                // Returns false when the manager offers no valor mobiliario. In that case the
                // whole form is disabled and Load stops before binding the grid.
                bool retorno = true;
                List<DetalheDominio> detalheDominios = new List<DetalheDominio>();
                DetalheDominio dt = new DetalheDominio();
                dt.DescricaoOpcaoDominio = string.Empty;
                dt.Dominio.CodigoOpcao = 0;
                detalheDominios.Add(dt);
                detalheDominios.AddRange(_valorMobiliarioMantidoTesourariaGerenciador.ListarValorMobiliario());

                cboValorMobiliario.DataSource = detalheDominios;
                cboValorMobiliario.DisplayMember = "DescricaoOpcaoDominio";
                cboValorMobiliario.Enabled = true;

                // Especie and classe stay disabled until a valor mobiliario selection fills their
                // lists.
                cboEspecieAcao.Enabled = false;
                cboClasseAcao.Enabled = false;

                // A count of 1 means only the blank entry is present. The message asking for the
                // cadastral data is shown only while the document has no delivery protocol; a
                // delivered document is disabled without a message.
                if (detalheDominios.Count <= 1)
                {
                    retorno = false;
                    if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
                    {
                        ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida(
                        "RELACIONAR_DOCUMENTO_CADASTRAL_PREENCHER_DADOS_GERAIS").DescricaoLiteral);
                    }
                    DesabilitarCampos();
                }
                return retorno;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Walks only the form's top-level controls, so each group box is disabled as a whole
        /// together with everything inside it. The grid itself is not disabled; its buttons are
        /// switched off through DesabilitarBotoes(true) instead.
        /// </summary>
        private void DesabilitarCampos()
        {
            foreach (Control control in this.Controls)
            {
                if (control is GridViewCustomizado)
                    ((GridViewCustomizado)control).DesabilitarBotoes(true);
                else
                    control.Enabled = false;
            }
        }

        /// <summary>
        /// Método que popula o combo de <see cref="EspecieAcao"/>
        /// </summary>
        /// <param name="codigo"></param>
        private void PopulaComboEspecieAcao(int codigo)
        {
            try
            {
                // Rebuilds only when the valor mobiliario code changes. It then resets
                // classeAcaoAtual, so the classe combo is refilled for whatever especie is chosen
                // next.
                if (especieAcaoAtual == -1 || especieAcaoAtual != codigo)
                {
                    classeAcaoAtual = -1;
                    especieAcaoAtual = codigo;
                    // Code 1 has its own cached list. Every other code uses
                    // detalhesDominioEspecieAcaoVazio, which is filled once from the first such
                    // code and reused afterwards.
                    if (codigo == 1)
                        {
                        if (detalhesDominioEspecieAcao == null)
                        {
                            detalhesDominioEspecieAcao = new List<DetalheDominio>();
                            DetalheDominio detalheVazio = new DetalheDominio();
                            detalheVazio.DescricaoOpcaoDominio = string.Empty;
                            detalheVazio.Dominio.CodigoOpcao = 0;
                            detalhesDominioEspecieAcao.Add(detalheVazio);
                            detalhesDominioEspecieAcao.AddRange(this._valorMobiliarioMantidoTesourariaGerenciador.ListaEspecieAcao(codigo));
                            
                        }
                        }
                    else
                    { classeAcaoAtual = -1;
                        if (detalhesDominioEspecieAcaoVazio == null)
                        {
                            detalhesDominioEspecieAcaoVazio = new List<DetalheDominio>();
                            DetalheDominio detalheVazio = new DetalheDominio();
                            detalheVazio.DescricaoOpcaoDominio = string.Empty;
                            detalheVazio.Dominio.CodigoOpcao = 0;
                            detalhesDominioEspecieAcaoVazio.Add(detalheVazio);
                            detalhesDominioEspecieAcaoVazio.AddRange(this._valorMobiliarioMantidoTesourariaGerenciador.ListaEspecieAcao(codigo));
                        }
                    }

                    if (codigo == 1)
                    {
                        this.cboEspecieAcao.DataSource = detalhesDominioEspecieAcao;
                    }
                    else
                    {
                        this.cboEspecieAcao.DataSource = detalhesDominioEspecieAcaoVazio;
                    }

                    this.cboEspecieAcao.DisplayMember = "DescricaoOpcaoDominio";

                    // Enabled whenever the list is rebuilt. The valor mobiliario handler disables
                    // it again when only the blank entry is present.
                    this.cboEspecieAcao.Enabled = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region IFormulario Membros

        /// <summary>
        /// Método que chama a procedure para salvar
        /// os dados no banco de dados.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Persists through the manager, which holds the rows that the grid's save and
                // delete buttons have changed. Exceptions propagate to btnSalvar_Click, which
                // shows them.
                _valorMobiliarioMantidoTesourariaGerenciador.Salvar();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método de exclusão exigido pela interface; não executa ação.
        /// </summary>
        public void Excluir()
        {
        }

        /// <summary>
        /// Método que limpa os controles utilizados pelo formulário.
        /// </summary>
        public void Limpar()
        {
            // Resetting a combo to -1 raises its SelectedIndexChanged handler, and with no item
            // selected the fator handler's catch sets an error icon. The SetError calls below run
            // afterwards and remove such icons.
            this.cboValorMobiliario.SelectedIndex = -1;
            this.cboEspecieAcao.SelectedIndex = -1;
            this.cboClasseAcao.SelectedIndex = -1;
            this.cboFatorCotacao.SelectedIndex = -1;
            this.mtxtDataDeliberacao.Text = string.Empty;
            this.mtxtPorcentagemRelacaoAcoesCirculacao.Text = string.Empty;
            this.mtxtPrecoMedio.Text = string.Empty;
            this.mtxtQuantidade.Text = string.Empty;
            this.txtDescricao.Text = string.Empty;

            this.ProvedorErro.SetError(this.cboValorMobiliario, string.Empty);
            this.ProvedorErro.SetError(this.cboEspecieAcao, string.Empty);
            this.ProvedorErro.SetError(this.cboClasseAcao, string.Empty);
            this.ProvedorErro.SetError(this.cboFatorCotacao, string.Empty);
            this.ProvedorErro.SetError(this.mtxtPorcentagemRelacaoAcoesCirculacao, string.Empty);
            this.ProvedorErro.SetError(this.mtxtPrecoMedio, string.Empty);
            this.ProvedorErro.SetError(this.mtxtQuantidade, string.Empty);
            this.ProvedorErro.SetError(this.txtDescricao, string.Empty);
        }

        /// <summary>
        /// Método que valida os dados do formulário.
        /// </summary>
        public void Validar()
        {

        }

        #endregion

        #region btnSalvar

        /// <summary>
        /// Método que salva os dados na base de dados.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Only rows confirmed with the grid's save button or removed with its delete button
            // count as changes. Values typed into the fields but not confirmed in the grid do not
            // enable saving.
            if (!this.HouveAlteracao)
            {
                ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }
            try
            {
                ((FormularioMdi)this.MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();
                // The progress bar advances once before the save and twice after it. If Salvar
                // throws, the catch below re-enables the status strip controls without touching
                // the bar.
                Salvar();
                ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();
                ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral,
                    this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                // Cleared only on success; after a failure it stays true, so the user can press
                // Salvar again.
                _houveAlteracao = false;
                RetirarErros();
                // The grid and the form are flagged as loading while the list is rebuilt from the saved data.
                this.gdvValorMobiliarioMantidoTesouraria.EstaCarregando = true;
                this._estaCarregando = true;
                // Reloads the list from the manager after saving, selecting row 0 and loading it
                // into the fields.
                AtualizarGrid();
                this._estaCarregando = false;
                this.gdvValorMobiliarioMantidoTesouraria.EstaCarregando = false;
            }
            catch (Exception ex)
            {
                // The exception message is passed through LiteralTraduzida as a literal key before
                // it is shown, and the grid is not rebuilt on failure.
                ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral,
                         LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        /// <summary>
        /// Metodo que retirar os Icones de ERRO
        /// </summary>
        private void RetirarErros()
        {
            // Clears the error icons of all nine editing controls, including the date box, without
            // changing their values.
            this.ProvedorErro.SetError(this.cboValorMobiliario, string.Empty);
            this.ProvedorErro.SetError(this.cboEspecieAcao, string.Empty);
            this.ProvedorErro.SetError(this.cboClasseAcao, string.Empty);
            this.ProvedorErro.SetError(this.txtDescricao, string.Empty);
            this.ProvedorErro.SetError(this.mtxtQuantidade, string.Empty);
            this.ProvedorErro.SetError(this.mtxtPrecoMedio, string.Empty);
            this.ProvedorErro.SetError(this.cboFatorCotacao, string.Empty);
            this.ProvedorErro.SetError(this.mtxtDataDeliberacao, string.Empty);
            this.ProvedorErro.SetError(this.mtxtPorcentagemRelacaoAcoesCirculacao, string.Empty);

        }
        #endregion

        #region txtDescricao
        /// <summary>
        /// Método que dispara a mudança nos controles de texto para descrição
        /// </summary>
        private void txtDescricao_Leave(object sender, EventArgs e)
        {
            // Pushes the description to the manager. The valor mobiliario handler also calls this
            // directly, and while _estaCarregando is set, as during Load and row selection, it
            // does nothing. The icon is cleared first so a valid value removes an earlier error. A
            // ValorInvalidoExcecao carries a literal key that is translated, while any other
            // exception shows its raw message.
            if (!_estaCarregando)
            {
                TextBoxPadrao controle = (TextBoxPadrao)sender;
                ProvedorErro.SetError(controle, string.Empty);

                try
                {
                    this._valorMobiliarioMantidoTesourariaGerenciador.AtribuirDescricaoAcao(controle.Text);
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(controle, ex.Message);
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as txtDescricao_Leave, but the manager receives a long instead
        /// of the text; under pt-BR, "1.500" arrives as 1500.
        /// </summary>
        private void mtxtQuantidade_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao controle = (TextBoxPadrao)sender;
                ProvedorErro.SetError(controle, string.Empty);

                try
                {
                    // long.Parse uses the current culture and accepts group separators. Text it
                    // cannot read raises FormatException, and values beyond the range of long raise
                    // OverflowException; the catches below turn both into an error icon.
                    this._valorMobiliarioMantidoTesourariaGerenciador.AtribuirQuantidadeValorMantido(long.Parse(controle.Text, NumberStyles.Integer | NumberStyles.AllowThousands));
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(controle, ex.Message);
                }
            }
        }

        /// <summary>
        /// Método que dispara a mudança nos controles de texto para preço médio
        /// </summary>
        private void mtxtPrecoMedio_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao controle = (TextBoxPadrao)sender;
                ProvedorErro.SetError(controle, string.Empty);

                try
                {
                    // Hands over the text unparsed, so reading it is left to
                    // AtribuirValorPrecoMedioMantido. A ValorInvalidoExcecao from it becomes a
                    // translated error icon.
                    this._valorMobiliarioMantidoTesourariaGerenciador.AtribuirValorPrecoMedioMantido(controle.Text);
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(controle, ex.Message);
                }
            }
        }

        /// <summary>
        /// Método que dispara a mudança nos controles de com máscara para data
        /// de aquisição
        /// </summary>
        private void mtxtDataDeliberacao_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                MaskedTextBoxData controle = (MaskedTextBoxData)sender;
                ProvedorErro.SetError(controle, string.Empty);

                try
                {
                    // The control's own check runs first; if it throws, the manager never receives
                    // the text.
                    controle.Validar(true, false);
                    _valorMobiliarioMantidoTesourariaGerenciador.AtribuirDataAquisicaoMantido(controle.Text);
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(controle, ex.Message);
                }
            }
        }

        /// <summary>
        /// Método que dispara a mudança nos controles para o percentual de relação
        /// com as ações em circulação
        /// </summary>
        private void mtxtPorcentagemRelacaoAcoesCirculacao_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao controle = (TextBoxPadrao)sender;
                ProvedorErro.SetError(controle, string.Empty);

                try
                {
                    // Like the preço médio, the percentage reaches the manager as unparsed text.
                    _valorMobiliarioMantidoTesourariaGerenciador.AtribuirPercentualRelacao(controle.Text);
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(controle, ex.Message);
                }
            }
        }
        #endregion

        /// <summary>
        /// Método que exibe o formulário(alerta "Ao entrar na tela o usuario é alertado que a tela esta somente para
        /// consulta caso o documento já tenha sido protocolado.")
        /// </summary>
        private void FormularioValoresMobiliariosMantidosTesourariaNovo_Shown(object sender, EventArgs e)
        {
            // Loads the first row again now that Load has finished. _estaCarregando is still true
            // at this point, so the description Leave handler called from the combo handlers does
            // nothing.
            CarregarCampos();
            this.gdvValorMobiliarioMantidoTesouraria.EstaCarregando = false;
            // Ends the initial-load state raised in Load, here for the document manager and, three
            // lines below, for the form.
            this._documentoGerenciador.CarregamentoInicial = false;
            this.ProvedorErro.SetError(this.cboValorMobiliario, string.Empty);
            _houveAlteracao = false;
            _estaCarregando = false;
            // CarregarCampos enables especie and classe, so for a document with a delivery
            // protocol they are disabled again here.
            if (!string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                this.cboEspecieAcao.Enabled = false;
                this.cboClasseAcao.Enabled = false;

            }
        }

        #endregion

        #region GridViewCustomizado

        /// <summary>
        /// Método que trata os dados que são excluídos do grid 
        /// </summary>
        private void gdvValorMobiliarioMantidoTesouraria_BotaoExcluirClick(object sender, EventArgs e)
        {
            // Asks the manager to remove its selected item, then aligns the manager's selection
            // with whatever row the grid now reports. Deleting counts as a change for
            // btnSalvar_Click.
            this._valorMobiliarioMantidoTesourariaGerenciador.ExcluirItem();
            _linhaSelecionada = -1;
            this._valorMobiliarioMantidoTesourariaGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            _linhaSelecionada = this.gdvValorMobiliarioMantidoTesouraria.LinhaSelecionada;
            this._valorMobiliarioMantidoTesourariaGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            _houveAlteracao = true;

            // With no row left selected, the fields are reset exactly as the Incluir button does;
            // otherwise that row is loaded into them.
            if (this.gdvValorMobiliarioMantidoTesouraria.LinhaSelecionada == -1)
            {
                _linhaSelecionada = -1;
                gdvValorMobiliarioMantidoTesouraria_BotaoIncluirClick(this.gdvValorMobiliarioMantidoTesouraria, EventArgs.Empty);
            }
            else
            {
                _linhaSelecionada = this.gdvValorMobiliarioMantidoTesouraria.LinhaSelecionada;
                CarregarCampos();
            }
        }

        /// <summary>
        /// Método que trata os dados que são adicionados ao grid 
        /// </summary>
        private void gdvValorMobiliarioMantidoTesouraria_BotaoIncluirClick(object sender, EventArgs e)
        {
            // Remembers the row being left, so the row-selected handler can restore it if the grid
            // reports no selection. A second Incluir in a row keeps the row remembered by the
            // first, since _linhaSelecionada is already -1.
            if (_linhaSelecionada != -1)
                _linhaSelecionadaAntesIncluir = _linhaSelecionada;

            _linhaSelecionada = -1;
            this._valorMobiliarioMantidoTesourariaGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            // Each combo goes to -1 before going to 0 below, because SelectedIndexChanged fires
            // only on an actual change. Moving to 0 then always runs the handlers, which push the
            // blank code 0 to the manager and rebuild the especie and classe lists. The error
            // icons are cleared in between, because the -1 step can raise them.
            this.cboValorMobiliario.SelectedIndex = -1;
            this.cboEspecieAcao.SelectedIndex = -1;
            this.cboClasseAcao.SelectedIndex = -1;
            this.cboFatorCotacao.SelectedIndex = -1;
            ProvedorErro.SetError(this.cboValorMobiliario, string.Empty);
            ProvedorErro.SetError(this.cboEspecieAcao, string.Empty);
            ProvedorErro.SetError(this.cboClasseAcao, string.Empty);
            ProvedorErro.SetError(this.cboFatorCotacao, string.Empty);
            ProvedorErro.SetError(this.txtDescricao, string.Empty);

            this.cboValorMobiliario.SelectedIndex = 0;
            this.cboEspecieAcao.SelectedIndex = 0;
            // Especie and classe stay disabled until a valor mobiliario is picked.
            this.cboEspecieAcao.Enabled = false;
            this.cboClasseAcao.SelectedItem = -1;
            this.cboClasseAcao.Enabled = false;
            // Text fields are cleared directly and their Leave handlers do not run here. The
            // manager receives these values only when the user leaves each field.
            this.txtDescricao.Text = "";
            this.mtxtQuantidade.Text = "";
            this.mtxtDataDeliberacao.Text = "";
            this.mtxtPorcentagemRelacaoAcoesCirculacao.Text = "";
            this.mtxtPrecoMedio.Text = "";
            // Index 0 of the fator list is the last fator the manager returned, since
            // PopulaComboFatorCotacao reverses the list.
            this.cboFatorCotacao.SelectedIndex = 0;


            this.ProvedorErro.SetError(this.cboValorMobiliario, string.Empty);
        }

        /// <summary>
        /// Método que trata os dados que são atualizados no grid 
        /// </summary>
        private void gdvValorMobiliarioMantidoTesouraria_BotaoSalvarClick(object sender, EventArgs e)
        {
            this.cboFatorCotacao_SelectedIndexChanged(cboFatorCotacao, EventArgs.Empty); //Codigo adicionado para que o FatorCotacao seja acessado pelo gerenciador - O LeaveDestes campos não aciona quando ainda esta com o foco no campo e a flag de Atualizacao ja esta como true, cotudo somente neste ponto esta indo para o gerenciador

            // The row is written only if the manager accepts it; _houveAlteracao is set either
            // way.
            if (ValidarDadosSalvar())
            {
                IncluirGrid();
            }

            _houveAlteracao = true;

        }

        /// <summary>
        /// Método que valida os dados do salvar
        /// </summary>
        private bool ValidarDadosSalvar()
        {
            // The grid's row being edited takes precedence over its selected row. When neither is
            // set, _linhaSelecionada keeps its value, for example -1 after Incluir, and that value
            // is what the manager validates against.
            if ((this.gdvValorMobiliarioMantidoTesouraria.LinhaAlteracao > -1) ||
                (this.gdvValorMobiliarioMantidoTesouraria.LinhaSelecionada > -1))
            {
                if (this.gdvValorMobiliarioMantidoTesouraria.LinhaAlteracao > -1)
                {
                    _linhaSelecionada = this.gdvValorMobiliarioMantidoTesouraria.LinhaAlteracao;
                }
                else
                {
                    _linhaSelecionada = this.gdvValorMobiliarioMantidoTesouraria.LinhaSelecionada;
                }
            }

            bool retorno = _valorMobiliarioMantidoTesourariaGerenciador.ValidarDadosSalvar(_linhaSelecionada);

            if (retorno != true)
            {
                // Any false result from the manager is reported with the REGISTRO_DUPLICADO
                // literal.
                ExibirMensagens.Erro(this.MdiParent, "ERRO", LiteralTraduzida("REGISTRO_DUPLICADO").DescricaoLiteral, new Exception());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Método que atualiza os dados da grid
        /// </summary>
        private void PopularEntidade()
        {
        }

        /// <summary>
        /// Método que inclui os dados na grid.
        /// </summary>
        private void IncluirGrid()
        {
            // Builds a mirror row from the controls' current state. It then either overwrites the
            // grid row being edited or selected, or appends a new one. Finally it tells the
            // manager to store its filled entity at that index and selects the row in the grid.
            EntidadeEspelhoValoresMobiliariosMantidosEmTesouraria item = new EntidadeEspelhoValoresMobiliariosMantidosEmTesouraria();

            //ClasseAcao  
            item.ValorMobiliarioMantidoTesourariaEntidade = new ValorMobiliarioMantidoTesouraria();
            DetalheDominio detalheSelecionado = (DetalheDominio)this.cboClasseAcao.SelectedItem;
            if (detalheSelecionado != null)
            {
                item.ClasseAcao = detalheSelecionado.DescricaoOpcaoDominio;
                item.ValorMobiliarioMantidoTesourariaEntidade.CodClasseAcao = detalheSelecionado.Dominio.CodigoOpcao;
            }

            // The date is stored exactly as typed in the masked box.
            item.DataAquisicao = this.mtxtDataDeliberacao.Text;
            item.Descricao = this.txtDescricao.Text;

            //EspecieAcao            
            detalheSelecionado = (DetalheDominio)this.cboEspecieAcao.SelectedItem;
            if (detalheSelecionado != null)
            {
                item.EspecieAcao = detalheSelecionado.DescricaoOpcaoDominio;
                item.ValorMobiliarioMantidoTesourariaEntidade.CodEspecieAcao = detalheSelecionado.Dominio.CodigoOpcao;
            }
            // Convert.ToDecimal reads the current culture: "1.234,5" under pt-BR becomes 1234.5
            // and shows as "1.234,50". Text that cannot be read, such as empty text, is shown
            // as typed.
            decimal precoMedio;
            item.PrecoMedio = decimal.TryParse(this.mtxtPrecoMedio.Text, out precoMedio) ? precoMedio.ToString("#,##0.00") : this.mtxtPrecoMedio.Text;

            //FatorCotacao
            detalheSelecionado = (DetalheDominio)this.cboFatorCotacao.SelectedItem;
            if (detalheSelecionado != null)
            {
                item.CodFatorCotacao = detalheSelecionado.Dominio.CodigoOpcao;
                item.DescFatorCotacao = detalheSelecionado.DescricaoOpcaoDominio;
            }
            // Unlike the quantity Leave handler, nothing here catches a parse failure. An empty or
            // unreadable quantity throws out of IncluirGrid after validation, before the list or
            // the manager is updated. A valid "1.500" under pt-BR is stored as "1.500".
            item.Quantidade = long.Parse(this.mtxtQuantidade.Text, NumberStyles.Integer | NumberStyles.AllowThousands).ToString("#,##0");
            item.RelacaoAcoesCirculacao = this.mtxtPorcentagemRelacaoAcoesCirculacao.Text;

            //ValorMobiliario
            detalheSelecionado = (DetalheDominio)this.cboValorMobiliario.SelectedItem;
            if (detalheSelecionado != null)
            {
                item.ValorMobiliario = detalheSelecionado.DescricaoOpcaoDominio;
            }

            // The entity built above is replaced by the manager's filled entity. The codes that
            // CarregarCampos later reads from this row are therefore the ones the combo handlers
            // pushed to the manager.
            item.ValorMobiliarioMantidoTesourariaEntidade = _valorMobiliarioMantidoTesourariaGerenciador.RetornarEntidadePreenchida();

            // Picks the row the same way as ValidarDadosSalvar. Example: with three rows and none
            // edited or selected, the item is appended and _linhaSelecionada becomes 3.
            if ((this.gdvValorMobiliarioMantidoTesouraria.LinhaAlteracao > -1) ||
                (this.gdvValorMobiliarioMantidoTesouraria.LinhaSelecionada > -1))
            {
                if (this.gdvValorMobiliarioMantidoTesouraria.LinhaAlteracao > -1)
                {
                    _linhaSelecionada = this.gdvValorMobiliarioMantidoTesouraria.LinhaAlteracao;
                }
                else
                {
                    _linhaSelecionada = this.gdvValorMobiliarioMantidoTesouraria.LinhaSelecionada;
                }

                // The replacement is skipped on an empty list, but _linhaSelecionada still goes to
                // the manager below.
                if (_entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList.Count > 0)
                {
                    _entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList[_linhaSelecionada] = item;

                }
            }
            else
            {
                _entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList.Add(item);
                _linhaSelecionada = (_entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList.Count - 1);
            }

            // Tells the manager which index now holds its entity, and then the grid selects that
            // row.
            _valorMobiliarioMantidoTesourariaGerenciador.AtualizarLista(_linhaSelecionada);
            gdvValorMobiliarioMantidoTesouraria.SelecionarItem(_linhaSelecionada);
        }

        #endregion

        #region cboValorMobiliario

        /// <summary>
        /// Método que atribui à entidade correspondente o item selecionado no combo.
        /// </summary>
        private void cboValorMobiliario_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on selection change and on Leave, both wired in the designer, and is also
            // called directly by CarregarCampos. It rebuilds the especie list for the chosen code,
            // sets the description box and pushes the code to the manager. When the especie list
            // holds only its blank entry, it disables especie and classe. A null selection, as at
            // index -1, does nothing.
            ComboBoxPadrao controle = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(controle, string.Empty);

            try
            {
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio = (DetalheDominio)controle.SelectedItem;
                if (detalheDominio != null)
                {
                    if (gdvValorMobiliarioMantidoTesouraria.EstaCarregando)
                    {
                        PopulaComboEspecieAcao(detalheDominio.Dominio.CodigoOpcao);
                        if (detalheDominio != null && detalheDominio.Dominio.CodigoOpcao == 1) //Valor Mobiliário 1 - Ações
                        {
                            // For code 1 the description is emptied and locked. The direct
                            // txtDescricao_Leave call then pushes the empty text to the manager,
                            // unless _estaCarregando is set.
                            this.txtDescricao.Text = string.Empty;
                            this.txtDescricao.Enabled = false;
                            txtDescricao_Leave(txtDescricao, null);
                        }
                        else
                        {
                            this.txtDescricao.Enabled = true;
                            txtDescricao_Leave(txtDescricao, null);
                        }
                    }
                    else
                    {
                        PopulaComboEspecieAcao(detalheDominio.Dominio.CodigoOpcao);
                        if (detalheDominio != null && detalheDominio.Dominio.CodigoOpcao == 1) //Valor Mobiliário 1 - Ações
                        {
                            this.txtDescricao.Text = string.Empty;
                            this.txtDescricao.Enabled = false;
                            txtDescricao_Leave(txtDescricao, null);
                        }
                        else
                        {
                            this.txtDescricao.Enabled = true;
                            txtDescricao_Leave(txtDescricao, null);
                        }
                    }
                    _valorMobiliarioMantidoTesourariaGerenciador.AtribuirCodValorMobiliario(
                        detalheDominio.Dominio.CodigoOpcao);
                    // A count of 1 means only the blank entry is present, so there is no especie
                    // or classe to choose.
                    if (cboEspecieAcao.Items.Count == 1)
                    {
                        this.cboEspecieAcao.Enabled = false;
                        this.cboClasseAcao.Enabled = false;
                    }

                    ProvedorErro.SetError(this.cboEspecieAcao, string.Empty);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, ex.Message);
            }
        }

        #endregion

        #region cboEspecieAcao

        /// <summary>
        /// Método que atribui à entidade correspondente o item selecionado no combo.
        /// </summary>
        private void cboEspecieAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the classe list for the chosen especie, pushes the especie code to the
            // manager and clears the classe error icon. Like the valor mobiliario handler, it also
            // runs on Leave and is called directly by CarregarCampos.
            ComboBoxPadrao controle = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(controle, string.Empty);

            try
            {
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio = (DetalheDominio)controle.SelectedItem;
                if (detalheDominio != null)
                {
                    if (gdvValorMobiliarioMantidoTesouraria.EstaCarregando)
                    {
                        PopulaComboClasseAcao(detalheDominio.Dominio.CodigoOpcao);
                    }
                    PopulaComboClasseAcao(detalheDominio.Dominio.CodigoOpcao);
                    _valorMobiliarioMantidoTesourariaGerenciador.AtribuirCodEspecieAcao(
                        detalheDominio.Dominio.CodigoOpcao);
                    if (cboClasseAcao.Items.Count == 1) //Quando nenhum item foi selecionado, é adicionado um 
                    {
                        //linha vazia, causando a necessidade de desabilitar o controle para o usuário não selecionar
                        //nada de errado.
                        this.cboClasseAcao.Enabled = false;
                    }

                    ProvedorErro.SetError(this.cboClasseAcao, string.Empty);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, ex.Message);
            }
        }

        #endregion

        #region cboClasseAcao

        /// <summary>
        /// Método que atribui à entidade correspondente o item selecionado no combo.
        /// </summary>
        private void cboClasseAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection sends code 0, so clearing the combo also clears the classe held
            // by the manager.
            ComboBoxPadrao controle = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(controle, string.Empty);

            try
            {
                DetalheDominio detalheDominio = new DetalheDominio();
                if (controle.SelectedItem != null)
                {
                    detalheDominio = (DetalheDominio)controle.SelectedItem;
                    _valorMobiliarioMantidoTesourariaGerenciador.AtribuirCodClasseAcao(
                    detalheDominio.Dominio.CodigoOpcao);
                }
                else
                {
                    _valorMobiliarioMantidoTesourariaGerenciador.AtribuirCodClasseAcao(0);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, ex.Message);
            }
        }

        #endregion

        #region cboFatorCotacao
        /// <summary>
        /// Evento cboFatorCotacao_SelectedIndexChanged.
        /// </summary>
        private void cboFatorCotacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao controle = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(controle, string.Empty);

            try
            {
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio = (DetalheDominio)controle.SelectedItem;
                // With nothing selected, reading Dominio from the null item throws. The general
                // catch turns that into an error icon instead of letting the exception escape the
                // event.
                _valorMobiliarioMantidoTesourariaGerenciador.AtribuirCodigoFatorCotacao(detalheDominio.Dominio.CodigoOpcao);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, ex.Message);
            }
        }

        /// <summary>
        /// Repeats the selection handler's push when focus leaves the combo, so the manager holds
        /// the shown fator even if no selection change was raised.
        /// </summary>
        private void cboFatorCotacao_Leave(object sender, EventArgs e)
        {
            ComboBoxPadrao controle = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(controle, string.Empty);
            try
            {
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio = (DetalheDominio)controle.SelectedItem;
                _valorMobiliarioMantidoTesourariaGerenciador.AtribuirCodigoFatorCotacao(detalheDominio.Dominio.CodigoOpcao);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, ex.Message);
            }
        }


        /// <summary>
        /// Pushes the fator again only when an item is shown and its code differs from the one the
        /// manager holds. The two codes are compared through their ToString forms.
        /// </summary>
        private void cboFatorCotacao_Validated(object sender, EventArgs e)
        {
            ComboBox controle = (ComboBox)sender;
            if (controle.SelectedIndex > -1 && !string.IsNullOrEmpty(controle.Text))
            {
                if (((DetalheDominio)controle.SelectedItem).Dominio.CodigoOpcao.ToString() != _valorMobiliarioMantidoTesourariaGerenciador.RetornarCodigoFatorCotacao().ToString())
                {
                    cboFatorCotacao_SelectedIndexChanged(sender, e);
                }
            }

        }
        #endregion

        /// <summary>
        /// Replaces the designer's placeholder captions with literals for this document type and
        /// version. Each control's Tag names its field, and Funcoes.RetornarTagCampo combines it
        /// with the document type code and the group and quadro orders held by FormularioMdi to
        /// form the key that RetornarResource looks up. The short literal becomes the text and the
        /// full literal the tooltip.
        /// </summary>
        private void ConfiguraControles()
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo titulos = null;
            int codigoDocumento = 0;
            int numeroVersaoLiteral = 0;
            int numeroVersaoGrupoQuadroCampo = 0;
            codigoDocumento = _documento.CodigoTipoDocumento;
            numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
            ListarResources(codigoDocumento, numeroVersaoLiteral,
                numeroVersaoGrupoQuadroCampo);
            ////Classe Ação
            titulos = new TituloGrupoQuadroCampo();
            // Tag.ToString() throws if a Tag is null, so every control handled here needs a Tag
            // set in the designer. The two red scale labels are not handled here.
            titulos = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblClasseAcao.Tag.ToString()));

            lblClasseAcao.Text = titulos.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblClasseAcao, titulos.TituloLiteral.DescricaoCompletaLiteral);

            ////Data Deliberacao
            titulos = new TituloGrupoQuadroCampo();
            titulos = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblDataDeliberacao.Tag.ToString()));

            lblDataDeliberacao.Text = titulos.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataDeliberacao, titulos.TituloLiteral.DescricaoCompletaLiteral);

            ////Especie Açao
            titulos = new TituloGrupoQuadroCampo();
            titulos = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblEspecieAcao.Tag.ToString()));

            lblEspecieAcao.Text = titulos.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblEspecieAcao, titulos.TituloLiteral.DescricaoCompletaLiteral);


            ////Quantidade
            titulos = new TituloGrupoQuadroCampo();
            titulos = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblQuantidade.Tag.ToString()));
            lblQuantidade.Text = titulos.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidade, titulos.TituloLiteral.DescricaoCompletaLiteral);



            ////Valor de Mobiliario
            titulos = new TituloGrupoQuadroCampo();
            titulos = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblValorMobiliario.Tag.ToString()));
            lblValorMobiliario.Text = titulos.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblValorMobiliario, titulos.TituloLiteral.DescricaoCompletaLiteral);

            ////Preco Medio
            titulos = new TituloGrupoQuadroCampo();
            titulos = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblPrecoMedio.Tag.ToString()));
            lblPrecoMedio.Text = titulos.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPrecoMedio, titulos.TituloLiteral.DescricaoCompletaLiteral);

            ////Fator Cotação
            titulos = new TituloGrupoQuadroCampo();
            titulos = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblFatorCotacao.Tag.ToString()));
            lblFatorCotacao.Text = titulos.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblFatorCotacao, titulos.TituloLiteral.DescricaoCompletaLiteral);

            ////Descrição
            titulos = new TituloGrupoQuadroCampo();
            titulos = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblDescricao.Tag.ToString()));
            lblDescricao.Text = titulos.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricao, titulos.TituloLiteral.DescricaoCompletaLiteral);

            ////Relaçao Ações em Circulação
            titulos = new TituloGrupoQuadroCampo();
            titulos = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblRelacaoAcoesCirculacao.Tag.ToString()));
            lblRelacaoAcoesCirculacao.Text = titulos.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblRelacaoAcoesCirculacao, titulos.TituloLiteral.DescricaoCompletaLiteral);

            ////Salvar
            titulos = new TituloGrupoQuadroCampo();
            titulos = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                this.btnSalvar.Tag.ToString()));
            btnSalvar.Text = titulos.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(btnSalvar, titulos.TituloLiteral.DescricaoCompletaLiteral);

            ////Valor Mobiliario Group Box
            titulos = new TituloGrupoQuadroCampo();
            titulos = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                grpValorMobiliario.Tag.ToString()));
            grpValorMobiliario.Text = titulos.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(grpValorMobiliario, titulos.TituloLiteral.DescricaoCompletaLiteral);

            // The quantity scale label takes its text from EscalaQuantidade for this document
            // number, not from a tag lookup.
            this.lblEscalaQuantidade.Text = this.EscalaQuantidade(_documento.NumeroSequencialDocumento);
        }

        private void lblQuantidade_Click(object sender, EventArgs e)
        {

        }

        #region Gridview Stuff

        /// <summary>
        /// Loads a newly selected grid row into the fields. _estaCarregando stays raised for the
        /// whole handler. The Leave handlers that fire as focus moves, and those called from
        /// CarregarCampos, therefore do not write the loaded values back.
        /// </summary>
        private void gdvValorMobiliarioMantidoTesouraria_DataGridRowSelected(object sender,
            DataGridViewRowStateChangedEventArgs e)
        {
            _estaCarregando = true;
            if (_linhaSelecionada != this.gdvValorMobiliarioMantidoTesouraria.LinhaSelecionada)
            {
                this._valorMobiliarioMantidoTesourariaGerenciador.AtribuirLinhaSelecionada(
                    gdvValorMobiliarioMantidoTesouraria.LinhaSelecionada);
                // When the grid reports no selection, as after its Incluir button, the row
                // remembered by BotaoIncluirClick is reselected and loaded.
                if (this.gdvValorMobiliarioMantidoTesouraria.LinhaSelecionada == -1)
                {
                    this.gdvValorMobiliarioMantidoTesouraria.SelecionarItem(_linhaSelecionadaAntesIncluir);
                    _linhaSelecionada = _linhaSelecionadaAntesIncluir;
                }
                else
                {
                    _linhaSelecionada = this.gdvValorMobiliarioMantidoTesouraria.LinhaSelecionada;
                }

                this.CarregarCampos();
                // Reapplied here because CarregarCampos enables the especie and classe combos.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
            _estaCarregando = false;
        }
        #endregion

    }
    #endregion
}
