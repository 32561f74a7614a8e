/*
 * Edits the list of entries on the document that is selected in the FormularioMdi parent: a type
 * chosen from a domain list plus five free-text fields, listed in a grid. Load builds the
 * document, creates the manager and fills the combo. It then retitles the controls from resources,
 * binds the grid and locks fields on delivered documents. Shown ends the initial load and shows
 * the selected row. Each field's Leave, Validated and KeyUp handlers push its value into the
 * manager's selected entity and show any error. The grid's buttons add, save or delete items in
 * that list, and bttSalvar persists the whole list.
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
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioPatentesMarcasFranquias : FormularioBase, IFormulario
    {
        #region Propriedades

        /// <summary>
        /// Holds the item list, the selected entity and the change flag that this form reads and
        /// writes. It is created in Load, so every member that touches it relies on Load having run
        /// first.
        /// </summary>
        private PatentesMarcasFranquiasGerenciador _gerenciador;

        /// <summary>
        /// Data source currently bound to the grid; a new list replaces it on every refresh.
        /// </summary>
        private BindingList<PatentesMarcasFranquias> _listaGrid;

        /// <summary>
        /// Identifies the document being edited; it is built in CriarDocumento from the MDI
        /// parent's selected document.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Options for the type combo, loaded once in ConfigurarComboBox; TraduzirDescricaoDominio
        /// and SelecionarItemCombo search this list, not the combo items.
        /// </summary>
        private List<DetalheDominio> _dominios;

        #endregion

        public FormularioPatentesMarcasFranquias()
        {
            // Only builds the controls; no data is read until Load, because the MDI parent is
            // needed first.
            InitializeComponent();
        }

        /// <summary>
        /// Must run after DefinirNomeControles, because the column headers copy the label texts,
        /// which by then hold the resource titles instead of the designer keys.
        /// </summary>
        private void ConfigurarGrid()
        {
            // Hides the code, the id and the document number columns, leaving only the readable
            // values.
            Dictionary<string, bool> colunasVisiveis = new Dictionary<string, bool>
            {
                { "CodigoTipo", false },
                { "Id", false },
                { "NumeroSequencialDocumento", false }
            };

            gridViewCustomizado1.AjustarVisibilidadeColunas(colunasVisiveis);

            // Maps entity property names to header texts, so renaming a property means updating
            // this key as well.
            Dictionary<string, string> colunasGrid = new Dictionary<string, string>
            {
                {"DescricaoTipo", lblTipoPatentesMarcasFranquias.Text},
                {"Ativo", lblDescricaoAtivo.Text},
                {"TerritorioAfetado", lblTerritorioAfetado.Text},
                {"Duracao", lblDuracao.Text},                
                {"EventosPodemCausarPerdas", lblDescricaoEvento.Text},
                {"ConsequenciasPerdas", lblDescricaoConsequencias.Text}
            };

            gridViewCustomizado1.NomearColunas(colunasGrid);
        }

        /// <summary>
        /// Rebinds the grid to a freshly read and translated list; it is called after load, after
        /// each item save and after a full save.
        /// </summary>
        private void AtualizarDataSourceGrid()
        {
            _listaGrid = new BindingList<PatentesMarcasFranquias>(TraduzirListar());
            gridViewCustomizado1.DataGridDataSource = _listaGrid;
        }

        /// <summary>
        /// Reads the manager's list and fills the empty type descriptions, relying on _dominios
        /// already being loaded.
        /// </summary>
        private BindingList<PatentesMarcasFranquias> TraduzirListar()
        {
            var listaTraduzida = new BindingList<PatentesMarcasFranquias>(Listar());

            foreach (var item in listaTraduzida)
            {
                // Rows that already carry a description keep it; only empty ones are looked up by
                // their CodigoTipo.
                if (string.IsNullOrEmpty(item.DescricaoTipo))
                {
                    item.DescricaoTipo = TraduzirDescricaoDominio(item.CodigoTipo);
                }
            }

            return listaTraduzida;
        }

        /// <summary>
        /// Requires the form to be an MDI child of FormularioMdi, since the cast and
        /// DocumentoSelecionado supply the document and company numbers.
        /// </summary>
        private void CriarDocumento()
        {
            this._documento = new Documento();
            // Only the two identifying numbers are copied from the parent; type, versions and
            // protocol are queried fresh below.
            this._documento.NumeroSequencialDocumento =
                ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            this._documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio =
                ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
            // The four values read here feed DefinirNomeControles (type and versions) and the
            // delivered-document lock (protocol).
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(
                this._documento.NumeroSequencialDocumento, this);
            this._documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            this._documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            this._documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            this._documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
        }


        /// <summary>
        /// Replaces the designer's placeholder texts with titles read from resources, and sets each
        /// full description as a tooltip.
        /// </summary>
        private void DefinirNomeControles()
        {
            GrupoQuadroCampoGerenciador gerenGrupo = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo grupo = null;

            int codigoDocumento = 0;
            int versaoLiteral = 0;
            int versaoGrupoSelecionado = 0;

            codigoDocumento = this._documento.CodigoTipoDocumento;
            versaoLiteral = this._documento.VersaoLiteral.NumeroVersaoLiteral;
            versaoGrupoSelecionado = this._documento.NumeroVersaoGrupoQuadroCampo;

            // Loads the resources for this document type, literal version and group version before
            // any single title is looked up.
            ListarResources(codigoDocumento, versaoLiteral, versaoGrupoSelecionado);

            grupo = new TituloGrupoQuadroCampo();
            // The lookup key combines the document code, the tree view's current group and quadro
            // order, and the control's Tag. For example, lblDuracao carries Tag "4", so its title
            // comes from field 4 of the current quadro.
            grupo = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblTipoPatentesMarcasFranquias.Tag.ToString()));
            this.lblTipoPatentesMarcasFranquias.Text = grupo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblTipoPatentesMarcasFranquias, grupo.TituloLiteral.DescricaoCompletaLiteral);

            grupo = new TituloGrupoQuadroCampo();
            grupo = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDescricaoAtivo.Tag.ToString()));
            this.lblDescricaoAtivo.Text = grupo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblDescricaoAtivo, grupo.TituloLiteral.DescricaoCompletaLiteral);

            grupo = new TituloGrupoQuadroCampo();
            grupo = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblTerritorioAfetado.Tag.ToString()));
            this.lblTerritorioAfetado.Text = grupo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblTerritorioAfetado, grupo.TituloLiteral.DescricaoCompletaLiteral);

            grupo = new TituloGrupoQuadroCampo();
            grupo = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDuracao.Tag.ToString()));
            this.lblDuracao.Text = grupo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblDuracao, grupo.TituloLiteral.DescricaoCompletaLiteral);

            grupo = new TituloGrupoQuadroCampo();
            grupo = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDescricaoEvento.Tag.ToString()));
            this.lblDescricaoEvento.Text = grupo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblDescricaoEvento, grupo.TituloLiteral.DescricaoCompletaLiteral);

            grupo = new TituloGrupoQuadroCampo();
            grupo = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDescricaoConsequencias.Tag.ToString()));
            this.lblDescricaoConsequencias.Text = grupo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.lblDescricaoConsequencias, grupo.TituloLiteral.DescricaoCompletaLiteral);

            grupo = new TituloGrupoQuadroCampo();
            // The save button is retitled the same way, using its Tag "7".
            grupo = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), bttSalvar.Tag.ToString()));
            this.bttSalvar.Text = grupo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(this.bttSalvar, grupo.TituloLiteral.DescricaoCompletaLiteral);
        }


        /// <summary>
        /// Loads the type options and selects the first one; any failure is shown as an error icon
        /// on the combo instead of stopping the load.
        /// </summary>
        private void ConfigurarComboBox()
        {
            try
            {
                // Stored before the items are added, because selecting an item fires
                // SelectedIndexChanged, whose handler reads _dominios to find the description.
                _dominios = _gerenciador.ListarCodigoTipoPatentesMarcasFranquiasDominio().ToList();
                cmbTipoPatentesMarcasFranquias.Items.AddRange(_dominios.ToArray());
                cmbTipoPatentesMarcasFranquias.DisplayMember = "DescricaoOpcaoDominio";
                cmbTipoPatentesMarcasFranquias.ValueMember = "CodigoOpcao";

                // Indexing the first option throws when the domain list is empty, and the catch
                // below turns that into the combo's error text.
                SelecionarItemCombo(this.cmbTipoPatentesMarcasFranquias, _dominios[0].Dominio.CodigoOpcao);
            }
            catch (Exception ex)
            {
                // The exception message serves as the literal key to translate.
                ProvedorErro.SetError(this.cmbTipoPatentesMarcasFranquias, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// The order of steps matters: the document feeds the manager, the combo options feed the
        /// type descriptions in the grid, and the titles feed the grid headers.
        /// </summary>
        private void FormularioPatentesMarcasFranquias_Load(object sender, EventArgs e)
        {
            // Must precede the manager, which is constructed around this document.
            CriarDocumento();
            _gerenciador = new PatentesMarcasFranquiasGerenciador(this._documento);

            gridViewCustomizado1.EstaCarregando = true;
            _gerenciador.CarregamentoInicial = true;

            // Runs while CarregamentoInicial is true, so the type assignment that the first
            // selection triggers happens as part of the initial load.
            ConfigurarComboBox();

            DefinirNomeControles();
            // Needs _dominios from ConfigurarComboBox to fill descriptions for rows that lack one.
            AtualizarDataSourceGrid();
            ConfigurarGrid();
            // Applied last so that the lock covers the fields after they have been filled.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Runs after Load once the form is visible, closing the initial-load phase before showing
        /// the current row.
        /// </summary>
        private void FormularioPatentesMarcasFranquias_Shown(object sender, EventArgs e)
        {
            // Cleared before SelecionarItemGrid, so assignments made while showing the row count
            // as normal edits.
            _gerenciador.CarregamentoInicial = false;
            SelecionarItemGrid();
            gridViewCustomizado1.EstaCarregando = false;
            // Starts disabled even if showing the row wrote values into the manager; only
            // SalvarItem and ExcluirItem enable it.
            bttSalvar.Enabled = false;
        }

        /// <summary>
        /// Changing the selection, by the user or in code, writes the new type into the selected
        /// entity.
        /// </summary>
        private void cmbTipoPatentesMarcasFranquias_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidarAtribuirCodigo();
        }

        private void cmbTipoPatentesMarcasFranquias_Validated(object sender, EventArgs e)
        {
            ValidarAtribuirCodigo();
        }

        private void cmbTipoPatentesMarcasFranquias_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leave, Validated and KeyUp all run the same validation, so the entity tracks each
        /// keystroke and the error icon updates as the user types.
        /// </summary>
        private void txtDescricaoAtivo_Leave(object sender, EventArgs e)
        {
            ValidarAtribuirAtivo();
        }

        private void txtDescricaoAtivo_Validated(object sender, EventArgs e)
        {
            ValidarAtribuirAtivo();
        }

        private void txtTerritorioAfetado_Leave(object sender, EventArgs e)
        {
            ValidarAtribuirTerritorioAfetado();
        }

        private void txtTerritorioAfetado_Validated(object sender, EventArgs e)
        {
            ValidarAtribuirTerritorioAfetado();
        }

        private void txtDuracao_Leave(object sender, EventArgs e)
        {
            ValidarAtribuirDuracao();
        }

        private void txtDuracao_Validated(object sender, EventArgs e)
        {
            ValidarAtribuirDuracao();
        }

        private void txtDescricaoEvento_Leave(object sender, EventArgs e)
        {
            ValidarAtribuirEventosPodemCausarPerdas();
        }

        private void txtDescricaoEvento_Validated(object sender, EventArgs e)
        {
            ValidarAtribuirEventosPodemCausarPerdas();
        }

        private void txtDescricaoConsequencias_Leave(object sender, EventArgs e)
        {
            ValidarAtribuirConsequenciasPerdas();
        }

        private void txtDescricaoConsequencias_Validated(object sender, EventArgs e)
        {
            ValidarAtribuirConsequenciasPerdas();
        }



        /// <summary>
        /// KeyUp fires only for keyboard input; setting Text in code does not call these handlers.
        /// </summary>
        private void txtDescricaoAtivo_KeyUp(object sender, EventArgs e)
        {
            ValidarAtribuirAtivo();
        }

        private void txtTerritorioAfetado_KeyUp(object sender, EventArgs e)
        {
            ValidarAtribuirTerritorioAfetado();
        }

        private void txtDuracao_KeyUp(object sender, EventArgs e)
        {
            ValidarAtribuirDuracao();
        }

        private void txtDescricaoEvento_KeyUp(object sender, KeyEventArgs e)
        {
            ValidarAtribuirEventosPodemCausarPerdas();
        }

        private void txtDescricaoConsequencias_KeyUp(object sender, KeyEventArgs e)
        {
            ValidarAtribuirConsequenciasPerdas();
        }

        /// <summary>
        /// The grid's three buttons map directly onto ExcluirItem, IncluirItem and SalvarItem.
        /// </summary>
        private void gridViewCustomizado1_BotaoExcluirClick(object sender, EventArgs e)
        {
            ExcluirItem();
        }

        private void gridViewCustomizado1_BotaoIncluirClick(object sender, EventArgs e)
        {
            IncluirItem();
        }

        private void gridViewCustomizado1_BotaoSalvarClick(object sender, EventArgs e)
        {
            SalvarItem();
        }

        private void bttSalvar_Click(object sender, EventArgs e)
        {
            SalvarComMensagem();
        }


        /// <summary>
        /// Stores the code and the description of the combo's current selection, not one derived
        /// from codigoTipo; the callers in this class always pass the selected code, so the two
        /// agree.
        /// </summary>
        public void AtribuirTipo(int codigoTipo)
        {
            _gerenciador.AtribuirCodigoTipo(codigoTipo);

            // The description comes from _dominios, so an empty string is stored when the selected
            // code has no match there.
            string descricao = RetornarDescricaoDominioSelecionado();
            _gerenciador.AtribuirDescricaoTipo(descricao);

            if (_gerenciador.CarregamentoInicial) return;
        }

        /// <summary>
        /// Each Atribuir method forwards its value to the manager, which may throw on invalid
        /// input; the ValidarAtribuir callers catch that.
        /// </summary>
        public void AtribuirAtivo(string ativo)
        {
            _gerenciador.AtribuirAtivo(ativo);

            if (_gerenciador.CarregamentoInicial) return;
        }

        public void AtribuirConsequenciasPerdas(string consequenciasPerdas)
        {
            _gerenciador.AtribuirConsequenciasPerdas(consequenciasPerdas);

            if (_gerenciador.CarregamentoInicial) return;
        }

        public void AtribuirEventosPodemCausarPerdas(string eventosPodemCausarPerdas)
        {
            _gerenciador.AtribuirEventosPodemCausarPerdas(eventosPodemCausarPerdas);

            if (_gerenciador.CarregamentoInicial) return;
        }

        public void AtribuirDuracao(string duracao)
        {
            _gerenciador.AtribuirDuracao(duracao);

            if (_gerenciador.CarregamentoInicial) return;
        }

        public void AtribuirTerritorioAfetado(string territorioAfetado)
        {
            _gerenciador.AtribuirTerritorioAfetado(territorioAfetado);

            if (_gerenciador.CarregamentoInicial) return;
        }


        /// <summary>
        /// Each Retornar method reads back the value held by the manager's selected entity, not the
        /// control's text.
        /// </summary>
        public int RetornarCodigoTipo()
        {
            return _gerenciador.RetornarCodigoTipo();
        }

        public string RetornarAtivo()
        {
            return _gerenciador.RetornarAtivo();
        }

        public string RetornarConsequenciasPerdas()
        {
            return _gerenciador.RetornarConsequenciasPerdas();
        }

        public string RetornarEventosPodemCausarPerdas()
        {
            return _gerenciador.RetornarEventosPodemCausarPerdas();
        }

        public string RetornarDuracao()
        {
            return _gerenciador.RetornarDuracao();
        }

        public string RetornarTerritorioAfetado()
        {
            return _gerenciador.RetornarTerritorioAfetado();
        }

        /// <summary>
        /// Linear search of _dominios for the option whose code matches. With codes 1, 2 and 3 and
        /// an input of 2, it stops at index 1 and returns that description; an input of 9 or 0
        /// returns an empty string.
        /// </summary>
        private string TraduzirDescricaoDominio(int codigoDominio)
        {
            int i = 0;
            string descricao = string.Empty;

            // The loop ends on the first match through the break, or when the list runs out.
            while (i < _dominios.Count && string.Equals(string.Empty, descricao))
            {
                if (codigoDominio == _dominios[i].Dominio.CodigoOpcao)
                {
                    descricao = _dominios[i].DescricaoOpcaoDominio;
                    break;
                }
                else
                {
                    i++;
                }
            }

            return descricao;
        }

        /// <summary>
        /// Throws when nothing is selected in the combo, because SelectedItem is then null;
        /// ValidarAtribuirCodigo turns that into an error icon.
        /// </summary>
        private int RetornaCodigoDominioSelecionado()
        {
            return ((DetalheDominio)cmbTipoPatentesMarcasFranquias.SelectedItem).Dominio.CodigoOpcao;
        }

        private string RetornarDescricaoDominioSelecionado()
        {
            int codigoDominio = RetornaCodigoDominioSelecionado();

            return TraduzirDescricaoDominio(codigoDominio);
        }

        /// <summary>
        /// Selects the option with the given code in the combo, falling back to the first option.
        /// For example, 0 selects index 0, and so does 7 if no domain has that code.
        /// </summary>
        private void SelecionarItemCombo(int codigoOpcao)
        {
            var combo = cmbTipoPatentesMarcasFranquias;

            try
            {
                // Codes below 1 mean the entity has no type yet, so the first option is shown.
                if (codigoOpcao < 1){
                    combo.SelectedIndex = 0;
                    return;
                }
                
                var opcaoCombo = _dominios.Find(d => d.Dominio.CodigoOpcao == codigoOpcao);

                // A code that is not in the list falls back to the first option instead of leaving
                // the previous selection.
                if (opcaoCombo == null)
                {
                    combo.SelectedIndex = 0;
                }
                else
                {
                    combo.SelectedItem = opcaoCombo;
                }
            }
            catch (Exception)
            {
                // Any failure here, for example an empty combo, ends in an attempt to select the
                // first option.
                combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies the manager's selected entity into the controls. Setting Text does not raise
        /// Leave, KeyUp or Validated, so the text fields are not written back, while a combo
        /// selection change does raise SelectedIndexChanged.
        /// </summary>
        private void ApresentarEntidadeSelecionada()
        {
            var entidade = RetornarEntidadeSelecionada();
           
            // Clears the old values and error icons first, so fields left empty by the entity show
            // as empty.
            Limpar();
            LimparErros();

            var codigoTipo = entidade.CodigoTipo;
            // An entity without a type (code 0 or below) receives the type currently shown in the
            // combo, so that it stores a valid code.
            if (0 >= codigoTipo)
            {
                codigoTipo = RetornaCodigoDominioSelecionado();
                AtribuirTipo(codigoTipo);
            }

            // Uses the entity's original code, so a code of 0 or below selects the first option.
            SelecionarItemCombo(entidade.CodigoTipo);
            txtDescricaoAtivo.Text = entidade.Ativo;
            txtDescricaoConsequencias.Text = entidade.ConsequenciasPerdas;
            txtDescricaoEvento.Text = entidade.EventosPodemCausarPerdas;
            txtDuracao.Text = entidade.Duracao;
            txtTerritorioAfetado.Text = entidade.TerritorioAfetado;
        }

        /// <summary>
        /// Resolves the current grid row into the manager's selection, then shows it.
        /// </summary>
        private void ApresentarItemSelecionadoGrid()
        {
            SelecionarItemGrid();
            ApresentarEntidadeSelecionada();
        }

        /// <summary>
        /// Silent save: it does nothing without pending changes, validates the whole list, persists
        /// it and reports failures in an error dialog.
        /// </summary>
        public void Salvar()
        {
            if (!this.HouveAlteracao) return;
            try
            {
                // Throws before anything is persisted when the manager rejects the list, so the
                // catch shows the reason.
                ValidarAcaoSalvar();

                _gerenciador.Salvar();
                // Disabled after a successful save, so that it is enabled again only by the next
                // item change.
                bttSalvar.Enabled = false;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            finally
            {
                // Runs whether or not the save succeeded, so that focus returns to the grid.
                this.gridViewCustomizado1.Focus();
            }
        }

        /// <summary>
        /// Save started by bttSalvar. It reports progress on the MDI parent's status strip and
        /// shows a success message, then refreshes the grid so that it reflects the saved data.
        /// </summary>
        public void SalvarComMensagem()
        {
            if (!this.HouveAlteracao) return;

            // The progress bar is reset to 0 and stepped three times: before persisting, after
            // persisting and after the message.
            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);


                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // If this throws, the catch shows the error and turns the status strip controls
                // off again, and the grid is not refreshed.
                _gerenciador.Salvar();

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // The message joins the form's Text with the translated success literal.
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral,
                                           this.Text + " " +
                                           LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);



                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                bttSalvar.Enabled = false;
                // Reloads the list after saving, so that the grid shows the persisted rows.
                AtualizarDataSourceGrid();
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            finally
            {
                this.gridViewCustomizado1.Focus();
            }

 
        }




        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Clears only the five text boxes; the combo keeps its current type.
        /// </summary>
        public void Limpar()
        {
            this.txtDescricaoAtivo.Text = string.Empty;
            this.txtDescricaoConsequencias.Text = string.Empty;
            this.txtDescricaoEvento.Text = string.Empty;
            this.txtDuracao.Text = string.Empty;
            this.txtTerritorioAfetado.Text = string.Empty;
        }



        /// <summary>
        /// Removes every error icon this form sets, including those on the grid and the save
        /// button.
        /// </summary>
        private void LimparErros()
        {
            ProvedorErro.SetError(bttSalvar, string.Empty);
            ProvedorErro.SetError(cmbTipoPatentesMarcasFranquias, string.Empty);
            ProvedorErro.SetError(gridViewCustomizado1, string.Empty);

            ProvedorErro.SetError(txtDescricaoAtivo, string.Empty);
            ProvedorErro.SetError(txtDescricaoConsequencias, string.Empty);
            ProvedorErro.SetError(txtDescricaoEvento, string.Empty);
            ProvedorErro.SetError(txtDuracao, string.Empty);
            ProvedorErro.SetError(txtTerritorioAfetado, string.Empty);
        }

        /// <summary>
        /// Form.Validate raises Validating and Validated on the control that is losing focus, which
        /// for the text fields and the combo runs the matching ValidarAtribuir method.
        /// </summary>
        public void Validar()
        {
            Validate();
        }

        /// <summary>
        /// Read from the manager, so it reflects every item added, saved or deleted in the list,
        /// not only the visible fields.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _gerenciador.HouveAlteracao; }
        }

        /// <summary>
        /// Each ValidarAtribuir method follows the same pattern: push the control's value, then
        /// clear its error icon on success, or show the translated exception message on failure.
        /// </summary>
        private void ValidarAtribuirCodigo()
        {
            try
            {
                AtribuirTipo(RetornaCodigoDominioSelecionado());
                ProvedorErro.SetError(cmbTipoPatentesMarcasFranquias, string.Empty);
            }
            catch (Exception exc)
            {
                // A failed assignment leaves the error on the control and does not stop the
                // calling handler or SalvarItem.
                ProvedorErro.SetError(cmbTipoPatentesMarcasFranquias, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        private void ValidarAtribuirAtivo()
        {
            try
            {
                AtribuirAtivo(txtDescricaoAtivo.Text);
                ProvedorErro.SetError(txtDescricaoAtivo, string.Empty);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtDescricaoAtivo, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        private void ValidarAtribuirTerritorioAfetado()
        {
            try
            {
                AtribuirTerritorioAfetado(txtTerritorioAfetado.Text);
                ProvedorErro.SetError(txtTerritorioAfetado, string.Empty);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtTerritorioAfetado, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        private void ValidarAtribuirDuracao()
        {
            try
            {
                AtribuirDuracao(txtDuracao.Text);
                ProvedorErro.SetError(txtDuracao, string.Empty);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtDuracao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        private void ValidarAtribuirEventosPodemCausarPerdas()
        {
            try
            {
                AtribuirEventosPodemCausarPerdas(txtDescricaoEvento.Text);
                ProvedorErro.SetError(txtDescricaoEvento, string.Empty);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtDescricaoEvento, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        private void ValidarAtribuirConsequenciasPerdas()
        {
            try
            {
                AtribuirConsequenciasPerdas(txtDescricaoConsequencias.Text);
                ProvedorErro.SetError(txtDescricaoConsequencias, string.Empty);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtDescricaoConsequencias, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }


        private void ValidarAcaoSalvar()
        {
            _gerenciador.ValidarAcaoSalvar();
        }

        /// <summary>
        /// The manager starts a new item and the text fields are cleared for input; the grid is not
        /// refreshed until the item is saved.
        /// </summary>
        public void IncluirItem()
        {
            _gerenciador.IncluirItem();
            Limpar();
        }

        /// <summary>
        /// Commits the edited fields into the list. Each field is pushed first, with errors shown
        /// on their controls; then the whole entity is validated, and only a valid one is saved.
        /// </summary>
        public void SalvarItem()
        {
            // All six assignments run even when one fails, so every invalid field gets its error
            // icon at once.
            ValidarAtribuirAtivo();
            ValidarAtribuirCodigo();
            ValidarAtribuirConsequenciasPerdas();
            ValidarAtribuirDuracao();
            ValidarAtribuirEventosPodemCausarPerdas();
            ValidarAtribuirTerritorioAfetado();

            try
            {
                try
                {
                    // Any exception from validation reaches the outer catch, which shows it and
                    // skips SalvarItem, the refresh and the button change.
                    _gerenciador.ValidarEntidadeSelecionada();
                }
                catch
                {
                    throw;
                }
                _gerenciador.SalvarItem();
                
                // The grid is rebound to a new list, so the selected row must be restored after
                // this step.
                AtualizarDataSourceGrid();
               
                // The index comes from the manager after saving, so that the newly saved or edited
                // item stays selected.
                int indice = _gerenciador.RetornarIndiceEntidadeSelecionada();
                gridViewCustomizado1.SelecionarItem(indice);

                // Enabled because the list now differs from what was persisted, until Salvar or
                // SalvarComMensagem succeed.
                bttSalvar.Enabled = true;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        /// <summary>
        /// Removes the selected item in the manager and shows whatever row the grid then points to;
        /// persisting the removal still requires bttSalvar.
        /// </summary>
        public void ExcluirItem()
        {
            _gerenciador.ExcluirItem();
            // Enabled because the deletion is pending until the list is saved.
            bttSalvar.Enabled = true;
            SelecionarItemGrid();
        }

        /// <summary>
        /// Chooses which row to show: the grid's selected row, or when that is negative (no
        /// selection) the row that was last changed. For example, LinhaSelecionada = -1 with
        /// LinhaAlteracao = 3 selects index 3.
        /// </summary>
        public void SelecionarItemGrid()
        {
            int indice = gridViewCustomizado1.LinhaSelecionada;
            if (0 > gridViewCustomizado1.LinhaSelecionada)
            {
                indice = gridViewCustomizado1.LinhaAlteracao;
            }
            SelecionarItem(indice);
        }

        /// <summary>
        /// The manager's selection must change before ApresentarEntidadeSelecionada, which reads
        /// the entity from it.
        /// </summary>
        public void SelecionarItem(int indice)
        {
            _gerenciador.SelecionarItem(indice);

            ApresentarEntidadeSelecionada();

            // Focus goes back to the grid, so that key input continues on the rows.
            gridViewCustomizado1.Focus();
        }

        /// <summary>
        /// Returns the manager's current entity, which the form fills and reads through the
        /// Atribuir and Retornar methods.
        /// </summary>
        private PatentesMarcasFranquias RetornarEntidadeSelecionada()
        {
            return _gerenciador.RetornarEntidadeSelecionada();
        }

        /// <summary>
        /// Source of the grid rows; TraduzirListar adds the type descriptions on top of it.
        /// </summary>
        public IList<PatentesMarcasFranquias> Listar()
        {
            return _gerenciador.Listar();
        }

        #region Eventos

        private void FormularioPatentesMarcasFranquias_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Showing a row refills the controls, so the delivered-document lock is applied again
        /// right after it.
        /// </summary>
        private void gridViewCustomizado1_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            ApresentarItemSelecionadoGrid();
            // Uses the protocol read in CriarDocumento, so the lock reflects the document's state
            // when the form was loaded.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }
    }
}
