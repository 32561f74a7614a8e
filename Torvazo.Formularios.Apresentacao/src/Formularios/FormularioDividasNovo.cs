/*
 * Lets the user enter, per fiscal year of the selected document, debts split by type and by four
 * maturity bands, and save them. On Load, PopularObjetos copies the document from the MDI parent
 * and creates a DividasGerenciador, which then holds all debt data, the selected row and the
 * values being edited. The form only pushes control values into that manager, through the Leave
 * and SelectedIndexChanged handlers, and rebuilds DividasTemporario display rows from it, with a
 * totals row last. The shared flags _ocorreuErro, _gridAlterado and _linhaSelecionada tie the
 * handlers to the grid's save, delete and include buttons. The bottom save button first adds any
 * pending edit to the grid and then persists through the manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// A form whose every data change goes through _dividasGerenciador. The form itself keeps only
    /// display rows, the selected row index and the flags that control validation and saving.
    /// </summary>
    public class FormularioDividasNovo : FormularioBase, IFormulario
    {
        #region Atributos

        /// <summary>
        /// Built in PopularObjetos and null until Load runs. ConfigurarApresentacao reads its type
        /// and version numbers, and its ProtocoloEntrega is passed to
        /// DesabilitarCamposDocumentoEntregue.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Created in PopularObjetos for the document number. It owns the debt lists of each fiscal
        /// year, the observation text, the selected row and the values of the entry being edited.
        /// </summary>
        private DividasGerenciador _dividasGerenciador;
        /// <summary>
        /// Grid rows: one per debt of the selected year, plus a totals row appended when there is
        /// at least one debt. With two debts, indexes 0 and 1 are debts and index 2 (Count - 1) is
        /// the totals row.
        /// </summary>
        private BindingList<DividasTemporario> _listaDividasTemporarios;
        /// <summary>
        /// Set true in Load so that the SelectedIndexChanged raised while the year combo is being
        /// filled loads nothing. CarregamentoInicial clears it.
        /// </summary>
        private bool _carregamentoInicial = false;
        /// <summary>
        /// True when the edit fields hold a value or type not yet added to the grid.
        /// bttSalvar_Click then runs the grid save first. It is cleared whenever the grid is
        /// rebuilt or a row is selected.
        /// </summary>
        private bool _gridAlterado = false;
        /// <summary>
        /// The index in _listaDividasTemporarios of the debt being edited, or -1 for a new entry.
        /// It is handed to the manager through AtribuirLinhaSelecionada.
        /// </summary>
        private int _linhaSelecionada = -1;
        /// <summary>
        /// Takes the number of the first fiscal year added to the year combo, and only while it is
        /// still -1.
        /// </summary>
        private int _exercicioSocialSelecionado = -1;
        /// <summary>
        /// Read when a grid row is selected: while false, choosing a debt row shows the grid
        /// buttons and enables the edit fields.
        /// </summary>
        private bool _documentoEntregue = false;
        /// <summary>
        /// Error flag shared by the handlers. ValidarInclusao resets it, any handler that catches
        /// an exception sets it, and gdvDivida_BotaoSalvarClick stops when it is set.
        /// </summary>
        private bool _ocorreuErro = false;
        /// <summary>
        /// Its items are DatasExerciciosSociais, bound in CarregarNumeroExercicioSocial, which
        /// shows Intervalos and uses NumeroExercicioSocial as the value.
        /// </summary>
        private ComboBoxPadrao cboExercicioSocial;
        /// <summary>
        /// Its items are DetalheDominio entries added in CarregarComboTipoDivida. A selected code
        /// greater than 0 becomes the debt type of the entry being edited.
        /// </summary>
        private ComboBoxPadrao cboTipoDivida;
        private GroupBox grpPrazoVencimento;
        private MetroFramework.Controls.MetroLabel lblExercicioSocial;
        private MetroFramework.Controls.MetroLabel lblTipoDivida;
        /// <summary>
        /// One of the four maturity-band boxes. Each passes its raw text to the manager on Leave,
        /// and ValidarInclusao replays that Leave handler before an entry is added.
        /// </summary>
        private TextBoxValor mtxtValorInferiorUmAno;
        private TextBoxValor mtxtValorSuperiorCincoAnos;
        private TextBoxValor mtxtValorTresCincoAnos;
        private TextBoxValor mtxtValorUmTresAnos;
        private MetroFramework.Controls.MetroLabel lblValorDivida;
        private MetroFramework.Controls.MetroLabel lblInferiorUmAno;
        private MetroFramework.Controls.MetroLabel lblSuperior5Anos;
        private MetroFramework.Controls.MetroLabel lblTresCincoAnos;
        private MetroFramework.Controls.MetroLabel lblUmTresAnos;
        private MetroFramework.Controls.MetroLabel lblObservacao;
        private TextBoxPadrao mtxtObservacao;
        /// <summary>
        /// Shows _listaDividasTemporarios. It raises the include, delete, save and row-selected
        /// events handled below.
        /// </summary>
        private GridViewCustomizado gdvDivida;
        /// <summary>
        /// Disabled on Load and after a save, and enabled once the grid list has changed.
        /// </summary>
        private ButtonPadrao bttSalvar;
        private MetroFramework.Controls.MetroLabel lblMoedaPreco;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Construtores
        /// <summary>
        /// Only builds the controls. Data loading waits for Load, because PopularObjetos needs
        /// MdiParent.
        /// </summary>
        public FormularioDividasNovo() {
            InitializeComponent();
        }
        #endregion

        #region Eventos

        /// <summary>
        /// ConfigurarTela must run before DesabilitarCamposDocumentoEntregue, because it builds
        /// _documento. The year combo is re-enabled afterwards so the year can still be changed.
        /// </summary>
        private void FormularioDividasNovo_Load(object sender, EventArgs e) {
            gdvDivida.EstaCarregando = true;
            _carregamentoInicial = true;
            ConfigurarTela();
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            cboExercicioSocial.Enabled = true;
            bttSalvar.Enabled = false;
        }

        /// <summary>
        /// Ends the grid's loading state and shades the last row, which is the totals row whenever
        /// the list is not empty.
        /// </summary>
        private void FormularioDividasNovo_Shown(object sender, EventArgs e) {
            gdvDivida.EstaCarregando = false;
            if (_listaDividasTemporarios.Count > 0) {
                this.gdvDivida.DataGridView.Rows[_listaDividasTemporarios.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7E7E7");
            }
        }



        /// <summary>
        /// Loads the chosen fiscal year. Inside the try, a null selection raises
        /// ValorInvalidoExcecao, and every caught error is shown on the combo and sets
        /// _ocorreuErro. Nothing runs while _carregamentoInicial is true.
        /// </summary>
        private void cboExercicioSocial_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cboSender = (ComboBoxPadrao)sender;
            this.ProvedorErro.SetError(cboSender, string.Empty);
            try {
                if (!_carregamentoInicial) {
                    if (cboSender.SelectedItem != null) {
                        var exercicio = (DatasExerciciosSociais)(cboSender).SelectedItem;
                        // Years numbered 0 or less are ignored: the grid and the observation box
                        // keep their current content.
                        if (exercicio.NumeroExercicioSocial > 0) {
                            // The year must be selected in the manager before CarregarGridDividas,
                            // which reads that year's list.
                            _dividasGerenciador.SelecionarPorExercicioSocial(exercicio);
                            this.CarregarGridDividas();
                            mtxtObservacao.Text = _dividasGerenciador.RetornarObservacaoDividas();
                        }
                    } else {
                        throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                    }
                    if (!_ocorreuErro)
                        _ocorreuErro = false;
                    // The grid now shows the manager's data for the new year, so no edit is
                    // pending.
                    _gridAlterado = false;
                }
            }
            catch (ValorInvalidoExcecao vex) {
                // A ValorInvalidoExcecao message is a literal key, shown translated. Any other
                // exception shows its raw message.
                ProvedorErro.SetError(cboSender, LiteralTraduzida(vex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex) {
                ProvedorErro.SetError(cboSender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Sets the debt type of the entry being edited. Unlike the year handler it has no
        /// initial-load guard, and ValidarInclusao also calls it directly.
        /// </summary>
        private void cboTipoDivida_SelectedIndexChanged(object sender, EventArgs e) {
            var cboSender = (ComboBoxPadrao)sender;
            this.ProvedorErro.SetError(cboSender, string.Empty);
            try {
                if (cboSender.SelectedItem != null) {
                    var tipoDivida = (DetalheDominio)(cboSender).SelectedItem;
                    // A code of 0 or less leaves the manager's type unchanged and does not mark
                    // the grid as changed.
                    if (tipoDivida.Dominio.CodigoOpcao > 0) {
                        _dividasGerenciador.AtribuirCodigoTipoDivida(tipoDivida);
                        _gridAlterado = true;
                    }
                } else {
                    // Caught below, so an empty type selection ends as an error mark on the combo
                    // with _ocorreuErro set.
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
                if (!_ocorreuErro)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao vex) {
                ProvedorErro.SetError(cboSender, LiteralTraduzida(vex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex) {
                ProvedorErro.SetError(cboSender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Removes the debt the manager has as selected, which was last set through
        /// AtribuirLinhaSelecionada in PreencherCamposLinhaSelecionada, and rebuilds the grid. The
        /// save button is enabled because the year's list changed.
        /// </summary>
        private void gdvDivida_BotaoExcluirClick(object sender, EventArgs e) {
            try {
                _dividasGerenciador.ExcluirDividaSelecionadaListaPorExercicioSocial();
                CarregarGridDividas();
                _gridAlterado = false;
                bttSalvar.Enabled = true;
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Starts a new entry: -1 tells the manager that the next add creates a debt rather than
        /// updating one. The cleared fields count as a pending change.
        /// </summary>
        private void gdvDivida_BotaoIncluirClick(object sender, EventArgs e) {
            try {
                _linhaSelecionada = -1;
                _dividasGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                LimparCampos();
                _gridAlterado = true;
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Resets _ocorreuErro and then replays the same handlers the controls use. The flag ends
        /// true if any band value or the debt type is rejected, or if all four bands are empty.
        /// </summary>
        private void ValidarInclusao() {
            _ocorreuErro = false;
            this.ProvedorErro.SetError(mtxtValorInferiorUmAno, string.Empty);
            this.ProvedorErro.SetError(mtxtValorUmTresAnos, string.Empty);
            this.ProvedorErro.SetError(mtxtValorTresCincoAnos, string.Empty);
            this.ProvedorErro.SetError(mtxtValorSuperiorCincoAnos, string.Empty);
            // Re-applies each filled band value to the manager (an empty band is allowed). Each
            // handler sets its box's error again, with _ocorreuErro, when the value is rejected.
            if (!String.IsNullOrEmpty(mtxtValorInferiorUmAno.Text))
                this.mtxtValorInferiorUmAno_Leave(mtxtValorInferiorUmAno, EventArgs.Empty);
            if (!String.IsNullOrEmpty(mtxtValorUmTresAnos.Text))
                this.mtxtValorUmTresAnos_Leave(mtxtValorUmTresAnos, EventArgs.Empty);
            if (!String.IsNullOrEmpty(mtxtValorTresCincoAnos.Text))
                this.mtxtValorTresCincoAnos_Leave(mtxtValorTresCincoAnos, EventArgs.Empty);
            if (!String.IsNullOrEmpty(mtxtValorSuperiorCincoAnos.Text))
                this.mtxtValorSuperiorCincoAnos_Leave(mtxtValorSuperiorCincoAnos, EventArgs.Empty);
            // Called even when the type was not touched. With no type selected the handler raises
            // its invalid-value error, so an entry without a type fails validation.
            this.cboTipoDivida_SelectedIndexChanged(this.cboTipoDivida, EventArgs.Empty);
            // At least one band must be filled. With all four empty, each box gets the full
            // description of CAMPO_NAO_PREENCHIDO.
            if (String.IsNullOrEmpty(mtxtValorInferiorUmAno.Text) &&
                String.IsNullOrEmpty(mtxtValorUmTresAnos.Text) && 
                String.IsNullOrEmpty(mtxtValorTresCincoAnos.Text) && 
                String.IsNullOrEmpty(mtxtValorSuperiorCincoAnos.Text))
            {
                _ocorreuErro = true;
                ProvedorErro.SetError(mtxtValorInferiorUmAno, this.LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoCompletaLiteral);
                ProvedorErro.SetError(mtxtValorUmTresAnos, this.LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoCompletaLiteral);
                ProvedorErro.SetError(mtxtValorTresCincoAnos, this.LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoCompletaLiteral);
                ProvedorErro.SetError(mtxtValorSuperiorCincoAnos, this.LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Validates the edit fields, adds or updates the entry in the manager, and rebuilds the
        /// grid. It then selects the last debt rather than the first, as CarregarGridDividas does.
        /// On a validation error it returns, leaving the field error marks in place.
        /// </summary>
        private void gdvDivida_BotaoSalvarClick(object sender, EventArgs e) {
            try {
                ValidarInclusao();
                if (_ocorreuErro) {
                    return;
                }

                // Uses the values pushed in by ValidarInclusao and the selection set earlier: -1
                // after include, or a row index after a row was selected.
                _dividasGerenciador.AdicionarDividaListaPorExercicioSocial();

                // Builds the display rows the same way as CarregarGridDividas: formatted band
                // values, a per-debt total and a totals row appended last.
                _listaDividasTemporarios = new BindingList<DividasTemporario>();
                DividasTemporario divida;
                var listaAdhoc = new List<Divida>();
                listaAdhoc.AddRange(_dividasGerenciador.RetornarListaPorExercicioSocialSelecionado());
                foreach (var colecao in listaAdhoc) {
                    divida = new DividasTemporario();
                    divida.EntidadeDivida = colecao;
                    divida.Tipodivida = colecao.CodigoTipoDivida.DescricaoOpcaoDominio;
                    divida.ValorDividaInferiorAUmAno = colecao.ValorDividaInferiorAUmAno.ToString().FormatarMilharesCampoNumerico();
                    divida.ValorDividaUmATresAnos = colecao.ValorDividaUmATresAnos.ToString().FormatarMilharesCampoNumerico();
                    divida.ValorDividaTresACincoAnos = colecao.ValorDividaTresACincoAnos.ToString().FormatarMilharesCampoNumerico();
                    divida.ValorDividaSuperiorACincoAnos = colecao.ValorDividaSuperiorACincoAnos.ToString().FormatarMilharesCampoNumerico();
                    divida.Total = this.SomaTotal(colecao);
                    _listaDividasTemporarios.Add(divida);
                }
                // The totals row is added only when the year has at least one debt, so an empty
                // year gives an empty grid.
                if (listaAdhoc.Count > 0) {
                    _listaDividasTemporarios.Add(this.RetornarSomaGridTotal(listaAdhoc));
                }
                bttSalvar.Enabled = true;
                gdvDivida.DataGridDataSource = _listaDividasTemporarios;
                // The keys are DividasTemporario property names. The header texts are copied from
                // labels already translated by ConfigurarApresentacao.
                Dictionary<string, string> NomeColunasModificados = new Dictionary<string, string>();
                NomeColunasModificados.Add("TipoDivida", lblTipoDivida.Text);
                NomeColunasModificados.Add("ValorDividaInferiorAUmAno", lblInferiorUmAno.Text);
                NomeColunasModificados.Add("ValorDividaUmATresAnos", lblUmTresAnos.Text);
                NomeColunasModificados.Add("ValorDividaTresACincoAnos", lblTresCincoAnos.Text);
                NomeColunasModificados.Add("ValorDividaSuperiorACincoAnos", lblSuperior5Anos.Text);
                Dictionary<string, bool> ColunasParaOcultar = new Dictionary<string, bool>();
                // The Divida stored in each row is hidden from view.
                ColunasParaOcultar.Add("EntidadeDivida", false);
                // Starts at column 1, so the first column keeps its alignment and the remaining
                // columns are right-aligned.
                for (int i = 1; i < this.gdvDivida.DataGridView.Columns.Count; i++)
                    this.gdvDivida.DataGridView.Columns[i].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

                gdvDivida.AjustarVisibilidadeColunas(ColunasParaOcultar);
                gdvDivida.NomearColunas(NomeColunasModificados);

                // With at least one debt, the rows number Count = debts + 1. With 0 rows the
                // selection is -1, and the fields are cleared below.
                if (_listaDividasTemporarios.Count > 1) {
                    _linhaSelecionada = 0;
                } else {
                    _linhaSelecionada = -1;
                }

                if (_listaDividasTemporarios.Count > 1) {
                    // Selects the last debt row. For example, with 3 rows (2 debts and the totals
                    // row) the index is 1.
                    _linhaSelecionada = (_listaDividasTemporarios.Count) - 2;
                    gdvDivida.SelecionarItem(_linhaSelecionada);
                }
                // Tells the manager which row is selected and loads that debt back into the edit
                // fields.
                PreencherCamposLinhaSelecionada();
                if (_listaDividasTemporarios.Count > 0) {
                    this.gdvDivida.DataGridView.Rows[_listaDividasTemporarios.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7E7E7");
                }
                _gridAlterado = false;
            }
            catch (Exception ex) {
                // Errors from the manager are shown in a message box, with the exception message
                // translated as a literal key.
                Controles.ExibirMensagens.Erro(this.MdiParent, "ERRO", LiteralTraduzida(ex.Message).DescricaoCompletaLiteral, ex);
            }
        }

        /// <summary>
        /// Toggles the band boxes and the type combo together. The year combo and the observation
        /// box are not affected.
        /// </summary>
        private void HabilitarControlesTotal(bool valor)
        {
            this.mtxtValorInferiorUmAno.Enabled = valor;
            this.mtxtValorSuperiorCincoAnos.Enabled = valor;
            this.mtxtValorUmTresAnos.Enabled = valor;
            this.mtxtValorTresCincoAnos.Enabled = valor;
            this.cboTipoDivida.Enabled = valor;
        }


        /// <summary>
        /// Persists the document's debts. It runs only when the manager reports a change, steps the
        /// MDI progress bar around Salvar, and reloads the first fiscal year after success.
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e) {
            if (HouveAlteracao == false) {
                Controles.ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }
            try {
                // Adds a pending field edit to the manager's list before persisting, so it is
                // included in the save.
                if (_gridAlterado) {
                    this.gdvDivida_BotaoSalvarClick(gdvDivida, EventArgs.Empty);
                }
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                // Persistence is done entirely by DividasGerenciador.Salvar. Any exception lands
                // in the catch, which restores the status strip.
                Salvar();

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                Controles.ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                // Reselects the first fiscal year and reloads its grid and observation from the
                // manager.
                this.CarregamentoInicial();
                bttSalvar.Enabled = false;
            }
            catch (Exception ex) {
                Controles.ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }
        #endregion

        #region Metodos
        /// <summary>
        /// The order matters. PopularObjetos creates _documento and the manager that every later
        /// step uses. The labels must be translated before any grid load copies their texts into
        /// column headers. Both combos must be filled before CarregamentoInicial selects index 0.
        /// </summary>
        private void ConfigurarTela() {
            this.PopularObjetos();
            this.ConfigurarApresentacao();
            this.CarregarNumeroExercicioSocial();
            this.CarregarComboTipoDivida();
            this.CarregamentoInicial();
        }


        /// <summary>
        /// Loads the text resources for the document's type and versions, then sets the text and
        /// tooltip of each control that has a resource tag.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            var _grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            int CodigoTipoDocumento = 0;
            int NumeroVersaoLiteral = 0;
            int NumeroVersaoGrupoQuadroCampo = 0;

            CodigoTipoDocumento = _documento.CodigoTipoDocumento;
            NumeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            NumeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            // Runs before the PreencherLiteral calls below, which look the resources up through
            // RetornarResource.
            this.ListarResources(CodigoTipoDocumento, NumeroVersaoLiteral, NumeroVersaoGrupoQuadroCampo);

            this.PreencherLiteral(lblExercicioSocial, CodigoTipoDocumento, NumeroVersaoLiteral, NumeroVersaoGrupoQuadroCampo);
            this.PreencherLiteral(lblInferiorUmAno, CodigoTipoDocumento, NumeroVersaoLiteral, NumeroVersaoGrupoQuadroCampo);
            this.PreencherLiteral(lblObservacao, CodigoTipoDocumento, NumeroVersaoLiteral, NumeroVersaoGrupoQuadroCampo);
            this.PreencherLiteral(lblSuperior5Anos, CodigoTipoDocumento, NumeroVersaoLiteral, NumeroVersaoGrupoQuadroCampo);
            this.PreencherLiteral(lblTipoDivida, CodigoTipoDocumento, NumeroVersaoLiteral, NumeroVersaoGrupoQuadroCampo);
            this.PreencherLiteral(lblTresCincoAnos, CodigoTipoDocumento, NumeroVersaoLiteral, NumeroVersaoGrupoQuadroCampo);
            this.PreencherLiteral(lblUmTresAnos, CodigoTipoDocumento, NumeroVersaoLiteral, NumeroVersaoGrupoQuadroCampo);
            this.PreencherLiteral(lblValorDivida, CodigoTipoDocumento, NumeroVersaoLiteral, NumeroVersaoGrupoQuadroCampo);
            this.PreencherLiteral(bttSalvar, CodigoTipoDocumento, NumeroVersaoLiteral, NumeroVersaoGrupoQuadroCampo);
            this.PreencherLiteral(grpPrazoVencimento, CodigoTipoDocumento, NumeroVersaoLiteral, NumeroVersaoGrupoQuadroCampo);
        }

        /// <summary>
        /// The resource key is built from the document type, the group and quadro order held by
        /// FormularioMdi, and the control's Tag. The Tag must not be null, since ToString is called
        /// on it. The short description becomes the Text and the full description the tooltip.
        /// </summary>
        private void PreencherLiteral(System.Windows.Forms.Control control, int codigoTipoDocumento, int numeroVersaoLiteral, int numeroVersaoGrupoQuadroCampo) {
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = null;
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), control.Tag.ToString()));
            control.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(control, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
        }

        /// <summary>
        /// Selects the first fiscal year and loads it. The direct handler call loads the year even
        /// when the event was ignored during Load, or was not raised because index 0 was already
        /// selected. The combo must hold at least one year, since setting index 0 on an empty combo
        /// throws.
        /// </summary>
        private void CarregamentoInicial() {
            this.cboExercicioSocial.SelectedIndex = 0;
            _carregamentoInicial = false;
            this.cboExercicioSocial_SelectedIndexChanged(this.cboExercicioSocial, EventArgs.Empty);
        }

        /// <summary>
        /// Clears the type and the four bands. The observation belongs to the year, not to the
        /// entry, so it is left as is.
        /// </summary>
        private void LimparCampos() {
            this.cboTipoDivida.SelectedIndex = -1;
            this.mtxtValorInferiorUmAno.Text = string.Empty;
            this.mtxtValorUmTresAnos.Text = string.Empty;
            this.mtxtValorTresCincoAnos.Text = string.Empty;
            this.mtxtValorSuperiorCincoAnos.Text = string.Empty;
        }

        /// <summary>
        /// Sums the four bands of one debt. For example, 100 + 200 + 0 + 50 gives 350, which is
        /// passed as "350" to FormatarMilharesCampoNumerico.
        /// </summary>
        private string SomaTotal(Divida divida) {
            decimal total;
            total = 0;
            total = divida.ValorDividaInferiorAUmAno + divida.ValorDividaUmATresAnos + divida.ValorDividaTresACincoAnos + divida.ValorDividaSuperiorACincoAnos;
            return total.ToString().FormatarMilharesCampoNumerico();
        }

        /// <summary>
        /// Builds the totals row from column sums. For debts (100, 0, 0, 0) and (50, 25, 0, 0) the
        /// bands become 150, 25, 0, 0 and the total 175. EntidadeDivida stays unset, so this row
        /// has no Divida.
        /// </summary>
        private DividasTemporario RetornarSomaGridTotal(List<Divida> dividas) {
            decimal somaInferior = 0;
            decimal somaUmtres = 0;
            decimal somaTrescinco = 0;
            decimal somaCincomais = 0;
            decimal somaTotal = 0;
            foreach (var item in dividas) {
                somaInferior += item.ValorDividaInferiorAUmAno;
                somaUmtres += item.ValorDividaUmATresAnos;
                somaTrescinco += item.ValorDividaTresACincoAnos;
                somaCincomais += item.ValorDividaSuperiorACincoAnos;
            }
            somaTotal = somaInferior + somaUmtres + somaTrescinco + somaCincomais;
            DividasTemporario divTemporaria = new DividasTemporario();
            divTemporaria.Tipodivida = "Total";
            divTemporaria.Total = somaTotal.ToString().FormatarMilharesCampoNumerico();
            divTemporaria.ValorDividaInferiorAUmAno = somaInferior.ToString().FormatarMilharesCampoNumerico();
            divTemporaria.ValorDividaUmATresAnos = somaUmtres.ToString().FormatarMilharesCampoNumerico();
            divTemporaria.ValorDividaTresACincoAnos = somaTrescinco.ToString().FormatarMilharesCampoNumerico();
            divTemporaria.ValorDividaSuperiorACincoAnos = somaCincomais.ToString().FormatarMilharesCampoNumerico();
            return divTemporaria;
        }

        /// <summary>
        /// Rebuilds the grid from the manager's list for the selected year. Unlike the grid save,
        /// it selects row 0, the first debt, when any debt exists.
        /// </summary>
        private void CarregarGridDividas() {
            _listaDividasTemporarios = new BindingList<DividasTemporario>();
            DividasTemporario divida;
            var listaAdhoc = new List<Divida>();
            listaAdhoc.AddRange(_dividasGerenciador.RetornarListaPorExercicioSocialSelecionado());
            foreach (var colecao in listaAdhoc) {
                divida = new DividasTemporario();
                divida.EntidadeDivida = colecao;
                divida.Tipodivida = colecao.CodigoTipoDivida.DescricaoOpcaoDominio;
                divida.ValorDividaInferiorAUmAno = colecao.ValorDividaInferiorAUmAno.ToString().FormatarMilharesCampoNumerico();
                divida.ValorDividaUmATresAnos = colecao.ValorDividaUmATresAnos.ToString().FormatarMilharesCampoNumerico();
                divida.ValorDividaTresACincoAnos = colecao.ValorDividaTresACincoAnos.ToString().FormatarMilharesCampoNumerico();
                divida.ValorDividaSuperiorACincoAnos = colecao.ValorDividaSuperiorACincoAnos.ToString().FormatarMilharesCampoNumerico();
                divida.Total = this.SomaTotal(colecao);
                _listaDividasTemporarios.Add(divida);
            }
            if (listaAdhoc.Count > 0) {
                _listaDividasTemporarios.Add(this.RetornarSomaGridTotal(listaAdhoc));
            }
            gdvDivida.DataGridDataSource = _listaDividasTemporarios;
            Dictionary<string, string> NomeColunasModificados = new Dictionary<string, string>();
            NomeColunasModificados.Add("TipoDivida", lblTipoDivida.Text);
            NomeColunasModificados.Add("ValorDividaInferiorAUmAno", lblInferiorUmAno.Text);
            NomeColunasModificados.Add("ValorDividaUmATresAnos", lblUmTresAnos.Text);
            NomeColunasModificados.Add("ValorDividaTresACincoAnos", lblTresCincoAnos.Text);
            NomeColunasModificados.Add("ValorDividaSuperiorACincoAnos", lblSuperior5Anos.Text);
            Dictionary<string, bool> ColunasParaOcultar = new Dictionary<string, bool>();
            ColunasParaOcultar.Add("EntidadeDivida", false);
            for (int i = 1; i < this.gdvDivida.DataGridView.Columns.Count; i++)
                this.gdvDivida.DataGridView.Columns[i].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

            gdvDivida.AjustarVisibilidadeColunas(ColunasParaOcultar);
            gdvDivida.NomearColunas(NomeColunasModificados);

            // Count is never 1, since a non-empty list always carries the totals row. So the
            // choice is between the first debt and no selection.
            if (_listaDividasTemporarios.Count > 1) {
                _linhaSelecionada = 0;
            } else {
                _linhaSelecionada = -1;
            }
            PreencherCamposLinhaSelecionada();
            if (_listaDividasTemporarios.Count > 0) {
                this.gdvDivida.DataGridView.Rows[_listaDividasTemporarios.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7E7E7");
            }
        }


        /// <summary>
        /// Clears the band error marks, tells the manager the current selection, and then either
        /// clears the fields or copies the selected debt's values, which the manager returns as
        /// text.
        /// </summary>
        private void PreencherCamposLinhaSelecionada() {
            this.ProvedorErro.SetError(mtxtValorInferiorUmAno, string.Empty);
            this.ProvedorErro.SetError(mtxtValorUmTresAnos, string.Empty);
            this.ProvedorErro.SetError(mtxtValorTresCincoAnos, string.Empty);
            this.ProvedorErro.SetError(mtxtValorSuperiorCincoAnos, string.Empty);
            _dividasGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            if (_linhaSelecionada == -1) {
                LimparCampos();
            } else {
                // The type combo is matched by code, so the item the manager returns must be among
                // those loaded in CarregarComboTipoDivida.
                this.SelecionarItemCombo(this.cboTipoDivida, _dividasGerenciador.RetornarCodigoTipoDivida().Dominio.CodigoOpcao);
                mtxtValorInferiorUmAno.Text = _dividasGerenciador.RetornarValorDividaInferiorAUmAno();
                mtxtValorUmTresAnos.Text = _dividasGerenciador.RetornarValorDividaUmATresAnos();
                mtxtValorTresCincoAnos.Text = _dividasGerenciador.RetornarValorDividaTresACincoAnos();
                mtxtValorSuperiorCincoAnos.Text = _dividasGerenciador.RetornarValorDividaSuperiorACincoAnos();
            }
        }



        /// <summary>
        /// Fills the year combo from the manager. Fiscal year 1 is shown only when its accounting
        /// information has a start date, and its label is then that information's end date. Other
        /// years are shown as they come. Nothing is selected at the end, which leaves the first
        /// selection to CarregamentoInicial.
        /// </summary>
        private void CarregarNumeroExercicioSocial() {
            this.cboExercicioSocial.Items.Clear();

            var listaExercicioSocial = new BindingList<DatasExerciciosSociais>();
            var listaParaExibir = new BindingList<DatasExerciciosSociais>();
        
            listaExercicioSocial = _dividasGerenciador.ListarDatasExerciciosSociais();

            foreach (DatasExerciciosSociais dataExercicioSocial in listaExercicioSocial) {
                if (dataExercicioSocial.NumeroExercicioSocial == 1) {
                    DataUltimaInformacaoContabilGerenciador dataUltimaInformacaoContabilGerenciador = new DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(this._documento.NumeroSequencialDocumento), dataExercicioSocial.NumeroExercicioSocial);
                    // DateTime.MinValue means there is no start date, and year 1 is then left out
                    // of the combo.
                    if (dataUltimaInformacaoContabilGerenciador.RetornarDataInicio() != DateTime.MinValue) {
                        dataExercicioSocial.Intervalos = Funcoes.FormatarDataDDMMAAAA(dataUltimaInformacaoContabilGerenciador.RetornarDataFim());
                        if (_exercicioSocialSelecionado == -1) {
                            _exercicioSocialSelecionado = dataExercicioSocial.NumeroExercicioSocial;
                        }
                        listaParaExibir.Add(dataExercicioSocial);
                    }
                } else {
                    if (_exercicioSocialSelecionado == -1) {
                        _exercicioSocialSelecionado = dataExercicioSocial.NumeroExercicioSocial;
                    }
                    listaParaExibir.Add(dataExercicioSocial);
                }
            }

            this.cboExercicioSocial.DataSource = listaParaExibir;
            this.cboExercicioSocial.ValueMember = "NumeroExercicioSocial";
            this.cboExercicioSocial.DisplayMember = "Intervalos";
            this.cboExercicioSocial.SelectedIndex = -1;
        }

        /// <summary>
        /// Fills the type combo from the manager and preselects the manager's current type when its
        /// code is greater than 0.
        /// </summary>
        private void CarregarComboTipoDivida() {
            this.cboTipoDivida.Items.Clear();
            var lista = new List<DetalheDominio>();
            lista.AddRange(_dividasGerenciador.ListarTipoDivida());

            this.cboTipoDivida.Items.AddRange(lista.ToArray());

            int codigoTipoDivida;
            codigoTipoDivida = _dividasGerenciador.RetornarCodigoTipoDivida().Dominio.CodigoOpcao;
            if (codigoTipoDivida > 0)
            {
                this.SelecionarItemCombo(this.cboTipoDivida, codigoTipoDivida);
            }
            else
            {
                this.cboTipoDivida.SelectedIndex = -1;
            }
            cboTipoDivida.DisplayMember = "DescricaoOpcaoDominio";
        }


        /// <summary>
        /// Requires the MDI parent to be a FormularioMdi with a selected document, or the cast
        /// throws InvalidCastException. Only the document number and NumeroSequencialRegistroNorrovio
        /// are copied from it. The rest is read through DocumentoGerenciador.
        /// </summary>
        private void PopularObjetos()
        {
            // A fresh Documento is filled field by field here. The other methods of the form read
            // this copy, not the MDI parent's document.
            _documento = new Documento();
            _documento.NumeroSequencialDocumento = ((FormularioMdi)this.MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)this.MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;

            // The form itself is passed to DocumentoGerenciador along with the document number.
            var documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            // Passed to DesabilitarCamposDocumentoEntregue on Load and whenever a grid row is
            // selected.
            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();

            // The manager is keyed only by the document number.
            _dividasGerenciador = new DividasGerenciador(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Pushes the observation text to the manager. It runs only on Leave, because
        /// ValidarInclusao does not replay it.
        /// </summary>
        private void mtxtObservacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxPadrao)sender, string.Empty);
            try
            {
                _dividasGerenciador.AtribuirObservacaoDividas(((TextBoxPadrao)sender).Text);
                if (!_ocorreuErro)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao vex)
            {
                ProvedorErro.SetError((TextBoxPadrao)sender, LiteralTraduzida(vex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxPadrao)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        private void ExibirMensagemSucessoSalvar()
        {
            Controles.ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, "Cotação dos Valores Mobiliários" + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
        }

        /// <summary>
        /// Hands the raw text to the manager, which turns it into the band value. A
        /// ValorInvalidoExcecao key is shown translated on the box. Only a value the manager
        /// accepts marks an edit as pending.
        /// </summary>
        private void mtxtValorInferiorUmAno_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxValor)sender, string.Empty);
            try
            {
                _dividasGerenciador.AtribuirValorDividaInferiorAUmAno(((TextBoxValor)sender).Text);
                if (!_ocorreuErro)
                    _ocorreuErro = false;
                _gridAlterado = true;
            }
            catch (ValorInvalidoExcecao vex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(vex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Same flow as the first band handler, for the one-to-three-year band.
        /// </summary>
        private void mtxtValorUmTresAnos_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxValor)sender, string.Empty);
            try
            {
                _dividasGerenciador.AtribuirValorDividaUmATresAnos(((TextBoxValor)sender).Text);
                if (!_ocorreuErro)
                    _ocorreuErro = false;
                _gridAlterado = true;
            }
            catch (ValorInvalidoExcecao vex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(vex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Same flow as the first band handler, for the three-to-five-year band.
        /// </summary>
        private void mtxtValorTresCincoAnos_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxValor)sender, string.Empty);
            try
            {
                _dividasGerenciador.AtribuirValorDividaTresACincoAnos(((TextBoxValor)sender).Text);
                if (!_ocorreuErro)
                    _ocorreuErro = false;
                _gridAlterado = true;
            }
            catch (ValorInvalidoExcecao vex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(vex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Same flow as the first band handler, for the band above five years.
        /// </summary>
        private void mtxtValorSuperiorCincoAnos_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxValor)sender, string.Empty);
            try
            {
                _dividasGerenciador.AtribuirValorDividaSuperiorACincoAnos(((TextBoxValor)sender).Text);
                if (!_ocorreuErro)
                    _ocorreuErro = false;
                _gridAlterado = true;

            }
            catch (ValorInvalidoExcecao vex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(vex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }
        #endregion

        #region Interface
        /// <summary>
        /// Part of IFormulario. It delegates to the manager, which persists the lists of every
        /// fiscal year it holds.
        /// </summary>
        public void Salvar()
        {
            _dividasGerenciador.Salvar();
        }

        public void Excluir()
        {
        }

        public void Limpar()
        {
        }

        /// <summary>
        /// Runs WinForms validation for the control that is losing focus.
        /// </summary>
        public void Validar()
        {
            this.Validate();
        }

        /// <summary>
        /// Reads the manager's flag, so an edit counts only after a handler has pushed it into the
        /// manager.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _dividasGerenciador.HouveAlteracao;
            }
        }
        #endregion

        #region Grid
        /// <summary>
        /// An index below Count - 1 is a debt row and becomes the selection. The last index is the
        /// totals row: it hides the grid buttons and disables the edit fields, and
        /// _linhaSelecionada keeps its previous value. For example, with 3 rows, selecting index 2
        /// hides the buttons.
        /// </summary>
        private void gdvDivida_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e){
            try {
                if (gdvDivida.LinhaSelecionada < _listaDividasTemporarios.Count - 1) {
                    _linhaSelecionada = gdvDivida.LinhaSelecionada;
                    if (!_documentoEntregue) {
                        gdvDivida.AjustarVisibilidadeBotoes(true, true, true);
                        HabilitarControlesTotal(true);
                    }
                } else {
                    gdvDivida.AjustarVisibilidadeBotoes(false, false, false);
                    HabilitarControlesTotal(false);
                }
                PreencherCamposLinhaSelecionada();
                _gridAlterado = false;
                // Reapplies the delivered-document restrictions after the enabling above, then
                // reopens the year combo so the year can still be changed.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
                cboExercicioSocial.Enabled = true;
            }
            catch (Exception ex) {
                throw ex;
            }
        }
        #endregion

        #region Windows

        /// <summary>
        /// Disposes the designer component container when the form is disposed, then calls the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Builds and wires the controls. The label texts set here are literal keys that
        /// ConfigurarApresentacao replaces, using each control's Tag as the resource key.
        /// lblMoedaPreco is not passed to PreencherLiteral, so it keeps its text.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboExercicioSocial = new Controles.ComboBoxPadrao();
            this.cboTipoDivida = new Controles.ComboBoxPadrao();
            this.grpPrazoVencimento = new System.Windows.Forms.GroupBox();
            this.lblMoedaPreco = new MetroFramework.Controls.MetroLabel();
            this.lblSuperior5Anos = new MetroFramework.Controls.MetroLabel();
            this.lblTresCincoAnos = new MetroFramework.Controls.MetroLabel();
            this.lblUmTresAnos = new MetroFramework.Controls.MetroLabel();
            this.lblValorDivida = new MetroFramework.Controls.MetroLabel();
            this.lblInferiorUmAno = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorSuperiorCincoAnos = new Controles.TextBoxValor();
            this.mtxtValorTresCincoAnos = new Controles.TextBoxValor();
            this.mtxtValorUmTresAnos = new Controles.TextBoxValor();
            this.mtxtValorInferiorUmAno = new Controles.TextBoxValor();
            this.lblExercicioSocial = new MetroFramework.Controls.MetroLabel();
            this.lblTipoDivida = new MetroFramework.Controls.MetroLabel();
            this.lblObservacao = new MetroFramework.Controls.MetroLabel();
            this.mtxtObservacao = new Controles.TextBoxPadrao();
            this.gdvDivida = new Controles.GridViewCustomizado();
            this.bttSalvar = new Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpPrazoVencimento.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboExercicioSocial
            // 
            this.cboExercicioSocial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExercicioSocial.FormattingEnabled = true;
            this.cboExercicioSocial.Location = new System.Drawing.Point(12, 33);
            this.cboExercicioSocial.Name = "cboExercicioSocial";
            this.cboExercicioSocial.Size = new System.Drawing.Size(227, 21);
            this.cboExercicioSocial.TabIndex = 1;
            this.cboExercicioSocial.SelectedIndexChanged += new System.EventHandler(this.cboExercicioSocial_SelectedIndexChanged);
            // 
            // cboTipoDivida
            // 
            this.cboTipoDivida.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoDivida.FormattingEnabled = true;
            this.cboTipoDivida.Location = new System.Drawing.Point(12, 84);
            this.cboTipoDivida.Name = "cboTipoDivida";
            this.cboTipoDivida.Size = new System.Drawing.Size(227, 21);
            this.cboTipoDivida.TabIndex = 2;
            this.cboTipoDivida.SelectedIndexChanged += new System.EventHandler(this.cboTipoDivida_SelectedIndexChanged);
            // 
            // grpPrazoVencimento
            // 
            this.grpPrazoVencimento.Controls.Add(this.lblMoedaPreco);
            this.grpPrazoVencimento.Controls.Add(this.lblSuperior5Anos);
            this.grpPrazoVencimento.Controls.Add(this.lblTresCincoAnos);
            this.grpPrazoVencimento.Controls.Add(this.lblUmTresAnos);
            this.grpPrazoVencimento.Controls.Add(this.lblValorDivida);
            this.grpPrazoVencimento.Controls.Add(this.lblInferiorUmAno);
            this.grpPrazoVencimento.Controls.Add(this.mtxtValorSuperiorCincoAnos);
            this.grpPrazoVencimento.Controls.Add(this.mtxtValorTresCincoAnos);
            this.grpPrazoVencimento.Controls.Add(this.mtxtValorUmTresAnos);
            this.grpPrazoVencimento.Controls.Add(this.mtxtValorInferiorUmAno);
            this.grpPrazoVencimento.Location = new System.Drawing.Point(12, 122);
            this.grpPrazoVencimento.Name = "grpPrazoVencimento";
            this.grpPrazoVencimento.Size = new System.Drawing.Size(752, 71);
            this.grpPrazoVencimento.TabIndex = 2;
            this.grpPrazoVencimento.TabStop = false;
            this.grpPrazoVencimento.Tag = "3";
            this.grpPrazoVencimento.Text = "PRAZO_VENCIMENTO";
            // 
            // lblMoedaPreco
            // 
            this.lblMoedaPreco.ForeColor = System.Drawing.Color.Red;
            this.lblMoedaPreco.AutoSize = true;
            this.lblMoedaPreco.Location = new System.Drawing.Point(54, 48);
            this.lblMoedaPreco.Name = "lblMoedaPreco";
            this.lblMoedaPreco.Size = new System.Drawing.Size(41, 13);
            this.lblMoedaPreco.TabIndex = 274;
            this.lblMoedaPreco.Tag = "1_1_4_5";
            this.lblMoedaPreco.Text = "(Reais)";
            this.lblMoedaPreco.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSuperior5Anos
            // 
            this.lblSuperior5Anos.AutoSize = true;
            this.lblSuperior5Anos.Location = new System.Drawing.Point(586, 29);
            this.lblSuperior5Anos.Name = "lblSuperior5Anos";
            this.lblSuperior5Anos.Size = new System.Drawing.Size(133, 13);
            this.lblSuperior5Anos.TabIndex = 8;
            this.lblSuperior5Anos.Tag = "3_5";
            this.lblSuperior5Anos.Text = "SUPERIOR_A_CINCO_ANOS";
            // 
            // lblTresCincoAnos
            // 
            this.lblTresCincoAnos.AutoSize = true;
            this.lblTresCincoAnos.Location = new System.Drawing.Point(423, 29);
            this.lblTresCincoAnos.Name = "lblTresCincoAnos";
            this.lblTresCincoAnos.Size = new System.Drawing.Size(133, 13);
            this.lblTresCincoAnos.TabIndex = 7;
            this.lblTresCincoAnos.Tag = "3_4";
            this.lblTresCincoAnos.Text = "TRES_A_CINCO_ANOS";
            // 
            // lblUmTresAnos
            // 
            this.lblUmTresAnos.AutoSize = true;
            this.lblUmTresAnos.Location = new System.Drawing.Point(257, 29);
            this.lblUmTresAnos.Name = "lblUmTresAnos";
            this.lblUmTresAnos.Size = new System.Drawing.Size(133, 13);
            this.lblUmTresAnos.TabIndex = 6;
            this.lblUmTresAnos.Tag = "3_3";
            this.lblUmTresAnos.Text = "UM_A_TRES_ANOS";
            // 
            // lblValorDivida
            // 
            this.lblValorDivida.AutoSize = true;
            this.lblValorDivida.Location = new System.Drawing.Point(6, 48);
            this.lblValorDivida.Name = "lblValorDivida";
            this.lblValorDivida.Size = new System.Drawing.Size(50, 13);
            this.lblValorDivida.TabIndex = 5;
            this.lblValorDivida.Tag = "3_1";
            this.lblValorDivida.Text = "VALOR_DIVIDA";
            // 
            // lblInferiorUmAno
            // 
            this.lblInferiorUmAno.AutoSize = true;
            this.lblInferiorUmAno.Location = new System.Drawing.Point(98, 29);
            this.lblInferiorUmAno.Name = "lblInferiorUmAno";
            this.lblInferiorUmAno.Size = new System.Drawing.Size(129, 13);
            this.lblInferiorUmAno.TabIndex = 4;
            this.lblInferiorUmAno.Tag = "3_2";
            this.lblInferiorUmAno.Text = "INFERIOR_A_UM_ANO";
            // 
            // mtxtValorSuperiorCincoAnos
            // 
            this.mtxtValorSuperiorCincoAnos.Location = new System.Drawing.Point(589, 45);
            this.mtxtValorSuperiorCincoAnos.MaxLength = 20;
            this.mtxtValorSuperiorCincoAnos.Name = "mtxtValorSuperiorCincoAnos";
            this.mtxtValorSuperiorCincoAnos.Size = new System.Drawing.Size(157, 20);
            this.mtxtValorSuperiorCincoAnos.TabIndex = 6;
            this.mtxtValorSuperiorCincoAnos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorSuperiorCincoAnos.Leave += new System.EventHandler(this.mtxtValorSuperiorCincoAnos_Leave);
            // 
            // mtxtValorTresCincoAnos
            // 
            this.mtxtValorTresCincoAnos.Location = new System.Drawing.Point(426, 45);
            this.mtxtValorTresCincoAnos.MaxLength = 20;
            this.mtxtValorTresCincoAnos.Name = "mtxtValorTresCincoAnos";
            this.mtxtValorTresCincoAnos.Size = new System.Drawing.Size(157, 20);
            this.mtxtValorTresCincoAnos.TabIndex = 5;
            this.mtxtValorTresCincoAnos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorTresCincoAnos.Leave += new System.EventHandler(this.mtxtValorTresCincoAnos_Leave);
            // 
            // mtxtValorUmTresAnos
            // 
            this.mtxtValorUmTresAnos.Location = new System.Drawing.Point(260, 45);
            this.mtxtValorUmTresAnos.MaxLength = 20;
            this.mtxtValorUmTresAnos.Name = "mtxtValorUmTresAnos";
            this.mtxtValorUmTresAnos.Size = new System.Drawing.Size(157, 20);
            this.mtxtValorUmTresAnos.TabIndex = 4;
            this.mtxtValorUmTresAnos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorUmTresAnos.Leave += new System.EventHandler(this.mtxtValorUmTresAnos_Leave);
            // 
            // mtxtValorInferiorUmAno
            // 
            this.mtxtValorInferiorUmAno.Location = new System.Drawing.Point(97, 45);
            this.mtxtValorInferiorUmAno.MaxLength = 20;
            this.mtxtValorInferiorUmAno.Name = "mtxtValorInferiorUmAno";
            this.mtxtValorInferiorUmAno.Size = new System.Drawing.Size(157, 20);
            this.mtxtValorInferiorUmAno.TabIndex = 3;
            this.mtxtValorInferiorUmAno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorInferiorUmAno.Leave += new System.EventHandler(this.mtxtValorInferiorUmAno_Leave);
            // 
            // lblExercicioSocial
            // 
            this.lblExercicioSocial.AutoSize = true;
            this.lblExercicioSocial.Location = new System.Drawing.Point(12, 15);
            this.lblExercicioSocial.Name = "lblExercicioSocial";
            this.lblExercicioSocial.Size = new System.Drawing.Size(108, 13);
            this.lblExercicioSocial.TabIndex = 3;
            this.lblExercicioSocial.Tag = "1";
            this.lblExercicioSocial.Text = "EXERCICIO_SOCIAL";
            // 
            // lblTipoDivida
            // 
            this.lblTipoDivida.AutoSize = true;
            this.lblTipoDivida.Location = new System.Drawing.Point(12, 66);
            this.lblTipoDivida.Name = "lblTipoDivida";
            this.lblTipoDivida.Size = new System.Drawing.Size(74, 13);
            this.lblTipoDivida.TabIndex = 4;
            this.lblTipoDivida.Tag = "2";
            this.lblTipoDivida.Text = "TIPO_DIVIDA";
            // 
            // lblObservacao
            // 
            this.lblObservacao.AutoSize = true;
            this.lblObservacao.Location = new System.Drawing.Point(12, 441);
            this.lblObservacao.Name = "lblObservacao";
            this.lblObservacao.Size = new System.Drawing.Size(80, 13);
            this.lblObservacao.TabIndex = 6;
            this.lblObservacao.Tag = "4";
            this.lblObservacao.Text = "OBSERVACAO";
            // 
            // mtxtObservacao
            // 
            this.mtxtObservacao.Location = new System.Drawing.Point(15, 457);
            this.mtxtObservacao.MaxLength = 4000;
            this.mtxtObservacao.Multiline = true;
            this.mtxtObservacao.Name = "mtxtObservacao";
            this.mtxtObservacao.Size = new System.Drawing.Size(749, 76);
            this.mtxtObservacao.TabIndex = 8;
            this.mtxtObservacao.Leave += new System.EventHandler(this.mtxtObservacao_Leave);
            // 
            // gdvDivida
            // 
            this.gdvDivida.BackColor = System.Drawing.Color.Transparent;
            this.gdvDivida.DataGridDataSource = null;
            this.gdvDivida.EstaCarregando = false;
            this.gdvDivida.Location = new System.Drawing.Point(12, 211);
            this.gdvDivida.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvDivida.Name = "gdvDivida";
            this.gdvDivida.Size = new System.Drawing.Size(752, 220);
            this.gdvDivida.TabIndex = 7;
            this.gdvDivida.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvDivida.BotaoIncluirClick += new System.EventHandler(this.gdvDivida_BotaoIncluirClick);
            this.gdvDivida.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gdvDivida_DataGridRowSelected);
            this.gdvDivida.BotaoExcluirClick += new System.EventHandler(this.gdvDivida_BotaoExcluirClick);
            this.gdvDivida.BotaoSalvarClick += new System.EventHandler(this.gdvDivida_BotaoSalvarClick);
            // 
            // bttSalvar
            // 
            this.bttSalvar.Location = new System.Drawing.Point(689, 539);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(75, 23);
            this.bttSalvar.TabIndex = 9;
            this.bttSalvar.Tag = "5";
            this.bttSalvar.Text = "Salvar";
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // FormularioDividasNovo
            // 
            this.ClientSize = new System.Drawing.Size(776, 600);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.gdvDivida);
            this.Controls.Add(this.mtxtObservacao);
            this.Controls.Add(this.lblObservacao);
            this.Controls.Add(this.lblTipoDivida);
            this.Controls.Add(this.lblExercicioSocial);
            this.Controls.Add(this.grpPrazoVencimento);
            this.Controls.Add(this.cboTipoDivida);
            this.Controls.Add(this.cboExercicioSocial);
            this.Name = "FormularioDividasNovo";
            this.Caption = "FormularioDividasNovo";
            this.Load += new System.EventHandler(this.FormularioDividasNovo_Load);
            this.Shown += new System.EventHandler(this.FormularioDividasNovo_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpPrazoVencimento.ResumeLayout(false);
            this.grpPrazoVencimento.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
}
