/*
 * Handles the MDI shell's save, protocol, language, attachment and navigation events, and fills
 * the accordion menu trees on demand as their nodes are expanded. A collapsed version node carries
 * a single "Aguarde..." child; expanding it makes tvwMenu_AfterExpand call ExpandirNodes, which
 * loads the document and moves children from a per-type template node into the tree.
 * Securitization nodes are filled the same way, with one emission/series node cloned per series.
 * The handlers share form-level state: DocumentoSelecionado, the template nodes, the attachment
 * target fields and the language in Idioma.IdiomaConfigurado. After a document form is saved,
 * LoadTreeView rebuilds the tree.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;

using MetroFramework.Controls;
using OVT.CustomControls;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioMdi : FormularioMetroBase
    {
        /// <summary>
        /// A null e skips Validar and makes failures propagate to the caller. A real click
        /// validates first and shows any error as a message instead. A child form that does not
        /// implement IFormulario makes the cast throw, which is handled by the same catch.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            var listaDocumentos = "";
            if (ActiveMdiChild == null)
            {
                return;
            }
            var salvou = false;
            try
            {
                var formulario = (IFormulario)ActiveMdiChild;
                if (e != null)
                {
                    formulario.Validar();
                }
                // This return comes before the status strip is enabled, so an unchanged form
                // leaves no progress state to undo.
                if (!formulario.HouveAlteracao)
                {
                    return;
                }
                // The bar is reset and then stepped three times: before Salvar, after Salvar, and
                // after the tree and tab handling below.
                toolStripProgressBar.Value = 0;
                HabilitarDesabilitarControlesStatusStrip(true);
                toolStripProgressBar.PerformStep();
                formulario.Salvar();
                toolStripProgressBar.PerformStep();
                // With salvarIpe set, salvou and fecharTela both become true, and the success
                // dialog further down is suppressed. Otherwise _exibirMensagem is set back to true
                // so later errors are shown again.
                if (salvarIpe)
                {
                    salvou = salvarIpe;
                    fecharTela = salvarIpe;
                    if (!salvou)
                    {
                        _exibirMensagem = false;
                        HabilitarDesabilitarControlesStatusStrip(false);
                    }
                    if (_exibirMensagem)
                    {
                        salvou = true;
                    }
                }
                else
                {
                    salvou = true;
                    _exibirMensagem = true;
                }


            }
            catch (Exception erro)
            {
                // With a null e, the status strip is turned off before rethrowing, because the
                // cleanup call at the end of the method would never run.
                if (e == null)
                {
                    HabilitarDesabilitarControlesStatusStrip(false);
                    throw;
                }
                if (_exibirMensagem)
                {
                    ExibirMensagens.Erro(this, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(erro.Message).DescricaoLiteral,erro);
                }
            }

            if (salvou)
            {
                // The form is read from the selected tab's Tag, not from ActiveMdiChild. Its
                // caption becomes the document name in the success message.
                listaDocumentos = (((TabControl)tabControl).SelectedTab.Tag as Form).Text;
                if ((((TabControl)tabControl).SelectedTab.Tag as Form) is FormularioDocumento || (((TabControl) tabControl).SelectedTab.Tag as Form) is FormularioDocumentoFSE2)
                {
                    // Saving a document form reloads the whole menu tree. With a real click, a
                    // document whose sequential number is still below 1 has its form closed.
                    LoadTreeView();
                   
                    if (e != null && DocumentoSelecionado.NumeroSequencialDocumento < 1)
                    {
                        (((TabControl)tabControl).SelectedTab.Tag as Form).Close();
                    }
                }
                else if ((((TabControl)tabControl).SelectedTab.Tag as Form) is FormularioCompanhia)
                {
                    (((TabControl)tabControl).SelectedTab.Tag as Form).Close();
                }

                toolStripProgressBar.PerformStep();
                toolStripStatusLabel.Text = LiteralTraduzida("DOCUMENTO_SALVO").DescricaoLiteral;
                if (!salvarIpe)
                {
                    ExibirMensagens.Informacao(this, LiteralTraduzida("SUCESSO").DescricaoLiteral, listaDocumentos + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                }
            }

            // This runs after both success and a shown error, so the strip is always turned off
            // when a click ends normally.
            HabilitarDesabilitarControlesStatusStrip(false);
        }

        /// <summary>
        /// Recovers the delivery protocol for the selected document's type, reference date, version
        /// and registration number. A false result shows a "no protocol" notice and stops; true
        /// shows the updated-protocol notice.
        /// </summary>
        private void btnRecuperarProtocoloEntrega_Click(object sender, EventArgs e)
        {
            bool possuiProtocolo = false;
            try
            {
                var gerenciador = new DocumentoGerenciador(this);
                // Assumes a document is selected and that its CompanhiaAberta is a RegistroNorrovio.
                // Any other type makes the cast throw, and that lands in the catch below.
                possuiProtocolo = gerenciador.RecuperarProtocoloEntrega(DocumentoSelecionado.CodigoTipoDocumento, DocumentoSelecionado.DataReferenciaDocumento, DocumentoSelecionado.NumeroVersaoDocumento, ((RegistroNorrovio)DocumentoSelecionado.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
                if (!possuiProtocolo)
                {
                    ExibirMensagens.Informacao(this, "PROTOCOLO", "DOCUMENTO_SEM_PROTOCOLO_ENTREGA");
                    return;
                }
            }
            catch (Exception erro)
            {
                // Execution continues after the error, but the success message below is shown only
                // when the protocol was recovered.
                ExibirMensagens.Erro(this, "ERRO", "ERRO", erro);                
            }
            

            if (possuiProtocolo)
            {
                ExibirMensagens.Informacao(this, "SUCESSO", "PROTOCOLO_ENTREGA_ATUALIZADO");
            }
        }

        private void PortuguesBrasil_Click(object sender, EventArgs e)
        {
            // The language code is persisted first. Then the in-memory setting is changed, which
            // later code reads (ofDialog_FileOk derives its language number from it), and the tree
            // is rebuilt so its labels follow the new language.
            LiteralGerenciador.Salvar("PT-BR");
            Idioma.IdiomaConfigurado = "PT-BR";
            LoadTreeView();
        }
        private void Ingles_Click(object sender, EventArgs e)
        {
            // Same sequence as the Portuguese handler, with the EN-US code.
            LiteralGerenciador.Salvar("EN-US");
            Idioma.IdiomaConfigurado = "EN-US";
            LoadTreeView();
        }
        /// <summary>
        /// Like the other two language handlers, this one sets Idioma.IdiomaConfigurado
        /// before the tree reloads.
        /// </summary>
        private void Espanhol_Click(object sender, EventArgs e)
        {
            LiteralGerenciador.Salvar("ES-ES");
            Idioma.IdiomaConfigurado = "ES-ES";
            LoadTreeView();
        }


        /// <summary>
        /// A zero-sharing open fails whenever another handle holds the file. Because
        /// FileNotFoundException is an IOException, a missing file also counts as locked. Other
        /// failures, such as access denied, are not caught and propagate.
        /// </summary>
        private bool IsFileLocked(FileInfo file)
        {
            try
            {
                using (var stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    stream.Close();
                }
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }

            //file is not locked
            return false;
        }

        private void ofDialog_FileOk(object sender, CancelEventArgs e)
        {
            try
            {


                AnexoDocumentoGerenciador _AnexoDocumentoGerenciador = null;
                OpenFileDialog oFDialog = (OpenFileDialog)sender;

                _AnexoDocumentoGerenciador = new AnexoDocumentoGerenciador();

                FileInfo f = new FileInfo(oFDialog.FileName);

                // The stored name is built from the form's _path and _nomeArquivo plus the chosen
                // file's extension. For example, a chosen file "x.pdf" gives _path + _nomeArquivo
                // + ".pdf".
                string fileName = _path + _nomeArquivo + f.Extension;

                // Returning here without setting e.Cancel still lets the dialog close. The user
                // only gets the notice and can pick the file again.
                if (IsFileLocked(f))
                {
                    ExibirMensagens.Informacao(this, "ERRO", "Erro ao importar o arquivo, verifique se o mesmo não esta aberto");
                    return;
                }

                // The attachment is tied to the selected document and to the group, quadro, field,
                // subfield and free-text item held in the form's fields. PT-BR passes 1 and any
                // other language passes 2.
                InsereAnexoDocumento(DocumentoSelecionado.NumeroSequencialDocumento, _numeroGrupoRelacionado, _numeroQuadroRelacionado, _numeroCampoRelacionado,
                    _numeroSubCampo, _numeroItemTextoLivre, oFDialog.FileName, fileName, (Idioma.IdiomaConfigurado == "PT-BR") ? 1 : 2);
                return;


            }
            catch (System.Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Keeps the accordion menu in step with the tabs. The selected tab's form is focused, and
        /// the tree node for that form's name is selected in the accordion named "cp" plus the
        /// tab's Value.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {


            if (( (TabControl)tabControl).SelectedTab != null)
            {


                if (((TabControl)tabControl).SelectedTab.Tag != null)
                {
                    // The selected tab must be a MetroTabPage for its Value to be read. Any other
                    // page type makes this cast throw.
                    var tabPage = (MetroTabPage) ( (TabControl) tabControl).SelectedTab;
                    (( (TabControl) tabControl).SelectedTab.Tag as Form).Select();
                    var nomeForm = (( (TabControl) tabControl).SelectedTab.Tag as Form).Name;
                    // Controls that are not CollapsiblePanel are skipped. Only the first panel
                    // whose name matches is updated.
                    foreach (Control p in pnlAccordion.Controls)
                    {
                        if (p is CollapsiblePanel)
                        {
                            var accordion = (CollapsiblePanel) p;

                            if (accordion.Name == "cp" + tabPage.Value)
                            {
                                var node = ObtemAccordionByTreeView(accordion.TvwBody, nomeForm);
                                accordion.TvwBody.SelectedNode = node;
                                break;
                            }

                        }


                    }
                }
            }

        }

        private void ExpandirNodes(TreeNode _node)
        {
            ExpandirNodes(_node, false);

        }
        /// <summary>
        /// Dispatches on the node's ImageKey. Company nodes only swap their closed icon for the
        /// open one. Version and quadro nodes replace their placeholder child with real content.
        /// With relatorio true, every child is processed recursively after loading, so a whole
        /// subtree is filled in one call.
        /// </summary>
        internal void ExpandirNodes(TreeNode _node, bool relatorio)
        {
            string codigoTipoDocumento = _node.ImageKey;
            switch (codigoTipoDocumento)
            {
                case "NOVAEMPRESAFECHADA":
                    _node.ImageKey = "NOVAEMPRESAABERTA";
                    _node.SelectedImageKey = "NOVAEMPRESAABERTA";
                    break;
                case "EMPRESAFECHADA":
                    _node.ImageKey = "EMPRESAABERTA";
                    _node.SelectedImageKey = "EMPRESAABERTA";
                    break;

                case "VERSAO":
                    if (_node.Nodes.Count > 0)
                    {
                        // The "Aguarde..." child marks a version node that has not been loaded
                        // yet. Once it is removed at the end of this block, a later expansion
                        // skips the load.
                        if (_node.Nodes[0].Text == "Aguarde...")
                        {
                            var tNGQCSC = new TreeNodeGrupoQuadroCampoSubCampo();
                            var tNGQCSC_Documento = new TreeNodeGrupoQuadroCampoSubCampo();
                            tNGQCSC = (TreeNodeGrupoQuadroCampoSubCampo)_node;
                            var _Documento = new Documento();
                            var gerenciador = new DocumentoGerenciador(this);
                            // The document is reloaded by the node's sequential number. Its
                            // CompanhiaAberta is then replaced with the full company record, which
                            // requires the loaded value to be a RegistroNorrovio.
                            _Documento = gerenciador.Selecionar(tNGQCSC.NumeroSequencialDocumento);
                            var e = new CompanhiaAbertaGerenciador();
                            _Documento.CompanhiaAberta = e.SelecionarCompanhia(((RegistroNorrovio)_Documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio);

                            _periodos = new List<PeriodoDemonstracaoFinanceira>();
                            // Picks the template subtree for the document type. A type matching no
                            // branch leaves an empty node, so the placeholder is removed and no
                            // children are added.
                            if (tNGQCSC.CodigoTipoDocumento == (int) TipoDocumento.Fca)
                            {
                                tNGQCSC_Documento = RetonarNodeDocumento_(nodeFCA, _Documento, null);
                            }
                            else if (tNGQCSC.CodigoTipoDocumento == (int) TipoDocumento.Fre)
                            {
                                tNGQCSC_Documento = RetonarNodeDocumento_(nodeFRE, _Documento, null);
                            }
                            else if (tNGQCSC.CodigoTipoDocumento == (int) TipoDocumento.Dfp)
                            {
                                tNGQCSC_Documento = RetonarNodeDocumento_(nodeDFP, _Documento, null);
                            }
                            else if (tNGQCSC.CodigoTipoDocumento == (int) TipoDocumento.Itr)
                            {
                                tNGQCSC_Documento = RetonarNodeDocumento_(nodeITR, _Documento, null);
                            }
                            else if (tNGQCSC.CodigoTipoDocumento == (int) TipoDocumento.Sec)
                            {
                                // Securitization documents get a second pass through
                                // RetornarNodeSecuritizadora after the generic template is
                                // applied.
                                tNGQCSC_Documento = RetonarNodeDocumento_(nodeSEC, _Documento, null);
                                tNGQCSC_Documento = RetornarNodeSecuritizadora(tNGQCSC_Documento);
                            }
                            else if (tNGQCSC.CodigoTipoDocumento == (int)TipoDocumento.NovoFre)
                            {
                                // Chooses among three new-FRE templates by the year in which the
                                // last fiscal year starts. A year below the first threshold uses
                                // nodeNovoFRE, below the second uses nodeNovoFRE2018, and any
                                // later year uses nodeNovoFRE2019.
                                var _datasExercicioSocial = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_Documento.NumeroSequencialDocumento));
                                _datasExercicioSocial.ListarDatas();
                                if (_datasExercicioSocial.RetornarDataInicioExSoUltimo().Year < 2017) tNGQCSC_Documento = RetonarNodeDocumento_(nodeNovoFRE, _Documento, null);
                               else if (_datasExercicioSocial.RetornarDataInicioExSoUltimo().Year < 2018) tNGQCSC_Documento = RetonarNodeDocumento_(nodeNovoFRE2018, _Documento, null);
                               else tNGQCSC_Documento = RetonarNodeDocumento_(nodeNovoFRE2019, _Documento, null);
                            }

                            ( (TreeNodeGrupoQuadroCampoSubCampo) _node).TipoItem =
                                TreeNodeGrupoQuadroCampoSubCampo.Tipo.Documento;
                            // The version node is given the document's identity fields so that the
                            // form opened from it, FormularioDocumento, knows which document and
                            // company to load.
                            _node.Text = "Versão " + _Documento.NumeroVersaoDocumento;
                            _node.ImageKey = "VERSAO";
                            _node.SelectedImageKey = "VERSAO";
                            ( (TreeNodeGrupoQuadroCampoSubCampo) _node).NumeroSequencialRegistroNorrovio =
                                ( (RegistroNorrovio) _Documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio;
                            ( (TreeNodeGrupoQuadroCampoSubCampo) _node).CodigoNorrovio = ( (RegistroNorrovio) _Documento.CompanhiaAberta).CodigoNorrovio;
                            ( (TreeNodeGrupoQuadroCampoSubCampo) _node).NumeroSequencialDocumento =
                                _Documento.NumeroSequencialDocumento;
                            ( (TreeNodeGrupoQuadroCampoSubCampo) _node).CodigoTipoDocumento = _Documento.CodigoTipoDocumento;
                            ( (TreeNodeGrupoQuadroCampoSubCampo) _node).NumeroVersaoDocumento =
                                _Documento.NumeroVersaoDocumento;
                            ( (TreeNodeGrupoQuadroCampoSubCampo) _node).DataReferenciaDocumento =
                                _Documento.DataReferenciaDocumento;
                            ( (TreeNodeGrupoQuadroCampoSubCampo) _node).NumeroVersaoLiteral =
                                _Documento.VersaoLiteral.NumeroVersaoLiteral;
                            ( (TreeNodeGrupoQuadroCampoSubCampo) _node).NumeroVersaoGrupoQuadroCampo =
                                _Documento.NumeroVersaoGrupoQuadroCampo;
                            ( (TreeNodeGrupoQuadroCampoSubCampo) _node).DenominacaoComercial =
                                _Documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta;
                            ( (TreeNodeGrupoQuadroCampoSubCampo) _node).FormularioAbrir = "FormularioDocumento";

                            // Add appends, so the placeholder stays at index 0 until the RemoveAt
                            // after the loop.
                            for (var a = 0; a < tNGQCSC_Documento.Nodes.Count; a++)
                            {
                                _node.Nodes.Add(tNGQCSC_Documento.Nodes[a]);
                            }
                            _node.Nodes.RemoveAt(0);
                        }
                    }
                    break;

                case "QUADRO":
                    if (_node.Nodes.Count > 0)
                    {
                        // A first child labelled EMISSOES, with or without the tilde, is a
                        // template and is expanded into one node per emission series. The parent
                        // must be a TreeNodeGrupoQuadroCampoSubCampo with
                        // ValorMobiliarioSecuritizadora set.
                        if (_node.Nodes[0].Text == "EMISSOES" || _node.Nodes[0].Text == "EMISSÕES")
                        {
                            // The template is cloned before it is removed. After that the first
                            // child is an "EMISSAO: ... - SERIE: ..." node, so expanding again
                            // does not repeat this step.
                            var _node_ = RetornarNodesEmissaoSerieSecuritizadora((TreeNodeGrupoQuadroCampoSubCampo) _node.Nodes[0],
                                ( (TreeNodeGrupoQuadroCampoSubCampo) _node.Parent).ValorMobiliarioSecuritizadora.EmissoesValorMobiliario, ( (TreeNodeGrupoQuadroCampoSubCampo) _node.Parent).ValorMobiliarioSecuritizadora);
                            _node.Nodes.RemoveAt(0);
                            for (var a = 0; a < _node_.Nodes.Count; a++)
                            {
                                _node.Nodes.Add(_node_.Nodes[a]);
                            }

                        }
                    }
                    break;
            }
            if (relatorio)
            {
                foreach (TreeNode tn in _node.Nodes)
                {
                    ExpandirNodes(tn, relatorio);
                }
            }


        }

        private void tvwMenu_AfterExpand(object sender, TreeViewEventArgs e)
        {
            var aguarde = false;
            // Every expanded node must be a TreeNodeGrupoQuadroCampoSubCampo. The placeholder
            // check is made before ExpandirNodes, because that call removes the placeholder.
            var accordionNode = (TreeNodeGrupoQuadroCampoSubCampo)e.Node;
            var tNGQCSC = new TreeNodeGrupoQuadroCampoSubCampo();
            if (e.Node.Nodes.Count > 0)
                if (e.Node.Nodes[0].Text == "Aguarde...")
                    aguarde = true;
            ExpandirNodes(e.Node);
            var reapresentacao = false;
            // For IPE documents flagged "S" for a new version, a "Reapresentação" entry is
            // appended by cloning the last child. The node must therefore already have at least
            // one child.
            if ( accordionNode.CodigoTipoDocumento == (int)TipoDocumentos.IPE)
                if (accordionNode.Arvore.Documento.FlagNovaVersao == "S")
                    if (!accordionNode.Nodes.ContainsKey(
                            "_NOVOVERSAO"))
                    {
                        tNGQCSC = (TreeNodeGrupoQuadroCampoSubCampo) e.Node.Nodes[e.Node.Nodes.Count - 1].Clone();
                        tNGQCSC.TipoItem = TreeNodeGrupoQuadroCampoSubCampo.Tipo.Documento;
                        tNGQCSC.Text = "Reapresentação";
                        tNGQCSC.ImageKey = "IC_NOVO_DOCUMENTO";
                        tNGQCSC.SelectedImageKey = "IC_NOVO_DOCUMENTO";
                        tNGQCSC.FormularioAbrir = "FormularioInformacoesPeriodicasEventuais";
                        // The "_NOVOVERSAO" name is the key checked by ContainsKey above, so
                        // expanding again does not add a second reapresentation entry.
                        tNGQCSC.Name = "_NOVOVERSAO";
                        tNGQCSC.ForeColor = Color.FromArgb(0, 178, 234);
                        e.Node.Nodes.Add(tNGQCSC);
                        reapresentacao = true;
                    }
            // The panel is resized only when content was actually loaded or added. A plain
            // re-expansion leaves its size as it is.
            if (aguarde || reapresentacao )
            {
                if (e.Node.TreeView.Tag is CollapsiblePanel)
                    ((CollapsiblePanel)e.Node.TreeView.Tag).ResizeByAllExpandedNodes();
            }
        }
     
        /// <summary>
        /// Searches the subtree depth-first and caches clones of the first "Características Gerais"
        /// node and the first EMISSOES/EMISSÕES node in form fields. The search runs only while
        /// either cache is empty and stops once both are filled. Every child must be a
        /// TreeNodeGrupoQuadroCampoSubCampo, or the foreach cast throws.
        /// </summary>
        private void CarregarNodesSecuritizadora(TreeNodeGrupoQuadroCampoSubCampo _node)
        {
            if (nodeCaracteristicasGerais == null || nodeSerieEmissao == null)
            {
                foreach (TreeNodeGrupoQuadroCampoSubCampo tnGQCSC in _node.Nodes)
                {
                    if (tnGQCSC.Text == "Características Gerais")
                    {
                        nodeCaracteristicasGerais = (TreeNodeGrupoQuadroCampoSubCampo)tnGQCSC.Clone();
                    }
                    if (tnGQCSC.Text == "EMISSOES" || tnGQCSC.Text == "EMISSÕES")
                    {
                        nodeSerieEmissao = (TreeNodeGrupoQuadroCampoSubCampo)tnGQCSC.Clone();
                    }
                    CarregarNodesSecuritizadora(tnGQCSC);
                    if (nodeCaracteristicasGerais != null && nodeSerieEmissao != null)
                    {
                        break;
                    }


                }

            }
        }

        /// <summary>
        /// Copies the parent's registration, document, version and security fields into each child
        /// and then recurses into it, so the whole subtree carries the same identity as its root.
        /// </summary>
        private TreeNodeGrupoQuadroCampoSubCampo AjustarNodesSEC(TreeNodeGrupoQuadroCampoSubCampo _node, ValorMobiliarioSecuritizadora valorMobiliario, PeriodoSecuritizadora trimestreInformacao)
        {
            for (int a = 0; a < _node.Nodes.Count; a++)
            {
                ((TreeNodeGrupoQuadroCampoSubCampo)_node.Nodes[a]).NumeroSequencialRegistroNorrovio = _node.NumeroSequencialRegistroNorrovio;
                ((TreeNodeGrupoQuadroCampoSubCampo)_node.Nodes[a]).CodigoNorrovio = _node.CodigoNorrovio;
                ((TreeNodeGrupoQuadroCampoSubCampo)_node.Nodes[a]).NumeroSequencialDocumento = _node.NumeroSequencialDocumento;
                ((TreeNodeGrupoQuadroCampoSubCampo)_node.Nodes[a]).CodigoTipoDocumento = _node.CodigoTipoDocumento;
                ((TreeNodeGrupoQuadroCampoSubCampo)_node.Nodes[a]).NumeroVersaoDocumento = _node.NumeroVersaoDocumento;
                ((TreeNodeGrupoQuadroCampoSubCampo)_node.Nodes[a]).DataReferenciaDocumento = _node.DataReferenciaDocumento;
                ((TreeNodeGrupoQuadroCampoSubCampo)_node.Nodes[a]).NumeroVersaoLiteral = _node.NumeroVersaoLiteral;
                ((TreeNodeGrupoQuadroCampoSubCampo)_node.Nodes[a]).NumeroVersaoGrupoQuadroCampo = _node.NumeroVersaoGrupoQuadroCampo;
                ((TreeNodeGrupoQuadroCampoSubCampo)_node.Nodes[a]).DenominacaoComercial = _node.DenominacaoComercial;
                ((TreeNodeGrupoQuadroCampoSubCampo)_node.Nodes[a]).ValorMobiliarioSecuritizadora = _node.ValorMobiliarioSecuritizadora;

                // When either the child or this node has group code 44 and the security's
                // fiduciary-regime indicator matches RegimeFiduciario.NaoInstituído, the child is
                // greyed and its FormularioAbrir is cleared.
                if ((((TreeNodeGrupoQuadroCampoSubCampo)_node.Nodes[a]).CodigoGrupoQuadroCampo == 44 || _node.CodigoGrupoQuadroCampo == 44) &&
                    valorMobiliario.IndicadorInstituicaoRegimeFiduciario == RegimeFiduciario.NaoInstituído.GetHashCode())
                {
                    _node.Nodes[a].ForeColor = Color.Gray;
                    ((TreeNodeGrupoQuadroCampoSubCampo)_node.Nodes[a]).FormularioAbrir = string.Empty;
                }
                _node.Nodes[a] = AjustarNodesSEC((TreeNodeGrupoQuadroCampoSubCampo)_node.Nodes[a], valorMobiliario, trimestreInformacao);
            }
            // Labels containing the %TRIMESTRE_INICIO% and %TRIMESTRE_FIM% markers get the
            // period's start and end dates as dd/mm/yyyy. With a null period, the markers stay in
            // the text.
            if (_node.Text.IndexOf("%TRIMESTRE") >= 0)
            {
                if (trimestreInformacao != null)
                {


                    _node.Text = _node.Text
                      .Replace("%TRIMESTRE_INICIO%", Funcoes.FormatarDataDDMMAAAA(trimestreInformacao.DataInicio))
                      .Replace("%TRIMESTRE_FIM%", Funcoes.FormatarDataDDMMAAAA(trimestreInformacao.DataTermino));

                }
            }
            return _node;
        }

        /// <summary>
        /// Produces a detached container holding one clone of the template per series, across all
        /// emissions, in input order. For example, two emissions with three series and one series
        /// give four nodes. No emissions, or emissions without series, give an empty container.
        /// </summary>
        private TreeNodeGrupoQuadroCampoSubCampo RetornarNodesEmissaoSerieSecuritizadora(TreeNodeGrupoQuadroCampoSubCampo _node, List<EmissaoValorMobiliario> emissoes, ValorMobiliarioSecuritizadora valorMobiliario)
        {
            var _node_ = new TreeNodeGrupoQuadroCampoSubCampo();
            int _ultimo = 0;
            foreach (var emissao in emissoes)
            {
                foreach (var serie in emissao.SeriesEmissaoValorMobiliario)
                {
                    var _node_1 = new TreeNodeGrupoQuadroCampoSubCampo();
                    _node_1 = (TreeNodeGrupoQuadroCampoSubCampo)_node.Clone();
                    _node_1.ValorMobiliarioSecuritizadora = valorMobiliario;
                    _node_1.EmissaoValorMobiliario = emissao;
                    _node_1.SerieEmissaoValorMobiliario = serie;
                    // The label joins the translated EMISSAO and SERIE literals with the emission
                    // and series names, for example "Emissão: 1 - Série: A". The same text is used
                    // as the tooltip.
                    _node_1.Text = LiteralTraduzida("EMISSAO").DescricaoCompletaLiteral + ": " + emissao.NomeEmissao + " - " + LiteralTraduzida("SERIE").DescricaoCompletaLiteral + ": " + serie.NomeSerie;
                    _node_1.ToolTipText = LiteralTraduzida("EMISSAO").DescricaoCompletaLiteral + ": " + emissao.NomeEmissao + " - " + LiteralTraduzida("SERIE").DescricaoCompletaLiteral + ": " + serie.NomeSerie;
                    _node_.Nodes.Add(_node_1);
                    _ultimo++;
                }
            }
            return _node_;
        }
    }
}
