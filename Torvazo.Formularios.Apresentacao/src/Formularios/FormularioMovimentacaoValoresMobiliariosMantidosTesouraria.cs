/*
 * Runs the screen for entering movements of securities held in treasury. Each row records a
 * quantity, a total value and an average price for the initial balance, acquisitions, disposals,
 * cancellations and the final balance. Load builds the manager and the document, fills the combos,
 * builds the grid mirror list and shows the first row. From then on, each field's Leave or
 * SelectedIndexChanged handler writes its value into the shared _movimentacaoValoresGerenciador,
 * which returns the final balances and average prices shown in the read-only boxes. The grid's
 * buttons add, clear or delete entries in the manager's list and reload the grid, and the main
 * save button persists through the manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Espelhos;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Formulario que representa da tela Movimentacao de Valores Mobiliarios Mantidos Tesouraria.
    /// </summary>
    public  partial class FormularioMovimentacaoValoresMobiliariosMantidosTesouraria : FormularioBase, Interface.IFormulario
    {
        #region Variaveis
        /// <summary>
        /// Index of the grid row being edited. It is -1 after the include button, and it is passed
        /// to the manager's AtribuirIndiceLista and Excluir, so it must agree with the row order of
        /// _listaTemporarioEspelho.
        /// </summary>
        private int _linhaSelecionada;
        /// <summary>
        /// Set to true by the text-field Leave handlers when a value is rejected. btnSalvar_Click
        /// skips saving while it is true, and resets it to false in its else branch so the next
        /// click tries again.
        /// </summary>
        private bool _ocorreuErro = false;
        /// <summary>
        /// Rebuilt as a new list by every CarregarLista call. It is read by index in
        /// AtribuirSelecaoGrid and ConfigurarCarregamentoInicial, so it holds one mirror per
        /// manager item, in the manager's order.
        /// </summary>
        private BindingList<FormularioMovimentacaoValoresMobiliariosMantidosTesourariaEspelho> _listaTemporarioEspelho;
        /// <summary>
        /// Holds all editing state for the screen. It is created in PopularObjetos during Load, so
        /// any handler that runs before Load would find it null.
        /// </summary>
        private MovimentacaoValoresMobiliariosMantidosTesourariaGerenciador _movimentacaoValoresGerenciador;
        /// <summary>
        /// Set by the combo handlers and VerificarCombo when a selection is rejected or blank. The
        /// save path in this class tests only _ocorreuErro.
        /// </summary>
        private bool _possuiErros = false;
        /// <summary>
        /// The MDI parent's selected document, assigned in PopularObjetos. Its number drives the
        /// scale captions, the mirror construction and the exercise lookup, and its delivery
        /// protocol decides which fields get disabled.
        /// </summary>
        private Documento _documento = null;
        /// <summary>
        /// True only while a grid row is being copied into the fields. The quantity and total Leave
        /// handlers test it and skip recomputing average prices, so the row's stored average prices
        /// stay as loaded.
        /// </summary>
        private bool _selecionandoLinha = false;
        /// <summary>
        /// Cache for the share-species combo, filled on the first CarregarComboEspecieAcao call
        /// with a blank DetalheDominio followed by the manager's list. Later calls reuse it as the
        /// DataSource without asking the manager again.
        /// </summary>
        private List<DetalheDominio> _detalhesDominiosEspecieAcao = new List<DetalheDominio>();
        #endregion        
                
        #region Construtor

        /// <summary>
        /// Construtor da classe FormularioMovimentacaoValoresMobiliariosMantidosTesouraria.
        /// </summary>
        public FormularioMovimentacaoValoresMobiliariosMantidosTesouraria()
        {
            // Must run before AtribuirEventos, because it creates the controls whose events are
            // subscribed there.
            InitializeComponent();
            // Load and Shown are subscribed here, so the whole startup sequence depends on this
            // call.
            AtribuirEventos();
        }

        #endregion

        #region Eventos
        
        /// <summary>
        /// The startup steps depend on running in this order: manager and document first, combos,
        /// the list before the grid, translated labels before the column headers, and field
        /// disabling last.
        /// </summary>
        private void FormularioMovimentacaoValoresMobiliariosMantidosTesouraria_Load(object sender, EventArgs e)
        {
            // Only the disposal-quantity box is told here to refuse negative input; the other
            // quantity boxes keep their defaults.
            txbQuantidadeFisicaAlienacao.PermitirNegativo(false);
            // Creates _movimentacaoValoresGerenciador and _documento, which every later step uses.
            PopularObjetos();
            // While this flag is true, VerificarCombo returns at once, so combos filled and
            // selected during loading raise no required-field errors. Shown clears it.
            _movimentacaoValoresGerenciador.CarregamentoInicial = true;
            // Fills only the exercise and security-type combos. The species and preferred-class
            // combos are loaded when a row or selection calls for them.
            ConfigurarControles();
            // Must come before CarregarGrid, which binds _listaTemporarioEspelho and would
            // otherwise bind null.
            CarregarLista();
            // Translates the label texts before CarregarGrid, which builds the grid column headers
            // from those texts.
            DefinirNomeControles();
            CarregarGrid();
            // If the list has rows, the first one is shown in the fields; otherwise the designer
            // defaults stay.
            ConfigurarCarregamentoInicial();

            // Replaces the designer placeholder captions over the quantity, total and
            // average-price columns with scale texts taken for this document.
            lblEscalaQuantidade.Text = EscalaQuantidade(_documento.NumeroSequencialDocumento);
            lblMoedaValorTotal.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);
            lblMoedaPrecoMedio.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);

            // Runs after every step that sets Enabled on controls (combo loading,
            // ConfigurarApresentacao), so the delivered-document restriction is applied last and
            // is not overridden.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);            
        }

        private void FormularioMovimentacaoValoresMobiliariosMantidosTesouraria_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load has finished. From here on, leaving a combo checks it for a
            // blank value.
            _movimentacaoValoresGerenciador.CarregamentoInicial = false;
        }

        /// <summary>
        /// Writes the description into the manager before checking it, so an empty text still
        /// reaches the manager and the box also shows CAMPO_OBRIGATORIO.
        /// </summary>
        private void txbDescricaoValoresMobiliarios_Leave(object sender, EventArgs e)
        {
            // Clears the previous error first, so a value that is now valid leaves no stale icon.
            ProvedorErro.SetError(((TextBoxPadrao) sender), string.Empty);
            try
            {
                _movimentacaoValoresGerenciador.DescricaoValorMobiliario = ((TextBoxPadrao)sender).Text;               
                // Checks the value as the manager holds it after the assignment, not the raw box
                // text.
                if (string.IsNullOrEmpty(_movimentacaoValoresGerenciador.DescricaoValorMobiliario))
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");                
            }
            catch (ValorInvalidoExcecao ex)
            {
                // ValorInvalidoExcecao messages are literal keys and are translated through
                // LiteralTraduzida. Other exceptions show their raw Message.
                ProvedorErro.SetError((TextBoxPadrao)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxPadrao)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Does nothing when the manager reports no change. Otherwise it saves only if no field
        /// error is pending.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (HouveAlteracao)
            {
                Validar();
                // _ocorreuErro carries over from earlier field Leave handlers. A pending error
                // blocks this one click, and the else branch clears it.
                if (!_ocorreuErro)
                {
                    // The MDI parent's progress bar is reset to 0 and stepped three times around
                    // the save and the reload.
                    try
                    {
                        ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                        ((FormularioMdi) MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                        ((FormularioMdi) MdiParent).toolStripProgressBar.PerformStep();
                        // Persists through the manager, then rebuilds the grid list from the
                        // manager so the grid shows what was saved.
                        Salvar();
                        CarregarLista();
                        ((FormularioMdi) MdiParent).toolStripProgressBar.PerformStep();
                        // The success message is made from translated literals around fixed text.
                        ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, "Formulário Dividas" + ' ' + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                        ((FormularioMdi) MdiParent).toolStripProgressBar.PerformStep();
                        ((FormularioMdi) MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                    }
                    catch (Exception ex)
                    {
                        // The exception message is passed through LiteralTraduzida before display,
                        // and the status strip is switched back with false, as on the success
                        // path.
                        ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                        ((FormularioMdi) MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                    }
                }
                else
                    _ocorreuErro = false;
            }
        }       

        /// <summary>
        /// Leaving the combo runs the blank check, which is skipped during the initial load.
        /// </summary>
        private void cmbExercicioSocial_Leave(object sender, EventArgs e)
        {
            VerificarCombo(sender);
        }

        /// <summary>
        /// Copies the selected option's code into the manager's exercise number, and turns the
        /// option's text back into the end date. CarregarComboExercicioSocial wrote that text in
        /// dd/MM/yyyy format.
        /// </summary>
        private void cmbExercicioSocial_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);

            try
            {               
                if (combo.SelectedItem != null)
                {
                    // The whole chain runs inside the try, so a setter on the manager that throws
                    // ends up in the catch blocks below.
                    _movimentacaoValoresGerenciador.ExercicioSocial.NumeroSequencialExercicioSocial = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;

                    if (!string.IsNullOrEmpty(((DetalheDominio)combo.SelectedItem).DescricaoOpcaoDominio))
                    {
                        // Convert.ToDateTime parses the text with the current culture settings.
                        _movimentacaoValoresGerenciador.ExercicioSocial.DataFimExercicioSocial =
                            Convert.ToDateTime(((DetalheDominio) combo.SelectedItem).DescricaoOpcaoDominio);
                    }
                    else
                    {
                        // Only the blank first option has an empty description, so picking it
                        // gives DateTime.MinValue as the end date.
                        _movimentacaoValoresGerenciador.ExercicioSocial.DataFimExercicioSocial = DateTime.MinValue;
                    }
                }
                else
                {
                    // With no selection, only the number is reset to 0; the end date keeps its
                    // previous value.
                    _movimentacaoValoresGerenciador.ExercicioSocial.NumeroSequencialExercicioSocial = 0;
                }
            }
            catch (TamanhoInvalidoExcecao ex)
            {                
                // TamanhoInvalidoExcecao and ValorInvalidoExcecao carry literal keys that are
                // translated. Every path marks _possuiErros.
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao ex)
            {                
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception ex)
            {                
                ProvedorErro.SetError(combo, ex.Message);
                _possuiErros = true;
            }
        }

        private void cmbValorMobiliario_Leave(object sender, EventArgs e)
        {
            VerificarCombo(sender);
        }

        /// <summary>
        /// Reads the manager's current code before storing the new one. The dependent species combo
        /// and description box are re-evaluated only when the code actually changes, so reselecting
        /// the same item keeps the dependent choices.
        /// </summary>
        private void cmbValorMobiliario_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);

            try
            {                
                if (combo.SelectedItem != null)
                {
                    int codigoValorMobiliarioGerenciador = _movimentacaoValoresGerenciador.RetornarCodigoValorMobiliario();
                    int codigoValorMobiliarioSelecionado = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                    // Stored before the comparison result is used, so the manager always ends up
                    // with the selected code, whether or not the dependents are re-evaluated.
                    _movimentacaoValoresGerenciador.CodigoValorMobiliario = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;

                    if (codigoValorMobiliarioGerenciador != codigoValorMobiliarioSelecionado)
                    {
                        // The option's text decides the dependents. "Ações" enables the species
                        // combo and disables the description box; any other non-empty text does
                        // the reverse, and empty text disables both.
                        HabilitarComboEspecieAcao(((DetalheDominio) combo.SelectedItem).DescricaoOpcaoDominio);
                        HabiliarDescricaoValoresMobiliarios(((DetalheDominio)combo.SelectedItem).DescricaoOpcaoDominio);
                    }
                }
                else
                {
                    // With no selection the manager's code becomes 0 and the dependent controls
                    // are left as they are.
                    _movimentacaoValoresGerenciador.CodigoValorMobiliario = 0;
                }
            }
            catch (TamanhoInvalidoExcecao ex)
            {                
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao ex)
            {                
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception ex)
            {                
                ProvedorErro.SetError(combo, ex.Message);
                _possuiErros = true;
            }
        }

        private void cmbEspecieAcao_Leave(object sender, EventArgs e)
        {
            VerificarCombo(sender);
        }

        /// <summary>
        /// Same pattern as the security combo: the preferred-class combo is re-evaluated only when
        /// the species code changes.
        /// </summary>
        private void cmbEspecieAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);

            try
            {                
                if(combo.SelectedItem != null)
                {
                    int codigoEspecieAcaoGerenciador = _movimentacaoValoresGerenciador.RetornarCodigoEspecieAcao();
                    int codigoEspecieAcaoSelecionado = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                    _movimentacaoValoresGerenciador.CodigoEspecieAcao = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;

                    if (codigoEspecieAcaoGerenciador != codigoEspecieAcaoSelecionado)
                    {
                        // The class combo is enabled only when the species text is "Preferencial"
                        // (any letter case); otherwise it is disabled and its code in the manager
                        // reset to 0.
                        HabilitarComboClasseAcaoPreferencial(((DetalheDominio) combo.SelectedItem).DescricaoOpcaoDominio);
                    }

                }
                else
                {
                    // With no selection the species code becomes 0, and the class combo's state is
                    // not touched.
                    _movimentacaoValoresGerenciador.CodigoEspecieAcao = 0;
                }
            }
            catch (TamanhoInvalidoExcecao ex)
            {                
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao ex)
            {                
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception ex)
            {                
                ProvedorErro.SetError(combo, ex.Message);
                _possuiErros = true;
            }
        }

        private void cmbClasseAcaoPreferencial_Leave(object sender, EventArgs e)
        {
            VerificarCombo(sender);
        }

        /// <summary>
        /// Copies the preferred-class code into the manager, or 0 when nothing is selected. Nothing
        /// else depends on this combo.
        /// </summary>
        private void cboClasseAcaoPreferencial_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);

            try
            {                
                if(combo.SelectedItem != null)                    
                    _movimentacaoValoresGerenciador.CodigoClasseAcaoPreferencial = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                else
                    _movimentacaoValoresGerenciador.CodigoClasseAcaoPreferencial = 0;
            }
            catch (TamanhoInvalidoExcecao ex)
            {                
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao ex)
            {                
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception ex)
            {                
                ProvedorErro.SetError(combo, ex.Message);
                _possuiErros = true;
            }
        }

        /// <summary>
        /// Convert.ToInt64 parses the text. Non-numeric text throws an exception that is not a
        /// ValorInvalidoExcecao, so it lands in the last catch and shows its raw message.
        /// </summary>
        private void txbQuantidadeFisicaSaldoInicial_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxNumerico)sender, string.Empty);            
            try
            {
                _movimentacaoValoresGerenciador.QuantidadeFisicaSaldoInicial = Convert.ToInt64(((TextBoxNumerico)sender).Text);
                // The final quantity is recomputed by the manager on every exit from the box, even
                // while a row is being loaded.
                txbQuantidadeFisicaSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarSaldoFinalQuantidade().ToString();

                // Average prices are recomputed only for typed edits. While a grid row is loading,
                // the stored average prices shown by ConfigurarApresentacao are kept.
                if (!_selecionandoLinha)
                {
                    txbPrecoMedioSaldoInicial.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioSaldoInicial();
                    txbPrecoMedioSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioSaldoFinal();
                }
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxNumerico)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxNumerico)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Acquisition quantity: stores the value, refreshes the final quantity, then the
        /// acquisition and final average prices unless a row is loading.
        /// </summary>
        private void txbQuantidadeFisicaAquisicao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxNumerico)sender, string.Empty);            
            try
            {
                _movimentacaoValoresGerenciador.QuantidadeFisicaAquisicao = Convert.ToInt64(((TextBoxNumerico)sender).Text);
                txbQuantidadeFisicaSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarSaldoFinalQuantidade().ToString();

                if (!_selecionandoLinha)
                {               
                    txbPrecoMedioAquisicao.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioAquisicao();
                    txbPrecoMedioSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioSaldoFinal();
                }
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxNumerico)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxNumerico)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Disposal quantity, handled like acquisition. Negative input is refused at the control
        /// level, set in Load.
        /// </summary>
        private void txbQuantidadeFisicaAlienacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxNumerico)sender, string.Empty);            
            try
            {                
                _movimentacaoValoresGerenciador.QuantidadeFisicaAlienacao = Convert.ToInt64(((TextBoxNumerico)sender).Text);
                txbQuantidadeFisicaSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarSaldoFinalQuantidade().ToString();

                if (!_selecionandoLinha)
                {
                    txbPrecoMedioAlienacao.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioAlienacao();
                    txbPrecoMedioSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioSaldoFinal();
                }
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxNumerico)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxNumerico)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Cancellation quantity, handled like the others: final quantity always, cancellation and
        /// final average prices only for typed edits.
        /// </summary>
        private void txbQuantidadeFisicaCancelamento_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxNumerico)sender, string.Empty);            
            try
            {
                _movimentacaoValoresGerenciador.QuantidadeFisicaCancelamento = Convert.ToInt64(((TextBoxNumerico)sender).Text);
                txbQuantidadeFisicaSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarSaldoFinalQuantidade().ToString();

                if (!_selecionandoLinha)
                {
                    txbPrecoMedioCancelamento.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioCancelamento();
                    txbPrecoMedioSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioSaldoFinal();
                }
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxNumerico)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxNumerico)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// The designer makes this box disabled and read-only, and its text normally comes from
        /// RetornarSaldoFinalQuantidade. This handler only stores whatever the box holds and
        /// recomputes nothing.
        /// </summary>
        private void txbQuantidadeFisicaSaldoFinal_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxNumerico)sender, string.Empty);            
            try
            {
                _movimentacaoValoresGerenciador.QuantidadeFisicaSaldoFinal = Convert.ToInt64(((TextBoxNumerico)sender).Text);
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxNumerico)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxNumerico)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Totals use Convert.ToDecimal, which follows the current culture, so the designer default
        /// "0,00" reads as zero only where the comma is the decimal separator.
        /// </summary>
        private void txbValorTotalSaldInicial_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxValor)sender, string.Empty);            
            try
            {
                _movimentacaoValoresGerenciador.ValorTotalSaldoInicial = Convert.ToDecimal(((TextBoxValor)sender).Text);
                // The final total is recomputed by the manager and written back with
                // decimal.ToString, so its format follows the current culture.
                txbValorTotalSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarSaldoFinalValor().ToString();

                if (!_selecionandoLinha)
                {
                    txbPrecoMedioSaldoInicial.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioSaldoInicial();
                    txbPrecoMedioSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioSaldoFinal();
                }
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor) sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Acquisition total: stores the value and refreshes the final total, then the acquisition
        /// and final average prices unless a row is loading.
        /// </summary>
        private void txbValorTotalAquisicao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxValor)sender, string.Empty);            
            try
            {
                _movimentacaoValoresGerenciador.ValorTotalAquisicao = Convert.ToDecimal(((TextBoxValor)sender).Text);
                txbValorTotalSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarSaldoFinalValor().ToString();

                if (!_selecionandoLinha)
                {
                    txbPrecoMedioAquisicao.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioAquisicao();
                    txbPrecoMedioSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioSaldoFinal();
                }
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Disposal total, handled like acquisition, with the disposal average price refreshed.
        /// </summary>
        private void txbValorTotalAlienacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxValor)sender, string.Empty);            
            try
            {
                _movimentacaoValoresGerenciador.ValorTotalAlienacao = Convert.ToDecimal(((TextBoxValor)sender).Text);
                txbValorTotalSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarSaldoFinalValor().ToString();

                if (!_selecionandoLinha)
                {
                    txbPrecoMedioAlienacao.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioAlienacao();
                    txbPrecoMedioSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioSaldoFinal();
                }
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Cancellation total, handled like acquisition, with the cancellation average price
        /// refreshed.
        /// </summary>
        private void txbValorTotalCancelamento_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxValor)sender, string.Empty);            
            try
            {
                _movimentacaoValoresGerenciador.ValorTotalCancelamento = Convert.ToDecimal(((TextBoxValor)sender).Text);
                txbValorTotalSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarSaldoFinalValor().ToString();

                if (!_selecionandoLinha)
                {
                    txbPrecoMedioCancelamento.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioCancelamento();
                    txbPrecoMedioSaldoFinal.Text = _movimentacaoValoresGerenciador.RetornarPrecoMedioSaldoFinal();
                }
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Like its quantity counterpart, the final-total box is disabled and read-only in the
        /// designer. This only copies its text into the manager.
        /// </summary>
        private void txbValorTotalSaldoFinal_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxValor)sender, string.Empty);            
            try
            {
                _movimentacaoValoresGerenciador.ValorTotalSaldoFinal = Convert.ToDecimal(((TextBoxValor)sender).Text);
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// The designer disables the five average-price boxes. Their text is normally set from the
        /// manager's RetornarPrecoMedio methods, and these handlers only store it back as decimals.
        /// </summary>
        private void txbPrecoMedioSaldoInicial_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxValor)sender, string.Empty);            
            try
            {
                _movimentacaoValoresGerenciador.ValorPrecoMedioSaldoInicial = Convert.ToDecimal(((TextBoxValor)sender).Text);
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Stores the acquisition average price; no other field depends on it here.
        /// </summary>
        private void txbPrecoMedioAquisicao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxValor)sender, string.Empty);            
            try
            {
                _movimentacaoValoresGerenciador.ValorPrecoMedioAquisicao = Convert.ToDecimal(((TextBoxValor)sender).Text);
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Stores the disposal average price; no other field depends on it here.
        /// </summary>
        private void txbPrecoMedioAlienacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxValor)sender, string.Empty);            
            try
            {
                _movimentacaoValoresGerenciador.ValorPrecoMedioAlienacao = Convert.ToDecimal(((TextBoxValor)sender).Text);
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Stores the cancellation average price; no other field depends on it here.
        /// </summary>
        private void txbPrecoMedioCancelamento_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxValor)sender, string.Empty);            
            try
            {
                _movimentacaoValoresGerenciador.ValorPrecoMedioCancelamento = Convert.ToDecimal(((TextBoxValor)sender).Text);
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Stores the final average price; no other field depends on it here.
        /// </summary>
        private void txbPrecoMedioSaldoFinal_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((TextBoxValor)sender, string.Empty);            
            try
            {
                _movimentacaoValoresGerenciador.ValorPrecoMedioSaldoFinal = Convert.ToDecimal(((TextBoxValor)sender).Text);
            }
            catch(ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((TextBoxValor)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Ignores reselection of the current row, so pending edits are not wiped. For a new row it
        /// clears the fields, loads the row with _selecionandoLinha raised, then reapplies the
        /// delivered-document restriction that ConfigurarApresentacao may have undone.
        /// </summary>
        private void gdvMovimentacaoValores_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (_linhaSelecionada != e.Row.Index)
            {
                Limpar();
                _selecionandoLinha = true;
                // AtribuirSelecaoGrid overwrites this value right away with the grid's
                // LinhaSelecionada.
                _linhaSelecionada = e.Row.Index;
                AtribuirSelecaoGrid();
                _selecionandoLinha = false;
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
        }

        /// <summary>
        /// Runs the blank checks on the exercise and security combos, adds the current entry
        /// through the manager and reloads the list. It then reselects the row the manager reports.
        /// The combo checks only mark errors and do not stop the add.
        /// </summary>
        private void gdvMovimentacaoValores_BotaoSalvarClick(object sender, EventArgs e)
        {
            cmbExercicioSocial_Leave(cmbExercicioSocial, null);
            cmbValorMobiliario_Leave(cmbValorMobiliario, null);

            // The bool result is not read, so the list is reloaded whether the add succeeded or
            // not.
            AdicionarLista();
            CarregarLista();

            // Takes the row index from the manager after the reload. A result of -1 leaves the
            // grid selection alone, and the manager is pointed at that same index either way.
            _linhaSelecionada = _movimentacaoValoresGerenciador.RetornarIndice();
            _movimentacaoValoresGerenciador.AtribuirIndiceLista(_linhaSelecionada);
            if(_linhaSelecionada != -1)
            {
                grdMovimentacaoValores.SelecionarItem(_linhaSelecionada);
            }
        }

        private void gdvMovimentacaoValores_BotaoIncluirClick(object sender, EventArgs e)
        {
            // Form and manager both stop pointing at a row, because Limpar also sets the manager's
            // index to -1, and every field goes back to its empty default.
            _linhaSelecionada = -1;
            Limpar();
        }

        private void gdvMovimentacaoValores_BotaoExcluirClick(object sender, EventArgs e)
        {
            Excluir();
        }
        #endregion
        
        #region Metodos

        /// <summary>
        /// Any exception from the manager is shown as an information dialog with its message
        /// translated as a literal key, and false is returned.
        /// </summary>
        private bool AdicionarLista()
        {
            try
            {
                _movimentacaoValoresGerenciador.AdicionarLista();
                return true;
            }
            catch (Exception e)
            {                
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(e.Message).DescricaoLiteral);                
                return false;
            }
        }

        /// <summary>
        /// Subscribes the handlers after InitializeComponent. Because they exist before Load, the
        /// combo selections made while loading also run the SelectedIndexChanged handlers and push
        /// values into the manager.
        /// </summary>
        private void AtribuirEventos()
        {
            Load += FormularioMovimentacaoValoresMobiliariosMantidosTesouraria_Load;
            Shown += FormularioMovimentacaoValoresMobiliariosMantidosTesouraria_Shown;
            txbDescricaoValoresMobiliarios.Leave += txbDescricaoValoresMobiliarios_Leave;
            btnSalvar.Click += btnSalvar_Click;                        
            
            cmbExercicioSocial.SelectedIndexChanged += cmbExercicioSocial_SelectedIndexChanged;            
            cmbValorMobiliario.SelectedIndexChanged += cmbValorMobiliario_SelectedIndexChanged;
            cmbEspecieAcao.SelectedIndexChanged += cmbEspecieAcao_SelectedIndexChanged;
            // The preferred-class combo's selection handler is the method spelled cbo, not cmb.
            cmbClasseAcaoPreferencial.SelectedIndexChanged += cboClasseAcaoPreferencial_SelectedIndexChanged;

            txbQuantidadeFisicaSaldoInicial.Leave += txbQuantidadeFisicaSaldoInicial_Leave;
            txbQuantidadeFisicaAquisicao.Leave += txbQuantidadeFisicaAquisicao_Leave;
            txbQuantidadeFisicaAlienacao.Leave += txbQuantidadeFisicaAlienacao_Leave;
            txbQuantidadeFisicaCancelamento.Leave += txbQuantidadeFisicaCancelamento_Leave;
            txbQuantidadeFisicaSaldoFinal.Leave += txbQuantidadeFisicaSaldoFinal_Leave;

            txbValorTotalSaldInicial.Leave += txbValorTotalSaldInicial_Leave;
            txbValorTotalAquisicao.Leave += txbValorTotalAquisicao_Leave;
            txbValorTotalAlienacao.Leave += txbValorTotalAlienacao_Leave;
            txbValorTotalCancelamento.Leave += txbValorTotalCancelamento_Leave;
            txbValorTotalSaldoFinal.Leave += txbValorTotalSaldoFinal_Leave;

            txbPrecoMedioSaldoInicial.Leave += txbPrecoMedioSaldoInicial_Leave;
            txbPrecoMedioAquisicao.Leave += txbPrecoMedioAquisicao_Leave;
            txbPrecoMedioAlienacao.Leave += txbPrecoMedioAlienacao_Leave;
            txbPrecoMedioCancelamento.Leave += txbPrecoMedioCancelamento_Leave;
            txbPrecoMedioSaldoFinal.Leave += txbPrecoMedioSaldoFinal_Leave;

            // The grid control's own add, save, delete and row-selected events drive row editing,
            // separate from the form's main save button.
            grdMovimentacaoValores.BotaoExcluirClick += gdvMovimentacaoValores_BotaoExcluirClick;
            grdMovimentacaoValores.BotaoIncluirClick += gdvMovimentacaoValores_BotaoIncluirClick;
            grdMovimentacaoValores.BotaoSalvarClick += gdvMovimentacaoValores_BotaoSalvarClick;
            grdMovimentacaoValores.DataGridRowSelected += gdvMovimentacaoValores_DataGridRowSelected;
        }

        /// <summary>
        /// Shows the grid's selected row in the fields. A negative grid index is treated as row 0,
        /// so _listaTemporarioEspelho must hold at least one mirror when this runs.
        /// </summary>
        private void AtribuirSelecaoGrid()
        {
            _linhaSelecionada = grdMovimentacaoValores.LinhaSelecionada;
            if (_linhaSelecionada < 0)
                _linhaSelecionada = 0;
            _movimentacaoValoresGerenciador.AtribuirIndiceLista(_linhaSelecionada);
            ConfigurarApresentacao(_listaTemporarioEspelho[_linhaSelecionada]);
        }

        /// <summary>
        /// Builds the exercise list with a blank option (code 0, empty text) first. Exercise number
        /// 1 is listed only when DataUltimaInformacaoContabilGerenciador reports a start date other
        /// than MinValue, and its text is that helper's end date. Every other exercise shows its
        /// own DataFimExercicioSocial, all in dd/MM/yyyy format.
        /// </summary>
        private void CarregarComboExercicioSocial()
        {
            cmbExercicioSocial.Items.Clear();

            List<DetalheDominio> dominios = new List<DetalheDominio>();

            DetalheDominio dominioInvalido = new DetalheDominio();
            dominioInvalido.DescricaoOpcaoDominio = string.Empty;
            dominioInvalido.Dominio.CodigoOpcao = 0;
            dominios.Add(dominioInvalido);

            foreach (var exercicioSocial in _movimentacaoValoresGerenciador.ListarExercicioSocial())
            {                
                // Example: for exercise 1 with no start date found, no option is added, so the
                // manager's exercise 1 would fall back to the blank option in SelecionarItemCombo.
                if (exercicioSocial.NumeroSequencialExercicioSocial == 1)
                {
                    DataUltimaInformacaoContabilGerenciador dataUltimaInformacaoContabilGerenciador = new DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento), exercicioSocial.NumeroSequencialExercicioSocial);
                    if(dataUltimaInformacaoContabilGerenciador.RetornarDataInicio() != DateTime.MinValue)
                    {
                        dominioInvalido = new DetalheDominio();
                        dominioInvalido.DescricaoOpcaoDominio = dataUltimaInformacaoContabilGerenciador.RetornarDataFim().ToString("dd/MM/yyyy");
                        dominioInvalido.Dominio.CodigoOpcao = 1;
                        dominios.Add(dominioInvalido);
                    }
                }
                else
                {
                    dominioInvalido = new DetalheDominio();
                    dominioInvalido.DescricaoOpcaoDominio = exercicioSocial.DataFimExercicioSocial.ToString("dd/MM/yyyy");
                    dominioInvalido.Dominio.CodigoOpcao = exercicioSocial.NumeroSequencialExercicioSocial;
                    dominios.Add(dominioInvalido);
                }
            }         
            
            // Bound through DataSource, so SelecionarItemCombo reads the bound items through
            // combo.Items.
            cmbExercicioSocial.DataSource = dominios;
            cmbExercicioSocial.DisplayMember = "DescricaoOpcaoDominio";
            cmbExercicioSocial.Enabled = true;

            // Restores the manager's current exercise. A number below 1 selects the blank option.
            int idExercicioSocial = _movimentacaoValoresGerenciador.ExercicioSocial.NumeroSequencialExercicioSocial;
            SelecionarItemCombo(cmbExercicioSocial, idExercicioSocial);
        }

        /// <summary>
        /// Refills the preferred-class combo on every call through Items, with a blank first
        /// option. It reselects the manager's current code, and disables the combo when the manager
        /// returns no classes (only the blank option remains).
        /// </summary>
        private void CarregarComboClasseAcaoPreferencial()
        {                        
            cmbClasseAcaoPreferencial.Items.Clear();

            var dominios = new List<DetalheDominio>();
            dominios.Add(new DetalheDominio());
            dominios.AddRange(_movimentacaoValoresGerenciador.ListarClasseAcaoPreferencial());
            cmbClasseAcaoPreferencial.Items.AddRange(dominios.ToArray());            

            int codigoOpcao = _movimentacaoValoresGerenciador.CodigoClasseAcaoPreferencial;
            SelecionarItemCombo(cmbClasseAcaoPreferencial, codigoOpcao);

            cmbClasseAcaoPreferencial.DisplayMember = "DescricaoOpcaoDominio";                                                
            // A count of 1 means only the blank option is present.
            if(dominios.Count == 1)
            {
                cmbClasseAcaoPreferencial.Enabled = false;
            }
            else
            {
                cmbClasseAcaoPreferencial.Enabled = true;
            }
        }

        /// <summary>
        /// Uses the cached species list. The manager is asked only on the first call, so later
        /// changes in its species list are not picked up.
        /// </summary>
        private void CarregarComboEspecieAcao()
        {            
            if(_detalhesDominiosEspecieAcao.Count == 0)
            {
                _detalhesDominiosEspecieAcao.Add(new DetalheDominio());
                _detalhesDominiosEspecieAcao.AddRange(_movimentacaoValoresGerenciador.ListarEspecieAcao());
            }

            cmbEspecieAcao.DataSource = _detalhesDominiosEspecieAcao;
            cmbEspecieAcao.DisplayMember = "DescricaoOpcaoDominio";

            int codigoOpcao = _movimentacaoValoresGerenciador.CodigoEspecieAcao;
            SelecionarItemCombo(cmbEspecieAcao, codigoOpcao);

            // Disabled when the cache holds only the blank option, meaning the manager returned no
            // species.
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
        /// Rebuilds the security-type combo with a blank option first and reselects the manager's
        /// current code. A code below 1 or a missing code selects the blank option.
        /// </summary>
        private void CarregarComboValorMobiliario()
        {            
            cmbValorMobiliario.Items.Clear();
            
            var dominios = new List<DetalheDominio>();
            dominios.Add(new DetalheDominio());
            dominios.AddRange(_movimentacaoValoresGerenciador.ListarValorMobiliario());
            cmbValorMobiliario.Items.AddRange(dominios.ToArray());

            int codigoOpcao = _movimentacaoValoresGerenciador.CodigoValorMobiliario;
            SelecionarItemCombo(cmbValorMobiliario, codigoOpcao);

            cmbValorMobiliario.DisplayMember = "DescricaoOpcaoDominio";            
        }

        /// <summary>
        /// Creates a new BindingList each time, wrapping each manager item in a mirror that also
        /// gets the document number, and rebinds the grid. Older references to the list are not
        /// updated.
        /// </summary>
        private void CarregarLista()
        {
            _listaTemporarioEspelho = new BindingList<FormularioMovimentacaoValoresMobiliariosMantidosTesourariaEspelho>();
            foreach (var item in _movimentacaoValoresGerenciador.ListarMovimentacaoValoresMobiliarios())
                _listaTemporarioEspelho.Add(new FormularioMovimentacaoValoresMobiliariosMantidosTesourariaEspelho(_documento.NumeroSequencialDocumento, item));
            grdMovimentacaoValores.DataGridDataSource = _listaTemporarioEspelho;            
        }

        /// <summary>
        /// Binds the list, maps mirror property names to header texts built from the translated
        /// labels, and hides the identifier and code columns. Example: with labels reading
        /// "Quantidade" and "Aquisição", QuantidadeFisicaAquisicao is headed
        /// "Quantidade-Aquisição".
        /// </summary>
        private void CarregarGrid()
        {
            grdMovimentacaoValores.EstaCarregando = true;
            grdMovimentacaoValores.DataGridDataSource = _listaTemporarioEspelho;

            Dictionary<string, string> nomeColuna = new Dictionary<string, string>();
            nomeColuna.Add("DataExercicioSocial", lblExercicioSocial.Text);
            nomeColuna.Add("DescricaoValorMobiliario", lblValorMobiliario.Text);
            nomeColuna.Add("DescricaoEspecieAcao", lblEspecieAcao.Text);
            nomeColuna.Add("DescricaoClasseAcaoPreferencial", lblClasseAcaoPreferencial.Text);
            nomeColuna.Add("DescricaoValoresMobiliarios", lblDescricaoValoresMobiliarios.Text);
            nomeColuna.Add("QuantidadeFisicaSaldoInicial", lblQuantidade.Text + @"-" + lblSaldoInicial.Text);
            nomeColuna.Add("QuantidadeFisicaAquisicao", lblQuantidade.Text + @"-" + lblAquisicao.Text);
            nomeColuna.Add("QuantidadeFisicaAlienacao", lblQuantidade.Text + @"-" + lblAlienacao.Text);
            nomeColuna.Add("QuantidadeFisicaCancelamento", lblQuantidade.Text + @"-" + lblCancelamento.Text);
            nomeColuna.Add("QuantidadeFisicaSaldoFinal", lblQuantidade.Text + @"-" + lblSaldoFinal.Text);
            nomeColuna.Add("ValorTotalSaldoInicial", lblPreco.Text + @"-" + lblSaldoInicial.Text);
            nomeColuna.Add("ValorTotalAquisicao", lblPreco.Text + @"-" + lblAquisicao.Text);
            nomeColuna.Add("ValorTotalAlienacao", lblPreco.Text + @"-" + lblAlienacao.Text);
            nomeColuna.Add("ValorTotalCancelamento", lblPreco.Text + @"-" + lblCancelamento.Text);
            nomeColuna.Add("ValorTotalSaldoFinal", lblPreco.Text + @"-" + lblSaldoFinal.Text);
            nomeColuna.Add("ValorPrecoMedioSaldoInicial", label2.Text + @"-" + lblSaldoInicial.Text);
            nomeColuna.Add("ValorPrecoMedioAquisicao", label2.Text + @"-" + lblAquisicao.Text);
            nomeColuna.Add("ValorPrecoMedioAlienacao", label2.Text + @"-" + lblAlienacao.Text);
            nomeColuna.Add("ValorPrecoMedioCancelamento", label2.Text + @"-" + lblCancelamento.Text);
            nomeColuna.Add("ValorPrecoMedioSaldoFinal", label2.Text + @"-" + lblSaldoFinal.Text);

            Dictionary<string, bool> propriedadesVisiveis = new Dictionary<string, bool>();
            // Keys are property names of the mirror type. A key that does not match a property
            // name hides nothing.
            propriedadesVisiveis.Add("NumeroIdentificacaoValorMobiliarioMantidoTerouraria", false);
            propriedadesVisiveis.Add("FormularioReferencia", false);
            propriedadesVisiveis.Add("ExercicioSocial", false);
            propriedadesVisiveis.Add("CodigoEspecieAcao", false);
            propriedadesVisiveis.Add("CodigoValorMobiliario", false);
            propriedadesVisiveis.Add("CodigoClasseAcaoPreferencial", false);
            
            // Alignment is set by column position, 5 through 25. The bound mirror must yield at
            // least 26 columns, and reordering its properties shifts which columns are
            // right-aligned.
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

            grdMovimentacaoValores.DataGridView.Columns[20].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[21].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[22].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[23].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[24].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMovimentacaoValores.DataGridView.Columns[25].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Visibility and names are applied after alignment, by property name rather than by
            // position.
            grdMovimentacaoValores.AjustarVisibilidadeColunas(propriedadesVisiveis);
            grdMovimentacaoValores.NomearColunas(nomeColuna);            
        }

        /// <summary>
        /// Copies a mirror into the fields and selects its combos. Those selections run the
        /// SelectedIndexChanged handlers, which update the manager. The numbers are written with
        /// ToString, so their format follows the current culture.
        /// </summary>
        private void ConfigurarApresentacao(FormularioMovimentacaoValoresMobiliariosMantidosTesourariaEspelho formularioEspelho)
        {
            txbDescricaoValoresMobiliarios.Text = formularioEspelho.DescricaoValoresMobiliarios;
            txbQuantidadeFisicaSaldoInicial.Text = formularioEspelho.QuantidadeFisicaSaldoInicial.ToString();
            txbQuantidadeFisicaAquisicao.Text = formularioEspelho.QuantidadeFisicaAquisicao.ToString();
            txbQuantidadeFisicaAlienacao.Text = formularioEspelho.QuantidadeFisicaAlienacao.ToString();
            txbQuantidadeFisicaCancelamento.Text = formularioEspelho.QuantidadeFisicaCancelamento.ToString();
            txbQuantidadeFisicaSaldoFinal.Text = formularioEspelho.QuantidadeFisicaSaldoFinal.ToString();
            txbValorTotalSaldInicial.Text = formularioEspelho.ValorTotalSaldoInicial.ToString();
            txbValorTotalAquisicao.Text = formularioEspelho.ValorTotalAquisicao.ToString();
            txbValorTotalAlienacao.Text = formularioEspelho.ValorTotalAlienacao.ToString();
            txbValorTotalCancelamento.Text = formularioEspelho.ValorTotalCancelamento.ToString();
            txbValorTotalSaldoFinal.Text = formularioEspelho.ValorTotalSaldoFinal.ToString();
            txbPrecoMedioSaldoInicial.Text = formularioEspelho.ValorPrecoMedioSaldoInicial.ToString();
            txbPrecoMedioAquisicao.Text = formularioEspelho.ValorPrecoMedioAquisicao.ToString();
            txbPrecoMedioAlienacao.Text = formularioEspelho.ValorPrecoMedioAlienacao.ToString();
            txbPrecoMedioCancelamento.Text = formularioEspelho.ValorPrecoMedioCancelamento.ToString();
            txbPrecoMedioSaldoFinal.Text = formularioEspelho.ValorPrecoMedioSaldoFinal.ToString();

            // Selecting the security type may already enable or disable dependents through its
            // handler. The explicit Enabled settings that follow decide the final state.
            SelecionarItemCombo(cmbExercicioSocial, formularioEspelho.ExercicioSocial.NumeroSequencialExercicioSocial);
            SelecionarItemCombo(cmbValorMobiliario, formularioEspelho.CodigoValorMobiliario);

            // Code 1 gets the same treatment as the text "Ações" in HabilitarComboEspecieAcao:
            // species combo on, description box off.
            if(formularioEspelho.CodigoValorMobiliario == 1)
            {
                cmbEspecieAcao.Enabled = true;
                txbDescricaoValoresMobiliarios.Enabled = false;
            }
            else
            {
                cmbEspecieAcao.Enabled = false;
                txbDescricaoValoresMobiliarios.Enabled = true;
            }

            // Species code 2 enables the preferred-class combo, like the text "Preferencial" does
            // in HabilitarComboClasseAcaoPreferencial.
            if(formularioEspelho.CodigoEspecieAcao == 2)
            {
                cmbClasseAcaoPreferencial.Enabled = true;
            }
            else
            {
                cmbClasseAcaoPreferencial.Enabled = false;
            }

            // For an int, CompareTo returns 1 only when the code is above 0. So the species combo
            // is loaded and selected only for a positive code; 0 leaves it as it was.
            if(formularioEspelho.CodigoEspecieAcao.CompareTo(0).Equals(1))
            {
                CarregarComboEspecieAcao();
                SelecionarItemCombo(cmbEspecieAcao, formularioEspelho.CodigoEspecieAcao);
            }

            // Likewise, the class combo is refilled and selected only when the row has a positive
            // class code.
            if(formularioEspelho.CodigoClasseAcaoPreferencial.CompareTo(0).Equals(1))
            {
                CarregarComboClasseAcaoPreferencial();                
                SelecionarItemCombo(cmbClasseAcaoPreferencial, formularioEspelho.CodigoClasseAcaoPreferencial);
            }
        }

        private void ConfigurarCarregamentoInicial()
        {           
            // True when the list has at least one row. An empty list leaves the manager index and
            // the fields untouched.
            if (_listaTemporarioEspelho.Count.CompareTo(0).Equals(1))
            {
                _movimentacaoValoresGerenciador.AtribuirIndiceLista(0);
                ConfigurarApresentacao(_listaTemporarioEspelho[0]);
            }                          
        }

        /// <summary>
        /// Loads only the two combos that do not depend on other selections.
        /// </summary>
        private void ConfigurarControles()
        {
            CarregarComboExercicioSocial();
            CarregarComboValorMobiliario();            
        }

        /// <summary>
        /// Gathers the labels, group boxes and save button, then replaces their texts with titles
        /// listed for this document type, literal version, group-field version and configured
        /// language.
        /// </summary>
        private void DefinirNomeControles()
        {           
            var controles = new List<Control>();
            controles.Add(lblExercicioSocial);
            controles.Add(grpValorMobiliario);
            controles.Add(lblValorMobiliario);
            controles.Add(lblEspecieAcao);
            controles.Add(lblClasseAcaoPreferencial);
            controles.Add(lblDescricaoValoresMobiliarios);
            controles.Add(grpMovimentacao);
            controles.Add(lblQuantidade);
            controles.Add(lblPreco);
            controles.Add(label2);
            controles.Add(lblSaldoInicial);
            controles.Add(lblAquisicao);
            controles.Add(lblAlienacao);
            controles.Add(lblCancelamento);
            controles.Add(lblSaldoFinal);
            controles.Add(btnSalvar);

            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            IList<TituloGrupoQuadroCampo> titulosGrupoQuadroCampo = grupoQuadroCampoGerenciador.ListarResources(_documento.CodigoTipoDocumento, (int) _documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            foreach (var controle in controles)
            {
                // AtualizarLiteral picks each control's text from the titles fetched once above,
                // rather than querying per control.
                AtualizarLiteral(controle, true, titulosGrupoQuadroCampo, _documento.CodigoTipoDocumento);
            }         
        }

        /// <summary>
        /// Compares case-insensitively through ToLowerInvariant, so "PREFERENCIAL" and
        /// "preferencial" both enable the combo. Empty or any other text disables it and resets the
        /// class code in the manager to 0.
        /// </summary>
        private void HabilitarComboClasseAcaoPreferencial(string descricaoValorMobiliario)
        {
            if (!string.IsNullOrEmpty(descricaoValorMobiliario) && "Preferencial".ToLowerInvariant().Equals(descricaoValorMobiliario.ToLowerInvariant()))
            {
                CarregarComboClasseAcaoPreferencial();
                cmbClasseAcaoPreferencial.Enabled = true;
            }
            else
            {                
                cmbClasseAcaoPreferencial.Enabled = false;
                _movimentacaoValoresGerenciador.CodigoClasseAcaoPreferencial = 0;
            }
        }

        /// <summary>
        /// Enables the species combo only for "Ações", in any letter case. Otherwise both dependent
        /// combos are disabled and both codes in the manager reset to 0. The class combo then
        /// follows the species now selected, or is disabled.
        /// </summary>
        private void HabilitarComboEspecieAcao(string descricaoValorMobiliario)
        {
            if (!string.IsNullOrEmpty(descricaoValorMobiliario) && "Ações".ToLowerInvariant().Equals(descricaoValorMobiliario.ToLowerInvariant()))
            {
                CarregarComboEspecieAcao();
                cmbEspecieAcao.Enabled = true;                
            }
            else
            {                
                cmbEspecieAcao.Enabled = false;                
                cmbClasseAcaoPreferencial.Enabled = false;
                _movimentacaoValoresGerenciador.CodigoEspecieAcao = 0;
                _movimentacaoValoresGerenciador.CodigoClasseAcaoPreferencial = 0;
            }

            // Right after loading, the species combo usually shows its blank option, whose empty
            // text disables the class combo.
            if (cmbEspecieAcao.Enabled)
                HabilitarComboClasseAcaoPreferencial(((DetalheDominio) cmbEspecieAcao.SelectedItem).DescricaoOpcaoDominio);
            else
                HabilitarComboClasseAcaoPreferencial(string.Empty);
        }

        /// <summary>
        /// The reverse of the species rule: the description box is enabled for any non-empty text
        /// other than "Ações". For "Ações" or empty text, the box and the manager's description are
        /// both cleared, so at most one of the species combo and the description box is enabled.
        /// </summary>
        private void HabiliarDescricaoValoresMobiliarios(string descricaoValorMobiliario)
        {
            if (!string.IsNullOrEmpty(descricaoValorMobiliario) && !"Ações".ToLowerInvariant().Equals(descricaoValorMobiliario.ToLowerInvariant()))
            {
                txbDescricaoValoresMobiliarios.Enabled = true;
            }
            else
            {
                txbDescricaoValoresMobiliarios.Text = string.Empty;
                txbDescricaoValoresMobiliarios.Enabled = false;
                _movimentacaoValoresGerenciador.DescricaoValorMobiliario = string.Empty;
            }
        }

        /// <summary>
        /// Requires MdiParent to be a FormularioMdi with a selected document. The manager is built
        /// for that document's number, and the document's literal version, group-field version and
        /// delivery protocol are refreshed through DocumentoGerenciador.
        /// </summary>
        private void PopularObjetos()
        {
            // The manager is built before _documento is assigned, so it reads the number straight
            // from the parent.
            _movimentacaoValoresGerenciador = new MovimentacaoValoresMobiliariosMantidosTesourariaGerenciador(((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento);                 
            _documento = ((FormularioMdi)MdiParent).DocumentoSelecionado;

            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
        }

        private void SelecionarExercicioCombo(int idExercicioSocial, List<ExercicioSocial> dominios)
        {   
            if (idExercicioSocial < 1)
            {
                cmbExercicioSocial.SelectedIndex = 0;                
            }
            else
            {
                for (int i = 0; i < cmbExercicioSocial.Items.Count; i++)
                {
                    if (idExercicioSocial.Equals(((ExercicioSocial)cmbExercicioSocial.Items[i]).NumeroSequencialExercicioSocial))
                        cmbExercicioSocial.SelectedIndex = i;
                }
            }            
        }

        /// <summary>
        /// Picks the item whose CodigoOpcao equals the code. A code below 1 or a code not found
        /// selects index 0, which is the blank option in every combo on this form. Example: code 5
        /// with no matching option selects the blank row.
        /// </summary>
        private void SelecionarItemCombo(ComboBoxPadrao combo, int codigoOpcao)
        {            
            var dominios = new List<DetalheDominio>();
            // Every item is cast to DetalheDominio before the try, so an item of another type
            // throws to the caller rather than reaching the catch.
            for (int i = 0; i < combo.Items.Count; i++)
                dominios.Add((DetalheDominio)combo.Items[i]);

            try
            {                
                if (codigoOpcao < 1)
                {
                    combo.SelectedIndex = 0;
                }
                else
                {
                    var selecionado = dominios.Find(d => d.Dominio.CodigoOpcao == codigoOpcao);

                    if (selecionado == null)
                        combo.SelectedIndex = 0;                        
                    else
                        combo.SelectedItem = selecionado;
                }
            }
            catch (Exception)
            {
                // If setting the selection fails, index 0 is used when the combo has items, and -1
                // (no selection) when it is empty.
                if (combo.Items.Count.CompareTo(0).Equals(1))
                    combo.SelectedIndex = 0;
                else
                    combo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Flags a combo whose displayed text is empty as CAMPO_OBRIGATORIO. Because the blank
        /// first option has empty text, choosing it counts as missing. Nothing is checked while
        /// CarregamentoInicial is true.
        /// </summary>
        private void VerificarCombo(object sender)
        {
            if (_movimentacaoValoresGerenciador.CarregamentoInicial)
                return;

            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);            

            try
            {
                if (string.IsNullOrEmpty(combo.Text))
                {                    
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            catch (TamanhoInvalidoExcecao ex)
            {                
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao ex)
            {                
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception ex)
            {                
                ProvedorErro.SetError(combo, ex.Message);
                _possuiErros = true;
            }
        }

        /// <summary>
        /// Persists through the manager. btnSalvar_Click calls it and reloads the list afterwards.
        /// </summary>
        public void Salvar()
        {
            _movimentacaoValoresGerenciador.Salvar();
        }

        /// <summary>
        /// Deletes the manager entry at _linhaSelecionada and reloads. The grid's selection after
        /// the reload becomes the new current row in both form and manager, and an emptied list
        /// also clears the fields.
        /// </summary>
        public void Excluir()
        {
            _movimentacaoValoresGerenciador.Excluir(_linhaSelecionada);
            CarregarLista();

            _linhaSelecionada = grdMovimentacaoValores.LinhaSelecionada;            
            _movimentacaoValoresGerenciador.AtribuirIndiceLista(_linhaSelecionada);

            if (_listaTemporarioEspelho.Count.Equals(0))
                Limpar();
        }

        /// <summary>
        /// Resets every field to its default and every combo to its blank option, then points the
        /// manager at no row first so the handler calls below update that no-row state.
        /// </summary>
        public void Limpar()
        {
           _movimentacaoValoresGerenciador.AtribuirIndiceLista(-1);

            // Empties the class combo's items, so selecting index 0 in SelecionarItemCombo throws
            // and its catch leaves the combo at -1.
            cmbClasseAcaoPreferencial.Items.Clear();
            
            txbQuantidadeFisicaSaldoInicial.Text = "0";
            txbQuantidadeFisicaAquisicao.Text = "0";
            txbQuantidadeFisicaAlienacao.Text = "0";
            txbQuantidadeFisicaCancelamento.Text = "0";
            txbQuantidadeFisicaSaldoFinal.Text = "0";

            txbValorTotalSaldInicial.Text = "0,00";
            txbValorTotalAquisicao.Text = "0,00";
            txbValorTotalAlienacao.Text = "0,00";
            txbValorTotalCancelamento.Text = "0,00";
            txbValorTotalSaldoFinal.Text = "0,00";

            txbPrecoMedioSaldoInicial.Text = "0,00";
            txbPrecoMedioAquisicao.Text = "0,00";
            txbPrecoMedioAlienacao.Text = "0,00";
            txbPrecoMedioCancelamento.Text = "0,00";
            txbPrecoMedioSaldoFinal.Text = "0,00";

            txbDescricaoValoresMobiliarios.Text = string.Empty;
            SelecionarItemCombo(cmbExercicioSocial, 0);
            SelecionarItemCombo(cmbValorMobiliario, 0);
            SelecionarItemCombo(cmbEspecieAcao, 0);
            SelecionarItemCombo(cmbClasseAcaoPreferencial, 0);

            // Setting a selection to the index it already has raises no SelectedIndexChanged, so
            // the handlers are called directly to make sure the manager's exercise, security,
            // species and class codes are reset.
            cmbExercicioSocial_SelectedIndexChanged(cmbExercicioSocial, null);
            cmbValorMobiliario_SelectedIndexChanged(cmbValorMobiliario, null);
            cmbEspecieAcao_SelectedIndexChanged(cmbEspecieAcao, null);
            cboClasseAcaoPreferencial_SelectedIndexChanged(cmbClasseAcaoPreferencial, null);
                
            // Dependent combos stay disabled after a clear, whatever the handler calls above
            // decided.
            cmbClasseAcaoPreferencial.Enabled = false;
            cmbEspecieAcao.Enabled = false;

            // Only the fifteen number boxes have their error icons cleared. Combo and description
            // errors stay until those controls are next checked.
            ProvedorErro.SetError(txbQuantidadeFisicaSaldoInicial, string.Empty);
            ProvedorErro.SetError(txbQuantidadeFisicaAquisicao, string.Empty);
            ProvedorErro.SetError(txbQuantidadeFisicaAlienacao, string.Empty);
            ProvedorErro.SetError(txbQuantidadeFisicaCancelamento, string.Empty);
            ProvedorErro.SetError(txbQuantidadeFisicaSaldoFinal, string.Empty);

            ProvedorErro.SetError(txbValorTotalSaldInicial, string.Empty);
            ProvedorErro.SetError(txbValorTotalAquisicao, string.Empty);
            ProvedorErro.SetError(txbValorTotalAlienacao, string.Empty);
            ProvedorErro.SetError(txbValorTotalCancelamento, string.Empty);
            ProvedorErro.SetError(txbValorTotalSaldoFinal, string.Empty);

            ProvedorErro.SetError(txbPrecoMedioSaldoInicial, string.Empty);
            ProvedorErro.SetError(txbPrecoMedioAquisicao, string.Empty);
            ProvedorErro.SetError(txbPrecoMedioAlienacao, string.Empty);
            ProvedorErro.SetError(txbPrecoMedioCancelamento, string.Empty);
            ProvedorErro.SetError(txbPrecoMedioSaldoFinal, string.Empty);
        }

        public void Validar()
        {
        }

        /// <summary>
        /// Passes straight through to the manager's change flag, which btnSalvar_Click reads to
        /// decide whether to save at all.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _movimentacaoValoresGerenciador.HouveAlteracao;
            }
            set
            {
                _movimentacaoValoresGerenciador.HouveAlteracao = value;
            }
        }
        #endregion
    }
}
