/*
 * Builds an accordion menu with one collapsible panel per company code (CodigoNorrovio), each
 * holding a tree view wired to the form's shared tree handlers, and adds placeholder "new" nodes
 * to tree nodes. CreateAccordionMenu makes the panels from a list of records,
 * CreateTreeViewAccordionMenu then fills each panel's tree from a general node by matching company
 * codes, and GetTreeViewAccordionMenu finds a panel's tree again by name. ClearAccordionMenu
 * empties pnlAccordion before a rebuild. Panels are found two ways, through their Tag record and
 * through the name "cp" plus the code, so both must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;

using OVT.CustomControls;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioMdi:FormularioMetroBase
    {
        /// <summary>
        /// Adds one child named strNodeName under NodeAtual, copying year, category, sequence
        /// numbers, literal version and dates from DadosEmp. The child's Text and extra fields
        /// depend on the name: "_NOVOTIPO", "_NOVOESPECIE" or "_NOVOVERSAO". Any other name still
        /// adds a node, but with no Text set. strSeqNosArvore is read only in the "_NOVOVERSAO"
        /// branch, so it may be null for the other two names.
        /// </summary>
        private void InsereNoNovo_ArvoreIPE(TreeNodeGrupoQuadroCampoSubCampo NodeAtual, string strNodeName, ArvoreGrupoQuadroCampoSubCampo DadosEmp, string strSeqNosArvore)
        {
            TreeNodeGrupoQuadroCampoSubCampo tmpNode = new TreeNodeGrupoQuadroCampoSubCampo();
            // ContainsKey matches on Name, which is set to strNodeName further down, so a repeated
            // call for the same parent and name adds nothing.
            if (!NodeAtual.Nodes.ContainsKey(strNodeName))
            {
                tmpNode = new TreeNodeGrupoQuadroCampoSubCampo();
                tmpNode.Arvore = new ArvoreGrupoQuadroCampoSubCampo();
                tmpNode.TipoItem = TreeNodeGrupoQuadroCampoSubCampo.Tipo.Limite;
                tmpNode.ImageKey = "IC_NOVO_DOCUMENTO";
                tmpNode.SelectedImageKey = "IC_NOVO_DOCUMENTO";
                tmpNode.ForeColor = System.Drawing.Color.FromArgb(0, 178, 234);
                tmpNode.Arvore.Documento.Ano = DadosEmp.Documento.Ano;

                tmpNode.Arvore.Documento.DescricaoCategoria = DadosEmp.Documento.DescricaoCategoria;
                tmpNode.Arvore.Documento.CodigoCategoria = DadosEmp.Documento.CodigoCategoria;
                // Type and species descriptions start empty, and only the "_NOVOESPECIE" or
                // "_NOVOVERSAO" branch can fill them.
                tmpNode.Arvore.Documento.DescricaoTipo = string.Empty;
                tmpNode.Arvore.Documento.DescricaoEspecie = string.Empty;

                // The placeholder carries the same Tag object as its parent rather than a record
                // of its own.
                tmpNode.Tag = NodeAtual.Tag;
                tmpNode.CodigoTipoDocumento = DadosEmp.Documento.CodigoTipoDocumento;
                tmpNode.NumeroSequencialDocumento = DadosEmp.Documento.NumeroSequencialDocumento;
                tmpNode.NumeroSequencialRegistroNorrovio = DadosEmp.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
                // The document version starts at 0; only the "_NOVOVERSAO" branch replaces it with
                // the source document's version.
                tmpNode.NumeroVersaoDocumento = 0;
                tmpNode.NumeroVersaoLiteral = DadosEmp.Documento.VersaoLiteral.NumeroVersaoLiteral;
                tmpNode.NumeroVersaoGrupoQuadroCampo = DadosEmp.Documento.NumeroVersaoGrupoQuadroCampo;
                tmpNode.CodigoTipoDocumento = DadosEmp.Documento.CodigoTipoDocumento;
                tmpNode.DataReferenciaDocumento = DadosEmp.Documento.DataReferenciaDocumento;
                tmpNode.Arvore.Documento.DataFimCompetenciaArquivo = DadosEmp.Documento.DataFimCompetenciaArquivo;
                tmpNode.Arvore.Documento.StatusInformacoesAssociacao = DadosEmp.Documento.StatusInformacoesAssociacao;

                tmpNode.FormularioAbrir = "FormularioInformacoesPeriodicasEventuais";
                tmpNode.Name = strNodeName;
                switch (strNodeName)
                {
                    case "_NOVOTIPO":
                        tmpNode.Text = "Novo Tipo";
                        break;
                    case "_NOVOESPECIE":
                        tmpNode.Text = "Nova Espécie";
                        tmpNode.Arvore.Documento.CodigoTipo = DadosEmp.Documento.CodigoTipo;
                        tmpNode.Arvore.Documento.DescricaoTipo = DadosEmp.Documento.DescricaoTipo;
                        break;
                    // A re-presentation keeps the source's version, company code, protocol,
                    // classification and flags, because it stands for a new version of an existing
                    // document rather than a new one.
                    case "_NOVOVERSAO":
                        tmpNode.Text = "Reapresentação";
                        tmpNode.Arvore.Documento.NumeroVersaoDocumento = DadosEmp.Documento.NumeroVersaoDocumento;
                        tmpNode.NumeroVersaoDocumento = DadosEmp.Documento.NumeroVersaoDocumento;
                        tmpNode.CodigoNorrovio = DadosEmp.CompanhiaAberta.CodigoNorrovio;
                        tmpNode.Arvore.Documento.TipoFormatoData = DadosEmp.Documento.TipoFormatoData;
                        tmpNode.Arvore.Documento.FlagMutiApre = DadosEmp.Documento.FlagMutiApre;
                        tmpNode.Arvore.Documento.FlagNovaVersao = DadosEmp.Documento.FlagNovaVersao;
                        tmpNode.Arvore.Documento.ProtocoloEntrega = DadosEmp.Documento.ProtocoloEntrega;
                        tmpNode.Arvore.Documento.CodigoClassificacao = DadosEmp.Documento.CodigoClassificacao;
                        tmpNode.Arvore.Documento.DataControle = DadosEmp.Documento.DataControle;
                        tmpNode.Arvore.CompanhiaAberta.NumeroSequencialRegistroNorrovio = DadosEmp.CompanhiaAberta.NumeroSequencialRegistroNorrovio;

                        // Type and species are copied only when the sequence string marks them.
                        // For example, "TE" copies both, "T" copies only the type, and "" copies
                        // neither.
                        if (strSeqNosArvore.IndexOf("T") > -1)
                        {
                            tmpNode.Arvore.Documento.CodigoTipo = DadosEmp.Documento.CodigoTipo;
                            tmpNode.Arvore.Documento.DescricaoTipo = DadosEmp.Documento.DescricaoTipo;
                        }
                        if (strSeqNosArvore.IndexOf("E") > -1)
                        {
                            tmpNode.Arvore.Documento.CodigoEspecie = DadosEmp.Documento.CodigoEspecie;
                            tmpNode.Arvore.Documento.DescricaoEspecie = DadosEmp.Documento.DescricaoEspecie;
                        }

                        break;
                }

                // The node is attached only after it is fully filled in, so the tree never holds a
                // half-built placeholder.
                NodeAtual.Nodes.Add(tmpNode);
            }
        }

        #region ACCORDION

        /// <summary>
        /// Walks the collection backwards because each Remove shifts later indices down, and a
        /// forward loop would skip every other control. Each control is disposed as it is removed.
        /// </summary>
        private void ClearAccordionMenu()
        {            
            for (int i = pnlAccordion.Controls.Count - 1; i >= 0; i-- )
            {
                Control control = pnlAccordion.Controls[i];
                pnlAccordion.Controls.Remove(control);
                control.Dispose();
            }

            // The new-issuer button field is set back to null, so any later check of the field
            // sees that no button exists.
            if(btnNovoEmissor != null)
            {
                pnlAccordion.Controls.Remove(btnNovoEmissor);
                btnNovoEmissor.Dispose();
                btnNovoEmissor = null;
            }
        }

        /// <summary>
        /// Creates one collapsed panel per distinct company code, in the order the codes first
        /// appear in the list. Later records with a code already seen add nothing. The new panels
        /// replace nothing, so ClearAccordionMenu is expected to run first when rebuilding.
        /// </summary>
        private void CreateAccordionMenu(List<ArvoreGrupoQuadroCampoSubCampo> listArvoreGrupoQuadroCampoSubCampo)
        {
            CollapsiblePanel collapsiblePanel = null;
            var collapsiblePanelList = new List<CollapsiblePanel>();
            var companhiaAbertaList = new List<string>();
            for (int index = 0; index < listArvoreGrupoQuadroCampoSubCampo.Count; index++)
            {                
                ArvoreGrupoQuadroCampoSubCampo DadosEmp = listArvoreGrupoQuadroCampoSubCampo[index];

                // Only one panel is made per CodigoNorrovio. The first record of a company becomes the
                // panel's Tag, and later records with the same code add nothing here.
                if (!companhiaAbertaList.Contains(DadosEmp.CompanhiaAberta.CodigoNorrovio))
                {
                    // Collapse is true and Height equals HeaderHeight, so each panel starts as a
                    // 20-pixel header line.
                    collapsiblePanel = new CollapsiblePanel()
                    {
                        Name = "cp" + DadosEmp.CompanhiaAberta.CodigoNorrovio,
                        Collapse = true,
                        HeaderText = String.Format("{0:00000} {1}", DadosEmp.CompanhiaAberta.CodigoNorrovio, DadosEmp.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta),
                        Dock = DockStyle.Top,
                        ShowHeaderSeparator = false,
                        HeaderTextColor = Color.SteelBlue,
                        Height = 20,
                        HeaderHeight = 20,
                        Tag = DadosEmp
                    };
                    collapsiblePanel.PainelHeader.ContextMenuStrip = mnuContextCompanhia;
                    // The header's Tag holds the sequential registry number, while the panel's own
                    // Tag holds the whole record, so handlers must read the right Tag.
                    collapsiblePanel.PainelHeader.Tag = DadosEmp.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
                    collapsiblePanel.PainelHeader.MouseEnter += new EventHandler(this.pnlHeaderNORROVIO_Click);

                    // The tree is named "tv" plus the code, matching the panel's "cp" prefix.
                    collapsiblePanel.TvwBody.Name = "tv" + DadosEmp.CompanhiaAberta.CodigoNorrovio;
                    collapsiblePanel.TvwBody.BeforeCollapse += new TreeViewCancelEventHandler(this.tvwMenu_BeforeCollapse);
                    collapsiblePanel.TvwBody.AfterCollapse += new TreeViewEventHandler(this.tvwMenu_AfterCollapse);
                    collapsiblePanel.TvwBody.AfterExpand += new TreeViewEventHandler(this.tvwMenu_AfterExpand);
                    collapsiblePanel.TvwBody.AfterSelect += new TreeViewEventHandler(this.tvwMenu_AfterSelect);
                    collapsiblePanel.TvwBody.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.tvwMenu_NodeMouseClick);
                    collapsiblePanel.TvwBody.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tvwMenu_NodeMouseDoubleClick);
                    collapsiblePanel.TvwBody.KeyDown += new KeyEventHandler(this.tvwMenu_KeyDown);
                    collapsiblePanel.TvwBody.ImageList = this._imageListImagens;
                    collapsiblePanel.TvwBody.Font = new Font("Segoe UI", 9F);
                    collapsiblePanel.TvwBody.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    collapsiblePanel.TvwBody.Cursor = Cursors.Hand;
                    collapsiblePanel.TvwBody.ContextMenuStrip = cmsTreeView;
                    // The tree's Tag points back to its panel, so code that only has the tree can
                    // reach the panel and, through the panel's Tag, the company record.
                    collapsiblePanel.TvwBody.Tag = collapsiblePanel;

                    collapsiblePanelList.Add(collapsiblePanel);
                    companhiaAbertaList.Add(DadosEmp.CompanhiaAberta.CodigoNorrovio);
                }
            }

            // Panels are added in reverse because Top-docked controls with the highest index dock
            // first and end up at the top. Adding the list backwards therefore shows the panels
            // top to bottom in list order.
            for (int i = collapsiblePanelList.Count - 1; i >= 0; i--)
                pnlAccordion.Controls.Add(collapsiblePanelList[i]);

            // The new-issuer button is created only after every panel is in place.
            CreateNovoEmissorButton();
            collapsiblePanelList.Clear();
            collapsiblePanelList = null;
        }

        /// <summary>
        /// Fills each panel's tree with the children of the top-level nodes of nodeGeral whose
        /// CodigoNorrovio matches the panel's code, ignoring case. It relies on CreateAccordionMenu
        /// having set each panel's Tag to an ArvoreGrupoQuadroCampoSubCampo, and every top-level
        /// node must be a TreeNodeGrupoQuadroCampoSubCampo, or the casts throw.
        /// </summary>
        private void CreateTreeViewAccordionMenu(TreeNode nodeGeral)
        {
            foreach(Control control in pnlAccordion.Controls)
            {
                if(control is CollapsiblePanel)
                {
                    string _codigoNorrovio = ((ArvoreGrupoQuadroCampoSubCampo)control.Tag).CompanhiaAberta.CodigoNorrovio;
                    foreach (TreeNode node in nodeGeral.Nodes)
                    {
                        if (((TreeNodeGrupoQuadroCampoSubCampo)node).CodigoNorrovio.Equals(_codigoNorrovio, StringComparison.InvariantCultureIgnoreCase))
                        {
                            foreach (TreeNode childNode in node.Nodes)
                            {
                                // IndexOfKey looks up node Names, but here it is given the child's
                                // Text, so a child is skipped only when the panel already has a
                                // node whose Name equals that text.
                                if(((CollapsiblePanel)control).TvwBody.Nodes.IndexOfKey(childNode.Text) == -1)
                                {
                                    ((CollapsiblePanel)control).TvwBody.Nodes.Add(childNode);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the tree of the panel whose Name is exactly "cp" plus the given code; for code
        /// "123" it looks for "cp123". The result is null when no panel matches, and the name
        /// comparison is case-sensitive, unlike the code matching in CreateTreeViewAccordionMenu.
        /// </summary>
        public TreeView GetTreeViewAccordionMenu(string codigoNORROVIO)
        {
            TreeView retorno = null;
            foreach (Control control in pnlAccordion.Controls)
            {
                if (control is CollapsiblePanel)
                {
                    CollapsiblePanel collapsiblePanel = (CollapsiblePanel)control;
                    if (control.Name == ("cp" + codigoNORROVIO))
                    {
                        retorno = collapsiblePanel.TvwBody;
                        break;
                    }
                }
            }

            return retorno;
        }

        #endregion
    }
}
