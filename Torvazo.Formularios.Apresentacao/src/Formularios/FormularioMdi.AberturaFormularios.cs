/*
 * Opens and configures the child windows of the main MDI window, with the helpers behind them. The
 * public AbrirFormulario overloads chain down to the five-argument version. That version builds a
 * form by name through reflection, sets properties chosen by form type and title, and shows it
 * unless a child with the same Id is already open. Other loaders show the start page, file upload,
 * report selection, export selection and delivery maintenance windows, all reading
 * DocumentoSelecionado as the current document. Tree lookups match nodes by FullPath, and
 * ExportarFormularioITR writes each data section to XML in a temporary folder, compresses them and
 * deletes the XML files.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    using Torvazo.Formularios.Apresentacao.Controles;
    using Torvazo.Formularios.Apresentacao.Properties;
    using Torvazo.Formularios.Apresentacao.Relatorios;
    using Torvazo.Formularios.Gerenciador;
    using Torvazo.Formularios.Utilidades;
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class FormularioMdi : FormularioMetroBase
    {
        #region Métodos Privados

        #region Sobrecargas

        /// <summary>
        /// Carrega os textos traduzidos dos menus e as dicas dos botões
        /// </summary>
        private void Globalizacao()
        {

            // Most menu items take their translated text through CarregarControlePorLiteral with
            // no explicit key. The two registration items at the end pass their resource keys
            // directly.
            CarregarControlePorLiteral(mnuDocumento);
            CarregarControlePorLiteral(mnuNovo);
            CarregarControlePorLiteral(mnuExcluir);
            CarregarControlePorLiteral(mnuValidar);
            CarregarControlePorLiteral(mnuExportar);
            CarregarControlePorLiteral(mnuImportar);
            CarregarControlePorLiteral(mnuFerramentas);
            CarregarControlePorLiteral(mnuOpcoes);
            CarregarControlePorLiteral(mnuIdioma);
            CarregarControlePorLiteral(mnuPortuguesBrasil);
            CarregarControlePorLiteral(mnuIngles);
            CarregarControlePorLiteral(mnuEspanhol);
            CarregarControlePorLiteral(mnuAjuda);
            CarregarControlePorLiteral(mnuJustificativa);
            CarregarControlePorLiteral(mnuEnviar);
            CarregarControlePorLiteral(mnuManutencao);
            CarregarControlePorLiteral(mnuRelatorio);
            CarregarControlePorLiteral(tsmiCadastrarPessoas, "CADASTRO_PESSOAS");
            CarregarControlePorLiteral(tsmiCadastrarEnderecos, "CADASTRO_ENDERECOS");

            // Button hints come straight from the resource manager. GetString without a culture
            // argument reads the current UI culture, so the hints follow whatever language is
            // active when this runs.
            metroToolTip.SetToolTip(btnNovo, Resources.ResourceManager.GetString("MNU_NOVO"));
            metroToolTip.SetToolTip(btnValidar, Resources.ResourceManager.GetString("MNU_VALIDAR"));
            metroToolTip.SetToolTip(btnExportar, Resources.ResourceManager.GetString("MNU_EXPORTAR"));
            metroToolTip.SetToolTip(btnImportar, Resources.ResourceManager.GetString("MNU_IMPORTAR"));
            metroToolTip.SetToolTip(btnJustificativaFaltaDocumento, Resources.ResourceManager.GetString("MNU_JUSTIFICAR"));
            metroToolTip.SetToolTip(btnEnviarArquivo, Resources.ResourceManager.GetString("MNU_ENVIAR_ARQUIVO"));
            metroToolTip.SetToolTip(btnRelatorio, Resources.ResourceManager.GetString("MNU_RELATORIOS"));
            metroToolTip.SetToolTip(btnExportarExcelTxt, Resources.ResourceManager.GetString("MNU_GERARXLSTXT"));
            metroToolTip.SetToolTip(btnManutencaoEntrega, Resources.ResourceManager.GetString("MNU_MANUTENCAO"));
            metroToolTip.SetToolTip(btnExcluirDocumento, Resources.ResourceManager.GetString("MNU_EXCLUIR"));
            metroToolTip.SetToolTip(btnAjuda, Resources.ResourceManager.GetString("MNU_SOBRE"));
            metroToolTip.SetToolTip(btnSair, Resources.ResourceManager.GetString("MNU_SAIR"));
        }

        /// <summary>
        /// Abre o formulário solicitado como filho da janela principal
        /// </summary>
        public void AbrirFormulario(string Id, string formularioAbrir, string tituloFormulario)
        {
            // Delegates with a zero registration number, so callers that have no registration
            // still reach the same opening path.
            AbrirFormulario(Id, formularioAbrir, tituloFormulario, 0);
        }
        /// <summary>
        /// Abre o formulário solicitado como filho da janela principal
        /// </summary>
        public void AbrirFormulario(string Id, string formularioAbrir, string tituloFormulario, int numeroSequencialRegistroNORROVIO)
        {
            // The literal Id "Novo Formulário" chooses the form class itself and ignores
            // formularioAbrir. When IsContainsValue reports RegistroDocumento, the periodic and
            // eventual information form opens; otherwise FormularioDocumento opens.
            if (Id == "Novo Formulário")
            {
                if (IsContainsValue("RegistroDocumento"))
                {
                    AbrirFormulario(Id, "FormularioInformacoesPeriodicasEventuais", tituloFormulario, numeroSequencialRegistroNORROVIO, 0);
                }
                else
                {
                    AbrirFormulario(Id, "FormularioDocumento", tituloFormulario, numeroSequencialRegistroNORROVIO, 0);
                }
            }
            else
            {
                // Any other Id keeps the requested form name. From this overload the document type
                // code is passed as zero on every path.
                AbrirFormulario(Id, formularioAbrir, tituloFormulario, numeroSequencialRegistroNORROVIO, 0);
            }
        }

        /// <summary>
        /// Abre o formulário solicitado como filho da janela principal
        /// </summary>
        public void AbrirFormulario(string Id, string formularioAbrir, string tituloFormulario, int numeroSequencialRegistroNORROVIO, int codigoTipoDocumento)
        {
            // Any exception raised below, such as a non-numeric value in the form name or a
            // property missing on the created form, is shown as an error message instead of
            // propagating to the caller.
            try
            {
                // Nothing opens without a connection. In that case only the FecharFormulario flag
                // is set to false.
                if (FormularioMetroBase.TestarConexao())
                {
                    // The progress bar is reset to zero, made visible and advanced one step before
                    // the form is built.
                    toolStripProgressBar.Value = 0;

                    HabilitarDesabilitarControlesStatusStrip(true);

                    toolStripProgressBar.PerformStep();

                    if (!string.IsNullOrEmpty(formularioAbrir))
                    {
                        Assembly asm = Assembly.GetExecutingAssembly();

                        if (!string.IsNullOrEmpty(formularioAbrir))
                        {

                            Form formulario = null;



                            // The form name may carry extra values separated by '|'. The first
                            // part is the class name, and later parts feed properties below. For
                            // example "FormularioX|3|7|2" yields class FormularioX, then 3, 7 and
                            // 2 for the three numeric properties set further down.
                            String[] array = formularioAbrir.Split('|');

                            if (array.Length > 1)
                            {
                                formularioAbrir = array[0].ToString();
                            }


                            // The type name is NAMESPACE_FORMULARIOS followed by the class name.
                            // Assembly.CreateInstance returns null when the executing assembly has
                            // no such type, and in that case nothing is shown.
                            formulario = (Form)asm.CreateInstance(NAMESPACE_FORMULARIOS + formularioAbrir);

                            if (formulario != null)
                            {
                                // When more than two parts are present, the values at positions 1,
                                // 2 and 3 are converted to Int32 and set by reflection on
                                // properties looked up by name on the created form's type.
                                if (array.Length > 2)
                                {
                                    formulario.GetType().GetProperty("CodigoTipoInformacaoFinanceira").SetValue(formulario, Convert.ToInt32(array[1]), null);
                                    formulario.GetType().GetProperty("CodigoTipoDemonstracaoFinanceira").SetValue(formulario, Convert.ToInt32(array[2]), null);
                                    formulario.GetType().GetProperty("NumeroIdentificacaoPeriodo").SetValue(formulario, Convert.ToInt32(array[3]), null);
                                }

                                // Children open maximized with no minimize, maximize or control
                                // box, so the user cannot resize or close them from their own
                                // title bar.
                                formulario.ControlBox = false;
                                formulario.MinimizeBox = false;
                                formulario.MaximizeBox = false;
                                formulario.WindowState = FormWindowState.Maximized;

                                // The closed handler is attached before the duplicate check, so it
                                // is added even to an instance that is then discarded because a
                                // copy is already open.
                                formulario.FormClosed += new FormClosedEventHandler(formulario_FormClosed);

                                bool mostrarForm = true;

                                // An open child whose Name equals Id is activated instead of
                                // opening a second copy. Id therefore acts as the unique key of a
                                // child window.
                                foreach (Form form in MdiChildren)
                                {
                                    if (form.Name == Id)
                                    {
                                        mostrarForm = false;
                                        form.Activate();
                                    }
                                }

                                if (mostrarForm)
                                {
                                    // Name is set to Id here so that the duplicate check above
                                    // finds this window on later calls.
                                    formulario.Name = Id;
                                    formulario.FormClosing += new FormClosingEventHandler(formulario_FormClosing);

                                    // Titles are compared with translated literals, so the
                                    // caller's title also selects a mode. The NOVO_FORMULARIO text
                                    // sets CriarNovoFormulario to true.
                                    if (tituloFormulario == LiteralTraduzida("NOVO_FORMULARIO").DescricaoLiteral)
                                    {
                                        formulario.GetType().GetProperty("CriarNovoFormulario").SetValue(formulario, true, null);
                                    }

                                    // For the periodic and eventual form, the NOVO_EMISSOR title
                                    // marks a new issuer. The title is replaced with the new-form
                                    // text and OrigemChamada becomes NOVO_EMISSOR. Any other title
                                    // gives DOC_EXISTENTE. Both branches pass the registration
                                    // number.
                                    if (formulario is FormularioInformacoesPeriodicasEventuais && tituloFormulario == LiteralTraduzida("NOVO_EMISSOR").DescricaoLiteral)
                                    {
                                        tituloFormulario = LiteralTraduzida("NOVO_FORMULARIO").DescricaoLiteral;
                                        formulario.GetType().GetProperty("NumeroSequencialRegistroNORROVIO").SetValue(formulario, numeroSequencialRegistroNORROVIO, null);
                                        formulario.GetType().GetProperty("OrigemChamada").SetValue(formulario, "NOVO_EMISSOR", null);
                                    }
                                    else if (formulario is FormularioInformacoesPeriodicasEventuais)
                                    {
                                        formulario.GetType().GetProperty("NumeroSequencialRegistroNORROVIO").SetValue(formulario, numeroSequencialRegistroNORROVIO, null);
                                        formulario.GetType().GetProperty("OrigemChamada").SetValue(formulario, "DOC_EXISTENTE", null);
                                    }

                                    // A document form opened with the NOVO_EMISSOR title also
                                    // receives the document type code and gets the new-form title.
                                    // An FSE2 form with another title receives only the
                                    // registration number, and a plain FormularioDocumento with
                                    // another title receives neither.
                                    if ((formulario is FormularioDocumento || formulario is FormularioDocumentoFSE2) && tituloFormulario == LiteralTraduzida("NOVO_EMISSOR").DescricaoLiteral)
                                    {
                                        tituloFormulario = LiteralTraduzida("NOVO_FORMULARIO").DescricaoLiteral;
                                        formulario.GetType().GetProperty("NumeroSequencialRegistroNORROVIO").SetValue(formulario, numeroSequencialRegistroNORROVIO, null);
                                        formulario.GetType().GetProperty("CodigoTipoDocumento").SetValue(formulario, codigoTipoDocumento, null);
                                    }
                                    else if (formulario is FormularioDocumentoFSE2)
                                    {
                                        formulario.GetType().GetProperty("NumeroSequencialRegistroNORROVIO").SetValue(formulario, numeroSequencialRegistroNORROVIO, null);
                                    }

                                    // For a new version, the value after the first '|' is read as
                                    // the previous document's sequential number. For example
                                    // "FormularioDocumento|1520" passes 1520 as an Int64.
                                    if (tituloFormulario == LiteralTraduzida("NOVA_VERSAO").DescricaoLiteral)
                                    {
                                        formulario.GetType().GetProperty("CriarNovaVersao").SetValue(formulario, true, null);
                                        formulario.GetType().GetProperty("NumeroSequencialDocumentoAnteriorNovaVersao").SetValue(formulario, Convert.ToInt64(array[1]), null);
                                    }


                                    // The title is applied only after the mode checks, because the
                                    // NOVO_EMISSOR branches may have replaced it.
                                    formulario.Text = tituloFormulario;
                                    // Setting MdiParent before Show makes the form open inside
                                    // this window's client area rather than as a separate
                                    // top-level window.
                                    formulario.MdiParent = this;
                                    formulario.Show();
                                    formulario.Refresh();
                                }

                            }
                        }
                    }
                }
                else
                {
                    FecharFormulario = false;
                }
            }
            catch (Exception ex)
            {
                // The exception message itself is passed to LiteralTraduzida as the literal to
                // display, along with the exception object.
                ExibirMensagens.Erro(this, LiteralTraduzida("ERRO").DescricaoLiteral,
                    LiteralTraduzida(ex.Message).DescricaoLiteral, ex);

            }
        }

        /// <summary>
        /// Closing any child opened through AbrirFormulario disables the validate button, whichever
        /// document that child held.
        /// </summary>
        private void formulario_FormClosed(object sender, FormClosedEventArgs e)
        {
            btnValidar.Enabled = false;
        }

        /// <summary>
        /// Cria o Dialogo de Abertura de Arquivo
        /// </summary>
        /// <param name="abrirFormulario"></param>
        private void CreateOpenFileDialog(bool abrirFormulario, string tituloFormulario, TreeNodeGrupoQuadroCampoSubCampo treeNodeSelecionado)
        {

            // A document that already has a delivery protocol gets only a notice, and no file
            // selection takes place.
            bool lPesquisarArquivo = (!string.IsNullOrEmpty(DocumentoSelecionado.ProtocoloEntrega));

            if (lPesquisarArquivo)
            {
                ExibirMensagens.Informacao(this, "ATENÇÃO!!", LiteralTraduzida("INFORMACAO_NAO_CARREGADA").DescricaoLiteral);
            }
            else
            {
                // The notice quotes the selected tree node's text as the file the user must pick,
                // so treeNodeSelecionado must not be null on this path.
                ExibirMensagens.Informacao(this, "ATENÇÃO!!", LiteralTraduzida("IMPORTACAO_DOCUMENTO").DescricaoLiteral
                + "\n\n" + LiteralTraduzida("SELECIONE_SEGUINTE_ARQUIVO_CORRESPONDENTE").DescricaoLiteral + "\n\n\""
                + treeNodeSelecionado.Text + "\"");

                if (abrirFormulario)
                {



                    // The options dialog gets the current document, the title, this form's stored
                    // _path and _nomeArquivo, the related group, quadro, campo, subcampo and
                    // free-text item numbers, and this window.
                    FormularioOpcoesArquivoRevisaoEspecial fmrOpcoes = new FormularioOpcoesArquivoRevisaoEspecial(DocumentoSelecionado,
                        tituloFormulario,
                        _path,
                        _nomeArquivo,
                        _numeroGrupoRelacionado,
                        _numeroQuadroRelacionado,
                        _numeroCampoRelacionado,
                        _numeroSubCampo,
                        _numeroItemTextoLivre,
                        this);

                    // Shown modally, so the method returns only after the options dialog is
                    // closed.
                    fmrOpcoes.ShowDialog();
                }
                else
                {
                    // The chosen file is handled in ofDialog_FileOk. OpenFileDialog raises FileOk
                    // only when the user confirms a file that passes the existence checks set
                    // below.
                    OpenFileDialog ofDialog = new OpenFileDialog();

                    //pasta inicial Meus documentos
                    ofDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                    //Digitei no filtro todas arquivos que esperava trabalhar
                    ofDialog.Filter = LiteralTraduzida("OFFICE_FILES").DescricaoLiteral + " (*.doc; *docx; *xls; *xlsx; *.txt)|*.doc; *docx; *xls; *xlsx; *.txt|" + LiteralTraduzida("PDF_FILES").DescricaoLiteral + " (*.pdf)|*.pdf| " + LiteralTraduzida("TEXT_FILES").DescricaoLiteral + " (*.txt)|*.txt";

                    //Seleciona o primeiro filtro
                    ofDialog.FilterIndex = 1;

                    //Exige que o arquivo e a pasta existam
                    ofDialog.CheckFileExists = true;
                    ofDialog.CheckPathExists = true;

                    ofDialog.Multiselect = false;

                    ofDialog.FileOk += new CancelEventHandler(ofDialog_FileOk);

                    ofDialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Obtem o nó pelo caminho, a partir de um nó
        /// </summary>
        /// <param name="node"></param>
        /// <param name="idTreeNode"></param>
        private TreeNodeGrupoQuadroCampoSubCampo ObtemAccordionByTreeNode(TreeNode node, string idTreeNode)
        {
            // Runs a depth-first search under node. Each child is compared on FullPath and, when
            // it differs, its subtree is searched before the next sibling. The first match wins,
            // and null means no match. Every child must be a TreeNodeGrupoQuadroCampoSubCampo, or
            // the typed foreach throws InvalidCastException.
            TreeNodeGrupoQuadroCampoSubCampo nodeAntigo = null;

            foreach (TreeNodeGrupoQuadroCampoSubCampo accordion in node.Nodes)
            {
                if (accordion.FullPath == idTreeNode)
                {
                    nodeAntigo = accordion;
                    break;
                }
                else
                {

                    nodeAntigo = ObtemAccordionByTreeNode(accordion, idTreeNode);
                    if (nodeAntigo != null)
                        break;
                }
            }
            return nodeAntigo;
        }

        /// <summary>
        /// Obtem acordion pelo treeview
        /// </summary>
        /// <param name="tvw"></param>
        /// <param name="idTreeNode"></param>
        private TreeNodeGrupoQuadroCampoSubCampo ObtemAccordionByTreeView(TreeView tvw, string idTreeNode)
        {
            // Runs the same search from the root nodes of tvw. FullPath joins node texts with the
            // view's PathSeparator, so idTreeNode must be built the same way, for example
            // "Grupo\Quadro" with the default backslash.
            TreeNodeGrupoQuadroCampoSubCampo node = null;

            foreach (TreeNodeGrupoQuadroCampoSubCampo accordion in tvw.Nodes)
            {
                if (accordion.FullPath == idTreeNode)
                {
                    node = accordion;
                    break;
                }
                else
                {
                    node = ObtemAccordionByTreeNode(accordion, idTreeNode);
                    if (node != null)
                        break;
                }
            }
            return node;
        }

        /// <summary>
        /// Obtem o nó pelo caminho, a partir do menu ou de um nó
        /// </summary>
        /// <param name="objectTreeNode"></param>
        /// <param name="idTreeNode"></param>
        private TreeNodeGrupoQuadroCampoSubCampo ObtemTreeNode(object objectTreeNode, string idTreeNode)
        {
            // With a null objectTreeNode, the search starts at tvwMenu's roots. Otherwise
            // objectTreeNode must be a TreeNodeGrupoQuadroCampoSubCampo, and only its descendants
            // are compared, not the node itself.
            TreeNodeGrupoQuadroCampoSubCampo node = null;

            if (objectTreeNode == null)
            {
                foreach (TreeNodeGrupoQuadroCampoSubCampo treeNode in tvwMenu.Nodes)
                {
                    if (treeNode.FullPath == idTreeNode)
                    {
                        node = treeNode;
                        break;
                    }
                    else
                    {
                        node = ObtemTreeNode(treeNode, idTreeNode);
                        if (node != null)
                            break;
                    }
                }
            }
            else
            {
                TreeNodeGrupoQuadroCampoSubCampo tnTreeNode = (TreeNodeGrupoQuadroCampoSubCampo)objectTreeNode;
                foreach (TreeNodeGrupoQuadroCampoSubCampo treeNode in tnTreeNode.Nodes)
                {
                    if (treeNode.FullPath == idTreeNode)
                    {
                        node = treeNode;
                        break;
                    }
                    else
                    {
                        node = ObtemTreeNode(treeNode, idTreeNode);
                        if (node != null)
                            break;
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Obtem qta documento db
        /// </summary>
        private int NroDocumentosDB()
        {
            // Returns the value of NumeroDocumentosDB unchanged.
            return NumeroDocumentosDB();
        }

        /// <summary>
        /// Carrega os valores do Formulario Inicial
        /// </summary>
        private void CarregaFormInicial()
        {
            // The start page opens only while abrirTelaInicial is set. ExibirTelaManutencaoEntrega
            // is a static member reached through the type, so it is set to false before the new
            // instance is shown.
            if (abrirTelaInicial)
            {
                Form formulario = new FormularioWeb();
                FormularioWeb.ExibirTelaManutencaoEntrega = false;

                formulario.Text = LiteralTraduzida("FORM_INICIAL").DescricaoLiteral;
                formulario.MdiParent = this;
                formulario.WindowState = FormWindowState.Maximized;
                formulario.Show();
            }

        }

        private void CarregaFormEnvioArquivo()
        {
            Form formulario = null;
            bool mostrarForm = true;

            // With a network available, the upload page gets conexao true and the UrlEnviarArquivo
            // setting. AppSettings returns null for a missing key, so ToString would throw if that
            // key is absent from the configuration.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                formulario = new FormularioWebEnvioArquivo();
                FormularioWebEnvioArquivo.conexao = true;
                FormularioWebEnvioArquivo.url = ConfigurationManager.AppSettings["UrlEnviarArquivo"].ToString();
                // An open child named FormularioWebEnvioArquivo stops a second copy. Unlike
                // AbrirFormulario, the existing child is not activated.
                foreach (Form form in MdiChildren)
                {
                    if (form.Name == "FormularioWebEnvioArquivo")
                    {
                        mostrarForm = false;
                    }
                }

                if (mostrarForm)

                    formulario.MdiParent = this;
            }
            else
            {
                // Offline, conexao is false, no URL is assigned, and the duplicate check is
                // skipped.
                formulario = new FormularioWebEnvioArquivo();
                FormularioWebEnvioArquivo.conexao = false;
                formulario.MdiParent = this;
            }

            // mostrarForm stays true on the offline path, so that path always reaches Show.
            // Online, the form is shown only when no copy was found.
            if (mostrarForm)
            {
                FormularioWebEnvioArquivo.ExibirTelaManutencaoEntrega = true;

                formulario.MinimizeBox = false;
                formulario.MaximizeBox = false;
                formulario.ControlBox = false;

                formulario.Text = LiteralTraduzida("FORM_ENVIARARQUIVO").DescricaoLiteral;
                formulario.MdiParent = this;
                formulario.WindowState = FormWindowState.Maximized;
                formulario.Show();
            }
        }

        private void CarregaFormRelatorio(long _numeroSequencialDocumento)
        {
            // The report selection window is reused while it is not disposed and is bound to the
            // same document. Otherwise a new SelecaoRelatorio is built for the given number.
            if (frmSelecaoRelatorio == null || frmSelecaoRelatorio.IsDisposed)
            { frmSelecaoRelatorio = new SelecaoRelatorio(_numeroSequencialDocumento); }
            else
            {
                if (frmSelecaoRelatorio.NumeroSequencialDocumento != _numeroSequencialDocumento)
                {
                    frmSelecaoRelatorio = new SelecaoRelatorio(_numeroSequencialDocumento);
                }
            }


            // Reused or new, the window is re-parented, maximized and shown each time, which also
            // brings a reused one back into view.
            frmSelecaoRelatorio.MinimizeBox = false;
            frmSelecaoRelatorio.MaximizeBox = false;
            frmSelecaoRelatorio.ControlBox = false;
            frmSelecaoRelatorio.MdiParent = this;
            frmSelecaoRelatorio.WindowState = FormWindowState.Maximized;
            frmSelecaoRelatorio.Show();
            // Collecting, waiting for pending finalizers and collecting again also reclaims
            // objects whose finalizers ran during the wait.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        private void CarregaFormExcelTxt(long _numeroSequencialDocumento)
        {
            // Uses the same reuse rule as the report window. For example, opening document 42
            // while the window holds 41 builds a new SelecaoExportacaoExcelTxt, and opening 42
            // again reuses it.
            if (frmSelecaoExcelTxt == null || frmSelecaoExcelTxt.IsDisposed)
            { frmSelecaoExcelTxt = new SelecaoExportacaoExcelTxt(_numeroSequencialDocumento); }
            else
            {
                if (frmSelecaoExcelTxt.NumeroSequencialDocumento != _numeroSequencialDocumento)
                {
                    frmSelecaoExcelTxt = new SelecaoExportacaoExcelTxt(_numeroSequencialDocumento);
                }
            }

            frmSelecaoExcelTxt.MinimizeBox = false;
            frmSelecaoExcelTxt.MaximizeBox = false;
            frmSelecaoExcelTxt.ControlBox = false;
            frmSelecaoExcelTxt.MdiParent = this;
            frmSelecaoExcelTxt.WindowState = FormWindowState.Maximized;
            frmSelecaoExcelTxt.Show();

        }


        private void CarregaFormManutencaoEntrega()
        {
            Form formulario;

            // The dialog is built and bound to DocumentoSelecionado before the protocol check, so
            // for a delivered document it is created but never shown.
            formulario = new FormularioManutencaoDadosEntrega();
            formulario.Text = LiteralTraduzida("FORM_MANUTENCAOENTREGA").DescricaoLiteral;
            formulario.WindowState = FormWindowState.Normal;
            (formulario as FormularioManutencaoDadosEntrega).DocumentoRelacionado = DocumentoSelecionado;

            String numeroProtocoloEntrega = DocumentoSelecionado.ProtocoloEntrega;




            // A non-empty delivery protocol means the document counts as delivered, and only a
            // notice appears.
            if (!string.IsNullOrEmpty(numeroProtocoloEntrega))
                ExibirMensagens.Informacao(this, "", LiteralTraduzida("FORMULARIO_ENTREGUE").DescricaoLiteral);

            else
            {

                int tipoDocumento = DocumentoSelecionado.CodigoTipoDocumento;

                // Type code 1 enables only gbFormularioCadastral. Any other code, including 0,
                // enables only gbFormularioReferencia.
                if (tipoDocumento == 1)
                {
                    (formulario as FormularioManutencaoDadosEntrega).gbFormularioCadastral.Enabled = true;
                    (formulario as FormularioManutencaoDadosEntrega).gbFormularioReferencia.Enabled = false;
                }
                else
                {
                    (formulario as FormularioManutencaoDadosEntrega).gbFormularioReferencia.Enabled = true;
                    (formulario as FormularioManutencaoDadosEntrega).gbFormularioCadastral.Enabled = false;
                }

                

                // Only an OK result reloads the tree, keyed by the dialog's
                // _numeroSequencialRegistroNORROVIO. Cancel leaves the tree as it was.
                if (formulario.ShowDialog(this) == DialogResult.OK)
                {
                    this.LoadTreeView((formulario as FormularioManutencaoDadosEntrega)._numeroSequencialRegistroNORROVIO);
                }
            }
        }

        /// <summary>
        /// Carrega icones do sistemas
        /// </summary>
        private ImageList GetIcones()
        {

            // A missing Icones folder makes Directory.GetFiles throw, so no list is returned in
            // that case.
            ImageList imLista = new ImageList();
            FileInfo fiArq = null;

            // The program folder is the folder of the executable. Each file under
            // Imagens\Icones becomes an image keyed by its upper-cased name without extension, so
            // "Doc.png" becomes "DOC".
            string[] astrIconeArquivo = Directory.GetFiles(Directory.GetParent(System.Windows.Forms.Application.ExecutablePath).FullName + @"\Imagens\Icones");

            // Keys come from cutting the extension's length off the name, for example "Save.ico"
            // with ".ico" of length 4 leaves "Save", stored as "SAVE". Files differing only by
            // extension, such as Save.ico and Save.png, map to the same key.
            for (int i = 0; i < astrIconeArquivo.Length; i++)
            {
                fiArq = new FileInfo(astrIconeArquivo[i]);

                string extensao = fiArq.Extension;
                int tamanhoExtensao = extensao.Length;

                string nomeArquivo = fiArq.Name.Substring(0, fiArq.Name.Length - tamanhoExtensao).ToUpper();
                // Thumbs.db and vssver.scc are skipped by a case-insensitive name check. Any other
                // file that is not an image makes Image.FromFile throw OutOfMemoryException.
                if (fiArq.Name.ToUpper() != "THUMBS.DB" && fiArq.Name.ToUpper() != "VSSVER.SCC")
                {
                    imLista.Images.Add(nomeArquivo, Image.FromFile(fiArq.FullName));
                }
            }

            // Every image in the list is drawn at 18 by 18 pixels, whatever the size of its source
            // file.
            imLista.ImageSize = new System.Drawing.Size(18, 18);

            return imLista;
        }

        /// <summary>
        /// Habilita ou Desabilita os controles na barra de status
        /// </summary>
        /// <param name="habilitar"></param>
        internal void HabilitarDesabilitarControlesStatusStrip(bool habilitar)
        {
            // Visibility and enabled state always change together, so one flag toggles both.
            toolStripProgressBar.Visible = habilitar;
            toolStripProgressBar.Enabled = habilitar;
        }

        /// <summary>
        /// Metodo que Chama a tela de Aguarde
        /// </summary>
        private void AguardeDoSplash()
        {
            // ShowDialog blocks the caller until the splash window is closed.
            splash_carregando splash = new splash_carregando();
            splash.ShowDialog();
        }

        /// <summary>
        /// Metodo que chama fecha a tela de aguarde
        /// </summary>
        private void AguardeDoSplash2()
        {
            // As in AguardeDoSplash, the modal call blocks until the splash window is closed, and
            // Close runs only after it returns.
            splash_carregando splash = new splash_carregando();
            splash.ShowDialog();
            splash.Close();
        }

        /// <summary>
        /// Metodo para exportar FormularioITR
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        private void ExportarFormularioITR(long numeroSequencialDocumento, string caminhoTemporarios, bool arquivo_cadastral_valido, bool arquivo_itr_valido, DirectoryInfo diretorio, string nomeSugeridoArquivo)
        {
            DocumentoGerenciador documentoGerenciador = null;

            #region Exportando Documento.

            documentoGerenciador = new DocumentoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento, this);
            GerenciadorBase ger_base;

            DocumentoGerenciador _documentoGerenciador = new DocumentoGerenciador(this);
            string caminho_1 = "";
            #endregion
            #region Exportando Documento.

            // Each section below follows one pattern: a manager built for DocumentoSelecionado's
            // sequential number is cast to GerenciadorBase, and ExportarXml writes its data into
            // caminhoTemporarios.
            DocumentoGerenciador docGerenciador = new DocumentoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento, this);
            ger_base = (GerenciadorBase)docGerenciador;
            ger_base.ExportarXml(caminhoTemporarios);

            #endregion

            #region Exportando Periodo.

            PeriodoDemonstracaoFinanceiraGerenciador periodoDemonstracaoFinanceiraGerenciador = new PeriodoDemonstracaoFinanceiraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            ger_base = (GerenciadorBase)periodoDemonstracaoFinanceiraGerenciador;
            ger_base.ExportarXml(caminhoTemporarios);

            #endregion

            #region Exportando  FormularioDemonstracaoFinanceira.

            FormularioDemonstracaoFinanceiraGerenciador formularioDemonstracaoFinanceiraGerenciador = new FormularioDemonstracaoFinanceiraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            ger_base = (GerenciadorBase)formularioDemonstracaoFinanceiraGerenciador;
            ger_base.ExportarXml(caminhoTemporarios);

            #endregion

            #region Exportando  ComposicaoCapitalSocialDemonstracaoFinanceira.

            ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador composicaoCapitalSocialDemonstracaoFinanceiraGerenciador = new ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            ger_base = (GerenciadorBase)composicaoCapitalSocialDemonstracaoFinanceiraGerenciador;
            ger_base.ExportarXml(caminhoTemporarios);

            #endregion

            #region Exportando PagamentoProventoDinheiroDemonstracaoFinanceira.

            PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador = new PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            ger_base = (GerenciadorBase)pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador;
            ger_base.ExportarXml(caminhoTemporarios);

            #endregion

            #region Exportando InfoFinaDFinGerenciador.

            // This manager is the only one here whose constructor takes an extra true argument
            // besides the document number.
            InfoFinaDFinGerenciador infoFinaDFinGerenciador = new InfoFinaDFinGerenciador(DocumentoSelecionado.NumeroSequencialDocumento, true);
            ger_base = (GerenciadorBase)infoFinaDFinGerenciador;
            ger_base.ExportarXml(caminhoTemporarios);

            #endregion

            #region Exportando ResumoInformacaoFinanceiraDemonstracaoFinanceira.

            ResumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador resumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            ger_base = (GerenciadorBase)resumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador;
            ger_base.ExportarXml(caminhoTemporarios);

            #endregion

            #region Exportando JustificativaFaltaInformacao.

            JustificativaFaltaInformacaoGerenciador justificativaFaltaInformacaoGerenciador = new JustificativaFaltaInformacaoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            ger_base = (GerenciadorBase)justificativaFaltaInformacaoGerenciador;
            ger_base.ExportarXml(caminhoTemporarios);

            #endregion

            #region Exportando Anexo.

            // Attachments go through Exportar_Anexos with the arquivo_itr_valido flag before the
            // text attachment XML is written.
            Exportar_Anexos(arquivo_itr_valido, caminhoTemporarios);

            //Gerenciador de Anexo

            AnexoTextoGerenciador anexoTextoGerenciador = new AnexoTextoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            ger_base = (GerenciadorBase)anexoTextoGerenciador;
            ger_base.ExportarXml(caminhoTemporarios);

            #endregion

            #region Exportando Responsavel.

            // The responsible-contact section is the last one written, so every section's XML is
            // in the folder before compression starts.
            ResponsavelEsclarecimentoDuvidasGerenciador responsavelEsclarecimentoDuvidasGerenciador = new ResponsavelEsclarecimentoDuvidasGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            ger_base = (GerenciadorBase)responsavelEsclarecimentoDuvidasGerenciador;
            ger_base.ExportarXml(caminhoTemporarios);

            #endregion

            #region Compactando XMLs.

            // The archive path is the suggested name inside the temporary folder. For example,
            // folder C:\Temp\Exp and name pacote.zip give C:\Temp\Exp\pacote.zip, which goes to
            // Compactador.Compactar together with the folder.
            caminho_1 = Path.Combine(caminhoTemporarios, nomeSugeridoArquivo);
            Compactador.Compactar(caminho_1, caminhoTemporarios, true, "xml");

            // After compression, every file matching *.xml in the folder is deleted, including any
            // that were there before this export. Other files stay.
            foreach (string nomeArquivo in Directory.GetFiles(caminhoTemporarios, "*.xml"))
            {
                File.Delete(nomeArquivo);
            }

            #endregion
        }
        #endregion
        #endregion
    }
}
