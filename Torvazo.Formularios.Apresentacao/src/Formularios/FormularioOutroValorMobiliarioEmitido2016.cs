/*
 * Edits the list of other-securities entries of the document selected in the MDI parent. A grid
 * shows one display row per entry, and the controls above it edit the entry the manager holds as
 * selected. On Load the form builds the document and manager, fills the combos, resolves the label
 * texts, builds the grid list from the stored entries and loads the first row, or a blank entry,
 * into the controls. Each Leave or combo handler pushes one field into
 * _OutrosValoresMobiliariosEmitidos2016Gerenciador, copies back its HouveAlteracao flag and
 * reports exceptions through ProvedorErro. The grid buttons move the row index that the form and
 * the manager share, and btnSalvar persists through the manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using System.ComponentModel;
using System.Linq;
using DetalheDominio = Torvazo.Formularios.Entidades.DetalheDominio;
using TituloGrupoQuadroCampo = Torvazo.Formularios.Entidades.TituloGrupoQuadroCampo;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioOutroValorMobiliarioEmitido2016 : FormularioBase, Apresentacao.Interface.IFormulario
    {
        #region Variáveis
        /// <summary>
        /// Document header built by PopulaObjetos from the MDI parent's selected document. A
        /// non-empty ProtocoloEntrega suppresses the empty-list message in
        /// PopulaComboValoresMobiliarios and triggers the parameterless lock-out below.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Holds the entry being edited and the selected index; every field handler writes into it
        /// and reads back HouveAlteracao. It is created last in PopulaObjetos, so nothing may use
        /// it before that call has run.
        /// </summary>
        private OutrosValoresMobiliariosEmitidos2016Gerenciador _OutrosValoresMobiliariosEmitidos2016Gerenciador;
        /// <summary>
        /// Display rows bound to the grid, one per entry, in the same order as the indexes passed
        /// to AtribuirLinhaSelecionada. Being a BindingList, Add and indexed replacement raise
        /// ListChanged, so the bound grid picks up the rows added or replaced by IncluirItemGrid
        /// without rebinding.
        /// </summary>
        private BindingList<EntidadeEspelhoOutrosValoresMobiliariosEmitidos2016> _entidadeEspelhoOutrosValoresMobiliariosEmitidosList = new BindingList<EntidadeEspelhoOutrosValoresMobiliariosEmitidos2016>();
        /// <summary>
        /// True from the start of Load until Shown. While it is set, the text, number and date
        /// Leave handlers skip their work, so focus moves during loading do not push values back
        /// into the manager. The combo SelectedIndexChanged handlers and
        /// cboRestricaoCirculacao_Leave do not consult it.
        /// </summary>
        private bool _estaCarregando;
        /// <summary>
        /// Copy of the manager's HouveAlteracao, refreshed after field assignments and deletions,
        /// and reset to false after a successful save. btnSalvar_Click refuses to save while it is
        /// false.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// Index into the display list of the row being edited, or -1 for a new entry not yet in
        /// the list. For -1, CarregarCampos blanks the controls and IncluirItemGrid appends instead
        /// of replacing.
        /// </summary>
        private int _linhaSelecionada = -1;
        #endregion


        /// <summary>
        /// Builds the designer controls only; all data work waits for Load, where MdiParent is
        /// read.
        /// </summary>
        public FormularioOutroValorMobiliarioEmitido2016()
        {
            InitializeComponent();
        }

        #region Eventos
        /// <summary>
        /// Order matters here. PopulaObjetos creates _documento and the manager used by every later
        /// step. The combos must hold their lists before CarregarCampos selects items in them.
        /// ConfiguraControles must translate the labels before CarregarGrid copies their texts into
        /// the column headers. Both loading flags are raised first.
        /// </summary>
        private void FormularioOutroValorMobiliarioEmitido2016_Load(object sender, EventArgs e)
        {
            // The grid keeps its own loading flag, cleared together with _estaCarregando in the
            // Shown handler.
            gdvOutrosValoresMobiliariosEmitidos.EstaCarregando = true;
            _estaCarregando = true;
            // Must come first: every populate call below reads the manager that this creates, and
            // ConfiguraControles reads _documento.
            PopulaObjetos();
            PopulaComboConversibilidade();
            PopulaComboPossibilidadeResgate();
            PopulaComboRestricaoCirculacao();
            // The security-type combo is filled last among the combos because it can disable the
            // whole form when no type is available, which overrides the Enabled = true set by the
            // other populate methods.
            PopulaComboValoresMobiliarios();
            // Translates the labels whose texts CarregarGrid later copies into the column headers.
            ConfiguraControles();

            // Fiscal-year dates of this same document decide whether the holder-count group
            // applies. Convert.ToInt32 throws OverflowException for a document number above
            // int.MaxValue.
            DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador =
                new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));

            // ListarDatas runs before RetornarDataInicioExSoUltimo reads from the same
            // gerenciador.
            datasExerciciosSociaisGerenciador.ListarDatas();
            

            // Documents whose last fiscal year starts before 2017 hide the holder-count group.
            // This comes before CarregarGrid because that method reads grpNumeroTitulares.Visible
            // to flag the three holder-count columns.
            if (datasExerciciosSociaisGerenciador.RetornarDataInicioExSoUltimo().Year < 2017)
                grpNumeroTitulares.Visible = false;
            else
                grpNumeroTitulares.Visible = true;

            // Builds and binds the display list before any row index is chosen, since the index
            // refers to positions in that list.
            CarregarGrid();
            // Row 0 when there are stored entries, -1 (new entry) when there are none. Example:
            // two stored entries give 0; an empty document gives -1.
            _linhaSelecionada = _entidadeEspelhoOutrosValoresMobiliariosEmitidosList.Count > 0 ? 0 : -1;
            // The manager gets the same index so its selected entry matches what CarregarCampos is
            // about to show.
            _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            CarregarCampos();
            // Runs after CarregarCampos because the combo handlers fired while combos are selected
            // can re-enable description boxes; the delivery protocol is handed over afterwards so
            // whatever it drives is applied last.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            
            // The combo handlers do not check _estaCarregando, so binding and selecting items
            // during Load runs them and can leave error icons. These four calls clear those errors
            // once loading has finished.
            ProvedorErro.SetError(cboConversibilidade, "");
            ProvedorErro.SetError(cboPossibilidadeResgate, "");
            ProvedorErro.SetError(cboRestricaoCirculacao, "");
            ProvedorErro.SetError(cboValorMobiliario, "");
        }

        /// <summary>
        /// Appends one display row per stored entry, binds the list to the grid, then sets column
        /// alignment, headers and per-column flags. It adds to whatever the list already holds, so
        /// a second call would duplicate the rows; only Load calls it.
        /// </summary>
        private void CarregarGrid()
        {
            // Listar receives the document number; each entity it returns becomes one display row,
            // in the order returned.
            foreach (OutrosValoresMobiliariosEmitidos item in _OutrosValoresMobiliariosEmitidos2016Gerenciador.Listar(_documento.NumeroSequencialDocumento))
            {
                EntidadeEspelhoOutrosValoresMobiliariosEmitidos2016 entidadeEspelhoOutrosValoresMobiliariosEmitidos = new EntidadeEspelhoOutrosValoresMobiliariosEmitidos2016();
                // Every text field of the row goes through ConfiguraCampoTextoGrid, which returns
                // it unchanged.
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.CondicaoConversibilidadeEfeitosCapitalSocial = ConfiguraCampoTextoGrid(item.DescricaoCondicaoConversibilidade);
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios = ConfiguraCampoTextoGrid(item.CondicoesAlteracaoDireitosAssegurados);
                // Domain codes become descriptions by scanning the manager's option lists. A code
                // that is not in the list shows as an empty cell.
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.Conversibilidade = RetornarDescricaoDetalheDominio(item.Conversibilidade, _OutrosValoresMobiliariosEmitidos2016Gerenciador.ListarConversibilidade());
                // DateTime.MinValue marks an unset date and becomes an empty cell. Other dates use
                // ToShortDateString, which follows the current thread culture; CarregarCampos
                // later parses them back in Idioma.Cultura through ConfiguraData.
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.DataEmissao = item.DateEmissao == DateTime.MinValue ? String.Empty : item.DateEmissao.ToShortDateString();
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.DataVencimento = item.DateVencimento == DateTime.MinValue ? String.Empty : item.DateVencimento.ToShortDateString();
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.DescricaoRestricao = ConfiguraCampoTextoGrid(item.DescricaoRestricaoCirculacao);
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.DescricaoValorMobiliario = ConfiguraCampoTextoGrid(item.DescricaoValor);
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.HipoteseResgateCalculoValorResgate = ConfiguraCampoTextoGrid(item.DescricaoHipoteseResgateCalculo);
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.IdentificacaoCaracteristicasValoresMobiliariosDivida = ConfiguraCampoTextoGrid(item.IdentificacaoCaracteristicasValores);
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.OutrasCaracteristicasRelevantes = ConfiguraCampoTextoGrid(item.OutrasCaracteristicasRelevantes);
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.PossibilidadeResgate = RetornarDescricaoDetalheDominio(item.PossibilidadeResgate, _OutrosValoresMobiliariosEmitidos2016Gerenciador.ListarPossibilidadeResgate());
                // Numeric values are turned into text with ToString and then passed to
                // Funcoes.FormatarMilharesCampoNumerico before they reach the grid.
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.Quantidade = Funcoes.FormatarMilharesCampoNumerico(item.QuantidadeValor.ToString());
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.RestricaoCirculacao = RetornarDescricaoDetalheDominio(item.RestricaoCirculacao, _OutrosValoresMobiliariosEmitidos2016Gerenciador.ListarRestricaoCirculacao());
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.Valor = Funcoes.FormatarMilharesCampoNumerico(item.ValorMobiliario.ToString());
                // The type description comes from ListaTodosValoresMobiliario, a different list
                // from the one behind cboValorMobiliario, which drops the option with code 1.
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.ValorMobiliario = RetornarDescricaoDetalheDominio(item.CodTipoValorMobiliarioEmitido, _OutrosValoresMobiliariosEmitidos2016Gerenciador.ListaTodosValoresMobiliario());
                // The stored entity rides along on the row because the row holds only
                // descriptions; CarregarCampos reads the raw codes from it to select the combo
                // items.
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.OutrosValoresMobiliariosEmitidosEntidade = item;
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.SaldoDevedorEmAberto = Funcoes.FormatarMilharesCampoNumerico(item.ValorSaldoDevedor.ToString());
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.QuantidadePessoaFisica = Funcoes.FormatarMilharesCampoNumerico(item.QuantidadePessoaFisica.ToString());
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.QuantidadePessoaJuridica = Funcoes.FormatarMilharesCampoNumerico(item.QuantidadePessoaJuridica.ToString());
                entidadeEspelhoOutrosValoresMobiliariosEmitidos.QuantidadeInvestidor = Funcoes.FormatarMilharesCampoNumerico(item.QuantidadeInvestidor.ToString());
                // Rows are added in the order Listar returned them, so list index and manager
                // index stay aligned.
                _entidadeEspelhoOutrosValoresMobiliariosEmitidosList.Add(entidadeEspelhoOutrosValoresMobiliariosEmitidos);
            }

            // Columns are configured after this binding, because the alignment loop and the naming
            // and flag calls below work on the grid's columns.
            gdvOutrosValoresMobiliariosEmitidos.DataGridDataSource = _entidadeEspelhoOutrosValoresMobiliariosEmitidosList;
            // listaCamposGrid pairs each property of the display row with the flag handed to
            // AjustarVisibilidadeColunas. listaAlias maps the properties that get a header to the
            // text of the matching label, which ConfiguraControles has already translated.
            Dictionary<string, bool> listaCamposGrid = new Dictionary<string, bool>();
            Dictionary<string, string> listaAlias = new Dictionary<string, string>();
            listaCamposGrid.Add("CondicaoConversibilidadeEfeitosCapitalSocial", false);
            listaCamposGrid.Add("CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios", false);
            listaCamposGrid.Add("DescricaoRestricao", false);
            listaCamposGrid.Add("DescricaoValorMobiliario", false);
            listaCamposGrid.Add("HipoteseResgateCalculoValorResgate", false);
            listaCamposGrid.Add("IdentificacaoCaracteristicasValoresMobiliariosDivida", false);
            listaCamposGrid.Add("OutrasCaracteristicasRelevantes", false);
            listaCamposGrid.Add("CondicaoConversibilidadeEfeitosCapitalSocial_Grid", false);
            listaCamposGrid.Add("CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios_Grid", false);
            listaCamposGrid.Add("Conversibilidade", false);
            listaAlias.Add("Conversibilidade", lblConversibilidade.Text);
            listaCamposGrid.Add("DataEmissao", true);
            listaAlias.Add("DataEmissao", lblDataEmissao.Text);
            listaCamposGrid.Add("DataVencimento", true);
            listaAlias.Add("DataVencimento", lblDataVencimento.Text);
            listaCamposGrid.Add("DescricaoRestricao_Grid", false);
            listaCamposGrid.Add("DescricaoValorMobiliario_Grid", false);
            listaCamposGrid.Add("HipoteseResgateCalculoValorResgate_Grid", false);
            listaCamposGrid.Add("IdentificacaoCaracteristicasValoresMobiliariosDivida_Grid", false);
            listaCamposGrid.Add("OutrasCaracteristicasRelevantes_Grid", false);
            listaCamposGrid.Add("PossibilidadeResgate", false);
            // The three holder-count columns take their flag from grpNumeroTitulares.Visible,
            // tying them to the year check made in Load.
            listaCamposGrid.Add("QuantidadePessoaFisica", grpNumeroTitulares.Visible);
            listaAlias.Add("QuantidadePessoaFisica", lblNumeroPessoaFisica.Text);
            listaCamposGrid.Add("QuantidadePessoaJuridica", grpNumeroTitulares.Visible);
            listaAlias.Add("QuantidadePessoaJuridica", lblNumeroPessoaJuridica.Text);
            listaCamposGrid.Add("QuantidadeInvestidor", grpNumeroTitulares.Visible);
            listaAlias.Add("QuantidadeInvestidor", lblNumeroInvestidores.Text);
            listaCamposGrid.Add("Quantidade", true);
            listaAlias.Add("Quantidade", lblQuantidade.Text);
            listaCamposGrid.Add("SaldoDevedorEmAberto", true);
            listaAlias.Add("SaldoDevedorEmAberto", lblSaldoDevedor.Text);
            listaCamposGrid.Add("RestricaoCirculacao", false);
            listaAlias.Add("RestricaoCirculacao", lblRestricaoCirculacao.Text);
            listaCamposGrid.Add("Valor", true);
            listaAlias.Add("Valor", lblValor.Text);
            listaCamposGrid.Add("ValorMobiliario", true);
            listaAlias.Add("ValorMobiliario", lblValorMobiliario.Text);
            // The entity reference carried on each row also gets an entry, flagged false like the
            // long description fields.
            listaCamposGrid.Add("OutrosValoresMobiliariosEmitidosEntidade", false);

            // The loop starts at 4 and the test ignores every later index, so only the columns at
            // positions 4 and 5 are right-aligned. A grid with five columns right-aligns just
            // column 4, and one with four or fewer changes nothing.
            for (int i = 4; i < gdvOutrosValoresMobiliariosEmitidos.DataGridView.Columns.Count; i++)
            {
                if (i == 4 || i == 5)
                    gdvOutrosValoresMobiliariosEmitidos.DataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            // Headers are renamed from the aliases first, then the flags are applied.
            gdvOutrosValoresMobiliariosEmitidos.NomearColunas(listaAlias);
            gdvOutrosValoresMobiliariosEmitidos.AjustarVisibilidadeColunas(listaCamposGrid);
        }

        /// <summary>
        /// Linear scan of the option list. It returns the description of the first option whose
        /// Dominio.CodigoOpcao equals cod, or an empty string when nothing matches or the list is
        /// empty. Example: cod 2 against options coded 0, 1 and 2 returns the third option's
        /// description.
        /// </summary>
        private string RetornarDescricaoDetalheDominio(int cod, IList<DetalheDominio> lista)
        {
            foreach (DetalheDominio detalheDominio in lista)
            {
                if (detalheDominio.Dominio.CodigoOpcao == cod)
                    return detalheDominio.DescricaoOpcaoDominio;
            }
            return "";
        }

        /// <summary>
        /// Returns the text unchanged. CarregarGrid and IncluirItemGrid pass every text column of
        /// the display row through it.
        /// </summary>
        private string ConfiguraCampoTextoGrid(string texto)
        {
            return texto;
        }

        /// <summary>
        /// Fills cboValorMobiliario with a blank first option (code 0) followed by the manager's
        /// security types minus the one with code 1, then enables it. When nothing but the blank
        /// option is left, the form is disabled, and the user is told to fill the general data if
        /// the document has no delivery protocol.
        /// </summary>
        private void PopulaComboValoresMobiliarios()
        {
            try
            {
                List<DetalheDominio> lista = new List<DetalheDominio>();
                // The blank option lets the combo show no type; picking it sends code 0 to the
                // manager through the SelectedIndexChanged handler.
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio.DescricaoOpcaoDominio = String.Empty;
                detalheDominio.Dominio.CodigoOpcao = 0;
                lista.Add(detalheDominio);

                lista.AddRange(_OutrosValoresMobiliariosEmitidos2016Gerenciador.ListarValorMobiliario());
                // Find returns null when no option has code 1, and List.Remove(null) then just
                // returns false, so the absence of code 1 does not fail.
                Predicate<DetalheDominio> match = delegate(DetalheDominio element) { return (element.Dominio.CodigoOpcao == 1); };
                lista.Remove(lista.Find(match));
                
                // Setting DataSource can select the first item and raise SelectedIndexChanged
                // right away, which is why Load clears the combo errors at its end.
                cboValorMobiliario.DataSource = lista;
                cboValorMobiliario.DisplayMember = "DescricaoOpcaoDominio";
                cboValorMobiliario.Enabled = true;

                // A count of 1 means only the blank option survived, for example when the manager
                // returned nothing or returned only the code 1 type.
                if (lista.Count <= 1)
                {
                    // The message is skipped for documents with a delivery protocol, but the
                    // fields are disabled in both cases.
                    if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
                        ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("RELACIONAR_DOCUMENTO_CADASTRAL_PREENCHER_DADOS_GERAIS").DescricaoLiteral);

                    // Because this runs before the later steps of Load, later code that sets
                    // Enabled on individual controls can reopen them.
                    DesabilitarCampos();
                }


            }
            catch (Exception)
            {
                // throw; rethrows with the original stack, so a failure here reaches Load
                // unchanged.
                throw;
            }
        }

        /// <summary>
        /// Parameterless variant: for a document with a delivery protocol it disables every
        /// top-level control, the grid included. Controls inside grpNumeroTitulares follow their
        /// disabled group box.
        /// </summary>
        private void DesabilitarCamposDocumentoEntregue()
        {
            if (!string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                foreach (Control control in this.Controls)
                {
                    control.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Lock-out used when no security type can be chosen. The grid stays enabled but its
        /// buttons are turned off through DesabilitarBotoes(true). Every other top-level control,
        /// including btnSalvar and the group box, is disabled.
        /// </summary>
        private void DesabilitarCampos()
        {
            foreach (Control control in Controls)
            {
                if (control is GridViewCustomizado)
                    ((GridViewCustomizado) control).DesabilitarBotoes(true);
                else
                    control.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as the other combos: a blank code-0 option first, then the manager's
        /// options, then the combo is enabled.
        /// </summary>
        private void PopulaComboRestricaoCirculacao()
        {
            try
            {
                List<DetalheDominio> lista = new List<DetalheDominio>();
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio.DescricaoOpcaoDominio = String.Empty;
                detalheDominio.Dominio.CodigoOpcao = 0;
                lista.Add(detalheDominio);

                lista.AddRange(_OutrosValoresMobiliariosEmitidos2016Gerenciador.ListarRestricaoCirculacao());
                // Binding can fire cboRestricaoCirculacao_SelectedIndexChanged, which enables or
                // clears txtDescricaoRestricao depending on the selected code.
                cboRestricaoCirculacao.DataSource = lista;
                cboRestricaoCirculacao.DisplayMember = "DescricaoOpcaoDominio";
                cboRestricaoCirculacao.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Blank code-0 option followed by the manager's conversion options; binding can fire the
        /// handler that toggles the conversion-conditions box.
        /// </summary>
        private void PopulaComboConversibilidade()
        {
            try
            {
                List<DetalheDominio> lista = new List<DetalheDominio>();
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio.DescricaoOpcaoDominio = String.Empty;
                detalheDominio.Dominio.CodigoOpcao = 0;
                lista.Add(detalheDominio);

                lista.AddRange(_OutrosValoresMobiliariosEmitidos2016Gerenciador.ListarConversibilidade());
                cboConversibilidade.DataSource = lista;
                cboConversibilidade.DisplayMember = "DescricaoOpcaoDominio";
                cboConversibilidade.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Blank code-0 option followed by the manager's redemption options; binding can fire the
        /// handler that toggles the redemption text box.
        /// </summary>
        private void PopulaComboPossibilidadeResgate()
        {
            try
            {
                List<DetalheDominio> lista = new List<DetalheDominio>();
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio.DescricaoOpcaoDominio = String.Empty;
                detalheDominio.Dominio.CodigoOpcao = 0;
                lista.Add(detalheDominio);

                lista.AddRange(_OutrosValoresMobiliariosEmitidos2016Gerenciador.ListarPossibilidadeResgate());
                cboPossibilidadeResgate.DataSource = lista;
                cboPossibilidadeResgate.DisplayMember = "DescricaoOpcaoDominio";
                cboPossibilidadeResgate.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds a local Documento from the MDI parent's selected document and asks
        /// DocumentoGerenciador for its type, literal version, field-group version and delivery
        /// protocol. An MdiParent that is not a FormularioMdi throws InvalidCastException, and a
        /// null MdiParent fails on the member access.
        /// </summary>
        private void PopulaObjetos()
        {
            _documento = new Documento();
            // Only the sequence numbers are copied from the selected document; the other fields
            // are read fresh through DocumentoGerenciador.
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);

            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            // The protocol read here drives the empty-list message and the lock-out for delivered
            // documents.
            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
            // Created last so the manager receives a fully filled document.
            _OutrosValoresMobiliariosEmitidos2016Gerenciador = new OutrosValoresMobiliariosEmitidos2016Gerenciador(_documento);
        }

        /// <summary>
        /// Clears the combo's error, then passes the chosen option's code to the manager. With no
        /// selection, as CarregarCampos sets for a new entry, SelectedItem is null, so a new
        /// DetalheDominio stands in and its code is sent instead of the handler failing on null.
        /// </summary>
        private void cboValorMobiliario_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao comboBoxPadrao = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBoxPadrao, string.Empty);
            try
            {
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio = (DetalheDominio)comboBoxPadrao.SelectedItem;

                if (detalheDominio == null)
                    detalheDominio = new DetalheDominio();

                _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirCodTipoValorMobiliarioEmitido(detalheDominio.Dominio.CodigoOpcao);
                _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
            }
            catch (ValorInvalidoExcecao erro)
            {
                // For ValorInvalidoExcecao the message is a literal key, translated through
                // LiteralTraduzida before it is shown next to the combo; other exceptions show
                // their raw message.
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(erro.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Sends the restriction code, then ties txtDescricaoRestricao to it. Code 1 enables the
        /// box. Any other code, including the blank option and no selection, empties it, disables
        /// it and clears the description in the manager as well, so the entry does not keep text
        /// the user can no longer see or edit.
        /// </summary>
        private void cboRestricaoCirculacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao comboBoxPadrao = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBoxPadrao, string.Empty);
            try
            {
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio = (DetalheDominio)comboBoxPadrao.SelectedItem;

                if (detalheDominio == null)
                    detalheDominio = new DetalheDominio();

                _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirRestricaoCirculacao(detalheDominio.Dominio.CodigoOpcao);
                _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;

                // Example: switching from code 1 to any other code wipes the typed restriction
                // text both on screen and in the manager; switching back leaves the box empty but
                // editable.
                if (detalheDominio.Dominio.CodigoOpcao == 1)
                {
                    txtDescricaoRestricao.Enabled = true;

                }
                else
                {
                    txtDescricaoRestricao.Text = string.Empty;
                    txtDescricaoRestricao.Enabled = false;
                    // Setting Text does not fire Leave, so the empty description has to be pushed
                    // to the manager here explicitly.
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirDescricaoRestricaoCirculacao(txtDescricaoRestricao.Text);
                }
            }
            catch (ValorInvalidoExcecao erro)
            {
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(erro.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Same rule as the restriction combo, applied to the conversion-conditions box: code 1
        /// enables it, and any other code empties and disables it and also clears the manager's
        /// description.
        /// </summary>
        private void cboConversibilidade_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao comboBoxPadrao = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBoxPadrao, string.Empty);
            try
            {
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio = (DetalheDominio)comboBoxPadrao.SelectedItem;

                if (detalheDominio == null)
                    detalheDominio = new DetalheDominio();

                _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirConversibilidade(detalheDominio.Dominio.CodigoOpcao);
                _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;

                if (detalheDominio.Dominio.CodigoOpcao == 1)
                {
                    txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Enabled = true;
                }
                else
                {
                    txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text = string.Empty;
                    txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Enabled = false;
                    // Explicit push of the emptied text, since changing Text in code raises no
                    // Leave on the box.
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirDescricaoCondicaoConversibilidade(txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text);
                }


            }
            catch (ValorInvalidoExcecao erro)
            {
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(erro.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Same rule applied to the redemption box: code 1 enables
        /// txtHipoteseResgateCalculoValorResgate, and any other code empties and disables it and
        /// clears the value in the manager.
        /// </summary>
        private void cboPossibilidadeResgate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao comboBoxPadrao = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBoxPadrao, string.Empty);
            try
            {
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio = (DetalheDominio)comboBoxPadrao.SelectedItem;

                if (detalheDominio == null)
                    detalheDominio = new DetalheDominio();

                _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirPossibilidadeResgate(detalheDominio.Dominio.CodigoOpcao);
                _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;

                if (detalheDominio.Dominio.CodigoOpcao == 1)
                {
                    txtHipoteseResgateCalculoValorResgate.Enabled = true;
                }
                else
                {
                    txtHipoteseResgateCalculoValorResgate.Text = string.Empty;
                    txtHipoteseResgateCalculoValorResgate.Enabled = false;
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirDescricaoHipoteseResgateCalculo(txtHipoteseResgateCalculoValorResgate.Text);
                }

            }
            catch (ValorInvalidoExcecao erro)
            {
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(erro.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Text fields follow one pattern. They are skipped while loading; otherwise the error is
        /// cleared, the value goes to the matching Atribuir method and HouveAlteracao is copied
        /// back. A ValorInvalidoExcecao message is a literal key translated through
        /// LiteralTraduzida, other exceptions show raw text, and the typed value stays in the box.
        /// </summary>
        private void txtDescricaoValores_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
                ProvedorErro.SetError(textBoxPadrao, string.Empty);
                try
                {
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirDescricaoValor(textBoxPadrao.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    ProvedorErro.SetError(textBoxPadrao, f.Message);
                }
            }
        }

        /// <summary>
        /// The emission date is first checked by the masked box's Validar(false, false). A
        /// ValorInvalidoExcecao from that check or from the manager empties the box besides
        /// flagging it; other exceptions keep the text.
        /// </summary>
        private void mtxtDataEmissao_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                MaskedTextBoxData maskedTextBox = (MaskedTextBoxData)sender;
                ProvedorErro.SetError(maskedTextBox, string.Empty);

                try
                {
                    // Validar runs before the assignment, so a date it rejects never reaches the
                    // manager.
                    maskedTextBox.Validar(false, false);
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirDateEmissao(maskedTextBox.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    maskedTextBox.Text = string.Empty;
                    ProvedorErro.SetError(maskedTextBox, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    ProvedorErro.SetError(maskedTextBox, f.Message);
                }
            }
        }

        /// <summary>
        /// No Validar call comes before this assignment. Here the box is emptied on exceptions
        /// other than ValorInvalidoExcecao, while a ValorInvalidoExcecao leaves the typed text in
        /// place.
        /// </summary>
        private void mtxtDataVencimento_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                MaskedTextBoxData maskedTextBox = (MaskedTextBoxData)sender;
                ProvedorErro.SetError(maskedTextBox, string.Empty);
                try
                {
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirDateVencimento(maskedTextBox.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    ProvedorErro.SetError(maskedTextBox, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    maskedTextBox.Text = string.Empty;
                    ProvedorErro.SetError(maskedTextBox, f.Message);
                }
            }
        }

        /// <summary>
        /// The quantity text is handed over as typed, grouping included; parsing it is left to the
        /// manager.
        /// </summary>
        private void mtxtQuantidade_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxNumerico textBoxNumerico = (TextBoxNumerico)sender;
                ProvedorErro.SetError(textBoxNumerico, string.Empty);
                try
                {
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirQuantidadeValor(textBoxNumerico.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    ProvedorErro.SetError(textBoxNumerico, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    ProvedorErro.SetError(textBoxNumerico, f.Message);
                }
            }
        }

        /// <summary>
        /// An empty box is filled with 0,00 before the assignment, so the manager receives a zero
        /// in comma-decimal form rather than an empty string, and the box shows that zero
        /// afterwards.
        /// </summary>
        private void mtxtValor_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxValor textBoxValor = (TextBoxValor)sender;
                ProvedorErro.SetError(textBoxValor, string.Empty);
                try
                {
                    if (string.IsNullOrEmpty(textBoxValor.Text))
                        textBoxValor.Text = "0,00";

                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirValorMobiliario(textBoxValor.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    ProvedorErro.SetError(textBoxValor, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    ProvedorErro.SetError(textBoxValor, f.Message);
                }
            }
        }

        /// <summary>
        /// Same zero-filling as the value field: an empty debt balance becomes 0,00 both in the box
        /// and in the manager.
        /// </summary>
        private void txtSaldoDevedorEmAberto_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxValor textBoxValor = (TextBoxValor) sender;
                ProvedorErro.SetError(textBoxValor, string.Empty);
                try
                {
                    if (string.IsNullOrEmpty(textBoxValor.Text))
                        textBoxValor.Text = "0,00";

                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirSaldoDevedorEmAberto(textBoxValor.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    ProvedorErro.SetError(textBoxValor, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    ProvedorErro.SetError(textBoxValor, f.Message);
                }
            }
        }

        /// <summary>
        /// Reassigns the restriction code whenever the combo loses focus, without the loading check
        /// and without the enable or clear logic of its SelectedIndexChanged handler;
        /// txtDescricaoRestricao keeps whatever state that handler left.
        /// </summary>
        private void cboRestricaoCirculacao_Leave(object sender, EventArgs e)
        {
            ComboBoxPadrao comboBoxPadrao = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBoxPadrao, string.Empty);
            try
            {
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio = (DetalheDominio)comboBoxPadrao.SelectedItem;

                if (detalheDominio == null)
                    detalheDominio = new DetalheDominio();

                _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirRestricaoCirculacao(detalheDominio.Dominio.CodigoOpcao);
                _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
            }
            catch (ValorInvalidoExcecao erro)
            {
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(erro.Message).DescricaoLiteral);
            }
            catch (Exception f)
            {
                ProvedorErro.SetError(comboBoxPadrao, f.Message);
            }
        }

        /// <summary>
        /// The combo handler empties this box and the manager's value whenever a code other than 1
        /// is chosen, so text typed here lasts only while code 1 stays selected.
        /// </summary>
        private void txtDescricaoRestricao_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
                ProvedorErro.SetError(textBoxPadrao, string.Empty);
                try
                {
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirDescricaoRestricaoCirculacao(textBoxPadrao.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    ProvedorErro.SetError(textBoxPadrao, f.Message);
                }
            }
        }

        /// <summary>
        /// Tied to cboConversibilidade in the same way: a code other than 1 there empties both this
        /// box and the manager's value.
        /// </summary>
        private void txtCondicaoConversibilidadeEfeitosSobreCapitalSocial_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
                ProvedorErro.SetError(textBoxPadrao, string.Empty);
                try
                {
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirDescricaoCondicaoConversibilidade(textBoxPadrao.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    ProvedorErro.SetError(textBoxPadrao, f.Message);
                }
            }
        }

        /// <summary>
        /// Tied to cboPossibilidadeResgate: a code other than 1 there empties both this box and the
        /// manager's value.
        /// </summary>
        private void txtHipoteseResgateCalculoValorResgate_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
                ProvedorErro.SetError(textBoxPadrao, string.Empty);
                try
                {
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirDescricaoHipoteseResgateCalculo(textBoxPadrao.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    ProvedorErro.SetError(textBoxPadrao, f.Message);
                }
            }
        }

        /// <summary>
        /// Free-text field with no controlling combo; the designer caps it at 4000 characters
        /// through MaxLength.
        /// </summary>
        private void txtIdentificacaoCaracteristicasValoresMobiliariosDivida_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
                ProvedorErro.SetError(textBoxPadrao, string.Empty);
                try
                {
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirIdentificacaoCaracteristicasValores(textBoxPadrao.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    ProvedorErro.SetError(textBoxPadrao, f.Message);
                }
            }
        }

        /// <summary>
        /// Free-text field with no controlling combo, also capped at 4000 characters by the
        /// designer.
        /// </summary>
        private void txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
                ProvedorErro.SetError(textBoxPadrao, string.Empty);
                try
                {
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirCondicoesAlteracaoDireitosAssegurados(textBoxPadrao.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    ProvedorErro.SetError(textBoxPadrao, f.Message);
                }
            }
        }

        /// <summary>
        /// Free-text field capped at 4000 characters; like the others, its text reaches the manager
        /// when the box loses focus, not while the user types.
        /// </summary>
        private void txtOutrasCaracteristicasRelevantes_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
                ProvedorErro.SetError(textBoxPadrao, string.Empty);
                try
                {
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirOutrasCaracteristicasRelevantes(textBoxPadrao.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    ProvedorErro.SetError(textBoxPadrao, f.Message);
                }
            }
        }

        /// <summary>
        /// Holder counts are handed over as typed. A hidden box cannot take focus, so these three
        /// handlers run only while grpNumeroTitulares is shown.
        /// </summary>
        private void mtxtNumeroPessoaFisica_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxNumerico textBoxNumerico = (TextBoxNumerico) sender;
                ProvedorErro.SetError(textBoxNumerico, string.Empty);
                try
                {
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirQuantidadePessoaFisica(textBoxNumerico.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    ProvedorErro.SetError(textBoxNumerico, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    ProvedorErro.SetError(textBoxNumerico, f.Message);
                }
            }
        }

        private void mtxtNumeroPessoaJuridica_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxNumerico textBoxNumerico = (TextBoxNumerico)sender;
                ProvedorErro.SetError(textBoxNumerico, string.Empty);
                try
                {
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirQuantidadePessoaJuridica(textBoxNumerico.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    ProvedorErro.SetError(textBoxNumerico, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    ProvedorErro.SetError(textBoxNumerico, f.Message);
                }
            }
        }

        private void mtxtNumeroInvestidor_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxNumerico textBoxNumerico = (TextBoxNumerico)sender;
                ProvedorErro.SetError(textBoxNumerico, string.Empty);
                try
                {
                    _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirQuantidadePessoaInvestidor(textBoxNumerico.Text);
                    _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao erro)
                {
                    ProvedorErro.SetError(textBoxNumerico, LiteralTraduzida(erro.Message).DescricaoLiteral);
                }
                catch (Exception f)
                {
                    ProvedorErro.SetError(textBoxNumerico, f.Message);
                }
            }
        }

        /// <summary>
        /// Deletes the manager's selected entry, then takes the row the grid reports as selected
        /// afterwards as the new index and reloads the controls from it. If the grid reports -1,
        /// CarregarCampos blanks the controls.
        /// </summary>
        private void gdvOutrosValoresMobiliariosEmitidos_BotaoExcluirClick(object sender, EventArgs e)
        {
            _OutrosValoresMobiliariosEmitidos2016Gerenciador.ExcluirItem();
            // The index is read back from the grid after the deletion, so it reflects the grid's
            // selection at that point.
            _linhaSelecionada = gdvOutrosValoresMobiliariosEmitidos.LinhaSelecionada;
            _houveAlteracao = _OutrosValoresMobiliariosEmitidos2016Gerenciador.HouveAlteracao;
            // The manager is given the same index so the next edits go to the row now shown.
            _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            CarregarCampos();
        }

        /// <summary>
        /// Starts a new entry: index -1 goes to the manager and, in IncluirItemGrid, makes the
        /// committed row an append; CarregarCampos blanks the controls.
        /// </summary>
        private void gdvOutrosValoresMobiliariosEmitidos_BotaoIncluirClick(object sender, EventArgs e)
        {
            _linhaSelecionada = -1;
            _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            CarregarCampos();
        }

        /// <summary>
        /// Commits the edited entry. IncluirItem runs before IncluirItemGrid reads
        /// RetornarEntidadePreenchida, and the display list is then appended (index -1) or updated
        /// in place. Afterwards the selection moves to the last row. Example: three rows and a new
        /// entry give an append at index 3, Count becomes 4, and index 3 is selected in the manager
        /// and in the grid.
        /// </summary>
        private void gdvOutrosValoresMobiliariosEmitidos_BotaoSalvarClick(object sender, EventArgs e)
        {
            _OutrosValoresMobiliariosEmitidos2016Gerenciador.IncluirItem();
            IncluirItemGrid();
            // With an empty list the index is left unchanged.
            if (_entidadeEspelhoOutrosValoresMobiliariosEmitidosList.Count > 0)
                _linhaSelecionada = _entidadeEspelhoOutrosValoresMobiliariosEmitidosList.Count - 1;
            _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            // Selecting in the grid after the manager keeps both on the same row before any
            // row-selected event reloads the controls.
            gdvOutrosValoresMobiliariosEmitidos.SelecionarItem(_linhaSelecionada);
        }

        /// <summary>
        /// Builds one display row from the manager's current entity with the same conversions as
        /// CarregarGrid. It appends the row when _linhaSelecionada is -1 and otherwise replaces the
        /// row at that index, which must lie within the list. Replacing through the BindingList
        /// indexer raises an ItemChanged notification, so the bound grid repaints that row.
        /// </summary>
        private void IncluirItemGrid()
        {
            EntidadeEspelhoOutrosValoresMobiliariosEmitidos2016 entidadeEspelhoOutrosValoresMobiliariosEmitidos = new EntidadeEspelhoOutrosValoresMobiliariosEmitidos2016();
            OutrosValoresMobiliariosEmitidos outrosValoresMobiliariosEmitidos = new OutrosValoresMobiliariosEmitidos();
            // The display row keeps a reference to the entity returned here, whose codes
            // CarregarCampos later uses to select the combo items.
            outrosValoresMobiliariosEmitidos = _OutrosValoresMobiliariosEmitidos2016Gerenciador.RetornarEntidadePreenchida();
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.CondicaoConversibilidadeEfeitosCapitalSocial = ConfiguraCampoTextoGrid(outrosValoresMobiliariosEmitidos.DescricaoCondicaoConversibilidade);
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios = ConfiguraCampoTextoGrid(outrosValoresMobiliariosEmitidos.CondicoesAlteracaoDireitosAssegurados);
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.Conversibilidade = RetornarDescricaoDetalheDominio(outrosValoresMobiliariosEmitidos.Conversibilidade, _OutrosValoresMobiliariosEmitidos2016Gerenciador.ListarConversibilidade());
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.DataEmissao = outrosValoresMobiliariosEmitidos.DateEmissao == DateTime.MinValue ? String.Empty : outrosValoresMobiliariosEmitidos.DateEmissao.ToShortDateString();
            // Same MinValue rule as the emission date: an unset date becomes an empty cell.
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.DataVencimento = entidadeEspelhoOutrosValoresMobiliariosEmitidos.DataVencimento = outrosValoresMobiliariosEmitidos.DateVencimento == DateTime.MinValue ? String.Empty : outrosValoresMobiliariosEmitidos.DateVencimento.ToShortDateString();
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.DescricaoRestricao = ConfiguraCampoTextoGrid(outrosValoresMobiliariosEmitidos.DescricaoRestricaoCirculacao);
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.DescricaoValorMobiliario = ConfiguraCampoTextoGrid(outrosValoresMobiliariosEmitidos.DescricaoValor);
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.HipoteseResgateCalculoValorResgate = ConfiguraCampoTextoGrid(outrosValoresMobiliariosEmitidos.DescricaoHipoteseResgateCalculo);
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.IdentificacaoCaracteristicasValoresMobiliariosDivida = ConfiguraCampoTextoGrid(outrosValoresMobiliariosEmitidos.IdentificacaoCaracteristicasValores);
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.OutrasCaracteristicasRelevantes = ConfiguraCampoTextoGrid(outrosValoresMobiliariosEmitidos.OutrasCaracteristicasRelevantes);
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.PossibilidadeResgate = RetornarDescricaoDetalheDominio(outrosValoresMobiliariosEmitidos.PossibilidadeResgate, _OutrosValoresMobiliariosEmitidos2016Gerenciador.ListarPossibilidadeResgate());
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.Quantidade = Funcoes.FormatarMilharesCampoNumerico(outrosValoresMobiliariosEmitidos.QuantidadeValor.ToString());
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.RestricaoCirculacao = RetornarDescricaoDetalheDominio(outrosValoresMobiliariosEmitidos.RestricaoCirculacao, _OutrosValoresMobiliariosEmitidos2016Gerenciador.ListarRestricaoCirculacao());
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.Valor = Funcoes.FormatarMilharesCampoNumerico(outrosValoresMobiliariosEmitidos.ValorMobiliario.ToString());
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.ValorMobiliario = RetornarDescricaoDetalheDominio(outrosValoresMobiliariosEmitidos.CodTipoValorMobiliarioEmitido, _OutrosValoresMobiliariosEmitidos2016Gerenciador.ListaTodosValoresMobiliario());
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.OutrosValoresMobiliariosEmitidosEntidade = outrosValoresMobiliariosEmitidos;
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.SaldoDevedorEmAberto = Funcoes.FormatarMilharesCampoNumerico(outrosValoresMobiliariosEmitidos.ValorSaldoDevedor.ToString());
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.QuantidadePessoaFisica = Funcoes.FormatarMilharesCampoNumerico(outrosValoresMobiliariosEmitidos.QuantidadePessoaFisica.ToString());
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.QuantidadePessoaJuridica = Funcoes.FormatarMilharesCampoNumerico(outrosValoresMobiliariosEmitidos.QuantidadePessoaJuridica.ToString());
            entidadeEspelhoOutrosValoresMobiliariosEmitidos.QuantidadeInvestidor = Funcoes.FormatarMilharesCampoNumerico(outrosValoresMobiliariosEmitidos.QuantidadeInvestidor.ToString());
            if (_linhaSelecionada == -1)
            {
                // New entries go to the end, matching the last-row selection done by the grid save
                // handler.
                _entidadeEspelhoOutrosValoresMobiliariosEmitidosList.Add(entidadeEspelhoOutrosValoresMobiliariosEmitidos);
            }
            else
            {
                // An index at or beyond Count throws ArgumentOutOfRangeException from the
                // BindingList.
                _entidadeEspelhoOutrosValoresMobiliariosEmitidosList[_linhaSelecionada] = entidadeEspelhoOutrosValoresMobiliariosEmitidos;
            }
        }

        /// <summary>
        /// Copies the selected display row into the controls, or blanks them for a new entry. Text
        /// boxes are filled before the combos because selecting a combo option runs its handler,
        /// which can empty and disable the dependent description box; that way the handler has the
        /// last word on those boxes. If the list is empty but the index is not -1, nothing changes.
        /// </summary>
        private void CarregarCampos()
        {
            if (_entidadeEspelhoOutrosValoresMobiliariosEmitidosList.Count > 0 && _linhaSelecionada != -1)
            {
                EntidadeEspelhoOutrosValoresMobiliariosEmitidos2016 entidadeEspelhoOutrosValoresMobiliariosEmitidos2016 = new EntidadeEspelhoOutrosValoresMobiliariosEmitidos2016();
                // The index must be below Count, or the BindingList throws
                // ArgumentOutOfRangeException.
                entidadeEspelhoOutrosValoresMobiliariosEmitidos2016 = _entidadeEspelhoOutrosValoresMobiliariosEmitidosList[_linhaSelecionada];
                txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text = entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.CondicaoConversibilidadeEfeitosCapitalSocial;
                txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Text = entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios;
                txtDescricaoRestricao.Text = entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.DescricaoRestricao;
                txtDescricaoValores.Text = entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.DescricaoValorMobiliario;
                txtHipoteseResgateCalculoValorResgate.Text = entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.HipoteseResgateCalculoValorResgate;
                txtIdentificacaoCaracteristicasValoresMobiliariosDivida.Text = entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.IdentificacaoCaracteristicasValoresMobiliariosDivida;
                txtOutrasCaracteristicasRelevantes.Text = entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.OutrasCaracteristicasRelevantes;
                // Dates in the row are display strings; ConfiguraData reparses them in
                // Idioma.Cultura and reformats them for the mask, giving empty text for unset
                // dates.
                mtxtDataEmissao.Text = ConfiguraData(entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.DataEmissao);
                mtxtDataVencimento.Text = ConfiguraData(entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.DataVencimento);
                // Quantity and the holder counts go through FormatarMilharesCampoNumerico again,
                // while Valor and SaldoDevedorEmAberto are assigned as stored in the row.
                mtxtQuantidade.Text = Funcoes.FormatarMilharesCampoNumerico(entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.Quantidade);
                mtxtValor.Text = entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.Valor;
                txtSaldoDevedor.Text = entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.SaldoDevedorEmAberto;
                mtxtNumeroPessoaFisica.Text = Funcoes.FormatarMilharesCampoNumerico(entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.QuantidadePessoaFisica);
                mtxtNumeroPessoaJuridica.Text = Funcoes.FormatarMilharesCampoNumerico(entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.QuantidadePessoaJuridica);
                mtxtNumeroInvestidor.Text = Funcoes.FormatarMilharesCampoNumerico(entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.QuantidadeInvestidor);
                // Combos are selected from the raw codes on the stored entity, not from the
                // description strings of the row.
                SelecionarItemCombo(cboConversibilidade, entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.OutrosValoresMobiliariosEmitidosEntidade.Conversibilidade);
                SelecionarItemCombo(cboPossibilidadeResgate, entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.OutrosValoresMobiliariosEmitidosEntidade.PossibilidadeResgate);
                SelecionarItemCombo(cboRestricaoCirculacao, entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.OutrosValoresMobiliariosEmitidosEntidade.RestricaoCirculacao);
                SelecionarItemCombo(cboValorMobiliario, entidadeEspelhoOutrosValoresMobiliariosEmitidos2016.OutrosValoresMobiliariosEmitidosEntidade.CodTipoValorMobiliarioEmitido);
            }
            else if (_linhaSelecionada == -1)
            {
                txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text = "";
                txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Text = "";
                txtDescricaoRestricao.Text = "";
                txtDescricaoValores.Text = "";
                txtHipoteseResgateCalculoValorResgate.Text = "";
                txtIdentificacaoCaracteristicasValoresMobiliariosDivida.Text = "";
                txtOutrasCaracteristicasRelevantes.Text = "";
                mtxtDataEmissao.Text = "";
                mtxtDataVencimento.Text = "";
                mtxtQuantidade.Text = "";
                mtxtValor.Text = "";
                cboConversibilidade.SelectedIndex = -1;
                cboPossibilidadeResgate.SelectedIndex = -1;
                cboRestricaoCirculacao.SelectedIndex = -1;
                cboValorMobiliario.SelectedIndex = -1;
                // The debt balance alone starts at 0 rather than empty; the value field starts
                // empty and becomes 0,00 only when it loses focus.
                txtSaldoDevedor.Text = "0";
                mtxtNumeroPessoaFisica.Text = "";
                mtxtNumeroPessoaJuridica.Text = "";
                mtxtNumeroInvestidor.Text = "";
            }
        }

        /// <summary>
        /// Parses a display date in Idioma.Cultura and returns it reformatted through
        /// FormatarMascaraData. An empty or unparsable string leaves date at DateTime.MinValue,
        /// because TryParse sets its out value to MinValue on failure, and gives an empty string.
        /// AdjustToUniversal shifts only values that carry time-zone information.
        /// </summary>
        private string ConfiguraData(string data)
        {
            DateTime date;
            DateTime.TryParse(data, Idioma.Cultura, System.Globalization.DateTimeStyles.AdjustToUniversal, out date);

            // A parsed value equal to MinValue counts as unset as well.
            if (date == DateTime.MinValue)
                data = String.Empty;
            else
                data = Funcoes.FormatarMascaraData(date.ToString(Idioma.Cultura), Idioma.Cultura);

            return data;
        }

        /// <summary>
        /// Refuses to save when HouveAlteracao is false and reports that there is nothing to save.
        /// Otherwise it drives the MDI parent's progress bar around Salvar, shows the success
        /// message with the form's Text and clears _houveAlteracao after the save has returned. On
        /// any exception the message is translated and shown, the status strip controls are
        /// switched back, and the change flag stays set.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (HouveAlteracao == false)
            {
                ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }
            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                // Salvar runs between the progress steps; if it throws, the steps after it and the
                // success message are skipped.
                Salvar();

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                // Cleared last, so a failure anywhere above leaves the form still marked as
                // changed.
                _houveAlteracao = false;
            }
            catch (Exception excecao)
            {
                // The exception message is treated as a literal key and translated before display;
                // the exception itself is passed along too.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(excecao.Message).DescricaoLiteral, excecao);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Replaces the placeholder label keys set by the designer with translated titles and
        /// full-text tooltips. ListarResources is called for the document's type and versions
        /// before the lookups. Each label's Tag, such as 1 for lblValorMobiliario or 18 for
        /// grpNumeroTitulares, is combined by RetornarTagCampo with the document type and the MDI
        /// tree's group and frame orders to find its title.
        /// </summary>
        private void ConfiguraControles()
        {
            GrupoQuadroCampoGerenciador gerenciador = new GrupoQuadroCampoGerenciador();
            int codigoTipoDocumento = 0;
            int numeroVersaoLiteral = 0;
            int numeroVersaoGrupoQuadroCampo = 0;
            TituloGrupoQuadroCampo titulo = null;

            codigoTipoDocumento = _documento.CodigoTipoDocumento;
            numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
            ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);
            // The scale labels take their text from EscalaQuantidade and EscalaMoeda instead of
            // tag lookups; the two currency labels, over the value and the debt balance, share the
            // same EscalaMoeda text.
            lblMilUnidades.Text = EscalaQuantidade(_documento.NumeroSequencialDocumento);
            lblReaisMil.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);
            lblReaisMil2.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);
            titulo = new TituloGrupoQuadroCampo();
            // Each block sets the short description as the control text and the full description
            // as its tooltip; the same pattern repeats for every tagged control below.
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Tag.ToString()));
            lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCondicaoConversibilidadeEfeitosSobreCapitalSocial, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.Tag.ToString()));
            lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblConversibilidade.Tag.ToString()));
            lblConversibilidade.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblConversibilidade, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataEmissao.Tag.ToString()));
            lblDataEmissao.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataEmissao, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataVencimento.Tag.ToString()));
            lblDataVencimento.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataVencimento, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDescricaoRestricao.Tag.ToString()));
            lblDescricaoRestricao.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoRestricao, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDescricaoValoresMobiliarios.Tag.ToString()));
            lblDescricaoValoresMobiliarios.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoValoresMobiliarios, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblHipoteseResgateCalculoValorResgate.Tag.ToString()));
            lblHipoteseResgateCalculoValorResgate.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblHipoteseResgateCalculoValorResgate, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblIdentificacaoCaracteristicasValoresMobiliariosDivida.Tag.ToString()));
            lblIdentificacaoCaracteristicasValoresMobiliariosDivida.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblIdentificacaoCaracteristicasValoresMobiliariosDivida, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblOutrasCaracteristicasRelevantes.Tag.ToString()));
            lblOutrasCaracteristicasRelevantes.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblOutrasCaracteristicasRelevantes, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPossibilidadeResgate.Tag.ToString()));
            lblPossibilidadeResgate.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPossibilidadeResgate, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblQuantidade.Tag.ToString()));
            lblQuantidade.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidade, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblRestricaoCirculacao.Tag.ToString()));
            lblRestricaoCirculacao.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblRestricaoCirculacao, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblValor.Tag.ToString()));
            lblValor.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblValor, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblValorMobiliario.Tag.ToString()));
            lblValorMobiliario.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblValorMobiliario, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            // The save button's caption and tooltip come from the same resource lookup, through
            // its Tag 16.
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), btnSalvar.Tag.ToString()));
            btnSalvar.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(btnSalvar, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblSaldoDevedor.Tag.ToString()));
            lblSaldoDevedor.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblSaldoDevedor, titulo.TituloLiteral.DescricaoCompletaLiteral);

            // The group title appends the end date of the last fiscal year. The number is read
            // from the MDI parent's selected document, which holds the same number as _documento,
            // and Convert.ToInt32 throws OverflowException above int.MaxValue.
            long numeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(numeroSequencialDocumento));
            DateTime dataTerminoExSoUltimo = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo();

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpNumeroTitulares.Tag.ToString()));
            // The date is formatted with the fixed pattern dd/MM/yyyy, independent of
            // Idioma.Cultura.
            grpNumeroTitulares.Text = titulo.TituloLiteral.DescricaoLiteral + " " + dataTerminoExSoUltimo.ToString("dd/MM/yyyy");
            ControleToolTip.SetToolTip(grpNumeroTitulares, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNumeroPessoaFisica.Tag.ToString()));
            lblNumeroPessoaFisica.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNumeroPessoaFisica, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNumeroPessoaJuridica.Tag.ToString()));
            lblNumeroPessoaJuridica.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNumeroPessoaJuridica, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNumeroInvestidores.Tag.ToString()));
            lblNumeroInvestidores.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNumeroInvestidores, titulo.TituloLiteral.DescricaoCompletaLiteral);
        }

        #endregion

        #region Implementação da Interface IFormulario
        /// <summary>
        /// Interface entry point used by btnSalvar_Click. It calls the manager's Salvar, and any
        /// exception propagates unchanged to the caller, which shows it.
        /// </summary>
        public void Salvar()
        {
            try
            {
                _OutrosValoresMobiliariosEmitidos2016Gerenciador.Salvar();
            }
            catch (Exception)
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

        }

        #endregion

        /// <summary>
        /// Read by btnSalvar_Click to decide whether there is anything to save.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
        }

        /// <summary>
        /// Clears both loading flags once the form is first displayed, after Load has filled every
        /// control; from then on the Leave handlers forward edits to the manager.
        /// </summary>
        private void FormularioOutroValorMobiliarioEmitido2016_Shown(object sender, EventArgs e)
        {
            _estaCarregando = false;
            gdvOutrosValoresMobiliariosEmitidos.EstaCarregando = false;
        }

        /// <summary>
        /// Follows the grid's selection: it updates the index shared by the form and the manager
        /// and reloads the controls from that row. The delivery-protocol call runs afterwards
        /// because the combo handlers run during CarregarCampos can re-enable description boxes.
        /// </summary>
        private void gdvOutrosValoresMobiliariosEmitidos_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            _linhaSelecionada = gdvOutrosValoresMobiliariosEmitidos.LinhaSelecionada;
            _OutrosValoresMobiliariosEmitidos2016Gerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            CarregarCampos();
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }
    }
}
