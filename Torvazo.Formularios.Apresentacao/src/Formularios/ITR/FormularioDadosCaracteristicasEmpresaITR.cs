/*
 * Windows Forms screen for a company's type, situation, control nature, activity and its criteria
 * and statement choices, tied to the document open in the MDI parent. On load it fetches that
 * document, creates a manager keyed by the document's sequence number, fills four combos from the
 * manager and then selects the saved company type and ticks the saved tree entries. Changing the
 * company type rebuilds a two-level checkbox tree. A parent node's check always follows whether
 * any of its children is checked. The save button copies the parent node checks, combo codes and
 * text into the manager, saves, refreshes the parent's tree and reports progress and the outcome.
 */
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;

namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    /// <summary>
    /// Screen hosted as an MDI child: every use of MdiParent casts it to FormularioMdi, so it must
    /// be opened inside that window.
    /// </summary>
    public class FormularioDadosCaracteristicasEmpresaITR : FormularioBase, IFormulario
    {
        /// <summary>
        /// Document returned by the MDI parent; its sequence number keys the manager and its type
        /// and versions select the literal resources.
        /// </summary>
        private Documento _documento;
        private FormularioDemonstracaoFinanceiraGerenciador _formularioDemonstracaoFinanceiraGerenciador;
        private FormularioDemonstracaoFinanceira _formularioDemonstracaoFinanceira;
        private bool _carregando;
        private ComboBoxPadrao cmbTipoEmpresa;
        private MetroFramework.Controls.MetroLabel lblTipoEmpresa;
        private ButtonPadrao btnSalvar;
        private ComboBoxPadrao cmbTipoSituacao;
        private MetroFramework.Controls.MetroLabel lblTipoSituacao;
        private ComboBoxPadrao cmbNatureza;
        private MetroFramework.Controls.MetroLabel lblNatureza;
        private ComboBoxPadrao cmbAtividade;
        private MetroFramework.Controls.MetroLabel lblCodigoAtividade;
        private MetroFramework.Controls.MetroLabel lblAtividadePrincipal;
        private TextBoxPadrao txtAtividadePrincipal;
        private TreeView trvDemonstrativoModalidade;
        private MetroFramework.Controls.MetroLabel lblDemonstrativoModalidade;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Static, so the guard is shared by every open instance; it is true only while AfterCheck
        /// itself changes a parent node.
        /// </summary>
        private static bool _noPai = false;

        public FormularioDadosCaracteristicasEmpresaITR()
        {
            InitializeComponent();
        }

        #region IFormulario Members

        /// <summary>
        /// Delegates the save to the manager. A failure is shown with its raw message and then
        /// rethrown, so when called from btnSalvar_Click the user sees a second, translated error
        /// from that handler's catch.
        /// </summary>
        public void Salvar()
        {
            try
            {
                _formularioDemonstracaoFinanceiraGerenciador.Salvar();
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro((FormularioMdi)MdiParent, "Erro", ex.Message, ex);
                throw;
            }
        }

        public void Excluir()
        {
            // Always throws; this screen offers no delete.
            throw new Exception("The method or operation is not implemented.");
        }

        public void Limpar()
        {
        }

        public void Validar()
        {
            // Runs the form's standard validation, which raises the validating events of the
            // control being left.
            Validate();
        }

        public bool HouveAlteracao
        {
            // Always reports no changes, whatever the user edited.
            get { return false; }
        }

        #endregion

        /// <summary>
        /// Método que carregar o combo Tipo Empresa
        /// </summary>
        private void CarregarTipoEmpresa()
        {
            // A blank entry with code 0 goes first so the combo can show no choice; saving with it
            // still selected sends 0 to the manager. Because this runs after the manager is
            // created in Load, the SelectedIndexChanged raised by binding the list can safely
            // build the tree.
            List<DetalheDominio> lst = new List<DetalheDominio>();
            DetalheDominio dtDominio = new DetalheDominio();
            dtDominio.DescricaoOpcaoDominio = string.Empty;
            dtDominio.Dominio.CodigoOpcao = 0;
            lst.Add(dtDominio);
            lst.AddRange(_formularioDemonstracaoFinanceiraGerenciador.ListarTipoEmpresa());

            cmbTipoEmpresa.DataSource = lst;
            cmbTipoEmpresa.DisplayMember = "DescricaoOpcaoDominio";
            cmbTipoEmpresa.Enabled = true;
        }

        /// <summary>
        /// Método que carregar o combo Tipo Situação
        /// </summary>
        private void CarregarTipoSituacao()
        {
            // Same blank-first list as the company type combo, filled from ListarTipoSituacao;
            // this combo has no change handler.
            List<DetalheDominio> lst = new List<DetalheDominio>();
            DetalheDominio dtDominio = new DetalheDominio();
            dtDominio.DescricaoOpcaoDominio = string.Empty;
            dtDominio.Dominio.CodigoOpcao = 0;
            lst.Add(dtDominio);
            lst.AddRange(_formularioDemonstracaoFinanceiraGerenciador.ListarTipoSituacao());

            cmbTipoSituacao.DataSource = lst;
            cmbTipoSituacao.DisplayMember = "DescricaoOpcaoDominio";
            cmbTipoSituacao.Enabled = true;
        }

        /// <summary>
        /// Método que carregar o combo Tipo Natureza
        /// </summary>
        private void CarregarNatureza()
        {
            // Same blank-first pattern, filled from ListarNatureza; the selected code is saved as
            // the control nature.
            List<DetalheDominio> lst = new List<DetalheDominio>();
            DetalheDominio dtDominio = new DetalheDominio();
            dtDominio.DescricaoOpcaoDominio = string.Empty;
            dtDominio.Dominio.CodigoOpcao = 0;
            lst.Add(dtDominio);
            lst.AddRange(_formularioDemonstracaoFinanceiraGerenciador.ListarNatureza());

            cmbNatureza.DataSource = lst;
            cmbNatureza.DisplayMember = "DescricaoOpcaoDominio";
            cmbNatureza.Enabled = true;
        }

        /// <summary>
        /// Método que carregar o combo Tipo Atividade
        /// </summary>
        private void CarregarAtividade()
        {
            // Same blank-first pattern, filled from ListarAtividade; the selected code is saved as
            // the activity sector.
            List<DetalheDominio> lst = new List<DetalheDominio>();
            DetalheDominio dtDominio = new DetalheDominio();
            dtDominio.DescricaoOpcaoDominio = string.Empty;
            dtDominio.Dominio.CodigoOpcao = 0;
            lst.Add(dtDominio);
            lst.AddRange(_formularioDemonstracaoFinanceiraGerenciador.ListarAtividade());

            cmbAtividade.DataSource = lst;
            cmbAtividade.DisplayMember = "DescricaoOpcaoDominio";
            cmbAtividade.Enabled = true;
        }

        /// <summary>
        /// Método que carregar o combo Modalidade
        /// </summary>
        private void CarregarModalidade()
        {
            List<DetalheDominio> lst = new List<DetalheDominio>();
            DetalheDominio dtDominio = new DetalheDominio();
            dtDominio.DescricaoOpcaoDominio = string.Empty;
            dtDominio.Dominio.CodigoOpcao = 0;
            lst.Add(dtDominio);
        }

        private void PopularObjetos()
        {
            _documento = new Documento();
            // Replaces the freshly created object with the document built by the MDI parent; this
            // must run before the manager is created, since Load reads NumeroSequencialDocumento
            // from it.
            _documento = ((FormularioMdi) MdiParent).ConversorDocumento();
        }

        private void ConfigurarApresentacao()
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            // Titles are chosen by document type, literal version, group/frame/field version and
            // the configured language, then applied to each top-level control and, recursively, to
            // all its children.
            IList<TituloGrupoQuadroCampo> listaResource = grupoQuadroCampoGerenciador.ListarResources
                (_documento.CodigoTipoDocumento, (int) _documento.VersaoLiteral.NumeroVersaoLiteral,
                 _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            foreach (Control ctr in Controls)
            {
                AtualizarTodasLiterais(ctr, false, listaResource);
            }
        }

        private void AtualizarTodasLiterais(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            // Only controls whose Tag is non-empty get a literal; children are visited whatever
            // their parent's Tag, so nested controls are reached depth-first.
            if (controle.Tag != null)
            {
                if (!string.IsNullOrEmpty(controle.Tag.ToString()))
                {
                    AtualizarLiteral(controle, toolTip, lista);
                }
            }
            if (controle.Controls.Count > 0)
            {
                foreach (Control ctr in controle.Controls)
                {
                    AtualizarTodasLiterais(ctr, toolTip, lista);
                }
            }
        }

        private void AtualizarLiteral(Control controle, bool toolTip,
                                      IList<TituloGrupoQuadroCampo> lista)
        {
            GrupoQuadroCampoGerenciador gerenciador =
                new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo titulo = new TituloGrupoQuadroCampo();

            if (controle.Tag != null)
            {
                // The lookup key joins the document type, the group and frame orders currently
                // selected in the MDI tree, and the control's Tag. For example, lblTipoEmpresa
                // uses Tag "1" and lblAtividadePrincipal and lblDemonstrativoModalidade both use
                // "5", so those two get the same title.
                titulo = gerenciador.SelecionaResource
                    (Funcoes.RetornarTagCampo(
                        _documento.CodigoTipoDocumento.ToString(),
                        FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                        FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                        controle.Tag.ToString()), lista);

                // The short description becomes the visible text; the full description is used
                // only as a tooltip, when toolTip is true.
                controle.Text = titulo.TituloLiteral.DescricaoLiteral;

                if (toolTip)
                {
                    ControleToolTip.SetToolTip(controle, titulo.TituloLiteral.DescricaoCompletaLiteral);
                }
            }
        }

        private void MontarTreeView(short codigoTipoEmpresa)
        {
            IList<DetalheDominio> lstModalidade = _formularioDemonstracaoFinanceiraGerenciador.ListarTipoModalidade();

            // Clears first so each company type change rebuilds the tree instead of appending to
            // it.
            trvDemonstrativoModalidade.Nodes.Clear();

            IList<DetalheDominio> lstModadalidadeFilho;
            for (int i = 0; i < lstModalidade.Count; i++)
            {
                // Each node's key (Name) is its option code as text; btnSalvar_Click and
                // PopularCampos read codes back from Name, so the key must stay numeric.
                trvDemonstrativoModalidade.Nodes.Add(
                    lstModalidade[i].Dominio.CodigoOpcao.ToString(),
                    lstModalidade[i].DescricaoOpcaoDominio);

                // The child list for each parent comes from ListarModalidade; children are added
                // under Nodes[i], the node just appended.
                lstModadalidadeFilho = ListarModalidade(Convert.ToInt16(lstModalidade[i].Dominio.CodigoOpcao));

                for (int j = 0; j < lstModadalidadeFilho.Count; j++)
                {
                    trvDemonstrativoModalidade.Nodes[i].Nodes.Add(
                        lstModadalidadeFilho[j].Dominio.CodigoOpcao.ToString(),
                        lstModadalidadeFilho[j].DescricaoOpcaoDominio);
                }
            }

            trvDemonstrativoModalidade.ExpandAll();
        }

        private List<DetalheDominio> ListarModalidade(short codigoTipoModalidade)
        {
            List<DetalheDominio> listaModalidade = new List<DetalheDominio>();
            // Copies the manager's list into a new List so callers get a List they can index.
            listaModalidade.AddRange(_formularioDemonstracaoFinanceiraGerenciador.ListarModalidade());
            return listaModalidade;
        }

        private void trvDemonstrativoModalidade_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting a parent's Checked below raises AfterCheck again; the flag makes that nested
            // call skip, which avoids re-entering the loop for every parent change.
            if (!_noPai)
            {
                bool BoolCheck;
                // Recomputes every parent, not just the one touched: a parent is checked only if
                // at least one child is. Example: children unchecked, checked gives the parent
                // checked; all children unchecked gives it unchecked.
                for (int i = 0; i < trvDemonstrativoModalidade.Nodes.Count; i++)
                {
                    BoolCheck = false;
                    for (int j = 0; j < trvDemonstrativoModalidade.Nodes[i].Nodes.Count; j++)
                    {
                        if (trvDemonstrativoModalidade.Nodes[i].Nodes[j].Checked)
                        {
                            BoolCheck = true;
                            break;
                        }
                    }
                    _noPai = true;
                    trvDemonstrativoModalidade.Nodes[i].Checked = BoolCheck;
                    _noPai = false;
                }
            }
        }

        private void FormularioDadosCaracteristicasEmpresaITR_Load(object sender, EventArgs e)
        {
            // Order matters: the document must exist before the manager, the manager before the
            // combos (binding the type combo builds the tree), and the tree before PopularCampos
            // ticks its nodes.
            _carregando = true;
            PopularObjetos();

            _formularioDemonstracaoFinanceiraGerenciador = new
                FormularioDemonstracaoFinanceiraGerenciador(_documento.NumeroSequencialDocumento);

            CarregarTipoEmpresa();
            CarregarTipoSituacao();
            CarregarNatureza();
            CarregarAtividade();
            PopularCampos();
        }

        private void PopularCampos()
        {
            // Loads the saved entity from the manager; only the company type combo and the tree
            // are set from it here.
            _formularioDemonstracaoFinanceira =
                _formularioDemonstracaoFinanceiraGerenciador.RetornarEntidadePreenchida();

            foreach (DetalheDominio item in cmbTipoEmpresa.Items)
            {
                // If no item matches the saved type, the blank entry chosen at binding stays
                // selected. Selecting a different item raises SelectedIndexChanged, rebuilding the
                // tree before the loop below ticks it.
                if (item.Dominio.CodigoOpcao == _formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa)
                {
                    cmbTipoEmpresa.SelectedItem = item;
                    break;
                }
            }

            for (int i = 0; i < trvDemonstrativoModalidade.Nodes.Count; i++)
            {
                for (int j = 0; j < trvDemonstrativoModalidade.Nodes[i].Nodes.Count; j++)
                {
                    // A child is ticked if its key equals either the saved criteria code or the
                    // saved statement-type code; each tick raises AfterCheck, which then checks
                    // its parent.
                    if (trvDemonstrativoModalidade.Nodes[i].Nodes[j].Name ==
                        _formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao.ToString())
                    {
                        trvDemonstrativoModalidade.Nodes[i].Nodes[j].Checked = true;
                    }
                    else if (trvDemonstrativoModalidade.Nodes[i].Nodes[j].Name ==
                             _formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo.ToString())
                    {
                        trvDemonstrativoModalidade.Nodes[i].Nodes[j].Checked = true;
                    }
                }
            }
        }

        private void cmbTipoEmpresa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Throws if SelectedItem is null; the blank entry bound first gives code 0 rather than
            // null.
            MontarTreeView(
                Convert.ToInt16
                    (((DetalheDominio)(cmbTipoEmpresa.SelectedItem)).Dominio.CodigoOpcao));
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // Only parent nodes are read: the node at index 1 sets the statement type and
                // every other parent sets the elaboration criterion, each with its checked state
                // and its numeric key parsed from Name.
                for (int i = 0; i < trvDemonstrativoModalidade.Nodes.Count; i++)
                {
                    if (i == 1)
                    {
                        _formularioDemonstracaoFinanceiraGerenciador.AtribuirCodigoTipoDemonstrativo(
                            trvDemonstrativoModalidade.Nodes[i].Checked,
                            Convert.ToInt32(trvDemonstrativoModalidade.Nodes[i].Name));
                    }
                    else
                    {
                        _formularioDemonstracaoFinanceiraGerenciador.AtribuirCodigoTipoCriterioElaboracao(
                            trvDemonstrativoModalidade.Nodes[i].Checked,
                            Convert.ToInt32(trvDemonstrativoModalidade.Nodes[i].Name));
                    }
                }

                ((FormularioMdi) MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi) MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi) MdiParent).toolStripProgressBar.PerformStep();

                // Combo codes are passed straight through; a combo left on its blank entry passes
                // 0.
                _formularioDemonstracaoFinanceiraGerenciador.AtribuirTipoEmpresa(((DetalheDominio) (
                    cmbTipoEmpresa.SelectedItem)).Dominio.
                                                                                     CodigoOpcao);
                _formularioDemonstracaoFinanceiraGerenciador.
                    AtribuirCodigoSituacaoCompanhiaAberta(((DetalheDominio) (
                                                               cmbTipoSituacao.SelectedItem)).Dominio.CodigoOpcao);
                _formularioDemonstracaoFinanceiraGerenciador.
                    AtribuirCodigoEspecieControleAcionario(((DetalheDominio) (
                                                                cmbNatureza.SelectedItem)).Dominio.CodigoOpcao);
                _formularioDemonstracaoFinanceiraGerenciador.
                    AtribuirCodigoSetorAtividadeEmpresa(((DetalheDominio) (
                                                             cmbAtividade.SelectedItem)).Dominio.CodigoOpcao);
                _formularioDemonstracaoFinanceiraGerenciador.
                    AtribuirDescricaoAtividadePrincipalEmpresa(txtAtividadePrincipal.Text);

                // Salvar rethrows after showing its own error, so a failed save skips the tree
                // reload and the success message and ends in the catch below.
                Salvar();

                ((FormularioMdi) MdiParent).LoadTreeView();

                ((FormularioMdi) MdiParent).toolStripProgressBar.PerformStep();

                // The progress bar, reset to 0 before the manager calls, advances one step before
                // this message and one after it, three steps in all on success.
                ExibirMensagens.Informacao
                    ((FormularioMdi) MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral,
                     Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                ((FormularioMdi) MdiParent).toolStripProgressBar.PerformStep();

                ((FormularioMdi) MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception ex)
            {
                // The exception message is used as a literal key for translation, and the status
                // strip controls are turned off again so a failure does not leave them enabled.
                ExibirMensagens.Erro((FormularioMdi) MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral,
                                     LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi) MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes its own resources after the container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            cmbTipoEmpresa = new ComboBoxPadrao();
            lblTipoEmpresa = new MetroFramework.Controls.MetroLabel();
            btnSalvar = new ButtonPadrao();
            cmbTipoSituacao = new ComboBoxPadrao();
            lblTipoSituacao = new MetroFramework.Controls.MetroLabel();
            cmbNatureza = new ComboBoxPadrao();
            lblNatureza = new MetroFramework.Controls.MetroLabel();
            cmbAtividade = new ComboBoxPadrao();
            lblCodigoAtividade = new MetroFramework.Controls.MetroLabel();
            lblAtividadePrincipal = new MetroFramework.Controls.MetroLabel();
            txtAtividadePrincipal = new TextBoxPadrao();
            trvDemonstrativoModalidade = new TreeView();
            lblDemonstrativoModalidade = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize) (ProvedorErro)).BeginInit();
            SuspendLayout();
            // 
            // cmbTipoEmpresa
            // 
            cmbTipoEmpresa.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTipoEmpresa.FormattingEnabled = true;
            cmbTipoEmpresa.Location = new System.Drawing.Point(15, 24);
            cmbTipoEmpresa.Name = "cmbTipoEmpresa";
            cmbTipoEmpresa.Size = new System.Drawing.Size(341, 21);
            cmbTipoEmpresa.TabIndex = 60;
            cmbTipoEmpresa.SelectedIndexChanged += new EventHandler(cmbTipoEmpresa_SelectedIndexChanged);
            // 
            // lblTipoEmpresa
            // 
            lblTipoEmpresa.AutoSize = true;
            lblTipoEmpresa.Location = new System.Drawing.Point(12, 9);
            lblTipoEmpresa.Name = "lblTipoEmpresa";
            lblTipoEmpresa.Size = new System.Drawing.Size(127, 12);
            lblTipoEmpresa.TabIndex = 59;
            lblTipoEmpresa.Tag = "1";
            lblTipoEmpresa.Text = "Tipo de Empresa:";
            lblTipoEmpresa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSalvar
            // 
            btnSalvar.Location = new System.Drawing.Point(281, 463);
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Size = new System.Drawing.Size(75, 23);
            btnSalvar.TabIndex = 115;
            btnSalvar.Tag = "8";
            btnSalvar.Text = "Salvar";
            btnSalvar.Click += new EventHandler(btnSalvar_Click);
            // 
            // cmbTipoSituacao
            // 
            cmbTipoSituacao.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTipoSituacao.FormattingEnabled = true;
            cmbTipoSituacao.Location = new System.Drawing.Point(15, 77);
            cmbTipoSituacao.Name = "cmbTipoSituacao";
            cmbTipoSituacao.Size = new System.Drawing.Size(341, 21);
            cmbTipoSituacao.TabIndex = 117;
            // 
            // lblTipoSituacao
            // 
            lblTipoSituacao.AutoSize = true;
            lblTipoSituacao.Location = new System.Drawing.Point(12, 62);
            lblTipoSituacao.Name = "lblTipoSituacao";
            lblTipoSituacao.Size = new System.Drawing.Size(127, 12);
            lblTipoSituacao.TabIndex = 116;
            lblTipoSituacao.Tag = "2";
            lblTipoSituacao.Text = "Tipo de Situação:";
            lblTipoSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbNatureza
            // 
            cmbNatureza.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbNatureza.FormattingEnabled = true;
            cmbNatureza.Location = new System.Drawing.Point(15, 131);
            cmbNatureza.Name = "cmbNatureza";
            cmbNatureza.Size = new System.Drawing.Size(341, 21);
            cmbNatureza.TabIndex = 119;
            // 
            // lblNatureza
            // 
            lblNatureza.AutoSize = true;
            lblNatureza.Location = new System.Drawing.Point(12, 116);
            lblNatureza.Name = "lblNatureza";
            lblNatureza.Size = new System.Drawing.Size(214, 12);
            lblNatureza.TabIndex = 118;
            lblNatureza.Tag = "3";
            lblNatureza.Text = "Natureza do Controle Acionário:";
            lblNatureza.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbAtividade
            // 
            cmbAtividade.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAtividade.FormattingEnabled = true;
            cmbAtividade.Location = new System.Drawing.Point(15, 183);
            cmbAtividade.Name = "cmbAtividade";
            cmbAtividade.Size = new System.Drawing.Size(341, 21);
            cmbAtividade.TabIndex = 121;
            // 
            // lblCodigoAtividade
            // 
            lblCodigoAtividade.AutoSize = true;
            lblCodigoAtividade.Location = new System.Drawing.Point(12, 155);
            lblCodigoAtividade.Name = "lblCodigoAtividade";
            lblCodigoAtividade.Size = new System.Drawing.Size(127, 34);
            lblCodigoAtividade.TabIndex = 120;
            lblCodigoAtividade.Tag = "4";
            lblCodigoAtividade.Text = "Código Atividade:";
            lblCodigoAtividade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAtividadePrincipal
            // 
            lblAtividadePrincipal.AutoSize = true;
            lblAtividadePrincipal.Location = new System.Drawing.Point(12, 214);
            lblAtividadePrincipal.Name = "lblAtividadePrincipal";
            lblAtividadePrincipal.Size = new System.Drawing.Size(127, 17);
            lblAtividadePrincipal.TabIndex = 122;
            lblAtividadePrincipal.Tag = "5";
            lblAtividadePrincipal.Text = "Atividade Principal:";
            lblAtividadePrincipal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAtividadePrincipal
            // 
            txtAtividadePrincipal.Location = new System.Drawing.Point(15, 233);
            txtAtividadePrincipal.Multiline = true;
            txtAtividadePrincipal.Name = "txtAtividadePrincipal";
            txtAtividadePrincipal.Size = new System.Drawing.Size(341, 68);
            txtAtividadePrincipal.TabIndex = 124;
            // 
            // trvDemonstrativoModalidade
            // 
            trvDemonstrativoModalidade.CheckBoxes = true;
            trvDemonstrativoModalidade.Location = new System.Drawing.Point(15, 331);
            trvDemonstrativoModalidade.Name = "trvDemonstrativoModalidade";
            trvDemonstrativoModalidade.Size = new System.Drawing.Size(341, 117);
            trvDemonstrativoModalidade.TabIndex = 127;
            trvDemonstrativoModalidade.AfterCheck += new TreeViewEventHandler(trvDemonstrativoModalidade_AfterCheck);
            // 
            // lblDemonstrativoModalidade
            // 
            lblDemonstrativoModalidade.AutoSize = true;
            lblDemonstrativoModalidade.Location = new System.Drawing.Point(12, 312);
            lblDemonstrativoModalidade.Name = "lblDemonstrativoModalidade";
            lblDemonstrativoModalidade.Size = new System.Drawing.Size(290, 16);
            lblDemonstrativoModalidade.TabIndex = 128;
            lblDemonstrativoModalidade.Tag = "5";
            lblDemonstrativoModalidade.Text = "Critério de elaboração/Tipo de demonstrativo";
            lblDemonstrativoModalidade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormularioDadosCaracteristicasEmpresaITR
            // 
            ClientSize = new System.Drawing.Size(368, 497);
            Controls.Add(lblDemonstrativoModalidade);
            Controls.Add(trvDemonstrativoModalidade);
            Controls.Add(txtAtividadePrincipal);
            Controls.Add(lblAtividadePrincipal);
            Controls.Add(cmbAtividade);
            Controls.Add(lblCodigoAtividade);
            Controls.Add(cmbNatureza);
            Controls.Add(lblNatureza);
            Controls.Add(cmbTipoSituacao);
            Controls.Add(lblTipoSituacao);
            Controls.Add(btnSalvar);
            Controls.Add(cmbTipoEmpresa);
            Controls.Add(lblTipoEmpresa);
            Name = "FormularioDadosCaracteristicasEmpresaITR";
            Caption = "Dados da Empresa/Características da Empresa";
            Load += new EventHandler(FormularioDadosCaracteristicasEmpresaITR_Load);
            ((System.ComponentModel.ISupportInitialize) (ProvedorErro)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
