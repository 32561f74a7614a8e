/*
 * Holds the company and auditor fields of the quarterly filing screen and, on Load, fetches the
 * current Documento from the MDI parent. ConfigurarApresentacao fetches one literal list for the
 * document's type, versions and the configured language. It then walks the control tree
 * recursively and sets the text of every control with a non-empty Tag, using a key built from the
 * document type, FormularioMdi's selected group and quadro, and that Tag.
 */
using System;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Utilidades;
using System.Collections.Generic;

namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    /// <summary>
    /// Company and auditor data screen of the quarterly filing: company name, NORROVIO code, and the
    /// technical lead's name and CPF. It must be shown as an MDI child of FormularioMdi, because
    /// Load reads the document from that parent.
    /// </summary>
    public class FormularioDadosAuditorITR : FormularioBase, IFormulario
    {
        private ButtonPadrao btnSalvar;
        private MetroFramework.Controls.MetroLabel lblCpfResponsavelTecnicoNacional;
        private TextBoxCustomizado txtNomeResponsavelTecnico;
        private MetroFramework.Controls.MetroLabel lblNomeResponsavelTecnico;
        /// <summary>
        /// With mask 00000-0 and ExcludePromptAndLiterals, Text returns only the digits: an entry
        /// shown as 12345-6 reads back as 123456.
        /// </summary>
        private MaskedTextBoxCodigoNorrovio maskedTextBoxCodigoNorrovio;
        /// <summary>
        /// With mask 000.000.000-00 and the same format, Text yields up to eleven bare digits,
        /// without dots or dash.
        /// </summary>
        private MaskedTextBoxCpf maskedTextBoxCpfResponsavelTecnico;
        private TextBoxCustomizado txtNomeRazaoSocial;
        private MetroFramework.Controls.MetroLabel lblCodigoNorrovio;
        private MetroFramework.Controls.MetroLabel lblNomeRazaoSocial;
		/// <summary>
		/// Stays null until Load runs PopularObjetos; ConfigurarApresentacao and AtualizarLiteral
		/// dereference it, so they must run after Load.
		/// </summary>
		private Documento _documento = null;

        #region Construtores

        public FormularioDadosAuditorITR()
        {
            InitializeComponent();
        }
        #endregion

        #region IFormulario
        #region IFormulario membros

        public void Salvar()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Limpar()
        {

        }

        public void Validar()
        {
            // ContainerControl.Validate raises Validating and Validated on the control that last
            // had focus; its bool result is discarded, so callers get no outcome.
            Validate();

        }

        /// <summary>
        /// Returns false regardless of any edits in the fields.
        /// </summary>
        public bool HouveAlteracao { get { return false; } }
        #endregion
        #endregion

        #region Metodos para as Configurações do Formulario do Documento

		private void FormularioDadosAuditorITR_Load(object sender, EventArgs e)
		{
			PopularObjetos();
		}

		/// <summary>
		/// Método utilizado para popular objetos
		/// </summary>
		private void PopularObjetos()
		{
			_documento = new Documento();
			// A null MdiParent casts to null and the call then throws NullReferenceException; a
			// parent of another Form type throws InvalidCastException.
			_documento = ((FormularioMdi)MdiParent).ConversorDocumento();
		}


		/// <summary>
		/// Método para configurar a apresentação, como carregar resources, etc.
		/// </summary>
		private void ConfigurarApresentacao()
		{
			GrupoQuadroCampoGerenciador resource = new GrupoQuadroCampoGerenciador();

			// Fetched once and passed down the recursion, so every tagged control is resolved
			// against this single list.
			IList<TituloGrupoQuadroCampo> listaTitulos = resource.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

			// Visits only top-level controls; AtualizarTodasLiterais descends further. toolTip is
			// false, so this path sets texts but no tooltips.
			foreach (Control item in Controls)
			{
				AtualizarTodasLiterais(item, false, listaTitulos);
			}
		}

		/// <summary>
		/// Método que atualiza todos os controles com TAG passada
		/// </summary>
		/// <param name="controle">Controle que contém TAG</param>
		/// <param name="toolTip">Habilita ToolTip</param>
		private void AtualizarTodasLiterais(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
		{
			// Only a non-null Tag with a non-empty ToString triggers relabelling. Here the four
			// labels carry Tags 1 to 4 and btnSalvar carries 5, while the text boxes have no Tag
			// and keep their text.
			if (controle.Tag != null)
			{
				if (!string.IsNullOrEmpty(controle.Tag.ToString()))
				{
					AtualizarLiteral(controle, toolTip, lista);
				}
			}

			// Children are visited depth-first whether or not the parent was tagged.
			if (controle.Controls.Count > 0)
			{
				foreach (Control item in controle.Controls)
				{
					AtualizarTodasLiterais(item, toolTip, lista);
				}
			}
		}

		/// <summary>
		/// Atualiza textos do formulário de acordo com o idioma configurado
		/// </summary>
		/// <param name="controle"></param>
		/// <param name="toolTip"></param>
		private void AtualizarLiteral(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
		{
			GrupoQuadroCampoGerenciador resource = new GrupoQuadroCampoGerenciador();
			TituloGrupoQuadroCampo tituloCampo = new TituloGrupoQuadroCampo();

			if (controle.Tag != null)
			{
				// For lblNomeRazaoSocial the Tag part of the key is 1; SelecionaResource picks the
				// matching entry from the list.
				tituloCampo = resource.SelecionaResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);
				// Replaces the designer text, such as Nome/Razão Social:, with the short
				// description in the configured language.
				controle.Text = tituloCampo.TituloLiteral.DescricaoLiteral;

				//Tool Tips
				if (toolTip)
				{
					ControleToolTip.SetToolTip(controle, tituloCampo.TituloLiteral.DescricaoCompletaLiteral);
				}
			}
		}
		#endregion

		#region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCpfResponsavelTecnicoNacional = new MetroFramework.Controls.MetroLabel();
            this.txtNomeResponsavelTecnico = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblNomeResponsavelTecnico = new MetroFramework.Controls.MetroLabel();
            this.maskedTextBoxCodigoNorrovio = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCodigoNorrovio();
            this.maskedTextBoxCpfResponsavelTecnico = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            this.txtNomeRazaoSocial = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblCodigoNorrovio = new MetroFramework.Controls.MetroLabel();
            this.lblNomeRazaoSocial = new MetroFramework.Controls.MetroLabel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCpfResponsavelTecnicoNacional
            // 
            this.lblCpfResponsavelTecnicoNacional.AutoSize = true;
            this.lblCpfResponsavelTecnicoNacional.Location = new System.Drawing.Point(12, 169);
            this.lblCpfResponsavelTecnicoNacional.Name = "lblCpfResponsavelTecnicoNacional";
            this.lblCpfResponsavelTecnicoNacional.Size = new System.Drawing.Size(216, 13);
            this.lblCpfResponsavelTecnicoNacional.TabIndex = 50;
            this.lblCpfResponsavelTecnicoNacional.Tag = "4";
            this.lblCpfResponsavelTecnicoNacional.Text = "CPF do Responsável Técnico:";
            this.lblCpfResponsavelTecnicoNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNomeResponsavelTecnico
            // 
            this.txtNomeResponsavelTecnico.BackColor = System.Drawing.Color.Transparent;
            this.txtNomeResponsavelTecnico.ColunasAutoComplete = null;
            this.txtNomeResponsavelTecnico.ConfiguracaoColunasAutoComplete = null;
            this.txtNomeResponsavelTecnico.DataSourceAutoComplete = null;
            this.txtNomeResponsavelTecnico.ExibeCabecalhoAutoComplete = true;
            this.txtNomeResponsavelTecnico.IndexAutoComplete = 0;
            this.txtNomeResponsavelTecnico.Location = new System.Drawing.Point(15, 131);
            this.txtNomeResponsavelTecnico.MaxLength = 0;
            this.txtNomeResponsavelTecnico.Name = "txtNomeResponsavelTecnico";
            this.txtNomeResponsavelTecnico.Size = new System.Drawing.Size(492, 20);
            this.txtNomeResponsavelTecnico.TabIndex = 45;
            this.txtNomeResponsavelTecnico.TamanhoMaximoAutoComplete = 0;
            this.txtNomeResponsavelTecnico.TitulosCabecalhoAutoComplete = null;
            // 
            // lblNomeResponsavelTecnico
            // 
            this.lblNomeResponsavelTecnico.AutoSize = true;
            this.lblNomeResponsavelTecnico.Location = new System.Drawing.Point(12, 113);
            this.lblNomeResponsavelTecnico.Name = "lblNomeResponsavelTecnico";
            this.lblNomeResponsavelTecnico.Size = new System.Drawing.Size(216, 13);
            this.lblNomeResponsavelTecnico.TabIndex = 49;
            this.lblNomeResponsavelTecnico.Tag = "3";
            this.lblNomeResponsavelTecnico.Text = "Nome do Responsável Técnico:";
            this.lblNomeResponsavelTecnico.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxCodigoNorrovio
            // 
            this.maskedTextBoxCodigoNorrovio.Location = new System.Drawing.Point(15, 76);
            this.maskedTextBoxCodigoNorrovio.Mask = "00000-0";
            this.maskedTextBoxCodigoNorrovio.Name = "maskedTextBoxCodigoNorrovio";
            this.maskedTextBoxCodigoNorrovio.Size = new System.Drawing.Size(69, 20);
            this.maskedTextBoxCodigoNorrovio.TabIndex = 43;
            this.maskedTextBoxCodigoNorrovio.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // maskedTextBoxCpfResponsavelTecnico
            // 
            this.maskedTextBoxCpfResponsavelTecnico.Culture = new System.Globalization.CultureInfo("");
            this.maskedTextBoxCpfResponsavelTecnico.Location = new System.Drawing.Point(15, 185);
            this.maskedTextBoxCpfResponsavelTecnico.Mask = "000.000.000-00";
            this.maskedTextBoxCpfResponsavelTecnico.Name = "maskedTextBoxCpfResponsavelTecnico";
            this.maskedTextBoxCpfResponsavelTecnico.Size = new System.Drawing.Size(108, 20);
            this.maskedTextBoxCpfResponsavelTecnico.TabIndex = 46;
            this.maskedTextBoxCpfResponsavelTecnico.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtNomeRazaoSocial
            // 
            this.txtNomeRazaoSocial.BackColor = System.Drawing.Color.Transparent;
            this.txtNomeRazaoSocial.ColunasAutoComplete = null;
            this.txtNomeRazaoSocial.ConfiguracaoColunasAutoComplete = null;
            this.txtNomeRazaoSocial.DataSourceAutoComplete = null;
            this.txtNomeRazaoSocial.ExibeCabecalhoAutoComplete = true;
            this.txtNomeRazaoSocial.IndexAutoComplete = 0;
            this.txtNomeRazaoSocial.Location = new System.Drawing.Point(15, 25);
            this.txtNomeRazaoSocial.MaxLength = 0;
            this.txtNomeRazaoSocial.Name = "txtNomeRazaoSocial";
            this.txtNomeRazaoSocial.Size = new System.Drawing.Size(500, 20);
            this.txtNomeRazaoSocial.TabIndex = 44;
            this.txtNomeRazaoSocial.TamanhoMaximoAutoComplete = 0;
            this.txtNomeRazaoSocial.TitulosCabecalhoAutoComplete = null;
            // 
            // lblCodigoNorrovio
            // 
            this.lblCodigoNorrovio.AutoSize = true;
            this.lblCodigoNorrovio.Location = new System.Drawing.Point(12, 60);
            this.lblCodigoNorrovio.Name = "lblCodigoNorrovio";
            this.lblCodigoNorrovio.Size = new System.Drawing.Size(81, 13);
            this.lblCodigoNorrovio.TabIndex = 47;
            this.lblCodigoNorrovio.Tag = "2";
            this.lblCodigoNorrovio.Text = "Código NORROVIO:";
            this.lblCodigoNorrovio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNomeRazaoSocial
            // 
            this.lblNomeRazaoSocial.AutoSize = true;
            this.lblNomeRazaoSocial.Location = new System.Drawing.Point(12, 9);
            this.lblNomeRazaoSocial.Name = "lblNomeRazaoSocial";
            this.lblNomeRazaoSocial.Size = new System.Drawing.Size(216, 13);
            this.lblNomeRazaoSocial.TabIndex = 48;
            this.lblNomeRazaoSocial.Tag = "1";
            this.lblNomeRazaoSocial.Text = "Nome/Razão Social:";
            this.lblNomeRazaoSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(432, 236);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 112;
            this.btnSalvar.Tag = "5";
            this.btnSalvar.Text = "Salvar";
            // 
            // FormularioDadosAuditorITR
            // 
            this.ClientSize = new System.Drawing.Size(527, 273);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.lblCpfResponsavelTecnicoNacional);
            this.Controls.Add(this.txtNomeResponsavelTecnico);
            this.Controls.Add(this.lblNomeResponsavelTecnico);
            this.Controls.Add(this.maskedTextBoxCodigoNorrovio);
            this.Controls.Add(this.maskedTextBoxCpfResponsavelTecnico);
            this.Controls.Add(this.txtNomeRazaoSocial);
            this.Controls.Add(this.lblCodigoNorrovio);
            this.Controls.Add(this.lblNomeRazaoSocial);
            this.Name = "FormularioDadosAuditorITR";
            this.Caption = "Dados da Empresa/Auditor";
            this.Load += new System.EventHandler(this.FormularioDadosAuditorITR_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
