/*
 * Holds the detail form for subscribed share capital and its changes in an ITR filing. On Load it
 * takes the current document from the MDI parent, creates the capital-social manager, fills the
 * change-code combo and sets the unit labels from the document's currency and quantity scales.
 * ConfigurarApresentacao walks the control tree and replaces the text of every control with a
 * non-empty Tag by the literal found for that Tag, the document type and the MDI tree-view
 * position. The designer gives the labels and the save button Tags "1" to "12", which are the keys
 * for this lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    /// <summary>
    /// Fomulario de Detalhe: CapitalSocialSubscritoAlteracaoDemonstracaoFinanceira.
    /// </summary>
    public partial class FormularioDadosCapitalSocialSubscritoAlteracaoITR : FormularioBase, IFormulario
    {
        #region Campos

        /// <summary>
        /// Stays null until PopularObjetos runs on Load; the resource lookups and the scale labels
        /// read it afterwards.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Created on Load just before CarregarAlteracao, which calls ListarOrigemAlteracao on it.
        /// </summary>
        private CapitalSocialSubscritoAlteracaoDemonstracaoFinanceiraGerenciador _capitalSocial;
        private Boolean _carregando;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da Tela FormularioDadosCapitalSocialSubscrito.
        /// </summary>
        public FormularioDadosCapitalSocialSubscritoAlteracaoITR()
        {
            // Only builds and places the controls and wires Load; no data is read until the form
            // loads.
            InitializeComponent();
        }

        #endregion

        #region IFormularioBase

        /// <summary>
        /// Método auxiliar para Salvar o Formulario.
        /// </summary>
        public void Salvar()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método auxiliar para Excluir o Formulario.
        /// </summary>
        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método auxiliar para Limpar o Formulario.
        /// </summary>
        public void Limpar()
        {
        }

        /// <summary>
        /// Método auxiliar para Validar os campos Obrigatórios do Formulario
        /// </summary>
        public void Validar()
        {
            // Delegates to the inherited WinForms Validate; this method adds no field checks of
            // its own.
            Validate();
        }

        /// <summary>
        /// Método auxiliar para Verificar se foi feito alguma alteração na tela.
        /// </summary>
        public Boolean HouveAlteracao
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Combo: OrigemAlteracao.
        /// </summary>
        private void CarregarAlteracao()
        {
            // The list starts with a blank placeholder whose option code is 0, so the combo's
            // first choice is empty, ahead of the origins returned by the manager.
            List<DetalheDominio> Origens = new List<DetalheDominio>();

            DetalheDominio ORANonAvailable = new DetalheDominio();
            ORANonAvailable.DescricaoOpcaoDominio = string.Empty;
            ORANonAvailable.Dominio.CodigoOpcao = 0;
            Origens.Add(ORANonAvailable);

            Origens.AddRange(_capitalSocial.ListarOrigemAlteracao());
            // The list is bound once it is complete, and DisplayMember makes each item show its
            // DescricaoOpcaoDominio text.
            cmbCodigoAlteracao.DataSource = Origens;

            cmbCodigoAlteracao.DisplayMember = "DescricaoOpcaoDominio";
            cmbCodigoAlteracao.Enabled = true;
        }

        /// <summary>
        /// Método auxiliar para Inicializar os valores dos objetos relacionados ao formulario.
        /// </summary>
        private void PopularObjetos()
        {
            _documento = new Documento();

            // The cast requires the MDI parent to be a FormularioMdi; any other parent type throws
            // InvalidCastException.
            _documento = ((FormularioMdi)MdiParent).ConversorDocumento();
        }

        /// <summary>
        /// Método auxiliar para Inicializar os valores visuais relacionados ao formulario.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            // Carrega os Resources,de acordo com a versão do manual em que o Formulario está.
            GrupoQuadroCampoGerenciador GQCGerenciador = new GrupoQuadroCampoGerenciador();

            // Fetches all titles for this document type, literal version and field-group version
            // in the configured language once, so each control lookup below searches this list
            // instead of querying again.
            IList<TituloGrupoQuadroCampo> listaTitulosGruposQuadroCampo =
                 GQCGerenciador.ListarResources(_documento.CodigoTipoDocumento,
                                                (int)_documento.VersaoLiteral.NumeroVersaoLiteral,
                                                _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            // Only top-level controls are iterated here; AtualizarTodasLiterais recurses into
            // their children.
            foreach (Control ctrl in this.Controls)
            {
                AtualizarTodasLiterais(ctrl, false, listaTitulosGruposQuadroCampo);
            }
        }

        /// <summary>
        /// Depth-first: a control with a non-empty Tag gets its text replaced, then each child is
        /// visited. For example, lblPrecoAcao (Tag "10") is updated, while textBoxPrecoAcao has no
        /// Tag and is left as is.
        /// </summary>
        private void AtualizarTodasLiterais(Control controle, Boolean toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            if (controle.Tag != null)
                if (!String.IsNullOrEmpty(controle.Tag.ToString()))
                    AtualizarLiteral(controle, toolTip, lista);

            if (controle.Controls.Count > 0)
                foreach (Control ctroleInterno in controle.Controls)
                    AtualizarTodasLiterais(ctroleInterno, toolTip, lista);
        }

        private void AtualizarLiteral(Control controle, Boolean toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            GrupoQuadroCampoGerenciador GQCGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo literal = new TituloGrupoQuadroCampo();
            if (controle.Tag != null)
            {
                // The key combines the document type code, the MDI's CodigoOrdemGrupoTreeView and
                // CodigoOrdemQuadroTreeView values, and the Tag, so the same Tag can map to
                // different titles in other groups or frames.
                literal = GQCGerenciador.SelecionaResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                 FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                 FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                 controle.Tag.ToString()), lista);

                controle.Text = literal.TituloLiteral.DescricaoLiteral;

                // ConfigurarApresentacao passes false, so tooltips with the full description are
                // not set on that path.
                if (toolTip)
                    ControleToolTip.SetToolTip(controle, literal.TituloLiteral.DescricaoCompletaLiteral);
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Evento disparado no Load do Formulario.
        /// </summary>
        private void FormularioDadosCapitalSocialSubscritoAlteracaoITR_Load(object sender, EventArgs e)
        {
            // Order matters: PopularObjetos must run first because EscalaMoeda reads _documento,
            // and the manager must exist before CarregarAlteracao.
            _carregando = true;

            PopularObjetos();

            _capitalSocial = new CapitalSocialSubscritoAlteracaoDemonstracaoFinanceiraGerenciador();

            CarregarAlteracao();

            //Unidade de Medida - Consultas Gerais
            lblMoedaCapitalSocial.Text = EscalaMoeda(_documento);
            // All three monetary labels share the currency scale, while the share count gets the
            // quantity scale.
            lblMoedaAlteracao.Text = lblMoedaCapitalSocial.Text;
            lblMoedaPrecoAcao.Text = lblMoedaCapitalSocial.Text;
            lblUnidadeAcoesEmitidas.Text = EscalaQuantidade(_documento);
        }

        #endregion

        #region Controles Wizard.Designer

        #endregion
    }
}
