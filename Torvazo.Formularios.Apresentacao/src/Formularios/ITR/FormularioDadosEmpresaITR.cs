/*
 * Fills in the captions of the company identification form from localized title records when the
 * form loads. The load handler first takes the current document from the MDI parent. It then
 * fetches one list of titles using that document's type code, literal version and
 * group/quadro/field version plus the configured language. Next it walks every control tree
 * recursively, and each control with a non-empty Tag has its Text replaced by the title whose key
 * combines the document type, the MDI parent's current group and quadro order, and that Tag. The
 * _documento field is the state shared between these steps, so the document must be loaded before
 * any caption is set.
 */
using System;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Controles;

using Torvazo.Formularios.Entidades;

using Torvazo.Formularios.Excecoes;

using Torvazo.Formularios.Gerenciador;
using System.Collections;
using Torvazo.Formularios.Utilidades;
using System.Collections.Generic;


namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    public partial class FormularioDadosEmpresaITR : FormularioBase, IFormulario
    {
        private Documento _documento = null;
        public FormularioDadosEmpresaITR()
        {
            InitializeComponent();
        }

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
            this.Validate();
        }

        public bool HouveAlteracao
        {
            get
            {
                
                return false;
            }
        }

        /// <summary>
        /// PopularObjetos must run first, because ConfigurarApresentacao reads _documento and would
        /// throw on null without it.
        /// </summary>
        private void FormularioDadosEmpresaITR_Load(object sender, EventArgs e)
        {
            PopularObjetos();
            ConfigurarApresentacao();
        }//FormularioDadosEmpresaITR_Load

        private void PopularObjetos()
        {
            _documento = new Documento();
            // The cast assumes the form is opened as a child of FormularioMdi; any other parent
            // makes the cast throw, and no parent makes the call throw.
            _documento = ((FormularioMdi)base.MdiParent).ConversorDocumento();
      
        }

        private void ConfigurarApresentacao()
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            IList<TituloGrupoQuadroCampo> listaTituloGrupoQuadroCampo = grupoQuadroCampoGerenciador.ListarResources(_documento.CodigoTipoDocumento,
               (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo,
               Entidades.Idioma.IdiomaConfigurado);

            // Passing false means only Text is set here and no tooltips are assigned.
            foreach (Control controle in this.Controls)
                AtualizarTodasLiterais(controle, false, listaTituloGrupoQuadroCampo);

        }

        /// <summary>
        /// Recurses depth first so controls nested in containers are captioned too; in the designer
        /// the four labels and the save button carry Tags 1 to 5, while the input boxes have no Tag
        /// and keep their text.
        /// </summary>
        private void AtualizarTodasLiterais(Control controle, Boolean toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            if (controle.Tag != null)
                if (!string.IsNullOrEmpty(controle.Tag.ToString()))
                    AtualizarLiteral(controle, toolTip, lista);

            if (controle.Controls.Count > 0)
            {
                foreach (Control controleFilho in controle.Controls)
                {
                    AtualizarTodasLiterais(controleFilho, toolTip, lista);
                }
            }
        }//AtualizarTodasLiterais

        /// <summary>
        /// The lookup key is built from four string parts: for the CNPJ label, these are the
        /// document type code, the current group order, the current quadro order and Tag "3".
        /// </summary>
        private void AtualizarLiteral(Control controle, Boolean toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();

            if (controle.Tag != null)
            {
                tituloGrupoQuadroCampo = grupoQuadroCampoGerenciador.SelecionaResource(
                    Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                    FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);

                controle.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;

                if (toolTip)
                {
                    ControleToolTip.SetToolTip(controle, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
                }
            }
        }//AtualizarLiteral


    }//FormularioDadosEmpresaITR
}
