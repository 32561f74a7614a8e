/*
 * Edits the list of other issued securities that belong to the document selected in the MDI
 * parent. Load builds a local Documento and the manager, fills four domain combos, labels the
 * controls from resources, turns the stored entries into display rows and loads the first row into
 * the fields. Combo changes and field Leave events send each value to the manager and copy its
 * change flag. Grid Incluir, Excluir, Salvar and row selection keep _linhaSelecionada, the
 * manager's selected row and the fields in step. btnSalvar persists through the manager only when
 * a change was reported, and Shown ends the loading phase that silences the text handlers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Controles;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using MetroFramework.Controls;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Data-entry form for the other securities of the selected document. Each field edit is sent
    /// to the manager as it happens, the grid holds one display row per entry, and nothing is
    /// persisted until Salvar.
    /// </summary>
    public class FormularioOutroValorMobiliarioEmitidoNovo : FormularioBase, Interface.IFormulario
    {
        #region "Atributos"
        /// <summary>
        /// Built fresh in PopulaObjetos from the MDI parent's selection and a DocumentoGerenciador.
        /// Later steps read its sequence number, type code, literal and field-group versions and
        /// delivery protocol, and it is also passed to the manager's constructor.
        /// </summary>
        private Documento _documento;
        private OutrosValoresMobiliariosEmitidos _outrosValoresMobiliariosEmitidos;
        /// <summary>
        /// One display row per entry. An index into this list is what _linhaSelecionada holds and
        /// what is passed to the manager as the selected row.
        /// </summary>
        private BindingList<EntidadeEspelhoOutrosValoresMobiliariosEmitidos> _entidadeEspelhoOutrosValoresMobiliariosEmitidosList = new BindingList<EntidadeEspelhoOutrosValoresMobiliariosEmitidos>();
        /// <summary>
        /// Created at the end of PopulaObjetos, so it is null until Load runs. Every combo and
        /// Leave handler sends its value here, the grid buttons call IncluirItem and ExcluirItem on
        /// it, and btnSalvar persists through its Salvar.
        /// </summary>
        private OutrosValoresMobiliariosEmitidosGerenciador _outrosValoresMobiliariosEmitidosGerenciador;
        /// <summary>
        /// True from Load until Shown. Text and date Leave handlers skip forwarding while it is
        /// set, so values filled in by code during load are not sent to the manager as edits.
        /// </summary>
        private bool _estaCarregando;
        /// <summary>
        /// Copied from the manager's HouveAlteracao after each edit. It is reset only after a
        /// successful save through btnSalvar.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// -1 means no row is selected. The fields are blank and the next grid save appends a new
        /// row instead of replacing one.
        /// </summary>
        private int _linhaSelecionada = -1;
        #endregion

        #region "Construtor"
        public FormularioOutroValorMobiliarioEmitidoNovo()
        {
            // Only builds the controls and wires their handlers. Nothing reads the document or the
            // manager before Load.
            InitializeComponent();
        }
        #endregion

        #region "Eventos"
        /// <summary>
        /// Order matters here. PopulaObjetos must run first because every later step uses
        /// _documento and the manager. The combos must be filled before CarregarCampos selects
        /// items in them. ConfiguraControles must come before CarregarGrid, whose column headers
        /// are read from label texts.
        /// </summary>
        private void FormularioOutroValorMobiliarioEmitidoNovo_Load(object sender, EventArgs e)
        {
            // The grid's own loading flag is raised together with _estaCarregando. Shown lowers
            // both together, so the grid and the form leave the loading phase at the same moment.
            gdvOutrosValoresMobiliariosEmitidos.EstaCarregando = true;
            _estaCarregando = true;
            PopulaObjetos();
            PopulaComboConversibilidade();
            PopulaComboPossibilidadeResgate();
            PopulaComboRestricaoCirculacao();
            // Filled last of the four combos because it may call DesabilitarCampos. If it ran
            // earlier, the Enabled = true lines in the other fill methods would turn combos back
            // on that had just been disabled.
            PopulaComboValoresMobiliarios();
            ConfiguraControles();
            CarregarGrid();            

            // Opens on the first entry when one exists, otherwise on blank fields for a new entry.
            if (_entidadeEspelhoOutrosValoresMobiliariosEmitidosList.Count > 0)
            {
                _linhaSelecionada = 0;
            }
            else 
            {
                _linhaSelecionada = -1;
            }

            // The manager is told the selected row so that later field edits apply to that entry.
            _outrosValoresMobiliariosEmitidosGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            // If selecting combo items here changes their index, the SelectedIndexChanged handlers
            // run and send codes to the manager. Unlike the text Leave handlers, they do not check
            // _estaCarregando.
            CarregarCampos();
            // Receives the delivery protocol read in PopulaObjetos. The same call follows
            // CarregarCampos again in the row-selection handler.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            // Binding and selecting combo items above raises SelectedIndexChanged, whose handlers
            // can set error marks. These are cleared so the form opens without any.
            ProvedorErro.SetError(cboConversibilidade, "");
            ProvedorErro.SetError(cboPossibilidadeResgate, "");
            ProvedorErro.SetError(cboRestricaoCirculacao, "");
            ProvedorErro.SetError(cboValorMobiliario, "");

            // The outstanding balance exists only for field-group versions above 2. CarregarGrid
            // uses the same threshold for its column.
            bool visivel = _documento.NumeroVersaoGrupoQuadroCampo > 2;
            // For example, with NumeroVersaoGrupoQuadroCampo 2 the balance label, its currency
            // label and its box are hidden. With 3, all three are shown.
            lblSaldoDevedor.Visible = visivel;
            lblReaisMil2.Visible = visivel;
            txtSaldoDevedor.Visible = visivel;
        }

        /// <summary>
        /// Builds one display row per stored entry. Dates equal to DateTime.MinValue show as empty
        /// text, and domain codes become their descriptions. The list is appended to without being
        /// cleared, so a second call would duplicate every row.
        /// </summary>
        private void CarregarGrid()
        {
            // Entries are requested for this document's sequence number. An empty list leaves the
            // grid bound to an empty mirror list, and Load then blanks the fields.
            IList<OutrosValoresMobiliariosEmitidos> oouTipoValorMobiliarioEmitidoList = _outrosValoresMobiliariosEmitidosGerenciador.Listar(_documento.NumeroSequencialDocumento);

            // The domain lists are requested from the manager again on every pass, to turn each
            // entry's stored codes into descriptions.
            foreach (OutrosValoresMobiliariosEmitidos item in oouTipoValorMobiliarioEmitidoList)
            {
                EntidadeEspelhoOutrosValoresMobiliariosEmitidos lista = new EntidadeEspelhoOutrosValoresMobiliariosEmitidos();
                lista.CondicaoConversibilidadeEfeitosCapitalSocial = ConfiguraCampoTextoGrid(item.DescricaoCondicaoConversibilidade);
                lista.CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios = ConfiguraCampoTextoGrid(item.CondicoesAlteracaoDireitosAssegurados);
                // Resolved against ListarConversibilidade, the same list the conversibility combo
                // is filled from, so the grid shows the same description the combo shows for that
                // code.
                lista.Conversibilidade = RetornarDescricaoDetalheDominio(item.Conversibilidade, _outrosValoresMobiliariosEmitidosGerenciador.ListarConversibilidade());
                // ToShortDateString follows the thread's current culture. ConfiguraData reads this
                // text back under Idioma.Cultura when the row is loaded into the masked box.
                lista.DataEmissao = item.DateEmissao == DateTime.MinValue ? string.Empty : item.DateEmissao.ToShortDateString();
                lista.DataVencimento = lista.DataVencimento = item.DateVencimento == DateTime.MinValue ? string.Empty : item.DateVencimento.ToShortDateString(); 
                lista.DescricaoRestricao = ConfiguraCampoTextoGrid(item.DescricaoRestricaoCirculacao);
                lista.DescricaoValorMobiliario = ConfiguraCampoTextoGrid(item.DescricaoValor);
                lista.HipoteseResgateCalculoValorResgate = ConfiguraCampoTextoGrid(item.DescricaoHipoteseResgateCalculo);
                lista.IdentificacaoCaracteristicasValoresMobiliariosDivida = ConfiguraCampoTextoGrid(item.IdentificacaoCaracteristicasValores);
                lista.OutrasCaracteristicasRelevantes = ConfiguraCampoTextoGrid(item.OutrasCaracteristicasRelevantes);
                lista.PossibilidadeResgate = RetornarDescricaoDetalheDominio(item.PossibilidadeResgate, _outrosValoresMobiliariosEmitidosGerenciador.ListarPossibilidadeResgate());
                // The quantity is turned into text with the current culture before
                // FormatarMilharesCampoNumerico formats it. CarregarCampos applies the same
                // formatter again when it fills the box.
                lista.Quantidade = Funcoes.FormatarMilharesCampoNumerico(item.QuantidadeValor.ToString());
                lista.RestricaoCirculacao = RetornarDescricaoDetalheDominio(item.RestricaoCirculacao, _outrosValoresMobiliariosEmitidosGerenciador.ListarRestricaoCirculacao());
                lista.Valor = Funcoes.FormatarMilharesCampoNumerico(item.ValorMobiliario.ToString());
                // The security type is resolved through ListaTodosValoresMobiliario. That is a
                // different call from ListarValorMobiliario, which fills the combo, and this
                // lookup does not drop code 1 as the combo fill does.
                lista.ValorMobiliario = RetornarDescricaoDetalheDominio(item.CodTipoValorMobiliarioEmitido, _outrosValoresMobiliariosEmitidosGerenciador.ListaTodosValoresMobiliario());
                // The entity is kept on the row so that CarregarCampos can select combo items by
                // their stored codes instead of matching description text.
                lista.OutrosValoresMobiliariosEmitidosEntidade = item;
                // The balance uses plain ToString in the current culture, not the thousands
                // formatting applied to Quantidade and Valor.
                lista.SaldoDevedor = item.ValorSaldoDevedor.ToString();
                // Rows are appended in the order Listar returns, so at load time row index n
                // matches the n-th listed entry.
                _entidadeEspelhoOutrosValoresMobiliariosEmitidosList.Add(lista);
            }

            // The source is bound before columns are named and hidden, because both of those act
            // on the columns generated from it.
            gdvOutrosValoresMobiliariosEmitidos.DataGridDataSource = _entidadeEspelhoOutrosValoresMobiliariosEmitidosList;
            // Keys are the mirror entity's column names, in both the plain and the _Grid forms. A
            // true value shows the column and false hides it.
            Dictionary<string, bool> visibilidadeColunasGrid = new Dictionary<string, bool>();
            // Holds header texts only for the columns that are shown. Hidden columns get no header
            // entry.
            Dictionary<string, string> visibilidadeColunasGridHead = new Dictionary<string, string>();

            // Entries marked false are hidden. Headers come from the label texts set in
            // ConfiguraControles.
            visibilidadeColunasGrid.Add("CondicaoConversibilidadeEfeitosCapitalSocial", false);
            visibilidadeColunasGrid.Add("CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios", false);
            visibilidadeColunasGrid.Add("DescricaoRestricao", false);
            visibilidadeColunasGrid.Add("DescricaoValorMobiliario", false);
            visibilidadeColunasGrid.Add("HipoteseResgateCalculoValorResgate", false);
            visibilidadeColunasGrid.Add("IdentificacaoCaracteristicasValoresMobiliariosDivida", false);
            visibilidadeColunasGrid.Add("OutrasCaracteristicasRelevantes", false);
            // Each long-text field has a plain column and a _Grid column. Both are hidden, with
            // one exception further down.
            visibilidadeColunasGrid.Add("CondicaoConversibilidadeEfeitosCapitalSocial_Grid", false);
            visibilidadeColunasGrid.Add("CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios_Grid", false);
            visibilidadeColunasGrid.Add("Conversibilidade", false);
            visibilidadeColunasGrid.Add("DataEmissao", true);
            visibilidadeColunasGridHead.Add("DataEmissao", lblDataEmissao.Text);
            visibilidadeColunasGrid.Add("DataVencimento", true);
            visibilidadeColunasGridHead.Add("DataVencimento", lblDataVencimento.Text);
            visibilidadeColunasGrid.Add("DescricaoRestricao_Grid", false);
            // DescricaoValorMobiliario_Grid is the only long-text column shown, and it takes the
            // description label's text as its header.
            visibilidadeColunasGrid.Add("DescricaoValorMobiliario_Grid", true);
            visibilidadeColunasGridHead.Add("DescricaoValorMobiliario_Grid", lblDescricaoValoresMobiliarios.Text);
            visibilidadeColunasGrid.Add("HipoteseResgateCalculoValorResgate_Grid", false);
            visibilidadeColunasGrid.Add("IdentificacaoCaracteristicasValoresMobiliariosDivida_Grid", false);
            visibilidadeColunasGrid.Add("OutrasCaracteristicasRelevantes_Grid", false);
            visibilidadeColunasGrid.Add("PossibilidadeResgate", false);
            visibilidadeColunasGrid.Add("Quantidade", true);
            visibilidadeColunasGridHead.Add("Quantidade", lblQuantidade.Text);
            visibilidadeColunasGrid.Add("RestricaoCirculacao", false);
            visibilidadeColunasGrid.Add("Valor", true);
            visibilidadeColunasGridHead.Add("Valor", lblValor.Text);
            visibilidadeColunasGrid.Add("ValorMobiliario", true);
            visibilidadeColunasGridHead.Add("ValorMobiliario", lblValorMobiliario.Text);
            // For versions 2 and below, SaldoDevedor gets no entry here, so its visibility is
            // whatever AjustarVisibilidadeColunas does with unlisted columns.
            if (_documento.NumeroVersaoGrupoQuadroCampo > 2)
            {
                visibilidadeColunasGrid.Add("SaldoDevedor", true);
                // lblSaldoDevedor is not relabelled in ConfiguraControles, so this header is the
                // text the designer gave that label.
                visibilidadeColunasGridHead.Add("SaldoDevedor", lblSaldoDevedor.Text);
            }
            // The column bound to the entity reference is hidden from view but stays part of the
            // bound row.
            visibilidadeColunasGrid.Add("OutrosValoresMobiliariosEmitidosEntidade", false);            

            // Alignment is chosen by column position in the generated column order, so only
            // columns 4 and 5 become right-aligned. Adding, removing or reordering properties on
            // the mirror entity changes which columns those are. The loop does nothing for a grid
            // with five columns or fewer.
            for (int i = 4; i < gdvOutrosValoresMobiliariosEmitidos.DataGridView.Columns.Count; i++)
            {
                if (i == 4 || i == 5)
                {
                    // For example, with eight generated columns only the fifth and sixth, at
                    // indexes 4 and 5, are right-aligned. Indexes 6 and 7 keep the default
                    // alignment.
                    gdvOutrosValoresMobiliariosEmitidos.DataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }                       

            // Headers are set from the translated label texts before the boolean map is applied to
            // show or hide columns.
            gdvOutrosValoresMobiliariosEmitidos.NomearColunas(visibilidadeColunasGridHead);
            gdvOutrosValoresMobiliariosEmitidos.AjustarVisibilidadeColunas(visibilidadeColunasGrid);
        }

        /// <summary>
        /// Returns the description of the first domain item whose option code equals cod. Returns
        /// an empty string when none matches.
        /// </summary>
        private string RetornarDescricaoDetalheDominio(int cod, IList<DetalheDominio> lista)
        {
            // Reads item.Dominio on every element, so each DetalheDominio in the list must carry a
            // Dominio. When codes repeat, the earliest item decides the text.
            foreach (DetalheDominio item in lista)
            {
                if (item.Dominio.CodigoOpcao == cod)
                {
                    return item.DescricaoOpcaoDominio;
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the text unchanged. Every long-text column is routed through it, so a change
        /// here affects all of them in the grid.
        /// </summary>
        private string ConfiguraCampoTextoGrid(string texto)
        {
            return texto;
        }

        /// <summary>
        /// Security type choices: a blank first entry with code 0, followed by the manager's list.
        /// </summary>
        private void PopulaComboValoresMobiliarios()
        {
            try
            {                
                var listaValoresMobiliarios = new List<DetalheDominio>();

                // A new DetalheDominio must already hold a Dominio, because its CodigoOpcao is set
                // straight away without assigning one. The change handlers rely on the same when
                // they build a fallback item.
                DetalheDominio itemDVazio = new DetalheDominio();
                itemDVazio.DescricaoOpcaoDominio = string.Empty;
                itemDVazio.Dominio.CodigoOpcao = 0;
                listaValoresMobiliarios.Add(itemDVazio);
                // The manager's options follow the blank one, so index 0 is the empty choice, with
                // code 0.
                listaValoresMobiliarios.AddRange(_outrosValoresMobiliariosEmitidosGerenciador.ListarValorMobiliario());

                // Removes the option with code 1 from the choices. When no such option exists,
                // Find returns null and Remove(null) just returns false.
                listaValoresMobiliarios.Remove(listaValoresMobiliarios.Find(element => element.Dominio.CodigoOpcao == 1));

                // Binding the list can raise SelectedIndexChanged, so
                // cboValorMobiliario_SelectedIndexChanged may send the blank entry's code 0 to the
                // manager before any row is loaded.
                cboValorMobiliario.DataSource = listaValoresMobiliarios;
                cboValorMobiliario.DisplayMember = "DescricaoOpcaoDominio";
                // The designer creates this combo disabled, so it becomes usable only here, once
                // its options exist. The other three combos are created enabled and are enabled
                // again when filled.
                cboValorMobiliario.Enabled = true;

                // If only the blank entry is left, no security type can be chosen, so every
                // control is disabled. The prompt to fill in the general data appears only while
                // the document has no delivery protocol.
                if (listaValoresMobiliarios.Count <= 1)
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
                // The catch only rethrows, so a failure in the manager or in binding reaches
                // Load's caller as the original exception.
                throw;
            }
        }

        /// <summary>
        /// Once the document has a delivery protocol, every top-level control is disabled, leaving
        /// the delivered filing read-only on this form.
        /// </summary>
        private void DesabilitarCamposDocumentoEntregue()
        {
            if (!string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                // Only the form's direct children are visited. WinForms treats controls inside a
                // disabled container as disabled too.
                foreach (var ctrl in Controls)
                {
                    ((Control)ctrl).Enabled = false;
                }
            }
        }

        /// <summary>
        /// Unlike the delivered-document lock, the grid itself stays enabled and only its buttons
        /// are turned off.
        /// </summary>
        private void DesabilitarCampos()
        {
            foreach (var ctrl in Controls)
            {
                // The grid is found by its type among the direct children. Its buttons are turned
                // off through DesabilitarBotoes(true), while the grid control itself stays
                // enabled.
                if (ctrl is GridViewCustomizado)
                {
                    ((GridViewCustomizado)ctrl).DesabilitarBotoes(true);
                }
                else
                {
                    ((Control)ctrl).Enabled = false;
                }
            }
        }

        /// <summary>
        /// Index 0 is a blank entry with code 0, so having no choice is shown as an empty
        /// selection.
        /// </summary>
        private void PopulaComboRestricaoCirculacao()
        {
            try
            {
                var listaRestricaoCirculacao = new List<DetalheDominio>();

                // The blank entry is built as in the security-type combo, with code 0 and an empty
                // description.
                DetalheDominio itemDVazio = new DetalheDominio();
                itemDVazio.DescricaoOpcaoDominio = string.Empty;
                itemDVazio.Dominio.CodigoOpcao = 0;
                listaRestricaoCirculacao.Add(itemDVazio);
                listaRestricaoCirculacao.AddRange(_outrosValoresMobiliariosEmitidosGerenciador.ListarRestricaoCirculacao());

                // Binding can run cboRestricaoCirculacao_SelectedIndexChanged with the blank code
                // 0. That handler empties and disables the restriction description box until code
                // 1 is chosen.
                cboRestricaoCirculacao.DataSource = listaRestricaoCirculacao;
                cboRestricaoCirculacao.DisplayMember = "DescricaoOpcaoDominio";
                cboRestricaoCirculacao.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same layout as the other combos, with a blank code-0 entry first.
        /// </summary>
        private void PopulaComboConversibilidade()
        {
            try
            {
                var listaConversibilidade = new List<DetalheDominio>();

                DetalheDominio itemDVazio = new DetalheDominio();
                itemDVazio.DescricaoOpcaoDominio = string.Empty;
                itemDVazio.Dominio.CodigoOpcao = 0;
                listaConversibilidade.Add(itemDVazio);
                listaConversibilidade.AddRange(_outrosValoresMobiliariosEmitidosGerenciador.ListarConversibilidade());

                // As with the restriction combo, binding can run the change handler with code 0,
                // which empties and disables the conversion conditions box.
                cboConversibilidade.DataSource = listaConversibilidade;
                cboConversibilidade.DisplayMember = "DescricaoOpcaoDominio";
                cboConversibilidade.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same layout as the other combos, with a blank code-0 entry first.
        /// </summary>
        private void PopulaComboPossibilidadeResgate()
        {
            try
            {
                var listaPossibilidadeRastreio = new List<DetalheDominio>();

                DetalheDominio itemDVazio = new DetalheDominio();
                itemDVazio.DescricaoOpcaoDominio = string.Empty;
                itemDVazio.Dominio.CodigoOpcao = 0;
                listaPossibilidadeRastreio.Add(itemDVazio);
                listaPossibilidadeRastreio.AddRange(_outrosValoresMobiliariosEmitidosGerenciador.ListarPossibilidadeResgate());

                // Binding can run the change handler with code 0, which empties and disables the
                // redemption text box.
                cboPossibilidadeResgate.DataSource = listaPossibilidadeRastreio;
                cboPossibilidadeResgate.DisplayMember = "DescricaoOpcaoDominio";
                cboPossibilidadeResgate.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds a local Documento from the MDI parent's selected document plus values read
        /// through DocumentoGerenciador. MdiParent must be a FormularioMdi; otherwise the as-cast
        /// gives null and the member access throws.
        /// </summary>
        private void PopulaObjetos()
        {
            // A new Documento is filled field by field. It is a separate object from the parent's
            // DocumentoSelecionado, and fields not copied below keep their defaults.
            _documento = new Documento();
            _documento.NumeroSequencialDocumento = (MdiParent as FormularioMdi).DocumentoSelecionado.NumeroSequencialDocumento;
            // CompanhiaAberta and VersaoLiteral are written through without being assigned here,
            // so the Documento constructor must create both.
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = (MdiParent as FormularioMdi).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
            // Receives the sequence number and this form. Each of the four Retornar calls that
            // follow reads one value for that document.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            // This value decides the read-only lock, whether the prompt in
            // PopulaComboValoresMobiliarios appears, and what the lock calls after CarregarCampos
            // receive.
            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
           
            // Created last so that the manager receives the version and delivery protocol already
            // set above.
            _outrosValoresMobiliariosEmitidosGerenciador = new OutrosValoresMobiliariosEmitidosGerenciador(_documento);
        }

        /// <summary>
        /// Runs on every SelectedIndex change and sends the chosen code to the manager at once. The
        /// change can come from the user, from binding, or from code such as the -1 reset in
        /// CarregarCampos.
        /// </summary>
        private void cboValorMobiliario_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast requires the sender to be a ComboBoxPadrao. The designer wires this handler
            // only to cboValorMobiliario.
            ComboBoxPadrao cbx = (ComboBoxPadrao)sender;
            // The mark is cleared before the call. A successful assignment leaves the combo
            // without an error, and a failed one sets a new mark.
            ProvedorErro.SetError(cbx, string.Empty);

            try
            {
                DetalheDominio value = new DetalheDominio();
                // SelectedIndex -1 gives a null SelectedItem. A new DetalheDominio takes its
                // place, so the manager is sent that object's default option code.
                value = cbx.SelectedItem as DetalheDominio;
                if (value == null)
                {
                    value = new DetalheDominio();
                }
                // If this call throws, the next line is skipped and _houveAlteracao keeps its
                // earlier value.
                _outrosValoresMobiliariosEmitidosGerenciador.AtribuirCodTipoValorMobiliarioEmitido(value.Dominio.CodigoOpcao);
                // ValorInvalidoExcecao messages are literal keys translated for display. Other
                // exceptions show their raw message.
                _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cbx, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbx, ex.Message);
            }
        }

        /// <summary>
        /// Same flow as the security-type handler. In addition, the chosen code controls the
        /// restriction description box.
        /// </summary>
        private void cboRestricaoCirculacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cbx = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cbx, string.Empty);

            try
            {
                DetalheDominio value = new DetalheDominio();
                value = cbx.SelectedItem as DetalheDominio;
                if (value == null)
                {
                    value = new DetalheDominio();
                }
                // The code is sent before the description box is adjusted.
                _outrosValoresMobiliariosEmitidosGerenciador.AtribuirRestricaoCirculacao(value.Dominio.CodigoOpcao);
                _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;

                // Only option code 1 enables the restriction description. Any other choice empties
                // the text box and also sends the empty text to the manager, so the stored
                // description matches what is shown.
                if (value.Dominio.CodigoOpcao == 1)
                {
                    txtDescricaoRestricao.Enabled = true;
                }
                else
                {
                    txtDescricaoRestricao.Text = string.Empty;
                    txtDescricaoRestricao.Enabled = false;
                    // This assignment comes after HouveAlteracao was copied, so _houveAlteracao
                    // reflects the code change but is not refreshed for the emptied description.
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirDescricaoRestricaoCirculacao(txtDescricaoRestricao.Text);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cbx, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbx, ex.Message);
            }
        }

        /// <summary>
        /// Same flow as the restriction handler, but it drives the conversion conditions box.
        /// </summary>
        private void cboConversibilidade_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cbx = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cbx, string.Empty);

            try
            {
                DetalheDominio value = new DetalheDominio();
                value = cbx.SelectedItem as DetalheDominio;
                if (value == null)
                {
                    value = new DetalheDominio();
                }
                _outrosValoresMobiliariosEmitidosGerenciador.AtribuirConversibilidade(value.Dominio.CodigoOpcao);
                _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;

                // Only option code 1 enables the conversion conditions text. Any other choice
                // empties it in both the box and the manager.
                if (value.Dominio.CodigoOpcao == 1)
                {
                    txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Enabled = true;
                }
                else
                {
                    txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text = string.Empty;
                    txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Enabled = false;
                    // As in the restriction handler, this runs after the flag copy, so
                    // _houveAlteracao is not refreshed for the emptied text.
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirDescricaoCondicaoConversibilidade(txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text);             
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cbx, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbx, ex.Message);
            }
        }

        /// <summary>
        /// Same flow again, but it drives the redemption text box.
        /// </summary>
        private void cboPossibilidadeResgate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cbx = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cbx, string.Empty);

            try
            {
                DetalheDominio value = new DetalheDominio();
                value = cbx.SelectedItem as DetalheDominio;
                if (value == null)
                {
                    value = new DetalheDominio();
                }
                _outrosValoresMobiliariosEmitidosGerenciador.AtribuirPossibilidadeResgate(value.Dominio.CodigoOpcao);
                _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;

                // Only option code 1 enables the redemption text. Any other choice empties it in
                // both the box and the manager.
                if (value.Dominio.CodigoOpcao == 1)
                {
                    txtHipoteseResgateCalculoValorResgate.Enabled = true;
                }
                else
                {
                    txtHipoteseResgateCalculoValorResgate.Text = string.Empty;
                    txtHipoteseResgateCalculoValorResgate.Enabled = false;
                    // This also runs after the flag copy, so the emptied redemption text does not
                    // refresh _houveAlteracao.
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirDescricaoHipoteseResgateCalculo(txtHipoteseResgateCalculoValorResgate.Text);             
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cbx, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbx, ex.Message);
            }
        }

        /// <summary>
        /// Text edits reach the manager only when focus leaves the box. Typing alone sends nothing.
        /// </summary>
        private void txtDescricaoValores_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao txb = (TextBoxPadrao)sender;
                ProvedorErro.SetError(txb, string.Empty);

                try
                {
                    // A ValorInvalidoExcecao leaves the typed text in the box and shows the
                    // translated message beside it.
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirDescricaoValor(txb.Text);
                    _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(txb, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txb, ex.Message);
                }
            }
        }

        /// <summary>
        /// The issue date is checked by the masked box and then sent to the manager as text.
        /// </summary>
        private void mtxtDataEmissao_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                MaskedTextBoxData mtxt = (MaskedTextBoxData)sender;
                ProvedorErro.SetError(mtxt, string.Empty);

                try
                {
                    // Validar runs before the assignment. A ValorInvalidoExcecao from either call
                    // empties the box, while any other exception keeps the typed text.
                    mtxt.Validar(false, false);
                    // AtribuirDateEmissao receives the masked text as it stands, not a parsed
                    // DateTime.
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirDateEmissao(mtxt.Text);
                    _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    mtxt.Text = string.Empty;
                    ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(mtxt, ex.Message);
                }
            }
        }

        /// <summary>
        /// Handles the maturity date. Its text goes to the manager without passing through the
        /// box's own check.
        /// </summary>
        private void mtxtDataVencimento_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                MaskedTextBoxData mtxt = (MaskedTextBoxData)sender;
                ProvedorErro.SetError(mtxt, string.Empty);

                try
                {
                    // Unlike the issue date, this box is not passed through Validar first. It is
                    // emptied only on exceptions other than ValorInvalidoExcecao, so a validation
                    // error keeps the typed text.
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirDateVencimento(mtxt.Text);
                    _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);                    
                }
                catch (Exception ex)
                {
                    // Only the box is emptied here. This branch does not send the empty value to
                    // the manager.
                    mtxt.Text = string.Empty;
                    ProvedorErro.SetError(mtxt, ex.Message);
                }
            }
        }

        /// <summary>
        /// Quantity text is sent as typed. Unlike Valor and the balance, an empty box is not
        /// replaced by a default.
        /// </summary>
        private void mtxtQuantidade_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxNumerico mtxt = (TextBoxNumerico)sender;
                ProvedorErro.SetError(mtxt, string.Empty);

                try
                {
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirQuantidadeValor(mtxt.Text);
                    _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(mtxt, ex.Message);
                }
            }
        }

        /// <summary>
        /// Handles the value field and sends the TextBoxValor's text to the manager.
        /// </summary>
        private void mtxtValor_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxValor mtxt = (TextBoxValor)sender;
                ProvedorErro.SetError(mtxt, string.Empty);

                try
                {
                    // An empty value is written back into the box as "0,00" and sent to the
                    // manager in that form.
                    if (string.IsNullOrEmpty(mtxt.Text))
                    {
                        mtxt.Text = "0,00";
                    }
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirValorMobiliario(mtxt.Text);
                    _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(mtxt, ex.Message);
                }
            }
        }

        /// <summary>
        /// Sends the current restriction again on leaving the combo. Unlike the text handlers, it
        /// does not check _estaCarregando.
        /// </summary>
        private void cboRestricaoCirculacao_Leave(object sender, EventArgs e)
        {
            // The cast requires a ComboBoxPadrao. The designer attaches this handler only to
            // cboRestricaoCirculacao.
            ComboBoxPadrao cbx = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cbx, string.Empty);

            try
            {
                DetalheDominio value = new DetalheDominio();
                value = cbx.SelectedItem as DetalheDominio;
                _outrosValoresMobiliariosEmitidosGerenciador.AtribuirRestricaoCirculacao(value.Dominio.CodigoOpcao);
                _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cbx, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbx, ex.Message);
            }
        }

        /// <summary>
        /// Forwards the restriction description. The restriction combo handler disables this box
        /// for any code other than 1, and a disabled box cannot take focus, so in that state this
        /// handler does not run.
        /// </summary>
        private void txtDescricaoRestricao_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao txb = (TextBoxPadrao)sender;
                ProvedorErro.SetError(txb, string.Empty);

                try
                {
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirDescricaoRestricaoCirculacao(txb.Text);
                    _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(txb, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txb, ex.Message);
                }
            }
        }

        /// <summary>
        /// Forwards the conversion conditions. The box is disabled unless the conversibility code
        /// is 1, so otherwise it cannot take focus and this handler does not run.
        /// </summary>
        private void txtCondicaoConversibilidadeEfeitosSobreCapitalSocial_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao txb = (TextBoxPadrao)sender;
                ProvedorErro.SetError(txb, string.Empty);

                try
                {
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirDescricaoCondicaoConversibilidade(txb.Text);
                    _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(txb, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txb, ex.Message);
                }
            }
        }

        /// <summary>
        /// Forwards the redemption text. The box is disabled unless the redemption code is 1, so
        /// otherwise this handler does not run.
        /// </summary>
        private void txtHipoteseResgateCalculoValorResgate_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao txb = (TextBoxPadrao)sender;
                ProvedorErro.SetError(txb, string.Empty);

                try
                {
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirDescricaoHipoteseResgateCalculo(txb.Text);
                    _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(txb, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txb, ex.Message);
                }

            }
        }

        /// <summary>
        /// The identification text is not tied to any combo. It is forwarded whenever focus leaves
        /// the box after load.
        /// </summary>
        private void txtIdentificacaoCaracteristicasValoresMobiliariosDivida_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao txb = (TextBoxPadrao)sender;
                ProvedorErro.SetError(txb, string.Empty);

                try
                {
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirIdentificacaoCaracteristicasValores(txb.Text);
                    _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(txb, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txb, ex.Message);
                }
            }
        }

        /// <summary>
        /// Forwards the conditions for changing the rights. This text is not tied to any combo.
        /// </summary>
        private void txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao txb = (TextBoxPadrao)sender;
                ProvedorErro.SetError(txb, string.Empty);

                try
                {
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirCondicoesAlteracaoDireitosAssegurados(txb.Text);
                    _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(txb, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txb, ex.Message);
                }
            }
        }

        /// <summary>
        /// Forwards the other relevant characteristics when focus leaves the box after load.
        /// </summary>
        private void txtOutrasCaracteristicasRelevantes_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxPadrao txb = (TextBoxPadrao)sender;
                ProvedorErro.SetError(txb, string.Empty);

                try
                {
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirOutrasCaracteristicasRelevantes(txb.Text);
                    _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(txb, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(txb, ex.Message);
                }
            }
        }

        /// <summary>
        /// The balance box is hidden for field-group versions 2 and below, and a hidden box cannot
        /// take focus, so this handler runs only for newer versions.
        /// </summary>
        private void txtSaldoDevedorEmAberto_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                TextBoxValor mtxt = (TextBoxValor)sender;
                ProvedorErro.SetError(mtxt, string.Empty);

                try
                {
                    // As with Valor, an empty balance becomes "0,00" both in the box and in the
                    // manager.
                    if (string.IsNullOrEmpty(mtxt.Text))
                    {
                        mtxt.Text = "0,00";
                    }
                    _outrosValoresMobiliariosEmitidosGerenciador.AtribuirSaldoDevedorEmAberto(mtxt.Text);
                    _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(mtxt, ex.Message);
                }
            }
        }

        /// <summary>
        /// Runs when the grid's delete button is used.
        /// </summary>
        private void gdvOutrosValoresMobiliariosEmitidos_BotaoExcluirClick(object sender, EventArgs e)
        {
            // The manager deletes its own selected item first. The new selection is then read from
            // the grid, the fields are reloaded from that row, and the row is passed back to the
            // manager.
            _outrosValoresMobiliariosEmitidosGerenciador.ExcluirItem();
            // This handler removes nothing from the mirror list. The new index is whatever the
            // grid reports after the manager's deletion.
            _linhaSelecionada = gdvOutrosValoresMobiliariosEmitidos.LinhaSelecionada;
            CarregarCampos();
            // The flag is copied after the fields reload, so it reflects the deletion as the
            // manager reports it.
            _houveAlteracao = _outrosValoresMobiliariosEmitidosGerenciador.HouveAlteracao;
            _outrosValoresMobiliariosEmitidosGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
        }

        private void gdvOutrosValoresMobiliariosEmitidos_BotaoIncluirClick(object sender, EventArgs e)
        {
            // A selection of -1 blanks the fields, and the next grid save then appends a new
            // entry.
            _linhaSelecionada = -1;
            _outrosValoresMobiliariosEmitidosGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            // Setting each combo's SelectedIndex to -1 raises its change handler. The handler
            // sends the code of a new DetalheDominio and, unless that code is 1, empties and
            // disables its dependent box.
            CarregarCampos();
        }

        /// <summary>
        /// Grid save: stores the edited entry in the manager, mirrors it in the grid and moves the
        /// selection to the last row.
        /// </summary>
        private void gdvOutrosValoresMobiliariosEmitidos_BotaoSalvarClick(object sender, EventArgs e)
        {
            // The manager stores the entry before the grid row is built, because IncluirItemGrid
            // reads the stored entry back through RetornarEntidadePreenchida.
            _outrosValoresMobiliariosEmitidosGerenciador.IncluirItem();
            IncluirItemGrid();

            if (_entidadeEspelhoOutrosValoresMobiliariosEmitidosList.Count > 0)
            {
                // After a grid save, selection moves to the last row even when an existing row was
                // replaced. For example, with 3 rows, saving an edit to row 0 selects row 2.
                _linhaSelecionada = (_entidadeEspelhoOutrosValoresMobiliariosEmitidosList.Count - 1);
            }           
            // For example, with an empty list and -1 selected, the save appends row 0, and then
            // both the manager and the grid are set to row 0.
            _outrosValoresMobiliariosEmitidosGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            // Selecting the row in the grid may raise DataGridRowSelected, which reloads the
            // fields and applies the lock again.
            gdvOutrosValoresMobiliariosEmitidos.SelecionarItem(_linhaSelecionada);
        }

        /// <summary>
        /// Builds the display row for the entry the manager holds after IncluirItem, using the same
        /// conversions as CarregarGrid. It then adds or replaces that row according to
        /// _linhaSelecionada.
        /// </summary>
        private void IncluirItemGrid()
        {
            EntidadeEspelhoOutrosValoresMobiliariosEmitidos lista = new EntidadeEspelhoOutrosValoresMobiliariosEmitidos();
            OutrosValoresMobiliariosEmitidos item = new OutrosValoresMobiliariosEmitidos();
            // The entity created on the line above is discarded in favour of the manager's filled
            // entity, which the row keeps for later combo selection.
            item = _outrosValoresMobiliariosEmitidosGerenciador.RetornarEntidadePreenchida();
            lista.CondicaoConversibilidadeEfeitosCapitalSocial = ConfiguraCampoTextoGrid(item.DescricaoCondicaoConversibilidade);
            lista.CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios = ConfiguraCampoTextoGrid(item.CondicoesAlteracaoDireitosAssegurados);
            lista.Conversibilidade = RetornarDescricaoDetalheDominio(item.Conversibilidade, _outrosValoresMobiliariosEmitidosGerenciador.ListarConversibilidade());
            lista.DataEmissao = lista.DataVencimento = item.DateEmissao == DateTime.MinValue ? string.Empty : item.DateEmissao.ToShortDateString();            
            lista.DataVencimento = lista.DataVencimento = item.DateVencimento == DateTime.MinValue ? string.Empty : item.DateVencimento.ToShortDateString(); 
            lista.DescricaoRestricao = ConfiguraCampoTextoGrid(item.DescricaoRestricaoCirculacao);
            lista.DescricaoValorMobiliario = ConfiguraCampoTextoGrid(item.DescricaoValor);
            lista.HipoteseResgateCalculoValorResgate = ConfiguraCampoTextoGrid(item.DescricaoHipoteseResgateCalculo);
            lista.IdentificacaoCaracteristicasValoresMobiliariosDivida = ConfiguraCampoTextoGrid(item.IdentificacaoCaracteristicasValores);
            lista.OutrasCaracteristicasRelevantes = ConfiguraCampoTextoGrid(item.OutrasCaracteristicasRelevantes);
            lista.PossibilidadeResgate = RetornarDescricaoDetalheDominio(item.PossibilidadeResgate, _outrosValoresMobiliariosEmitidosGerenciador.ListarPossibilidadeResgate());
            lista.Quantidade = Funcoes.FormatarMilharesCampoNumerico(item.QuantidadeValor.ToString());
            lista.RestricaoCirculacao = RetornarDescricaoDetalheDominio(item.RestricaoCirculacao, _outrosValoresMobiliariosEmitidosGerenciador.ListarRestricaoCirculacao());
            lista.Valor = Funcoes.FormatarMilharesCampoNumerico(item.ValorMobiliario.ToString());
            lista.ValorMobiliario = RetornarDescricaoDetalheDominio(item.CodTipoValorMobiliarioEmitido, _outrosValoresMobiliariosEmitidosGerenciador.ListaTodosValoresMobiliario());
            lista.SaldoDevedor = item.ValorSaldoDevedor.ToString();
            lista.OutrosValoresMobiliariosEmitidosEntidade = item;

            // With -1 the entry is appended as a new row. Otherwise it replaces the row at
            // _linhaSelecionada, which must then be a valid index into the list.
            if (_linhaSelecionada == -1)
            {
                // Appending makes the new entry the last row, which the save handler then selects.
                _entidadeEspelhoOutrosValoresMobiliariosEmitidosList.Add(lista);
            }
            else 
            {
                // Setting an item on a BindingList raises an ItemChanged notification, so the
                // bound grid redraws that row in place.
                _entidadeEspelhoOutrosValoresMobiliariosEmitidosList[_linhaSelecionada] = lista;
            }            
        }

        /// <summary>
        /// Fills the fields from the selected row, or blanks them when nothing is selected. With a
        /// non-negative index and an empty list, the fields are left as they are.
        /// </summary>
        private void CarregarCampos()
        {
            // For example, with three rows the index must be 0, 1 or 2. An index of 3 would pass
            // this test and make the indexer throw.
            if (_entidadeEspelhoOutrosValoresMobiliariosEmitidosList.Count > 0 && _linhaSelecionada != -1)
            {
                EntidadeEspelhoOutrosValoresMobiliariosEmitidos item = new EntidadeEspelhoOutrosValoresMobiliariosEmitidos();
                item = _entidadeEspelhoOutrosValoresMobiliariosEmitidosList[_linhaSelecionada];
                txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text = item.CondicaoConversibilidadeEfeitosCapitalSocial;
                txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Text = item.CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios;
                txtDescricaoRestricao.Text = item.DescricaoRestricao;
                txtDescricaoValores.Text = item.DescricaoValorMobiliario;
                txtHipoteseResgateCalculoValorResgate.Text = item.HipoteseResgateCalculoValorResgate;
                txtIdentificacaoCaracteristicasValoresMobiliariosDivida.Text = item.IdentificacaoCaracteristicasValoresMobiliariosDivida;
                txtOutrasCaracteristicasRelevantes.Text = item.OutrasCaracteristicasRelevantes;
                // Dates go through ConfiguraData because the grid holds current-culture text and
                // the box expects its 00/00/0000 mask.
                mtxtDataEmissao.Text = ConfiguraData(item.DataEmissao);
                mtxtDataVencimento.Text = ConfiguraData(item.DataVencimento);
                // The grid value is already thousands-formatted, and FormatarMilharesCampoNumerico
                // is applied to it again here.
                mtxtQuantidade.Text = Funcoes.FormatarMilharesCampoNumerico(item.Quantidade);
                // Valor is copied as the grid shows it, with no further formatting.
                mtxtValor.Text = item.Valor;
                txtSaldoDevedor.Text = item.SaldoDevedor.ToString();
                // Combos are matched by the entity's stored codes, not by the descriptions shown
                // in the grid.
                SelecionarItemCombo(cboConversibilidade, item.OutrosValoresMobiliariosEmitidosEntidade.Conversibilidade);
                SelecionarItemCombo(cboPossibilidadeResgate, item.OutrosValoresMobiliariosEmitidosEntidade.PossibilidadeResgate);
                SelecionarItemCombo(cboRestricaoCirculacao, item.OutrosValoresMobiliariosEmitidosEntidade.RestricaoCirculacao);
                SelecionarItemCombo(cboValorMobiliario, item.OutrosValoresMobiliariosEmitidosEntidade.CodTipoValorMobiliarioEmitido);
            }
            else if (_linhaSelecionada == -1)
            {
                // Boxes emptied by code raise no Leave, so blanking them sends nothing to the
                // manager. Only the combo resets below reach it, through their change handlers.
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
                txtSaldoDevedor.Text = string.Empty;
                cboConversibilidade.SelectedIndex = -1;
                cboPossibilidadeResgate.SelectedIndex = -1;
                cboRestricaoCirculacao.SelectedIndex = -1;
                cboValorMobiliario.SelectedIndex = -1;
            }

        }

        /// <summary>
        /// Turns a grid date text into text for the 00/00/0000 mask. The grid text was produced by
        /// ToShortDateString in the current culture, while this parse uses Idioma.Cultura. It
        /// succeeds only when that text is readable under Idioma.Cultura.
        /// </summary>
        private string ConfiguraData(string data)
        {
            DateTime dataConvertida;
            // The TryParse result is not checked. A failed parse leaves dataConvertida at
            // DateTime.MinValue, which the next line treats the same as an unset date, giving an
            // empty field.
            DateTime.TryParse(data, Idioma.Cultura, DateTimeStyles.AdjustToUniversal, out dataConvertida);
            if (dataConvertida == DateTime.MinValue)
            {
                data = string.Empty;
            }
            else
            {
                // A parsed date is written out in Idioma.Cultura and reshaped by
                // FormatarMascaraData to fit the masked box.
                data = Funcoes.FormatarMascaraData(dataConvertida.ToString(Idioma.Cultura), Idioma.Cultura);
            }

            return data;
        }
       
        /// <summary>
        /// Main save button: checks the change flag, runs Salvar with progress feedback, and
        /// reports either success or the translated error.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {       
            // Only changes reported by the manager count. Without any, a message is shown and
            // nothing is sent.
            if (!HouveAlteracao)
            {
                // This message uses DescricaoCompletaLiteral, while the success and error messages
                // use DescricaoLiteral.
                ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }

            // The progress bar is stepped before the save, after it, and after the success
            // message.
            try
            {
                (MdiParent as FormularioMdi).toolStripProgressBar.Value = 0;
                (MdiParent as FormularioMdi).HabilitarDesabilitarControlesStatusStrip(true);
                (MdiParent as FormularioMdi).toolStripProgressBar.PerformStep();
                // Salvar rethrows whatever the manager throws, so a failure skips the remaining
                // steps and lands in the catch.
                Salvar();
                (MdiParent as FormularioMdi).toolStripProgressBar.PerformStep();
                // The success text is the form's Text followed by the translated SALVO_SUCESSO
                // literal.
                ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                (MdiParent as FormularioMdi).toolStripProgressBar.PerformStep();
                (MdiParent as FormularioMdi).HabilitarDesabilitarControlesStatusStrip(false);
                // Reset only on success, so a failed save leaves the form still marked as changed.
                _houveAlteracao = false;
            }
            catch (Exception ex)
            {
                // The exception message is treated as a literal key for translation.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                (MdiParent as FormularioMdi).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        #endregion

        #region "Métodos Privados"

        /// <summary>
        /// Label texts and tooltips are looked up by document type, literal version, field-group
        /// version, the MDI tree's group and table order, and each control's Tag. Every control
        /// read below must have a non-null Tag.
        /// </summary>
        private void ConfiguraControles()
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo titulo = null;
            Int32 numeroSequencialDocumento = 0;
            Int32 numeroVersaoLiteral = 0;
            Int32 numeroVersaoGrupoQuadroCampo = 0;

            // numeroSequencialDocumento holds the document type code here, not the document's
            // sequence number.
            numeroSequencialDocumento = _documento.CodigoTipoDocumento;
            // The literal and field-group versions are passed to ListarResources together with the
            // type code.
            numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            // Must run before the RetornarResource calls below, which read what it loads.
            ListarResources(numeroSequencialDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);

            // The unit and currency scales are looked up by the document's own sequence number,
            // not by the type code.
            lblMilUnidades.Text = EscalaQuantidade(_documento.NumeroSequencialDocumento);
            lblReaisMil.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);

            titulo = new TituloGrupoQuadroCampo();
            // The object built on the line above is replaced at once by RetornarResource's result.
            // Each block below repeats this pattern for one control.
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Tag.ToString()));
            // Every lookup here must return a result with a TituloLiteral, otherwise the property
            // access throws.
            lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCondicaoConversibilidadeEfeitosSobreCapitalSocial, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.Tag.ToString()));
            lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            // For example, lblConversibilidade has Tag 8, so its key is built from the type code,
            // the two tree orders and 8.
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblConversibilidade.Tag.ToString()));
            lblConversibilidade.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblConversibilidade, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataEmissao.Tag.ToString()));
            lblDataEmissao.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataEmissao, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataVencimento.Tag.ToString()));
            lblDataVencimento.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataVencimento, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDescricaoRestricao.Tag.ToString()));
            lblDescricaoRestricao.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoRestricao, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDescricaoValoresMobiliarios.Tag.ToString()));
            lblDescricaoValoresMobiliarios.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoValoresMobiliarios, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblHipoteseResgateCalculoValorResgate.Tag.ToString()));
            lblHipoteseResgateCalculoValorResgate.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblHipoteseResgateCalculoValorResgate, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblIdentificacaoCaracteristicasValoresMobiliariosDivida.Tag.ToString()));
            lblIdentificacaoCaracteristicasValoresMobiliariosDivida.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblIdentificacaoCaracteristicasValoresMobiliariosDivida, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblOutrasCaracteristicasRelevantes.Tag.ToString()));
            lblOutrasCaracteristicasRelevantes.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblOutrasCaracteristicasRelevantes, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPossibilidadeResgate.Tag.ToString()));
            lblPossibilidadeResgate.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPossibilidadeResgate, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblQuantidade.Tag.ToString()));
            lblQuantidade.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblQuantidade, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblRestricaoCirculacao.Tag.ToString()));
            lblRestricaoCirculacao.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblRestricaoCirculacao, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblValor.Tag.ToString()));
            lblValor.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblValor, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblValorMobiliario.Tag.ToString()));
            lblValorMobiliario.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblValorMobiliario, titulo.TituloLiteral.DescricaoCompletaLiteral);
            titulo = new TituloGrupoQuadroCampo();
            // The save button is labelled the same way, from its Tag of 16.
            titulo = RetornarResource(Funcoes.RetornarTagCampo(numeroSequencialDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), btnSalvar.Tag.ToString()));
            btnSalvar.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(btnSalvar, titulo.TituloLiteral.DescricaoCompletaLiteral);
        }

        #endregion

        #region IFormulario Members

        /// <summary>
        /// IFormulario save. Exceptions reach the caller. It leaves _houveAlteracao unchanged;
        /// btnSalvar resets it after success.
        /// </summary>
        public void Salvar()
        {
            try
            {
                _outrosValoresMobiliariosEmitidosGerenciador.Salvar();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Excluir, Limpar and Validar have empty bodies, so calling them through IFormulario does
        /// nothing on this form.
        /// </summary>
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
        /// Exposes _houveAlteracao, which btnSalvar reads before saving.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        #endregion

        /// <summary>
        /// Ends the loading phase. From here on, Leave handlers forward edits to the manager.
        /// </summary>
        private void FormularioOutroValorMobiliarioEmitidoNovo_Shown(object sender, EventArgs e)
        {
            _estaCarregando = false;
            gdvOutrosValoresMobiliariosEmitidos.EstaCarregando = false;
        }

        /// <summary>
        /// Row change: the manager learns the new row, the fields are reloaded, and the
        /// delivered-document lock is applied again.
        /// </summary>
        private void gdvOutrosValoresMobiliariosEmitidos_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // If the grid reports -1, CarregarCampos blanks the fields just as Incluir does.
            _linhaSelecionada = gdvOutrosValoresMobiliariosEmitidos.LinhaSelecionada;
            _outrosValoresMobiliariosEmitidosGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            CarregarCampos();
            // The lock is applied after the reload, so any combo handlers run by CarregarCampos
            // come first.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        #region "Componentes"

        /// <summary>
        /// InitializeComponent never creates a container, so this stays null and Dispose only calls
        /// the base.
        /// </summary>
        private IContainer components = null;
        private MetroLabel lblDescricaoValoresMobiliarios;
        private TextBoxPadrao txtDescricaoValores;
        private ComboBoxPadrao cboValorMobiliario;
        private MetroLabel lblValorMobiliario;
        /// <summary>
        /// ConfiguraControles replaces its designer text with the result of EscalaQuantidade.
        /// </summary>
        private MetroLabel lblMilUnidades;
        private MetroLabel lblQuantidade;
        private MetroLabel lblValor;
        /// <summary>
        /// ConfiguraControles replaces its designer text with the result of EscalaMoeda.
        /// </summary>
        private MetroLabel lblReaisMil;
        /// <summary>
        /// Masked as 00/00/0000 with DateTime as its ValidatingType. CarregarCampos fills it
        /// through ConfiguraData.
        /// </summary>
        private MaskedTextBoxData mtxtDataEmissao;
        private MetroLabel lblDataEmissao;
        private TextBoxPadrao txtDescricaoRestricao;
        private MetroLabel lblDescricaoRestricao;
        private MetroLabel lblRestricaoCirculacao;
        private TextBoxPadrao txtCondicaoConversibilidadeEfeitosSobreCapitalSocial;
        private MetroLabel lblCondicaoConversibilidadeEfeitosSobreCapitalSocial;
        private MetroLabel lblConversibilidade;
        private TextBoxPadrao txtHipoteseResgateCalculoValorResgate;
        private MetroLabel lblHipoteseResgateCalculoValorResgate;
        private MetroLabel lblPossibilidadeResgate;
        private TextBoxPadrao txtOutrasCaracteristicasRelevantes;
        private MetroLabel lblOutrasCaracteristicasRelevantes;
        private TextBoxPadrao txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios;
        private MetroLabel lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios;
        /// <summary>
        /// CarregarGrid binds it to the mirror list. Its button and row events drive the Incluir,
        /// Excluir, Salvar and row-selection handlers.
        /// </summary>
        private GridViewCustomizado gdvOutrosValoresMobiliariosEmitidos;
        private ButtonPadrao btnSalvar;
        private TextBoxPadrao txtIdentificacaoCaracteristicasValoresMobiliariosDivida;
        private MetroLabel lblIdentificacaoCaracteristicasValoresMobiliariosDivida;
        private MaskedTextBoxData mtxtDataVencimento;
        private MetroLabel lblDataVencimento;
        private TextBoxNumerico mtxtQuantidade;
        private TextBoxValor mtxtValor;
        private ComboBoxPadrao cboPossibilidadeResgate;
        private ComboBoxPadrao cboConversibilidade;
        private ComboBoxPadrao cboRestricaoCirculacao;
        /// <summary>
        /// Shown only for field-group versions above 2. Its Leave handler turns an empty box into
        /// 0,00.
        /// </summary>
        private TextBoxValor txtSaldoDevedor;
        /// <summary>
        /// EscalaMoeda does not set this label, so it keeps its designer text. It is shown only
        /// together with the balance box.
        /// </summary>
        private MetroLabel lblReaisMil2;
        /// <summary>
        /// ConfiguraControles does not read this label, so it keeps its designer text, which
        /// CarregarGrid also uses as the balance header.
        /// </summary>
        private MetroLabel lblSaldoDevedor;

        /// <summary>
        /// Disposes the designer container only when disposing managed resources, then passes on to
        /// the base.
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
        /// Creates each control, sets designer texts that ConfiguraControles replaces for most
        /// labels, gives the labels the Tags used in those lookups, and wires every handler,
        /// including Load and Shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescricaoValoresMobiliarios = new MetroLabel();
            this.txtDescricaoValores = new TextBoxPadrao();
            this.cboValorMobiliario = new ComboBoxPadrao();
            this.lblValorMobiliario = new MetroLabel();
            this.lblMilUnidades = new MetroLabel();
            this.lblQuantidade = new MetroLabel();
            this.lblValor = new MetroLabel();
            this.lblReaisMil = new MetroLabel();
            this.mtxtDataEmissao = new MaskedTextBoxData();
            this.lblDataEmissao = new MetroLabel();
            this.txtDescricaoRestricao = new TextBoxPadrao();
            this.lblDescricaoRestricao = new MetroLabel();
            this.lblRestricaoCirculacao = new MetroLabel();
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial = new TextBoxPadrao();
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial = new MetroLabel();
            this.lblConversibilidade = new MetroLabel();
            this.txtHipoteseResgateCalculoValorResgate = new TextBoxPadrao();
            this.lblHipoteseResgateCalculoValorResgate = new MetroLabel();
            this.lblPossibilidadeResgate = new MetroLabel();
            this.txtOutrasCaracteristicasRelevantes = new TextBoxPadrao();
            this.lblOutrasCaracteristicasRelevantes = new MetroLabel();
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios = new TextBoxPadrao();
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios = new MetroLabel();
            this.gdvOutrosValoresMobiliariosEmitidos = new GridViewCustomizado();
            this.btnSalvar = new ButtonPadrao();
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida = new TextBoxPadrao();
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida = new MetroLabel();
            this.mtxtDataVencimento = new MaskedTextBoxData();
            this.lblDataVencimento = new MetroLabel();
            this.mtxtQuantidade = new TextBoxNumerico();
            this.mtxtValor = new TextBoxValor();
            this.cboPossibilidadeResgate = new ComboBoxPadrao();
            this.cboConversibilidade = new ComboBoxPadrao();
            this.cboRestricaoCirculacao = new ComboBoxPadrao();
            this.txtSaldoDevedor = new TextBoxValor();
            this.lblReaisMil2 = new MetroLabel();
            this.lblSaldoDevedor = new MetroLabel();
            ((ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();

            this.lblDescricaoValoresMobiliarios.AutoSize = true;
            this.lblDescricaoValoresMobiliarios.Location = new Point(285, 11);
            this.lblDescricaoValoresMobiliarios.Name = "lblDescricaoValoresMobiliarios";
            this.lblDescricaoValoresMobiliarios.Size = new Size(200, 13);
            this.lblDescricaoValoresMobiliarios.TabIndex = 373;
            this.lblDescricaoValoresMobiliarios.Tag = "2";
            this.lblDescricaoValoresMobiliarios.Text = "DESCRICAO_VALORES_MOBILIARIOS";
            this.lblDescricaoValoresMobiliarios.TextAlign = ContentAlignment.MiddleLeft;

            this.txtDescricaoValores.Location = new Point(285, 27);
            this.txtDescricaoValores.MaxLength = 100;
            this.txtDescricaoValores.Name = "txtDescricaoValores";
            this.txtDescricaoValores.Size = new Size(351, 20);
            this.txtDescricaoValores.TabIndex = 2;
            this.txtDescricaoValores.Leave += new EventHandler(this.txtDescricaoValores_Leave);

            this.cboValorMobiliario.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboValorMobiliario.Enabled = false;
            this.cboValorMobiliario.FormattingEnabled = true;
            this.cboValorMobiliario.Location = new Point(10, 26);
            this.cboValorMobiliario.Name = "cboValorMobiliario";
            this.cboValorMobiliario.Size = new Size(261, 20);
            this.cboValorMobiliario.TabIndex = 1;
            this.cboValorMobiliario.SelectedIndexChanged += new EventHandler(this.cboValorMobiliario_SelectedIndexChanged);

            this.lblValorMobiliario.AutoSize = true;
            this.lblValorMobiliario.Location = new Point(12, 11);
            this.lblValorMobiliario.Name = "lblValorMobiliario";
            this.lblValorMobiliario.Size = new Size(111, 13);
            this.lblValorMobiliario.TabIndex = 370;
            this.lblValorMobiliario.Tag = "1";
            this.lblValorMobiliario.Text = "VALOR_MOBILIARIO";

            this.lblMilUnidades.AutoSize = true;
            this.lblMilUnidades.ForeColor = Color.Red;
            this.lblMilUnidades.ImageAlign = ContentAlignment.MiddleRight;
            this.lblMilUnidades.Location = new Point(162, 50);
            this.lblMilUnidades.Name = "lblMilUnidades";
            this.lblMilUnidades.Size = new Size(111, 11);
            this.lblMilUnidades.TabIndex = 382;
            this.lblMilUnidades.Tag = "1_1_4_5";
            this.lblMilUnidades.Text = "(MIL) ou (UNIDADES)";
            this.lblMilUnidades.TextAlign = ContentAlignment.TopRight;

            this.lblQuantidade.AutoSize = true;
            this.lblQuantidade.Location = new Point(9, 50);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Size = new Size(78, 11);
            this.lblQuantidade.TabIndex = 381;
            this.lblQuantidade.Tag = "5";
            this.lblQuantidade.Text = "QUANTIDADE";
            this.lblQuantidade.TextAlign = ContentAlignment.MiddleLeft;

            this.lblValor.AutoSize = true;
            this.lblValor.Location = new Point(285, 50);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new Size(43, 13);
            this.lblValor.TabIndex = 384;
            this.lblValor.Tag = "6";
            this.lblValor.Text = "VALOR";
            this.lblValor.TextAlign = ContentAlignment.MiddleLeft;

            this.lblReaisMil.AutoSize = true;
            this.lblReaisMil.ForeColor = Color.Red;
            this.lblReaisMil.Location = new Point(418, 50);
            this.lblReaisMil.Name = "lblReaisMil";
            this.lblReaisMil.Size = new Size(125, 13);
            this.lblReaisMil.TabIndex = 385;
            this.lblReaisMil.Tag = "1_1_4_5";
            this.lblReaisMil.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblReaisMil.TextAlign = ContentAlignment.TopRight;

            this.mtxtDataEmissao.Location = new Point(654, 26);
            this.mtxtDataEmissao.Mask = "00/00/0000";
            this.mtxtDataEmissao.Name = "mtxtDataEmissao";
            this.mtxtDataEmissao.Size = new Size(83, 20);
            this.mtxtDataEmissao.TabIndex = 3;
            this.mtxtDataEmissao.ValidatingType = typeof(DateTime);
            this.mtxtDataEmissao.Leave += new EventHandler(this.mtxtDataEmissao_Leave);

            this.lblDataEmissao.AutoSize = true;
            this.lblDataEmissao.Location = new Point(651, 10);
            this.lblDataEmissao.Name = "lblDataEmissao";
            this.lblDataEmissao.Size = new Size(90, 13);
            this.lblDataEmissao.TabIndex = 387;
            this.lblDataEmissao.Tag = "3";
            this.lblDataEmissao.Text = "DATA_EMISSAO";
            this.lblDataEmissao.TextAlign = ContentAlignment.MiddleLeft;

            this.txtDescricaoRestricao.Location = new Point(12, 146);
            this.txtDescricaoRestricao.MaxLength = 4000;
            this.txtDescricaoRestricao.Multiline = true;
            this.txtDescricaoRestricao.Name = "txtDescricaoRestricao";
            this.txtDescricaoRestricao.ScrollBars = ScrollBars.Vertical;
            this.txtDescricaoRestricao.Size = new Size(415, 62);
            this.txtDescricaoRestricao.TabIndex = 9;
            this.txtDescricaoRestricao.Leave += new EventHandler(this.txtDescricaoRestricao_Leave);

            this.lblDescricaoRestricao.AutoSize = true;
            this.lblDescricaoRestricao.Location = new Point(12, 130);
            this.lblDescricaoRestricao.Name = "lblDescricaoRestricao";
            this.lblDescricaoRestricao.Size = new Size(158, 13);
            this.lblDescricaoRestricao.TabIndex = 395;
            this.lblDescricaoRestricao.Tag = "9";
            this.lblDescricaoRestricao.Text = "DESCRICAO_DA_RESTRICAO";
            this.lblDescricaoRestricao.TextAlign = ContentAlignment.MiddleLeft;

            this.lblRestricaoCirculacao.AutoSize = true;
            this.lblRestricaoCirculacao.Location = new Point(12, 90);
            this.lblRestricaoCirculacao.Name = "lblRestricaoCirculacao";
            this.lblRestricaoCirculacao.Size = new Size(156, 13);
            this.lblRestricaoCirculacao.TabIndex = 392;
            this.lblRestricaoCirculacao.Tag = "7";
            this.lblRestricaoCirculacao.Text = "RESTRICAO_A_CIRCULACAO";

            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Location = new Point(433, 146);
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.MaxLength = 4000;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Multiline = true;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Name = "txtCondicaoConversibilidadeEfeitosSobreCapitalSocial";
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.ScrollBars = ScrollBars.Vertical;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Size = new Size(415, 62);
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.TabIndex = 10;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Leave += new EventHandler(this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial_Leave);

            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.AutoSize = true;
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Location = new Point(430, 130);
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Name = "lblCondicaoConversibilidadeEfeitosSobreCapitalSocial";
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Size = new Size(409, 13);
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.TabIndex = 391;
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Tag = "10";
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text = "CONDICAO_DA_CONVERSIBILIDADE_E_EFEITOS_SOBRE_O_CAPITAL_SOCIAL";
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.TextAlign = ContentAlignment.MiddleLeft;

            this.lblConversibilidade.AutoSize = true;
            this.lblConversibilidade.Location = new Point(433, 90);
            this.lblConversibilidade.Name = "lblConversibilidade";
            this.lblConversibilidade.Size = new Size(111, 13);
            this.lblConversibilidade.TabIndex = 388;
            this.lblConversibilidade.Tag = "8";
            this.lblConversibilidade.Text = "CONVERSIBILIDADE";

            this.txtHipoteseResgateCalculoValorResgate.Location = new Point(10, 267);
            this.txtHipoteseResgateCalculoValorResgate.MaxLength = 4000;
            this.txtHipoteseResgateCalculoValorResgate.Multiline = true;
            this.txtHipoteseResgateCalculoValorResgate.Name = "txtHipoteseResgateCalculoValorResgate";
            this.txtHipoteseResgateCalculoValorResgate.ScrollBars = ScrollBars.Vertical;
            this.txtHipoteseResgateCalculoValorResgate.Size = new Size(838, 62);
            this.txtHipoteseResgateCalculoValorResgate.TabIndex = 12;
            this.txtHipoteseResgateCalculoValorResgate.Leave += new EventHandler(this.txtHipoteseResgateCalculoValorResgate_Leave);

            this.lblHipoteseResgateCalculoValorResgate.AutoSize = true;
            this.lblHipoteseResgateCalculoValorResgate.Location = new Point(12, 251);
            this.lblHipoteseResgateCalculoValorResgate.Name = "lblHipoteseResgateCalculoValorResgate";
            this.lblHipoteseResgateCalculoValorResgate.Size = new Size(349, 13);
            this.lblHipoteseResgateCalculoValorResgate.TabIndex = 399;
            this.lblHipoteseResgateCalculoValorResgate.Tag = "12";
            this.lblHipoteseResgateCalculoValorResgate.Text = "HIPOTESE_DE_RESGATE_E_CALCULO_DO_VALOR_DE_RESGATE";
            this.lblHipoteseResgateCalculoValorResgate.TextAlign = ContentAlignment.MiddleLeft;

            this.lblPossibilidadeResgate.AutoSize = true;
            this.lblPossibilidadeResgate.Location = new Point(12, 211);
            this.lblPossibilidadeResgate.Name = "lblPossibilidadeResgate";
            this.lblPossibilidadeResgate.Size = new Size(145, 13);
            this.lblPossibilidadeResgate.TabIndex = 396;
            this.lblPossibilidadeResgate.Tag = "11";
            this.lblPossibilidadeResgate.Text = "POSSIBILIDADE_RESGATE";

            this.txtOutrasCaracteristicasRelevantes.Location = new Point(12, 510);
            this.txtOutrasCaracteristicasRelevantes.MaxLength = 4000;
            this.txtOutrasCaracteristicasRelevantes.Multiline = true;
            this.txtOutrasCaracteristicasRelevantes.Name = "txtOutrasCaracteristicasRelevantes";
            this.txtOutrasCaracteristicasRelevantes.ScrollBars = ScrollBars.Vertical;
            this.txtOutrasCaracteristicasRelevantes.Size = new Size(836, 42);
            this.txtOutrasCaracteristicasRelevantes.TabIndex = 15;
            this.txtOutrasCaracteristicasRelevantes.Leave += new EventHandler(this.txtOutrasCaracteristicasRelevantes_Leave);

            this.lblOutrasCaracteristicasRelevantes.AutoSize = true;
            this.lblOutrasCaracteristicasRelevantes.Location = new Point(12, 494);
            this.lblOutrasCaracteristicasRelevantes.Name = "lblOutrasCaracteristicasRelevantes";
            this.lblOutrasCaracteristicasRelevantes.Size = new Size(234, 13);
            this.lblOutrasCaracteristicasRelevantes.TabIndex = 403;
            this.lblOutrasCaracteristicasRelevantes.Tag = "15";
            this.lblOutrasCaracteristicasRelevantes.Text = "OUTRAS_CARACTERISTICAS_RELEVANTES";
            this.lblOutrasCaracteristicasRelevantes.TextAlign = ContentAlignment.MiddleLeft;

            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Location = new Point(10, 429);
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.MaxLength = 4000;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Multiline = true;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Name = "txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios";
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.ScrollBars = ScrollBars.Vertical;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Size = new Size(836, 62);
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.TabIndex = 14;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Leave += new EventHandler(this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios_Leave);

            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.AutoSize = true;
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.Location = new Point(12, 413);
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.Name = "lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios";
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.Size = new Size(539, 13);
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.TabIndex = 401;
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.Tag = "14";
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.Text = "CONDICOES_PARA_ALTERACAO_DOS_DIREITOS_ASSEGURADOS_POR_TAIS_VALORES_MOBILIARIOS";
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.TextAlign = ContentAlignment.MiddleLeft;

            this.gdvOutrosValoresMobiliariosEmitidos.BackColor = Color.Transparent;
            this.gdvOutrosValoresMobiliariosEmitidos.DataGridDataSource = null;
            this.gdvOutrosValoresMobiliariosEmitidos.EstaCarregando = false;
            this.gdvOutrosValoresMobiliariosEmitidos.Location = new Point(10, 573);
            this.gdvOutrosValoresMobiliariosEmitidos.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvOutrosValoresMobiliariosEmitidos.Name = "gdvOutrosValoresMobiliariosEmitidos";
            this.gdvOutrosValoresMobiliariosEmitidos.Size = new Size(846, 181);
            this.gdvOutrosValoresMobiliariosEmitidos.TabIndex = 405;
            this.gdvOutrosValoresMobiliariosEmitidos.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvOutrosValoresMobiliariosEmitidos.BotaoIncluirClick += new EventHandler(this.gdvOutrosValoresMobiliariosEmitidos_BotaoIncluirClick);
            this.gdvOutrosValoresMobiliariosEmitidos.DataGridRowSelected += new DataGridViewRowStateChangedEventHandler(this.gdvOutrosValoresMobiliariosEmitidos_DataGridRowSelected);
            this.gdvOutrosValoresMobiliariosEmitidos.BotaoExcluirClick += new EventHandler(this.gdvOutrosValoresMobiliariosEmitidos_BotaoExcluirClick);
            this.gdvOutrosValoresMobiliariosEmitidos.BotaoSalvarClick += new EventHandler(this.gdvOutrosValoresMobiliariosEmitidos_BotaoSalvarClick);

            this.btnSalvar.Location = new Point(781, 760);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new Size(73, 23);
            this.btnSalvar.TabIndex = 16;
            this.btnSalvar.Tag = "16";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.Click += new EventHandler(this.btnSalvar_Click);

            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.Location = new Point(12, 348);
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.MaxLength = 4000;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.Multiline = true;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.Name = "txtIdentificacaoCaracteristicasValoresMobiliariosDivida";
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.ScrollBars = ScrollBars.Vertical;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.Size = new Size(836, 62);
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.TabIndex = 13;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.Leave += new EventHandler(this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida_Leave);

            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.AutoSize = true;
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.Location = new Point(9, 332);
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.Name = "lblIdentificacaoCaracteristicasValoresMobiliariosDivida";
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.Size = new Size(444, 13);
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.TabIndex = 407;
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.Tag = "13";
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.Text = "IDENTIFICACAO_DAS_CARACTERISTICAS_DOS_VALORES_MOBILIARIOS_DE_DIVIDA";
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.TextAlign = ContentAlignment.MiddleLeft;

            this.mtxtDataVencimento.Location = new Point(756, 25);
            this.mtxtDataVencimento.Mask = "00/00/0000";
            this.mtxtDataVencimento.Name = "mtxtDataVencimento";
            this.mtxtDataVencimento.Size = new Size(83, 20);
            this.mtxtDataVencimento.TabIndex = 4;
            this.mtxtDataVencimento.ValidatingType = typeof(DateTime);
            this.mtxtDataVencimento.Leave += new EventHandler(this.mtxtDataVencimento_Leave);

            this.lblDataVencimento.AutoSize = true;
            this.lblDataVencimento.Location = new Point(753, 9);
            this.lblDataVencimento.Name = "lblDataVencimento";
            this.lblDataVencimento.Size = new Size(113, 13);
            this.lblDataVencimento.TabIndex = 409;
            this.lblDataVencimento.Tag = "4";
            this.lblDataVencimento.Text = "DATA_VENCIMENTO";
            this.lblDataVencimento.TextAlign = ContentAlignment.MiddleLeft;

            this.mtxtQuantidade.Location = new Point(12, 66);
            this.mtxtQuantidade.MaxLength = 19;
            this.mtxtQuantidade.Name = "mtxtQuantidade";
            this.mtxtQuantidade.Size = new Size(261, 20);
            this.mtxtQuantidade.TabIndex = 5;
            this.mtxtQuantidade.TextAlign = HorizontalAlignment.Right;
            this.mtxtQuantidade.Leave += new EventHandler(this.mtxtQuantidade_Leave);

            this.mtxtValor.Location = new Point(288, 65);
            this.mtxtValor.MaxLength = 20;
            this.mtxtValor.Name = "mtxtValor";
            this.mtxtValor.Size = new Size(259, 20);
            this.mtxtValor.TabIndex = 6;
            this.mtxtValor.TextAlign = HorizontalAlignment.Right;
            this.mtxtValor.Leave += new EventHandler(this.mtxtValor_Leave);

            this.cboPossibilidadeResgate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPossibilidadeResgate.FormattingEnabled = true;
            this.cboPossibilidadeResgate.Location = new Point(15, 227);
            this.cboPossibilidadeResgate.Name = "cboPossibilidadeResgate";
            this.cboPossibilidadeResgate.Size = new Size(121, 21);
            this.cboPossibilidadeResgate.TabIndex = 11;
            this.cboPossibilidadeResgate.SelectedIndexChanged += new EventHandler(this.cboPossibilidadeResgate_SelectedIndexChanged);

            this.cboConversibilidade.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboConversibilidade.FormattingEnabled = true;
            this.cboConversibilidade.Location = new Point(436, 106);
            this.cboConversibilidade.Name = "cboConversibilidade";
            this.cboConversibilidade.Size = new Size(121, 21);
            this.cboConversibilidade.TabIndex = 8;
            this.cboConversibilidade.SelectedIndexChanged += new EventHandler(this.cboConversibilidade_SelectedIndexChanged);

            this.cboRestricaoCirculacao.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRestricaoCirculacao.FormattingEnabled = true;
            this.cboRestricaoCirculacao.Location = new Point(15, 106);
            this.cboRestricaoCirculacao.Name = "cboRestricaoCirculacao";
            this.cboRestricaoCirculacao.Size = new Size(121, 21);
            this.cboRestricaoCirculacao.TabIndex = 7;
            this.cboRestricaoCirculacao.SelectedIndexChanged += new EventHandler(this.cboRestricaoCirculacao_SelectedIndexChanged);
            this.cboRestricaoCirculacao.Leave += new EventHandler(this.cboRestricaoCirculacao_Leave);

            this.txtSaldoDevedor.CasasDecimais = 2;
            this.txtSaldoDevedor.CustomButton.Image = null;
            this.txtSaldoDevedor.CustomButton.Location = new Point(300, 2);
            this.txtSaldoDevedor.CustomButton.Name = "";
            this.txtSaldoDevedor.CustomButton.Size = new Size(15, 15);
            this.txtSaldoDevedor.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSaldoDevedor.CustomButton.TabIndex = 1;
            this.txtSaldoDevedor.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSaldoDevedor.CustomButton.UseSelectable = true;
            this.txtSaldoDevedor.CustomButton.Visible = false;
            this.txtSaldoDevedor.Lines = new string[0];
            this.txtSaldoDevedor.Location = new Point(565, 69);
            this.txtSaldoDevedor.MaxLength = 20;
            this.txtSaldoDevedor.Name = "txtSaldoDevedor";
            this.txtSaldoDevedor.PasswordChar = '\0';
            this.txtSaldoDevedor.ScrollBars = ScrollBars.None;
            this.txtSaldoDevedor.SelectedText = "";
            this.txtSaldoDevedor.SelectionLength = 0;
            this.txtSaldoDevedor.SelectionStart = 0;
            this.txtSaldoDevedor.ShortcutsEnabled = true;
            this.txtSaldoDevedor.Size = new Size(280, 20);
            this.txtSaldoDevedor.TabIndex = 40;
            this.txtSaldoDevedor.TextAlign = HorizontalAlignment.Right;
            this.txtSaldoDevedor.TextBoxValorModo = TextBoxValorModo.Normal;
            this.txtSaldoDevedor.UseSelectable = true;
            this.txtSaldoDevedor.ValorMaximo = decimal.MaxValue;
            this.txtSaldoDevedor.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtSaldoDevedor.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            this.txtSaldoDevedor.Leave += new EventHandler(this.txtSaldoDevedorEmAberto_Leave);

            this.lblReaisMil2.AutoSize = true;
            this.lblReaisMil2.ForeColor = Color.Red;
            this.lblReaisMil2.Location = new Point(755, 53);
            this.lblReaisMil2.Name = "lblReaisMil2";
            this.lblReaisMil2.Size = new Size(121, 15);
            this.lblReaisMil2.TabIndex = 412;
            this.lblReaisMil2.Tag = "1_1_4_5";
            this.lblReaisMil2.Text = "(Reais)";
            this.lblReaisMil2.TextAlign = ContentAlignment.TopRight;

            this.lblSaldoDevedor.AutoSize = true;
            this.lblSaldoDevedor.Location = new Point(562, 53);
            this.lblSaldoDevedor.Name = "lblSaldoDevedor";
            this.lblSaldoDevedor.Size = new Size(99, 15);
            this.lblSaldoDevedor.TabIndex = 411;
            this.lblSaldoDevedor.Tag = "17";
            this.lblSaldoDevedor.Text = "Saldo Devedor";
            this.lblSaldoDevedor.TextAlign = ContentAlignment.MiddleLeft;

            this.ClientSize = new Size(933, 753);
            this.Controls.Add(this.cboRestricaoCirculacao);
            this.Controls.Add(this.cboConversibilidade);
            this.Controls.Add(this.cboPossibilidadeResgate);
            this.Controls.Add(this.mtxtValor);
            this.Controls.Add(this.mtxtQuantidade);
            this.Controls.Add(this.mtxtDataVencimento);
            this.Controls.Add(this.lblDataVencimento);
            this.Controls.Add(this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida);
            this.Controls.Add(this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida);
            this.Controls.Add(this.gdvOutrosValoresMobiliariosEmitidos);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.txtOutrasCaracteristicasRelevantes);
            this.Controls.Add(this.lblOutrasCaracteristicasRelevantes);
            this.Controls.Add(this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios);
            this.Controls.Add(this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios);
            this.Controls.Add(this.txtHipoteseResgateCalculoValorResgate);
            this.Controls.Add(this.lblHipoteseResgateCalculoValorResgate);
            this.Controls.Add(this.lblPossibilidadeResgate);
            this.Controls.Add(this.txtDescricaoRestricao);
            this.Controls.Add(this.lblDescricaoRestricao);
            this.Controls.Add(this.lblRestricaoCirculacao);
            this.Controls.Add(this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial);
            this.Controls.Add(this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial);
            this.Controls.Add(this.lblConversibilidade);
            this.Controls.Add(this.mtxtDataEmissao);
            this.Controls.Add(this.lblDataEmissao);
            this.Controls.Add(this.lblReaisMil);
            this.Controls.Add(this.lblValor);
            this.Controls.Add(this.lblMilUnidades);
            this.Controls.Add(this.lblQuantidade);
            this.Controls.Add(this.lblDescricaoValoresMobiliarios);
            this.Controls.Add(this.txtDescricaoValores);
            this.Controls.Add(this.cboValorMobiliario);
            this.Controls.Add(this.lblValorMobiliario);
            this.Controls.Add(this.txtSaldoDevedor);
            this.Controls.Add(this.lblReaisMil2);
            this.Controls.Add(this.lblSaldoDevedor);
            this.Name = "FormularioOutroValorMobiliarioEmitidoNovo";
            this.Caption = "OUTROS_VALORES_MOBILIARIOS_EMITIDOS";
            this.Load += new EventHandler(this.FormularioOutroValorMobiliarioEmitidoNovo_Load);
            this.Shown += new EventHandler(this.FormularioOutroValorMobiliarioEmitidoNovo_Shown);
            ((ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
