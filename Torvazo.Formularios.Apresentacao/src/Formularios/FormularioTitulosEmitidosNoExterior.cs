/*
 * Lets the user edit a document's list of securities issued abroad, as a WinForms MDI child. On
 * Load it builds a Documento from the parent window's selected document and creates a
 * TitulosEmitidosNoExteriorGerenciador for it. It then fills four option combos, translates the
 * labels and copies the manager's stored items into a BindingList of
 * EntidadeEspelhoTitulosEmitidos that feeds the grid. Each field and combo event pushes its value
 * into the manager and copies the manager's HouveAlteracao into the form. The grid's include,
 * delete and save buttons and its row selection move _linhaSelecionada, pass it to the manager and
 * refill the fields from the mirror list. Leave handlers do nothing until Shown clears
 * _estaCarregando, but the combo SelectedIndexChanged handlers also run while the form is loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Representa um formulário onde os itens relevantes dos títulos emitidos 
    /// no exterior podem ser preenchidos.
    /// </summary>
    public partial class FormularioTitulosEmitidosNoExterior : FormularioBase, IFormulario
    {
        #region Campos
        //BindingList que irá alimentar o DataSource do DataGridView.
        private BindingList<EntidadeEspelhoTitulosEmitidos> _entidadeEspelhoTitulosEmitidosNoExteriorList = new BindingList<EntidadeEspelhoTitulosEmitidos>();
        //Variável que representa o documento
        private Documento _documento;
        //Variável que representa o gerenciador do formulário.
        private TitulosEmitidosNoExteriorGerenciador _TitulosEmitidosNoExteriorGerenciador;
        //Variável que representa se o usuário alterou alguma informação do formulário.
        private bool _houveAlteracao = false;
        /// <summary>
        /// Set to true at the start of Load and cleared only in the Shown handler. While it is
        /// true, every text Leave handler returns without touching the manager, so focus changes
        /// during loading are not recorded as user edits.
        /// </summary>
        private bool _estaCarregando;
        /// <summary>
        /// Index into _entidadeEspelhoTitulosEmitidosNoExteriorList of the row whose values fill
        /// the fields. The value -1 means no row is selected and the fields describe a new item.
        /// Every change to it is passed on through AtribuirLinhaSelecionada.
        /// </summary>
        private int _linhaSelecionada = -1;
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor padrã.
        /// </summary>
        public FormularioTitulosEmitidosNoExterior()
        {
            // Only builds the controls. Data loading waits for the Load handler, because
            // PopulaObjetos reads MdiParent, and that must already be a FormularioMdi.
            InitializeComponent();
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Runs the loading steps in a fixed order. Each step needs the one before it: the document
        /// and manager come first, then the combo lists, then the translated label texts, then the
        /// grid (whose column headers are read from those labels), and last the field values of the
        /// first row.
        /// </summary>
        private void FormularioTitulosEmitidosNoExterior_Load(object sender, EventArgs e)
        {
            // Both the grid's flag and the form's own flag stay on until the Shown handler, so
            // edits fired while controls are being filled are ignored.
            gdvOutrosTitulosEmitidos.EstaCarregando = true;
            _estaCarregando = true;
            // Must run first, because every later step reads _documento or
            // _TitulosEmitidosNoExteriorGerenciador, and both are created here.
            PopulaObjetos();
            PopulaComboConversibilidade();
            PopulaComboPossibilidadeResgate();
            PopulaComboRestricaoCirculacao();
            // Runs after the other three combos. When this combo ends up holding only its blank
            // entry, it disables every control, which overrides the Enabled = true that the
            // earlier combo methods set.
            PopulaComboValoresMobiliarios();
            // Replaces the designer's placeholder label texts with translated resources.
            // CarregarGrid, on the next line, copies those label texts into the column headers, so
            // this call must stay before it.
            ConfiguraControles();
            CarregarGrid();

            // Opens on the first stored item when there is one. With an empty list the form starts
            // in new-item mode (-1), and CarregarCampos then clears the fields.
            if (_entidadeEspelhoTitulosEmitidosNoExteriorList.Count > 0)
            {
                _linhaSelecionada = 0;
            }
            else
            {
                _linhaSelecionada = -1;
            }

            // The manager is told the row before CarregarCampos. Selecting items in the combos
            // there fires their SelectedIndexChanged handlers, which push codes into the manager.
            _TitulosEmitidosNoExteriorGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            CarregarCampos();

            // Runs after CarregarCampos, which can re-enable dependent text boxes through the
            // combo handlers. It is given the delivery protocol read in PopulaObjetos.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);

            // Setting DataSource and selecting items fires the combo SelectedIndexChanged handlers
            // during loading. Any error those handlers left on the four combos is cleared here so
            // the form opens without error marks.
            this.ProvedorErro.SetError(this.cboConversibilidade, "");
            this.ProvedorErro.SetError(this.cboPossibilidadeResgate, "");
            this.ProvedorErro.SetError(this.cboRestricaoCirculacao, "");
            this.ProvedorErro.SetError(this.cboTitulosEmitidos, "");
        }

        /// <summary>
        /// Fills the mirror list with one EntidadeEspelhoTitulosEmitidos per item that the manager
        /// lists for this document's sequence number. It then binds the list to the grid and sets
        /// column headers, visibility flags and the alignment of two columns. Each mirror entry
        /// holds display strings plus the source entity.
        /// </summary>
        private void CarregarGrid()
        {
            foreach (TitulosEmitidosExterior Titulos in _TitulosEmitidosNoExteriorGerenciador.Listar(_documento.NumeroSequencialDocumento))
            {
                EntidadeEspelhoTitulosEmitidos Titulo = new EntidadeEspelhoTitulosEmitidos();

                Titulo.CondicaoConversibilidadeEfeitosCapitalSocial = ConfiguraCampoTextoGrid(Titulos.DescricaoCondicaoConversibilidade);
                Titulo.CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios = ConfiguraCampoTextoGrid(Titulos.CondicoesAlteracaoDireitosAssegurados);
                // Stored codes are shown as their domain descriptions. For example, a
                // Conversibilidade code of 2 becomes the DescricaoOpcaoDominio of the option whose
                // CodigoOpcao is 2, or "" when no option has that code.
                Titulo.Conversibilidade = RetornarDescricaoDetalheDominio(Titulos.Conversibilidade, _TitulosEmitidosNoExteriorGerenciador.ListarConversibilidade());
                // DateTime.MinValue stands for an unset date and is shown as an empty cell. Any
                // other date is written with ToShortDateString in the current culture.
                Titulo.DataEmissao = Titulos.DateEmissao == DateTime.MinValue ? string.Empty : Titulos.DateEmissao.ToShortDateString();
                Titulo.DataVencimento = Titulos.DateVencimento == DateTime.MinValue ? string.Empty : Titulos.DateVencimento.ToShortDateString();
                Titulo.DescricaoRestricao = ConfiguraCampoTextoGrid(Titulos.DescricaoRestricaoCirculacao);
                Titulo.DescricaoValorMobiliario = ConfiguraCampoTextoGrid(Titulos.DescricaoValor);
                Titulo.HipoteseResgateCalculoValorResgate = ConfiguraCampoTextoGrid(Titulos.DescricaoHipoteseResgateCalculo);
                Titulo.IdentificacaoCaracteristicasValoresMobiliariosDivida = ConfiguraCampoTextoGrid(Titulos.IdentificacaoCaracteristicasValores);
                Titulo.OutrasCaracteristicasRelevantes = ConfiguraCampoTextoGrid(Titulos.OutrasCaracteristicasRelevantes);
                Titulo.PossibilidadeResgate = RetornarDescricaoDetalheDominio(Titulos.PossibilidadeResgate, _TitulosEmitidosNoExteriorGerenciador.ListarPossibilidadeResgate());
                // Numbers are turned into strings with ToString and then passed to
                // FormatarMilharesCampoNumerico. The mirror therefore holds formatted text, which
                // CarregarCampos later copies back into the input boxes.
                Titulo.Quantidade = Funcoes.FormatarMilharesCampoNumerico(Titulos.QuantidadeValor.ToString());
                Titulo.RestricaoCirculacao = RetornarDescricaoDetalheDominio(Titulos.RestricaoCirculacao, _TitulosEmitidosNoExteriorGerenciador.ListarRestricaoCirculacao());
                Titulo.Valor = Funcoes.FormatarMilharesCampoNumerico(Titulos.ValorMobiliario.ToString());
                // Uses ListaTodosValoresMobiliario, not the list behind cboTitulosEmitidos. The
                // combo drops the option with code 1, but an item stored with that code still gets
                // its description in the grid.
                Titulo.ValorMobiliario = RetornarDescricaoDetalheDominio(Titulos.CodTipoValorMobiliarioEmitido, _TitulosEmitidosNoExteriorGerenciador.ListaTodosValoresMobiliario());
                // Keeps the source entity on the mirror entry. CarregarCampos reads its raw codes
                // to select the combo items, because the mirror only holds descriptions.
                Titulo.TitulosEmitidosNoExteriorEntidade = Titulos;
                Titulo.SaldoDevedorEmAberto = Funcoes.FormatarMilharesCampoNumerico(Titulos.ValorSaldoDevedor.ToString());
                _entidadeEspelhoTitulosEmitidosNoExteriorList.Add(Titulo);
            }

            //por um dataSource no grid
            this.gdvOutrosTitulosEmitidos.DataGridDataSource = this._entidadeEspelhoTitulosEmitidosNoExteriorList;

            //Configurando o nome das colunas.
            Dictionary<string, bool> listaPropriedadesInvisiveis = new Dictionary<string, bool>();
            // Two maps keyed by mirror property name. The first gives each property a bool flag
            // for AjustarVisibilidadeColunas. The second gives a header text for NomearColunas,
            // and only the properties flagged true get one.
            Dictionary<string, string> nomeBaseDados = new Dictionary<string, string>();

            // The long-text properties are flagged false here. Each has a "_Grid" counterpart
            // below that is flagged true and gets a header.
            listaPropriedadesInvisiveis.Add("CondicaoConversibilidadeEfeitosCapitalSocial", false);
            listaPropriedadesInvisiveis.Add("CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios", false);
            listaPropriedadesInvisiveis.Add("DescricaoRestricao", false);
            listaPropriedadesInvisiveis.Add("DescricaoValorMobiliario", false);
            listaPropriedadesInvisiveis.Add("HipoteseResgateCalculoValorResgate", false);
            listaPropriedadesInvisiveis.Add("IdentificacaoCaracteristicasValoresMobiliariosDivida", false);
            listaPropriedadesInvisiveis.Add("OutrasCaracteristicasRelevantes", false);

            // Header texts come from the labels' current Text, which ConfiguraControles has
            // already replaced with translated resources. If this ran first, the headers would
            // show the designer placeholders.
            listaPropriedadesInvisiveis.Add("CondicaoConversibilidadeEfeitosCapitalSocial_Grid", true);
            nomeBaseDados.Add("CondicaoConversibilidadeEfeitosCapitalSocial_Grid", this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text);

            listaPropriedadesInvisiveis.Add("CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios_Grid", true);
            nomeBaseDados.Add("CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios_Grid", this.lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos.Text);

            listaPropriedadesInvisiveis.Add("Conversibilidade", true);
            nomeBaseDados.Add("Conversibilidade", this.lblConversibilidade.Text);

            listaPropriedadesInvisiveis.Add("DataEmissao", true);
            nomeBaseDados.Add("DataEmissao", this.lblDataEmissao.Text);

            listaPropriedadesInvisiveis.Add("DataVencimento", true);
            nomeBaseDados.Add("DataVencimento", this.lblDataVencimento.Text);

            listaPropriedadesInvisiveis.Add("DescricaoRestricao_Grid", true);
            nomeBaseDados.Add("DescricaoRestricao_Grid", this.lblDescricaoRestricao.Text);

            listaPropriedadesInvisiveis.Add("DescricaoValorMobiliario_Grid", true);
            nomeBaseDados.Add("DescricaoValorMobiliario_Grid", this.lblDescricaoTitulosEmitidos.Text);

            listaPropriedadesInvisiveis.Add("HipoteseResgateCalculoValorResgate_Grid", true);
            nomeBaseDados.Add("HipoteseResgateCalculoValorResgate_Grid", this.lblHipoteseResgateCalculoValorResgate.Text);

            listaPropriedadesInvisiveis.Add("IdentificacaoCaracteristicasValoresMobiliariosDivida_Grid", true);
            nomeBaseDados.Add("IdentificacaoCaracteristicasValoresMobiliariosDivida_Grid", this.lblIdentificacaoCaracteristicasTitulosEmitidosDivida.Text);

            listaPropriedadesInvisiveis.Add("OutrasCaracteristicasRelevantes_Grid", true);
            nomeBaseDados.Add("OutrasCaracteristicasRelevantes_Grid", this.lblOutrasCaracteristicasRelevantes.Text);

            listaPropriedadesInvisiveis.Add("PossibilidadeResgate", true);
            nomeBaseDados.Add("PossibilidadeResgate", this.lblPossibilidadeResgate.Text);

            listaPropriedadesInvisiveis.Add("Quantidade", true);
            nomeBaseDados.Add("Quantidade", this.lblQuantidade.Text);

            listaPropriedadesInvisiveis.Add("RestricaoCirculacao", true);
            nomeBaseDados.Add("RestricaoCirculacao", this.lblRestricaoCirculacao.Text);

            listaPropriedadesInvisiveis.Add("Valor", true);
            nomeBaseDados.Add("Valor", this.lblValor.Text);

            listaPropriedadesInvisiveis.Add("ValorMobiliario", true);
            nomeBaseDados.Add("ValorMobiliario", this.lblValorTitulosEmitidos.Text);

            // The dictionaries accept any key. An entry whose name matches no column simply has
            // nothing to hide or name.
            listaPropriedadesInvisiveis.Add("OutrosValoresMobiliariosEmitidosEntidade", false);

            listaPropriedadesInvisiveis.Add("SaldoDevedorEmAberto", true);
            nomeBaseDados.Add("SaldoDevedorEmAberto", this.lblSaldoDevedor.Text);

            // The loop starts at index 4, and only indices 4 and 5 pass the test, so at most those
            // two columns are right-aligned. With five columns, only column 4 is changed. With
            // four or fewer, the loop does not run.
            for (int i = 4; i < this.gdvOutrosTitulosEmitidos.DataGridView.Columns.Count; i++)
            {
                if (i == 4 || i == 5)
                {
                    this.gdvOutrosTitulosEmitidos.DataGridView.Columns[i].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                }
            }
            // Headers are set first, then visibility, both from the dictionaries built above.
            this.gdvOutrosTitulosEmitidos.NomearColunas(nomeBaseDados);
            this.gdvOutrosTitulosEmitidos.AjustarVisibilidadeColunas(listaPropriedadesInvisiveis);

        }
        /// <summary>
        /// Linear search for the first option whose Dominio.CodigoOpcao equals cod. It returns that
        /// option's DescricaoOpcaoDominio. With an empty list or no match it returns "".
        /// </summary>
        private string RetornarDescricaoDetalheDominio(int cod, IList<DetalheDominio> lista)
        {
            foreach (DetalheDominio valor in lista)
            {
                if (valor.Dominio.CodigoOpcao == cod)
                {
                    return valor.DescricaoOpcaoDominio;
                }
            }
            // No match gives an empty grid cell rather than an exception.
            return "";



        }
        /// <summary>
        /// Returns its argument unchanged. Every long-text mirror field goes through it, in
        /// CarregarGrid and in IncluirItemGrid.
        /// </summary>
        private string ConfiguraCampoTextoGrid(string texto)
        {
            return texto;

        }

        #region Popula ComboTipoValorMobiliario
        /// <summary>
        /// Método responsável pelo preenchimento do combo.
        /// </summary>
        private void PopulaComboValoresMobiliarios()
        {
            try
            {
                // Builds the data source for cboTitulosEmitidos. It puts a blank option with code
                // 0 first, then the manager's ListarValorMobiliario options, minus the option with
                // code 1.
                List<DetalheDominio> listaValorMobiliario = new List<DetalheDominio>();
                DetalheDominio valorMobiliario = new DetalheDominio();

                // The blank first entry lets the combo show no choice. Its code 0 is what the
                // SelectedIndexChanged handler passes to the manager when it is selected.
                valorMobiliario.DescricaoOpcaoDominio = string.Empty;
                valorMobiliario.Dominio.CodigoOpcao = 0;
                listaValorMobiliario.Add(valorMobiliario);

                listaValorMobiliario.AddRange(_TitulosEmitidosNoExteriorGerenciador.ListarValorMobiliario());
                Predicate<DetalheDominio> predicate = delegate(DetalheDominio element)
                {
                    return element.Dominio.CodigoOpcao == 1;
                };


                // Find returns the first element with code 1, or null when there is none.
                // List<T>.Remove(null) then removes nothing and returns false. Only the first
                // match is removed.
                listaValorMobiliario.Remove(listaValorMobiliario.Find(predicate));
                // Assigning DataSource selects the first entry and can fire
                // cboValorMobiliario_SelectedIndexChanged, so the manager receives the blank
                // entry's code 0 during load.
                this.cboTitulosEmitidos.DataSource = listaValorMobiliario;
                this.cboTitulosEmitidos.DisplayMember = "DescricaoOpcaoDominio";
                // Overrides the designer's Enabled = false, so the combo becomes usable only after
                // its list has been filled.
                this.cboTitulosEmitidos.Enabled = true;

                // A count of 1 means only the blank entry is left, so there is nothing to choose.
                // The message is shown only while the document has no delivery protocol. The
                // controls are disabled in both cases.
                if (listaValorMobiliario.Count <= 1)
                {
                    if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
                    {
                        ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida("RELACIONAR_DOCUMENTO_CADASTRAL_PREENCHER_DADOS_GERAIS").DescricaoLiteral);
                    }

                    DesabilitarCampos();
                }
            }
            catch (Exception)
            {

                // Rethrows unchanged, so a failure while filling the combo reaches the Load
                // handler with its original stack.
                throw;
            }

        }
        #endregion

        #region DesabilitarCamposDocumentoEntregue
        /// <summary>
        /// When _documento.ProtocoloEntrega is non-empty, every top-level control is disabled, the
        /// grid and the save button included. With a null or empty protocol, nothing changes.
        /// </summary>
        private void DesabilitarCamposDocumentoEntregue()
        {

            if (!string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                foreach (Control aux in this.Controls)
                {
                    aux.Enabled = false;
                }
            }
        }
        #endregion

        #region Desabilitar Campos
        /// <summary>
        /// Método para desabilitar os campos do form.
        /// </summary>
        private void DesabilitarCampos()
        {
            // Disables every top-level control except the grid. The grid stays enabled, and
            // DesabilitarBotoes(true) is called on it instead.
            foreach (Control aux in this.Controls)
            {
                // The is test picks out the grid by type. Any other GridViewCustomizado placed
                // directly on the form would get the same treatment.
                if (aux is GridViewCustomizado)
                {
                    ((GridViewCustomizado)aux).DesabilitarBotoes(true);
                }
                else
                    aux.Enabled = false;
            }

        }
        #endregion

        #region Popula ComboRestricaoCirculacao
        /// <summary>
        /// Método responsável pelo preenchimento do combo.
        /// </summary>
        private void PopulaComboRestricaoCirculacao()
        {
            try
            {
                // Same shape as the other combo fillers: a blank option with code 0, then the
                // manager's ListarRestricaoCirculacao options. Assigning DataSource can fire
                // cboRestricaoCirculacao_SelectedIndexChanged, which disables
                // txtDescricaoRestricao unless the selected code is 1.
                List<DetalheDominio> listaRestricaoCirculacao = new List<DetalheDominio>();
                DetalheDominio restricaoCirculacao = new DetalheDominio();

                restricaoCirculacao.DescricaoOpcaoDominio = string.Empty;
                restricaoCirculacao.Dominio.CodigoOpcao = 0;
                listaRestricaoCirculacao.Add(restricaoCirculacao);

                listaRestricaoCirculacao.AddRange(_TitulosEmitidosNoExteriorGerenciador.ListarRestricaoCirculacao());

                this.cboRestricaoCirculacao.DataSource = listaRestricaoCirculacao;
                this.cboRestricaoCirculacao.DisplayMember = "DescricaoOpcaoDominio";
                this.cboRestricaoCirculacao.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Popula ComboConversibilidade
        /// <summary>
        /// Método responsável pelo preenchimento do combo.
        /// </summary>
        private void PopulaComboConversibilidade()
        {
            // Blank option with code 0 first, then ListarConversibilidade. The same manager list
            // is read again in CarregarGrid to turn stored codes into descriptions.
            try
            {
                List<DetalheDominio> listaConversibilidade = new List<DetalheDominio>();
                DetalheDominio conversibilidade = new DetalheDominio();

                conversibilidade.DescricaoOpcaoDominio = string.Empty;
                conversibilidade.Dominio.CodigoOpcao = 0;
                listaConversibilidade.Add(conversibilidade);

                listaConversibilidade.AddRange(_TitulosEmitidosNoExteriorGerenciador.ListarConversibilidade());

                this.cboConversibilidade.DataSource = listaConversibilidade;
                this.cboConversibilidade.DisplayMember = "DescricaoOpcaoDominio";
                this.cboConversibilidade.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Popula ComboPossibilidadeResgate
        /// <summary>
        /// Método responsável pelo preenchimento do combo.
        /// </summary>
        private void PopulaComboPossibilidadeResgate()
        {
            // Blank option with code 0 first, then ListarPossibilidadeResgate. Unlike
            // cboTitulosEmitidos, no option is removed.
            try
            {
                List<DetalheDominio> listaPossibilidadeResgate = new List<DetalheDominio>();
                DetalheDominio possibilidadeResgate = new DetalheDominio();

                possibilidadeResgate.DescricaoOpcaoDominio = string.Empty;
                possibilidadeResgate.Dominio.CodigoOpcao = 0;
                listaPossibilidadeResgate.Add(possibilidadeResgate);

                listaPossibilidadeResgate.AddRange(_TitulosEmitidosNoExteriorGerenciador.ListarPossibilidadeResgate());

                this.cboPossibilidadeResgate.DataSource = listaPossibilidadeResgate;
                this.cboPossibilidadeResgate.DisplayMember = "DescricaoOpcaoDominio";
                this.cboPossibilidadeResgate.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region PopulaObjetos
        /// <summary>
        /// Método responsável por instanciar os objetos da página
        /// </summary>
        private void PopulaObjetos()
        {
            //Popula o objeto documento.
            _documento = new Documento();
            // Casts MdiParent to FormularioMdi. The form must be opened as a child of that window
            // with a selected document, or this line throws.
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;

            // The DocumentoGerenciador supplies the document type, literal version, group version
            // and delivery protocol. All four are set on _documento before the form's manager is
            // built from it. ConfiguraControles and the disabling logic read these fields later.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
            //Instancia o gerenciador deste formulário.
            _TitulosEmitidosNoExteriorGerenciador = new TitulosEmitidosNoExteriorGerenciador(_documento);
        }
        #endregion

        #region cboValorMobiliario_SelectedIndexChanged
        /// <summary>
        /// Pushes the chosen security type's code into the manager and mirrors its HouveAlteracao.
        /// It is not guarded by _estaCarregando, so it also runs when DataSource is set or
        /// CarregarCampos selects an item.
        /// </summary>
        private void cboValorMobiliario_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cboAuxiliar = (ComboBoxPadrao)sender;
            // Clears the combo's previous error before validating again, so only a failure from
            // this run stays visible.
            ProvedorErro.SetError(cboAuxiliar, string.Empty);

            try
            {
                DetalheDominio dominio = new DetalheDominio();
                dominio = (DetalheDominio)cboAuxiliar.SelectedItem;

                // SelectedItem is null when SelectedIndex is -1, for example after CarregarCampos
                // clears the fields. A fresh DetalheDominio is used instead, and its option code
                // is what the manager receives.
                if (dominio == null)
                {
                    dominio = new DetalheDominio();
                }

                _TitulosEmitidosNoExteriorGerenciador.AtribuirCodTipoValorMobiliarioEmitido(dominio.Dominio.CodigoOpcao);
                // The form's flag is copied from the manager after every assignment instead of
                // being set to true. It therefore reflects whatever the manager decided about the
                // new value.
                _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
            }
            catch (ValorInvalidoExcecao vex)
            {
                // A ValorInvalidoExcecao carries a literal key in Message, which is translated
                // before display. Any other exception shows its raw message.
                ProvedorErro.SetError(cboAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboAuxiliar, ex.Message);
            }
        }
        #endregion

        #region cboRestricaoCirculacao_SelectedIndexChanged
        /// <summary>
        /// Sends the restriction code to the manager and keeps txtDescricaoRestricao in step with
        /// it. Code 1 enables the description box. Any other code, including a null selection,
        /// empties it and disables it.
        /// </summary>
        private void cboRestricaoCirculacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cboAuxiliar = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cboAuxiliar, string.Empty);

            try
            {
                DetalheDominio dominio = new DetalheDominio();
                dominio = (DetalheDominio)cboAuxiliar.SelectedItem;

                if (dominio == null)
                {
                    dominio = new DetalheDominio();
                }

                _TitulosEmitidosNoExteriorGerenciador.AtribuirRestricaoCirculacao(dominio.Dominio.CodigoOpcao);
                _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;

                // Only code 1 allows a restriction description. For example, choosing code 2
                // clears the text that was typed for code 1.
                if (dominio.Dominio.CodigoOpcao == 1)
                    this.txtDescricaoRestricao.Enabled = true;
                else
                {
                    this.txtDescricaoRestricao.Text = string.Empty;
                    this.txtDescricaoRestricao.Enabled = false;
                    // The emptied text is also sent to the manager directly. The box's Leave
                    // handler would not run while the box is disabled, or while the form is
                    // loading.
                    _TitulosEmitidosNoExteriorGerenciador.AtribuirDescricaoRestricaoCirculacao(this.txtDescricaoRestricao.Text);
                }
            }
            catch (ValorInvalidoExcecao vex)
            {
                ProvedorErro.SetError(cboAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboAuxiliar, ex.Message);
            }
        }
        #endregion

        #region cboConversibilidade_SelectedIndexChanged
        /// <summary>
        /// Same pattern as the restriction combo, applied to conversibility and the text box for
        /// its conditions and effects on capital. Code 1 enables that box; any other code empties
        /// it, disables it and sends the empty text to the manager.
        /// </summary>
        private void cboConversibilidade_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cboAuxiliar = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cboAuxiliar, string.Empty);

            try
            {
                DetalheDominio dominio = new DetalheDominio();
                dominio = (DetalheDominio)cboAuxiliar.SelectedItem;

                if (dominio == null)
                {
                    dominio = new DetalheDominio();
                }

                _TitulosEmitidosNoExteriorGerenciador.AtribuirConversibilidade(dominio.Dominio.CodigoOpcao);
                _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;

                if (dominio.Dominio.CodigoOpcao == 1)
                    this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Enabled = true;
                else
                {
                    this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text = string.Empty;
                    this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Enabled = false;
                    _TitulosEmitidosNoExteriorGerenciador.AtribuirDescricaoCondicaoConversibilidade(this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text);
                }
            }
            catch (ValorInvalidoExcecao vex)
            {
                ProvedorErro.SetError(cboAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboAuxiliar, ex.Message);
            }
        }
        #endregion

        #region cboPossibilidadeResgate_SelectedIndexChanged
        /// <summary>
        /// Same pattern for the redemption option: code 1 enables the redemption text box. Any
        /// other code empties it, disables it and passes the empty text to
        /// AtribuirDescricaoHipoteseResgateCalculo.
        /// </summary>
        private void cboPossibilidadeResgate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cboAuxiliar = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cboAuxiliar, string.Empty);

            try
            {
                DetalheDominio dominio = new DetalheDominio();
                dominio = (DetalheDominio)cboAuxiliar.SelectedItem;

                if (dominio == null)
                {
                    dominio = new DetalheDominio();
                }

                _TitulosEmitidosNoExteriorGerenciador.AtribuirPossibilidadeResgate(dominio.Dominio.CodigoOpcao);
                _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;

                if (dominio.Dominio.CodigoOpcao == 1)
                    this.txtHipoteseResgateCalculoValorResgate.Enabled = true;
                else
                {
                    this.txtHipoteseResgateCalculoValorResgate.Text = string.Empty;
                    this.txtHipoteseResgateCalculoValorResgate.Enabled = false;
                    _TitulosEmitidosNoExteriorGerenciador.AtribuirDescricaoHipoteseResgateCalculo(this.txtHipoteseResgateCalculoValorResgate.Text);
                }
            }
            catch (ValorInvalidoExcecao vex)
            {
                ProvedorErro.SetError(cboAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboAuxiliar, ex.Message);
            }
        }
        #endregion

        #region txtDescricaoValores_Leave
        /// <summary>
        /// Sends the description typed in txtDescricaoTitulosEmitidos to the manager when the box
        /// loses focus, except while the form is loading.
        /// </summary>
        private void txtDescricaoValores_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {


                TextBoxPadrao txtAuxiliar = (TextBoxPadrao)sender;
                ProvedorErro.SetError(txtAuxiliar, string.Empty);

                try
                {
                    _TitulosEmitidosNoExteriorGerenciador.AtribuirDescricaoValor(txtAuxiliar.Text);
                    _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao vex)
                {
                    ProvedorErro.SetError(txtAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txtAuxiliar, ex.Message);
                }
            }
        }
        #endregion

        #region mtxtDataEmissao_Leave
        /// <summary>
        /// Validates the emission date and sends it to the manager. A ValorInvalidoExcecao, from
        /// either call, empties the box and shows the translated message. Any other exception keeps
        /// the text and shows its raw message.
        /// </summary>
        private void mtxtDataEmissao_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {

                MaskedTextBoxData mtxtAuxiliar = (MaskedTextBoxData)sender;
                ProvedorErro.SetError(mtxtAuxiliar, string.Empty);

                try
                {
                    // Validation comes before the manager call, so a value rejected here never
                    // reaches AtribuirDateEmissao.
                    mtxtAuxiliar.Validar(false, false);
                    _TitulosEmitidosNoExteriorGerenciador.AtribuirDateEmissao(mtxtAuxiliar.Text);
                    _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ivex)
                {
                    // Clearing the box means the rejected date stays visible only in the error
                    // text.
                    mtxtAuxiliar.Text = string.Empty;
                    ProvedorErro.SetError(mtxtAuxiliar, LiteralTraduzida(ivex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(mtxtAuxiliar, ex.Message);
                }
            }
        }
        #endregion

        #region mtxtDataVencimento_Leave
        /// <summary>
        /// Sends the maturity date text straight to the manager, without the Validar step used for
        /// the emission date. The text is cleared only for exceptions other than
        /// ValorInvalidoExcecao.
        /// </summary>
        private void mtxtDataVencimento_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {

                MaskedTextBoxData mtxtAuxiliar = (MaskedTextBoxData)sender;
                ProvedorErro.SetError(mtxtAuxiliar, string.Empty);

                try
                {
                    _TitulosEmitidosNoExteriorGerenciador.AtribuirDateVencimento(mtxtAuxiliar.Text);
                    _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ivex)
                {
                    ProvedorErro.SetError(mtxtAuxiliar, LiteralTraduzida(ivex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    // Only this branch empties the box. After a ValorInvalidoExcecao the rejected
                    // text stays in place next to the error mark.
                    mtxtAuxiliar.Text = string.Empty;
                    ProvedorErro.SetError(mtxtAuxiliar, ex.Message);
                }
            }
        }
        #endregion

        #region mtxtQuantidade_Leave
        /// <summary>
        /// Sends the quantity text to the manager as typed. Blank text is passed on as is, unlike
        /// the two value boxes, which replace blank text with "0,00".
        /// </summary>
        private void mtxtQuantidade_Leave(object sender, EventArgs e)
        {

            if (!_estaCarregando)
            {

                TextBoxNumerico mtxtAuxiliar = (TextBoxNumerico)sender;
                ProvedorErro.SetError(mtxtAuxiliar, string.Empty);

                try
                {
                    _TitulosEmitidosNoExteriorGerenciador.AtribuirQuantidadeValor(mtxtAuxiliar.Text);
                    _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao vex)
                {
                    ProvedorErro.SetError(mtxtAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(mtxtAuxiliar, ex.Message);
                }
            }
        }
        #endregion

        #region mtxtValor_Leave
        /// <summary>
        /// Sends the security value to the manager on Leave, once the form has finished loading.
        /// </summary>
        private void mtxtValor_Leave(object sender, EventArgs e)
        {


            if (!_estaCarregando)
            {
                TextBoxValor txtAuxiliar = (TextBoxValor)sender;
                ProvedorErro.SetError(txtAuxiliar, string.Empty);

                try
                {
                    // Blank input is replaced with "0,00" before the manager call, so the manager
                    // never receives an empty value. The comma is the decimal separator, which
                    // matches the two decimal places set on the control.
                    if (string.IsNullOrEmpty(txtAuxiliar.Text))
                        txtAuxiliar.Text = "0,00";

                    _TitulosEmitidosNoExteriorGerenciador.AtribuirValorMobiliario(txtAuxiliar.Text);
                    _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao vex)
                {
                    ProvedorErro.SetError(txtAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txtAuxiliar, ex.Message);
                }
            }
        }
        #endregion

        #region txtSaldoDevedorEmAberto_Leave
        /// <summary>
        /// Same rule as the value box: an empty debt balance becomes "0,00" in the box, and then
        /// goes to AtribuirSaldoDevedorEmAberto.
        /// </summary>
        private void txtSaldoDevedorEmAberto_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxValor txtAuxiliar = (TextBoxValor)sender;
                ProvedorErro.SetError(txtAuxiliar, string.Empty);

                try
                {
                    if (string.IsNullOrEmpty(txtAuxiliar.Text))
                        txtAuxiliar.Text = "0,00";

                    _TitulosEmitidosNoExteriorGerenciador.AtribuirSaldoDevedorEmAberto(txtAuxiliar.Text);
                    _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao vex)
                {
                    ProvedorErro.SetError(txtAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txtAuxiliar, ex.Message);
                }
            }
        }
        #endregion



        #region cboRestricaoCirculacao_Leave
        /// <summary>
        /// Sends the restriction code to the manager again when the combo loses focus. Unlike the
        /// other Leave handlers, it runs during loading as well. With no selection, SelectedItem is
        /// null and reading Dominio throws; the general catch shows that exception's message on the
        /// combo.
        /// </summary>
        private void cboRestricaoCirculacao_Leave(object sender, EventArgs e)
        {
            ComboBoxPadrao cboAuxiliar = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cboAuxiliar, string.Empty);

            try
            {
                DetalheDominio dominio = new DetalheDominio();
                // No null fallback is applied here, unlike in
                // cboRestricaoCirculacao_SelectedIndexChanged.
                dominio = (DetalheDominio)cboAuxiliar.SelectedItem;

                _TitulosEmitidosNoExteriorGerenciador.AtribuirRestricaoCirculacao(dominio.Dominio.CodigoOpcao);
                _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
            }
            catch (ValorInvalidoExcecao vex)
            {
                ProvedorErro.SetError(cboAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboAuxiliar, ex.Message);
            }
        }

        #endregion
        #region txtDescricaoRestricao_Leave

        /// <summary>
        /// Sends the restriction description to the manager. The box is enabled only while the
        /// restriction code is 1, so this runs only in that state.
        /// </summary>
        private void txtDescricaoRestricao_Leave(object sender, EventArgs e)
        {

            if (!_estaCarregando)
            {

                TextBoxPadrao txtAuxiliar = (TextBoxPadrao)sender;
                ProvedorErro.SetError(txtAuxiliar, string.Empty);

                try
                {
                    _TitulosEmitidosNoExteriorGerenciador.AtribuirDescricaoRestricaoCirculacao(txtAuxiliar.Text);
                    _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao vex)
                {
                    ProvedorErro.SetError(txtAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txtAuxiliar, ex.Message);
                }
            }
        }
        #endregion

        #region txtCondicaoConversibilidadeEfeitosSobreCapitalSocial_Leave
        /// <summary>
        /// Sends the conversibility conditions text to the manager. Editing is possible only while
        /// cboConversibilidade holds code 1.
        /// </summary>
        private void txtCondicaoConversibilidadeEfeitosSobreCapitalSocial_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao txtAuxiliar = (TextBoxPadrao)sender;
                ProvedorErro.SetError(txtAuxiliar, string.Empty);

                try
                {
                    _TitulosEmitidosNoExteriorGerenciador.AtribuirDescricaoCondicaoConversibilidade(txtAuxiliar.Text);
                    _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao vex)
                {
                    ProvedorErro.SetError(txtAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txtAuxiliar, ex.Message);
                }
            }
        }
        #endregion

        #region txtHipoteseResgateCalculoValorResgate_Leave
        /// <summary>
        /// Sends the redemption hypothesis and value calculation text to the manager. Editing is
        /// possible only while the redemption combo holds code 1.
        /// </summary>
        private void txtHipoteseResgateCalculoValorResgate_Leave(object sender, EventArgs e)
        {

            if (!_estaCarregando)
            {

                TextBoxPadrao txtAuxiliar = (TextBoxPadrao)sender;
                ProvedorErro.SetError(txtAuxiliar, string.Empty);

                try
                {
                    _TitulosEmitidosNoExteriorGerenciador.AtribuirDescricaoHipoteseResgateCalculo(txtAuxiliar.Text);
                    _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao vex)
                {
                    ProvedorErro.SetError(txtAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txtAuxiliar, ex.Message);
                }
            }
        }
        #endregion

        #region txtIdentificacaoCaracteristicasValoresMobiliariosDivida_Leave
        /// <summary>
        /// Sends the debt-security characteristics text to
        /// AtribuirIdentificacaoCaracteristicasValores on Leave. There is no dependency on any
        /// combo.
        /// </summary>
        private void txtIdentificacaoCaracteristicasValoresMobiliariosDivida_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao txtAuxiliar = (TextBoxPadrao)sender;
                ProvedorErro.SetError(txtAuxiliar, string.Empty);

                try
                {
                    _TitulosEmitidosNoExteriorGerenciador.AtribuirIdentificacaoCaracteristicasValores(txtAuxiliar.Text);
                    _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao vex)
                {
                    ProvedorErro.SetError(txtAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txtAuxiliar, ex.Message);
                }
            }
        }
        #endregion

        #region txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios_Leave
        /// <summary>
        /// Sends the text about changing the rights given by the securities to the manager. Errors
        /// are reported on the box itself.
        /// </summary>
        private void txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao txtAuxiliar = (TextBoxPadrao)sender;
                ProvedorErro.SetError(txtAuxiliar, string.Empty);

                try
                {
                    _TitulosEmitidosNoExteriorGerenciador.AtribuirCondicoesAlteracaoDireitosAssegurados(txtAuxiliar.Text);
                    _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao vex)
                {
                    ProvedorErro.SetError(txtAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txtAuxiliar, ex.Message);
                }
            }
        }

        #region txtOutrasCaracteristicasRelevantes_Leave
        /// <summary>
        /// Sends the free text for other relevant characteristics to the manager, under the same
        /// loading guard and error handling as the other text boxes.
        /// </summary>
        private void txtOutrasCaracteristicasRelevantes_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao txtAuxiliar = (TextBoxPadrao)sender;
                ProvedorErro.SetError(txtAuxiliar, string.Empty);

                try
                {
                    _TitulosEmitidosNoExteriorGerenciador.AtribuirOutrasCaracteristicasRelevantes(txtAuxiliar.Text);
                    _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao vex)
                {
                    ProvedorErro.SetError(txtAuxiliar, LiteralTraduzida(vex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txtAuxiliar, ex.Message);
                }
            }
        }
        #endregion

        #endregion

        #region Eventos do Grid
        /// <summary>
        /// Deletes through the manager's ExcluirItem. The mirror list is not changed in this
        /// method. The new selection is then read back from the grid, the fields are refilled, and
        /// the row is passed to the manager.
        /// </summary>
        private void gdvOutrosTitulosEmitidos_BotaoExcluirClick(object sender, EventArgs e)
        {
            _TitulosEmitidosNoExteriorGerenciador.ExcluirItem();
            // Reads the grid's own LinhaSelecionada, since the grid decides which row is current
            // after the delete.
            _linhaSelecionada = gdvOutrosTitulosEmitidos.LinhaSelecionada;
            CarregarCampos();
            _houveAlteracao = _TitulosEmitidosNoExteriorGerenciador.HouveAlteracao;
            _TitulosEmitidosNoExteriorGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
        }

        /// <summary>
        /// Switches to new-item mode: -1 goes to the manager, and CarregarCampos empties every
        /// field and resets the combos.
        /// </summary>
        private void gdvOutrosTitulosEmitidos_BotaoIncluirClick(object sender, EventArgs e)
        {
            _linhaSelecionada = -1;
            _TitulosEmitidosNoExteriorGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            CarregarCampos();
        }

        /// <summary>
        /// Commits the item being edited through IncluirItem, mirrors it in the list, and then
        /// selects the last row. With a list of 3 items, selection moves to index 2 whether the
        /// item was new or an edit of row 0.
        /// </summary>
        private void gdvOutrosTitulosEmitidos_BotaoSalvarClick(object sender, EventArgs e)
        {
            _TitulosEmitidosNoExteriorGerenciador.IncluirItem();
            IncluirItemGrid();

            if (_entidadeEspelhoTitulosEmitidosNoExteriorList.Count > 0)
            {
                // The selection moves only when the list is non-empty. Otherwise _linhaSelecionada
                // keeps its value.
                _linhaSelecionada = _entidadeEspelhoTitulosEmitidosNoExteriorList.Count - 1;
            }

            _TitulosEmitidosNoExteriorGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            gdvOutrosTitulosEmitidos.SelecionarItem(_linhaSelecionada);
        }

        #endregion

        /// <summary>
        /// Builds a mirror entry from the manager's RetornarEntidadePreenchida, using the same
        /// conversions as CarregarGrid. It appends the entry in new-item mode (-1) and otherwise
        /// replaces the entry at _linhaSelecionada.
        /// </summary>
        private void IncluirItemGrid()
        {
            EntidadeEspelhoTitulosEmitidos Titulo = new EntidadeEspelhoTitulosEmitidos();
            TitulosEmitidosExterior Titulos = new TitulosEmitidosExterior();

            // The entity returned by the manager replaces the freshly built one, so the values
            // come from the manager and not from the controls.
            Titulos = _TitulosEmitidosNoExteriorGerenciador.RetornarEntidadePreenchida();

            Titulo.CondicaoConversibilidadeEfeitosCapitalSocial = ConfiguraCampoTextoGrid(Titulos.DescricaoCondicaoConversibilidade);
            Titulo.CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios = ConfiguraCampoTextoGrid(Titulos.CondicoesAlteracaoDireitosAssegurados);
            Titulo.Conversibilidade = RetornarDescricaoDetalheDominio(Titulos.Conversibilidade, _TitulosEmitidosNoExteriorGerenciador.ListarConversibilidade());
            // The chained assignment briefly gives DataVencimento the emission date. The next line
            // then sets DataVencimento from DateVencimento, so each date ends up with its own
            // value.
            Titulo.DataEmissao = Titulo.DataVencimento = Titulos.DateEmissao == DateTime.MinValue ? string.Empty : Titulos.DateEmissao.ToShortDateString();
            Titulo.DataVencimento = Titulos.DateVencimento == DateTime.MinValue ? string.Empty : Titulos.DateVencimento.ToShortDateString();
            Titulo.DescricaoRestricao = ConfiguraCampoTextoGrid(Titulos.DescricaoRestricaoCirculacao);
            Titulo.DescricaoValorMobiliario = ConfiguraCampoTextoGrid(Titulos.DescricaoValor);
            Titulo.HipoteseResgateCalculoValorResgate = ConfiguraCampoTextoGrid(Titulos.DescricaoHipoteseResgateCalculo);
            Titulo.IdentificacaoCaracteristicasValoresMobiliariosDivida = ConfiguraCampoTextoGrid(Titulos.IdentificacaoCaracteristicasValores);
            Titulo.OutrasCaracteristicasRelevantes = ConfiguraCampoTextoGrid(Titulos.OutrasCaracteristicasRelevantes);
            Titulo.PossibilidadeResgate = RetornarDescricaoDetalheDominio(Titulos.PossibilidadeResgate, _TitulosEmitidosNoExteriorGerenciador.ListarPossibilidadeResgate());
            Titulo.Quantidade = Funcoes.FormatarMilharesCampoNumerico(Titulos.QuantidadeValor.ToString());
            Titulo.RestricaoCirculacao = RetornarDescricaoDetalheDominio(Titulos.RestricaoCirculacao, _TitulosEmitidosNoExteriorGerenciador.ListarRestricaoCirculacao());
            Titulo.Valor = Funcoes.FormatarMilharesCampoNumerico(Titulos.ValorMobiliario.ToString());
            Titulo.ValorMobiliario = RetornarDescricaoDetalheDominio(Titulos.CodTipoValorMobiliarioEmitido, _TitulosEmitidosNoExteriorGerenciador.ListaTodosValoresMobiliario());
            Titulo.TitulosEmitidosNoExteriorEntidade = Titulos;
            Titulo.SaldoDevedorEmAberto = Funcoes.FormatarMilharesCampoNumerico(Titulos.ValorSaldoDevedor.ToString());

            // Replacing through the BindingList indexer raises a ListChanged event, so the grid
            // updates the edited row without being rebound.
            if (_linhaSelecionada == -1)
                _entidadeEspelhoTitulosEmitidosNoExteriorList.Add(Titulo);
            else
                _entidadeEspelhoTitulosEmitidosNoExteriorList[_linhaSelecionada] = Titulo;
        }

        /// <summary>
        /// Copies the selected mirror entry into the input controls, or clears them in new-item
        /// mode. With an empty list and a row other than -1, it leaves every control as it is.
        /// </summary>
        private void CarregarCampos()
        {
            // The count check guards the indexer below only for an empty list. A _linhaSelecionada
            // at or beyond Count would still throw.
            if (_entidadeEspelhoTitulosEmitidosNoExteriorList.Count > 0 && _linhaSelecionada != -1)
            {
                EntidadeEspelhoTitulosEmitidos Titulo = new EntidadeEspelhoTitulosEmitidos();

                // The entry is read from the BindingList, so the values shown are the formatted
                // strings the grid displays.
                Titulo = _entidadeEspelhoTitulosEmitidosNoExteriorList[this._linhaSelecionada];

                //Enviando os dados para os campos
                this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text = Titulo.CondicaoConversibilidadeEfeitosCapitalSocial;
                this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Text = Titulo.CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios;
                this.txtDescricaoRestricao.Text = Titulo.DescricaoRestricao;
                this.txtDescricaoTitulosEmitidos.Text = Titulo.DescricaoValorMobiliario;
                this.txtHipoteseResgateCalculoValorResgate.Text = Titulo.HipoteseResgateCalculoValorResgate;
                this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.Text = Titulo.IdentificacaoCaracteristicasValoresMobiliariosDivida;
                this.txtOutrasCaracteristicasRelevantes.Text = Titulo.OutrasCaracteristicasRelevantes;
                this.mtxtDataEmissao.Text = ConfiguraData(Titulo.DataEmissao);
                this.mtxtDataVencimento.Text = ConfiguraData(Titulo.DataVencimento);
                // The mirror quantity is already formatted. It goes through
                // FormatarMilharesCampoNumerico once more before being placed in the box.
                this.mtxtQuantidade.Text = Funcoes.FormatarMilharesCampoNumerico(Titulo.Quantidade);
                this.mtxtValor.Text = Titulo.Valor;
                this.txtSaldoDevedor.Text = Titulo.SaldoDevedorEmAberto;
                // Combos are selected by the entity's raw codes, not by the displayed
                // descriptions. Selecting them can fire the SelectedIndexChanged handlers, which
                // push the codes to the manager and enable or disable the dependent text boxes.
                SelecionarItemCombo(this.cboConversibilidade, Titulo.TitulosEmitidosNoExteriorEntidade.Conversibilidade);
                SelecionarItemCombo(this.cboPossibilidadeResgate, Titulo.TitulosEmitidosNoExteriorEntidade.PossibilidadeResgate);
                SelecionarItemCombo(this.cboRestricaoCirculacao, Titulo.TitulosEmitidosNoExteriorEntidade.RestricaoCirculacao);
                SelecionarItemCombo(this.cboTitulosEmitidos, Titulo.TitulosEmitidosNoExteriorEntidade.CodTipoValorMobiliarioEmitido);
            }
            else if (_linhaSelecionada == -1)
            {
                //Caso o form esteja mostrando apenas os combos 
                this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text = "";
                this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Text = "";
                this.txtDescricaoRestricao.Text = "";
                this.txtDescricaoTitulosEmitidos.Text = "";
                this.txtHipoteseResgateCalculoValorResgate.Text = "";
                this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.Text = "";
                this.txtOutrasCaracteristicasRelevantes.Text = "";
                this.mtxtDataEmissao.Text = "";
                this.mtxtDataVencimento.Text = "";
                this.mtxtQuantidade.Text = "";
                this.mtxtValor.Text = "";
                // Setting SelectedIndex to -1 makes SelectedItem null. If the index changes, the
                // handlers then use their fresh DetalheDominio fallback and disable the three
                // dependent text boxes unless that fallback's code is 1.
                this.cboConversibilidade.SelectedIndex = -1;
                this.cboPossibilidadeResgate.SelectedIndex = -1;
                this.cboRestricaoCirculacao.SelectedIndex = -1;
                this.cboTitulosEmitidos.SelectedIndex = -1;
                // The debt balance resets to "0", not to an empty string like the other boxes.
                this.txtSaldoDevedor.Text = "0";
            }
        }

        /// <summary>
        /// Turns a grid date string into the text used by the masked date boxes. A string that does
        /// not parse gives an empty string; a date that does parse is reformatted with
        /// FormatarMascaraData in Idioma.Cultura.
        /// </summary>
        private string ConfiguraData(string data)
        {
            DateTime dataFormatada;
            // The return value of TryParse is ignored. A failed parse leaves dataFormatada at
            // DateTime.MinValue, which the next test treats as no date, so "" yields "".
            DateTime.TryParse(data, Idioma.Cultura, System.Globalization.DateTimeStyles.AdjustToUniversal, out dataFormatada);

            if (dataFormatada == DateTime.MinValue)
            {
                data = string.Empty;
            }
            else
            {
                // The parsed date is written with Idioma.Cultura and then fitted to the mask by
                // FormatarMascaraData.
                data = Funcoes.FormatarMascaraData(dataFormatada.ToString(Idioma.Cultura), Idioma.Cultura);
            }

            return data;
        }

        /// <summary>
        /// Saves only when HouveAlteracao is true. Otherwise it reports that there is nothing to
        /// save. The MDI status bar is used as a progress indicator.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Reads the property, which returns _houveAlteracao, the flag each handler copies from
            // the manager.
            if (!this.HouveAlteracao)
            {
                ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
            }
            else
            {
                try
                {
                    ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;

                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    // The save runs between the first and second progress steps. An exception
                    // skips the remaining steps and the success message.
                    Salvar();

                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

                    // The flag is reset only after a successful save. After a failure it keeps its
                    // value, so the next click tries again.
                    _houveAlteracao = false;
                }
                catch (Exception ex)
                {
                    // The exception message is looked up as a literal key. The status strip is
                    // restored here as well, so the parent window is not left in its busy state.
                    ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);

                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
            }
        }

        #region ConfiguraControles
        /// <summary>
        /// Loads the translated resources for this document's type and versions, and applies each
        /// one to the label whose Tag identifies its field. The short literal becomes the label
        /// text and the full literal becomes its tooltip.
        /// </summary>
        private void ConfiguraControles()
        {
            GrupoQuadroCampoGerenciador quadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo resource = null;
            int codigoTipoDocumento = 0;
            int numeroVersaoLiteral = 0;
            int numeroVersaoGrupoQuadroCampo = 0;

            codigoTipoDocumento = _documento.CodigoTipoDocumento;
            numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            // Must run before any RetornarResource call below, which looks up the resources listed
            // here for the document type, literal version and group version.
            base.ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);

            // Escalas   
            lblMilUnidades.Text = base.EscalaQuantidade(_documento.NumeroSequencialDocumento);
            // The scale labels are not looked up by Tag. Their texts come from the document's
            // money scale, and both value columns (value and debt balance) show the same scale.
            lblReaisMil.Text = base.EscalaMoeda(_documento.NumeroSequencialDocumento);
            lblReaisMil2.Text = base.EscalaMoeda(_documento.NumeroSequencialDocumento);

            // Labels   
            resource = new TituloGrupoQuadroCampo();
            // The resource key combines the document type, the group and quadro order codes kept
            // on FormularioMdi, and the label's Tag. The Tag is a field number such as "10", set
            // in the designer.
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Tag.ToString()));
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos.Tag.ToString()));
            this.lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblConversibilidade.Tag.ToString()));
            this.lblConversibilidade.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblConversibilidade, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblDataEmissao.Tag.ToString()));
            this.lblDataEmissao.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblDataEmissao, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblDataVencimento.Tag.ToString()));
            this.lblDataVencimento.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblDataVencimento, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblDescricaoRestricao.Tag.ToString()));
            this.lblDescricaoRestricao.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblDescricaoRestricao, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblDescricaoTitulosEmitidos.Tag.ToString()));
            this.lblDescricaoTitulosEmitidos.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblDescricaoTitulosEmitidos, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblHipoteseResgateCalculoValorResgate.Tag.ToString()));
            this.lblHipoteseResgateCalculoValorResgate.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblHipoteseResgateCalculoValorResgate, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblIdentificacaoCaracteristicasTitulosEmitidosDivida.Tag.ToString()));
            this.lblIdentificacaoCaracteristicasTitulosEmitidosDivida.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblIdentificacaoCaracteristicasTitulosEmitidosDivida, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblOutrasCaracteristicasRelevantes.Tag.ToString()));
            this.lblOutrasCaracteristicasRelevantes.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblOutrasCaracteristicasRelevantes, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblPossibilidadeResgate.Tag.ToString()));
            this.lblPossibilidadeResgate.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblPossibilidadeResgate, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblQuantidade.Tag.ToString()));
            this.lblQuantidade.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblQuantidade, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblRestricaoCirculacao.Tag.ToString()));
            this.lblRestricaoCirculacao.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblRestricaoCirculacao, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblValor.Tag.ToString()));
            this.lblValor.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblValor, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblValorTitulosEmitidos.Tag.ToString()));
            this.lblValorTitulosEmitidos.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblValorTitulosEmitidos, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            // The save button is translated the same way as the labels, through its Tag of "16".
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.btnSalvar.Tag.ToString()));
            this.btnSalvar.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.btnSalvar, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = base.RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblSaldoDevedor.Tag.ToString()));
            this.lblSaldoDevedor.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblSaldoDevedor, resource.TituloLiteral.DescricaoCompletaLiteral);
        }
        #endregion

        #region Métodos (outros)
        /// <summary>
        /// Método responsável por salvar os dados do form
        /// </summary>
        public void Salvar()
        {
            // Delegates to the manager. Any exception is rethrown unchanged to btnSalvar_Click,
            // which shows it and restores the status strip.
            try
            {
                _TitulosEmitidosNoExteriorGerenciador.Salvar();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método responsável por excluir os dados do form
        /// </summary>
        public void Excluir()
        {

        }

        /// <summary>
        /// Método responsável por Limpar os dados do form
        /// </summary>
        public void Limpar()
        {

        }

        /// <summary>
        /// Método responsável por Validar os dados do form
        /// </summary>
        public void Validar()
        {

        }
        #endregion
        #endregion

        #region Propriedades
        /// <summary>
        /// Read-only view of _houveAlteracao, which btnSalvar_Click tests before saving. Nothing in
        /// this form sets it to true directly; it mirrors the manager after each edit and is reset
        /// after a successful save.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }
        #endregion

        /// <summary>
        /// Shown fires after Load, when the form is first displayed. Clearing both flags here ends
        /// the loading phase, so Leave events from then on are treated as user edits.
        /// </summary>
        private void FormularioTitulosEmitidosNoExterior_Shown(object sender, EventArgs e)
        {
            _estaCarregando = false;
            gdvOutrosTitulosEmitidos.EstaCarregando = false;
        }

        /// <summary>
        /// Follows the grid's selection: the row is passed to the manager, the fields are refilled
        /// and the delivered-document disabling is applied again.
        /// </summary>
        private void gdvOutrosTitulosEmitidos_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            _linhaSelecionada = this.gdvOutrosTitulosEmitidos.LinhaSelecionada;

            _TitulosEmitidosNoExteriorGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            CarregarCampos();
            // CarregarCampos can re-enable dependent text boxes through the combo handlers, so the
            // delivered-document rule is applied after it on every row change.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }


    }
}
