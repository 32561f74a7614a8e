/*
 * Shows and edits a free-text annex for one securitized security of the document held by the MDI
 * parent form. Load reads that document and the selected security from the parent, fills three
 * read-only header boxes, parses the group, board, field and sub-field codes and builds a text
 * manager bound to them. Text moves into the manager when the text box is left, and it is
 * persisted by the save button, the public Salvar, or the prompt shown on closing. Three fields
 * are shared by all handlers: the change flag, the loading flag and the text manager, and Load
 * must run before any handler that uses the manager. A delivery protocol on the document locks
 * editing and suppresses the close prompt.
 */
#region USINGS

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Controls;

#endregion USINGS

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Inherits LiteralTraduzida, ExibirMensagens use, ProvedorErro and ControleToolTip from
    /// FormularioBase, and expects to be an MDI child of FormularioMdi for both its data and its
    /// status strip.
    /// </summary>
    public class FormularioTextoAnexoValorMobiliario : FormularioBase, Interface.IFormulario
    {
        /// <summary>
        /// Null until Load builds it, so txtTexto_Leave, Salvar and the save button depend on Load
        /// having completed.
        /// </summary>
        private TextoAnexoValorMobiliarioGerenciador _anexoTextoGerenciador;

        /// <summary>
        /// Replaced in Load by the parent's converted document; its ProtocoloEntrega decides both
        /// the read-only lock and whether closing asks to save.
        /// </summary>
        private Documento _documento;

        /// <summary>
        /// Indica se houve algum tipo de alteração.
        /// </summary>
        private bool _houveAlteracao = false;

        /// <summary>
        /// Set by leaving the text box and by a user change of the report type; cleared by a
        /// successful save, by the protocol lock in Load and by any close that is not cancelled.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Used only in Load to read the security and build the three header descriptions.
        /// </summary>
        private ValorMobiliarioSecuritizadoraGerenciador _valorMobiliarioSecuritizadoraGerenciador;

        /// <summary>
        /// Taken from the parent's selected security in Load and passed to both managers as the
        /// security key.
        /// </summary>
        private int _numeroIdentificacaoValorMobiliarioSecuritizadora;

        private int _codigoGrupo;

        /// <summary>
        /// A value set here before Load survives only when the parent's key has no group part,
        /// because Load overwrites it whenever that part is present and non-empty.
        /// </summary>
        public int CodigoGrupo
        {
            get { return _codigoGrupo; }
            set
            {
                _codigoGrupo = value;
            }
        }

        private int _codigoQuadro;

        /// <summary>
        /// Same rule as CodigoGrupo; the parsed board code also decides whether the save button
        /// rewrites the window title.
        /// </summary>
        public int CodigoQuadro
        {
            get { return _codigoQuadro; }
            set
            {
                _codigoQuadro = value;
            }
        }

        /// <summary>
        /// Filled only from the third part of the parent's key and passed to the text manager.
        /// </summary>
        private int _codigoCampo;

        /// <summary>
        /// Filled only from the fourth part of the parent's key and passed to the text manager.
        /// </summary>
        private int _codigoSubCampo;

        /// <summary>
        /// Gates the report-type panel, loading of its combo, the option-code-0 checks in both save
        /// paths and the tree reload after saving.
        /// </summary>
        private bool _exibirTipoRelatorio = false;

        /// <summary>
        /// True only while Load runs, so combo events raised by binding are not counted as edits.
        /// </summary>
        private bool _estaCarregando = false;

        private IContainer components = null;

        private ButtonPadrao btnSalvar;
        private TextBox txtTexto;
        private MetroPanel panel1;
        private ComboBoxPadrao cboTipoRelatorio;
        private MetroLabel lblTipoRelatorio;
        private MetroPanel panel2;
        private MetroPanel panel3;
        private MetroPanel panel4;
        private TextBoxPadrao txtRegimeFiduciario;
        private MetroLabel lblValorMobiliario;
        private TextBoxPadrao txtValorMobiliario;
        private MetroLabel lblEmissao;
        private TextBoxPadrao txtEmissaoSerie;
        private MetroLabel lblRegimeFiduciario;

        /// <summary>
        /// Only builds the controls; no data is read until Load, which needs MdiParent to be set.
        /// </summary>
        public FormularioTextoAnexoValorMobiliario()
        {
            InitializeComponent();
        }

        private void FormularioTextoAnexoValorMobiliario_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// FormClosing runs before FormClosed; setting e.Cancel is the only way the window stays
        /// open.
        /// </summary>
        private void FormularioTextoAnexoValorMobiliario_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The save prompt appears only when something changed and the document has no delivery
            // protocol. When the user answers Yes, a failing or rejected save leaves the change
            // flag set, and that cancels the close.
            if (txtTexto.Focused)
            {
                // The call also sets the change flag, so closing while the box has focus always
                // leads to the save prompt unless the document is protocolled.
                txtTexto_Leave(txtTexto, EventArgs.Empty);
            }
            if (HouveAlteracao && String.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                System.Windows.Forms.DialogResult dr;
                // Answering No skips the save, and the flag is then cleared below, so the unsaved
                // text is dropped and the form closes.
                dr = ExibirMensagens.PerguntaSimNao(this, LiteralTraduzida("SALVAR").DescricaoLiteral, LiteralTraduzida("SALVAR_ANTES_DE_SAIR").DescricaoLiteral, false);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        // btnSalvar_Click shows and swallows errors raised inside its own try
                        // block, so this catch sees only exceptions that escape that handling.
                        btnSalvar_Click(this, null);
                        if (HouveAlteracao)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Cancel is set before rethrowing so the form stays open even though the
                        // exception leaves this handler.
                        e.Cancel = true;
                        throw ex;
                    }
                }
            }
            // The flag is cleared on every pass through this handler that lets the form close.
            HouveAlteracao = false;
        }

        private void FormularioTextoAnexoValorMobiliario_Load(object sender, EventArgs e)
        {
            // Iniciando a variável para evitar que o sistema mude o valor dos campos in-line
            _estaCarregando = true;

            // The document comes from the MDI parent, so this form must be opened as an MDI child
            // or the casts fail.
            _documento = new Documento();
            _documento = ((FormularioMdi)MdiParent).ConversorDocumento();

            // Pegar o Número de Identificação do Valor Mobiliário Selecionado.
            _numeroIdentificacaoValorMobiliarioSecuritizadora = (((FormularioMdi)MdiParent).ValorMobiliarioSecuritizadoraSelecionado.NumeroIdentificacaoValorMobiliario);

            // Título que fica no cabeçalho da página
            lblValorMobiliario.Text = LiteralTraduzida("TITULO_VALOR_MOBILIARIO").DescricaoCompletaLiteral;
            lblEmissao.Text = LiteralTraduzida("TITULO_EMISSAO_SERIES").DescricaoCompletaLiteral;

            // Regime Fiduciário
            lblRegimeFiduciario.Text = LiteralTraduzida("TITULO_TELA_REGIME_FIDUCIARIO").DescricaoCompletaLiteral;

            _valorMobiliarioSecuritizadoraGerenciador = new ValorMobiliarioSecuritizadoraGerenciador();

            // The security is looked up by the document's sequence number and the selected
            // identification number; its type code and fiduciary indicator feed the header boxes.
            ValorMobiliarioSecuritizadora valorMobiliarioSecuritizado = _valorMobiliarioSecuritizadoraGerenciador.Selecionar(_documento.NumeroSequencialDocumento, _numeroIdentificacaoValorMobiliarioSecuritizadora);
            txtValorMobiliario.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoValorMobiliarioSecuritizadora(valorMobiliarioSecuritizado.CodigoTipoValorMobiliario, true);

            txtRegimeFiduciario.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoRegimeFiduciario(valorMobiliarioSecuritizado.IndicadorInstituicaoRegimeFiduciario, false);
            txtEmissaoSerie.Text = _valorMobiliarioSecuritizadoraGerenciador.MontarTextoSerieEmissao(valorMobiliarioSecuritizado);

            // Botão Salvar da página.
            btnSalvar.Text = LiteralTraduzida("SALVAR").DescricaoCompletaLiteral;

            // panel1 holds the report-type label and combo, so hiding it removes the whole choice
            // from the layout.
            if (_exibirTipoRelatorio)
            {
                panel1.Visible = true;
                CarregarTipoRelatorio();
            }
            else
            {
                panel1.Visible = false;
            }

            // The key comes from the MDI parent as up to five '|'-separated parts: group, board,
            // field, sub-field. With five parts the fifth is ignored; with more than five, or an
            // empty string, nothing is taken and every code keeps its previous value, zero on
            // first load.
            string[] codigoGrupoQuadroCampo = FormularioMdi.CodigosGrupoQuadroCampo.Split('|');

            // An empty string means the part was absent, and the matching code is then left
            // untouched.
            string codigoGrupo = "";
            string codigoQuadro = "";
            string codigoCampo = "";
            string codigoSubCampo = "";

            // Five and four parts give the same four codes. For example "10|20|30|40" gives group
            // 10, board 20, field 30, sub-field 40, while "10|20" sets only group 10 and board 20.
            if (codigoGrupoQuadroCampo.Length == 5)
            {
                codigoGrupo = codigoGrupoQuadroCampo[0];
                codigoQuadro = codigoGrupoQuadroCampo[1];
                codigoCampo = codigoGrupoQuadroCampo[2];
                codigoSubCampo = codigoGrupoQuadroCampo[3];
            }
            else if (codigoGrupoQuadroCampo.Length == 4)
            {
                codigoGrupo = codigoGrupoQuadroCampo[0];
                codigoQuadro = codigoGrupoQuadroCampo[1];
                codigoCampo = codigoGrupoQuadroCampo[2];
                codigoSubCampo = codigoGrupoQuadroCampo[3];
            }
            else if (codigoGrupoQuadroCampo.Length == 3)
            {
                codigoGrupo = codigoGrupoQuadroCampo[0];
                codigoQuadro = codigoGrupoQuadroCampo[1];
                codigoCampo = codigoGrupoQuadroCampo[2];
            }
            else if (codigoGrupoQuadroCampo.Length == 2)
            {
                codigoGrupo = codigoGrupoQuadroCampo[0];
                codigoQuadro = codigoGrupoQuadroCampo[1];
            }
            else if (codigoGrupoQuadroCampo.Length == 1)
            {
                codigoGrupo = codigoGrupoQuadroCampo[0];
            }

            //Transformo os dados para números inteiros
            if (!String.IsNullOrEmpty(codigoGrupo))
            {
                // Convert.ToInt32 throws FormatException for a part that is not a whole number,
                // such as "10|A", and that exception leaves Load before the manager is created.
                _codigoGrupo = Convert.ToInt32(codigoGrupo);
            }

            if (!String.IsNullOrEmpty(codigoQuadro))
            {
                _codigoQuadro = Convert.ToInt32(codigoQuadro);
            }

            if (!String.IsNullOrEmpty(codigoCampo))
            {
                _codigoCampo = Convert.ToInt32(codigoCampo);
            }

            if (!String.IsNullOrEmpty(codigoSubCampo))
            {
                _codigoSubCampo = Convert.ToInt32(codigoSubCampo);
            }

            // The manager is built only after the four codes are parsed, because it is bound to
            // the document, the security and the parsed codes; it must exist before txtTexto_Leave
            // or Salvar can run.
            _anexoTextoGerenciador = new TextoAnexoValorMobiliarioGerenciador(_documento.NumeroSequencialDocumento, _numeroIdentificacaoValorMobiliarioSecuritizadora, _codigoGrupo, _codigoQuadro, _codigoCampo, _codigoSubCampo);
            // Shows the text already stored for this document, security and code set.
            txtTexto.Text = _anexoTextoGerenciador.RetornarTexto();

            //Verifica se existe a protocolização. Se for diferente de nulo o documento ja foi protocolizado e nao se pode alterar mais nada
            if (!String.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                txtTexto.ReadOnly = true;
                btnSalvar.Enabled = false;
                cboTipoRelatorio.Enabled = false;
                // Clearing the flag here is paired with the protocol check in FormClosing, so a
                // locked document never prompts to save.
                HouveAlteracao = false;
            }

            // Liberando a apresentação dos campos com in-line.
            _estaCarregando = false;
        }

        /// <summary>
        /// Each control whose Tag is not empty gets its caption from the group/board/field resource
        /// list for this document type, literal version and language.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            // Fetches the resource list once and reuses it for every control instead of querying
            // per control.
            GrupoQuadroCampoGerenciador gerenciador = new GrupoQuadroCampoGerenciador();

            // The list is keyed by document type, literal version, group/board/field version and
            // the configured language.
            IList<TituloGrupoQuadroCampo> lista = gerenciador.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            foreach (Control item in Controls)
            {
                // toolTip is false here, so only each control's Text changes.
                AtualizarTodasLiterais(item, false, lista);
            }
        }

        /// <param name="controle"></param>
        /// <param name="toolTip"></param>
        /// <param name="lista"></param>
        private void AtualizarTodasLiterais(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            //Verifico se a propriedade TAG está nula, para não dar erro. Nem todos os componentes possuem TAG
            if (controle.Tag != null)
            {
                // A control with an empty Tag keeps its text, but its children are still visited
                // below.
                if (!String.IsNullOrEmpty(controle.Tag.ToString()))
                {
                    AtualizarLiteral(controle, toolTip, lista);
                }
            }

            //depois pego todos componentes internos do via formulário
            if (controle.Controls.Count > 0)
            {
                // Depth-first walk: labels inside panel4 are reached through panel3 and then
                // panel4.
                foreach (Control item in controle.Controls)
                {
                    AtualizarTodasLiterais(item, toolTip, lista);
                }
            }
        }

        /// <param name="controle"></param>
        /// <param name="toolTip"></param>
        /// <param name="lista"></param>
        private void AtualizarLiteral(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            // The lookup key combines the document type, the parent's tree-view group and board
            // order and the control's Tag, so Tags "1", "2" and "3" resolve differently for each
            // board.
            GrupoQuadroCampoGerenciador literalGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo literal = new TituloGrupoQuadroCampo();

            if (controle.Tag != null)
            {
                literal = literalGerenciador.SelecionaResource(
                    Funcoes.RetornarTagCampo(
                        _documento.CodigoTipoDocumento.ToString(),
                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);

                // The short description becomes the caption and the full description is used only
                // for the tooltip.
                controle.Text = literal.TituloLiteral.DescricaoLiteral;

                //verifico se é apresentação de ToolTip para que possa implementar nas propriedades
                if (toolTip)
                {
                    ControleToolTip.SetToolTip(controle, literal.TituloLiteral.DescricaoCompletaLiteral);
                }
            }
        }

        /// <summary>
        /// Salvar o dados informados.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Salvar repeats the report type check because it is public and may be called
                // without going through the button handler.
                if (_exibirTipoRelatorio)
                {
                    // No ValueMember is set on the combo, so SelectedValue is the selected
                    // DetalheDominio itself and the cast holds.
                    if (Convert.ToInt32(((DetalheDominio)cboTipoRelatorio.SelectedValue).Dominio.CodigoOpcao) == 0)
                    {
                        // The message is a literal key, not display text.
                        throw new Exception("SELECIONE_TIPO_RELATORIO");
                    }
                }

                // Persists whatever the last AtribuirTexto call handed to the manager.
                _anexoTextoGerenciador.Salvar();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Exclui o dado configurado.
        /// </summary>
        public void Excluir()
        {
            //Nada a fazer. Nao ha exclusão aqui.
        }

        /// <summary>
        /// Limpa a tela para que possa realizar um novo cadastramento.
        /// </summary>
        public void Limpar()
        {
            //Nada a fazer. Nao ha limpeza aqui.
        }

        /// <summary>
        /// Valida os campos estão corretos.
        /// </summary>
        public void Validar()
        {
            //A validação está sendo feita dentro do gerenciador, pois nao temos a apresentação de controles e msg de erro na janela como estávamos acostumados a implementar.
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Without a recorded change nothing is sent to the manager. When the report type is
            // shown, the blank first entry (option code 0) must not be the one selected.
            if (!HouveAlteracao)
            {
                // Returns without touching the status strip or the flag.
                ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }
            else
            {
                if (_exibirTipoRelatorio)
                {
                    if (Convert.ToInt32(((DetalheDominio)cboTipoRelatorio.SelectedValue).Dominio.CodigoOpcao) == 0)
                    {
                        // Returning here leaves the flag set, so a save triggered from FormClosing
                        // cancels the close.
                        ExibirMensagens.Informacao(MdiParent, "Enet", LiteralTraduzida("SELECIONE_TIPO_RELATORIO").DescricaoLiteral);
                        return;
                    }
                }
            }
            {
                try
                {
                    ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    // Runs the report type check again and then the manager's save; an exception
                    // skips everything up to the catch, including clearing the flag.
                    Salvar();

                    // Reloads the parent's tree only when the report type was shown, since that
                    // choice can change what the tree lists.
                    if (_exibirTipoRelatorio)
                    {
                        ((FormularioMdi)MdiParent).LoadTreeView();
                    }

                    // Cleared only after Salvar returned, so a failed save still counts as pending
                    // on close.
                    HouveAlteracao = false;
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    // For boards 1655 and 209 the chosen report type's description is added to the
                    // title. When the title already contains '-', only the part before the first
                    // '-' is kept. For example, "Anexo - X" with "Anual" selected becomes "Anexo
                    // Anual".
                    if ((_codigoQuadro == 1655 || _codigoQuadro == 209) && cboTipoRelatorio.SelectedItem != null)
                    {
                        // When the report-type combo was never loaded it has no items,
                        // SelectedItem is null and the title is left as it was.
                        if (this.Text.IndexOf('-') < 0)
                            this.Text = this.Text + " " + ((DetalheDominio)cboTipoRelatorio.SelectedItem).DescricaoOpcaoDominio;
                        else
                        {
                            string[] arrayTitulo = this.Text.Split('-');
                            this.Text = arrayTitulo[0] + " " + ((DetalheDominio)cboTipoRelatorio.SelectedItem).DescricaoOpcaoDominio;
                        }
                    
                    }
                        

                    // Uses the title after any rewrite, so the message names the report type too.
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
                catch (Exception ex)
                {
                    // The exception message is used as a literal key, so messages such as
                    // "SELECIONE_TIPO_RELATORIO" are shown translated.
                    ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
            }
        }

        /// <summary>
        /// The text reaches the manager when the box loses focus, or when the form closes while the
        /// box has focus. Leaving the box marks a change even when the text is the same.
        /// </summary>
        private void txtTexto_Leave(object sender, EventArgs e)
        {
            try
            {
                // If AtribuirTexto throws, the flag is not set and the raw exception message is
                // shown without translation.
                _anexoTextoGerenciador.AtribuirTexto(txtTexto.Text);
                _houveAlteracao = true;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, "ERRO", ex.Message, ex);
                return;
            }
        }

        /// <summary>
        /// While Load is running, binding the combo's data source raises this event;
        /// _estaCarregando stops that from counting as a user change.
        /// </summary>
        private void cboTipoRelatorio_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Após a tela ter sido carregada, ele verifica se houve alteração para habilitar o botão salvar.
            if (!_estaCarregando)
            {
                try
                {
                    // Any selection change after loading, including going back to the blank entry,
                    // counts as an edit.
                    _houveAlteracao = true;
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(cboTipoRelatorio, LiteralTraduzida(ex.Message).DescricaoLiteral);
                    return;
                }
            }
        }

        /// <summary>
        /// A blank entry with option code 0 is put first so that, before the user picks a type, the
        /// selection reads as "none chosen", which the save checks reject.
        /// </summary>
        private void CarregarTipoRelatorio()
        {
            // The list is rebuilt on each call, so the blank entry is always first and appears
            // once.
            AnexoDocumentoGerenciador gerenciador = new AnexoDocumentoGerenciador();
            List<DetalheDominio> tiposRelatorio = new List<DetalheDominio>();
            DetalheDominio detalheselecao = new DetalheDominio();
            detalheselecao.DescricaoOpcaoDominio = string.Empty;
            detalheselecao.Dominio.CodigoOpcao = 0;
            tiposRelatorio.Add(detalheselecao);

            // Types from the manager follow the blank entry in the order the manager returns them.
            tiposRelatorio.AddRange(gerenciador.ListarTipoRelatorio());

            // Assigning DataSource selects the first item, the blank entry, and raises
            // SelectedIndexChanged while the loading flag is still true.
            cboTipoRelatorio.DataSource = tiposRelatorio;
            // Only the description is shown; with no ValueMember the whole item is the value read
            // by the save checks.
            cboTipoRelatorio.DisplayMember = "DescricaoOpcaoDominio";
            cboTipoRelatorio.Enabled = true;
        }

        /// <summary>
        /// Lays out panel1 (report type) on top, panel2 (save button) at the bottom and panel3
        /// filling the rest, with panel4's read-only header docked above the multiline text box;
        /// the label and button Tags are the keys AtualizarLiteral resolves.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSalvar = new ButtonPadrao();
            this.txtTexto = new TextBox();
            this.panel1 = new MetroPanel();
            this.cboTipoRelatorio = new ComboBoxPadrao();
            this.lblTipoRelatorio = new MetroLabel();
            this.panel2 = new MetroPanel();
            this.panel3 = new MetroPanel();
            this.panel4 = new MetroPanel();
            this.txtRegimeFiduciario = new TextBoxPadrao();
            this.lblValorMobiliario = new MetroLabel();
            this.txtValorMobiliario = new TextBoxPadrao();
            this.lblEmissao = new MetroLabel();
            this.txtEmissaoSerie = new TextBoxPadrao();
            this.lblRegimeFiduciario = new MetroLabel();
            ((ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = Color.SteelBlue;
            this.btnSalvar.Dock = DockStyle.Right;
            this.btnSalvar.ForeColor = Color.White;
            this.btnSalvar.Location = new Point(598, 0);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new Size(75, 23);
            this.btnSalvar.TabIndex = 0;
            this.btnSalvar.Tag = "1";
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new EventHandler(this.btnSalvar_Click);
            // 
            // txtTexto
            // 
            this.txtTexto.Dock = DockStyle.Fill;
            this.txtTexto.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTexto.Location = new Point(0, 52);
            this.txtTexto.MaxLength = 999999;
            this.txtTexto.Multiline = true;
            this.txtTexto.Name = "txtTexto";
            this.txtTexto.ScrollBars = ScrollBars.Vertical;
            this.txtTexto.Size = new Size(673, 426);
            this.txtTexto.TabIndex = 1;
            this.txtTexto.Leave += new EventHandler(this.txtTexto_Leave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboTipoRelatorio);
            this.panel1.Controls.Add(this.lblTipoRelatorio);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.HorizontalScrollbarBarColor = true;
            this.panel1.HorizontalScrollbarHighlightOnWheel = false;
            this.panel1.HorizontalScrollbarSize = 10;
            this.panel1.Location = new Point(20, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(673, 52);
            this.panel1.TabIndex = 2;
            this.panel1.VerticalScrollbarBarColor = true;
            this.panel1.VerticalScrollbarHighlightOnWheel = false;
            this.panel1.VerticalScrollbarSize = 10;
            // 
            // cboTipoRelatorio
            // 
            this.cboTipoRelatorio.FormattingEnabled = true;
            this.cboTipoRelatorio.ItemHeight = 19;
            this.cboTipoRelatorio.Location = new Point(4, 21);
            this.cboTipoRelatorio.Name = "cboTipoRelatorio";
            this.cboTipoRelatorio.Size = new Size(196, 25);
            this.cboTipoRelatorio.TabIndex = 1;
            this.cboTipoRelatorio.UseSelectable = true;
            this.cboTipoRelatorio.SelectedIndexChanged += new EventHandler(this.cboTipoRelatorio_SelectedIndexChanged);
            // 
            // lblTipoRelatorio
            // 
            this.lblTipoRelatorio.AutoSize = true;
            this.lblTipoRelatorio.Location = new Point(4, 4);
            this.lblTipoRelatorio.Name = "lblTipoRelatorio";
            this.lblTipoRelatorio.Size = new Size(97, 15);
            this.lblTipoRelatorio.TabIndex = 0;
            this.lblTipoRelatorio.Tag = "2";
            this.lblTipoRelatorio.Text = "TIPO_RELATORIO";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSalvar);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.HorizontalScrollbarBarColor = true;
            this.panel2.HorizontalScrollbarHighlightOnWheel = false;
            this.panel2.HorizontalScrollbarSize = 10;
            this.panel2.Location = new Point(20, 560);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(673, 23);
            this.panel2.TabIndex = 3;
            this.panel2.VerticalScrollbarBarColor = true;
            this.panel2.VerticalScrollbarHighlightOnWheel = false;
            this.panel2.VerticalScrollbarSize = 10;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtTexto);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.HorizontalScrollbarBarColor = true;
            this.panel3.HorizontalScrollbarHighlightOnWheel = false;
            this.panel3.HorizontalScrollbarSize = 10;
            this.panel3.Location = new Point(20, 82);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(673, 478);
            this.panel3.TabIndex = 4;
            this.panel3.VerticalScrollbarBarColor = true;
            this.panel3.VerticalScrollbarHighlightOnWheel = false;
            this.panel3.VerticalScrollbarSize = 10;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtRegimeFiduciario);
            this.panel4.Controls.Add(this.lblValorMobiliario);
            this.panel4.Controls.Add(this.txtValorMobiliario);
            this.panel4.Controls.Add(this.lblEmissao);
            this.panel4.Controls.Add(this.txtEmissaoSerie);
            this.panel4.Controls.Add(this.lblRegimeFiduciario);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.HorizontalScrollbarBarColor = true;
            this.panel4.HorizontalScrollbarHighlightOnWheel = false;
            this.panel4.HorizontalScrollbarSize = 10;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(673, 52);
            this.panel4.TabIndex = 3;
            this.panel4.VerticalScrollbarBarColor = true;
            this.panel4.VerticalScrollbarHighlightOnWheel = false;
            this.panel4.VerticalScrollbarSize = 10;
            // 
            // txtRegimeFiduciario
            // 
            this.txtRegimeFiduciario.CustomButton.Image = null;
            this.txtRegimeFiduciario.CustomButton.Location = new Point(70, 2);
            this.txtRegimeFiduciario.CustomButton.Name = "";
            this.txtRegimeFiduciario.CustomButton.Size = new Size(15, 15);
            this.txtRegimeFiduciario.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRegimeFiduciario.CustomButton.TabIndex = 1;
            this.txtRegimeFiduciario.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRegimeFiduciario.CustomButton.UseSelectable = true;
            this.txtRegimeFiduciario.CustomButton.Visible = false;
            this.txtRegimeFiduciario.Enabled = false;
            this.txtRegimeFiduciario.Lines = new string[0];
            this.txtRegimeFiduciario.Location = new Point(547, 24);
            this.txtRegimeFiduciario.MaxLength = 32767;
            this.txtRegimeFiduciario.Name = "txtRegimeFiduciario";
            this.txtRegimeFiduciario.PasswordChar = '\0';
            this.txtRegimeFiduciario.ReadOnly = true;
            this.txtRegimeFiduciario.ScrollBars = ScrollBars.None;
            this.txtRegimeFiduciario.SelectedText = "";
            this.txtRegimeFiduciario.SelectionLength = 0;
            this.txtRegimeFiduciario.SelectionStart = 0;
            this.txtRegimeFiduciario.ShortcutsEnabled = true;
            this.txtRegimeFiduciario.Size = new Size(123, 20);
            this.txtRegimeFiduciario.TabIndex = 179;
            this.txtRegimeFiduciario.UseSelectable = true;
            this.txtRegimeFiduciario.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtRegimeFiduciario.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // lblValorMobiliario
            // 
            this.lblValorMobiliario.AutoSize = true;
            this.lblValorMobiliario.Location = new Point(7, 7);
            this.lblValorMobiliario.Name = "lblValorMobiliario";
            this.lblValorMobiliario.Size = new Size(85, 15);
            this.lblValorMobiliario.TabIndex = 178;
            this.lblValorMobiliario.Tag = "1";
            this.lblValorMobiliario.Text = "Valor Mobiliário";
            // 
            // txtValorMobiliario
            // 
            this.txtValorMobiliario.CustomButton.Image = null;
            this.txtValorMobiliario.CustomButton.Location = new Point(107, 2);
            this.txtValorMobiliario.CustomButton.Name = "";
            this.txtValorMobiliario.CustomButton.Size = new Size(15, 15);
            this.txtValorMobiliario.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtValorMobiliario.CustomButton.TabIndex = 1;
            this.txtValorMobiliario.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtValorMobiliario.CustomButton.UseSelectable = true;
            this.txtValorMobiliario.CustomButton.Visible = false;
            this.txtValorMobiliario.Enabled = false;
            this.txtValorMobiliario.Lines = new string[0];
            this.txtValorMobiliario.Location = new Point(7, 24);
            this.txtValorMobiliario.MaxLength = 32767;
            this.txtValorMobiliario.Name = "txtValorMobiliario";
            this.txtValorMobiliario.PasswordChar = '\0';
            this.txtValorMobiliario.ReadOnly = true;
            this.txtValorMobiliario.ScrollBars = ScrollBars.None;
            this.txtValorMobiliario.SelectedText = "";
            this.txtValorMobiliario.SelectionLength = 0;
            this.txtValorMobiliario.SelectionStart = 0;
            this.txtValorMobiliario.ShortcutsEnabled = true;
            this.txtValorMobiliario.Size = new Size(125, 20);
            this.txtValorMobiliario.TabIndex = 177;
            this.txtValorMobiliario.UseSelectable = true;
            this.txtValorMobiliario.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtValorMobiliario.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // lblEmissao
            // 
            this.lblEmissao.AutoSize = true;
            this.lblEmissao.Location = new Point(156, 7);
            this.lblEmissao.Name = "lblEmissao";
            this.lblEmissao.Size = new Size(87, 15);
            this.lblEmissao.TabIndex = 176;
            this.lblEmissao.Tag = "2";
            this.lblEmissao.Text = "Emissão/Série(s)";
            // 
            // txtEmissaoSerie
            // 
            this.txtEmissaoSerie.CustomButton.Image = null;
            this.txtEmissaoSerie.CustomButton.Location = new Point(356, 2);
            this.txtEmissaoSerie.CustomButton.Name = "";
            this.txtEmissaoSerie.CustomButton.Size = new Size(15, 15);
            this.txtEmissaoSerie.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmissaoSerie.CustomButton.TabIndex = 1;
            this.txtEmissaoSerie.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissaoSerie.CustomButton.UseSelectable = true;
            this.txtEmissaoSerie.CustomButton.Visible = false;
            this.txtEmissaoSerie.Enabled = false;
            this.txtEmissaoSerie.Lines = new string[0];
            this.txtEmissaoSerie.Location = new Point(159, 24);
            this.txtEmissaoSerie.MaxLength = 32767;
            this.txtEmissaoSerie.Name = "txtEmissaoSerie";
            this.txtEmissaoSerie.PasswordChar = '\0';
            this.txtEmissaoSerie.ReadOnly = true;
            this.txtEmissaoSerie.ScrollBars = ScrollBars.None;
            this.txtEmissaoSerie.SelectedText = "";
            this.txtEmissaoSerie.SelectionLength = 0;
            this.txtEmissaoSerie.SelectionStart = 0;
            this.txtEmissaoSerie.ShortcutsEnabled = true;
            this.txtEmissaoSerie.Size = new Size(374, 20);
            this.txtEmissaoSerie.TabIndex = 175;
            this.txtEmissaoSerie.UseSelectable = true;
            this.txtEmissaoSerie.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtEmissaoSerie.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // lblRegimeFiduciario
            // 
            this.lblRegimeFiduciario.AutoSize = true;
            this.lblRegimeFiduciario.Location = new Point(545, 7);
            this.lblRegimeFiduciario.Name = "lblRegimeFiduciario";
            this.lblRegimeFiduciario.Size = new Size(95, 15);
            this.lblRegimeFiduciario.TabIndex = 174;
            this.lblRegimeFiduciario.Tag = "3";
            this.lblRegimeFiduciario.Text = "Regime Fiduciário";
            // 
            // FormularioTextoAnexoValorMobiliario
            // 
            this.Caption = "FormularioTextoAnexoValorMobiliario";
            this.ClientSize = new Size(713, 603);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FormularioTextoAnexoValorMobiliario";
            this.FormClosing += new FormClosingEventHandler(this.FormularioTextoAnexoValorMobiliario_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FormularioTextoAnexoValorMobiliario_FormClosed);
            this.Load += new EventHandler(this.FormularioTextoAnexoValorMobiliario_Load);
            ((ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
