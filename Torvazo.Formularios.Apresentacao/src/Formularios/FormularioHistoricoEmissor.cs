/*
 * Loads, checks and saves an issuer's history for the document selected in the MDI parent:
 * constitution date, form and country, a duration date or an open-ended term, and a registration
 * date or a registration-requested flag. On Load it builds a Documento and a
 * FormularioReferenciaGerenciador, sets every caption from resources, and fills the fields from
 * the stored record. The Shown event then ends the loading phase that two handlers check. Each
 * field's Leave handler passes the raw text to the manager, and any exception it throws is shown
 * through ProvedorErro beside that field. Saving re-runs the validators in turn and, if all pass,
 * has the manager persist the values it holds. Two date fields are tied to two checkboxes: a
 * filled registration date clears and locks the registration-requested box, and the open-ended box
 * empties and locks the duration date.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    #region using System;

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Torvazo.Formularios.Apresentacao.Controles;
    using Torvazo.Formularios.Apresentacao.Interface;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Excecoes;
    using Torvazo.Formularios.Gerenciador;
    using Torvazo.Formularios.Utilidades;
    using MetroFramework;
    using MetroFramework.Controls;

    #endregion

    /// <summary>
    /// FormularioHistoricoEmissor
    /// </summary>
    public class FormularioHistoricoEmissor : FormularioBase, IFormulario
    {
        /// <summary>
        /// Documento
        /// </summary>
        private Documento _documento = null;

        /// <summary>
        /// FormularioReferenciaGerenciador
        /// </summary>
        private FormularioReferenciaGerenciador _gerenciador;

        /// <summary>
        /// Pais selecionado para construção
        /// </summary>
        private Pais paisSelecionado = null;

        /// <summary>
        /// Lista de pais para construção
        /// </summary>
        private List<Pais> listPais = null;

        /// <summary>
        /// Está Carregando dados
        /// </summary>
        private bool _estaCarregando = false;

        /// <summary>
        /// Componentes do formulário
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-built controls. Each group, label, checkbox and the button carries a Tag, such
        /// as "1" or "1_3", that ConfiguraControles combines into the key for its caption.
        /// </summary>
        private GroupBox grpbConstituicaoEmissor;
        private MaskedTextBoxData mtxtDataConstiuicaoEmissor;
        private MetroLabel lblDataConstiuicaoEmissor;
        private TextBoxPadrao txtForma;
        private MetroLabel lblForma;
        private TextBoxCustomizado txtPais;
        private MetroLabel lblPais;
        private GroupBox grpbPrazoDuracao;
        private MaskedTextBoxData mtxtPrazoDuracao;
        private MetroLabel lblPrazoDuracao;
        private GroupBox grpbRegistroNORROVIO;
        private MaskedTextBoxData mtxtDataRegistroNorrovio;
        private MetroLabel lblDataRegistroNorrovio;
        private CheckBox chckBxRegistroSendoRequerido;
        private ButtonPadrao bttSalvar;
        private CheckBox chkPrazoDuracaoIndeterminado;

        /// <summary>
        /// Initializes a new instance of the FormularioHistoricoEmissor class
        /// Construtor da Classe
        /// </summary>
        public FormularioHistoricoEmissor()
        {
            // Only builds the controls and wires their events. _documento and _gerenciador stay
            // null until Load runs PopulaObjetos, so HouveAlteracao, the validators and Salvar
            // rely on Load having run.
            InitializeComponent();
        }

        #region Propriedades

        /// <summary>
        /// Verifica se houve alteração
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                // Reads the manager's change flag, so it reflects whatever the Leave handlers and
                // checkboxes have handed to the manager since load.
                return _gerenciador.HouveAlteracao;
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Evento Load
        /// </summary>
        /// <param name="sender">Objeto que originou o evento</param>
        /// <param name="e">Dados do evento</param>
        private void OnFormularioHistoricoEmissorLoad(object sender, EventArgs e)
        {
            try
            {
                // Set before any field is filled so that the constitution-date Leave handler and
                // the open-ended checkbox handler ignore the programmatic changes.
                // FormularioHistoricoEmissor_Shown clears it.
                _estaCarregando = true;
                // Must come first, because it creates _documento and _gerenciador, which every
                // later step reads.
                PopulaObjetos();
                _gerenciador.CarregamentoInicial = false;
                // Needs the document type and the two version numbers that PopulaObjetos read
                // through DocumentoGerenciador.
                ConfiguraControles();
                PopulaCampos();
                // Takes the delivery protocol number read in PopulaObjetos and runs only after the
                // fields already hold their stored values.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
            catch (Exception ex)
            {
                // Any load failure ends here with the raw exception message under an untranslated
                // title. This includes a MdiParent that is not a FormularioMdi. Fields already
                // filled keep their values, and _estaCarregando stays true until Shown.
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }
        }

        /// <summary>
        /// Evento Click do Botao Salvar
        /// </summary>
        /// <param name="sender">Objeto que originou o evento</param>
        /// <param name="e">Dados do evento</param>
        private void OnBttSalvarClick(object sender, EventArgs e)
        {
            // With nothing pending in the manager, the click ends here: no validation, no progress
            // and no message.
            if (!HouveAlteracao)
            {
                return;
            }

            try
            {
                // VerificarErros stops at the first invalid field, so on failure no save happens
                // and the fields after it are not re-checked.
                if (VerificarErros())
                {
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    // Salvar shows its own error and rethrows. A failed save therefore also
                    // reaches the catch below, which turns the status strip off after one progress
                    // step.
                    Salvar();

                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    // The title and text come from literal keys, and the form's Text is placed in
                    // front of the saved message.
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
            }
            catch (Exception ex)
            {
                // The exception message is itself used as a literal key for the translated text,
                // as the field validators do. The status strip is turned off on this path as well.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        /// <summary>
        /// Evento da seleção do pais no combobox
        /// </summary>
        /// <param name="sender">Objeto que originou o evento</param>
        /// <param name="e">Dados do evento</param>
        private void OnTxtPaisAutoCompleteSelecionado(object sender, EventArgs e)
        {
            // The autocomplete control passes the chosen Pais as sender rather than the text box,
            // so the box is taken from the field.
            TextBoxCustomizado txt = txtPais;
            ProvedorErro.SetError(txt, string.Empty);

            try
            {
                // Kept so that ValidarTxtPais can later tell whether the text still matches this
                // pick.
                this.paisSelecionado = (Pais)sender;
                this._gerenciador.AtribuirPaisConstituicaoHistoricoEmissor(this.paisSelecionado);
            }
            catch (ValorInvalidoExcecao ex)
            {
                txt.Text = string.Empty;
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }

            // Runs after any catch, so the box shows the chosen name even when the
            // ValorInvalidoExcecao branch emptied it. The error icon set in a catch stays.
            txtPais.Text = ((Pais)sender).NomePais;
        }

        /// <summary>
        /// Evento do CheckBox de RegistroSendoRequerido
        /// </summary>
        /// <param name="sender">Obejeto que originou o evento</param>
        /// <param name="e">Dados do evento</param>
        private void OnCheckBoxRegistroSendoRequeridoCheckedChanged(object sender, EventArgs e)
        {
            // The flag goes to the manager before the UI changes. Clearing the date text fires
            // OnTxtDataRegistroNorrovioTextChanged, which sees an empty field and re-enables this
            // checkbox. The registration date held by the manager is only updated on the date
            // field's Leave or in VerificarErros.
            this._gerenciador.AtribuirAtribuirIndicadorRequisicaoRegistroNorrovioHistoricoEmissor(this.chckBxRegistroSendoRequerido.Checked);

            if (this.chckBxRegistroSendoRequerido.Checked)
            {
                this.mtxtDataRegistroNorrovio.Text = string.Empty;
                this.mtxtDataRegistroNorrovio.Enabled = false;
            }
            else
            {
                this.mtxtDataRegistroNorrovio.Enabled = true;
            }

            ProvedorErro.SetError(this.mtxtDataRegistroNorrovio, string.Empty);
        }

        /// <summary>
        /// Evento da alteração do texto de Data Registro NORROVIO
        /// </summary>
        /// <param name="sender">Objeto que originou o evento</param>
        /// <param name="e">Dados do evento</param>
        private void OnTxtDataRegistroNorrovioTextChanged(object sender, EventArgs e)
        {
            // The mask keeps its separators and blanks in Text, so slashes are removed and the
            // rest trimmed. An unfilled mask then counts as empty, while "10/03/2015" becomes
            // "10032015" and counts as filled.
            if (!string.IsNullOrEmpty(this.mtxtDataRegistroNorrovio.Text.Replace("/", "").Trim()))
            {
                // If the box was checked, unchecking fires
                // OnCheckBoxRegistroSendoRequeridoCheckedChanged, which sends false to the manager
                // and re-enables this date field. The box is locked only after that.
                this.chckBxRegistroSendoRequerido.Checked = false;
                this.chckBxRegistroSendoRequerido.Enabled = false;
            }
            else
            {
                this.chckBxRegistroSendoRequerido.Enabled = true;
            }
        }

        /// <summary>
        /// Evento de Leave do TextBox de DataConstituicaoEmissor
        /// </summary>
        /// <param name="sender">Objeto que originou o evento</param>
        /// <param name="e">Dados do evento</param>
        private void OnTxtDataConstiuicaoEmissorLeave(object sender, EventArgs e)
        {
            // Only this Leave handler and the open-ended checkbox check the loading flag. The
            // other Leave handlers always pass their text to the manager.
            if (!this._estaCarregando)
            {
                ValidarDataConstiuicaoEmissor();
            }
        }

        /// <summary>
        /// Evento de saída do campo Forma de Constituição do emissor
        /// </summary>
        /// <param name="sender">Objeto que o evento foi disparado</param>
        /// <param name="e">Dados do evento</param>
        private void OnTxtFormaLeave(object sender, EventArgs e)
        {
            // Hands the typed description to the manager and marks the field if it is rejected.
            ValidarTxtForma();
        }

        /// <summary>
        /// Evento de saida do campo Prazo de Duração do emissor
        /// </summary>
        /// <param name="sender">Objeto que o evento foi disparado</param>
        /// <param name="e">Dados do evento</param>
        private void OnTxtPrazoDuracaoLeave(object sender, EventArgs e)
        {
            // Sends the duration date together with the document reference date, so the manager
            // can judge it against that date.
            ValidarTxtPrazoDuracao();
        }

        /// <summary>
        /// Evento de saida do campo Pais
        /// </summary>
        /// <param name="sender">Objeto que o evento foi disparado</param>
        /// <param name="e">Dados do evento</param>
        private void OnTxtPaisLeave(object sender, EventArgs e)
        {
            // Resolves the typed text against the last autocomplete pick before handing a Pais to
            // the manager.
            ValidarTxtPais();
        }

        /// <summary>
        /// Evento de saida do campo Data Registro NORROVIO
        /// </summary>
        /// <param name="sender">Objeto que o evento foi disparado</param>
        /// <param name="e">Dados do evento</param>
        private void OnTxtDataRegistroNorrovioLeave(object sender, EventArgs e)
        {
            // Besides validating, this re-syncs the registration-requested box with the text left
            // in the date field.
            ValidarTxtDataRegistroNorrovio();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Valida o campo Data de Registro no NORROVIO
        /// </summary>
        /// <returns>Retorna se campo é válido</returns>
        private bool ValidarTxtDataRegistroNorrovio()
        {
            MaskedTextBoxData mtxt = mtxtDataRegistroNorrovio;
            ProvedorErro.SetError(mtxt, string.Empty);
            bool validado = false;
            try
            {
                // The manager gets the raw masked text and the document's reference date. If it
                // throws, the control's own Validar is skipped and the method returns false.
                this._gerenciador.AtribuirDataRegistroNorrovioHistoricoEmissor(mtxt.Text, this._documento.DataReferenciaDocumento);
                mtxt.Validar(true, false);
                validado = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxt, ex.Message);
            }

            // Runs whether or not validation passed, repeating the TextChanged rule so the
            // checkbox matches the final text even after an invalid date.
            if (!string.IsNullOrEmpty(mtxt.Text.Replace("/", "").Trim()))
            {
                this.chckBxRegistroSendoRequerido.Checked = false;
                this.chckBxRegistroSendoRequerido.Enabled = false;
            }
            else
            {
                this.chckBxRegistroSendoRequerido.Enabled = true;
            }

            return validado;
        }

        /// <summary>
        /// Valida o campo Prazo de Duração
        /// </summary>
        /// <returns>Retorna se campo é válido</returns>
        private bool ValidarTxtPrazoDuracao()
        {
            MaskedTextBoxData mtxt = mtxtPrazoDuracao;
            ProvedorErro.SetError(mtxt, string.Empty);
            bool validado = false;
            try
            {
                 // Same pattern as the registration date: the manager first, with the reference
                 // date, then the control's Validar. The result is true only if neither throws.
                 this._gerenciador.AtribuirDataPrazoDuracaoHistoricoEmissor(mtxt.Text, this._documento.DataReferenciaDocumento);
                mtxt.Validar(true, false);
                validado = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxt, ex.Message);
            }

            return validado;
        }

        /// <summary>
        /// Valida o campo pais da constituição
        /// </summary>
        /// <returns>Retorna se campo é válido</returns>
        private bool ValidarTxtPais()
        {
            TextBoxCustomizado txt = txtPais;
            // Placeholder only; every branch below replaces it.
            Pais pais = new Pais();
            ProvedorErro.SetError(txt, string.Empty);
            bool validado = false;
            try
            {
                // PopulaObjetos sets paisSelecionado to an empty Pais, so after load this test is
                // true and the name comparison below decides.
                if (this.paisSelecionado != null)
                {
                    // Text edited after a pick, or never picked at all, no longer matches. The
                    // typed name then goes to the manager as a Pais with code 0.
                    if (txt.Text != this.paisSelecionado.NomePais)
                    {
                        pais = new Pais(0, txt.Text, false);
                    }
                    else
                    {
                        pais = this.paisSelecionado;
                    }
                }
                else
                {
                    //Se o usuario nao escolher um pais na lista ou digitar o nome dele, ele força um erro
                    pais = new Pais(0, txt.Text, false);
                }

                this._gerenciador.AtribuirPaisConstituicaoHistoricoEmissor(pais);
                validado = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }

            return validado;
        }

        /// <summary>
        /// Valida o campo Forma de Constituição do Emissor
        /// </summary>
        /// <returns>Retorna se campo é válido</returns>
        private bool ValidarTxtForma()
        {
            TextBoxPadrao txt = txtForma;
            ProvedorErro.SetError(txt, string.Empty);
            bool validado = false;
            try
            {
                // The description goes to the manager exactly as typed. Any checks on it happen
                // there and come back as the exceptions caught below.
                this._gerenciador.AtribuirDescricaoFormaConstituicaoHistoricoEmissor(txt.Text);
                validado = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }

            return validado;
        }

        /// <summary>
        /// Valida o campo de Data da Constituição.
        /// </summary>
        /// <returns>Retorna se campo é válido</returns>
        private bool ValidarDataConstiuicaoEmissor()
        {
            MaskedTextBoxData mtxt = mtxtDataConstiuicaoEmissor;
            ProvedorErro.SetError(mtxt, string.Empty);
            bool validado = false;
            try
            {
                // Unlike the other two dates, this one is passed to the manager without the
                // document reference date.
                this._gerenciador.AtribuirDataConstituicaoHistoricoEmissor(mtxt.Text);
                mtxt.Validar(true, false);
                validado = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxt, ex.Message);
            }

            return validado;
        }

        /// <summary>
        /// Método que faz a configuração dos controles
        /// </summary>
        private void ConfiguraControles()
        {
            // Captions are looked up per control. Funcoes.RetornarTagCampo builds each key from
            // the document type, the group and quadro order held statically on FormularioMdi, and
            // the control's Tag.
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo titulo = null;
            int iCodigoTipoDocumento = 0;
            int iNumeroVersaoLiteral = 0;
            int iNumeroVersaoGrupoQuadroCampo = 0;

            iCodigoTipoDocumento = this._documento.CodigoTipoDocumento;
            iNumeroVersaoLiteral = this._documento.VersaoLiteral.NumeroVersaoLiteral;
            iNumeroVersaoGrupoQuadroCampo = this._documento.NumeroVersaoGrupoQuadroCampo;

            // Runs before the lookups below, using the type and versions that PopulaObjetos stored
            // on the document.
            ListarResources(iCodigoTipoDocumento, iNumeroVersaoLiteral, iNumeroVersaoGrupoQuadroCampo);

            titulo = new TituloGrupoQuadroCampo();
            // A control with a null Tag would throw here through Tag.ToString(). Every control
            // looked up in this method gets a Tag in InitializeComponent.
            titulo = RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.grpbConstituicaoEmissor.Tag.ToString()));
            // The three group boxes and the button get only the short text. The four labels and
            // two checkboxes also get the full description as a tooltip.
            grpbConstituicaoEmissor.Text = titulo.TituloLiteral.DescricaoLiteral;

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.grpbPrazoDuracao.Tag.ToString()));
            grpbPrazoDuracao.Text = titulo.TituloLiteral.DescricaoLiteral;

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.grpbRegistroNORROVIO.Tag.ToString()));
            grpbRegistroNORROVIO.Text = titulo.TituloLiteral.DescricaoLiteral;

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblDataConstiuicaoEmissor.Tag.ToString()));
            lblDataConstiuicaoEmissor.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(lblDataConstiuicaoEmissor, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblForma.Tag.ToString()));
            lblForma.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(lblForma, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblPais.Tag.ToString()));
            lblPais.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(lblPais, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblPrazoDuracao.Tag.ToString()));
            lblPrazoDuracao.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(lblPrazoDuracao, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.chkPrazoDuracaoIndeterminado.Tag.ToString()));
            chkPrazoDuracaoIndeterminado.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(chkPrazoDuracaoIndeterminado, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.lblDataRegistroNorrovio.Tag.ToString()));
            lblDataRegistroNorrovio.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(lblDataRegistroNorrovio, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.chckBxRegistroSendoRequerido.Tag.ToString()));
            chckBxRegistroSendoRequerido.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(chckBxRegistroSendoRequerido, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), this.bttSalvar.Tag.ToString()));
            bttSalvar.Text = titulo.TituloLiteral.DescricaoLiteral;
        }

        /// <summary>
        /// Método que faz a populacao dos objetos
        /// </summary>
        private void PopulaObjetos()
        {
            // Builds a fresh Documento. Only the sequence number, the company registration
            // sequence and the reference date are copied from the MDI parent's selected document;
            // the type, versions and protocol are read through DocumentoGerenciador.
            this._documento = new Documento();

            // MdiParent must be a FormularioMdi with a selected document, otherwise this line
            // throws and Load reports the error.
            this._documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            this._documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;

            DocumentoGerenciador dg = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = dg.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = dg.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = dg.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.ProtocoloEntrega = dg.RetornarNumeroProtocoloEntrega();
            _documento.DataReferenciaDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.DataReferenciaDocumento;

            // The manager is keyed by the document sequence number and then handed the document
            // itself.
            this._gerenciador = new FormularioReferenciaGerenciador(this._documento.NumeroSequencialDocumento);
        
            this._gerenciador.AtribuirDocumento(this._documento);

            // Starting with an empty Pais rather than null means ValidarTxtPais never takes its
            // null branch after load.
            this.paisSelecionado = new Pais();
            this.listPais = new List<Pais>();
        }

        /// <summary>
        /// Popula a lista do pais de constituição
        /// </summary>
        private void PopulaListaTextBoxPaisConstituicao()
        {
            PaisGerenciador gerenciador = null;

            try
            {
                // Called during load and again after each save, replacing the autocomplete source
                // with the list read at that moment.
                gerenciador = new PaisGerenciador();
                listPais = gerenciador.ListaPais();
                txtPais.DataSourceAutoComplete = listPais;
                txtPais.IndexAutoComplete = 1;
                txtPais.ColunasAutoComplete = new int[] { 0, 2 };
                txtPais.AutoCompleteSelecionado += new EventHandler(OnTxtPaisAutoCompleteSelecionado);
                txtPais.ExibeCabecalhoAutoComplete = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Verifica se existem erros antes de processar
        /// </summary>
        /// <returns>Verdadeiro se passou na validação</returns>
        private bool VerificarErros()
        {
            bool resultado = false;
            // Order matters here. The && operator stops at the first false, so later validators
            // don't run and their fields keep the error icon and manager value from their last
            // Leave.
            if (ValidarTxtPrazoDuracao()
                && ValidarTxtPais()
                && ValidarTxtForma()
                && ValidarTxtDataRegistroNorrovio()
                && ValidarDataConstiuicaoEmissor())
            {
                resultado = true;
            }

            return resultado;
        }

        /// <summary>
        /// Metodo para preencher os campos referente a aba constituição do emissor
        /// </summary>
        private void PopulaCampos()
        {
            FormularioReferencia formularioReferencia = null;
            // The country list must be loaded before the stored record is read, because the stored
            // country is looked up in that list by code.
            this.PopulaListaTextBoxPaisConstituicao();
            formularioReferencia = this._gerenciador.Selecionar(this._documento.NumeroSequencialDocumento);

            // With no stored record, every field keeps its designer state and paisSelecionado
            // stays the empty Pais.
            if (formularioReferencia != null)
            {
                if (formularioReferencia.PaisConstituicaoHistoricoEmissor != null)
                {
                    // There is no break, so if several entries share the code the last one wins.
                    // If none matches, the box stays empty.
                    foreach (Pais pais in listPais)
                    {
                        if (pais.CodigoPais == formularioReferencia.PaisConstituicaoHistoricoEmissor.CodigoPais)
                        {
                            this.txtPais.Text = pais.NomePais;
                            this.paisSelecionado = pais;
                        }
                    }

                }

                // Stored dates are written out as universal sortable text ("u") and read back
                // through ConfiguraData, so a default DateTime becomes an empty field.
                mtxtDataConstiuicaoEmissor.Text = ConfiguraData(formularioReferencia.DataConstituicaoHistoricoEmissor.ToString("u"));
                txtForma.Text = formularioReferencia.DescricaoFormaConstituicaoHistoricoEmissor;
                mtxtPrazoDuracao.Text = ConfiguraData(formularioReferencia.DataPrazoDuracaoHistoricoEmissor.ToString("u"));

                // An empty duration means open-ended: the box is checked and the date locked.
                // Because loading is still in progress, the checkbox handler returns at once and
                // the manager isn't touched.
                if (string.IsNullOrEmpty(mtxtPrazoDuracao.Text.Replace("/", "").Trim()))
                {
                    this.mtxtPrazoDuracao.Enabled = false;
                    this.chkPrazoDuracaoIndeterminado.Checked = true;
                }
                else
                {
                    this.mtxtPrazoDuracao.Enabled = true;
                    this.chkPrazoDuracaoIndeterminado.Checked = false;
                }

                mtxtDataRegistroNorrovio.Text = ConfiguraData(formularioReferencia.DataRegistroNorrovioHistoricoEmissor.ToString("u"));

                // Checked is first set from the stored flag; a filled date below overrides it.
                // An empty date keeps the stored flag and a filled date always ends unchecked,
                // whatever flag was stored. Each change runs
                // OnCheckBoxRegistroSendoRequeridoCheckedChanged, which has no loading guard. That
                // handler sends the flag to the manager and, when checked, clears and disables the
                // date field.
                chckBxRegistroSendoRequerido.Checked = formularioReferencia.IndicadorRequisicaoRegistroNorrovioHistoricoEmissor;

                if (!string.IsNullOrEmpty(mtxtDataRegistroNorrovio.Text.Replace("/", "").Trim()))
                {
                    chckBxRegistroSendoRequerido.Enabled = false;
                    chckBxRegistroSendoRequerido.Checked = false;
                }
                else
                {
                    chckBxRegistroSendoRequerido.Checked = formularioReferencia.IndicadorRequisicaoRegistroNorrovioHistoricoEmissor;
                    chckBxRegistroSendoRequerido.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Configura a data no texto recebido para formato de data brasileiro
        /// </summary>
        /// <param name="data">Data a ser configurada</param>
        /// <returns>Data com o formato configurado</returns>
        private string ConfiguraData(string data)
        {
            DateTime dataAux;
            // TryParse leaves dataAux at DateTime.MinValue when parsing fails, so bad input and an
            // unset date ("0001-01-01 00:00:00Z") both give an empty string. Input such as
            // "2015-03-10 00:00:00Z" is read as UTC and kept as UTC by AdjustToUniversal. It is
            // then written in Idioma.Cultura and passed to Funcoes.FormatarMascaraData for the
            // mask.
            DateTime.TryParse(data, Idioma.Cultura, System.Globalization.DateTimeStyles.AdjustToUniversal, out dataAux);

            if (dataAux == DateTime.MinValue)
            {
                data = string.Empty;
            }
            else
            {
                data = Funcoes.FormatarMascaraData(dataAux.ToString(Idioma.Cultura), Idioma.Cultura);
            }

            return data;
        }
        #endregion

        #region Metodos da Interface

        /// <summary>
        /// Salvar
        /// </summary>
        public void Salvar()
        {
            try
            {
                // The manager persists the values collected from the validators and checkboxes.
                _gerenciador.Salvar();

                // Reloads the country list and autocomplete source after a successful save.
                PopulaListaTextBoxPaisConstituicao();
            }
            catch (Exception e)
            {
                // The error is shown here and then rethrown, so the caller's catch runs too.
                ExibirMensagens.Erro(MdiParent, "Erro", e.Message, e);
                throw;
            }
        }

        /// <summary>
        /// Excluir
        /// </summary>
        public void Excluir()
        {
        }

        /// <summary>
        /// Limpar
        /// </summary>
        public void Limpar()
        {
        }

        /// <summary>
        /// Validar
        /// </summary>
        public new void Validar()
        {
            // The new modifier hides any inherited Validar. This one calls Form.Validate, which
            // raises Validating and Validated for the control losing focus.
            this.Validate();
        }

        #endregion

        private void FormularioHistoricoEmissor_Shown(object sender, EventArgs e)
        {
            // Ends the loading phase begun in Load. From now on, the constitution-date Leave
            // handler and the open-ended checkbox respond to the user.
            _estaCarregando = false;            
        }

        private void chkPrazoDuracaoIndeterminado_CheckedChanged(object sender, EventArgs e)
        {
            // Skips the programmatic Checked assignment in PopulaCampos, which sets Enabled
            // itself.
            if (!this._estaCarregando)
            {

                if(this.chkPrazoDuracaoIndeterminado.Checked)
                {
                    // The text is cleared and validated before the field is disabled, so the
                    // manager receives the empty duration at once.
                    this.mtxtPrazoDuracao.Text = string.Empty;
                    ValidarTxtPrazoDuracao();
                    this.mtxtPrazoDuracao.Enabled = false;
                }
                else
                {
                    // Unchecking only unlocks the field. The manager keeps the empty duration
                    // until the field's Leave or a save.
                    this.mtxtPrazoDuracao.Enabled = true;
                }                
            }
        }

        /// <summary>
        /// Libera os recursos utilizados
        /// </summary>
        /// <param name="disposing">Indica se os recursos gerenciados devem ser liberados</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container if there is one, then lets the base form dispose its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Codigo gerado pelo designer

        /// <summary>
        /// Inicializa os componentes do formulário
        /// </summary>
        private void InitializeComponent()
        {
            this.grpbConstituicaoEmissor = new GroupBox();
            this.txtPais = new TextBoxCustomizado();
            this.lblPais = new MetroLabel();
            this.txtForma = new TextBoxPadrao();
            this.lblForma = new MetroLabel();
            this.mtxtDataConstiuicaoEmissor = new MaskedTextBoxData();
            this.lblDataConstiuicaoEmissor = new MetroLabel();
            this.grpbPrazoDuracao = new GroupBox();
            this.chkPrazoDuracaoIndeterminado = new CheckBox();
            this.mtxtPrazoDuracao = new MaskedTextBoxData();
            this.lblPrazoDuracao = new MetroLabel();
            this.grpbRegistroNORROVIO = new GroupBox();
            this.chckBxRegistroSendoRequerido = new CheckBox();
            this.mtxtDataRegistroNorrovio = new MaskedTextBoxData();
            this.lblDataRegistroNorrovio = new MetroLabel();
            this.bttSalvar = new ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)this.ProvedorErro).BeginInit();
            this.grpbConstituicaoEmissor.SuspendLayout();
            this.grpbPrazoDuracao.SuspendLayout();
            this.grpbRegistroNORROVIO.SuspendLayout();
            this.SuspendLayout();

            // grpbConstituicaoEmissor
            this.grpbConstituicaoEmissor.Controls.Add(this.txtPais);
            this.grpbConstituicaoEmissor.Controls.Add(this.lblPais);
            this.grpbConstituicaoEmissor.Controls.Add(this.txtForma);
            this.grpbConstituicaoEmissor.Controls.Add(this.lblForma);
            this.grpbConstituicaoEmissor.Controls.Add(this.mtxtDataConstiuicaoEmissor);
            this.grpbConstituicaoEmissor.Controls.Add(this.lblDataConstiuicaoEmissor);
            this.grpbConstituicaoEmissor.Location = new Point(12, 12);
            this.grpbConstituicaoEmissor.Name = "grpbConstituicaoEmissor";
            this.grpbConstituicaoEmissor.Size = new Size(700, 181);
            this.grpbConstituicaoEmissor.TabIndex = 0;
            this.grpbConstituicaoEmissor.TabStop = false;
            this.grpbConstituicaoEmissor.Tag = "1";
            this.grpbConstituicaoEmissor.Text = "CONSTITUICAO_EMISSOR";

            // txtPais
            this.txtPais.BackColor = Color.Transparent;
            this.txtPais.ColunasAutoComplete = null;
            this.txtPais.ConfiguracaoColunasAutoComplete = null;
            this.txtPais.DataSourceAutoComplete = null;
            this.txtPais.ExibeCabecalhoAutoComplete = true;
            this.txtPais.IndexAutoComplete = 0;
            this.txtPais.Location = new Point(236, 96);
            this.txtPais.MaxLength = 0;
            this.txtPais.Name = "txtPais";
            this.txtPais.Size = new Size(150, 21);
            this.txtPais.TabIndex = 2;
            this.txtPais.TamanhoMaximoAutoComplete = 0;
            this.txtPais.TitulosCabecalhoAutoComplete = null;
            this.txtPais.Leave += new EventHandler(this.OnTxtPaisLeave);

            // lblPais
            this.lblPais.AutoSize = true;
            this.lblPais.Location = new Point(6, 100);
            this.lblPais.Name = "lblPais";
            this.lblPais.Size = new Size(117, 15);
            this.lblPais.TabIndex = 49;
            this.lblPais.Tag = "1_3";
            this.lblPais.Text = "PAIS_CONSTITUICAO";
            this.lblPais.TextAlign = ContentAlignment.MiddleLeft;

            // txtForma
            this.txtForma.CustomButton.Image = null;
            this.txtForma.CustomButton.Location = new Point(358, 2);
            this.txtForma.CustomButton.Name = "";
            this.txtForma.CustomButton.Size = new Size(39, 39);
            this.txtForma.CustomButton.Style = MetroColorStyle.Blue;
            this.txtForma.CustomButton.TabIndex = 1;
            this.txtForma.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtForma.CustomButton.UseSelectable = true;
            this.txtForma.CustomButton.Visible = false;
            this.txtForma.Lines = new string[0];
            this.txtForma.Location = new Point(236, 46);
            this.txtForma.MaxLength = 1000;
            this.txtForma.Multiline = true;
            this.txtForma.Name = "txtForma";
            this.txtForma.PasswordChar = '\0';
            this.txtForma.ScrollBars = ScrollBars.Vertical;
            this.txtForma.SelectedText = "";
            this.txtForma.SelectionLength = 0;
            this.txtForma.SelectionStart = 0;
            this.txtForma.ShortcutsEnabled = true;
            this.txtForma.Size = new Size(400, 44);
            this.txtForma.TabIndex = 1;
            this.txtForma.UseSelectable = true;
            this.txtForma.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtForma.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            this.txtForma.Leave += new EventHandler(this.OnTxtFormaLeave);

            // lblForma
            this.lblForma.AutoSize = true;
            this.lblForma.Location = new Point(6, 49);
            this.lblForma.Name = "lblForma";
            this.lblForma.Size = new Size(185, 15);
            this.lblForma.TabIndex = 48;
            this.lblForma.Tag = "1_2";
            this.lblForma.Text = "FORMA_CONSTITUICAO_EMISSOR";
            this.lblForma.TextAlign = ContentAlignment.MiddleLeft;

            // mtxtDataConstiuicaoEmissor
            this.mtxtDataConstiuicaoEmissor.BorderStyle = BorderStyle.FixedSingle;
            this.mtxtDataConstiuicaoEmissor.Location = new Point(236, 20);
            this.mtxtDataConstiuicaoEmissor.Mask = "00/00/0000";
            this.mtxtDataConstiuicaoEmissor.Name = "mtxtDataConstiuicaoEmissor";
            this.mtxtDataConstiuicaoEmissor.Size = new Size(83, 22);
            this.mtxtDataConstiuicaoEmissor.TabIndex = 0;
            this.mtxtDataConstiuicaoEmissor.ValidatingType = typeof(DateTime);
            this.mtxtDataConstiuicaoEmissor.Leave += new EventHandler(this.OnTxtDataConstiuicaoEmissorLeave);

            // lblDataConstiuicaoEmissor
            this.lblDataConstiuicaoEmissor.AutoSize = true;
            this.lblDataConstiuicaoEmissor.Location = new Point(6, 27);
            this.lblDataConstiuicaoEmissor.Name = "lblDataConstiuicaoEmissor";
            this.lblDataConstiuicaoEmissor.Size = new Size(175, 15);
            this.lblDataConstiuicaoEmissor.TabIndex = 42;
            this.lblDataConstiuicaoEmissor.Tag = "1_1";
            this.lblDataConstiuicaoEmissor.Text = "DATA_CONSTITUICAO_EMISSOR";
            this.lblDataConstiuicaoEmissor.TextAlign = ContentAlignment.MiddleLeft;

            // grpbPrazoDuracao
            this.grpbPrazoDuracao.Controls.Add(this.chkPrazoDuracaoIndeterminado);
            this.grpbPrazoDuracao.Controls.Add(this.mtxtPrazoDuracao);
            this.grpbPrazoDuracao.Controls.Add(this.lblPrazoDuracao);
            this.grpbPrazoDuracao.Location = new Point(12, 199);
            this.grpbPrazoDuracao.Name = "grpbPrazoDuracao";
            this.grpbPrazoDuracao.Size = new Size(700, 73);
            this.grpbPrazoDuracao.TabIndex = 1;
            this.grpbPrazoDuracao.TabStop = false;
            this.grpbPrazoDuracao.Tag = "2";
            this.grpbPrazoDuracao.Text = "PRAZO_DURACAO";

            // chkPrazoDuracaoIndeterminado
            this.chkPrazoDuracaoIndeterminado.AutoSize = true;
            this.chkPrazoDuracaoIndeterminado.Location = new Point(6, 52);
            this.chkPrazoDuracaoIndeterminado.Name = "chkPrazoDuracaoIndeterminado";
            this.chkPrazoDuracaoIndeterminado.Size = new Size(212, 17);
            this.chkPrazoDuracaoIndeterminado.TabIndex = 4;
            this.chkPrazoDuracaoIndeterminado.Tag = "2_2";
            this.chkPrazoDuracaoIndeterminado.Text = "PRAZO_DURACAO_INDETERMINADO";
            this.chkPrazoDuracaoIndeterminado.UseVisualStyleBackColor = true;
            this.chkPrazoDuracaoIndeterminado.CheckedChanged += new EventHandler(this.chkPrazoDuracaoIndeterminado_CheckedChanged);

            // mtxtPrazoDuracao
            this.mtxtPrazoDuracao.BorderStyle = BorderStyle.FixedSingle;
            this.mtxtPrazoDuracao.Location = new Point(236, 19);
            this.mtxtPrazoDuracao.Mask = "00/00/0000";
            this.mtxtPrazoDuracao.Name = "mtxtPrazoDuracao";
            this.mtxtPrazoDuracao.Size = new Size(83, 22);
            this.mtxtPrazoDuracao.TabIndex = 3;
            this.mtxtPrazoDuracao.ValidatingType = typeof(DateTime);
            this.mtxtPrazoDuracao.Leave += new EventHandler(this.OnTxtPrazoDuracaoLeave);

            // lblPrazoDuracao
            this.lblPrazoDuracao.AutoSize = true;
            this.lblPrazoDuracao.Location = new Point(6, 26);
            this.lblPrazoDuracao.Name = "lblPrazoDuracao";
            this.lblPrazoDuracao.Size = new Size(105, 15);
            this.lblPrazoDuracao.TabIndex = 44;
            this.lblPrazoDuracao.Tag = "2_1";
            this.lblPrazoDuracao.Text = "PRAZO_DURACAO";
            this.lblPrazoDuracao.TextAlign = ContentAlignment.MiddleLeft;

            // grpbRegistroNORROVIO
            this.grpbRegistroNORROVIO.Controls.Add(this.chckBxRegistroSendoRequerido);
            this.grpbRegistroNORROVIO.Controls.Add(this.mtxtDataRegistroNorrovio);
            this.grpbRegistroNORROVIO.Controls.Add(this.lblDataRegistroNorrovio);
            this.grpbRegistroNORROVIO.Location = new Point(12, 278);
            this.grpbRegistroNORROVIO.Name = "grpbRegistroNORROVIO";
            this.grpbRegistroNORROVIO.Size = new Size(700, 77);
            this.grpbRegistroNORROVIO.TabIndex = 2;
            this.grpbRegistroNORROVIO.TabStop = false;
            this.grpbRegistroNORROVIO.Tag = "3";
            this.grpbRegistroNORROVIO.Text = "REGISTRO_NORROVIO";

            // chckBxRegistroSendoRequerido
            this.chckBxRegistroSendoRequerido.AutoSize = true;
            this.chckBxRegistroSendoRequerido.Location = new Point(9, 54);
            this.chckBxRegistroSendoRequerido.Name = "chckBxRegistroSendoRequerido";
            this.chckBxRegistroSendoRequerido.Size = new Size(187, 17);
            this.chckBxRegistroSendoRequerido.TabIndex = 6;
            this.chckBxRegistroSendoRequerido.Tag = "3_2";
            this.chckBxRegistroSendoRequerido.Text = "REGISTRO_SENDO_REQUERIDO";
            this.chckBxRegistroSendoRequerido.UseVisualStyleBackColor = true;
            this.chckBxRegistroSendoRequerido.CheckedChanged += new EventHandler(this.OnCheckBoxRegistroSendoRequeridoCheckedChanged);

            // mtxtDataRegistroNorrovio
            this.mtxtDataRegistroNorrovio.BorderStyle = BorderStyle.FixedSingle;
            this.mtxtDataRegistroNorrovio.Location = new Point(236, 20);
            this.mtxtDataRegistroNorrovio.Mask = "00/00/0000";
            this.mtxtDataRegistroNorrovio.Name = "mtxtDataRegistroNorrovio";
            this.mtxtDataRegistroNorrovio.Size = new Size(83, 22);
            this.mtxtDataRegistroNorrovio.TabIndex = 5;
            this.mtxtDataRegistroNorrovio.ValidatingType = typeof(DateTime);
            this.mtxtDataRegistroNorrovio.TextChanged += new EventHandler(this.OnTxtDataRegistroNorrovioTextChanged);
            this.mtxtDataRegistroNorrovio.Leave += new EventHandler(this.OnTxtDataRegistroNorrovioLeave);

            // lblDataRegistroNorrovio
            this.lblDataRegistroNorrovio.AutoSize = true;
            this.lblDataRegistroNorrovio.Location = new Point(6, 27);
            this.lblDataRegistroNorrovio.Name = "lblDataRegistroNorrovio";
            this.lblDataRegistroNorrovio.Size = new Size(123, 15);
            this.lblDataRegistroNorrovio.TabIndex = 46;
            this.lblDataRegistroNorrovio.Tag = "3_1";
            this.lblDataRegistroNorrovio.Text = "DATA_REGISTRO_NORROVIO";
            this.lblDataRegistroNorrovio.TextAlign = ContentAlignment.MiddleLeft;

            // bttSalvar
            this.bttSalvar.BackColor = Color.SteelBlue;
            this.bttSalvar.ForeColor = Color.White;
            this.bttSalvar.Location = new Point(639, 361);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new Size(73, 23);
            this.bttSalvar.TabIndex = 7;
            this.bttSalvar.Tag = "4";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new EventHandler(this.OnBttSalvarClick);

            // FormularioHistoricoEmissor
            this.Caption = "HISTORICO_EMISSOR";
            this.ClientSize = new Size(858, 470);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.grpbRegistroNORROVIO);
            this.Controls.Add(this.grpbPrazoDuracao);
            this.Controls.Add(this.grpbConstituicaoEmissor);
            this.Name = "FormularioHistoricoEmissor";
            this.Load += new EventHandler(this.OnFormularioHistoricoEmissorLoad);
            this.Shown += new EventHandler(this.FormularioHistoricoEmissor_Shown);
            ((System.ComponentModel.ISupportInitialize)this.ProvedorErro).EndInit();
            this.grpbConstituicaoEmissor.ResumeLayout(false);
            this.grpbConstituicaoEmissor.PerformLayout();
            this.grpbPrazoDuracao.ResumeLayout(false);
            this.grpbPrazoDuracao.PerformLayout();
            this.grpbRegistroNORROVIO.ResumeLayout(false);
            this.grpbRegistroNORROVIO.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
