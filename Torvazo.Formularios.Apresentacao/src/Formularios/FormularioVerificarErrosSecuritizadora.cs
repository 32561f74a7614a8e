/*
 * Shows the validation results for a securitization document as a tree and records whether any
 * error was found. The constructor builds the controls, styles the button tooltips and calls
 * Carregar. Carregar loads the status icons, creates a root node for the document version and
 * fetches the validations. CarregarNodes then adds them recursively, raising each parent's icon to
 * its worst child status and returning false when any added node is an "Erro". That result is
 * saved back on the document through DocumentoGerenciador, and the buttons expand, collapse or
 * print the tree.
 */
using System;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using System.Collections.Generic;
using Torvazo.Formularios.Utilidades;
using System.Drawing;
using Torvazo.Formularios.Apresentacao.Properties;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class FormularioVerificarErrosSecuritizadora : FormularioBase, IFormulario
    {
        private VerificarErrosNovoGerenciador _verificarErrosNovoGerenciador;
        /// <summary>
        /// The document being checked; set once in the constructor and read by Carregar and
        /// CarregarNodes.
        /// </summary>
        private Documento _documento;
        private ValorMobiliarioSecuritizadora _valorMobiliarioSecuritizadora;
        private TreeView tvVerificacao;
        private MetroFramework.Components.MetroToolTip metroToolTip;
        private System.Windows.Forms.Panel pnlBotoesTopo;
        private System.Windows.Forms.Button btnExpandir;
        private System.Windows.Forms.Button btnRecolher;
        private System.Windows.Forms.Button btnImprimir;
        private System.ComponentModel.IContainer components = null; 
        public FormularioVerificarErrosSecuritizadora(Documento documento)
            : base()
        {
            InitializeComponent();
            _documento = documento;

            metroToolTip.Style = (MetroFramework.MetroColorStyle)15;
            metroToolTip.StyleManager = null;
            metroToolTip.BackColor = Color.FromArgb(0, 178, 234);
            metroToolTip.ForeColor = Color.White;
            // Tooltip texts come from translated literals, trimmed of padding.
            metroToolTip.SetToolTip(btnExpandir, LiteralTraduzida("EXPANDIR").DescricaoLiteral.Trim());
            metroToolTip.SetToolTip(btnRecolher, LiteralTraduzida("RECOLHER").DescricaoLiteral.Trim());
            metroToolTip.SetToolTip(btnImprimir, LiteralTraduzida("IMPRIMIR").DescricaoLiteral.Trim());

            // Runs last because Carregar needs both the controls from InitializeComponent and
            // _documento.
            this.Carregar();
        }

        /// <summary>
        /// Adds one child under node for each Validacao, recursing into Filhos, and returns false
        /// if any node added at any depth has the "Erro" icon. Under a non-root node the parent
        /// starts as "Sucesso" and is raised as children are added. The "Versao" root is never
        /// recolored and is the only place document-level errors are merged in.
        /// </summary>
        private bool CarregarNodes(List<Validacao> validadores, TreeNode node)
        {
            Boolean flagRetorno = true;
            int quantidade = 0;
            if (node.ImageKey != "Versao")
            {
                node.ImageKey = "Sucesso";
                node.SelectedImageKey = "Sucesso";
            }
            else
            {
                // Only for the root: document-level errors from VerificarErros are turned into
                // Validacao items and put in front of the caller's list, which is changed in
                // place.
                DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
                List<Validador> cstErros = new List<Validador>();

                cstErros.AddRange(documentoGerenciador.VerificarErros());
                foreach (Validador validador in cstErros)
                {
                    Validacao validacao = new Validacao();
                    validacao.DescricacaoGrupoQuadroCampo = LiteralTraduzida(validador.MensagemExcecao).DescricaoLiteral;
                    validacao.TipoErro = (validador.TipoExcecao.ToString());
                    // Inserting at index 0 puts them ahead of the listed validations but in
                    // reverse order: errors A then B end up as B, A, ....
                    validadores.Insert(0, validacao); 
                }
                
            }
            foreach (Validacao validacao in validadores)
            {
                quantidade++;
                TreeNode tn = new TreeNode();
                // Uses the group/frame/field description when there is no error description.
                if (string.IsNullOrEmpty(validacao.DescricaoErro))
                {
                    tn.Text = validacao.DescricacaoGrupoQuadroCampo;
                }
                else
                {
                    tn.Text = validacao.DescricaoErro;
                }
                if (validacao.IndicadorArquivoValido)
                {
                    tn.ImageKey = "Sucesso";
                    tn.SelectedImageKey = "Sucesso";
                }
                else
                {
                    tn.ImageKey = validacao.TipoErro;
                    tn.SelectedImageKey = validacao.TipoErro;
                    // A failing leaf gets at most one "no record" child, and only when it names a
                    // related control.
                    if (validacao.Filhos.Count == 0)
                    {

                        if (!string.IsNullOrEmpty(validacao.NomeControleRelacionado))
                        {
                            // For these three control names the failure depends on the security's
                            // fiduciary-regime flag. If the flag equals RegimeFiduciario.Sim the
                            // node shows success. Otherwise it gets the "no record" child. If the
                            // security is not found, continue skips the node entirely, so it is
                            // neither added nor counted toward the error result.
                            if (validacao.NomeControleRelacionado == "FormularioDemonstracaoFinanceiraSEC|3|2|0" ||
                                validacao.NomeControleRelacionado == "FormularioDemonstracaoFinanceiraSEC|3|3|0" ||
                                validacao.NomeControleRelacionado == "FormularioDemonstracaoFinanceiraSEC|3|10|0")
                            {
                                ValorMobiliarioSecuritizadoraGerenciador valorMobiliarioSecuritizadoraGerenciador = new ValorMobiliarioSecuritizadoraGerenciador();
                                ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora = valorMobiliarioSecuritizadoraGerenciador.Selecionar(validacao.NumeroSequencialDocumento, validacao.NumeroIdentificacaoValorMobiliario);
                                if (valorMobiliarioSecuritizadora != null)
                                {
                                    if (valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario == RegimeFiduciario.Sim.GetHashCode())
                                    {
                                        tn.ImageKey = "Sucesso";
                                        tn.SelectedImageKey = "Sucesso";
                                    }
                                    else
                                    {
                                        TreeNode tn2 = new TreeNode();
                                        tn2.Text = LiteralTraduzida("NENHUM_REGISTRO_CADASTRADO").DescricaoCompletaLiteral;
                                        tn2.ImageKey = validacao.TipoErro;
                                        tn2.SelectedImageKey = validacao.TipoErro;
                                        tn.Nodes.Add(tn2);
                                    }
                                }
                                else
                                { continue; }
                            }
                            else
                            {
                                TreeNode tn2 = new TreeNode();
                                tn2.Text = LiteralTraduzida("NENHUM_REGISTRO_CADASTRADO").DescricaoCompletaLiteral;
                                tn2.ImageKey = validacao.TipoErro;
                                tn2.SelectedImageKey = validacao.TipoErro;
                                tn.Nodes.Add(tn2);
                            }
                        }
                    }
                    else
                    {
                        // The recursive call is on the left so it always runs. With flagRetorno
                        // first, the && would short-circuit once an error was seen, and the child
                        // nodes would never be built.
                        flagRetorno = this.CarregarNodes(validacao.Filhos, tn) && flagRetorno;
                    }
                }
                // Only "Erro" clears the result; "Aviso", "Atencao", "Informacao" and other keys
                // leave it set.
                if (tn.ImageKey == "Erro") flagRetorno = false;
                // Escalation order for a non-root parent: "Erro" always wins, and "Aviso" replaces
                // only "Sucesso", so a warning never hides an earlier error. Other keys do not
                // change the parent.
                if (node.ImageKey != "Versao")
                {
                    if (tn.ImageKey == "Erro")
                    {
                        node.ImageKey = "Erro";
                        node.SelectedImageKey = "Erro";
                        flagRetorno = false;

                    }
                    else if (tn.ImageKey == "Aviso" && node.ImageKey == "Sucesso")
                    {
                        node.ImageKey = "Aviso";
                        node.SelectedImageKey = "Aviso";
                    }
                }
                node.Nodes.Add(tn);
            }
            return flagRetorno;
        }

        private void Carregar()
        {
            // Image keys here must match the ImageKey strings set in CarregarNodes, including the
            // TipoErro values.
            this.tvVerificacao.ImageList = new ImageList();
            // Icon paths are built by removing the executable name from the upper-cased path. A
            // missing file throws from Image.FromFile. "Atencao" and "Aviso" share the same
            // warning icon. Path.GetFullPath hands the native image loader the path with the
            // system's separators.
            this.tvVerificacao.ImageList.Images.Add("Erro", Image.FromFile(System.IO.Path.GetFullPath(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "Imagens\\Icones\\IC_VAL_ERROR.png")));
            this.tvVerificacao.ImageList.Images.Add("Atencao", Image.FromFile(System.IO.Path.GetFullPath(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "Imagens\\Icones\\IC_VAL_WARNING.png")));
            this.tvVerificacao.ImageList.Images.Add("Aviso", Image.FromFile(System.IO.Path.GetFullPath(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "Imagens\\Icones\\IC_VAL_WARNING.png")));
            this.tvVerificacao.ImageList.Images.Add("Informacao", Image.FromFile(System.IO.Path.GetFullPath(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "Imagens\\Icones\\IC_VAL_INFO.png")));
            this.tvVerificacao.ImageList.Images.Add("Sucesso", Image.FromFile(System.IO.Path.GetFullPath(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "Imagens\\Icones\\IC_VAL_CHECK.png")));
            this.tvVerificacao.ImageList.Images.Add("Versao", Image.FromFile(System.IO.Path.GetFullPath(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "Imagens\\Icones\\IC_VAL_VERSION.png")));

            string referencia = string.Empty;
            referencia = Funcoes.FormatarDataDDMMAAAA(_documento.DataReferenciaDocumento);

            // Root label joins the trimmed company name, "SEC", the formatted reference date and
            // "V" plus the version number.
            TreeNode noh = new TreeNode(_documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta.Trim() + " - " + "SEC - " + referencia + " - V" + _documento.NumeroVersaoDocumento);
            noh.ImageKey = "Versao";
            noh.SelectedImageKey = "Versao";

            List<Validacao> validadores = new List<Validacao>();

            ValidacaoSecGerenciador validacaoGerenciador = new ValidacaoSecGerenciador();
            validadores = validacaoGerenciador.Listar(_documento.NumeroSequencialDocumento);
            // True only when no "Erro" node was added anywhere in the tree.
            bool flagCriticas = this.CarregarNodes(validadores, noh);


            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(this);
            // The result is saved before the tree is shown, passed as a complementary pair: no
            // errors gives (false, true), any error gives (true, false).
            documentoGerenciador.AtualizarPendenciaDocumento(!flagCriticas, flagCriticas, _documento.NumeroSequencialDocumento);

            // The root is added only after it is fully populated; the button handlers rely on it
            // being Nodes[0].
            this.tvVerificacao.Nodes.Add(noh);

            this.tvVerificacao.Nodes[0].Expand();

        }

        /// <summary>
        /// Opens every level. Clearing the selection before reassigning it makes the root a fresh
        /// selection.
        /// </summary>
        private void btnExpandir_Click(object sender, EventArgs e)
        {
            this.tvVerificacao.ExpandAll();
            tvVerificacao.SelectedNode = null;
            tvVerificacao.SelectedNode = tvVerificacao.Nodes[0];
        }

        /// <summary>
        /// Collapses everything, then reopens the root so its first level stays visible.
        /// </summary>
        private void btnRecolher_Click(object sender, EventArgs e)
        {
            this.tvVerificacao.CollapseAll();
            tvVerificacao.Nodes[0].Expand();
            tvVerificacao.SelectedNode = null;
            tvVerificacao.SelectedNode = tvVerificacao.Nodes[0];
        }

        /// <summary>
        /// All printing work happens in creating and disposing an Imprimir over the tree and its
        /// font; the using block itself is empty.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            using(new Imprimir(this.tvVerificacao, this.tvVerificacao.Font))
            {
            }
        }

        #region IFormulario Members

        /// <summary>
        /// The form only displays results, so these IFormulario members do nothing and
        /// HouveAlteracao always reports no changes.
        /// </summary>
        public void Salvar()
        {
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

        public bool HouveAlteracao { get { return false; } }

        #endregion

        /// <summary>
        /// Disposes the designer container, if any, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out a 30-pixel top panel holding the expand, collapse and print buttons, with the
        /// tree view placed just below it at y = 31. The tooltip style set here is applied again in
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tvVerificacao = new System.Windows.Forms.TreeView();
            this.metroToolTip = new MetroFramework.Components.MetroToolTip();
            this.pnlBotoesTopo = new System.Windows.Forms.Panel();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnRecolher = new System.Windows.Forms.Button();
            this.btnExpandir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.pnlBotoesTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvVerificacao
            // 
            this.tvVerificacao.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvVerificacao.Location = new System.Drawing.Point(0, 31);
            this.tvVerificacao.Margin = new System.Windows.Forms.Padding(0);
            this.tvVerificacao.Name = "tvVerificacao";
            this.tvVerificacao.Size = new System.Drawing.Size(935, 580);
            this.tvVerificacao.TabIndex = 0;
            // 
            // metroToolTip
            // 
            this.metroToolTip.Style = (MetroFramework.MetroColorStyle)15;
            this.metroToolTip.StyleManager = null;
            this.metroToolTip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // pnlBotoesTopo
            // 
            this.pnlBotoesTopo.Controls.Add(this.btnImprimir);
            this.pnlBotoesTopo.Controls.Add(this.btnRecolher);
            this.pnlBotoesTopo.Controls.Add(this.btnExpandir);
            this.pnlBotoesTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlBotoesTopo.Name = "pnlBotoesTopo";
            this.pnlBotoesTopo.Size = new System.Drawing.Size(780, 30);
            this.pnlBotoesTopo.TabIndex = 2;
            // 
            // btnImprimir
            // 
            this.btnImprimir.BackColor = System.Drawing.Color.White;
            this.btnImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimir.ForeColor = System.Drawing.Color.White;
            this.btnImprimir.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_print_black_18dp;
            this.btnImprimir.Location = new System.Drawing.Point(84, 4);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(45, 20);
            this.btnImprimir.TabIndex = 2;
            this.btnImprimir.UseVisualStyleBackColor = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnRecolher
            // 
            this.btnRecolher.BackColor = System.Drawing.Color.White;
            this.btnRecolher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecolher.ForeColor = System.Drawing.Color.White;
            this.btnRecolher.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.IC_EXPAND_LESS_WHITE;
            this.btnRecolher.Location = new System.Drawing.Point(42, 4);
            this.btnRecolher.Name = "btnRecolher";
            this.btnRecolher.Size = new System.Drawing.Size(45, 20);
            this.btnRecolher.TabIndex = 1;
            this.btnRecolher.UseVisualStyleBackColor = false;
            this.btnRecolher.Click += new System.EventHandler(this.btnRecolher_Click);
            // 
            // btnExpandir
            // 
            this.btnExpandir.BackColor = System.Drawing.Color.White;
            this.btnExpandir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExpandir.ForeColor = System.Drawing.Color.White;
            this.btnExpandir.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.IC_EXPAND_MORE_WHITE;
            this.btnExpandir.Location = new System.Drawing.Point(2, 4);
            this.btnExpandir.Name = "btnExpandir";
            this.btnExpandir.Size = new System.Drawing.Size(40, 20);
            this.btnExpandir.TabIndex = 0;
            this.btnExpandir.UseVisualStyleBackColor = false;
            this.btnExpandir.Click += new System.EventHandler(this.btnExpandir_Click);
            // 
            // FormularioVerificarErrosSecuritizadora
            // 
            this.AutoScroll = false;
            this.Caption = "Verificação de erros";
            this.ClientSize = new System.Drawing.Size(773, 750);
            this.Controls.Add(this.pnlBotoesTopo);
            this.Controls.Add(this.tvVerificacao);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormularioVerificarErrosSecuritizadora";
            this.Text = "Verificação de erros";
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.pnlBotoesTopo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
