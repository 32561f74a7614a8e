/*
 * Edits a free-text annex attached to the current document, with an optional report-type choice.
 * Load takes the document from the MDI parent, splits the pipe-separated
 * group/quadro/campo/subcampo codes, builds both managers and fills the textbox. The report-type
 * panel appears only when the parent's quadro ordinal is 1. The textbox Leave handler and the
 * combo handler push edits into the managers and set the change flag. Saving and closing both
 * check that flag, and a document with a non-empty ProtocoloEntrega opens read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Excel = Microsoft.Office.Interop.Excel;
using Torvazo.Formularios.Apresentacao.Controles;
using Microsoft.Reporting.WinForms;

namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    public class FormularioTextoAnexo : Torvazo.Formularios.Apresentacao.Formularios.FormularioBase, Torvazo.Formularios.Apresentacao.Interface.IFormulario
    {
        #region ATRIBUTOS...

        /// <summary>
        /// Created in Load from the document sequence number and the parsed code strings; it holds
        /// the text between each Leave and the next Salvar.
        /// </summary>
        AnexoTextoGerenciador _anexoTextoGerenciador;
        /// <summary>
        /// Also created in Load, before CarregarTipoRelatorio reads its entity; it is saved only
        /// while _exibirTipoRelatorio is true.
        /// </summary>
        FormularioDemonstracaoFinanceiraGerenciador _formularioDemonstracaoFinanceiraGerenciador;

        Documento _documento;

        #region CodigoGrupo

        int _codigoGrupo;

        public int CodigoGrupo
        {
            get { return _codigoGrupo; }
            set { _codigoGrupo = value; }
        }

        #endregion

        #region CodigoQuadro

        int _codigoQuadro;

        public int CodigoQuadro
        {
            get { return _codigoQuadro; }
            set { _codigoQuadro = value; }
        }

        #endregion

        /// <summary>
        /// Set by the Leave and combo handlers and cleared after a successful save or on close; it
        /// gates both the save button and the close prompt.
        /// </summary>
        private bool _houveAlteracao=false;
        /// <summary>
        /// True only when the parent's quadro ordinal was 1 at load; it drives panel visibility,
        /// the report-type validation and the second save.
        /// </summary>
        private bool _exibirTipoRelatorio = false;
        /// <summary>
        /// Stays true for all of Load, so that binding and preselecting the combo there does not
        /// count as a user change.
        /// </summary>
        private bool _estaCarregando = false;

        FormularioMdi _formularioMdi;

        private ButtonPadrao btnSalvar;
        private System.Windows.Forms.TextBox txtTexto;
        private MetroFramework.Controls.MetroPanel panel1;
        private ComboBoxPadrao cboTipoRelatorio;
        private MetroFramework.Controls.MetroLabel lblTipoRelatorio;
        private MetroFramework.Controls.MetroPanel panel2;
        private MetroFramework.Controls.MetroPanel panel3;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region INICIALIZACAO...

        public FormularioTextoAnexo()
        {
            InitializeComponent();
        }

        #endregion       

        #region EVENTOS...

        private void FormularioTextoAnexo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Calling the Leave handler here pushes the last edit into the manager and sets the
            // flag before the check below.
            if (txtTexto.Focused)
            {
                txtTexto_Leave(txtTexto, EventArgs.Empty);
            }
            // Answering No skips the save, and the flag is then cleared so the form closes and the
            // edit is dropped.
            if (HouveAlteracao && string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {                
                DialogResult retorno = ExibirMensagens.PerguntaSimNao(MdiParent, LiteralTraduzida("SALVAR").DescricaoLiteral, LiteralTraduzida("SALVAR_ANTES_DE_SAIR").DescricaoLiteral, false);
                if (retorno == DialogResult.Yes)
                {
                    try
                    {
                        // btnSalvar_Click catches its own exceptions and shows them, so this catch
                        // only sees failures outside that handler; a failed save there keeps the
                        // flag set, which keeps the form open.
                        btnSalvar_Click(this, null);
                        if (HouveAlteracao)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        e.Cancel = true;
                        throw ex;
                    }
                }
            }
            HouveAlteracao = false;
        }

        private void FormularioTextoAnexo_Load(object sender, EventArgs e)
        {
            _estaCarregando = true;

            _documento = new Documento();

            // Replaces the freshly created instance with the document converted by the MDI parent.
            _documento = ((FormularioMdi)MdiParent).ConversorDocumento();

            // Both branches apply the same test, so the panel shows whenever the quadro ordinal is
            // 1, whatever the document type.
            if (_documento.CodigoTipoDocumento == (int)TipoDocumentos.ITR)
            {
                if (FormularioMdi.CodigoOrdemQuadroTreeView == 1)
                { _exibirTipoRelatorio = true; }
            }
            else
            {
                if (FormularioMdi.CodigoOrdemQuadroTreeView == 1)
                { _exibirTipoRelatorio = true; }
            }

            _formularioDemonstracaoFinanceiraGerenciador = new FormularioDemonstracaoFinanceiraGerenciador(_documento.NumeroSequencialDocumento);

            ConfigurarApresentacao();

            if (_exibirTipoRelatorio)
            {
                panel1.Visible = true;
                CarregarTipoRelatorio();
            }
            else
            {
                panel1.Visible = false;
            }

            //ANEXO TEXTO
            string[] numeros = FormularioMdi.CodigosGrupoQuadroCampo.Split('|');

            // Parts that are missing stay empty strings. For example, "10|20|30" yields group
            // "10", quadro "20", campo "30" and an empty subcampo, and with five parts the fifth
            // is not used.
            string CodigoGrupo = "";
            string CodigoQuadro = "";
            string CodigoCampo = "";
            string CodigoSubCampo = "";

            switch (numeros.Length)
            {
                case 5:
                    CodigoGrupo = numeros[0];
                    CodigoQuadro = numeros[1];
                    CodigoCampo = numeros[2];
                    CodigoSubCampo = numeros[3];
                    break;
                case 4:
                    CodigoGrupo = numeros[0];
                    CodigoQuadro = numeros[1];
                    CodigoCampo = numeros[2];
                    CodigoSubCampo = numeros[3];
                    break;
                case 3:
                    CodigoGrupo = numeros[0];
                    CodigoQuadro = numeros[1];
                    CodigoCampo = numeros[2];
                    break;
                case 2:
                    CodigoGrupo = numeros[0];
                    CodigoQuadro = numeros[1];
                    break;
                case 1:
                    CodigoGrupo = numeros[0];
                    break;
            }

            // Only non-empty codes are parsed, so an absent quadro leaves _codigoQuadro at 0.
            // Convert.ToInt32 throws on non-numeric text.
            if (!string.IsNullOrEmpty(CodigoGrupo))
            {
                _codigoGrupo = Convert.ToInt32(CodigoGrupo);
            }
            if (!string.IsNullOrEmpty(CodigoQuadro))
            {
                _codigoQuadro = Convert.ToInt32(CodigoQuadro);
            }

            
            // The manager receives the raw code strings, empty ones included.
            _anexoTextoGerenciador = new AnexoTextoGerenciador(_documento.NumeroSequencialDocumento, CodigoGrupo, CodigoQuadro, CodigoCampo, CodigoSubCampo);
            txtTexto.Text = _anexoTextoGerenciador.RetornarTexto();

            // With a non-empty ProtocoloEntrega, editing and saving are turned off and the flag is
            // cleared, so closing never prompts.
            if (!string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                txtTexto.ReadOnly = true;
                btnSalvar.Enabled = false;
                cboTipoRelatorio.Enabled = false;
                HouveAlteracao = false;

            }

            _estaCarregando = false;
        }

        /// <summary>
        /// The title list is fetched once for the document type, literal version,
        /// group-quadro-campo version and configured language, and is then reused for every
        /// control.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampo = new GrupoQuadroCampoGerenciador();

            IList<TituloGrupoQuadroCampo> resources = grupoQuadroCampo.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            foreach (Control controle in this.Controls)
            {
                AtualizarTodasLiterais(controle, false, resources);
            }
        }

        /// <summary>
        /// Walks the control tree depth first and retitles only controls whose Tag is non-empty;
        /// tooltips are not set on this path.
        /// </summary>
        private void AtualizarTodasLiterais(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            if (controle.Tag != null)
            {
                if (!string.IsNullOrEmpty(controle.Tag.ToString()))
                {
                    AtualizarLiteral(controle, toolTip, lista);
                }
            }

            if (controle.Controls.Count > 0)
            {
                foreach (Control ctrl in controle.Controls)
                {
                    AtualizarTodasLiterais(ctrl, toolTip, lista);
                }
            }
        }

        /// <summary>
        /// The lookup key combines the document type, the parent's group and quadro ordinals and
        /// the control's Tag ("1" for the save button, "2" for the label). It is resolved against
        /// the preloaded list, not by a new query.
        /// </summary>
        private void AtualizarLiteral(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampo = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo resources = new TituloGrupoQuadroCampo();

            if (controle.Tag != null)
            {
                resources = grupoQuadroCampo.SelecionaResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);

                controle.Text = resources.TituloLiteral.DescricaoLiteral;

                if (toolTip) { ControleToolTip.SetToolTip(controle, resources.TituloLiteral.DescricaoCompletaLiteral); }
            }
        }
        
        /// <summary>
        /// The combo's placeholder item carries CodigoOpcao 0, meaning nothing is chosen. The
        /// thrown message is a literal key that btnSalvar_Click translates. The text is saved
        /// before the report-type entity.
        /// </summary>
        public void Salvar()
        {
            try
            {
                if (_exibirTipoRelatorio)
                {
                    if (Convert.ToInt32(((DetalheDominio)cboTipoRelatorio.SelectedValue).Dominio.CodigoOpcao) == 0)
                    {
                        throw new Exception("SELECIONE_TIPO_RELATORIO");
                    }
                }

                _anexoTextoGerenciador.Salvar();
                if (_exibirTipoRelatorio)
                {
                    _formularioDemonstracaoFinanceiraGerenciador.Salvar();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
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

        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        #region EVENTO...

        /// <summary>
        /// Returns early with a message when nothing changed or when the placeholder is still
        /// selected. Otherwise it runs the save while stepping the parent's progress bar.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (!HouveAlteracao)
            {
                ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }
            else
            {
                if (_exibirTipoRelatorio)
                {
                    if (Convert.ToInt32(((DetalheDominio)cboTipoRelatorio.SelectedValue).Dominio.CodigoOpcao) == 0)
                    {
                        ExibirMensagens.Informacao(MdiParent, "Enet", LiteralTraduzida("SELECIONE_TIPO_RELATORIO").DescricaoLiteral);
                        return;
                    }
                }
            }
            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                Salvar();
                if (_exibirTipoRelatorio)
                {
                    //NECESSÁRIO RECARREGAR A ÁRVORE POIS O NÓ FATHER ALTERA DE ACORDO COM O QUE FOI SELECIONADO
                    ((FormularioMdi)MdiParent).LoadTreeView();
                }
                // Cleared only after Salvar returns; any exception jumps past this line and leaves
                // the flag set, and FormClosing relies on that.
                HouveAlteracao = false;
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // For these two quadro codes, the chosen report-type description is added to the
                // caption, and anything from the first '-' on is dropped first. For example,
                // "Notas - Anual" becomes "Notas " + " " + description.
                if (_codigoQuadro == 1655 || _codigoQuadro == 209)
                {
                    if (this.Text.IndexOf('-') >= 0)
                    {
                        String[] row = this.Text.Split('-');
                        this.Text = row[0] + " " + ((DetalheDominio)cboTipoRelatorio.SelectedItem).DescricaoOpcaoDominio;
                    }
                    else
                    {
                        this.Text = this.Text + " " + ((DetalheDominio)cboTipoRelatorio.SelectedItem).DescricaoOpcaoDominio;
                    }
                }
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception ex)
            {
                // The exception message is used as a literal key, so keys such as
                // SELECIONE_TIPO_RELATORIO thrown by Salvar show translated. The status strip
                // controls are turned off again on failure too.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }
       

        private void txtTexto_Leave(object sender, EventArgs e)
        {
            try
            {
                // Runs each time the textbox loses focus and sets the flag even if the text is
                // unchanged.
                _anexoTextoGerenciador.AtribuirTexto(txtTexto.Text);
                _houveAlteracao = true;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, "ERRO", ex.Message, ex);
            }
        }

        #endregion

        private void cboTipoRelatorio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made while loading are ignored. A failure is shown beside the combo through
            // ProvedorErro instead of in a dialog, and the flag then stays as it was.
            if (!_estaCarregando)
            {
                try
                {
                    _formularioDemonstracaoFinanceiraGerenciador.AtribuirCodigoTipoRelatorioRevisaoEspecial(((DetalheDominio)cboTipoRelatorio.SelectedItem).Dominio.CodigoOpcao);
                    _houveAlteracao = true;
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(cboTipoRelatorio, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
            }
        }

        #endregion

        private void CarregarTipoRelatorio()
        {
            AnexoDocumentoGerenciador _anexoDocumentoGerenciador = new AnexoDocumentoGerenciador();
            List<DetalheDominio> lista = new List<DetalheDominio>();

            // The blank first item with CodigoOpcao 0 is the placeholder that both save paths
            // reject.
            DetalheDominio detalhe = new DetalheDominio();
            detalhe.DescricaoOpcaoDominio = string.Empty;
            detalhe.Dominio.CodigoOpcao = 0;
            lista.Add(detalhe);
            lista.AddRange(_anexoDocumentoGerenciador.ListarTipoRelatorio());

            // Binding the list can raise SelectedIndexChanged, which _estaCarregando suppresses
            // during Load.
            cboTipoRelatorio.DataSource = lista;
            cboTipoRelatorio.DisplayMember = "DescricaoOpcaoDominio";
            cboTipoRelatorio.Enabled = true;

            FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            formularioDemonstracaoFinanceira = _formularioDemonstracaoFinanceiraGerenciador.RetornarEntidadePreenchida();
            if (formularioDemonstracaoFinanceira != null)
            {
                // A stored report type of 0 leaves the placeholder selected. Otherwise the stored
                // code is mapped through the domain lookup and the combo is set to the matching
                // option.
                if (formularioDemonstracaoFinanceira.CodigoTipoRelatorioRevisaoEspecial != 0)
                {
                    DetalheDominio dominio = _formularioDemonstracaoFinanceiraGerenciador.SelecionarSiglas(TipoDominio.TIPO_RELATORIO_REVISAO_ESPECIAL_ITR_DFP, formularioDemonstracaoFinanceira.CodigoTipoRelatorioRevisaoEspecial);
                    if (dominio != null)
                    {
                        SelecionarItemCombo(cboTipoRelatorio, dominio.Dominio.CodigoOpcao);
                    }
                }
            }
        }

        /// <summary>
        /// Lays out the form: panel1 on top holds the report-type label and combo, panel2 at the
        /// bottom holds the save button, and panel3 fills the rest with the multiline textbox. The
        /// Text values are literal keys replaced at load through each control's Tag.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSalvar = new ButtonPadrao();
            this.txtTexto = new System.Windows.Forms.TextBox();
            this.cboTipoRelatorio = new ComboBoxPadrao();
            this.lblTipoRelatorio = new MetroFramework.Controls.MetroLabel();
            this.panel1 = new MetroFramework.Controls.MetroPanel();
            this.panel2 = new MetroFramework.Controls.MetroPanel();
            this.panel3 = new MetroFramework.Controls.MetroPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSalvar
            // 
            this.btnSalvar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSalvar.Location = new System.Drawing.Point(590, 0);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 0;
            this.btnSalvar.Tag = "1";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // txtTexto
            // 
            this.txtTexto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTexto.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTexto.Location = new System.Drawing.Point(0, 0);
            this.txtTexto.MaxLength = 999999;
            this.txtTexto.Multiline = true;
            this.txtTexto.Name = "txtTexto";
            this.txtTexto.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTexto.Size = new System.Drawing.Size(665, 528);
            this.txtTexto.TabIndex = 1;
            this.txtTexto.Leave += new System.EventHandler(this.txtTexto_Leave);
            // 
            // cboTipoRelatorio
            // 
            this.cboTipoRelatorio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoRelatorio.FormattingEnabled = true;
            this.cboTipoRelatorio.Location = new System.Drawing.Point(3, 21);
            this.cboTipoRelatorio.Name = "cboTipoRelatorio";
            this.cboTipoRelatorio.Size = new System.Drawing.Size(196, 21);
            this.cboTipoRelatorio.TabIndex = 1;
            this.cboTipoRelatorio.SelectedIndexChanged += new System.EventHandler(this.cboTipoRelatorio_SelectedIndexChanged);
            // 
            // lblTipoRelatorio
            // 
            this.lblTipoRelatorio.AutoSize = true;            
            this.lblTipoRelatorio.Location = new System.Drawing.Point(3, 5);
            this.lblTipoRelatorio.Name = "lblTipoRelatorio";
            this.lblTipoRelatorio.Size = new System.Drawing.Size(100, 13);
            this.lblTipoRelatorio.TabIndex = 0;
            this.lblTipoRelatorio.Tag = "2";
            this.lblTipoRelatorio.Text = "TIPO_RELATORIO";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboTipoRelatorio);
            this.panel1.Controls.Add(this.lblTipoRelatorio);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(665, 52);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSalvar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 580);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(665, 23);
            this.panel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtTexto);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 52);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(665, 528);
            this.panel3.TabIndex = 4;
            // 
            // FormularioTextoAnexo
            // 
            this.ClientSize = new System.Drawing.Size(665, 603);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FormularioTextoAnexo";
            this.Caption = "FormularioTextoAnexo";
            this.Load += new System.EventHandler(this.FormularioTextoAnexo_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormularioTextoAnexo_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }       
    }
}
