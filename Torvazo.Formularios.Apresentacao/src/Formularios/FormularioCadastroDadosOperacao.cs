/*
 * Edits the operation data of one document and one security, taking both from the selection held
 * by the MDI parent. Load builds the managers, fills the read-only header boxes and relabels
 * controls from language resources. It then loads the combos and copies stored values into the
 * fields. After that, each field's Leave or SelectedIndexChanged handler passes the control's text
 * or code to one of two managers, and any exception they throw is shown as a translated message on
 * the error provider next to that control. Saving writes both managers, and HouveAlteracao
 * combines their change flags with the form's own, so every member that touches a manager depends
 * on Load having run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioCadastroDadosOperacao : FormularioBase, IFormulario
    {
        

        #region Atributos

        /// <summary>
        /// Stays -1 until Load reads the selected document; together with the security identifier
        /// below it keys both data managers.
        /// </summary>
        private Int64 _numeroSequencialDocumento = -1;
        private int _numeroIdentificadorValorMobiliario = -1;

        private Boolean _estaCarregando = false;
        /// <summary>
        /// Set only when the segment combo moves to a different code, and cleared after a
        /// successful save; the other fields rely on the managers' own change flags.
        /// </summary>
        private Boolean _houveAlteracao = false;
        /// <summary>
        /// Loaded in Load and used for the document type and version numbers in the resource
        /// lookup, and for the delivery protocol.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Holds the operation values being edited; every handler except the five debtor value
        /// boxes writes into it.
        /// </summary>
        private DadosOperacaoSecuritizadoraGerenciador _dadosOperacaoSecuritizadoraGerenciador;
        /// <summary>
        /// Holds five debtor or co-obligor slots addressed by index 0 to 4, which map to the boxes
        /// numbered 1 to 5.
        /// </summary>
        private IndicacaoDevedorCoobrigadoGerenciador _indicacaoDevedorCoobrigadoGerenciador;
        /// <summary>
        /// Used only during Load to build the texts of the three read-only header boxes.
        /// </summary>
        private ValorMobiliarioSecuritizadoraGerenciador _valorMobiliarioSecuritizadoraGerenciador;

        #endregion

        #region Eventos

        /// <summary>
        /// The order matters: the managers must exist before the combos and fields are filled, and
        /// the fields are filled before DesabilitarCamposDocumentoEntregue runs, so that the final
        /// enabled state comes from the delivery check.
        /// </summary>
        private void FormularioCadastroEspecificacoesEmissaoESerie_Load(object sender, EventArgs e)
        {
            _estaCarregando = true;

            // Casts MdiParent to FormularioMdi, so the form only works when opened as a child of
            // that window with a document and a security already selected.
            _numeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _numeroIdentificadorValorMobiliario = ((FormularioMdi)MdiParent).ValorMobiliarioSecuritizadoraSelecionado.NumeroIdentificacaoValorMobiliario;
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(this);
            _documento = documentoGerenciador.Selecionar(_numeroSequencialDocumento);
            _valorMobiliarioSecuritizadoraGerenciador = new ValorMobiliarioSecuritizadoraGerenciador();
            _dadosOperacaoSecuritizadoraGerenciador = new DadosOperacaoSecuritizadoraGerenciador(_numeroSequencialDocumento, _numeroIdentificadorValorMobiliario);
            _indicacaoDevedorCoobrigadoGerenciador = new IndicacaoDevedorCoobrigadoGerenciador(_numeroSequencialDocumento, _numeroIdentificadorValorMobiliario);
            ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora = _valorMobiliarioSecuritizadoraGerenciador.Selecionar(_numeroSequencialDocumento, _numeroIdentificadorValorMobiliario);
            // The three header boxes are disabled and read-only in the designer, so their text is
            // set here and nowhere else.
            txtValorMobiliario.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoValorMobiliarioSecuritizadora(valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario, true);
            txtRegimeFiduciario.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoRegimeFiduciario(valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario, false);
            txtEmissaoSerie.Text = _valorMobiliarioSecuritizadoraGerenciador.MontarTextoSerieEmissao(valorMobiliarioSecuritizadora);
            // Both currency scale labels get the same text, one beside the acquisition value and
            // one above the debtor values; they have no Tag, so relabelling leaves them alone.
            lblEscalaMoeda.Text = EscalaMoeda(_numeroSequencialDocumento);
            lblEscalaMoeda2.Text = EscalaMoeda(_numeroSequencialDocumento);
            
            // Relabelling runs first and covers only controls with a Tag; values written later by
            // CarregarCombos and PreencherCampos go into input boxes, which carry no Tag.
            ConfigurarApresentacao();
            CarregarCombos();
            PreencherCampos();

            // The protocol is passed as read, with no check here for empty or null;
            // DesabilitarCamposDocumentoEntregue decides what that means.
            String protocoloEntrega = _documento.ProtocoloEntrega;
            DesabilitarCamposDocumentoEntregue(protocoloEntrega);
        }

        /// <summary>
        /// Each loader reads its options and its stored code from the operation data manager, so
        /// that manager must be built before this runs.
        /// </summary>
        private void CarregarCombos()
        {
            CarregarComboDurationCarteiraCreditosAno();
            CarregarComboDurationCarteiraCreditosMes();
            CarregarSegmentoCreditosVinculados();
        }

        /// <summary>
        /// Unlike the segment combo, this list has no blank first entry, so the options come
        /// straight from the manager and the stored year code is selected among them.
        /// </summary>
        private void CarregarComboDurationCarteiraCreditosAno()
        {
            cmbDurationCarteiraCreditosAno.Items.Clear();
            List<DetalheDominio> lista = new List<DetalheDominio>();
            lista.AddRange(_dadosOperacaoSecuritizadoraGerenciador.ListarDuracaoCarteiraAno());
            cmbDurationCarteiraCreditosAno.Items.AddRange(lista.ToArray());
            int codigoDuracaoCarteiraAno = _dadosOperacaoSecuritizadoraGerenciador.RetornarCodigoDuracaoCarteiraAno();
            SelecionarItemCombo(cmbDurationCarteiraCreditosAno, codigoDuracaoCarteiraAno);
            // DisplayMember is set after the items are added, and it names the DetalheDominio
            // property shown for each option.
            cmbDurationCarteiraCreditosAno.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Works the same way as the year combo, but with the month options and the stored month
        /// code.
        /// </summary>
        private void CarregarComboDurationCarteiraCreditosMes()
        {
            cmbDurationCarteiraCreditosMes.Items.Clear();
            List<DetalheDominio> lista = new List<DetalheDominio>();
            lista.AddRange(_dadosOperacaoSecuritizadoraGerenciador.ListarDuracaoCarteiraMes());
            cmbDurationCarteiraCreditosMes.Items.AddRange(lista.ToArray());
            int codigoDuracaoCarteiraMes = _dadosOperacaoSecuritizadoraGerenciador.RetornarCodigoDuracaoCarteiraMes();
            SelecionarItemCombo(cmbDurationCarteiraCreditosMes, codigoDuracaoCarteiraMes);
            cmbDurationCarteiraCreditosMes.DisplayMember = "DescricaoOpcaoDominio";
        }

        private void CarregarSegmentoCreditosVinculados()
        {
            cmbSegmentoCreditosVinculados.Items.Clear();
            List<DetalheDominio> lista = new List<DetalheDominio>();
            // A blank DetalheDominio goes first, so the combo has an empty entry ahead of the real
            // segments.
            lista.Add(new DetalheDominio());
            lista.AddRange(_dadosOperacaoSecuritizadoraGerenciador.ListarSegmentoCreditosVinculados());
            cmbSegmentoCreditosVinculados.Items.AddRange(lista.ToArray());
            int codigoSegmentoCreditosVinculados = _dadosOperacaoSecuritizadoraGerenciador.RetornarCodigoSegmentoCreditoVinculado();
            SelecionarItemCombo(cmbSegmentoCreditosVinculados, codigoSegmentoCreditosVinculados);
            cmbSegmentoCreditosVinculados.DisplayMember = "DescricaoOpcaoDominio";
            // Matches the rule in cmbSegmentoCreditosVinculados_SelectedIndexChanged: the
            // free-text description box is enabled only while the stored segment is Outros.
            if (codigoSegmentoCreditosVinculados == (int)TiposSegmentosCreditosVinculados.Outros)
                txtDescricaoOutrosSegmentosCreditosVinculados.Enabled = true;
            else
                txtDescricaoOutrosSegmentosCreditosVinculados.Enabled = false;
        }

        /// <summary>
        /// Fetches the resource titles once for the document type, literal version, field-group
        /// version and configured language, then hands that list down the whole control tree.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            GrupoQuadroCampoGerenciador gruGer = new GrupoQuadroCampoGerenciador();

            IList<TituloGrupoQuadroCampo> lista = gruGer.ListarResources(_documento.CodigoTipoDocumento,
                (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);
            foreach (Control c in this.Controls)
                AtualizarTodasLiterais(c, false, lista);

        }

        /// <summary>
        /// Relabels any control whose Tag is non-empty, then recurses into its children, so labels
        /// inside panel2, groupBox1 and groupBox2 are reached too; for example label13, Tag "1",
        /// sits in panel2 and is found on the second level.
        /// </summary>
        private void AtualizarTodasLiterais(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            if (controle.Tag != null)
                if (!String.IsNullOrEmpty(controle.Tag.ToString()))
                    AtualizarLiteral(controle, toolTip, lista);

            if (controle.Controls.Count > 0)
                foreach (Control c in controle.Controls)
                    AtualizarTodasLiterais(c, toolTip, lista);
        }

        /// <summary>
        /// The lookup key joins the document type, the group and frame order of the MDI tree view,
        /// and the control's Tag through Funcoes.RetornarTagCampo, and it is searched in the
        /// preloaded list; a tooltip is set only when toolTip is true, and ConfigurarApresentacao
        /// always passes false.
        /// </summary>
        private void AtualizarLiteral(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            GrupoQuadroCampoGerenciador gruGer = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo resource = new TituloGrupoQuadroCampo();
            
            if (controle.Tag != null)
            {
                resource = gruGer.SelecionaResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);
                controle.Text = resource.TituloLiteral.DescricaoLiteral;
                if (toolTip)
                    ControleToolTip.SetToolTip(controle, resource.TituloLiteral.DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Copies stored values into the editable fields; every Leave handler later sends these
        /// texts back through the matching Atribuir call.
        /// </summary>
        private void PreencherCampos()
        {            
            txtAgenteFiduciario.Text = _dadosOperacaoSecuritizadoraGerenciador.RetornarTextoAgenteFiduciario();
            txtDescricaoOutrosSegmentosCreditosVinculados.Text = _dadosOperacaoSecuritizadoraGerenciador.RetornarDescricaoOutroSegmentoCreditoVinculado();
            txtFormaCalculoDuration.Text = _dadosOperacaoSecuritizadoraGerenciador.RetornarTextoFormaCalculoDuration();
            txtInstituicoesCustodiantesCreditos.Text = _dadosOperacaoSecuritizadoraGerenciador.RetornarTextoInstituicaoCustodianteCredito();
            txtTaxasMediasIndexadoresCreditosVinculados.Text = _dadosOperacaoSecuritizadoraGerenciador.RetornarDescricaoTaxaMediaIndexadorCreditoVinculado();
            txtTiposGarantias.Text = _dadosOperacaoSecuritizadoraGerenciador.RetornarTextoTipoGarantiaCiaSecuritizadora();
            txtTiposGarantiasCoobrigacaoTerceiros.Text = _dadosOperacaoSecuritizadoraGerenciador.RetornarTextoTipoGarantiaTerceiro();
            // DateTime.MinValue stands for no date, so the masked box is left blank instead of
            // showing that value.
            if (_dadosOperacaoSecuritizadoraGerenciador.RetornarDataLoanToValueMedioCarteira() == DateTime.MinValue)
                mtxtDataLoanToValue.Text = String.Empty;
            else
                mtxtDataLoanToValue.Text = _dadosOperacaoSecuritizadoraGerenciador.RetornarDataLoanToValueMedioCarteira().ToString("dd/MM/yyyy");
            
            // The index keeps two decimals (F2) and the amounts keep none (F0), both formatted
            // with Idioma.Cultura before Funcoes.FormatarMilharesCampoNumerico; for example
            // 1234567.6 under F0 becomes "1234568" before that step.
            mtxtIndiceLoanToValue.Text = Funcoes.FormatarMilharesCampoNumerico(String.Format(Idioma.Cultura, "{0:F2}", _dadosOperacaoSecuritizadoraGerenciador.RetornarValorIndiceLoanToValueMedioCarteira()));
            mtxtValorAquisicaoCreditos.Text = Funcoes.FormatarMilharesCampoNumerico(String.Format(Idioma.Cultura, "{0:F0}", _dadosOperacaoSecuritizadoraGerenciador.RetornarValorAquisicaoCredito()));

            // The five slot names are built from the translated DEVEDOR_COOBRIGADO literal plus
            // the numbers 1 to 5, and are stored in the manager before they are read back, so the
            // designer's fixed Portuguese texts are replaced by the configured language.
            _indicacaoDevedorCoobrigadoGerenciador.AtribuirNomeDevedorCoobrigado(LiteralTraduzida("DEVEDOR_COOBRIGADO").DescricaoCompletaLiteral + " 1", 0);
            _indicacaoDevedorCoobrigadoGerenciador.AtribuirNomeDevedorCoobrigado(LiteralTraduzida("DEVEDOR_COOBRIGADO").DescricaoCompletaLiteral + " 2", 1);
            _indicacaoDevedorCoobrigadoGerenciador.AtribuirNomeDevedorCoobrigado(LiteralTraduzida("DEVEDOR_COOBRIGADO").DescricaoCompletaLiteral + " 3", 2);
            _indicacaoDevedorCoobrigadoGerenciador.AtribuirNomeDevedorCoobrigado(LiteralTraduzida("DEVEDOR_COOBRIGADO").DescricaoCompletaLiteral + " 4", 3);
            _indicacaoDevedorCoobrigadoGerenciador.AtribuirNomeDevedorCoobrigado(LiteralTraduzida("DEVEDOR_COOBRIGADO").DescricaoCompletaLiteral + " 5", 4);
            
            // The name boxes are disabled and read-only; only the value box in each row accepts
            // input.
            txtDevedorCoobrigado_1.Text = _indicacaoDevedorCoobrigadoGerenciador.RetornarNomeDevedorCoobrigado(0);
            mtxtValorDevedorCoobrigado_1.Text = Funcoes.FormatarMilharesCampoNumerico(String.Format(Idioma.Cultura, "{0:F0}", _indicacaoDevedorCoobrigadoGerenciador.RetornarValorDividaDevedorCoobrigado(0)));

            txtDevedorCoobrigado_2.Text = _indicacaoDevedorCoobrigadoGerenciador.RetornarNomeDevedorCoobrigado(1);
            mtxtValorDevedorCoobrigado_2.Text = Funcoes.FormatarMilharesCampoNumerico(String.Format(Idioma.Cultura, "{0:F0}", _indicacaoDevedorCoobrigadoGerenciador.RetornarValorDividaDevedorCoobrigado(1)));
            
            txtDevedorCoobrigado_3.Text = _indicacaoDevedorCoobrigadoGerenciador.RetornarNomeDevedorCoobrigado(2);
            mtxtValorDevedorCoobrigado_3.Text = Funcoes.FormatarMilharesCampoNumerico(String.Format(Idioma.Cultura, "{0:F0}", _indicacaoDevedorCoobrigadoGerenciador.RetornarValorDividaDevedorCoobrigado(2)));

            txtDevedorCoobrigado_4.Text = _indicacaoDevedorCoobrigadoGerenciador.RetornarNomeDevedorCoobrigado(3);
            mtxtValorDevedorCoobrigado_4.Text = Funcoes.FormatarMilharesCampoNumerico(String.Format(Idioma.Cultura, "{0:F0}", _indicacaoDevedorCoobrigadoGerenciador.RetornarValorDividaDevedorCoobrigado(3)));

            txtDevedorCoobrigado_5.Text = _indicacaoDevedorCoobrigadoGerenciador.RetornarNomeDevedorCoobrigado(4);
            mtxtValorDevedorCoobrigado_5.Text = Funcoes.FormatarMilharesCampoNumerico(String.Format(Idioma.Cultura, "{0:F0}", _indicacaoDevedorCoobrigadoGerenciador.RetornarValorDividaDevedorCoobrigado(4)));
        }

        #endregion

        #region Funcoes

        /// <summary>
        /// The debtor slots are saved before the operation data; if the first save throws, the
        /// second never runs and the exception goes to the caller.
        /// </summary>
        public void Salvar()
        {
            _indicacaoDevedorCoobrigadoGerenciador.Salvar();
            _dadosOperacaoSecuritizadoraGerenciador.Salvar();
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

        #region Propriedades

        /// <summary>
        /// Reads both managers, so it can only be used after Load has created them.
        /// </summary>
        public Boolean HouveAlteracao
        {
            get 
            { 
                return (_houveAlteracao || _dadosOperacaoSecuritizadoraGerenciador.HouveAlteracao || _indicacaoDevedorCoobrigadoGerenciador.HouveAlteracao);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Only builds the controls; no data is read until the Load event fires.
        /// </summary>
        public FormularioCadastroDadosOperacao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is the pattern every Leave handler follows: clear the control's old error, pass the
        /// raw text to the manager, and if the manager throws, use the exception message as a
        /// literal key whose translated full text becomes the error.
        /// </summary>
        private void txtAgenteFiduciario_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao controle = (TextBoxPadrao)sender;
            ProvedorErro.SetError(controle, String.Empty);
            try
            {
                _dadosOperacaoSecuritizadoraGerenciador.AtribuirTextoAgenteFiduciario(controle.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }

        }

        /// <summary>
        /// Sends the custodian institutions text to the manager, which checks it.
        /// </summary>
        private void txtInstituicoesCustodiantesCreditos_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao controle = (TextBoxPadrao)sender;
            ProvedorErro.SetError(controle, String.Empty);
            try
            {
                _dadosOperacaoSecuritizadoraGerenciador.AtribuirTextoInstituicaoCustodianteCredito(controle.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }

        }

        /// <summary>
        /// Writes nothing when the selected code equals the stored one, so loading the combo or
        /// picking the same option again causes no change and no reset of the description box.
        /// </summary>
        private void cmbSegmentoCreditosVinculados_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, String.Empty);
            try
            {
                if (combo.SelectedItem != null)
                {
                    // Casts the selected item straight to DetalheDominio and reads its option
                    // code, so every item in the list must be that type.
                    Int32 codigo = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                    if (codigo != _dadosOperacaoSecuritizadoraGerenciador.RetornarCodigoSegmentoCreditoVinculado())
                    {
                        _houveAlteracao = true;

                        bool deveAtribuir = false;
                        if (codigo != _dadosOperacaoSecuritizadoraGerenciador.RetornarCodigoSegmentoCreditoVinculado())
                        {
                            deveAtribuir = true;
                        }

                        // Codes of zero or less are not written, so choosing a non-positive code
                        // leaves the earlier segment in the manager.
                        if (codigo > 0)
                            _dadosOperacaoSecuritizadoraGerenciador.AtribuirCodigoSegmentoCreditoVinculado(codigo);

                        // Choosing Outros enables the description box and empties it; calling the
                        // Leave handler directly pushes that empty text into the manager at once,
                        // without waiting for focus to leave the box.
                        if (codigo == (int)TiposSegmentosCreditosVinculados.Outros)
                        {
                            if (deveAtribuir)
                            {
                                txtDescricaoOutrosSegmentosCreditosVinculados.Enabled = true;
                                txtDescricaoOutrosSegmentosCreditosVinculados.Text = "";
                                txtDescricaoOutrosSegmentosCreditosVinculados_Leave(txtDescricaoOutrosSegmentosCreditosVinculados, EventArgs.Empty);
                            }
                        }
                        else
                        {
                            // For any other segment the description is disabled, emptied and
                            // pushed to the manager as empty text; the error is cleared after the
                            // direct Leave call, because that call may have set an error for the
                            // empty text.
                            txtDescricaoOutrosSegmentosCreditosVinculados.Enabled = false;
                            txtDescricaoOutrosSegmentosCreditosVinculados.Text = "";
                            txtDescricaoOutrosSegmentosCreditosVinculados_Leave(txtDescricaoOutrosSegmentosCreditosVinculados, EventArgs.Empty);
                            ProvedorErro.SetError(txtDescricaoOutrosSegmentosCreditosVinculados, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Runs both on focus loss and when called directly by the segment combo handler, which
        /// passes the text box itself as the sender.
        /// </summary>
        private void txtDescricaoOutrosSegmentosCreditosVinculados_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao controle = (TextBoxPadrao)sender;
            ProvedorErro.SetError(controle, String.Empty);
            try
            {
                _dadosOperacaoSecuritizadoraGerenciador.AtribuirDescricaoOutroSegmentoCreditoVinculado(controle.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Compares the typed amount with the stored one before assigning it, and shows an
        /// information message only when they differ.
        /// </summary>
        private void mtxtValorAquisicaoCreditos_Leave(object sender, EventArgs e)
        {
            TextBoxNumerico controle = (TextBoxNumerico)sender;
            ProvedorErro.SetError(controle, String.Empty);

            try
            {
                // If Convert.ToDecimal cannot read the text, the exception skips both the message
                // and the assignment, and its message goes to the error provider.
                if (Convert.ToDecimal(controle.Text) != _dadosOperacaoSecuritizadoraGerenciador.RetornarValorAquisicaoCredito())
                    ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("ATUALIZACAO_VALOR_AQUISICAO_REFLETIDA").DescricaoCompletaLiteral);
                _dadosOperacaoSecuritizadoraGerenciador.AtribuirValorAquisicaoCredito(controle.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }

        }

        /// <summary>
        /// Year codes greater than zero are written to the manager on every selection, with no
        /// comparison against the stored code.
        /// </summary>
        private void cmbDurationCarteiraCreditosAno_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, String.Empty);
            try
            {
                if (combo.SelectedItem != null)
                {
                    Int32 codigo = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                    if (codigo > 0)
                        _dadosOperacaoSecuritizadoraGerenciador.AtribuirCodigoDuracaoCarteiraAno(codigo);
                }
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Works the same way as the year handler, for the month code.
        /// </summary>
        private void cmbDurationCarteiraCreditosMes_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, String.Empty);
            try
            {
                if (combo.SelectedItem != null)
                {
                    Int32 codigo = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                    if (codigo > 0)
                        _dadosOperacaoSecuritizadoraGerenciador.AtribuirCodigoDuracaoCarteiraMes(codigo);
                }
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Sends the duration calculation text to the manager, which checks it.
        /// </summary>
        private void txtFormaCalculoDuration_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao controle = (TextBoxPadrao)sender;
            ProvedorErro.SetError(controle, String.Empty);
            try
            {
                _dadosOperacaoSecuritizadoraGerenciador.AtribuirTextoFormaCalculoDuration(controle.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Sends the average rates and indexers text to the manager.
        /// </summary>
        private void txtTaxasMediasIndexadoresCreditosVinculados_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao controle = (TextBoxPadrao)sender;
            ProvedorErro.SetError(controle, String.Empty);
            try
            {
                _dadosOperacaoSecuritizadoraGerenciador.AtribuirDescricaoTaxaMediaIndexadorCreditoVinculado(controle.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Sends the guarantees text for the securitization company to the manager.
        /// </summary>
        private void txtTiposGarantias_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao controle = (TextBoxPadrao)sender;
            ProvedorErro.SetError(controle, String.Empty);
            try
            {
                _dadosOperacaoSecuritizadoraGerenciador.AtribuirTextoTipoGarantiaCiaSecuritizadora(controle.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Sends the third-party guarantees text to the manager.
        /// </summary>
        private void txtTiposGarantiasCoobrigacaoTerceiros_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao controle = (TextBoxPadrao)sender;
            ProvedorErro.SetError(controle, String.Empty);
            try
            {
                _dadosOperacaoSecuritizadoraGerenciador.AtribuirTextoTipoGarantiaTerceiro(controle.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Passes the masked text as typed; the manager turns it into a date and throws if it
        /// cannot.
        /// </summary>
        private void mtxtDataLoanToValue_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData controle = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(controle, String.Empty);
            try
            {
                _dadosOperacaoSecuritizadoraGerenciador.AtribuirDataLoanToValueMedioCarteira(controle.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Passes the index text as typed, grouping included, so the manager must accept the format
        /// PreencherCampos produced.
        /// </summary>
        private void mtxtIndiceLoanToValue_Leave(object sender, EventArgs e)
        {
            TextBoxValor controle = (TextBoxValor)sender;
            ProvedorErro.SetError(controle, String.Empty);
            try
            {
                _dadosOperacaoSecuritizadoraGerenciador.AtribuirValorIndiceLoanToValueMedioCarteira(controle.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Box 1 writes slot 0; the other four handlers follow the same pattern with slots 1 to 4.
        /// </summary>
        private void mtxtValorDevedorCoobrigado_1_Leave(object sender, EventArgs e)
        {
            TextBoxNumerico controle = (TextBoxNumerico)sender;
            ProvedorErro.SetError(controle, String.Empty);
            try
            {
                _indicacaoDevedorCoobrigadoGerenciador.AtribuirValorDividaDevedorCoobrigado(controle.Text, 0);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Box 2 writes slot 1.
        /// </summary>
        private void mtxtValorDevedorCoobrigado_2_Leave(object sender, EventArgs e)
        {
            TextBoxNumerico controle = (TextBoxNumerico)sender;
            ProvedorErro.SetError(controle, String.Empty);
            try
            {
                _indicacaoDevedorCoobrigadoGerenciador.AtribuirValorDividaDevedorCoobrigado(controle.Text, 1);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Box 3 writes slot 2.
        /// </summary>
        private void mtxtValorDevedorCoobrigado_3_Leave(object sender, EventArgs e)
        {
            TextBoxNumerico controle = (TextBoxNumerico)sender;
            ProvedorErro.SetError(controle, String.Empty);
            try
            {
                _indicacaoDevedorCoobrigadoGerenciador.AtribuirValorDividaDevedorCoobrigado(controle.Text, 2);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Box 4 writes slot 3.
        /// </summary>
        private void mtxtValorDevedorCoobrigado_4_Leave(object sender, EventArgs e)
        {
            TextBoxNumerico controle = (TextBoxNumerico)sender;
            ProvedorErro.SetError(controle, String.Empty);
            try
            {
                _indicacaoDevedorCoobrigadoGerenciador.AtribuirValorDividaDevedorCoobrigado(controle.Text, 3);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Box 5 writes slot 4.
        /// </summary>
        private void mtxtValorDevedorCoobrigado_5_Leave(object sender, EventArgs e)
        {
            TextBoxNumerico controle = (TextBoxNumerico)sender;
            ProvedorErro.SetError(controle, String.Empty);
            try
            {
                _indicacaoDevedorCoobrigadoGerenciador.AtribuirValorDividaDevedorCoobrigado(controle.Text, 4);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Turns the parent's status strip on, resets the progress bar and steps it before saving,
        /// after saving and after the success message; the strip is turned off on both the success
        /// and the failure path.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
            
                // Leave handlers run only when focus leaves a box, and clicking the button
                // normally takes focus first, so the last value edited reaches the managers before
                // this save.
                Salvar();

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                // Cleared only after success, so after a failure the form still reports the
                // pending change.
                _houveAlteracao = false;
            }
            catch (Exception err)
            {
                // The exception message is used as a literal key here too, and the exception
                // itself is passed along with the translated text.
                ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(err.Message).DescricaoLiteral, err);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }
    }
}
