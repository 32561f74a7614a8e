/*
 * Edits a company's headquarters address through an embedded FormularioEndereco control. On Load,
 * PopularObjetos gets the current document from the FormularioMdi parent, and then
 * ConfiguraEndereco passes that document's number, type and versions, together with address type 2
 * and the configured language, to the embedded control before telling it to load.
 * ConfigurarApresentacao loads the literal resources for the document once. It then walks every
 * control and replaces the text of each tagged control with its looked-up description. The
 * IFormulario save and delete methods throw, and HouveAlteracao is always false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Controles;
using MetroFramework.Controls;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;


namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    /// <summary>
    /// Company headquarters address screen. Editing is handled by the embedded FormularioEndereco.
    /// </summary>
    public class FormularioDadosSedeITR : FormularioBase, IFormulario
    {
        /// <summary>
        /// Assigned to the short TipoEndereco. As an in-range int constant it converts implicitly,
        /// but a non-constant value would need a cast.
        /// </summary>
        private const int _codigoTipoEndereco = 2;

        /// <summary>
        /// Created with zero or null placeholders in InitializeComponent. ConfiguraEndereco
        /// replaces these placeholders with the real settings on each Load.
        /// </summary>
        private FormularioEndereco formularioEnderecoSede;
        private ButtonPadrao btnSalvar;
        private ButtonPadrao btnExcluir;
        private IContainer components = null;

        #region Construtor
        public FormularioDadosSedeITR()
            : base()
        {
           InitializeComponent();
        }

        #endregion
        #region Novo Código

        /// <summary>
        /// Null until PopularObjetos runs. ConfigurarApresentacao, AtualizarLiteral and
        /// ConfiguraEndereco all dereference it.
        /// </summary>
        private Documento _documento = null;

        #region IFormulario Members

        /// <summary>
        /// Throws a plain Exception on every call.
        /// </summary>
        public void Salvar()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws a plain Exception on every call.
        /// </summary>
        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Does nothing; the embedded address control keeps its state.
        /// </summary>
        public void Limpar()
        {
        }

        /// <summary>
        /// The bool returned by the inherited Validate is discarded.
        /// </summary>
        public void Validar()
        {
            Validate();
        }

        /// <summary>
        /// Fixed at false, so callers never see unsaved changes from this form.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return false; }
        }

        #endregion

        #endregion

        #region Eventos

        /// <summary>
        /// PopularObjetos must run first, because ConfiguraEndereco reads _documento.
        /// </summary>
        private void FormularioDadosSedeITR_Load(object sender, EventArgs e)
        {
            PopularObjetos();
            ConfiguraEndereco();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Requires the form to be an MDI child of FormularioMdi.
        /// </summary>
        private void PopularObjetos()
        {
            _documento = new Documento();
            // Replaces the Documento created on the previous line. The cast throws if the parent
            // is not a FormularioMdi.
            _documento = ((FormularioMdi)MdiParent).ConversorDocumento();
        }

        /// <summary>
        /// Loads the resource list once for the document type, the literal version cast to int, the
        /// group-quadro-campo version and the configured language. It then passes toolTip false to
        /// every walk, so no tooltip is set from here.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            GrupoQuadroCampoGerenciador gerenciadorTitulo = new GrupoQuadroCampoGerenciador();
            IList<TituloGrupoQuadroCampo> lista = gerenciadorTitulo.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            foreach (Control ctrl in Controls)
            {
                AtualizarTodasLiterais(ctrl, false, lista);
            }
        }

        /// <summary>
        /// Walks the whole control tree depth-first. Children are visited even when the parent has
        /// no Tag, and only controls with a non-empty Tag get new text.
        /// </summary>
        private void AtualizarTodasLiterais(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            // The null check must come first, because Tag.ToString() on a null Tag would throw.
            if (controle.Tag != null)
                if (!String.IsNullOrEmpty(controle.Tag.ToString()))
                    AtualizarLiteral(controle, toolTip, lista);

            if (controle.Controls.Count > 0)
            {
                foreach (Control ctrl in controle.Controls)
                {
                    AtualizarTodasLiterais(ctrl, toolTip, lista);
                }
            }
        }

        private void AtualizarLiteral(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            // A new manager is built for each tagged control. The TituloGrupoQuadroCampo created
            // here is replaced by SelecionaResource's result.
            GrupoQuadroCampoGerenciador gerenciadorTitulo = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo titulo = new TituloGrupoQuadroCampo();

            if (controle.Tag != null)
            {
                // The lookup key combines the document type with FormularioMdi's static group and
                // quadro order codes, so the result depends on their values at call time.
                titulo = gerenciadorTitulo.SelecionaResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);

                // Reads TituloLiteral from whatever SelecionaResource returns, so a null result or
                // a null TituloLiteral would throw here.
                controle.Text = titulo.TituloLiteral.DescricaoLiteral;

                // The short description always replaces Text. The tooltip gets the full
                // description only when toolTip is true.
                if (toolTip)
                    this.ControleToolTip.SetToolTip(controle, titulo.TituloLiteral.DescricaoCompletaLiteral);
            }

        }

        /// <summary>
        /// Requires _documento, so it must run after PopularObjetos.
        /// </summary>
        private void ConfiguraEndereco()
        {
            // Each load starts with an empty address list and a new return object.
            formularioEnderecoSede.ListaEnderecos = new List<Endereco>();
            formularioEnderecoSede.ObjetoRetorno = new EnderecoDiretorRelacaoInvestidor();

            formularioEnderecoSede.Idioma = Idioma.IdiomaConfigurado;

            formularioEnderecoSede.ExibeCampoContato = false;
            // VersaoDominio and VersaoDominioRecursivo are short in the designer, so the constant
            // 1 converts implicitly.
            formularioEnderecoSede.VersaoDominio = 1;
            formularioEnderecoSede.VersaoDominioRecursivo = 1;

            formularioEnderecoSede.TipoEndereco = _codigoTipoEndereco;
            formularioEnderecoSede.Documento = _documento.NumeroSequencialDocumento;
            formularioEnderecoSede.TipoDocumento = _documento.CodigoTipoDocumento;

            // NumeroVersaoLiteral is cast to int here, the same way ConfigurarApresentacao casts
            // it.
            formularioEnderecoSede.VersaoLiteral = (int)_documento.VersaoLiteral.NumeroVersaoLiteral;
            formularioEnderecoSede.VersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            // Keep this call last so it runs after every setting above has been applied.
            formularioEnderecoSede.CarregarInformacoes();
        }


        #endregion

        #region Designer

        /// <summary>
        /// Disposes components only when it exists, then always calls base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the address control at the top with Salvar and Excluir buttons below it. It gives
        /// the address control placeholder values and its title keys as strings, and wires the Load
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.formularioEnderecoSede = new FormularioEndereco();
            this.btnSalvar = new ButtonPadrao();
            this.btnExcluir = new ButtonPadrao();
            ((ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // formularioEnderecoSede
            // 
            this.formularioEnderecoSede.BackColor = SystemColors.Control;
            this.formularioEnderecoSede.Documento = 0L;
            this.formularioEnderecoSede.ExibeCampoContato = false;
            this.formularioEnderecoSede.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.formularioEnderecoSede.Idioma = null;
            this.formularioEnderecoSede.ListaEnderecos = null;
            this.formularioEnderecoSede.Location = new Point(12, 12);
            this.formularioEnderecoSede.Name = "formularioEnderecoSede";
            this.formularioEnderecoSede.ObjetoRetorno = null;
            this.formularioEnderecoSede.Size = new Size(525, 216);
            this.formularioEnderecoSede.TabIndex = 1;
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
            this.formularioEnderecoSede.UseSelectable = true;
            this.formularioEnderecoSede.VersaoDominio = ((short)(0));
            this.formularioEnderecoSede.VersaoDominioRecursivo = ((short)(0));
            this.formularioEnderecoSede.VersaoGrupoQuadroCampo = 0;
            this.formularioEnderecoSede.VersaoLiteral = 0;
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = Color.SteelBlue;
            this.btnSalvar.ForeColor = Color.White;
            this.btnSalvar.Location = new Point(440, 251);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new Size(75, 23);
            this.btnSalvar.TabIndex = 109;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            // 
            // btnExcluir
            // 
            this.btnExcluir.BackColor = Color.SteelBlue;
            this.btnExcluir.ForeColor = Color.White;
            this.btnExcluir.Location = new Point(337, 251);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new Size(75, 23);
            this.btnExcluir.TabIndex = 110;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.UseCustomBackColor = true;
            this.btnExcluir.UseCustomForeColor = true;
            this.btnExcluir.UseSelectable = true;
            // 
            // FormularioDadosSedeITR
            // 
            this.Caption = "Dados da Empresa/Sede";
            this.ClientSize = new Size(537, 292);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.formularioEnderecoSede);
            this.Name = "FormularioDadosSedeITR";
            this.Load += new EventHandler(this.FormularioDadosSedeITR_Load);
            ((ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
