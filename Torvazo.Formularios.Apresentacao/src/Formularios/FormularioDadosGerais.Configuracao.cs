/*
 * Sets up and fills the general company data screen, a partial part of the form class.
 * ConfiguraControles first calls ListarResources once with the document's type code, literal
 * version and group/quadro/field version. It then asks RetornarResource, label by label, for a
 * title whose short text becomes the control's Text and whose full description becomes its
 * tooltip. PopulaCampos loads the domain lists before reading every value from
 * _formularioCadastralGerenciador into text boxes, masked boxes, combos and grids.
 * _listSituacaoRegistroNorrovio is shared state: PopulaListaSituacaoRegistroNorrovio fills it and
 * SelecionarSituacaoRegistroNorrovio searches it, so the loader must run before any lookup.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Microsoft.Reporting.WinForms;
using Microsoft.Office.Interop.Excel;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDadosGerais : FormularioBase, IFormulario
    {
        /// <summary>
        /// Localises the captions of every field on the screen. Each control's Tag identifies the
        /// field, and Funcoes.RetornarTagCampo combines it with the document type code and with the
        /// group and quadro order codes currently held by FormularioMdi. The combined tag is looked
        /// up with RetornarResource. The order of the blocks does not matter between controls, but
        /// all of them depend on ListarResources having run first in this method.
        /// </summary>
        private void ConfiguraControles()
        {
            GrupoQuadroCampoGerenciador GrupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();

            TituloGrupoQuadroCampo TituloGrupoQuadroCampo = null;

            int CodigoTipoDocumento = 0, NumeroVersaoLiteral = 0;

            
            String[] idCampo = lblNomeEmpresarial.Tag.ToString().Split('_');

            DocumentoGerenciador DocumentoGerenciador = new DocumentoGerenciador(this);

            // These values come from the document loaded into the form, so the captions follow the
            // document type and its literal version. A different document type yields different
            // tags and therefore different titles.
            CodigoTipoDocumento = _documento.CodigoTipoDocumento;
            NumeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;

            // The three values are passed together to ListarResources before any per-control
            // lookup below, so the resource set matches this document's version of groups, quadros
            // and fields.
            int numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
            
            //Lista de resources
            ListarResources(CodigoTipoDocumento, NumeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);

            // Every block below repeats the same steps: build the tag, fetch the title, write the
            // short description into Text and, for most labels, the full description into the
            // tooltip. The object returned by RetornarResource replaces the freshly created
            // instance, so only the returned object's TituloLiteral is read.
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // The tag is built from four strings, in this order: document type code, tree view
            // group order, tree view quadro order and the control's own Tag. Changing a label's
            // Tag in the designer therefore changes which resource title it receives.
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNomeEmpresarial.Tag.ToString()));
            lblNomeEmpresarial.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            // The tooltip carries DescricaoCompletaLiteral, the long form, while the label shows
            // DescricaoLiteral. Hovering the label therefore reveals the full field description
            // when the short caption is abbreviated.
            ControleToolTip.SetToolTip(lblNomeEmpresarial, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataInicioNomeEmpresarial.Tag.ToString()));
            lblDataInicioNomeEmpresarial.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataInicioNomeEmpresarial, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNomeEmpresarialAnterior.Tag.ToString()));
            lblNomeEmpresarialAnterior.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNomeEmpresarialAnterior, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataConstituicao.Tag.ToString()));
            lblDataConstituicao.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataConstituicao, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCnpj.Tag.ToString()));
            lblCnpj.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCnpj, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCodigoNorrovio.Tag.ToString()));
            lblCodigoNorrovio.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCodigoNorrovio, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataRegistroNorrovio.Tag.ToString()));
            lblDataRegistroNorrovio.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataRegistroNorrovio, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblSituacaoRegistroNorrovio.Tag.ToString()));
            lblSituacaoRegistroNorrovio.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblSituacaoRegistroNorrovio, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataInicioSituacaoRegistroNorrovio.Tag.ToString()));
            lblDataInicioSituacaoRegistroNorrovio.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataInicioSituacaoRegistroNorrovio, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPaisValoresMobiliariosCustodiados.Tag.ToString()));
            lblPaisValoresMobiliariosCustodiados.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPaisValoresMobiliariosCustodiados, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblSetorAtividade.Tag.ToString()));
            lblSetorAtividade.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblSetorAtividade, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            // The caption fetched from the resource is overwritten here with a fixed text, so this
            // label always reads "Setor de Atividade". Its tooltip still comes from the resource's
            // full description set on the line above.
            lblSetorAtividade.Text = "Setor de Atividade";
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDescricaoAtividadePrincipalEmpresa.Tag.ToString()));
            lblDescricaoAtividadePrincipalEmpresa.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoAtividadePrincipalEmpresa, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblSituacaoEmissor.Tag.ToString()));
            lblSituacaoEmissor.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblSituacaoEmissor, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataInicioSituacao.Tag.ToString()));
            lblDataInicioSituacao.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataInicioSituacao, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblEspecieControleAcionario.Tag.ToString()));
            lblEspecieControleAcionario.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblEspecieControleAcionario, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataUltimaAlteracaoControleAcionario.Tag.ToString()));
            lblDataUltimaAlteracaoControleAcionario.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataUltimaAlteracaoControleAcionario, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataUltimaAlteracaoExercicioSocial.Tag.ToString()));
            lblDataUltimaAlteracaoExercicioSocial.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataUltimaAlteracaoExercicioSocial, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Group boxes such as this one only receive a caption from the resource; no tooltip is
            // attached to them.
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), gbxEncerramentoExercicioSocial.Tag.ToString()));
            gbxEncerramentoExercicioSocial.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDia.Tag.ToString()));
            lblDia.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDia, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblMes.Tag.ToString()));
            lblMes.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblMes, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPaginaEmissorRedeMundialComputadores.Tag.ToString()));
            lblPaginaEmissorRedeMundialComputadores.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPaginaEmissorRedeMundialComputadores, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblJornaisEmssorDivulgaInformacoes.Tag.ToString()));
            lblJornaisEmssorDivulgaInformacoes.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblJornaisEmssorDivulgaInformacoes, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Same as the other group box: only Text is set from the resource, with no tooltip.
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), gbxNovoJornal.Tag.ToString()));
            gbxNovoJornal.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;            
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNomeJornal.Tag.ToString()));
            lblNomeJornal.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNomeJornal, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblSiglaUF.Tag.ToString()));
            lblSiglaUF.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblSiglaUF, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // The save button's caption also comes from the resource table through its Tag, so
            // renaming it in the designer has no lasting effect once this runs.
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), btnSalvar.Tag.ToString()));
            btnSalvar.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblTipoParticipante.Tag.ToString()));
            lblTipoParticipante.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblTipoParticipante, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCategoriaEmissor.Tag.ToString()));
            lblCategoriaEmissor.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCategoriaEmissor, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataAdmissao.Tag.ToString()));
            lblDataAdmissao.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataAdmissao, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPaisNegociacao.Tag.ToString()));
            lblPaisNegociacao.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPaisNegociacao, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Unlike the two gbx group boxes above, this group box gets both its caption and a
            // tooltip from the resource.
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpPaisesNegociacao.Tag.ToString()));
            grpPaisesNegociacao.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(grpPaisesNegociacao, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataRegistroAtualCategoria.Tag.ToString()));
            lblDataRegistroAtualCategoria.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataRegistroAtualCategoria, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
        }
        /// <summary>
        /// Fills the screen with the stored registration data. Every value comes from
        /// _formularioCadastralGerenciador. Dates pass through ConfiguraData before reaching their
        /// masked text boxes. Fields tied to domain lists show a description in Text and keep the
        /// numeric code in Tag. Any exception thrown by a list loader propagates out, so the fields
        /// after it stay unfilled.
        /// </summary>
        private void PopulaCampos()
        {
            // The domain lists must be loaded first: SelecionarSituacaoRegistroNorrovio and
            // SelecionarSituacaoEmissor below search these lists, and the combo selections need
            // their items present.
            PopulaListaSituacaoRegistroNorrovio();
            PopulaListaTextBoxCustomizadoPaisOrigem();
            PopulaListaTextBoxCustomizadoPaisValoresMobiliariosCustodiados();
            PopulaComboSetorAtividade();
            PopulaListaSituacaoEmissor();
            PopulaComboEspecieContrleAcionario();
            PopulaListaTextBoxCustomizadoJornal();
            PopulaListaTextBoxCustomizadoUf();
            
            
            // The participant type code is kept in a field; the text box further down shows the
            // name from RetornarTipoParticipanteNome instead of this code.
            _codigoTipoParticipante = _formularioCadastralGerenciador.RetornarTipoParticipante();
            txtNomeEmpresarial.Text =_formularioCadastralGerenciador.RetornarRazaoSocial();
            // Every date value below is routed through ConfiguraData before being assigned, so
            // masked date boxes receive the text form that helper produces, not the manager's raw
            // value.
            maskedTextBoxDataInicioNomeEmpresarial.Text = ConfiguraData(_formularioCadastralGerenciador.RetornarDataInicioNomeEmpresa());
            txtNomeEmpresarialAnterior.Text = _formularioCadastralGerenciador.RetornarNomeAnteriorEmpresa();
            maskedTextBoxDataConstituicao.Text = ConfiguraData(_formularioCadastralGerenciador.RetornarDataConstituicaoEmpresa());
            maskedTextBoxCnpj.Text = _formularioCadastralGerenciador.RetornarCnpj();            
            maskedTextBoxCodigoNorrovio.Text = _formularioCadastralGerenciador.RetornarCodigoNorrovio();
            // The code is turned into its description by searching the list loaded above. For code
            // 0, or a code absent from the list, Text becomes empty while Tag below still receives
            // the code.
            txtSituacaoRegistroNorrovio.Text = SelecionarSituacaoRegistroNorrovio(_formularioCadastralGerenciador.RetornarCodigoSituacaoRegistroNorrovio());
            // Tag keeps the raw numeric code, so the code stays available even though only its
            // description is visible in Text.
            txtSituacaoRegistroNorrovio.Tag  = _formularioCadastralGerenciador.RetornarCodigoSituacaoRegistroNorrovio();
            maskedTextBoxDataInicioSituacaoRegistroNorrovio.Text = ConfiguraData(_formularioCadastralGerenciador.RetornarDataInicioSituacaoRegistroNorrovio());
            maskedTextBoxDataRegistroNorrovio.Text = ConfiguraData(_formularioCadastralGerenciador.RetornarDataRegistroNorrovio());
            // Both country boxes receive descriptions directly from the manager; their suggestion
            // lists were loaded at the start of this method.
            txtCustomizadoPaisOrigem.Text = _formularioCadastralGerenciador.RetornarDescricaoPaisOrigem();
            txtCustomizadoPaisValoresMobiliariosCustodiados.Text = _formularioCadastralGerenciador.RetornarDescricaoPaisValorMobiliarioCustodiado();
            SelecionarComboSetorAtividade(_formularioCadastralGerenciador.RetornarCodigoSetorAtividadeEmpresa());
            txtDescricaoAtividadePrincipalEmpresa.Text = _formularioCadastralGerenciador.RetornarDescricaoAtividadePrincipalEmpresa();
            txtTipoParticipante.Text = _formularioCadastralGerenciador.RetornarTipoParticipanteNome();
            txtCategoriaEmissor.Text = _formularioCadastralGerenciador.RetornarCategoriaEmissorNome();
            // Same pattern as the NORROVIO registration status: description in Text, raw code in Tag.
            txtSituacaoEmissor.Text = SelecionarSituacaoEmissor(_formularioCadastralGerenciador.RetornarCodigoSituacaoCompanhiaAberta());
            txtSituacaoEmissor.Tag  = _formularioCadastralGerenciador.RetornarCodigoSituacaoCompanhiaAberta();
            maskedTextBoxDataInicioSituacao.Text = ConfiguraData(_formularioCadastralGerenciador.RetornarDataInicioSituacaoEmissor());
            SelecionarComboEspecieControleAcionario(_formularioCadastralGerenciador.RetornarCodigoEspecieControleAcionario());
            maskedTextBoxDataUltimaAlteracaoControleAcionario.Text = ConfiguraData(_formularioCadastralGerenciador.RetornarDataUltimaAlteracaoControleAcionario());
            // The date of the last change to the fiscal year is read from RetornarDataEvento
            // rather than from a method named after the field.
            maskedTextBoxDataUltimaAlteracaoExercicioSocial.Text = ConfiguraData(_formularioCadastralGerenciador.RetornarDataEvento());
            mtxtDataRegistroAtualCategoria.Text = ConfiguraData(_formularioCadastralGerenciador.RetornarDataRegistroAtuacaoCategoriaEmissorNorrovio());
            // The closing day is written only when its trimmed value is neither empty nor "0".
            // Otherwise maskedTextBoxDia keeps whatever text it already had.
            if (_formularioCadastralGerenciador.RetornarEncerramentoExercicioSocialDia().Trim() != ""
                && _formularioCadastralGerenciador.RetornarEncerramentoExercicioSocialDia().Trim() != "0")
            {
                // PadLeft gives the two digits the mask expects: a stored "5" becomes "05", while
                // "31" stays "31".
                maskedTextBoxDia.Text = _formularioCadastralGerenciador.RetornarEncerramentoExercicioSocialDia().PadLeft(2, '0');
            }
            // The month follows the same rule as the day: empty or "0" leaves the box untouched.
            if (_formularioCadastralGerenciador.RetornarEncerramentoExercicioSocialMes().Trim() != ""
                && _formularioCadastralGerenciador.RetornarEncerramentoExercicioSocialMes().Trim() != "0")
            {
                // A stored "3" becomes "03"; "12" is already two characters long and is unchanged.
                maskedTextBoxMes.Text = _formularioCadastralGerenciador.RetornarEncerramentoExercicioSocialMes().PadLeft(2, '0');
            }
            txtPaginaEmissorRedeMundialComputadores.Text = _formularioCadastralGerenciador.RetornarNomePaginaWeb();
            // The journal and country grids are filled last, after all single-value fields have
            // been set.
            PopulaGridJornaisEmssorDivulgaInformacoes();
            PopulaGridPaises();
        }
        /// <summary>
        /// Loads the NORROVIO registration status options into _listSituacaoRegistroNorrovio.
        /// PopulaCampos calls this first because SelecionarSituacaoRegistroNorrovio reads that
        /// field.
        /// </summary>
        private void PopulaListaSituacaoRegistroNorrovio()
        {
            try
            {
                // The list is stored for later lookups by SelecionarSituacaoRegistroNorrovio; the catch
                // rethrows the exception unchanged with its original stack.
                _listSituacaoRegistroNorrovio = _formularioCadastralGerenciador.ListarSituacaoRegistroNorrovio();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the description of the NORROVIO registration status whose option code matches, or an
        /// empty string when the code is 0 or has no match. The first match wins.
        /// </summary>
        private string SelecionarSituacaoRegistroNorrovio(int codigoSituacaoRegistroNorrovio)
        {
            // The result starts empty, so both a zero code and an unmatched code return
            // string.Empty.
            string _descricaoOpcaoSituacaoRegistroNorrovio = string.Empty;

            // Code 0 skips the search entirely and is treated as no selection.
            if (codigoSituacaoRegistroNorrovio != 0)
            {
                // Linear scan of the list loaded by PopulaListaSituacaoRegistroNorrovio. If that
                // field is still null when this runs, the foreach throws NullReferenceException.
                foreach (DetalheDominio _detalheDominio in _listSituacaoRegistroNorrovio)
                {
                    // The comparison is against the nested Dominio.CodigoOpcao, not a property of
                    // the detail itself. For example, code 2 matches the entry whose
                    // Dominio.CodigoOpcao is 2 and returns that entry's DescricaoOpcaoDominio.
                    if (codigoSituacaoRegistroNorrovio == _detalheDominio.Dominio.CodigoOpcao)
                    {
                        _descricaoOpcaoSituacaoRegistroNorrovio = _detalheDominio.DescricaoOpcaoDominio;
                        break;
                    }
                }
            }            
            return _descricaoOpcaoSituacaoRegistroNorrovio;
        }
        /// <summary>
        /// Fills the activity sector combo with the DetalheDominio objects from the manager, in the
        /// order returned. It then sets which property is displayed and adds a blank first entry.
        /// </summary>
        private void PopulaComboSetorAtividade()
        {
            try
            {
                IList<DetalheDominio> listSetorAtividade = _formularioCadastralGerenciador.ListarSetorAtividade();
                for (int i = 0; i < listSetorAtividade.Count; i++)
                {
                    // Entries are added one by one as DetalheDominio objects, so each item in the
                    // combo is the domain entity itself, not a string.
                    cmbSetorAtividade.Items.Add(listSetorAtividade[i]);
                }
                // DisplayMember makes the combo draw each entity's DescricaoOpcaoDominio as its
                // visible text.
                cmbSetorAtividade.DisplayMember = "DescricaoOpcaoDominio";
                cmbSetorAtividade.ValueMember = "CodigoOpcao";

                // Inserting the empty string at index 0 shifts every entity up by one position:
                // with three sectors, the first moves from index 0 to 1 and the last ends at index
                // 3. When the manager returns no sectors, the combo holds only this blank entry.
                cmbSetorAtividade.Items.Insert(0, string.Empty);
            }
            catch
            {
                // Rethrows with the original stack. If ListarSetorAtividade fails, no sector is
                // added and the blank entry is not inserted, and PopulaCampos stops at this call.
                throw;
            }
        }
    }
}
