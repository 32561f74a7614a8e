/*
 * A data-entry child form for one series' characteristics. On Load it reads the selected document,
 * security, emission and series identifiers from the MDI parent. It fills the read-only header and
 * relabels tagged controls from resources. It then loads the class combo and the editable fields
 * from a CaracteristicasValorMobiliarioGerenciador. Each editable control's Leave handler writes
 * its raw text into that manager, which holds the pending values until btnSalvar calls Salvar. The
 * manager is only created in Load, so Salvar and HouveAlteracao need Load to have run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioCadastroCaracteristicaValorMobiliario : FormularioBase, IFormulario
    {
        /// <summary>
        /// Loaded in Load from the document number. Its type and version fields drive the resource
        /// lookup, and its ProtocoloEntrega decides whether fields are disabled.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Built in Load from the document number and the series identifier. Every Leave handler
        /// writes into it, and Salvar and HouveAlteracao read from it.
        /// </summary>
        private CaracteristicasValorMobiliarioGerenciador _caracteristicasValorMobiliarioGerenciador;
        private ValorMobiliarioSecuritizadoraGerenciador _valorMobiliarioSecuritizadoraGerenciador;

        /// <summary>
        /// These identifiers stay -1 until Load copies the current selections from the MDI parent.
        /// </summary>
        private long _numeroSequencialDocumento = -1;
        private int _numeroIdentificadorValorMobiliario = -1;
        private int _numeroIdentificadorEmissao = -1;
        private int _numeroIdentificadorSerie = -1;

        private bool _estaCarregando = false;
        private bool _houveAlteracao = false;

        /// <summary>
        /// contrutor do formulario principal.
        /// </summary>
        public FormularioCadastroCaracteristicaValorMobiliario()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Salvar o Formulario
        /// </summary>
        public void Salvar()
        {
            // Persists whatever the Leave handlers have pushed into the manager. A value still
            // being typed reaches it only after its control has raised Leave.
            _caracteristicasValorMobiliarioGerenciador.Salvar();
        }

        /// <summary>
        /// Excluir o Formulario
        /// </summary>
        public void Excluir()
        {
            
        }

        /// <summary>
        /// Limpa tela;
        /// </summary>
        public void Limpar()
        {
        }

        /// <summary>
        /// Validar formulario;
        /// </summary>
        public void Validar()
        {
        }

         /// <summary>
        /// Indica se ouve alteracao;
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                // The flag comes from the manager, not from the _houveAlteracao field that
                // btnSalvar_Click resets.
                return  _caracteristicasValorMobiliarioGerenciador.HouveAlteracao;
            }
        }

        /// <summary>
        /// carrega os dados do formulario;
        /// </summary>
        private void FormularioCadastroCaracteristicaValorMobiliario_Load(object sender, EventArgs e)
        {
            _estaCarregando = true;
            // The form must be opened as a child of FormularioMdi with a document, security,
            // emission and series all selected. Otherwise the cast or the property access throws
            // here.
            _numeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _numeroIdentificadorValorMobiliario =
                ((FormularioMdi)MdiParent).ValorMobiliarioSecuritizadoraSelecionado.NumeroIdentificacaoValorMobiliario;
            _numeroIdentificadorEmissao =
                ((FormularioMdi)MdiParent).EmissaoValorMobiliarioSelecionado.NumeroIdentificacaoEmissao;
            _numeroIdentificadorSerie =
                ((FormularioMdi)MdiParent).SerieEmissaoValorMobiliarioSelecionado.NumeroIdentificacaoSerie;

            // The document manager receives this form as its constructor argument; the document
            // found by number supplies the type, version and delivery protocol used later in Load.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(this);
            _documento = documentoGerenciador.Selecionar(_numeroSequencialDocumento);
            
            _valorMobiliarioSecuritizadoraGerenciador =
                new ValorMobiliarioSecuritizadoraGerenciador();
            // The security record is read only to produce the type and fiduciary-regime
            // descriptions shown in the header.
            ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora =
                _valorMobiliarioSecuritizadoraGerenciador.Selecionar(_numeroSequencialDocumento,
                                                                     _numeroIdentificadorValorMobiliario);

            EmissaoValorMobiliario emissao =
               _valorMobiliarioSecuritizadoraGerenciador.SelecionarEmissao(_numeroIdentificadorValorMobiliario,
                                                                     _numeroIdentificadorEmissao);

            SerieEmissaoValorMobiliario serie =
              _valorMobiliarioSecuritizadoraGerenciador.SelecionarSerie(_numeroIdentificadorEmissao,
                                                                    _numeroIdentificadorSerie);

            // Only the document number and the series identifier are passed. The emission and
            // security identifiers are used just for the header text.
            _caracteristicasValorMobiliarioGerenciador = new CaracteristicasValorMobiliarioGerenciador(_numeroSequencialDocumento,
                                                                  _numeroIdentificadorSerie);

            // The header text boxes are designer-disabled and read-only, so these values are
            // display-only and no Leave handler writes them back.
            txtValorMobiliario.Text =
                _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoValorMobiliarioSecuritizadora(
                    valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario, true);
            txtRegimeFiduciario.Text =
                _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoRegimeFiduciario(
                    valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario, false);

            txtEmissao.Text = emissao.NomeEmissao;
            txtSerie.Text = serie.NomeSerie;

            // These replace the red placeholder texts set in the designer with the currency and
            // quantity scales for this document.
            lblEscalaMoeda.Text = EscalaMoeda(_numeroSequencialDocumento);
            lblEscalaQuantidade.Text = EscalaQuantidade(_numeroSequencialDocumento);

            // Labels are translated first. The combo is loaded next, so its selection exists
            // before PreencherCampos fills the fields. Delivery-based disabling runs last, so it
            // acts on controls that are already populated.
            ConfigurarApresentacao();
            CarregarCombos();
            PreencherCampos();

            // habilita de desabilita os campos se o documento foi entregue; 
            string protocoloEntrega = _documento.ProtocoloEntrega;
            DesabilitarCamposDocumentoEntregue(protocoloEntrega);
        }

        /// <summary>
        /// Preenche campos do Formulario
        /// </summary>
        private void PreencherCampos()
        {
            txtClassificacaoRisco.Text =  _caracteristicasValorMobiliarioGerenciador.RetornarTextoAgenciaClassificadoraRisco();
            
            // DateTime.MinValue marks that no due date is stored, so the masked box is left blank.
            // Any other date is written as dd/MM/yyyy to fit the 00/00/0000 mask.
            if (_caracteristicasValorMobiliarioGerenciador.RetornarDataVencimento() == DateTime.MinValue)
            {
                txtDataVencimento.Text = string.Empty;
            }
            else
            {
                txtDataVencimento.Text = _caracteristicasValorMobiliarioGerenciador.RetornarDataVencimento().ToString("dd/MM/yyyy");
            }

            txtNivelSubordinacao.Text = _caracteristicasValorMobiliarioGerenciador.RetornarTextoNivelSubordinacao();
            txtPeriodicidadeAmortizacao.Text = _caracteristicasValorMobiliarioGerenciador.RetornarTextoPeriodicidadeAmortizacao();
            txtTaxasMediasIndexadorasValorMobiliario.Text = _caracteristicasValorMobiliarioGerenciador.RetornarTextoTaxasMediasIndexadores();

            // "{0:F0}" in the configured culture drops decimals with rounding, so 1234.6 becomes
            // "1235". FormatarMilharesCampoNumerico then applies thousands grouping.
            mtxtQuantidade.Text =
                       Funcoes.FormatarMilharesCampoNumerico(
                           string.Format(Entidades.Idioma.Cultura, "{0:F0}",
                                         _caracteristicasValorMobiliarioGerenciador.RetornarQuantidadeCertificadoRecebivel()));

            mtxtValor.Text =
                      Funcoes.FormatarMilharesCampoNumerico(
                          string.Format(Entidades.Idioma.Cultura, "{0:F0}",
                                        _caracteristicasValorMobiliarioGerenciador.RetornarValorCertificadoRecebivel()));

            // GetHashCode on an int-based enum returns its numeric value. The class code is
            // therefore compared with Subordinada's number, and the text loaded earlier is cleared
            // and locked when the class is Subordinada.
            if (_caracteristicasValorMobiliarioGerenciador.RetornarCodigoTipoClasse() ==
                (TipoClasseSeniorSubordinada.Subordinada).GetHashCode())
            {
                txtNivelSubordinacao.Enabled = false;
                txtNivelSubordinacao.Text = string.Empty;
            }
            else
            {
                txtNivelSubordinacao.Enabled = true;
            }

        }

        /// <summary>
        /// Carrega os combos do formulario.
        /// </summary>
        private void CarregarCombos()
        {
            CarregarComboClasseSeniorSubordinada();
        }

        /// <summary>
        /// carrega o combo de classe sendo se.
        /// </summary>
        private void CarregarComboClasseSeniorSubordinada()
        {
            cmbClasse.Items.Clear();
            // A blank DetalheDominio is placed at index 0 ahead of the list returned by the
            // manager.
            List<DetalheDominio> lista = new List<DetalheDominio>();
            lista.Add(new DetalheDominio());
            lista.AddRange(_caracteristicasValorMobiliarioGerenciador.ListarClasseSeniorSubordinada());
            cmbClasse.Items.AddRange(lista.ToArray());
            int codigoOpcao = _caracteristicasValorMobiliarioGerenciador.RetornarCodigoTipoClasse();
            // Selecting the stored code raises SelectedIndexChanged. The handler does nothing
            // because the chosen code equals the manager's current one.
            SelecionarItemCombo(cmbClasse, codigoOpcao);
            // DisplayMember makes each item show its DescricaoOpcaoDominio instead of the object's
            // ToString.
            cmbClasse.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Carrega os recursos do xml na Tela;
        /// </summary>
        private void ConfigurarApresentacao()
        {
            // The resource list is fetched once here and shared by every AtualizarLiteral call,
            // instead of querying per control.
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();

            IList<TituloGrupoQuadroCampo> lista =
                grupoQuadroCampoGerenciador.ListarResources(_documento.CodigoTipoDocumento,
                                                            (int)_documento.VersaoLiteral.NumeroVersaoLiteral,
                                                            _documento.NumeroVersaoGrupoQuadroCampo,
                                                            Entidades.Idioma.IdiomaConfigurado);
            // Only top-level controls are walked here. AtualizarTodasLiterais recurses into
            // children such as panel2's labels. Passing false means no tooltips are set.
            foreach (Control componente in Controls)
            {
                AtualizarTodasLiterais(componente, false, lista);
            }
        }

        /// <summary>
        /// Atualiza todas as literais do formulario.
        /// </summary>
        /// <param name="controle"></param>
        /// <param name="toolTip">Tooltip a ser utilizado como base para montar as literais</param>
        private void AtualizarTodasLiterais(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            // Controls without a Tag, such as the input boxes, keep their text. Tags like "1_5"
            // mark labels whose text comes from resources.
            if (controle.Tag != null)
            {
                if (!string.IsNullOrEmpty(controle.Tag.ToString()))
                {
                    AtualizarLiteral(controle, toolTip, lista);
                }
            }

            // Recursion covers nested containers of any depth; a control with no children ends the
            // branch.
            if (controle.Controls.Count > 0)
            {
                foreach (Control contr in controle.Controls)
                {
                    AtualizarTodasLiterais(contr, toolTip, lista);
                }
            }
        }

        /// <summary>
        /// Atualiza a literal de um campo.
        /// </summary>
        /// <param name="controle"></param>
        /// <param name="toolTip">Tooltip a ser utilizado como base para montar as literais</param>
        private void AtualizarLiteral(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador =
                new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo resource = new TituloGrupoQuadroCampo();

            if (controle.Tag != null)
            {
                // The lookup key combines the document type, the static group and quadro order
                // from FormularioMdi, and the control's Tag. The match is then taken from the
                // preloaded list.
                resource = grupoQuadroCampoGerenciador.SelecionaResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);

                // The designer text is overwritten. For example, the label designed as "Classe
                // #93" shows the resource description instead.
                controle.Text = resource.TituloLiteral.DescricaoLiteral;

                if (toolTip)
                {
                    ControleToolTip.SetToolTip(controle, resource.TituloLiteral.DescricaoCompletaLiteral);
                }
            }
        }

        private void cmbClasse_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cmb = (ComboBoxPadrao)sender;
            // The error icon is cleared first, so a stale message from an earlier attempt
            // disappears even if nothing changes.
            ProvedorErro.SetError(cmb, string.Empty);
            try
            {
                if (cmb.SelectedItem != null)
                {
                    int opcaoSelecionada = ((DetalheDominio)cmb.SelectedItem).Dominio.CodigoOpcao;

                    // Only a real change is handled. Reselecting the current class, or the
                    // programmatic selection during loading, leaves the manager untouched.
                    if (opcaoSelecionada != _caracteristicasValorMobiliarioGerenciador.RetornarCodigoTipoClasse())
                    {
                        
                        if (opcaoSelecionada ==
                            (TipoClasseSeniorSubordinada.Subordinada).GetHashCode())
                        {
                            txtNivelSubordinacao.Text = string.Empty;
                            txtNivelSubordinacao.Enabled = false;
                        }
                        else
                        {
                            txtNivelSubordinacao.Enabled = true;
                        }
                        // The new class is stored first. The Leave handler is then called
                        // directly, so the subordination text, possibly just emptied for
                        // Subordinada, is written to the manager as well.
                        _caracteristicasValorMobiliarioGerenciador.AtribuirCodigoTipoClasse(opcaoSelecionada);
                        txtNivelSubordinacao_Leave(txtNivelSubordinacao, EventArgs.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exception messages are treated as resource keys. LiteralTraduzida turns them
                // into the full localized text shown beside the combo.
                ProvedorErro.SetError(cmb, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }             
        }


        /// <summary>
        /// Like the other Leave handlers, this one passes the raw text to the manager, which does
        /// the parsing and checks. A rejected value leaves an error icon on the box instead of a
        /// dialog.
        /// </summary>
        private void mtxtQuantidade_Leave(object sender, EventArgs e)
        {
            TextBoxNumerico txt = (TextBoxNumerico)sender;
            ProvedorErro.SetError(txt, string.Empty);
            
            try
            {
                
                    // The text still carries the thousands grouping applied by PreencherCampos.
                    _caracteristicasValorMobiliarioGerenciador.AtribuirQuantidadeCertificadoRecebivel(txt.Text);
                
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        private void mtxtValor_Leave(object sender, EventArgs e)
        {
            TextBoxValor txt = (TextBoxValor)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {

                _caracteristicasValorMobiliarioGerenciador.AtribuirValorCertificadoRecebivel(txt.Text);

            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        private void txtDataVencimento_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData txt = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {

                // The masked text is sent as typed, including the mask's slash literals, and an
                // empty mask is passed as it stands.
                _caracteristicasValorMobiliarioGerenciador.AtribuirDataVencimento(txt.Text);

            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        private void txtTaxasMediasIndexadorasValorMobiliario_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao) sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {

                _caracteristicasValorMobiliarioGerenciador.AtribuirTextoTaxasMediasIndexadores(txt.Text);

            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        private void txtClassificacaoRisco_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {

                _caracteristicasValorMobiliarioGerenciador.AtribuirTextoAgenciaClassificadoraRisco(txt.Text);

            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        private void txtNivelSubordinacao_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {

                // This handler is also called from cmbClasse_SelectedIndexChanged with the text
                // box as sender. The cast therefore relies on that caller passing
                // txtNivelSubordinacao.
                _caracteristicasValorMobiliarioGerenciador.AtribuirTextoNivelSubordinacao(txt.Text);

            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        private void txtPeriodicidadeAmortizacao_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {

                _caracteristicasValorMobiliarioGerenciador.AtribuirTextoPeriodicidadeAmortizacao(txt.Text);

            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// The status strip progress bar is reset to 0 and advanced once before saving, once after,
        /// and once after the success message.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                // Any exception from the manager's save jumps to the catch block, which skips the
                // later steps and the message.
                Salvar();
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // The title and the suffix are translated, but the prefix naming the screen is a
                // fixed Portuguese string.
                ExibirMensagens.Informacao(MdiParent,
                                           LiteralTraduzida("SUCESSO").DescricaoLiteral,
                                           "Características dos Valores Mobiliários " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);                                       
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                // This field is reset only after a successful save.
                _houveAlteracao = false;
            }
            catch (Exception ex)
            {

                // The full exception is passed along with the translated message, and the status
                // strip controls are switched back with false as on success.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }
    }
}
