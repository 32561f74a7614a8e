/*
 * Shows a director name field above an embedded address control, and on Load binds that control to
 * the current Documento taken from the MDI parent. ConfiguraEndereco copies the document's
 * sequence number, type and versions into the address control with fixed settings, then asks it to
 * load. ConfigurarApresentacao fetches one literal list and recurses over the control tree,
 * relabelling every control whose Tag is non-empty with the text keyed by document type,
 * FormularioMdi's selected group and quadro, and the Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    public class FormularioDadosDriITR : FormularioBase, IFormulario
	{
		/// <summary>
		/// Null until Load runs PopularObjetos; ConfiguraEndereco and AtualizarLiteral dereference
		/// it.
		/// </summary>
		private Documento _documento = null;
		private Apresentacao.Controles.TextBoxCustomizado txtNomeDiretor;
		private MetroFramework.Controls.MetroLabel lblNomeDiretor;
		/// <summary>
		/// Designer leaves its document, type, version and list properties at 0 or null;
		/// ConfiguraEndereco replaces them before the control loads.
		/// </summary>
		private Apresentacao.Controles.FormularioEndereco formularioEnderecoSede;

        #region Constantes
        /// <summary>
        /// Passed as the address control's TipoEndereco, replacing the designer's 0.
        /// </summary>
        private const int _codigoTipoEndereco = 2;
        #endregion

        #region Construtores
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnExcluir;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        public FormularioDadosDriITR()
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
            // Raises Validating and Validated on the control that last had focus and discards the
            // bool result.
            Validate();

        }

        /// <summary>
        /// Returns false regardless of edits in the name or address fields.
        /// </summary>
        public bool HouveAlteracao { get { return false; } }
        #endregion
        #endregion

        #region Metodos para as Configurações do Formulario do Documento

        private void FormularioDadosDriITR_Load(object sender, EventArgs e)
        {
            PopularObjetos();
			// Must follow PopularObjetos, since it reads _documento, which is null before that
			// call and would throw NullReferenceException.
			ConfiguraEndereco();
		}

        /// <summary>
        /// Método utilizado para popular objetos
        /// </summary>
        private void PopularObjetos()
        {
            _documento = new Documento();
            // A null MdiParent makes this call throw NullReferenceException; a parent of another
            // Form type throws InvalidCastException.
            _documento = ((FormularioMdi)MdiParent).ConversorDocumento();
        }


        /// <summary>
        /// Método para configurar a apresentação, como carregar resources, etc.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            GrupoQuadroCampoGerenciador resource = new GrupoQuadroCampoGerenciador();

            // Fetched once and shared by the whole recursion; NumeroVersaoLiteral is cast to int
            // for the call.
            IList<TituloGrupoQuadroCampo> listaTitulos = resource.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            foreach (Control item in Controls)
            {
                // toolTip is false, so this path sets control texts only.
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
            // In this form only lblNomeDiretor carries a Tag, 1; the address control and buttons
            // have none, so their own text is left as is.
            if (controle.Tag != null)
            {
                if (!string.IsNullOrEmpty(controle.Tag.ToString()))
                {
                    AtualizarLiteral(controle, toolTip, lista);
                }
            }

            // Descends depth-first even through untagged controls, so tagged controls nested
            // inside formularioEnderecoSede are reached as well.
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
                // Builds the key from the document type code, FormularioMdi's static group and
                // quadro order, and the Tag, then selects the matching entry from the list.
                tituloCampo = resource.SelecionaResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);
                controle.Text = tituloCampo.TituloLiteral.DescricaoLiteral;

                //Tool Tips
                if (toolTip)
                {
                    // The tooltip takes the longer DescricaoCompletaLiteral rather than the short
                    // label text.
                    ControleToolTip.SetToolTip(controle, tituloCampo.TituloLiteral.DescricaoCompletaLiteral);
                }
            }
        }

		private void ConfiguraEndereco()
		{
			// Each Load hands the control a new empty list and a new
			// EnderecoDiretorRelacaoInvestidor, replacing whatever it held before.
			formularioEnderecoSede.ListaEnderecos = new List<Endereco>();
			formularioEnderecoSede.ObjetoRetorno = new EnderecoDiretorRelacaoInvestidor();

			formularioEnderecoSede.Idioma = Idioma.IdiomaConfigurado;
			// Hides the contact fields in the address block.
			formularioEnderecoSede.ExibeCampoContato = false;
			// Both domain versions become 1, overriding the designer's 0.
			formularioEnderecoSede.VersaoDominio = 1;
			formularioEnderecoSede.VersaoDominioRecursivo = 1;
			formularioEnderecoSede.TipoEndereco = _codigoTipoEndereco;
			// These four values tie the control to the current document; they remain 0 until this
			// point.
			formularioEnderecoSede.Documento = _documento.NumeroSequencialDocumento;
            formularioEnderecoSede.TipoDocumento = _documento.CodigoTipoDocumento;
            formularioEnderecoSede.VersaoLiteral = (int)_documento.VersaoLiteral.NumeroVersaoLiteral;
            formularioEnderecoSede.VersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
			
			// Called only after every setting above is assigned, so any new setting belongs above
			// this line.
			formularioEnderecoSede.CarregarInformacoes();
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

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.formularioEnderecoSede = new Torvazo.Formularios.Apresentacao.Controles.FormularioEndereco();
			this.txtNomeDiretor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
			this.lblNomeDiretor = new MetroFramework.Controls.MetroLabel();
			this.btnExcluir = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
			this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
			((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
			this.SuspendLayout();
			// 
			// formularioEnderecoSede
			// 
			this.formularioEnderecoSede.BackColor = System.Drawing.SystemColors.Control;
			this.formularioEnderecoSede.Documento = ((long)(0));
			this.formularioEnderecoSede.ExibeCampoContato = false;
			this.formularioEnderecoSede.Idioma = null;
			this.formularioEnderecoSede.ListaEnderecos = null;
			this.formularioEnderecoSede.Location = new System.Drawing.Point(12, 53);
			this.formularioEnderecoSede.Name = "formularioEnderecoSede";
			this.formularioEnderecoSede.ObjetoRetorno = null;
			this.formularioEnderecoSede.Size = new System.Drawing.Size(512, 216);
			this.formularioEnderecoSede.TabIndex = 2;
			this.formularioEnderecoSede.TipoDocumento = 0;
			this.formularioEnderecoSede.TipoEndereco = ((short)(0));
			this.formularioEnderecoSede.TituloAlterar = "19";
			this.formularioEnderecoSede.TituloBairro = "4";
			this.formularioEnderecoSede.TituloCaixaPostal = "6";
			this.formularioEnderecoSede.TituloCEP = "5";
			this.formularioEnderecoSede.TituloComplemento = "3";
			this.formularioEnderecoSede.TituloContato = "16";
			this.formularioEnderecoSede.TituloDDDFax = "13";
			this.formularioEnderecoSede.TituloDDDTelefone = "11";
			this.formularioEnderecoSede.TituloEmail = "15";
			this.formularioEnderecoSede.TituloEnderecos = "";
			this.formularioEnderecoSede.TituloEnderecosCadastrados = "";
			this.formularioEnderecoSede.TituloExcluir = "20";
			this.formularioEnderecoSede.TituloFax = "14";
			this.formularioEnderecoSede.TituloIncluir = "17";
			this.formularioEnderecoSede.TituloLimpar = "18";
			this.formularioEnderecoSede.TituloLogradouro = "2";
			this.formularioEnderecoSede.TituloMunicipio = "10";
			this.formularioEnderecoSede.TituloPais = "7";
			this.formularioEnderecoSede.TituloTelefone = "12";
			this.formularioEnderecoSede.TituloTipoEndereco = "1";
			this.formularioEnderecoSede.TituloUF = "8";
			this.formularioEnderecoSede.VersaoDominio = ((short)(0));
			this.formularioEnderecoSede.VersaoDominioRecursivo = ((short)(0));
			this.formularioEnderecoSede.VersaoGrupoQuadroCampo = 0;
			this.formularioEnderecoSede.VersaoLiteral = 0;
			// 
			// txtNomeDiretor
			// 
			this.txtNomeDiretor.BackColor = System.Drawing.Color.Transparent;
			this.txtNomeDiretor.ColunasAutoComplete = null;
			this.txtNomeDiretor.ConfiguracaoColunasAutoComplete = null;
			this.txtNomeDiretor.DataSourceAutoComplete = null;
			this.txtNomeDiretor.ExibeCabecalhoAutoComplete = true;
			this.txtNomeDiretor.IndexAutoComplete = 0;
			this.txtNomeDiretor.Location = new System.Drawing.Point(12, 27);
			this.txtNomeDiretor.MaxLength = 0;
			this.txtNomeDiretor.Name = "txtNomeDiretor";
			this.txtNomeDiretor.Size = new System.Drawing.Size(503, 20);
			this.txtNomeDiretor.TabIndex = 6;
			this.txtNomeDiretor.TamanhoMaximoAutoComplete = 0;
			this.txtNomeDiretor.TitulosCabecalhoAutoComplete = null;
			// 
			// lblNomeDiretor
			// 
			this.lblNomeDiretor.AutoSize = true;
			this.lblNomeDiretor.Location = new System.Drawing.Point(12, 9);
			this.lblNomeDiretor.Name = "lblNomeDiretor";
			this.lblNomeDiretor.Size = new System.Drawing.Size(196, 15);
			this.lblNomeDiretor.TabIndex = 7;
			this.lblNomeDiretor.Tag = "1";
			this.lblNomeDiretor.Text = "Nome do Diretor:";
			this.lblNomeDiretor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnExcluir
			// 
			this.btnExcluir.Location = new System.Drawing.Point(337, 287);
			this.btnExcluir.Name = "btnExcluir";
			this.btnExcluir.Size = new System.Drawing.Size(75, 23);
			this.btnExcluir.TabIndex = 112;
			this.btnExcluir.Text = "Excluir";
			// 
			// btnSalvar
			// 
			this.btnSalvar.Location = new System.Drawing.Point(440, 287);
			this.btnSalvar.Name = "btnSalvar";
			this.btnSalvar.Size = new System.Drawing.Size(75, 23);
			this.btnSalvar.TabIndex = 111;
			this.btnSalvar.Text = "Salvar";
			// 
			// FormularioDadosDriITR
			// 
			this.ClientSize = new System.Drawing.Size(536, 326);
			this.Controls.Add(this.btnExcluir);
			this.Controls.Add(this.btnSalvar);
			this.Controls.Add(this.txtNomeDiretor);
			this.Controls.Add(this.lblNomeDiretor);
			this.Controls.Add(this.formularioEnderecoSede);
			this.Name = "FormularioDadosDriITR";
			this.Caption = "FormularioDadosDriITR";
			this.Load += new System.EventHandler(this.FormularioDadosDriITR_Load);
			((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion
    }
}
