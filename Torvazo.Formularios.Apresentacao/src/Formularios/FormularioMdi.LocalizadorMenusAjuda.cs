/*
 * Extends the MDI parent form with document actions and shell behaviour: exporting attachments,
 * importing, locking and unlocking documents, closing child forms on exit, searching the menu
 * tree, drawing and handling a close button on the selected tab, and building the help menu. Long
 * actions share one status-strip pattern: reset toolStripProgressBar, enable the strip, step, do
 * the work, step again, then disable it. The menu search needs PopularLocalizadorMenu to fill
 * _listLocalizadorMenu before cmdLocalizarNoMenu_Click can find anything. The tab close button
 * works through _rectAtivo, which DrawTabCloseButton writes and tabControl_MouseClick reads to
 * hit-test clicks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Properties;
using Torvazo.Formularios.Apresentacao.Relatorios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioMdi : FormularioMetroBase
    {
        /// <summary>
        /// Writes the selected document's attachments as XML into _caminhoTemporarios. When
        /// _gerar_arquivo_envio is true it uses the FRE listing and FRE export; when false it uses
        /// the general Listar and ExportarXml. Both branches key on
        /// DocumentoSelecionado.NumeroSequencialDocumento, so a document must be selected first.
        /// </summary>
        private void Exportar_Anexos(bool _gerar_arquivo_envio, string _caminhoTemporarios)
        {
            var _grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            List<TituloGrupoQuadroCampo> _resourcesList =
                (List<TituloGrupoQuadroCampo>)_grupoQuadroCampoGerenciador.ListarResources(DocumentoSelecionado.CodigoTipoDocumento,
                    DocumentoSelecionado.VersaoLiteral.NumeroVersaoLiteral,
                    DocumentoSelecionado.NumeroVersaoGrupoQuadroCampo, 
                    Idioma.IdiomaConfigurado);
            var _anexoDocumentoGerenciador = new AnexoDocumentoGerenciador();

            if (_gerar_arquivo_envio)
            {
                List<AnexoDocumento> list =
                  (List<AnexoDocumento>)_anexoDocumentoGerenciador.ListarArquivosFre(DocumentoSelecionado.NumeroSequencialDocumento);
                _anexoDocumentoGerenciador.ExportarXmlFre(_caminhoTemporarios, list);
            }
            else
            {
                List<AnexoDocumento> list =
                    (List<AnexoDocumento>)_anexoDocumentoGerenciador.Listar(DocumentoSelecionado.NumeroSequencialDocumento);
                _anexoDocumentoGerenciador.ExportarXml(_caminhoTemporarios, list);
            }
        }

        private void FormularioMdi_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_bancoDadosNaoEncontrado)
            {
                // Copies MdiChildren into a new list, because closing a child while looping over
                // the live collection would change it mid-loop.
                var _listForm = new List<Form>(MdiChildren);
                int count = _listForm.Count;
                foreach (Form _child in _listForm)
                {
                    // The child whose title contains "Formulário Inicial" is never closed here, so
                    // it can stay open while the form checks whether shutdown may go on.
                    if (!_child.Text.Contains("Formulário Inicial"))
                    {
                        _child.Activate();
                        _child.Close();

                        // Children are disposed and counted off only when fecharTela is already
                        // true on entry. Example: three children (initial plus two), fecharTela
                        // true, gives count 3 → 1 with list[0] initial, so closing goes on. With
                        // fecharTela false, count stays 3, fecharTela becomes false, and the close
                        // is cancelled.
                        if (fecharTela)
                        {
                            _child.Dispose();
                            count--;
                        }

                    }
                }
                // The short-circuit keeps _listForm[0] from being read on an empty list: with no
                // children count is 0, the first operand is false before the index, and the second
                // operand is true.
                if ((count == 1 && _listForm[0].Text.Contains("Formulário Inicial")) || count == 0)
                    fecharTela = true;
                else
                    fecharTela = false;

                if (fecharTela)
                {
                    // Memory is cleared and the thread pauses half a second before the exit
                    // question is shown.
                    Funcoes.LimparMemoria();
                    System.Threading.Thread.Sleep(500);

                    DialogResult _result = Apresentacao.Controles.ExibirMensagens.PerguntaSimNao
                                    ((IWin32Window)this, "",
                                    LiteralTraduzida("DESEJA_SAIR_SISTEMA").DescricaoLiteral
                                    , false);
                    if (_result == DialogResult.No)
                        e.Cancel = true;
                    // Runs whatever the user answered, including when the close was cancelled by
                    // answering No.
                    AtualizaQuantidadeDocumentos(false);
                   
                }
                else
                    e.Cancel = true;
            }
        }

        private void btnJustificativaFaltaDocumento_Click(object sender, EventArgs e)
        {
            // Returns early only for a selected document whose sequence number is 0. A null
            // DocumentoSelecionado falls through and is passed to the form.
            if (DocumentoSelecionado != null && DocumentoSelecionado.NumeroSequencialDocumento == 0) return;
            toolStripProgressBar.Value = 0;
            HabilitarDesabilitarControlesStatusStrip(true);
            toolStripProgressBar.PerformStep();
            var _formulario = new FormularioJustificativaFaltaInformacao(DocumentoSelecionado, this);

            _formulario.MinimizeBox = false;
            _formulario.MaximizeBox = false;
            // With no control box, minimize or maximize buttons, the child can only be closed from
            // inside it or through the tab close button.
            _formulario.ControlBox = false;
            _formulario.Text = btnJustificativaFaltaDocumento.Text;
            _formulario.MdiParent = this;
            _formulario.Show();
            toolStripProgressBar.PerformStep();
            HabilitarDesabilitarControlesStatusStrip(false);
        }
        /// <summary>
        /// Finishes a progress run started elsewhere. It acts only when the bar is above zero, so
        /// calling it while no run is active does nothing.
        /// </summary>
        public void VerificarToolStripProgressBar()
        {
            if (toolStripProgressBar.Value > 0)
            {
                toolStripProgressBar.PerformStep();
                HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        private void tspLocalizarNoMenu_Paint(object sender, PaintEventArgs e)
        {
            // Stretches the search box to the strip width minus the search button and a 10-pixel
            // margin.
            txtLocalizarNoMenu.Width = tspLocalizarNoMenu.Width - cmdLocalizarNoMenu.Width - 10;
        }

        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Reuses the paint handler to resize the box after the splitter moves. Its arguments
            // are null because the handler never reads them.
            tspLocalizarNoMenu_Paint(null, null);
        }

        private void txtLocalizarNoMenu_Enter(object sender, EventArgs e)
        {
            // "Localizar no menu" is placeholder text. The check ignores case and surrounding
            // spaces, and the box is emptied on focus so the user doesn't have to delete it.
            if (txtLocalizarNoMenu.Text.Trim().ToUpper() == "LOCALIZAR NO MENU")
            {
                txtLocalizarNoMenu.Text = string.Empty;
            }
        }

        private void txtLocalizarNoMenu_Leave(object sender, EventArgs e)
        {
            // Text that is empty or only whitespace after trimming gets the placeholder back.
            if (txtLocalizarNoMenu.Text.Trim().ToUpper() == string.Empty)
            {
                txtLocalizarNoMenu.Text = "Localizar no menu";
            }
        }

        /// <summary>
        /// Shows the placeholder in silver italics and real input in black regular type. A new Font
        /// is built on every paint.
        /// </summary>
        private void txtLocalizarNoMenu_Paint(object sender, PaintEventArgs e)
        {
            if (txtLocalizarNoMenu.Text.Trim().ToUpper() == "LOCALIZAR NO MENU")
            {
                txtLocalizarNoMenu.Font = new System.Drawing.Font(txtLocalizarNoMenu.Font, System.Drawing.FontStyle.Italic);
                txtLocalizarNoMenu.ForeColor = Color.Silver;
            }
            else
            {
                txtLocalizarNoMenu.Font = new System.Drawing.Font(txtLocalizarNoMenu.Font, System.Drawing.FontStyle.Regular);
                txtLocalizarNoMenu.ForeColor = Color.Black;
            }
        }

        private void txtLocalizarNoMenu_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release runs a search from the node after the current selection. Each
            // release after a match therefore moves on to the next match.
            cmdLocalizarNoMenu_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// Must run before searching. It rebuilds the flat list from scratch, so it has to be
        /// called again whenever tvwMenu's nodes change, or the order numbers will not match the
        /// tree.
        /// </summary>
        private void PopularLocalizadorMenu()
        {
            _listLocalizadorMenu = new List<TreeNodeGrupoQuadroCampoSubCampo>();
            PopularLocalizadorMenu(tvwMenu.Nodes);
        }

        /// <summary>
        /// Walks the tree depth-first in pre-order, parent before children. Each node's NumeroOrdem
        /// becomes its index in the list. Example: root A with children B and C, then root D, gives
        /// A=0, B=1, C=2, D=3. The foreach casts every node to TreeNodeGrupoQuadroCampoSubCampo, so
        /// any other node type throws.
        /// </summary>
        private void PopularLocalizadorMenu(TreeNodeCollection treeNodes)
        {
            foreach (TreeNodeGrupoQuadroCampoSubCampo member in treeNodes)
            {
                member.NumeroOrdem = _listLocalizadorMenu.Count;
                _listLocalizadorMenu.Add(member);

                PopularLocalizadorMenu(member.Nodes);
            }
        }

        private void cmdLocalizarNoMenu_Click(object sender, EventArgs e)
        {
            // Searches only for at least two characters, so single keystrokes don't jump through
            // the menu.
            if (txtLocalizarNoMenu.Text.Length > 1)
            {
                var treeNodeSelecionado = (TreeNodeGrupoQuadroCampoSubCampo)tvwMenu.SelectedNode;

                // With nothing selected, a new unattached node supplies the NumeroOrdem that
                // matches must come after.
                if (treeNodeSelecionado == null)
                    treeNodeSelecionado = new TreeNodeGrupoQuadroCampoSubCampo();

                // Picks the first node in list order whose text contains the search text, ignoring
                // case, and whose NumeroOrdem is strictly greater than the selection's. Example:
                // list A(0), B(1), C(2), B selected, text matches A and C: C is chosen. There is
                // no wrap-around: with no later match, nothing happens.
                TreeNodeGrupoQuadroCampoSubCampo _tnMenu =
                    _listLocalizadorMenu.Find(member => member.Text.ToUpper().IndexOf(txtLocalizarNoMenu.Text.ToUpper()) > -1
                                        && member.NumeroOrdem > treeNodeSelecionado.NumeroOrdem);

                if (_tnMenu != null)
                {
                    // EnsureVisible expands collapsed ancestors and scrolls, so the selection is
                    // visible to the user.
                    _tnMenu.EnsureVisible();
                    tvwMenu.SelectedNode = _tnMenu;
                }
            }
        }

        /// <summary>
        /// Forwards the menu commands to the matching toolbar handlers so both paths behave the
        /// same.
        /// </summary>
        private void mnuJustificativa_Click(object sender, EventArgs e)
        {
            btnJustificativaFaltaDocumento_Click(sender, e);
        }
        private void mnuManutencao_Click(object sender, EventArgs e)
        {
            CarregaFormManutencaoEntrega();
        }

        private void mnuRelatorio_Click(object sender, EventArgs e)
        {
            btnRelatorio_Click(sender, e);
        }

        private void mnuLimpar_Click(object sender, EventArgs e)
        {
            btnLimpar_Click(sender, e);
        }

        /// <summary>
        /// Abre um arquivo em formato PDF
        /// </summary>
        /// <param name="tituloFormulario">Titulo que aparecera no formulario</param>
        /// <param name="nomeArquivoPDF">Nome do arquivo</param>
        private FormularioRelatorioPdf AbrirArquivoPdf(string tituloFormulario, string nomeArquivoPDF)
        {
            // Opened as a non-closable MDI child, like the other child forms.
            var _formulario = new FormularioRelatorioPdf
            {
                MaximizeBox = false,
                MinimizeBox = false,
                ControlBox = false,
                Text = tituloFormulario,
                MdiParent = this
            };

            // Builds the path by upper-casing the executable path, removing the executable's file
            // name literal to leave its folder, then adding the PDF subfolder and the file name.
            // Example: "helpITR.pdf" becomes "<exe folder>\PDF\helpITR.pdf". If the executable
            // name differs from that literal, the full executable path stays in front.
            string _arquivoPDF = Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + @"PDF\" + nomeArquivoPDF;
            _formulario.SetReport(_arquivoPDF);
            _formulario.Show();

            return _formulario;
        }

        #region Draw Close Button

        /// <summary>
        /// The tab paint, mouse move and mouse click handlers all redraw the button, so it stays on
        /// the selected tab after repaints, hovers and selection changes.
        /// </summary>
        private void SelectedTab_Paint(object sender, PaintEventArgs e)
        {
            DrawTabCloseButton();
        }

        private void tabControl_MouseClick(object sender, MouseEventArgs e)
        {
            // _rectAtivo.X above zero means a close button has already been drawn and recorded.
            // Before that, clicks don't close anything.
            if (_rectAtivo != null && _rectAtivo.X > 0)
            {
                // A middle click anywhere closes the selected tab's form. A left click closes it
                // only inside the recorded button rectangle.
                if (e.Button == MouseButtons.Middle
                    || (e.Button == MouseButtons.Left && _rectAtivo.Contains(e.Location)))
                {
                    // Tabs keep their MDI form in Tag. A tab with no Tag has nothing to close.
                    if (tabControl.SelectedTab.Tag != null)
                    {
                        ((Form)tabControl.SelectedTab.Tag).Close();
                    }
                }
            }
            DrawTabCloseButton();
        }

        private void tabControl_MouseMove(object sender, MouseEventArgs e)
        {
            DrawTabCloseButton();
        }

        private void DrawTabCloseButton()
        {
            try
            {
                // Draws straight onto the tab control outside a paint cycle. The using block
                // releases the Graphics right after the draw.
                using (var _g = tabControl.CreateGraphics())
                {
                    // The DrawItemEventArgs only carries the Graphics into the drawing overload.
                    var _e = new DrawItemEventArgs(_g, tabControl.Font,
                                            tabControl.GetTabRect(tabControl.SelectedIndex),
                                            tabControl.SelectedIndex, DrawItemState.Default);

                    DrawTabCloseButton(_e, tabControl.GetTabRect(tabControl.SelectedIndex), VisualStyleElement.Tab.TabItem.Normal,
                                       ButtonState.Flat);
                }
            }
            catch
            {
            }
        }

        private void DrawTabCloseButton(DrawItemEventArgs e, Rectangle rect, VisualStyleElement style, ButtonState state)
        {
            // With visual styles available and the element defined, only the tab background is
            // drawn and the method returns early. _rectAtivo is then left as it was.
            if (VisualStyleRenderer.IsSupported)
            {
                if (VisualStyleRenderer.IsElementDefined(style))
                {
                    var _vsr = new VisualStyleRenderer(style);
                    _vsr.DrawBackground(e.Graphics, rect);
                    return;
                }
            }

            // rect is a copy of a Rectangle struct, so these edits don't touch the tab's own
            // bounds. Example: a tab at X=100, Width=80 gives a button at X=165, Width=15, keeping
            // the tab's height.
            rect.X += rect.Width - 15;
            rect.Width = 15;
            ControlPaint.DrawCaptionButton(e.Graphics, rect, CaptionButton.Close, state);
            // The recorded rectangle is what tabControl_MouseClick hit-tests against.
            _rectAtivo = rect;
        }

        #endregion

        #region Help
        /// <summary>
        /// Builds the help menu into mnuAjuda's drop-down.
        /// </summary>
        private void MontarMenuAjuda()
        {
            MontarMenuAjuda(mnuAjuda.DropDownItems);
        }

        private void MontarMenuAjuda(ToolStripItemCollection collection)
        {
            ToolStripItem[] _control = new ToolStripItem[]{
                new MenuItemLink("Regulamentação e Orientações ", "", Resources.IC_FOLDER, MenuItemAjuda_Click,
                    new MenuItemLink[]{
                        new MenuItemLink("Link NORROVIO", "http://www.norrovio.gov.br/", Resources.IC_LINK, MenuItemAjuda_Click),
                }),
                new MenuItemLink("Preenchimento de Formulários",
                    "",Resources.IC_FOLDER, MenuItemAjuda_Click,
                    new MenuItemLink[]{
                        new MenuItemLink("Formulário Cadastral",
                            "helpEmpresasNetFCA.pdf", Resources.PDF, MenuItemAjuda_Click),
                        new MenuItemLink("Formulário de Referência",
                            "helpEmpresasNetFRE.pdf", Resources.PDF, MenuItemAjuda_Click),
                        new MenuItemLink("Formulário ITR",
                            "helpITR.pdf", Resources.PDF, MenuItemAjuda_Click),
                        new MenuItemLink("Formulário DFP",
                            "helpDFP.pdf", Resources.PDF, MenuItemAjuda_Click),
                        new MenuItemLink("Formulário SEC",
                            "HelpSEC.pdf", Resources.PDF, MenuItemAjuda_Click),
                        new MenuItemLink("Documento IPE",
                            "HelpDocumentosIPE.pdf", Resources.PDF, MenuItemAjuda_Click),
                        new MenuItemLink("Atualizador ENET",
                            "HelpAtualizadorENET.pdf", Resources.PDF, MenuItemAjuda_Click),
                        new MenuItemLink("Formulário de Proventos",
                            "HelpFormularioProventos.pdf", Resources.PDF, MenuItemAjuda_Click),
                }),
                new MenuItemLink("Modelos","", Resources.IC_FOLDER, MenuItemAjuda_Click,
                    new MenuItemLink[]{
                        new MenuItemLink("13.3 - Remuneração variável do conselho de administração, diretoria estatutária e conselho fiscal\n" +
                            "Remuneração variável prevista para o exercício social corrente (20XX)", "",
                            Resources.IC_FOLDER, MenuItemAjuda_Click,
                            new MenuItemLink[] { 
                                new MenuItemLink("Versão em PDF", "13-3_Remuneracao_corrente.pdf", Resources.PDF, MenuItemAjuda_Click),
                                new MenuItemLink("Versão em EXCEL", "13-3_Remuneracao_corrente.xls", Resources.XLS, MenuItemAjuda_Click), 
                        }),
                        new MenuItemLink("13.3 - Remuneração variável do conselho de administração, diretoria estatutária e conselho fiscal\n" +
                            "Remuneração variável - exercício social encerrado em xx/xx/xxxx", "",
                            Resources.IC_FOLDER, MenuItemAjuda_Click,
                            new MenuItemLink[] { 
                                new MenuItemLink("Versão em PDF", "13-3_Remuneracao_encerrado.pdf", Resources.PDF, MenuItemAjuda_Click),
                                new MenuItemLink("Versão em EXCEL", "13-3_Remuneracao_encerrado.xls", Resources.XLS, MenuItemAjuda_Click), 
                        }),
                        new MenuItemLink("13.6 - Remuneração baseada em ações do conselho de administração e da diretoria estatutária\n" +
                            "Remuneração baseada em ações prevista para o exercício social corrente (20XX)", "",
                            Resources.IC_FOLDER, MenuItemAjuda_Click,
                            new MenuItemLink[] { 
                                new MenuItemLink("Versão em PDF", "13-6_Remuneracao_corrente.pdf", Resources.PDF, MenuItemAjuda_Click),
                                new MenuItemLink("Versão em EXCEL", "13-6_Remuneracao_corrente.xls", Resources.XLS, MenuItemAjuda_Click), 
                        }),
                        new MenuItemLink("13.6 - Remuneração baseada em ações do conselho de administração e da diretoria estatutária\n" +
                            "Remuneração baseada em ações - exercício social encerrado em xx/xx/xxxx", "",
                            Resources.IC_FOLDER, MenuItemAjuda_Click,
                            new MenuItemLink[] { 
                                new MenuItemLink("Versão em PDF", "13-6_Remuneracao_encerrado.pdf", Resources.PDF, MenuItemAjuda_Click),
                                new MenuItemLink("Versão em EXCEL", "13-6_Remuneracao_encerrado.xls", Resources.XLS, MenuItemAjuda_Click), 
                        }),
                        new MenuItemLink("13.7 - Informações sobre as opções em aberto detidas pelo conselho de administração e pela diretoria estatutária", "",
                            Resources.IC_FOLDER, MenuItemAjuda_Click,
                            new MenuItemLink[] { 
                                new MenuItemLink("Versão em PDF", "13-7_Opcoes.pdf", Resources.PDF, MenuItemAjuda_Click),
                                new MenuItemLink("Versão em EXCEL", "13-7_Opcoes.xls", Resources.XLS, MenuItemAjuda_Click), 
                        }),
                        new MenuItemLink("13.8 - Opções exercidas e ações entregues relativas à remuneração baseada em açãoes do conselho de administração" +
                            " e da diretoria estatutária", "", Resources.IC_FOLDER, MenuItemAjuda_Click,
                            new MenuItemLink[] { 
                                new MenuItemLink("Versão em PDF", "13-8_Opcoes.pdf", Resources.PDF, MenuItemAjuda_Click),
                                new MenuItemLink("Versão em EXCEL", "13-8_Opcoes.xls", Resources.XLS, MenuItemAjuda_Click), 
                        }),
                        new MenuItemLink("13.10 - Informações sobre planos de previdência conferidos aos membros conselho de administração e da diretoria estatutária", "",
                            Resources.IC_FOLDER, MenuItemAjuda_Click,
                            new MenuItemLink[] { 
                                new MenuItemLink("Versão em PDF", "13-10_Previdencia.pdf", Resources.PDF, MenuItemAjuda_Click),
                                new MenuItemLink("Versão em EXCEL", "13-10_Previdencia.xls", Resources.XLS, MenuItemAjuda_Click), 
                        }),
                        new MenuItemLink("13.15 - Remuneração dos administradores ou membros do conselho fiscal reconhecida no resultado dos controladores do emissor," +
                            " de sociedades sob controle comum e de controladas do emissor", "",
                            Resources.IC_FOLDER, MenuItemAjuda_Click,
                            new MenuItemLink[] { 
                                new MenuItemLink("Versão em PDF", "13-15_Remuneracao.pdf", Resources.PDF, MenuItemAjuda_Click),
                                new MenuItemLink("Versão em EXCEL", "13-15_Remuneracao.xls", Resources.XLS, MenuItemAjuda_Click), 
                        }),
                }),
            };

            // Clears first so that building the menu again replaces the items instead of
            // duplicating them.
            collection.Clear();
            foreach (ToolStripItem _item in _control)
            {
                collection.Add(_item);
            }

        }
        #endregion
        /// <summary>
        /// Can be called from worker threads. Invoke runs the update on the UI thread and blocks
        /// until it's done, and Refresh repaints the whole form at once instead of waiting for the
        /// message loop.
        /// </summary>
        public void changeTextBoxProgressStep(bool visible, string text)
        {
            textBoxProgressStep.Invoke(new Action(() => {
                textBoxProgressStep.Visible = visible;
                textBoxProgressStep.Text = text;
                this.Refresh();
            }));
        }

        private void MenuItemAjuda_Click(object sender, System.EventArgs e)
        {
            // The cast assumes the handler is wired only to MenuItemLink items, as in
            // MontarMenuAjuda.
            MenuItemLink _item = (MenuItemLink)sender;
            if (!string.IsNullOrEmpty(_item.Link))
            {
                if (_item.Link.IndexOf("http://") >= 0)
                {
                    try
                    {
                        // Process.Start hands the URL to the shell, which opens the default
                        // handler.
                        System.Diagnostics.Process.Start(_item.Link);
                    }
                    catch (Win32Exception err)
                    {
                        // A Win32Exception is shown only for this one error code. Other codes end
                        // without a message.
                        if (err.ErrorCode == -2147467259)
                            MessageBox.Show(err.Message);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message);
                    }

                }
                else
                {
                    AbrirArquivoPdf(_item.Text, _item.Link);
                }

            }
        }

        private void btnExportarExcelTxt_Click(object sender, System.EventArgs e)
        {
            // The export needs a selected node in the accordion tree for the current code. Without
            // one, nothing happens and the progress bar is not touched.
            TreeView _treeViewAccordion = this.GetTreeViewAccordionMenu(this._codigoNORROVIOSelected);
            if (_treeViewAccordion != null && _treeViewAccordion.SelectedNode != null)
            {
                toolStripProgressBar.Value = 0;
                HabilitarDesabilitarControlesStatusStrip(true);
                toolStripProgressBar.PerformStep();
                // Expands the selected node before opening the Excel/Txt form for the current
                // document.
                _treeViewAccordion.SelectedNode.Expand();
                CarregaFormExcelTxt(DocumentoSelecionado.NumeroSequencialDocumento);
                toolStripProgressBar.PerformStep();
                HabilitarDesabilitarControlesStatusStrip(false);
            }
        }
        private void btnBackup_Click(object sender, EventArgs e)
        {
            TreeView _treeViewAccordion = GetTreeViewAccordionMenu(_codigoNORROVIOSelected);
            if (_treeViewAccordion != null)
            {
                // The cast assumes the accordion holds only TreeNodeGrupoQuadroCampoSubCampo
                // nodes. The node isn't used beyond the null check, which only requires a
                // selection before ExportarDocumento(true) runs.
                var _seletedNode = (TreeNodeGrupoQuadroCampoSubCampo)_treeViewAccordion.SelectedNode;
                if (_seletedNode != null)
                {
                    ExportarDocumento(true);
                }
            }
        }
        private void TravarDocumento_Click(object sender, EventArgs e)
        {
            // A sequence number of zero or less means no saved document is selected, so the user
            // is told instead.
            if (DocumentoSelecionado.NumeroSequencialDocumento > 0)
            {
                var _documento = new DocumentoGerenciador(this);
                _documento.TravarDocumento(DocumentoSelecionado.NumeroSequencialDocumento);
                // The tree is reloaded so it shows the document's new locked state.
                // DestravarDocumento_Click does the same after unlocking.
                LoadTreeView();
            }
            else
            {
                ExibirMensagens.Informacao(this, "", "Nenhum documento selecionado");
            }
        }

        private void DestravarDocumento_Click(object sender, EventArgs e)
        {
            if (DocumentoSelecionado.NumeroSequencialDocumento > 0)
            {
                var _documento = new DocumentoGerenciador(this);
                _documento.DestravarDocumento(DocumentoSelecionado.NumeroSequencialDocumento);
                LoadTreeView();
            }
            else
            {
                ExibirMensagens.Informacao(this, "", "Nenhum documento selecionado");
            }
        }

        public void ImportarDocumento(string caminhoDocumento)
        {
            try
            {
                toolStripProgressBar.Value = 0;
                HabilitarDesabilitarControlesStatusStrip(true);
                toolStripProgressBar.PerformStep();
                using (var _documentoGerenciador = new DocumentoGerenciador(this))
                {
                    // ImportarDocumento returning false marks the import as empty. In that case
                    // the controlling-shareholder import, the second progress step, disabling the
                    // status strip and the tree reload are all skipped.
                    bool vazio = !_documentoGerenciador.ImportarDocumento(caminhoDocumento, controleImportarIpe);
                    // Collect, wait for finalizers, then collect again. The second pass reclaims
                    // objects whose finalizers ran during the wait, to free memory between the
                    // heavy import steps.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                    if (!vazio)
                    {
                        _documentoGerenciador.ImportarControleAcionario();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        GC.Collect();
                        toolStripProgressBar.PerformStep();
                        HabilitarDesabilitarControlesStatusStrip(false);
                        // The tree is reloaded only when the manager asks for it through
                        // CarregarTreeView.
                        if (_documentoGerenciador.CarregarTreeView)
                            LoadTreeView();
                    }
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                // The cached company list is dropped after an import that completes without an
                // exception.
                _companhiasAbertasLista = null;
            }
            catch (ValorInvalidoExcecao ex)
            {
                toolStripProgressBar.PerformStep();
                HabilitarDesabilitarControlesStatusStrip(false);
                // For a ValorInvalidoExcecao the message is a literal key, so it is translated
                // before display.
                ExibirMensagens.Erro(this, LiteralTraduzida("ERRO").DescricaoLiteral,
                    LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
            catch (Exception ex)
            {
                toolStripProgressBar.PerformStep();
                HabilitarDesabilitarControlesStatusStrip(false);
                string _message = "";
                // When translation returns the message unchanged, no literal exists for it and the
                // generic key "ARQUIVO_NAO_IMPORTADO" is shown instead. Otherwise the message is
                // passed on as a key and translated again on the next call.
                if (LiteralTraduzida(ex.Message).DescricaoLiteral == ex.Message)
                {
                    _message = "ARQUIVO_NAO_IMPORTADO";
                }
                else
                {
                    _message = ex.Message;
                }
                ExibirMensagens.Erro(this, LiteralTraduzida("ERRO").DescricaoLiteral
                , LiteralTraduzida(_message).DescricaoLiteral
                , ex);
            }
        }
    }
}
