/*
 * Lets the user edit the list of restructuring operations that belong to the document selected in
 * the parent MDI window. On Load the form builds an OperacaoReestruturacaoGerenciador from that
 * document, fills the event combo and the auto-complete list, and binds the grid. Each field
 * handler pushes its value into the manager as the user types or leaves a field. The grid's
 * include, save and delete buttons work on single items in the manager, while bttSalvar persists
 * the whole set and reloads the form. The _estaCarregando field and the manager's
 * CarregamentoInicial flag stop the combo handler from writing into the manager while the form
 * fills its own controls.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Schema;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Utilidades;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Besides its own handlers, the form exposes HouveAlteracao, Salvar, Excluir, Limpar and
    /// Validar as its public surface.
    /// </summary>
    public class FormularioOperacaoReestruturacaoFRE : FormularioBase, Interface.IFormulario
    {
        #region Propriedades

        /// <summary>
        /// Created in ConfigurarFormulario from the selected document. It holds the item list, the
        /// selected item and the change flag, and every field handler writes into it.
        /// </summary>
        private OperacaoReestruturacaoGerenciador _gerenciador;
        /// <summary>
        /// Filled by CarregaComboEventos and read by AtribuirDescricaoEventoSocietario and
        /// RetornaDescricaoDominio to turn an event code into its description. It stays null until
        /// that load succeeds.
        /// </summary>
        private List<DetalheDominio> dominios;

        private TextBoxCustomizado txtOutroEventoSocietario;
        private MetroFramework.Controls.MetroLabel lblOutroEventoSocietario;

        private GridViewCustomizado gridViewCustomizado1;

        private TextBoxPadrao txtDescricaoOperacaoReestruturacao;
        private MetroFramework.Controls.MetroLabel lblDescricaoOperacaoReestruturacao;

        private MetroFramework.Controls.MetroLabel lblDataOperacaoReestruturacao;
        private System.Windows.Forms.MaskedTextBox mtxtDataOperacaoReestruturacao;

        private MetroFramework.Controls.MetroLabel lblEventoSocietario;
        private ComboBoxPadrao cboEventoSocietario;

        private ButtonPadrao bttSalvar;

        /// <summary>
        /// Replaced in ConfigurarFormulario by the parent's DocumentoSelecionado. A non-empty
        /// ProtocoloEntrega is what locks the fields.
        /// </summary>
        private Documento _documento = new Documento();
        /// <summary>
        /// Refreshed from the manager's HouveAlteracao after each field assignment, and reset to
        /// false after an item save or when a new item starts.
        /// </summary>
        private bool _alteracaoLocal = false;
        /// <summary>
        /// Set to true when a new item starts or the list is empty, and to false whenever an
        /// existing row is selected or saved.
        /// </summary>
        private bool _novoItem = false;
        /// <summary>
        /// The grid's data source, rebuilt by PopularGrid. Grid row indexes are used directly as
        /// indexes into this list.
        /// </summary>
        private BindingList<OperacaoReestruturacao> _listaOrdenada = null;
        /// <summary>
        /// True from Load until Shown ends, so that filling the combo during loading does not count
        /// as a user edit.
        /// </summary>
        private bool _estaCarregando = false;
        /// <summary>
        /// This field and the next hold literal keys that AceitouGravacao translates for the title
        /// and text of its confirmation dialog.
        /// </summary>
        private string _tituloMensagemErro = "NECESSARIO_SALVAR";
        private string _mensagemErro = "HOUVE_ALTERACOES_SALVAR";

        #endregion

        #region Construtor

        public FormularioOperacaoReestruturacaoFRE()
        {
            InitializeComponent();
            
        }

        #endregion

        #region Métodos

        #region Private

        #region Formulario

        /// <summary>
        /// ConfigurarFormulario must run first, because it creates _gerenciador and dominios, which
        /// PopularGrid uses. The delivery protocol it fetches then decides whether fields are
        /// disabled.
        /// </summary>
        private void FormularioOperacaoReestruturacaoFRE_Load(object sender, EventArgs e)
        {
            _estaCarregando = true;
            ConfigurarFormulario();   
            CarregarFormulario();
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// FinalizarCarregamentoInicial already ran inside CarregarFormulario and runs here again.
        /// The loading flag is cleared only afterwards, so the combo selection made while filling
        /// the first row is ignored.
        /// </summary>
        private void FormularioOperacaoReestruturacaoFRE_Shown(object sender, EventArgs e)
        {
            FinalizarCarregamentoInicial();
            _estaCarregando = false;
        }

        /// <summary>
        /// Selects row 0, or starts a new item when the list is empty, then clears both loading
        /// flags. It also disables the save button, so after every reload the button waits for a
        /// new edit.
        /// </summary>
        private void FinalizarCarregamentoInicial()
        {
            ExibirPrimeiroItemGrid();
            _gerenciador.CarregamentoInicial = false;
            gridViewCustomizado1.EstaCarregando = false;
            bttSalvar.Enabled = false;
        }

        #endregion

        #region OutroEventoSocietario

        private void txtOutroEventoSocietario_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            CompletarTextoOutroEvento(sender);
        }

        /// <summary>
        /// The sender is the DataRowView of the chosen suggestion, and column 0 matches
        /// IndexAutoComplete = 0. The text is copied into the box and then pushed into the manager.
        /// </summary>
        private void CompletarTextoOutroEvento(object sender)
        {
            txtOutroEventoSocietario.Text = ((System.Data.DataRowView)sender).Row[0].ToString();
            AtribuirOutroEvento();
        }
        
        #endregion

        #region Grid

        private void gridViewCustomizado1_DataGridCellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // The clicked row's entity becomes the manager's selected item and is shown in the
            // fields.
            ApresentarEntidadeSelecionadaGrid(sender);
            _novoItem = false; 
        }

        /// <summary>
        /// The order matters. Validate commits the focused control, ValidarCampos re-pushes the
        /// date and the other-event text so that bad values throw here, and SalvarItem commits the
        /// item in the manager. The grid is then rebuilt and its last row selected; with 3 items,
        /// index 2 is selected. Any exception is shown on the grid and the fields keep what was
        /// typed.
        /// </summary>
        private void gridViewCustomizado1_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                Validar(); 
                ValidarCampos(); 
                SalvarItem();
                _alteracaoLocal = false;
                _novoItem = false;

                // An item-level save enables the document-level save button.
                bttSalvar.Enabled = true;
                PopularGrid();
                if ((_listaOrdenada.Count) > 0)
                {
                    SelecionarItemGrid(_listaOrdenada.Count - 1); 
                }
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(gridViewCustomizado1, ex.Message);
            }
        }

        private void gridViewCustomizado1_BotaoExcluirClick(object sender, EventArgs e)
        {
            // LinhaAlteracao is -1 when no row is marked for change, and then nothing is deleted.
            if (gridViewCustomizado1.LinhaAlteracao > -1)
            {
                ExcluirItem();
                bttSalvar.Enabled = true;
            }
        }

        private void gridViewCustomizado1_BotaoIncluirClick(object sender, EventArgs e)
        {
            NovoOperacaoReestruturacao();
        }

        #endregion
        
        #region Grid - Ações

        /// <summary>
        /// Returns at once when the manager reports no change. Otherwise the parent's progress bar
        /// is reset and stepped three times around Salvar and the success message. The status strip
        /// controls are enabled for the duration and disabled afterwards, on error too. The finally
        /// block reloads the form whether or not the save succeeded, which also disables the button
        /// again.
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            if (!HouveAlteracao) { return; }
            try
            {
                try
                {
            ((FormularioMdi)this.MdiParent).toolStripProgressBar.Value = 0;
            ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                    ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();

                    Salvar();

                    ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();

            // The message joins the form's title text with the translated SALVO_SUCESSO literal.
            Torvazo.Formularios.Apresentacao.Controles.ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                    ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();

            ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
                catch (Exception ex)
                {
                    // The exception message is passed to LiteralTraduzida as a literal key, so
                    // messages thrown by the manager are looked up as translation keys.
                    Torvazo.Formularios.Apresentacao.Controles.ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                    ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
            }
            finally
            {
                CarregarFormulario();
            }
        }
        #endregion
        
        #region OperacaoReestruturacao

        /// <summary>
        /// During loading the selection change is ignored, because the combo is being filled, not
        /// edited.
        /// </summary>
        private void cboEventoSocietario_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                AtribuirCodigoEventoSocietario();
            }
        }

        /// <summary>
        /// Writes the selected option's code and description into the manager and clears the
        /// combo's error. It enables the other-event box only for code 999. Any exception,
        /// including an empty selection after LimparCampos sets index -1, ends in the catch and
        /// shows a translated error. While CarregamentoInicial is set nothing is written, but
        /// _alteracaoLocal is still refreshed.
        /// </summary>
        private void AtribuirCodigoEventoSocietario()
        {
            if (!_gerenciador.CarregamentoInicial)
            {
                try
                {
                    var operacao = ((DetalheDominio)cboEventoSocietario.SelectedItem).Dominio.CodigoOpcao;
                    _gerenciador.AtribuirCodigoEventoSocietario(operacao);
                    AtribuirDescricaoEventoSocietario(operacao);
                    ProvedorErro.SetError(cboEventoSocietario, string.Empty);
                    HabilitarOutroEventoSocietario(operacao == 999);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(cboEventoSocietario, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
            }
            _alteracaoLocal = HouveAlteracao;
        }

        private void cboEventoSocietario_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
            }
        }

        private void cboEventoSocietario_Validated(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
            }
        }

        /// <summary>
        /// If no entry in dominios has this code, Find returns null and reading the description
        /// throws. That exception reaches the catch in AtribuirCodigoEventoSocietario.
        /// </summary>
        private void AtribuirDescricaoEventoSocietario(int codigoOpcao)
        {
            DetalheDominio item = dominios.Find(d => d.Dominio.CodigoOpcao == codigoOpcao);
            _gerenciador.AtribuirDescricaoEventoSocietario(item.DescricaoOpcaoDominio);
        }

        /// <summary>
        /// Sends the raw masked text, including prompts and literals because of
        /// IncludePromptAndLiterals; a half-typed value looks like 15/03/____. Parsing and checking
        /// are left to the manager, and its exceptions reach the caller.
        /// </summary>
        private void AtribuirDataOperacaoReestruturacao()
        {
            _gerenciador.AtribuirDataOperacaoReestruturacao(mtxtDataOperacaoReestruturacao.Text);
            _alteracaoLocal = HouveAlteracao;
        }

        /// <summary>
        /// Also reached from KeyUp and from ValidarCampos, so the error icon updates on every
        /// keystroke and again just before an item is saved.
        /// </summary>
        private void mtxtDataOperacaoReestruturacao_Leave(object sender, EventArgs e)
        {
            try
            {
                AtribuirDataOperacaoReestruturacao();
                ProvedorErro.SetError(mtxtDataOperacaoReestruturacao, string.Empty);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataOperacaoReestruturacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void mtxtDataOperacaoReestruturacao_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            mtxtDataOperacaoReestruturacao_Leave(sender, e);
        }

        /// <summary>
        /// Pushes the free text as typed, including an empty string when
        /// HabilitarOutroEventoSocietario clears the box.
        /// </summary>
        private void AtribuirOutroEvento()
        {
            _gerenciador.AtribuirOutroEvento(txtOutroEventoSocietario.Text);
            _alteracaoLocal = HouveAlteracao;
        }

        private void txtOutroEventoSocietario_Leave(object sender, EventArgs e)
        {
            try
            {
                AtribuirOutroEvento();
                ProvedorErro.SetError(txtOutroEventoSocietario, string.Empty);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtOutroEventoSocietario, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Repeats the Leave handler's work, so the manager gets the value again after validation
        /// completes.
        /// </summary>
        private void txtOutroEventoSocietario_Validated(object sender, EventArgs e)
        {
            try
            {
                AtribuirOutroEvento();
                ProvedorErro.SetError(txtOutroEventoSocietario, string.Empty);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtOutroEventoSocietario, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void txtOutroEventoSocietario_KeyUp(object sender, EventArgs e)
        {
            txtOutroEventoSocietario_Leave(sender, e);
        }

        /// <summary>
        /// Same pattern as the date: the raw text goes to the manager, and its exceptions reach the
        /// caller.
        /// </summary>
        private void AtribuirDescricaoOperacaoReestruturacao()
        {
            _gerenciador.AtribuirDescricaoOperacaoReestruturacao(txtDescricaoOperacaoReestruturacao.Text);
            _alteracaoLocal = HouveAlteracao;
        }

        private void txtDescricaoOperacaoReestruturacao_Leave(object sender, EventArgs e)
        {
            try
            {
                AtribuirDescricaoOperacaoReestruturacao();
                ProvedorErro.SetError(txtDescricaoOperacaoReestruturacao, string.Empty);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtDescricaoOperacaoReestruturacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void txtDescricaoOperacaoReestruturacao_Validated(object sender, EventArgs e)
        {
            try
            {
                AtribuirDescricaoOperacaoReestruturacao();
                ProvedorErro.SetError(txtDescricaoOperacaoReestruturacao, string.Empty);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtDescricaoOperacaoReestruturacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void txtDescricaoOperacaoReestruturacao_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            txtDescricaoOperacaoReestruturacao_Leave(sender, e);
        }

        #endregion

        #region Outros
        /// <summary>
        /// Requires MdiParent to be a FormularioMdi. It asks DocumentoGerenciador for the delivery
        /// protocol before building the item manager from the document. Labels are translated next
        /// and the combo filled before the grid is bound, because the grid's event descriptions
        /// come from dominios.
        /// </summary>
        private void ConfigurarFormulario()
        {
            _documento = ((FormularioMdi)this.MdiParent).DocumentoSelecionado;
            var gerenciadorDocumento = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.ProtocoloEntrega = gerenciadorDocumento.RetornarNumeroProtocoloEntrega();
            _gerenciador = new OperacaoReestruturacaoGerenciador(_documento);
            ConfigurarApresentacao();
            CarregaComboEventos();
            CarregaListaOutroEvento();
        }

        /// <summary>
        /// The loading flags are raised first, so handlers fired while the grid and fields fill do
        /// not write into the manager.
        /// </summary>
        private void CarregarFormulario()
        {
            _gerenciador.CarregamentoInicial = true;
            gridViewCustomizado1.EstaCarregando = true;           
            PopularGrid();            
            FinalizarCarregamentoInicial();
        }

        private void ExibirPrimeiroItemGrid()
        {
            SelecionarItemGrid(0);            
        }
        
        private void SelecionarItem()
        {
            _gerenciador.SelecionarItem(RetornarEntidadeSelecionadaGrid());
        }

        /// <summary>
        /// Fetches field resources for this document type, literal version, field-group version and
        /// configured language, and retitles each label and the save button. ConfigurarGrid later
        /// reuses the label texts as column headers.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            GrupoQuadroCampoGerenciador gerenciadorCampo = new GrupoQuadroCampoGerenciador();
            var listaCampos = gerenciadorCampo.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);
            AtualizarLiteral(lblDataOperacaoReestruturacao, true, listaCampos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblDescricaoOperacaoReestruturacao, true, listaCampos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblEventoSocietario, true, listaCampos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblOutroEventoSocietario, true, listaCampos, _documento.CodigoTipoDocumento);
            AtualizarLiteral(bttSalvar, true, listaCampos, _documento.CodigoTipoDocumento);
        }

        /// <summary>
        /// An item that uses another event forces the combo to 999 and shows its description;
        /// otherwise the box is emptied. HabilitarOutroEventoSocietario runs after the text is set,
        /// so it pushes either an empty value or the current text into the manager. The date is
        /// locked for existing rows, and Limpar unlocks it for new ones.
        /// </summary>
        private void PreencherCampos(OperacaoReestruturacao entidadeSelecionada)
        {
            txtOutroEventoSocietario.Text = entidadeSelecionada.UtilizacaoOutroEventoSocietario ? entidadeSelecionada.DescricaoOutroEvento : string.Empty;
            mtxtDataOperacaoReestruturacao.Text = Funcoes.FormatarDataDDMMAAAA(entidadeSelecionada.DataOperacaoReestruturacao);
            SelecionarItemCombo(cboEventoSocietario, entidadeSelecionada.UtilizacaoOutroEventoSocietario ? 999 : entidadeSelecionada.CodigoEventoSocietario);
            txtDescricaoOperacaoReestruturacao.Text = entidadeSelecionada.DescricaoOperacaoReestruturacao;
            HabilitarOutroEventoSocietario(entidadeSelecionada.UtilizacaoOutroEventoSocietario || entidadeSelecionada.CodigoEventoSocietario == 999);
            mtxtDataOperacaoReestruturacao.Enabled = false;
        }

        private OperacaoReestruturacao RetornarEntidadeSelecionada()
        {
            return _gerenciador.RetornarEntidadeSelecionada(); 
        }

        private OperacaoReestruturacao RetornarEntidadeSelecionadaGrid(object sender)
        {
            return ((BindingList<OperacaoReestruturacao>)((GridViewCustomizado)sender).DataGridDataSource)[gridViewCustomizado1.LinhaSelecionada];
        }

        /// <summary>
        /// Prefers LinhaSelecionada and falls back to LinhaAlteracao. It returns null when both are
        /// -1 or when the index is past the end of _listaOrdenada.
        /// </summary>
        private OperacaoReestruturacao RetornarEntidadeSelecionadaGrid()
        {
            int indice = -1;
            OperacaoReestruturacao operacao = null; 

            if (gridViewCustomizado1.LinhaSelecionada > -1)
            {
                indice = gridViewCustomizado1.LinhaSelecionada;
            }
            else if (gridViewCustomizado1.LinhaAlteracao > -1)
	        {
                indice = gridViewCustomizado1.LinhaAlteracao; 
	        }

            if(indice > -1 && indice < _listaOrdenada.Count)
            {
                operacao = _listaOrdenada[indice]; 
            }

            return operacao;
        }

        /// <summary>
        /// Limpar runs first so values from the previous row do not remain. A null entity makes
        /// PreencherCampos throw, and the error is shown on the grid.
        /// </summary>
        private void ApresentarEntidadeSelecionadaGrid(object sender)
        {
            try
            {
                Limpar();
                var entidadeSelecionada = RetornarEntidadeSelecionadaGrid();
                _gerenciador.SelecionarItem(entidadeSelecionada);
                PreencherCampos(entidadeSelecionada);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(gridViewCustomizado1, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Deletes the manager's selected item, rebinds the grid and selects the row above.
        /// Deleting row 2 selects row 1, while deleting row 0 keeps index 0, which now holds the
        /// former row 1. When the list becomes empty, SelecionarItemGrid starts a new item.
        /// </summary>
        private void ExcluirItem()
        {
            try
            {
                if (gridViewCustomizado1.LinhaAlteracao > -1)
                {
                    // The row index is captured before PopularGrid rebinds the grid.
                    int linhaSelecionada = gridViewCustomizado1.LinhaAlteracao;  
                    _gerenciador.ExcluirItem();
                    _gerenciador.CarregamentoInicial = false;
                    PopularGrid();

                    if (linhaSelecionada > 0)
                    {
                        linhaSelecionada--; 
                    }
                    SelecionarItemGrid(linhaSelecionada); 

                }
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(bttSalvar, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }
        
        /// <summary>
        /// The manager adds the new item before the fields are cleared. The save button then
        /// follows the manager's change flag.
        /// </summary>
        private void NovoOperacaoReestruturacao()
        {
            _alteracaoLocal = false;
            _novoItem = true;
            _gerenciador.IncluirItem();
            Limpar();
            bttSalvar.Enabled = HouveAlteracao;
        }

        /// <summary>
        /// The manager commits the item only when Validate returns true; otherwise nothing is saved
        /// and no error is set here. Exceptions go back to gridViewCustomizado1_BotaoSalvarClick,
        /// which shows them.
        /// </summary>
        private void SalvarItem()
        {
            if (this.Validate())
            {
                try
                {
                    _gerenciador.SalvarItem();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        
        /// <summary>
        /// Binds the grid to a new BindingList over the list from RetornarListaClonada. An empty
        /// list marks the form as being on a new item. Descriptions must be filled before binding,
        /// and the column setup must be redone after each rebind.
        /// </summary>
        private void PopularGrid()
        {
            _listaOrdenada = new BindingList<OperacaoReestruturacao>(_gerenciador.RetornarListaClonada());
            if (_listaOrdenada.Count == 0)
            {
                _novoItem = true; 
            }
            AtualizarDescricaoEventoSocietarioLista();
            
            gridViewCustomizado1.DataGridDataSource = _listaOrdenada;
            ConfigurarGrid();
        }

        /// <summary>
        /// Fills the display-only description column from each row's event code.
        /// </summary>
        private void AtualizarDescricaoEventoSocietarioLista()
        {
            foreach (var operacao in _listaOrdenada)
            {
                operacao.DescricaoEventoSocietario = RetornaDescricaoDominio(operacao.CodigoEventoSocietario);
            }
        }

        /// <summary>
        /// Scans dominios in order and returns the description of the first entry with a matching
        /// CodigoOpcao. A code with no match, or an empty dominios, gives an empty string.
        /// </summary>
        private string RetornaDescricaoDominio(int codigoDominio)
        {
            int i = 0;
            string descricao = string.Empty;

            while (i < dominios.Count && string.Equals(string.Empty, descricao))
            {
                if (object.Equals(codigoDominio, dominios[i].Dominio.CodigoOpcao))
                {
                    descricao = dominios[i].DescricaoOpcaoDominio;
                }
                else
                {
                    i++;
                }
            }

            return descricao;
        }

        /// <summary>
        /// Columns are addressed by property name. Five technical columns are hidden, and four
        /// headers take the already translated label texts.
        /// </summary>
        private void ConfigurarGrid()
        {
            //Colunas Visíveis
            Dictionary<string, bool> dicColunasVisiveis = new Dictionary<string, bool>();
            dicColunasVisiveis.Add("CodigoEventoSocietario", false);
            dicColunasVisiveis.Add("CodigoOutroEvento", false);
            dicColunasVisiveis.Add("FormularioReferencia", false);
            dicColunasVisiveis.Add("UtilizacaoOutroEventoSocietario", false);
            dicColunasVisiveis.Add("NumeroSequencialOperacaoReestruturacao", false);
           
            gridViewCustomizado1.AjustarVisibilidadeColunas(dicColunasVisiveis); 

            //Cabeçalho da Grid
            System.Collections.Generic.Dictionary<string, string> dicColunas = new System.Collections.Generic.Dictionary<string, string>();
            dicColunas.Add("DataOperacaoReestruturacao", lblDataOperacaoReestruturacao.Text);
            dicColunas.Add("DescricaoOperacaoReestruturacao", lblDescricaoOperacaoReestruturacao.Text);
            dicColunas.Add("DescricaoOutroEvento", lblOutroEventoSocietario.Text);
            dicColunas.Add("DescricaoEventoSocietario", lblEventoSocietario.Text); 
            
            gridViewCustomizado1.NomearColunas(dicColunas);   
        }
        
        /// <summary>
        /// Any index outside the list, including index 0 on an empty list, starts a new item
        /// instead. A valid index becomes the manager's selection, clears errors, fills the fields
        /// and highlights the grid row.
        /// </summary>
        private void SelecionarItemGrid(int indice)
        {
            if (indice >= 0 && indice < _listaOrdenada.Count && _listaOrdenada.Count > 0)
            {
                OperacaoReestruturacao entidade = _listaOrdenada[indice];
                _gerenciador.SelecionarItem(entidade);
                LimparErros();
                PreencherCampos(entidade);
                _novoItem = false; 
                gridViewCustomizado1.SelecionarItem(indice); 
            }
            else
            {
                NovoOperacaoReestruturacao();
            }
        }

        /// <summary>
        /// The combo items are the DetalheDominio objects themselves, shown by description. The
        /// initial selection comes from the manager's RetornarCodigoEvento. On failure the error
        /// goes on the combo and dominios keeps its previous value.
        /// </summary>
        private void CarregaComboEventos()
        {
            cboEventoSocietario.Items.Clear();
            try
            {
                dominios = new List<DetalheDominio>(_gerenciador.ListarEventosSocietariosDominio());
                cboEventoSocietario.Items.AddRange(dominios.ToArray());
                cboEventoSocietario.DisplayMember = "DescricaoOpcaoDominio";
                cboEventoSocietario.ValueMember = "CodigoOpcao";
                var codigoOpcao = _gerenciador.RetornarCodigoEvento(); 
                SelecionarItemCombo(cboEventoSocietario, codigoOpcao);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboEventoSocietario, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Suggestions come from the manager. Column 0 is the value taken when a suggestion is
        /// chosen, and the list shows no header.
        /// </summary>
        private void CarregaListaOutroEvento()
        {
            try
            {
                txtOutroEventoSocietario.DataSourceAutoComplete = _gerenciador.ListarOutroEventoSocietario();
                txtOutroEventoSocietario.IndexAutoComplete = 0;
                txtOutroEventoSocietario.ColunasAutoComplete = new int[0];
                txtOutroEventoSocietario.ExibeCabecalhoAutoComplete = false;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtOutroEventoSocietario, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Disabling clears the text and pushes the empty value into the manager; enabling re-runs
        /// the Leave handler to push the current text. A non-empty delivery protocol then forces
        /// the box disabled whatever status asked for, without clearing it.
        /// </summary>
        private void HabilitarOutroEventoSocietario(bool status)
        {
            txtOutroEventoSocietario.Enabled = status;

            if (!txtOutroEventoSocietario.Enabled)
            {
                txtOutroEventoSocietario.Text = string.Empty;
                AtribuirOutroEvento();
            }
            else
            {
                txtOutroEventoSocietario_Leave(txtOutroEventoSocietario, EventArgs.Empty);
            }

            if (!string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                txtOutroEventoSocietario.Enabled = false;
            }
        }
        
        /// <summary>
        /// Selects the combo item whose code matches. A code below 1, a code not found, or any
        /// exception falls back to index 0; for example, code 0 selects the first item.
        /// </summary>
        private void SelecionarItemCombo(ComboBoxPadrao combo, Int32 codigoOpcao)
        {
            List<DetalheDominio> listaItems = new List<DetalheDominio>();
            for (int i = 0; i < combo.Items.Count; i++)
            {
                listaItems.Add((DetalheDominio)combo.Items[i]);
            }

            try
            {
                if (codigoOpcao < 1)
                {
                    combo.SelectedIndex = 0;
                }
                else
                {
                    DetalheDominio item = listaItems.Find(d => d.Dominio.CodigoOpcao == codigoOpcao);

                    if (item == null)
                    {
                        combo.SelectedIndex = 0;
                    }
                    else
                    {
                        combo.SelectedItem = item;
                    }

                }
            }
            catch (Exception)
            {
                combo.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// Returns true without asking when nothing changed. Otherwise a Yes/No dialog is shown:
        /// Yes runs Validar and returns true, No returns false. Nothing is saved here.
        /// </summary>
        private bool AceitouGravacao()
        {
            if (!HouveAlteracao)
                return true;

            var resultado = ExibirMensagens.PerguntaSimNao(this.MdiParent, LiteralTraduzida(_tituloMensagemErro).DescricaoLiteral, LiteralTraduzida(_mensagemErro).DescricaoLiteral, false);
            if (resultado == System.Windows.Forms.DialogResult.Yes)
            {
                Validar();
                return true;
            }
            else
                return false;
        }
        
        #endregion

        #endregion

        #region Interface

        public bool HouveAlteracao
        {
            get { return _gerenciador.HouveAlteracao; }
        }

        /// <summary>
        /// Persists through the manager and rebinds the grid. Exceptions go to bttSalvar_Click,
        /// which reports them.
        /// </summary>
        public void Salvar()
        {
            try
            {
                _gerenciador.Salvar(); 
                PopularGrid();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Excluir() { }
        /// <summary>
        /// Setting the combo index to -1 inside LimparCampos raises SelectedIndexChanged. The date
        /// is unlocked so a new item can take one.
        /// </summary>
        public void Limpar()
        {
            LimparCampos();
            LimparErros();
            mtxtDataOperacaoReestruturacao.Enabled = true;
        }

        private void LimparCampos()
        {
            mtxtDataOperacaoReestruturacao.Text = string.Empty;
            txtOutroEventoSocietario.Text = string.Empty;
            txtDescricaoOperacaoReestruturacao.Text = string.Empty;
            cboEventoSocietario.SelectedIndex = -1;
        }

        /// <summary>
        /// The combo's error is not cleared here; AtribuirCodigoEventoSocietario clears it after a
        /// good selection.
        /// </summary>
        private void LimparErros()
        {
            ProvedorErro.SetError(mtxtDataOperacaoReestruturacao, string.Empty);
            ProvedorErro.SetError(txtOutroEventoSocietario, string.Empty);
            ProvedorErro.SetError(txtDescricaoOperacaoReestruturacao, string.Empty);
            ProvedorErro.SetError(gridViewCustomizado1, string.Empty); 
            ProvedorErro.SetError(bttSalvar, string.Empty); 
        }

        /// <summary>
        /// The Leave handlers run first only to refresh error icons, because they swallow errors.
        /// The direct Atribuir calls afterwards throw on bad input, which stops the save in the
        /// caller. The other-event text counts only when the selected code is 999.
        /// </summary>
        private void ValidarCampos()
        {
            mtxtDataOperacaoReestruturacao_Leave(mtxtDataOperacaoReestruturacao, EventArgs.Empty);
            
            if (((DetalheDominio)cboEventoSocietario.SelectedItem).Dominio.CodigoOpcao == 999)
            {
                txtOutroEventoSocietario_Leave(txtOutroEventoSocietario, EventArgs.Empty); 
            }

            AtribuirDataOperacaoReestruturacao();
            
            if (((DetalheDominio)cboEventoSocietario.SelectedItem).Dominio.CodigoOpcao == 999)
            {
                AtribuirOutroEvento();
            }
        }

        public void Validar()
        {
            // Runs WinForms validation for the focused control, which raises the Validated
            // handlers that push values into the manager.
            this.Validate();
        }

        #endregion

        #endregion

        private void txtOutroEventoSocietario_Load(object sender, EventArgs e)
        {

        }

        #region Designer

        /// <summary>
        /// Designer setup. Label and button texts are literal keys that ConfigurarApresentacao
        /// later replaces, and all field and grid handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtOutroEventoSocietario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblOutroEventoSocietario = new MetroFramework.Controls.MetroLabel();
            this.gridViewCustomizado1 = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtDescricaoOperacaoReestruturacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblDescricaoOperacaoReestruturacao = new MetroFramework.Controls.MetroLabel();
            this.lblDataOperacaoReestruturacao = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataOperacaoReestruturacao = new System.Windows.Forms.MaskedTextBox();
            this.lblEventoSocietario = new MetroFramework.Controls.MetroLabel();
            this.cboEventoSocietario = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // txtOutroEventoSocietario
            // 
            this.txtOutroEventoSocietario.BackColor = System.Drawing.Color.Transparent;
            this.txtOutroEventoSocietario.ColunasAutoComplete = null;
            this.txtOutroEventoSocietario.ConfiguracaoColunasAutoComplete = null;
            this.txtOutroEventoSocietario.DataSourceAutoComplete = null;
            this.txtOutroEventoSocietario.Enabled = false;
            this.txtOutroEventoSocietario.ExibeCabecalhoAutoComplete = true;
            this.txtOutroEventoSocietario.IndexAutoComplete = 0;
            this.txtOutroEventoSocietario.Location = new System.Drawing.Point(15, 121);
            this.txtOutroEventoSocietario.MaxLength = 50;
            this.txtOutroEventoSocietario.Name = "txtOutroEventoSocietario";
            this.txtOutroEventoSocietario.Size = new System.Drawing.Size(337, 20);
            this.txtOutroEventoSocietario.TabIndex = 2;
            this.txtOutroEventoSocietario.Tag = "";
            this.txtOutroEventoSocietario.TamanhoMaximoAutoComplete = 50;
            this.txtOutroEventoSocietario.TitulosCabecalhoAutoComplete = null;
            this.txtOutroEventoSocietario.Load += new System.EventHandler(this.txtOutroEventoSocietario_Load);
            this.txtOutroEventoSocietario.AutoCompleteSelecionado += new System.EventHandler(this.txtOutroEventoSocietario_AutoCompleteSelecionado);
            this.txtOutroEventoSocietario.Validated += new System.EventHandler(this.txtOutroEventoSocietario_Validated);
            this.txtOutroEventoSocietario.Leave += new System.EventHandler(this.txtOutroEventoSocietario_Leave);
            this.txtOutroEventoSocietario.KeyUp += new System.EventHandler(this.txtOutroEventoSocietario_KeyUp);
            // 
            // lblOutroEventoSocietario
            // 
            this.lblOutroEventoSocietario.AutoSize = true;
            this.lblOutroEventoSocietario.Location = new System.Drawing.Point(12, 105);
            this.lblOutroEventoSocietario.Name = "lblOutroEventoSocietario";
            this.lblOutroEventoSocietario.Size = new System.Drawing.Size(216, 13);
            this.lblOutroEventoSocietario.TabIndex = 133;
            this.lblOutroEventoSocietario.Tag = "3";
            this.lblOutroEventoSocietario.Text = "OUTRO_EVENTO_SOCIETARIO";
            this.lblOutroEventoSocietario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridViewCustomizado1
            // 
            this.gridViewCustomizado1.BackColor = System.Drawing.Color.Transparent;
            this.gridViewCustomizado1.DataGridDataSource = null;
            this.gridViewCustomizado1.EstaCarregando = false;
            this.gridViewCustomizado1.Location = new System.Drawing.Point(16, 220);
            this.gridViewCustomizado1.MensagemErro = "CERTEZA_EXCLUIR";
            this.gridViewCustomizado1.Name = "gridViewCustomizado1";
            this.gridViewCustomizado1.Size = new System.Drawing.Size(592, 204);
            this.gridViewCustomizado1.TabIndex = 4;
            this.gridViewCustomizado1.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gridViewCustomizado1.BotaoIncluirClick += new System.EventHandler(this.gridViewCustomizado1_BotaoIncluirClick);
            this.gridViewCustomizado1.BotaoExcluirClick += new System.EventHandler(this.gridViewCustomizado1_BotaoExcluirClick);
            this.gridViewCustomizado1.DataGridCellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewCustomizado1_DataGridCellClick);
            this.gridViewCustomizado1.BotaoSalvarClick += new System.EventHandler(this.gridViewCustomizado1_BotaoSalvarClick);
            // 
            // txtDescricaoOperacaoReestruturacao
            // 
            this.txtDescricaoOperacaoReestruturacao.Location = new System.Drawing.Point(15, 170);
            this.txtDescricaoOperacaoReestruturacao.MaxLength = 4000;
            this.txtDescricaoOperacaoReestruturacao.Multiline = true;
            this.txtDescricaoOperacaoReestruturacao.Name = "txtDescricaoOperacaoReestruturacao";
            this.txtDescricaoOperacaoReestruturacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricaoOperacaoReestruturacao.Size = new System.Drawing.Size(592, 44);
            this.txtDescricaoOperacaoReestruturacao.TabIndex = 3;
            this.txtDescricaoOperacaoReestruturacao.Tag = "";
            this.txtDescricaoOperacaoReestruturacao.Validated += new System.EventHandler(this.txtDescricaoOperacaoReestruturacao_Validated);
            this.txtDescricaoOperacaoReestruturacao.Leave += new System.EventHandler(this.txtDescricaoOperacaoReestruturacao_Leave);
            this.txtDescricaoOperacaoReestruturacao.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDescricaoOperacaoReestruturacao_KeyUp);
            // 
            // lblDescricaoOperacaoReestruturacao
            // 
            this.lblDescricaoOperacaoReestruturacao.AutoSize = true;
            this.lblDescricaoOperacaoReestruturacao.Location = new System.Drawing.Point(12, 147);
            this.lblDescricaoOperacaoReestruturacao.Name = "lblDescricaoOperacaoReestruturacao";
            this.lblDescricaoOperacaoReestruturacao.Size = new System.Drawing.Size(264, 20);
            this.lblDescricaoOperacaoReestruturacao.TabIndex = 129;
            this.lblDescricaoOperacaoReestruturacao.Tag = "4";
            this.lblDescricaoOperacaoReestruturacao.Text = "DESCRICAO__OPERACAO_REESTRUTURACAO";
            this.lblDescricaoOperacaoReestruturacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataOperacaoReestruturacao
            // 
            this.lblDataOperacaoReestruturacao.AutoSize = true;
            this.lblDataOperacaoReestruturacao.Location = new System.Drawing.Point(12, 9);
            this.lblDataOperacaoReestruturacao.Name = "lblDataOperacaoReestruturacao";
            this.lblDataOperacaoReestruturacao.Size = new System.Drawing.Size(224, 17);
            this.lblDataOperacaoReestruturacao.TabIndex = 127;
            this.lblDataOperacaoReestruturacao.Tag = "1";
            this.lblDataOperacaoReestruturacao.Text = "DATA_OPERACAO_REESTRUTURACAO";
            this.lblDataOperacaoReestruturacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataOperacaoReestruturacao
            // 
            this.mtxtDataOperacaoReestruturacao.Location = new System.Drawing.Point(15, 29);
            this.mtxtDataOperacaoReestruturacao.Mask = "00/00/0000";
            this.mtxtDataOperacaoReestruturacao.Name = "mtxtDataOperacaoReestruturacao";
            this.mtxtDataOperacaoReestruturacao.Size = new System.Drawing.Size(78, 20);
            this.mtxtDataOperacaoReestruturacao.TabIndex = 0;
            this.mtxtDataOperacaoReestruturacao.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mtxtDataOperacaoReestruturacao.Leave += new System.EventHandler(this.mtxtDataOperacaoReestruturacao_Leave);
            this.mtxtDataOperacaoReestruturacao.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mtxtDataOperacaoReestruturacao_KeyUp);
            // 
            // lblEventoSocietario
            // 
            this.lblEventoSocietario.AutoSize = true;
            this.lblEventoSocietario.Location = new System.Drawing.Point(12, 57);
            this.lblEventoSocietario.Name = "lblEventoSocietario";
            this.lblEventoSocietario.Size = new System.Drawing.Size(178, 17);
            this.lblEventoSocietario.TabIndex = 125;
            this.lblEventoSocietario.Tag = "2";
            this.lblEventoSocietario.Text = "EVENTO_SOCIETARIO";
            this.lblEventoSocietario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboEventoSocietario
            // 
            this.cboEventoSocietario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEventoSocietario.FormattingEnabled = true;
            this.cboEventoSocietario.Location = new System.Drawing.Point(15, 77);
            this.cboEventoSocietario.Name = "cboEventoSocietario";
            this.cboEventoSocietario.Size = new System.Drawing.Size(240, 21);
            this.cboEventoSocietario.TabIndex = 1;
            this.cboEventoSocietario.Tag = "";
            this.cboEventoSocietario.SelectedIndexChanged += new System.EventHandler(this.cboEventoSocietario_SelectedIndexChanged);
            this.cboEventoSocietario.Leave += new System.EventHandler(this.cboEventoSocietario_Leave);
            this.cboEventoSocietario.Validated += new System.EventHandler(this.cboEventoSocietario_Validated);
            // 
            // bttSalvar
            // 
            this.bttSalvar.Location = new System.Drawing.Point(533, 430);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 5;
            this.bttSalvar.Tag = "5";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // FormularioOperacaoReestruturacaoFRE
            // 
            this.ClientSize = new System.Drawing.Size(618, 463);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.txtOutroEventoSocietario);
            this.Controls.Add(this.lblOutroEventoSocietario);
            this.Controls.Add(this.gridViewCustomizado1);
            this.Controls.Add(this.txtDescricaoOperacaoReestruturacao);
            this.Controls.Add(this.lblDescricaoOperacaoReestruturacao);
            this.Controls.Add(this.lblDataOperacaoReestruturacao);
            this.Controls.Add(this.mtxtDataOperacaoReestruturacao);
            this.Controls.Add(this.lblEventoSocietario);
            this.Controls.Add(this.cboEventoSocietario);
            this.Name = "FormularioOperacaoReestruturacaoFRE";
            this.Caption = "OPERACAO_REESTRUTURACAO";
            this.Load += new System.EventHandler(this.FormularioOperacaoReestruturacaoFRE_Load);
            this.Shown += new System.EventHandler(this.FormularioOperacaoReestruturacaoFRE_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Releases the designer container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
