/*
 * Runs the data-entry form for movements of securities held in treasury: the user picks a fiscal
 * year, a security type and, where the type allows, a share species and preferred class, types
 * quantities and prices, and commits each entry to a grid. Load builds the manager from the MDI
 * parent's selected document, fills the combos and grid, and shows the first row. While loading,
 * `CarregamentoInicial` is set, which stops the required-combo checks until Shown clears it. Combo
 * and text handlers push each value into `_gerenciador`. The grid buttons add, select or delete
 * entries in its list, and the Salvar button persists them through `_gerenciador.Salvar`.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Espelhos;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Interface;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioMovimentacaoValoresMobiliariosMantidosTesouraria2016 : FormularioBase, IFormulario
    {
        #region Campos Privados

        /// <summary>
        /// Set in PopularObjetos from the MDI parent's selected document. Its sequence number,
        /// delivery protocol and literal versions are read by Load, the grid rows and
        /// DefinirNomeControles.
        /// </summary>
        private Documento _documento = null;
        /// <summary>
        /// Row index used both in `_listaTemporarioEspelho` and in `_gerenciador`'s list. The
        /// Incluir button sets it to -1, so the next grid selection always differs from it and
        /// reloads the controls.
        /// </summary>
        private int _linhaSelecionada;
        private bool _possuiErros;
        /// <summary>
        /// Set by the text-field Leave handlers when a value is rejected. btnSalvar_Click reads it
        /// to skip one save, then clears it.
        /// </summary>
        private bool _ocorreuErro = false;
        /// <summary>
        /// True only while AtribuirSelecaoGrid copies a grid row into the controls. The quantity
        /// Leave handlers read it.
        /// </summary>
        private bool _selecionandoLinha = false;
        /// <summary>
        /// Cache for the species combo. It is filled from `_gerenciador.ListarEspecieAcao` the
        /// first time it is empty, and reused afterwards.
        /// </summary>
        private List<DetalheDominio> _detalhesDominiosEspecieAcao = new List<DetalheDominio>();
        /// <summary>
        /// Grid rows, rebuilt as a new BindingList by every CarregarLista call. Its order matches
        /// `_gerenciador`'s list, so one index serves both.
        /// </summary>
        private BindingList<FormularioMovimentacaoValoresMobiliariosMantidosTesourariaEspelho2016> _listaTemporarioEspelho;

        /// <summary>
        /// Holds the entry being edited and the list of entries. It is created in PopularObjetos
        /// during Load, so every handler that touches it depends on Load having run first.
        /// </summary>
        private MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador _gerenciador;
        #endregion

        #region Construtores

        /// <summary>
        /// Does no data work itself: it only lays out the controls and subscribes the handlers,
        /// including Load, where the manager, combos and grid are set up.
        /// </summary>
        public FormularioMovimentacaoValoresMobiliariosMantidosTesouraria2016()
        {
            InitializeComponent();
            // Subscribes Load, Shown, the combo and text handlers, and the grid's button and row
            // events.
            AtribuirEventos();
        }

   

        #endregion

        #region Eventos

        /// <summary>
        /// The order matters. PopularObjetos must run first because everything after it uses
        /// `_gerenciador` and `_documento`, and CarregarLista must fill `_listaTemporarioEspelho`
        /// before CarregarGrid binds it and ConfigurarCarregamentoInicial reads it.
        /// </summary>
        private void FormularioMovimentacaoValoresMobiliariosMantidosTesouraria2016_Load(object sender, EventArgs e)
        {
            // Makes the disposal-quantity box reject negative input.
            txbQuantidadeFisicaAlienacao.PermitirNegativo(false);
            PopularObjetos();
            // Stays true until Shown, so VerificarCombo skips its required-field marks while the
            // combos are being filled and selected programmatically.
            _gerenciador.CarregamentoInicial = true;
            ConfigurarControles();
            CarregarLista();
            // CarregarGrid reads the labels' Text for its column headers, so this call, which
            // passes those labels through AtualizarLiteral, comes before it.
            DefinirNomeControles();
            CarregarComboFatorCotacao();
            CarregarGrid();
            // Shows the first stored entry, if there is one, in the edit controls.
            ConfigurarCarregamentoInicial();
            // Replaces the Designer's placeholder captions for the quantity unit and the price
            // currency with values derived from the document.
            lblEscalaQuantidade.Text = EscalaQuantidade(_documento.NumeroSequencialDocumento);
            lblMoedaPrecoMedio.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);
            // Also called after each row selection, because ConfigurarApresentacao turns combos
            // and the description box back on.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
          
        }

        /// <summary>
        /// Ends the loading phase. From here on, leaving an empty combo marks it as a required
        /// field.
        /// </summary>
        private void FormularioMovimentacaoValoresMobiliariosMantidosTesouraria_Shown(object sender, EventArgs e)
        {
            _gerenciador.CarregamentoInicial = false;
        }

        /// <summary>
        /// Does nothing unless `_gerenciador` reports a change. If a text Leave handler has set
        /// `_ocorreuErro`, this click only clears the flag and saves nothing, so the next click
        /// saves unless a handler sets the flag again.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (HouveAlteracao)
            {
                Validar();

                if (!_ocorreuErro)
                {
                    // The progress bar gets three PerformStep calls across the save, the reload
                    // and the success message. Any exception from those steps ends up in the
                    // catch, which shows the translated message and calls
                    // HabilitarDesabilitarControlesStatusStrip(false), as the success path does.
                    try
                    {
                        ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                        ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                        ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                        // Persists through `_gerenciador.Salvar`. CarregarLista then rebuilds the
                        // grid rows from the manager's list.
                        Salvar();
                        CarregarLista();

                        ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                        ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, string.Concat("Formulário ", " ", LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral));

                        ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                        ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                    }
                    catch (Exception ex)
                    {
                        // The exception message is treated as a literal key and translated before
                        // it is shown.
                        ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                        ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                    }
                }
                else
                    _ocorreuErro = false;
                
            }
        }

        /// <summary>
        /// Only checks that the combo's text is not empty. The check is skipped while loading.
        /// </summary>
        private void cmbExercicioSocial_Leave(object sender, EventArgs e)
        {
            VerificarCombo(sender);
        }

        /// <summary>
        /// Copies the chosen fiscal year into `_gerenciador.ExercicioSocial`. Manager setters may
        /// throw the custom exceptions, whose messages are literal keys shown next to the combo.
        /// </summary>
        private void cmbExercicioSocial_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBoxPadrao)sender;

            // Clears any earlier error mark first, so only a failure from this selection stays
            // visible.
            ProvedorErro.SetError(comboBox, string.Empty);

            try
            {
                if (comboBox.SelectedItem != null)
                {
                    // CodigoOpcao holds the fiscal year's sequence number, as
                    // CarregarComboExercicioSocial builds the items.
                    _gerenciador.ExercicioSocial.NumeroSequencialExercicioSocial = ((DetalheDominio)comboBox.SelectedItem).Dominio.CodigoOpcao;
                    // The description is the end date written as "dd/MM/yyyy" by
                    // CarregarComboExercicioSocial. The blank first item has an empty description.
                    if (!String.IsNullOrEmpty(((DetalheDominio)comboBox.SelectedItem).DescricaoOpcaoDominio))
                    {
                        // Convert.ToDateTime parses with the current culture, the same culture
                        // ToString used to write the date.
                        _gerenciador.ExercicioSocial.DataFimExercicioSocial = Convert.ToDateTime(((DetalheDominio)comboBox.SelectedItem).DescricaoOpcaoDominio);
                    }
                    else
                    {
                        // Empty description, as for the blank item: the end date becomes
                        // DateTime.MinValue.
                        _gerenciador.ExercicioSocial.DataFimExercicioSocial = DateTime.MinValue;
                    }
                }
                else
                    _gerenciador.ExercicioSocial.NumeroSequencialExercicioSocial = 0;
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBox, ex.Message);
                _possuiErros = true;
            }
        }

        /// <summary>
        /// Only checks that the combo's text is not empty, and not while loading.
        /// </summary>
        private void cmbValorMobiliario_Leave(object sender, EventArgs e)
        {
            VerificarCombo(sender);
        }

        /// <summary>
        /// Stores the security type and, only when the code really changes, re-decides which
        /// dependent controls are enabled. Picking the same type again keeps the current species
        /// and class.
        /// </summary>
        private void cmbValorMobiliario_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(comboBox, string.Empty);

            try
            {
                if (comboBox.SelectedItem != null)
                {
                    // Read before the setter below overwrites it, so the two codes can be
                    // compared.
                    int codigoValorMobiliarioAnterior = _gerenciador.RetornarCodigoValorMobiliario();
                    int codigoNovoValorMobiliario = ((DetalheDominio)comboBox.SelectedItem).Dominio.CodigoOpcao;

                    _gerenciador.CodigoValorMobiliario = ((DetalheDominio)comboBox.SelectedItem).Dominio.CodigoOpcao;

                    if (codigoValorMobiliarioAnterior != codigoNovoValorMobiliario)
                    {
                        // These two methods compare the type's description with "Ações"
                        // (case-insensitive). A match enables the species combo. Any other
                        // non-empty type enables the free-text description box instead.
                        HabilitarComboEspecieAcao(((DetalheDominio)comboBox.SelectedItem).DescricaoOpcaoDominio);
                        HabiliarDescricaoValoresMobiliarios(((DetalheDominio)comboBox.SelectedItem).DescricaoOpcaoDominio);
                    }
                }
                else
                    _gerenciador.CodigoValorMobiliario = 0;
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBox, ex.Message);
                _possuiErros = true;
            }
        }

        /// <summary>
        /// Only checks that the combo's text is not empty, and not while loading.
        /// </summary>
        private void cmbEspecieAcao_Leave(object sender, EventArgs e)
        {
            VerificarCombo(sender);
        }

        /// <summary>
        /// Stores the share species and, on a real change of code, re-decides whether the
        /// preferred-class combo is enabled.
        /// </summary>
        private void cmbEspecieAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(comboBox, string.Empty);

            try
            {
                if (comboBox.SelectedItem != null)
                {
                    int codigoAnterior = _gerenciador.RetornarCodigoEspecieAcao();
                    int codigoNovoEspecieAcao = ((DetalheDominio)comboBox.SelectedItem).Dominio.CodigoOpcao;

                    _gerenciador.CodigoEspecieAcao = ((DetalheDominio)comboBox.SelectedItem).Dominio.CodigoOpcao;


                    if (codigoAnterior != codigoNovoEspecieAcao)
                    {
                        // The class combo is loaded and enabled only when the species description
                        // equals "Preferencial" (case-insensitive). Otherwise the class code is
                        // reset to 0.
                        HabilitarComboClasseAcaoPreferencial(((DetalheDominio)comboBox.SelectedItem).DescricaoOpcaoDominio);
                    }
                }
                else
                    _gerenciador.CodigoEspecieAcao = 0;
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBox, ex.Message);
                _possuiErros = true;
            }
        }

        private void cmbClasseAcaoPreferencial_Leave(object sender, EventArgs e)
        {
            VerificarCombo(sender);
        }

        /// <summary>
        /// Stores the preferred class code. With no selection, the code becomes 0.
        /// </summary>
        private void cboClasseAcaoPreferencial_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(comboBox, string.Empty);

            try
            {
                if (comboBox.SelectedItem != null)
                    _gerenciador.CodigoClasseAcaoPreferencial = ((DetalheDominio)comboBox.SelectedItem).Dominio.CodigoOpcao;
                else
                    _gerenciador.CodigoClasseAcaoPreferencial = 0;
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBox, ex.Message);
                _possuiErros = true;
            }
        }

        

        /// <summary>
        /// Stores the quotation factor code. Errors here only mark the combo and do not set
        /// `_possuiErros`.
        /// </summary>
        private void cboFatorCotacao_SelectedIndexChanged(object sender, EventArgs e)
        {

            var comboBox = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBox, string.Empty);
            try
            {
                // With no selection, the code falls back to 1, the same default used by the grid
                // save and by Limpar.
                if (comboBox.SelectedItem != null)
                    _gerenciador.CodigoFatorCotacao = ((DetalheDominio)comboBox.SelectedItem).Dominio.CodigoOpcao;
                else
                    _gerenciador.CodigoFatorCotacao = 1;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBox, ex.Message);
            }
        }

        private void cboFatorCotacao_Leave(object sender, EventArgs e)
        {
            VerificarCombo(sender);
        }

        /// <summary>
        /// Stores the description first and only then rejects an empty value, so an empty string
        /// reaches `_gerenciador` even when the field is marked as required.
        /// </summary>
        private void txbDescricaoValoresMobiliarios_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {

                _gerenciador.DescricaoValorMobiliario = ((Control)sender).Text;

                if (string.IsNullOrEmpty(_gerenciador.DescricaoValorMobiliario))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// All quantity boxes follow the same pattern: parse the text as Int64, hand it to a
        /// manager setter that may throw ValorInvalidoExcecao with a literal key, then show the
        /// recomputed final balance.
        /// </summary>
        private void txbQuantidadeFisicaSaldoInicial_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                // Empty or non-numeric text makes Convert.ToInt64 throw a FormatException. The
                // generic catch shows its message untranslated.
                _gerenciador.QuantidadeFisicaSaldoInicial = Convert.ToInt64(((Control)sender).Text);
                // The final balance comes from `_gerenciador`, not from the boxes, so it reflects
                // every quantity stored so far.
                txbQuantidadeFisicaSaldoFinal.Text =_gerenciador.RetornarSaldoFinalQuantidade().ToString();

                if (_selecionandoLinha)
                    return;

            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Same pattern as the opening-balance box: parse, store, then refresh the computed final
        /// balance.
        /// </summary>
        private void txbQuantidadeFisicaAquisicao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                _gerenciador.QuantidadeFisicaAquisicao = Convert.ToInt64(((Control)sender).Text);
                txbQuantidadeFisicaSaldoFinal.Text = _gerenciador.RetornarSaldoFinalQuantidade().ToString();

                if (_selecionandoLinha)
                    return;

            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Same parse, store and refresh pattern. Load has set this box to reject negative input.
        /// </summary>
        private void txbQuantidadeFisicaAlienacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                _gerenciador.QuantidadeFisicaAlienacao = Convert.ToInt64(((Control)sender).Text);
                txbQuantidadeFisicaSaldoFinal.Text = _gerenciador.RetornarSaldoFinalQuantidade().ToString();

                if (_selecionandoLinha)
                    return;

            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// The Designer does not wire this box's Leave event; AtribuirEventos does.
        /// </summary>
        private void txbQuantidadeFisicaCancelamento_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                _gerenciador.QuantidadeFisicaCancelamento = Convert.ToInt64(((Control)sender).Text);
                txbQuantidadeFisicaSaldoFinal.Text = _gerenciador.RetornarSaldoFinalQuantidade().ToString();

                if (_selecionandoLinha)
                    return;

            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// The final-balance box is disabled and read-only in the Designer. Its text is normally
        /// set from RetornarSaldoFinalQuantidade.
        /// </summary>
        private void txbQuantidadeFisicaSaldoFinal_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                _gerenciador.QuantidadeFisicaSaldoFinal = Convert.ToInt64(((Control)sender).Text);
                
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// The price boxes are read-only in the Designer. Convert.ToDecimal uses the current
        /// culture, so the "0,00" text written by Limpar parses as zero only where the comma is the
        /// decimal separator.
        /// </summary>
        private void txbPrecoMedioAquisicao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                _gerenciador.ValorPrecoMedioAquisicao = Convert.ToDecimal(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Same parse-and-store pattern as the acquisition price.
        /// </summary>
        private void txbPrecoMedioAlienacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                _gerenciador.ValorPrecoMedioAlienacao = Convert.ToDecimal(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// The Designer limits this box to six decimals and a maximum of 100. The value is parsed
        /// with the current culture and stored as the percentage.
        /// </summary>
        private void mtxtPorcentagemRelacaoAcoesCirculacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                _gerenciador.PercentualvaloresMobiliarios = Convert.ToDecimal(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }
        
        /// <summary>
        /// Reacts only when a different row is picked. It clears the controls, copies the row in
        /// with `_selecionandoLinha` raised, and then reapplies the delivered-document lock.
        /// </summary>
        private void gdvMovimentacaoValores_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (_linhaSelecionada != e.Row.Index)
            {
                Limpar();
                // Raised for exactly the span of the row copy below.
                _selecionandoLinha = true;
                _linhaSelecionada = e.Row.Index;
                // Reads the grid's own selected index rather than `e.Row.Index`.
                AtribuirSelecaoGrid();
                _selecionandoLinha = false;
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
        }

        /// <summary>
        /// Commits the edited entry into `_gerenciador`'s list and then reselects it in the rebuilt
        /// grid. Writing to storage happens only through the form's Salvar button.
        /// </summary>
        private void gdvMovimentacaoValores_BotaoSalvarClick(object sender, EventArgs e)
        {

            // Calls the Leave handlers directly so that an empty fiscal year or security type is
            // marked before the entry is added.
            cmbExercicioSocial_Leave(cmbExercicioSocial, null);
            cmbValorMobiliario_Leave(cmbValorMobiliario, null);

            // A factor code of 0 means nothing was chosen. It is replaced with the default 1.
            if (_gerenciador.CodigoFatorCotacao == 0)
            {
                _gerenciador.CodigoFatorCotacao = 1;
            }

            if (AdicionarLista())
            {
                CarregarLista();
                // The grid was rebuilt, so the entry's row is looked up from the manager. An index
                // of -1 leaves the grid selection as it is.
                _linhaSelecionada = _gerenciador.RetornarIndice();
                _gerenciador.AtribuirIndiceLista(_linhaSelecionada);
                if (_linhaSelecionada != -1)
                {
                    grdMovimentacaoValores.SelecionarItem(_linhaSelecionada);
                }
            }



        }

        /// <summary>
        /// Starts a blank entry. Setting -1 also guarantees the next grid click counts as a new
        /// selection.
        /// </summary>
        private void gdvMovimentacaoValores_BotaoIncluirClick(object sender, EventArgs e)
        {
            _linhaSelecionada = -1;
            Limpar();
        }

        /// <summary>
        /// Deletes the entry at `_linhaSelecionada`. See Excluir.
        /// </summary>
        private void gdvMovimentacaoValores_BotaoExcluirClick(object sender, EventArgs e)
        {
            Excluir();
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Turns any exception from the manager's add into an information message with the
        /// translated literal, and returns false so the caller skips the grid reload.
        /// </summary>
        private bool AdicionarLista()
        {
            try
            {
                _gerenciador.AdicionarLista();
                return true;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral);
                return false;
            }
        }

        /// <summary>
        /// Subscribes the form and control handlers. The Designer also subscribes several of the
        /// same handlers.
        /// </summary>
        private void AtribuirEventos()
        {
            Load += FormularioMovimentacaoValoresMobiliariosMantidosTesouraria2016_Load;
            Shown += FormularioMovimentacaoValoresMobiliariosMantidosTesouraria_Shown;
            txbDescricaoValoresMobiliarios.Leave += txbDescricaoValoresMobiliarios_Leave;
            btnSalvar.Click += btnSalvar_Click;
            cmbExercicioSocial.SelectedIndexChanged += cmbExercicioSocial_SelectedIndexChanged;
            cmbValorMobiliario.SelectedIndexChanged += cmbValorMobiliario_SelectedIndexChanged;
            cmbEspecieAcao.SelectedIndexChanged += cmbEspecieAcao_SelectedIndexChanged;
            cmbClasseAcaoPreferencial.SelectedIndexChanged += cboClasseAcaoPreferencial_SelectedIndexChanged;
            txbQuantidadeFisicaSaldoInicial.Leave += txbQuantidadeFisicaSaldoInicial_Leave;
            txbQuantidadeFisicaAquisicao.Leave += txbQuantidadeFisicaAquisicao_Leave;
            txbQuantidadeFisicaAlienacao.Leave += txbQuantidadeFisicaAlienacao_Leave;
            txbQuantidadeFisicaCancelamento.Leave += txbQuantidadeFisicaCancelamento_Leave;
            txbQuantidadeFisicaSaldoFinal.Leave += txbQuantidadeFisicaSaldoFinal_Leave;
            txbPrecoMedioAquisicao.Leave += txbPrecoMedioAquisicao_Leave;
            txbPrecoMedioAlienacao.Leave += txbPrecoMedioAlienacao_Leave;

            grdMovimentacaoValores.BotaoExcluirClick += gdvMovimentacaoValores_BotaoExcluirClick;
            grdMovimentacaoValores.BotaoIncluirClick += gdvMovimentacaoValores_BotaoIncluirClick;
            grdMovimentacaoValores.BotaoSalvarClick += gdvMovimentacaoValores_BotaoSalvarClick;
            grdMovimentacaoValores.DataGridRowSelected += gdvMovimentacaoValores_DataGridRowSelected;
        }

        /// <summary>
        /// Copies the grid's selected row into the controls and points `_gerenciador` at the same
        /// index.
        /// </summary>
        private void AtribuirSelecaoGrid()
        {
            _linhaSelecionada = grdMovimentacaoValores.LinhaSelecionada;

            // A negative grid index (no selection) is treated as the first row.
            if (_linhaSelecionada < 0)
                _linhaSelecionada = 0;

            _gerenciador.AtribuirIndiceLista(_linhaSelecionada);
            // The same index is used in `_listaTemporarioEspelho`, which CarregarLista builds in
            // the manager's order.
            ConfigurarApresentacao(_listaTemporarioEspelho[_linhaSelecionada]);
        }

        /// <summary>
        /// Builds the fiscal-year items: a blank item with code 0, then one item per fiscal year
        /// that the manager returns, then reselects the manager's current year.
        /// </summary>
        private void CarregarComboExercicioSocial()
        {
            cmbExercicioSocial.Items.Clear();


            List<DetalheDominio> list = new List<DetalheDominio>();

            DetalheDominio detalheDominio = new DetalheDominio();
            detalheDominio.DescricaoOpcaoDominio = string.Empty;
            detalheDominio.Dominio.CodigoOpcao = 0;
            list.Add(detalheDominio);

            foreach (var item in _gerenciador.ListarExercicioSocial())
            {

                // Fiscal year 1 is special. Its end date comes from the document's last accounting
                // information, and it is listed only when that source has a start date other than
                // MinValue; otherwise year 1 is left out.
                if (item.NumeroSequencialExercicioSocial == 1)
                {
                    var gerenciador = new DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento), item.NumeroSequencialExercicioSocial);
                    if (gerenciador.RetornarDataInicio() != DateTime.MinValue)
                    {
                        detalheDominio = new DetalheDominio();
                        detalheDominio.DescricaoOpcaoDominio = gerenciador.RetornarDataFim().ToString("dd/MM/yyyy");
                        detalheDominio.Dominio.CodigoOpcao = 1;

                        list.Add(detalheDominio);
                    }
                }
                else
                {
                    // Every other fiscal year shows its own end date, formatted "dd/MM/yyyy" so
                    // that the SelectedIndexChanged handler can parse it back.
                    detalheDominio = new DetalheDominio();
                    detalheDominio.DescricaoOpcaoDominio = item.DataFimExercicioSocial.ToString("dd/MM/yyyy");
                    detalheDominio.Dominio.CodigoOpcao = item.NumeroSequencialExercicioSocial;

                    list.Add(detalheDominio);
                }
            }
            // Binds through DataSource, so SelectionIndexChanged handlers see DetalheDominio
            // objects with `DescricaoOpcaoDominio` shown as the text.
            cmbExercicioSocial.DataSource = list;
            cmbExercicioSocial.DisplayMember = "DescricaoOpcaoDominio";
            cmbExercicioSocial.Enabled = true;

            var numeroSequencialExercicio = _gerenciador.ExercicioSocial.NumeroSequencialExercicioSocial;

            // Restores the manager's current year. A year not in the list falls back to the blank
            // item.
            SelecionarItemCombo(cmbExercicioSocial, numeroSequencialExercicio);
        }

        /// <summary>
        /// Rebuilds the preferred-class items on every call and selects the manager's current
        /// class.
        /// </summary>
        private void CarregarComboClasseAcaoPreferencial()
        {
            cmbClasseAcaoPreferencial.Items.Clear();

            var detalheDominios = new List<DetalheDominio>();
            // The blank item goes first, at index 0, which SelecionarItemCombo uses as its
            // fallback.
            detalheDominios.Add(new DetalheDominio());
            detalheDominios.AddRange(_gerenciador.ListarClasseAcaoPreferencial());

            cmbClasseAcaoPreferencial.Items.AddRange(detalheDominios.ToArray());

            var codigoOpcao = _gerenciador.CodigoClasseAcaoPreferencial;
            SelecionarItemCombo(cmbClasseAcaoPreferencial, codigoOpcao);
            cmbClasseAcaoPreferencial.DisplayMember = "DescricaoOpcaoDominio";

            // A count of 1 means only the blank item is present, so there is nothing to choose and
            // the combo is disabled.
            if (detalheDominios.Count == 1)
            {
                cmbClasseAcaoPreferencial.Enabled = false;
            }
            else
            {
                cmbClasseAcaoPreferencial.Enabled = true;
            }
        }

        /// <summary>
        /// Binds the cached species list and selects the manager's current species. The list is
        /// fetched only the first time, when the cache is empty.
        /// </summary>
        private void CarregarComboEspecieAcao()
        {
            if (_detalhesDominiosEspecieAcao.Count == 0)
            {
                _detalhesDominiosEspecieAcao.Add(new DetalheDominio());
                _detalhesDominiosEspecieAcao.AddRange(_gerenciador.ListarEspecieAcao());
            }

            cmbEspecieAcao.DataSource = _detalhesDominiosEspecieAcao;
            cmbEspecieAcao.DisplayMember = "DescricaoOpcaoDominio";

            int codigoOpcao = _gerenciador.CodigoEspecieAcao;
            SelecionarItemCombo(cmbEspecieAcao, codigoOpcao);

            // Only the blank item means no species exists, so the combo stays disabled.
            if (_detalhesDominiosEspecieAcao.Count == 1)
            {
                cmbEspecieAcao.Enabled = false;
            }
            else
            {
                cmbEspecieAcao.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the security-type items as a blank item plus the manager's types, then selects
        /// the current type.
        /// </summary>
        private void CarregarComboValorMobiliario()
        {
            cmbValorMobiliario.Items.Clear();

            var detalheDominios = new List<DetalheDominio>();
            detalheDominios.Add(new DetalheDominio());
            detalheDominios.AddRange(_gerenciador.ListarValorMobiliario());

            cmbValorMobiliario.Items.AddRange(detalheDominios.ToArray());
            var codigoOpcao = _gerenciador.CodigoValorMobiliario;
            SelecionarItemCombo(cmbValorMobiliario, codigoOpcao);
            cmbValorMobiliario.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Loads the factor list only once, while the combo is still empty. Later calls keep the
        /// existing items.
        /// </summary>
        private void CarregarComboFatorCotacao()
        {
            try
            {
                if (cboFatorCotacao.Items.Count <= 0)
                {
                    cboFatorCotacao.Items.Clear();
                    var detalheDominios = _gerenciador.ListaFatorCotacao();
                    var aux = new List<DetalheDominio>();

                    // Reverses the manager's order, so a list [a, b, c] is shown as [c, b, a].
                    for (int i = detalheDominios.Count - 1; i >= 0; i--)
                    {
                        aux.Add(detalheDominios[i]);
                    }

                    cboFatorCotacao.DataSource = aux;
                    cboFatorCotacao.DisplayMember = "DescricaoOpcaoDominio";
                    cboFatorCotacao.Enabled = true;
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Wraps each stored entry in a grid row built with the document number and rebinds the
        /// grid. Any earlier reference to the old BindingList no longer matches what the grid
        /// shows.
        /// </summary>
        private void CarregarLista()
        {
            _listaTemporarioEspelho = new BindingList<FormularioMovimentacaoValoresMobiliariosMantidosTesourariaEspelho2016>();

            foreach (var value in _gerenciador.ListarMovimentacaoValoresMobiliarios())
                _listaTemporarioEspelho.Add(new FormularioMovimentacaoValoresMobiliariosMantidosTesourariaEspelho2016(_documento.NumeroSequencialDocumento, value));

           grdMovimentacaoValores.DataGridDataSource = _listaTemporarioEspelho;
        }



        /// <summary>
        /// Binds the rows and sets the column headers, visibility and alignment. The headers are
        /// keyed by the row object's property names.
        /// </summary>
        private void CarregarGrid()
        {
            grdMovimentacaoValores.EstaCarregando = true;

            grdMovimentacaoValores.DataGridDataSource = _listaTemporarioEspelho;

            // Most headers reuse label captions, which is why DefinirNomeControles runs before
            // this. The two price columns use fixed Portuguese text, and CodigoEscalaAcao gets an
            // empty header.
            var nomeacaoPropriedadesGrid = new Dictionary<string, string>
                                           {
                                          
                                               {"DataExercicioSocial", lblExercicioSocial.Text},
                                               {"DescricaoValorMobiliario", lblValorMobiliario.Text},
                                               {"DescricaoEspecieAcao",lblEspecieAcao.Text},
                                               {"DescricaoClasseAcaoPreferencial",lblClasseAcaoPreferencial.Text},
                                               {"DescricaoValoresMobiliarios",lblDescricaoValoresMobiliarios.Text},
                                               {"QuantidadeFisicaSaldoInicial",lblSaldoInicial.Text},
                                               {"QuantidadeFisicaAquisicao",lblAquisicao.Text},
                                               {"QuantidadeFisicaAlienacao",lblAlienacao.Text},
                                               {"QuantidadeFisicaCancelamento",lblCancelamento.Text},
                                               {"QuantidadeFisicaSaldoFinal",lblSaldoFinal.Text},
                                               {"CodigoEscalaAcao",""},
                                               {"DescricaoEscalaAcao",lblFatorCotacao.Text},
                                               {"ValorPrecoMedioAquisicao","Preço Médio ponderado Aquisição"},
                                               {"ValorPrecoMedioAlienacao","Preço Médio ponderado Alienação"},
                                               {"RelacaoValoresMobiliariosCirculacao",lblRelacaoAcoesCirculacao.Text}
                                             
                                           };


            // Hides the code and identifier columns, so only descriptions and values show.
            var nomeacaoColunasVisiveis = new Dictionary<string, bool>
                                          {
                                              {"CodigoEscalaAcao",false},
                                              {"NumeroIdentificacaoValorMobiliarioMantidoTerouraria",false},
                                              {"FormularioReferencia",false},
                                              {"ExercicioSocial",false},
                                              {"CodigoEspecieAcao",false},
                                              {"CodigoValorMobiliario",false},
                                              {"CodigoClasseAcaoPreferencial",false},
                                              {"NumeroIdentificacao",false}
                                          };

            // Right-aligns columns 5 to 19 by position. These positions follow the property order
            // of the grid row type, so changing that type's properties shifts which columns are
            // affected.
            grdMovimentacaoValores.DataGridView.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[18].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[19].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grdMovimentacaoValores.AjustarVisibilidadeColunas(nomeacaoColunasVisiveis);
            grdMovimentacaoValores.NomearColunas(nomeacaoPropriedadesGrid);
        }

        /// <summary>
        /// Copies one grid row into the edit controls. Selecting the combos raises their
        /// SelectedIndexChanged handlers when the selection actually changes, which also pushes the
        /// row's codes into `_gerenciador`.
        /// </summary>
        private void ConfigurarApresentacao(FormularioMovimentacaoValoresMobiliariosMantidosTesourariaEspelho2016 formularioEspelho)
        {

            txbDescricaoValoresMobiliarios.Text = formularioEspelho.DescricaoValoresMobiliarios;
            txbQuantidadeFisicaSaldoInicial.Text = formularioEspelho.QuantidadeFisicaSaldoInicial.ToString();
            txbQuantidadeFisicaAquisicao.Text = formularioEspelho.QuantidadeFisicaAquisicao.ToString();
            txbQuantidadeFisicaAlienacao.Text = formularioEspelho.QuantidadeFisicaAlienacao.ToString();
            txbQuantidadeFisicaCancelamento.Text = formularioEspelho.QuantidadeFisicaCancelamento.ToString();
            txbQuantidadeFisicaSaldoFinal.Text = formularioEspelho.QuantidadeFisicaSaldoFinal.ToString();
            txbPrecoMedioAquisicao.Text = formularioEspelho.ValorPrecoMedioAquisicao.ToString();
            txbPrecoMedioAlienacao.Text = formularioEspelho.ValorPrecoMedioAlienacao.ToString();
            // The percentage box is filled from `PercentualRelacao`.
            mtxtPorcentagemRelacaoAcoesCirculacao.Text = formularioEspelho.PercentualRelacao.ToString();

            SelecionarItemCombo(cmbExercicioSocial, formularioEspelho.ExercicioSocial.NumeroSequencialExercicioSocial);
            // Selected before species and class, so the security-type handler's own enabling runs
            // first and the checks below then set the final enabled state.
            SelecionarItemCombo(cmbValorMobiliario, formularioEspelho.CodigoValorMobiliario);

            // Here the enabled state is decided from the row's numeric codes: the species combo is
            // on only for security code 1, and the description box only for any other code.
            if (formularioEspelho.CodigoValorMobiliario == 1)
            {
                cmbEspecieAcao.Enabled = true;
                txbDescricaoValoresMobiliarios.Enabled = false;
            }
            else
            {
                cmbEspecieAcao.Enabled = false;
                txbDescricaoValoresMobiliarios.Enabled = true;
            }


            // The class combo is enabled only for species code 2.
            if (formularioEspelho.CodigoEspecieAcao == 2)
            {
                cmbClasseAcaoPreferencial.Enabled = true;
            }
            else
            {
                cmbClasseAcaoPreferencial.Enabled = false;
            }



            // `CompareTo(0).Equals(1)` is true only for a positive code, since Int32.CompareTo
            // returns 1 for a greater value. A row with species 0 therefore leaves the species
            // combo as it is.
            if (formularioEspelho.CodigoEspecieAcao.CompareTo(0).Equals(1))
            {
                CarregarComboEspecieAcao();
                SelecionarItemCombo(cmbEspecieAcao, formularioEspelho.CodigoEspecieAcao);
            }

            // The class list is rebuilt and selected only when the row has a positive class code.
            if (formularioEspelho.CodigoClasseAcaoPreferencial.CompareTo(0).Equals(1))
            {
                CarregarComboClasseAcaoPreferencial();
                SelecionarItemCombo(cmbClasseAcaoPreferencial, formularioEspelho.CodigoClasseAcaoPreferencial);
            }

            // The factor combo is loaded only if still empty, then set to the row's code. A code
            // of 0 skips this.
            if (formularioEspelho.CodigoEscalaAcao.CompareTo(0).Equals(1))
            {
                CarregarComboFatorCotacao();
                SelecionarItemCombo(cboFatorCotacao, formularioEspelho.CodigoEscalaAcao);
            }
        }

        /// <summary>
        /// With at least one stored entry, points the manager at index 0 and shows that row. With
        /// none, the controls stay as they are.
        /// </summary>
        private void ConfigurarCarregamentoInicial()
        {
            if (_listaTemporarioEspelho.Count.CompareTo(0).Equals(1))
            {
                _gerenciador.AtribuirIndiceLista(0);
                ConfigurarApresentacao(_listaTemporarioEspelho[0]);
            }
        }

        /// <summary>
        /// Only the fiscal-year and security-type combos are filled at load. Species and class are
        /// filled only when a selection or a row needs them.
        /// </summary>
        private void ConfigurarControles()
        {
            CarregarComboExercicioSocial();
            CarregarComboValorMobiliario();
        }

        /// <summary>
        /// Passes the captions of the labels, groups and the Save button through AtualizarLiteral,
        /// using the resource set for this document.
        /// </summary>
        private void DefinirNomeControles()
        {
            IList<Control> controlesRetorno = new List<Control>();

            controlesRetorno.Add(lblExercicioSocial);
            controlesRetorno.Add(grpValorMobiliario);
            controlesRetorno.Add(lblValorMobiliario);
            controlesRetorno.Add(lblEspecieAcao);
            controlesRetorno.Add(lblClasseAcaoPreferencial);
            controlesRetorno.Add(lblDescricaoValoresMobiliarios);
            controlesRetorno.Add(grpMovimentacao);
            controlesRetorno.Add(lblQuantidade);
            controlesRetorno.Add(lblSaldoInicial);
            controlesRetorno.Add(lblAquisicao);
            controlesRetorno.Add(lblAlienacao);
            controlesRetorno.Add(lblCancelamento);
            controlesRetorno.Add(lblSaldoFinal);
            controlesRetorno.Add(btnSalvar);
            controlesRetorno.Add(lblFatorCotacao);
            controlesRetorno.Add(lblRelacaoAcoesCirculacao);
            controlesRetorno.Add(lblPrecoMedioPonderado);

            GrupoQuadroCampoGerenciador gerenciador = new GrupoQuadroCampoGerenciador();

            // The lookup uses the literal and group versions that PopularObjetos read, so it
            // depends on PopularObjetos having run first.
            IList<TituloGrupoQuadroCampo> resources = gerenciador.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            foreach (Control controle in controlesRetorno)
            {
                AtualizarLiteral(controle, true, resources, _documento.CodigoTipoDocumento);
            }
        }

        /// <summary>
        /// Loads and enables the class combo only for the "Preferencial" species. Any other
        /// species, or an empty string, disables it and resets the class code to 0.
        /// </summary>
        private void HabilitarComboClasseAcaoPreferencial(String descricaoValorMobiliario)
        {
            if (!String.IsNullOrEmpty(descricaoValorMobiliario) && ("Preferencial".ToLowerInvariant()).Equals(descricaoValorMobiliario.ToLowerInvariant()))
            {
                CarregarComboClasseAcaoPreferencial();
                cmbClasseAcaoPreferencial.Enabled = true;
            }
            else
            {
                cmbClasseAcaoPreferencial.Enabled = false;
                _gerenciador.CodigoClasseAcaoPreferencial = 0;
            }

        }

        /// <summary>
        /// Enables the species combo only for the "Ações" type. Otherwise it clears both species
        /// and class, then cascades to the class combo.
        /// </summary>
        private void HabilitarComboEspecieAcao(String descricaoValorMobiliario)
        {
            if (!String.IsNullOrEmpty(descricaoValorMobiliario) && ("Ações".ToLowerInvariant()).Equals(descricaoValorMobiliario.ToLowerInvariant()))
            {
                CarregarComboEspecieAcao();
                cmbEspecieAcao.Enabled = true;
            }
            else
            {
                // Disables both dependent combos and zeroes both codes, so no stale species or
                // class stays attached to a non-share type.
                cmbEspecieAcao.Enabled = false;
                cmbClasseAcaoPreferencial.Enabled = false;
                _gerenciador.CodigoEspecieAcao = 0;
                _gerenciador.CodigoClasseAcaoPreferencial = 0;
            }

            // With species enabled, the class decision uses whatever species is currently
            // selected. With species disabled, the empty string always disables the class combo.
            if (cmbEspecieAcao.Enabled)
                HabilitarComboClasseAcaoPreferencial(((DetalheDominio)cmbEspecieAcao.SelectedItem).DescricaoOpcaoDominio);
            else
                HabilitarComboClasseAcaoPreferencial(string.Empty);
        }

        /// <summary>
        /// The free-text description is allowed only for a chosen type other than "Ações". The
        /// blank type or "Ações" clears and disables it and empties the manager's description.
        /// </summary>
        private void HabiliarDescricaoValoresMobiliarios(String descricaoValorMobiliario)
        {
            if (!String.IsNullOrEmpty(descricaoValorMobiliario) && !("Ações".ToLowerInvariant()).Equals(descricaoValorMobiliario.ToLowerInvariant()))
            {
                txbDescricaoValoresMobiliarios.Enabled = true;
            }
            else
            {
                txbDescricaoValoresMobiliarios.Text = string.Empty;
                txbDescricaoValoresMobiliarios.Enabled = false;
                _gerenciador.DescricaoValorMobiliario = string.Empty;
            }
        }

        /// <summary>
        /// Requires MdiParent to be a FormularioMdi with a selected document. That document's
        /// sequence number creates the manager.
        /// </summary>
        private void PopularObjetos()
        {
            _gerenciador = new MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador(((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento);
            _documento = ((FormularioMdi)MdiParent).DocumentoSelecionado;

            // The versions and the delivery protocol are read from storage and written onto
            // `_documento`, overriding whatever it held.
            var documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);

            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();

            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
        }

        private void SelecionarExercicioCombo(int idExercicioSocial, List<ExercicioSocial> dominios)
        {
            if (idExercicioSocial < 1)
                cmbExercicioSocial.SelectedIndex = 0;
            else
            {
                for (int i = 0; i < cmbExercicioSocial.Items.Count; i++)
                    if (idExercicioSocial.Equals(((ExercicioSocial)cmbExercicioSocial.Items[i]).NumeroSequencialExercicioSocial))
                        cmbExercicioSocial.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Selects the item whose CodigoOpcao equals `codigoOpcao`. A code below 1, or a code that
        /// no item has, selects index 0, which is the blank item in the lists built here.
        /// </summary>
        private void SelecionarItemCombo(ComboBoxPadrao combo, int codigoOpcao)
        {
            // Item snapshot used by the search. It works for both DataSource-bound and
            // Items-filled combos.
            var detalheDominios = new List<DetalheDominio>();

            for (int i = 0; i < combo.Items.Count; i++)
                detalheDominios.Add((DetalheDominio)combo.Items[i]);

            try
            {
                if (codigoOpcao < 1)
                    combo.SelectedIndex = 0;
                else
                {
                    // Find returns the first matching item, so if two items share a code, the
                    // earlier one wins.
                    var detalheDominio = detalheDominios.Find(d => d.Dominio.CodigoOpcao == codigoOpcao);

                    if (detalheDominio == null)
                        combo.SelectedIndex = 0;
                    else
                        combo.SelectedItem = detalheDominio;
                }
            }
            catch (Exception)
            {
                // Setting SelectedIndex to 0 throws on an empty combo. Example: Limpar empties the
                // class combo's Items and then asks for code 0, the first assignment throws, and
                // this branch sets -1, leaving the combo with no selection.
                if (combo.Items.Count.CompareTo(0).Equals(1))
                    combo.SelectedIndex = 0;
                else
                    combo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Marks a combo whose displayed text is empty as required, using the translated
        /// CAMPO_OBRIGATORIO literal. The blank first item has empty text, so leaving it selected
        /// is flagged.
        /// </summary>
        private void VerificarCombo(object sender)
        {
            // Skipped between Load and Shown, while the combos are set by code.
            if (_gerenciador.CarregamentoInicial)
                return;

            var comboBox = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBox, string.Empty);

            try
            {
                if (string.IsNullOrEmpty(comboBox.Text))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBox, ex.Message);
                _possuiErros = true;
            }
        }
        #endregion

        #region IFormulario

        /// <summary>
        /// Persists everything through the manager. btnSalvar_Click calls this and then reloads the
        /// grid.
        /// </summary>
        public void Salvar()
        {
            _gerenciador.Salvar();
        }

        /// <summary>
        /// Deletes the entry at `_linhaSelecionada` in the manager, then rebuilds the grid from the
        /// manager's list.
        /// </summary>
        public void Excluir()
        {
            _gerenciador.Excluir(_linhaSelecionada);
            CarregarLista();

            // Takes the grid's selection after the rebind and points the manager at it.
            // ConfigurarCarregamentoInicial below then resets the index to 0 when rows remain.
            _linhaSelecionada = grdMovimentacaoValores.LinhaSelecionada;

            _gerenciador.AtribuirIndiceLista(_linhaSelecionada);
            // No rows left: clear the form. Otherwise the first row is shown, not the one next to
            // the deleted entry.
            if (_listaTemporarioEspelho.Count.Equals(0))
                Limpar();
            else
                ConfigurarCarregamentoInicial();
        }

        /// <summary>
        /// Resets the controls and the manager's codes for a new entry.
        /// </summary>
        public void Limpar()
        {
            // Detaches the manager from any list entry before the controls are reset.
            _gerenciador.AtribuirIndiceLista(-1);

            // The class items are removed. The SelecionarItemCombo call below then lands in its
            // catch and leaves the combo with no selection.
            cmbClasseAcaoPreferencial.Items.Clear();
            txbQuantidadeFisicaSaldoInicial.Text = "0";
            txbQuantidadeFisicaAquisicao.Text = "0";
            txbQuantidadeFisicaAlienacao.Text = "0";
            txbQuantidadeFisicaCancelamento.Text = "0";
            txbQuantidadeFisicaSaldoFinal.Text = "0";
            txbPrecoMedioAquisicao.Text = "0,00";
            txbPrecoMedioAlienacao.Text = "0,00";
            txbDescricaoValoresMobiliarios.Text = string.Empty;
            mtxtPorcentagemRelacaoAcoesCirculacao.Text = "0,00";

            // Selects the blank items and factor code 1, the same default the grid save applies.
            SelecionarItemCombo(cmbExercicioSocial, 0);
            SelecionarItemCombo(cmbValorMobiliario, 0);
            SelecionarItemCombo(cmbEspecieAcao, 0);
            SelecionarItemCombo(cmbClasseAcaoPreferencial, 0);
            SelecionarItemCombo(cboFatorCotacao, 1);

            // Called directly because SelectedIndexChanged does not fire when the index is already
            // 0. This way the manager's fiscal-year, type, species and class codes are reset in
            // every case.
            cmbExercicioSocial_SelectedIndexChanged(cmbExercicioSocial, null);
            cmbValorMobiliario_SelectedIndexChanged(cmbValorMobiliario, null);
            cmbEspecieAcao_SelectedIndexChanged(cmbEspecieAcao, null);
            cboClasseAcaoPreferencial_SelectedIndexChanged(cmbClasseAcaoPreferencial, null);

            // Disabled after the handlers above, so the cascade cannot leave them enabled.
            cmbClasseAcaoPreferencial.Enabled = false;
            cmbEspecieAcao.Enabled = false;

            // Clears error marks on the quantity and price boxes only. Marks on the combos were
            // already cleared by their handlers, while those on the description and percentage
            // boxes stay.
            ProvedorErro.SetError(txbQuantidadeFisicaSaldoInicial, string.Empty);
            ProvedorErro.SetError(txbQuantidadeFisicaAquisicao, string.Empty);
            ProvedorErro.SetError(txbQuantidadeFisicaAlienacao, string.Empty);
            ProvedorErro.SetError(txbQuantidadeFisicaCancelamento, string.Empty);
            ProvedorErro.SetError(txbQuantidadeFisicaSaldoFinal, string.Empty);
            ProvedorErro.SetError(txbPrecoMedioAquisicao, string.Empty);
            ProvedorErro.SetError(txbPrecoMedioAlienacao, string.Empty);
        }

        public void Validar()
        {

        }

        /// <summary>
        /// Delegates to the manager, which tracks whether any value has changed since it was loaded
        /// or saved. btnSalvar_Click checks it before saving.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _gerenciador.HouveAlteracao; }
            set { _gerenciador.HouveAlteracao = value; }
        }

        #endregion
    }
}
