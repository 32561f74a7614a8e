/*
 * Base Metro-styled form that other forms inherit. It sets up an error provider and tooltips, and
 * it wires the Load and Shown handlers. It gives subclasses literal (label) translation keyed on
 * the configured language and a literal version. That version comes from the static
 * DocumentoSelecionadoBase when a document is selected, and from the literal manager otherwise.
 * Resource lists must be loaded with ListarResources or ListarResourcesAuxiliar before
 * RetornarResource or RetornarResourceAuxiliar look tags up in them. The remaining helpers build
 * currency and quantity scale labels, select combo items by domain code, and disable input
 * controls once a document carries a protocol number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using DetalheDominio = Torvazo.Formularios.Entidades.DetalheDominio;
using Documento = Torvazo.Formularios.Entidades.Documento;
using Literal = Torvazo.Formularios.Entidades.Literal;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Negocios;
using MetroFramework.Forms;
using MetroFramework.Controls;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class FormularioMetroBase : MetroForm
    {
        #region Variaveis Globais

        /// <summary>
        /// Static and shared by every form. VersaoLiteralAtual overwrites it on each read, so it
        /// only holds the last computed value.
        /// </summary>
        private static Torvazo.Formularios.Entidades.VersaoLiteral _versaoLiteralAtual;

        private LiteralGerenciador _literalGerenciador = new LiteralGerenciador();
        private DocumentoGerenciador _documentoGerenciador = new DocumentoGerenciador();

        /// <summary>
        /// Only checked in the Shown handler, and only for forms without an MDI parent. When true,
        /// such a form closes right after it is shown.
        /// </summary>
        public bool FecharFormulario = false;
        private System.ComponentModel.IContainer components;
        public ErrorProvider ProvedorErro;
        public ToolTip ControleToolTip;
        /// <summary>
        /// Primary resource list, filled by ListarResources and searched by RetornarResource. It
        /// stays null until ListarResources runs.
        /// </summary>
        private IList<TituloGrupoQuadroCampo> _listGrupoQuadroCampo;
        /// <summary>
        /// Auxiliary list, filled by ListarResourcesAuxiliar and searched by
        /// RetornarResourceAuxiliar. It is independent of the primary list.
        /// </summary>
        private IList<TituloGrupoQuadroCampo> _listGrupoQuadroCampoAuxiliar;
        private MetroFramework.Components.MetroStyleManager metroStyleManager1;
        private MetroFramework.Components.MetroStyleExtender metroStyleExtender1;
        private MetroFramework.Components.MetroToolTip metroToolTip1;

        /// <summary>
        /// Static selection shared across all forms. It decides which literal version
        /// VersaoLiteralAtual returns.
        /// </summary>
        public static Documento DocumentoSelecionadoBase;
        #endregion

        #region Construtores
        public FormularioMetroBase()
        {
            InitializeComponent();

            
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
        }
        #endregion

        public string Caption { get; set; }

        #region Propriedades
        /// <summary>
        /// Recomputed on every get. With no selected document, or one whose sequence number is 0,
        /// it asks the manager for the current version and substitutes an empty VersaoLiteral when
        /// the manager returns null. Otherwise the selected document's own VersaoLiteral is used.
        /// The literal methods below depend on this choice.
        /// </summary>
        public static VersaoLiteral VersaoLiteralAtual
        {
            get
            {
                Torvazo.Formularios.Gerenciador.LiteralGerenciador _literalGerenciador = new LiteralGerenciador();
                Torvazo.Formularios.Entidades.VersaoLiteral _versaoLiteral = new VersaoLiteral();
                if (DocumentoSelecionadoBase == null || DocumentoSelecionadoBase.NumeroSequencialDocumento == 0)
                {
                    _versaoLiteral = _literalGerenciador.RetornarVersaoLiteralAtual();
                    if (_versaoLiteral == null)
                    {
                        _versaoLiteralAtual = new VersaoLiteral();
                    }
                    else
                    {
                        _versaoLiteralAtual = _versaoLiteral;
                    }
                }
                else
                {
                    _versaoLiteralAtual = DocumentoSelecionadoBase.VersaoLiteral;
                }
                return _versaoLiteralAtual;
            }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Evento inicial a ser informado em todos os formulários
        /// </summary>
        public void FormularioBase_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// An MDI child asks its parent to check the progress bar. A top-level form instead honours
        /// FecharFormulario.
        /// </summary>
        public void FormularioBase_Shown(object sender, EventArgs e)
        {
            if (this.MdiParent != null)
            {
                ((FormularioMdi)this.MdiParent).VerificarToolStripProgressBar();
            }
            else
            {
                if (this.FecharFormulario)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Does nothing by default; subclasses override it to refresh their view of the selected
        /// document.
        /// </summary>
        public virtual void AtualizarDocumentoSelecionado(string nomeformulario)
        {
        }

        /// <summary>
        /// Loops until TestarConexao returns text that is blank after trimming. On OK the
        /// configuration dialog opens and the connection is retested only if that dialog returns
        /// OK. If the dialog is cancelled, the old error stays and the question is asked again.
        /// Only choosing Cancel on the message box returns false.
        /// </summary>
        public static bool TestarConexao()
        {
            TesteConexaoNegocios _testeConexaoNegocios = new TesteConexaoNegocios();
            string retorno = _testeConexaoNegocios.TestarConexao();
            while (retorno.Trim() != "")
            {
                if (MessageBox.Show("Erro ao Conectar ao banco. Selecione outro Banco", "EmpresasNet", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if (CarregarFormularioConfiguracao())
                    {
                        retorno = _testeConexaoNegocios.TestarConexao();
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the configuration dialog ends with DialogResult.OK.
        /// </summary>
        private static bool CarregarFormularioConfiguracao()
        {
            string strMensagemErro = string.Empty;
            FormularioConfiguracoes _configuracao = new FormularioConfiguracoes();
            DialogResult result = _configuracao.ShowDialog();
            if (result == DialogResult.OK)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Retorna a descrição da escala de moeda
        /// </summary>
        /// <returns></returns>
        public string EscalaMoeda(long numeroSequencialDocumento)
        {
            // Loads the document by its sequence number and reuses the Documento overload.
            return EscalaMoeda(_documentoGerenciador.Selecionar(numeroSequencialDocumento));
        }
        /// <summary>
        /// Retorna a descrição da escala de moeda
        /// </summary>
        /// <returns></returns>
        public string EscalaMoeda(Documento documento)
        {
            // Builds the label in two passes, first the currency and then the scale. If no
            // currency matches, the scale is never looked up and the result is "".
            string descricaoEscala = "";
            List<DetalheDominio> escalasMoeda = new List<DetalheDominio>();
            escalasMoeda.AddRange(_documentoGerenciador.ListarMoedas());
            foreach (DetalheDominio element in escalasMoeda)
            {
                if (documento.CodigoMoeda == element.Dominio.CodigoOpcao)
                {
                    // Uses += so that several matching currencies would be concatenated with no
                    // separator.
                    descricaoEscala += element.DescricaoPluralOpcaoDominio;
                }
            }
            if (descricaoEscala.Trim().Length > 0)
            {
                escalasMoeda = new List<DetalheDominio>();
                escalasMoeda.AddRange(_documentoGerenciador.ListarEscalasMoeda());
                foreach (DetalheDominio element in escalasMoeda)
                {
                    // A scale code of 1 adds nothing. For example, currency plural P with scale
                    // code 3 and description S gives "(P S)", while scale code 1 gives "(P)".
                    if (documento.CodigoEscalaMoeda == element.Dominio.CodigoOpcao && documento.CodigoEscalaMoeda != 1)
                    {
                        descricaoEscala = descricaoEscala + " " + element.DescricaoOpcaoDominio;
                    }
                }
            }
            if (!string.IsNullOrEmpty(descricaoEscala))
            {
                return "(" + descricaoEscala.Trim() + ")";
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Retora a descrição da escala de quantidade
        /// </summary>
        /// <returns></returns>
        public string EscalaQuantidade(long numeroSequencialDocumento)
        {
            return EscalaQuantidade(_documentoGerenciador.Selecionar(numeroSequencialDocumento));
        }
        /// <summary>
        /// Retora a descrição da escala de quantidade
        /// </summary>
        /// <returns></returns>
        public string EscalaQuantidade(Documento documento)
        {
            // Takes the plural description of the first scale whose code equals the document's
            // code and stops there. A description D gives "(D)", and no match gives "".
            string descricaoEscala = "";
            List<DetalheDominio> escalasQuantidade = new List<DetalheDominio>();
            escalasQuantidade.AddRange(_documentoGerenciador.ListarEscalasQuantidade());
            foreach (DetalheDominio element in escalasQuantidade)
            {
                if (documento.CodigoEscalaQuantidade == element.Dominio.CodigoOpcao)
                {
                    descricaoEscala = element.DescricaoPluralOpcaoDominio;
                    break;
                }
            }
            if (!string.IsNullOrEmpty(descricaoEscala))
            {
                return "(" + descricaoEscala.Trim() + ")";
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Retornar o número de dias do filtro de pesquisa do formulário Browse
        /// </summary>
        /// <returns></returns>
        public int NumeroDocumentosDB()
        {
            return _documentoGerenciador.NumeroDocumentosDB();
        }     
        #region Controle de Literais
        /// <summary>
        /// Retorna uma entidade Literal traduzida de acordo com o idioma selecionado contendo a 
        /// versão a partida de agora.
        /// </summary>
        /// <param name="nomeLiteral"></param>
        /// <returns></returns>
        public Literal LiteralTraduzida(string nomeLiteral)
        {
            // Resolving the version through VersaoLiteralAtual means that a selected document pins
            // the literal version it was created with.
            Int16 numeroVersaoLiteral = VersaoLiteralAtual.NumeroVersaoLiteral;
            return LiteralTraduzida(nomeLiteral, numeroVersaoLiteral);
        }
        /// <summary>
        /// Retorna uma entidade Literal traduzida de acordo com o idioma selecionado contendo a versão 
        /// informada como parâmetro, caso a mesma exista.
        /// </summary>
        /// <param name="nomeLiteral"></param>
        /// <param name="numeroVersaoLiteral"></param>
        /// <returns></returns>
        public Literal LiteralTraduzida(string nomeLiteral, Int16 numeroVersaoLiteral)
        {
            // The language always comes from the configured setting; only the version can be
            // chosen by the caller.
            string idioma = Idioma.IdiomaConfigurado;
            return _literalGerenciador.RetornarLiteral(idioma, nomeLiteral, numeroVersaoLiteral);
        }
        /// <summary>
        /// Retorna uma lista de Literais traduzidas de acordo com a versão a partir de agora.
        /// </summary>
        /// <param name="literais"></param>
        /// <returns></returns>
        public List<ControlePorLiteral> RetornarLiterais(List<ControlePorLiteral> literais)
        {
            string idioma = Idioma.IdiomaConfigurado;
            // The version is resolved once, and the whole batch is translated with it.
            Int16 numeroVersao = VersaoLiteralAtual.NumeroVersaoLiteral;
            return _literalGerenciador.RetornarLiterais(idioma, literais, numeroVersao);
        }
        #endregion

        #region Controle Resources
        /// <summary>
        /// Replaces the primary list on every call. This must run before RetornarResource, which
        /// otherwise searches a null or stale list.
        /// </summary>
        public void ListarResources(Int32 codigoTipoDocumento, Int32 numeroVersaoLiteral, Int32 numeroVersaoGrupoQuadroCampo)
        {
            GrupoQuadroCampoGerenciador _grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            _listGrupoQuadroCampo = _grupoQuadroCampoGerenciador.ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);
        }

        public void ListarResourcesAuxiliar(Int32 codigoTipoDocumento, Int32 numeroVersaoLiteral, Int32 numeroVersaoGrupoQuadroCampo)
        {
            GrupoQuadroCampoGerenciador _grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            _listGrupoQuadroCampoAuxiliar = _grupoQuadroCampoGerenciador.ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);
        }

        /// <summary>
        /// Returns null until ListarResourcesAuxiliar has run.
        /// </summary>
        public IList<TituloGrupoQuadroCampo> RetornarListaAuxiliar()
        {
            return _listGrupoQuadroCampoAuxiliar;
        }

        public TituloGrupoQuadroCampo RetornarResource(string tagControle)
        {
            // Strips one trailing underscore, so "ABC_" becomes "ABC" and "ABC__" becomes "ABC_".
            // The tag must be non-empty, because Substring(Length - 1) throws on an empty string.
            if (tagControle.Substring(tagControle.Length - 1, 1) == "_")
            {
                tagControle = tagControle.Substring(0, tagControle.Length - 1);
            }
            GrupoQuadroCampoGerenciador _grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            return _grupoQuadroCampoGerenciador.SelecionaResource(tagControle, _listGrupoQuadroCampo);
        }

        /// <summary>
        /// Unlike RetornarResource, this keeps any trailing underscore and searches the auxiliary
        /// list.
        /// </summary>
        public TituloGrupoQuadroCampo RetornarResourceAuxiliar(string tagControle)
        {
            GrupoQuadroCampoGerenciador _grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            return _grupoQuadroCampoGerenciador.SelecionaResource(tagControle, _listGrupoQuadroCampoAuxiliar);
        }
        #endregion

        #region Implementação dos Métodos

        /// <summary>
        /// Designer setup. It also wires the Load and Shown handlers and turns off blinking on the
        /// error provider.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ProvedorErro = new System.Windows.Forms.ErrorProvider(this.components);
            this.ControleToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.metroStyleManager1 = new MetroFramework.Components.MetroStyleManager(this.components);
            this.metroStyleExtender1 = new MetroFramework.Components.MetroStyleExtender(this.components);
            this.metroToolTip1 = new MetroFramework.Components.MetroToolTip();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ProvedorErro
            // 
            this.ProvedorErro.BlinkRate = 0;
            this.ProvedorErro.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.ProvedorErro.ContainerControl = this;
            // 
            // metroStyleManager1
            // 
            this.metroStyleManager1.Owner = null;
            // 
            // metroToolTip1
            // 
            this.metroToolTip1.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroToolTip1.StyleManager = null;
            this.metroToolTip1.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // FormularioMetroBase
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.DisplayHeader = false;
            this.Name = "FormularioBase";
            this.Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Style = MetroFramework.MetroColorStyle.White;
            this.Load += new System.EventHandler(this.FormularioBase_Load);
            this.Shown += new System.EventHandler(this.FormularioBase_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager1)).EndInit();
            this.ResumeLayout(false);

        }

        internal void PosicionarScroll()
        {
            // Scrolls the form back to its top-left corner.
            this.AutoScrollPosition = new System.Drawing.Point(0, 0);
        }

        internal void PosicionarScroll(int x,int y)
        {
            this.AutoScrollPosition = new System.Drawing.Point(x,y);
        }

        
        /// <summary>
        /// Modifica o texto e o ToolTip de um Controle com a literal vinculada
        /// </summary>
        /// <param name="controle">Controle a ser modificado</param>
        /// <param name="toolTip">Se deseja criar o ToolTip(true) ou não(false)</param>
        internal void AtualizarLiteral(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista, int codigoTipoDocumento)
        {
            GrupoQuadroCampoGerenciador _grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Controls without a tag are left untouched.
            if (controle.Tag != null && !string.IsNullOrEmpty(controle.Tag.ToString()))
            {
                // The lookup key combines the document type, the current group and frame orders
                // held statically by FormularioMdi, and the control's tag. Those statics must
                // match the screen being labelled.
                tituloGrupoQuadroCampo = _grupoQuadroCampoGerenciador.SelecionaResource(Torvazo.Formularios.Utilidades.Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString()
                                                                , FormularioMdi.CodigoOrdemGrupoTreeView.ToString()
                                                                , FormularioMdi.CodigoOrdemQuadroTreeView.ToString()
                                                                , controle.Tag.ToString()), lista);
                // The short description becomes the control text, and the complete description
                // becomes the tooltip when it is requested.
                controle.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                if (toolTip)
                {
                    ControleToolTip.SetToolTip(controle, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
                }
            }
        }

        internal void SelecionarItemCombo(ComboBoxPadrao combo, int codigoOpcao)
        {
            List<DetalheDominio> _detalhesDominio = new List<DetalheDominio>();
            // String items are skipped, so the search only considers DetalheDominio entries.
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (!(combo.Items[i] is String))
                    _detalhesDominio.Add((DetalheDominio)combo.Items[i]);
            }
            try
            {
                // With no DetalheDominio items the selection is left unchanged.
                if (_detalhesDominio.Count > 0)
                {
                    // A code below 1, or a code that is not found, falls back to index 0, which
                    // may be a string item. For example, with items ["x", D(5), D(7)], code 7
                    // selects D(7) and code 9 selects "x".
                    if (codigoOpcao < 1)
                    {
                        combo.SelectedIndex = 0;
                    }
                    else
                    {
                        DetalheDominio detalheDominio = _detalhesDominio.Find(delegate(DetalheDominio d) { return d.Dominio.CodigoOpcao == codigoOpcao; });
                        if (detalheDominio == null)
                        {
                            combo.SelectedIndex = 0;
                        }
                        else
                        {
                            combo.SelectedItem = detalheDominio;
                        }
                    }
                }
            }
            catch (Exception) 
            {
                if (_detalhesDominio.Count > 0)
                {
                    combo.SelectedIndex = 0;
                }
            }
        }


        internal void SelecionarItemCombo(ComboBox combo, int codigoOpcao)
        {                       
            List<DetalheDominio> _detalhesDominio = new List<DetalheDominio>();
            for (int i = 0; i < combo.Items.Count; i++)
            {
                // Every item must be a DetalheDominio. This cast sits outside the try, so any
                // other item type throws to the caller.
                _detalhesDominio.Add((DetalheDominio)combo.Items[i]);
            }
            try
            {
                if (codigoOpcao < 1)
                {
                    if(combo.Items.Count > 0)
                        combo.SelectedIndex = 0;
                }
                else
                {
                    DetalheDominio _detalheDominio = _detalhesDominio.Find(delegate(DetalheDominio d) { return d.Dominio.CodigoOpcao == codigoOpcao; });
                    if (_detalheDominio == null)
                    {
                        // If the combo is empty, this throws and the catch below leaves the
                        // selection unchanged.
                        combo.SelectedIndex = 0;
                    }
                    else
                    {
                        combo.SelectedItem = _detalheDominio;
                    }
                }
            }
            catch (Exception)
            {
                if(combo.Items.Count > 0)
                    combo.SelectedIndex = 0;
            }
        }



        /// <summary>
        /// Se houver campos que seram atualizado com dem dados nos combos quando for carregado, salvar?
        /// </summary>
        /// <returns></returns>
        internal bool SalvarDadosCamposForaGrid()
        {
            // Only an answer of Yes returns true; any other dialog result returns false.
            System.Windows.Forms.DialogResult retorno = ExibirMensagens.PerguntaSimNao(this.MdiParent, "CAMPOS_NAO_SALVOS", "DADOS_CAMPOS_NAO_SALVOS", false);
            if (retorno == System.Windows.Forms.DialogResult.Yes)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Limpar todos os itens dos combos
        /// </summary>
        /// <param name="combo">Combo a ser limpo</param>
        internal void LimparCamposCombo(ComboBox combo)
        {
            combo.Items.Clear();
        }

        /// <summary>
        /// Limpar todos os itens dos combos
        /// </summary>
        /// <param name="combo">Combo a ser limpo</param>
        internal void LimparCamposCombo(ComboBoxPadrao combo)
        {
            combo.Items.Clear();
        }

        /// <summary>
        /// Habilitar ou desabilitar um controle
        /// </summary>
        /// <param name="controle">Controle a ser habilitado ou desabilitado</param>
        /// <param name="status">desabilitar ou habilitar</param>
        internal void HabilitarControle(Control controle, bool status)
        {
            controle.Enabled = status;
        }

        internal void RemoverNuloCampoNumerico(TextBoxNumerico txt, int numero)
        {
            // Fills the box only when it is empty. For example, "" with 0 becomes "0".
            if (String.IsNullOrEmpty(txt.Text))
                txt.Text = numero.ToString();
        }

        internal void RemoverNuloCampoDecimal(TextBoxValor txt, double numero)
        {
            // double.ToString follows the current culture, so 1.5 may be written as "1,5".
            if (String.IsNullOrEmpty(txt.Text))
                txt.Text = numero.ToString();
        }

        internal void DesabilitarCamposDocumentoEntregue(string NumeroProtocolo)
        {
            // A non-empty protocol number marks the document as delivered and locks the form. An
            // empty or null number leaves it untouched.
            if (!string.IsNullOrEmpty(NumeroProtocolo))
            {
                foreach (Control control in Controls)
                {
                    DesabilitarCampos(control);
                }
            }
        }

        /// <summary>
        /// Recursive walk. Grids get their buttons disabled, and containers are descended into but
        /// stay enabled themselves. A TreeView is left enabled, and every other control is
        /// disabled.
        /// </summary>
        internal void DesabilitarCampos(Control control)
        {
            if (control is GridViewCustomizado)
            {
                ((GridViewCustomizado)control).DesabilitarBotoes(true);
            }
            else if (control is GroupBox || control is SplitContainer || control is Panel || control is TabControl
                || control is FormularioEndereco)
            {
                foreach (Control child in control.Controls)
                {
                    DesabilitarCampos(child);
                }
            }
            else if (!(control is System.Windows.Forms.TreeView))
            {
                control.Enabled = false;
            }
        }

        internal void ControlScrollBar(bool sta)
        {
        }

        #endregion
        #endregion
    }
}
