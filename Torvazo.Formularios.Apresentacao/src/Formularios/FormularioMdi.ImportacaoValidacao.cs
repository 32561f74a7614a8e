/*
 * Reacts to selections in the MDI window's tree menu and runs its import, validation and export
 * commands. A node selection copies the node's document identifiers into DocumentoSelecionado,
 * reloads the full document when the node has a sequence number, and publishes it through
 * FormularioMetroBase.DocumentoSelecionadoBase. It then enables the menu and toolbar items,
 * rebuilds the window title, and notifies listeners and the form in the active tab. Import sends
 * XML files to a single-board import, which copies the file to a temp folder and calls a manager
 * type loaded by reflection, and sends other files to a whole-document import. Validation closes
 * the report and export selection windows, stops if other child forms are open, and then opens the
 * matching error-checking form; the export overloads find the selected node and pass it to the
 * two-argument ExportarDocumento.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using System.Linq;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    using System.Reflection;

    using Torvazo.Formularios.Apresentacao.Interface;
    using Torvazo.Formularios.Apresentacao.Relatorios;
    using Torvazo.Formularios.Excecoes;

    public partial class FormularioMdi : FormularioMetroBase
    {
        private void tvwMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {

            // A null sender gives null here and skips the handler; a sender that is not a TreeView
            // throws on the cast.
            TreeView tvwMenu = (TreeView)sender;
            if (tvwMenu != null)
            {
                if (TestarConexao())
                {
                    // Every node in this tree must be a TreeNodeGrupoQuadroCampoSubCampo, or this
                    // cast throws InvalidCastException.
                    var treeNodeSelecionado = (TreeNodeGrupoQuadroCampoSubCampo)e.Node;

                    // These writes go into the existing DocumentoSelecionado instance, so its
                    // CompanhiaAberta and VersaoLiteral must already be non-null.
                    DocumentoSelecionado.NumeroSequencialDocumento = treeNodeSelecionado.NumeroSequencialDocumento;
                    DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio = treeNodeSelecionado.NumeroSequencialRegistroNorrovio;
                    DocumentoSelecionado.NumeroVersaoDocumento = treeNodeSelecionado.NumeroVersaoDocumento;
                    DocumentoSelecionado.VersaoLiteral.NumeroVersaoLiteral = treeNodeSelecionado.NumeroVersaoLiteral;
                    DocumentoSelecionado.NumeroVersaoGrupoQuadroCampo = treeNodeSelecionado.NumeroVersaoGrupoQuadroCampo;
                    DocumentoSelecionado.CodigoTipoDocumento = treeNodeSelecionado.CodigoTipoDocumento;
                    DocumentoSelecionado.DataReferenciaDocumento = treeNodeSelecionado.DataReferenciaDocumento;


                    ValorMobiliarioSecuritizadoraSelecionado = treeNodeSelecionado.ValorMobiliarioSecuritizadora;
                    EmissaoValorMobiliarioSelecionado = treeNodeSelecionado.EmissaoValorMobiliario;
                    SerieEmissaoValorMobiliarioSelecionado = treeNodeSelecionado.SerieEmissaoValorMobiliario;

                    // ImageKey sets the node kind. "DATA" marks a reference-date node and
                    // "IC_TIPO_DOCUMENTO" marks a document-type node; any other key clears both
                    // flags, so at most one flag is ever true.
                    if (treeNodeSelecionado.ImageKey == "DATA")
                    {
                        _dataRefenciaSelecionada = true;
                        _tipoDocumentoSelecionado = false;
                    }
                    else if (treeNodeSelecionado.ImageKey == "IC_TIPO_DOCUMENTO")
                    {
                        _dataRefenciaSelecionada = false;
                        _tipoDocumentoSelecionado = true;
                    }
                    else
                    {
                        _dataRefenciaSelecionada = false;
                        _tipoDocumentoSelecionado = false;
                    }


                    // A sequence number of zero means the node is a grouping level with no stored
                    // document, so the reload is skipped and the copied identifiers are kept.
                    if (treeNodeSelecionado.NumeroSequencialDocumento != 0)
                    {
                        DocumentoSelecionado = new DocumentoGerenciador(treeNodeSelecionado.NumeroSequencialDocumento, this).RetornarDocumento();
                        if (treeNodeSelecionado.CodigoTipoDocumento == TipoDocumentos.DadosCadastraisIPE.GetHashCode())
                        {
                            DocumentoSelecionado.CodigoCategoria = treeNodeSelecionado.Arvore.Documento.CodigoCategoria;
                            DocumentoSelecionado.CodigoClassificacao = treeNodeSelecionado.Arvore.Documento.CodigoClassificacao;
                            DocumentoSelecionado.CodigoTipo = treeNodeSelecionado.Arvore.Documento.CodigoTipo;
                            DocumentoSelecionado.CodigoEspecie = treeNodeSelecionado.Arvore.Documento.CodigoEspecie;

                            DocumentoSelecionado.Ano = treeNodeSelecionado.Arvore.Documento.Ano;
                            DocumentoSelecionado.TipoFormatoData = treeNodeSelecionado.Arvore.Documento.TipoFormatoData;
                            treeNodeSelecionado.DenominacaoComercial = DocumentoSelecionado.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta;
                            DocumentoSelecionado.CompanhiaAberta.TemIPE = true;
                            // Only the first character of the association status is kept; an empty
                            // status string makes Substring throw.
                            _StatusAssociacaoAtual = treeNodeSelecionado.Arvore.Documento.StatusInformacoesAssociacao.Substring(0, 1);
                            
                            // The IPE node is kept in treeNodeIPE so other code can reach it after
                            // the selection changes.
                            treeNodeIPE = treeNodeSelecionado;

                        }
                    }
                    // Stores the selection in the static base property so that every form built on
                    // FormularioMetroBase sees the same document.
                    FormularioMetroBase.DocumentoSelecionadoBase = DocumentoSelecionado;

                    // The menu items need a selected node, a non-null document and a positive
                    // sequence number. For example, a date node with sequence 0 disables all of
                    // them.
                    mnuValidar.Enabled = tvwMenu.SelectedNode != null && DocumentoSelecionado != null && DocumentoSelecionado.NumeroSequencialDocumento > 0;
                    mnuExportar.Enabled = tvwMenu.SelectedNode != null && DocumentoSelecionado != null && DocumentoSelecionado.NumeroSequencialDocumento > 0;
                    mnuRelatorio.Enabled = tvwMenu.SelectedNode != null && DocumentoSelecionado != null && DocumentoSelecionado.NumeroSequencialDocumento > 0;
                    // Justification of missing documents is offered only for the
                    // FormularioCadastral, DFP, ITR and FormularioReferencia document types.
                    mnuJustificativa.Enabled = tvwMenu.SelectedNode != null && DocumentoSelecionado != null && DocumentoSelecionado.NumeroSequencialDocumento > 0 && (DocumentoSelecionado.CodigoTipoDocumento == TipoDocumento.FormularioCadastral.GetHashCode() || DocumentoSelecionado.CodigoTipoDocumento == TipoDocumento.DFP.GetHashCode() || DocumentoSelecionado.CodigoTipoDocumento == TipoDocumento.ITR.GetHashCode() || DocumentoSelecionado.CodigoTipoDocumento == TipoDocumento.FormularioReferencia.GetHashCode());
                    mnuExcluir.Enabled = tvwMenu.SelectedNode != null && DocumentoSelecionado != null && DocumentoSelecionado.NumeroSequencialDocumento > 0;
                    mnuManutencao.Enabled = tvwMenu.SelectedNode != null && DocumentoSelecionado != null && DocumentoSelecionado.NumeroSequencialDocumento > 0;
                    // The toolbar buttons follow the menu rules above, but only the Excel/Txt
                    // export button is limited to ITR and DFP.
                    btnJustificativaFaltaDocumento.Enabled = DocumentoSelecionado.NumeroSequencialDocumento > 0 && (DocumentoSelecionado.CodigoTipoDocumento == TipoDocumento.FormularioCadastral.GetHashCode() || DocumentoSelecionado.CodigoTipoDocumento == TipoDocumento.DFP.GetHashCode() || DocumentoSelecionado.CodigoTipoDocumento == TipoDocumento.ITR.GetHashCode() || DocumentoSelecionado.CodigoTipoDocumento == TipoDocumento.FormularioReferencia.GetHashCode());
                    btnExportarExcelTxt.Enabled = DocumentoSelecionado.NumeroSequencialDocumento > 0 && (DocumentoSelecionado.CodigoTipoDocumento == TipoDocumento.ITR.GetHashCode() || DocumentoSelecionado.CodigoTipoDocumento == TipoDocumento.DFP.GetHashCode());

                    btnValidar.Enabled = DocumentoSelecionado.NumeroSequencialDocumento > 0;
                    btnExportar.Enabled = DocumentoSelecionado.NumeroSequencialDocumento > 0;
                    btnRelatorio.Enabled = DocumentoSelecionado.NumeroSequencialDocumento > 0;
                    btnExcluirDocumento.Enabled = DocumentoSelecionado.NumeroSequencialDocumento > 0;
                    btnManutencaoEntrega.Enabled = DocumentoSelecionado.NumeroSequencialDocumento > 0;
                    // mudando o titulo do form
                    if (string.IsNullOrEmpty(treeNodeSelecionado.DenominacaoComercial))
                    {
                        // A node without a trade name resets the title to the bare application
                        // name.
                        Text = "EmpresasNet";
                    }
                    else
                    {
                        // Version 0 marks a node with no versioned document, so the title shows
                        // only the application name and the trade name.
                        if (treeNodeSelecionado.NumeroVersaoDocumento == 0)
                            Text = "EmpresasNet" + " - " + treeNodeSelecionado.DenominacaoComercial;
                        else
                        {
                            string tipoDocumento = string.Empty;
                            string dataReferencia = string.Empty;

                            // The version text is read from the reloaded document, not from the
                            // node.
                            var versaoDocumento = "Versão " + DocumentoSelecionado.NumeroVersaoDocumento;

                            // Builds a text such as "[ categoria / tipo  /especie ]" from the
                            // descriptions that are not blank. Trim is called on each one, so all
                            // three must be non-null. If the category is blank and the type is
                            // "B", textoCategoria starts as null and the result is " / B ]".
                            if (DocumentoSelecionado.CompanhiaAberta.TemIPE)
                            {
                                string textoCategoria = null;
                                if (!string.IsNullOrEmpty(treeNodeSelecionado.Arvore.Documento.DescricaoCategoria.Trim()))
                                    textoCategoria = "[ " + treeNodeSelecionado.Arvore.Documento.DescricaoCategoria;
                                if (!string.IsNullOrEmpty(treeNodeSelecionado.Arvore.Documento.DescricaoTipo.Trim()))
                                    textoCategoria = textoCategoria + " / " + treeNodeSelecionado.Arvore.Documento.DescricaoTipo;
                                if (!string.IsNullOrEmpty(treeNodeSelecionado.Arvore.Documento.DescricaoEspecie.Trim()))
                                    textoCategoria = textoCategoria + "  /" + treeNodeSelecionado.Arvore.Documento.DescricaoEspecie;

                                textoCategoria += " ]";
                                btnRelatorio.Enabled = false;
                                tipoDocumento = "IPE";
                                // TipoFormatoData is a string. "0" gives month/year, "1" gives
                                // FormatarDataDDMMAAAA, and any other value gives day/month/year
                                // with hours and minutes.
                                if (DocumentoSelecionado.TipoFormatoData == 0.ToString())
                                    dataReferencia = DocumentoSelecionado.DataReferenciaDocumento.ToString("MM/yyyy");
                                else if (DocumentoSelecionado.TipoFormatoData == 1.ToString())
                                    dataReferencia = DocumentoSelecionado.DataReferenciaDocumento.FormatarDataDDMMAAAA();
                                else
                                    dataReferencia = DocumentoSelecionado.DataReferenciaDocumento.ToString("dd/MM/yyyy HH:mm");

                                Text = tipoDocumento + " - " + treeNodeSelecionado.DenominacaoComercial + " - " + dataReferencia + " - " + textoCategoria;
                            }
                            else
                            {
                                // An FCA document is shown as "FC" with only the reference year.
                                if (DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.FCA)
                                {
                                    tipoDocumento = "FC";
                                    dataReferencia = DocumentoSelecionado.DataReferenciaDocumento.Year.ToString(); ;

                                }
                                else if (DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.FRE || DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.NovoFRE)
                                {
                                    tipoDocumento = "FR";
                                    // ListarDatas must run before either Retornar call, because
                                    // those calls read the loaded dates. If the current fiscal
                                    // year starts and ends in the same year, one year is shown;
                                    // otherwise the text is "start/end", so start year Y1 and end
                                    // year Y2 give "Y1/Y2".
                                    var datasExerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(DocumentoSelecionado.NumeroSequencialDocumento));
                                    datasExerciciosSociaisGerenciador.ListarDatas();
                                    if (datasExerciciosSociaisGerenciador.RetornarDataInicioExSoEmCurso().Year == datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso().Year)
                                    {
                                        dataReferencia = datasExerciciosSociaisGerenciador.RetornarDataInicioExSoEmCurso().Year.ToString();
                                    }
                                    else
                                    {
                                        dataReferencia =
                                            datasExerciciosSociaisGerenciador.RetornarDataInicioExSoEmCurso().Year
                                                + "/"
                                                + datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso().Year;
                                    }
                                }
                                else if (DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.ITR)
                                {
                                    tipoDocumento = "ITR";
                                    dataReferencia = DocumentoSelecionado.DataReferenciaDocumento.FormatarDataDDMMAAAA();
                                }
                                else if (DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.DFP)
                                {
                                    tipoDocumento = "DFP";
                                    dataReferencia = DocumentoSelecionado.DataReferenciaDocumento.FormatarDataDDMMAAAA();
                                }
                                else if (DocumentoSelecionado.CodigoTipoDocumento == TipoDocumentos.Secutirizadora.GetHashCode()) // SEC
                                {
                                    tipoDocumento = "SEC";
                                    dataReferencia = DocumentoSelecionado.DataReferenciaDocumento.FormatarDataDDMMAAAA();
                                }

                                // A document type that matches no branch leaves tipoDocumento and
                                // dataReferencia empty, so the title has empty segments between
                                // the dashes.
                                Text = "EmpresasNet" + " - " + tipoDocumento + " - " +
                                       treeNodeSelecionado.DenominacaoComercial + " - " + dataReferencia + " - " + versaoDocumento;

                                // Repaints the window so the new title shows at once; only the
                                // non-IPE branch calls it.
                                Refresh();
                            }
                        }
                    }

                    // Notifica o formulario que um TreeNode foi selecionado
                    if (OnItemMenuItemSelected != null) OnItemMenuItemSelected(sender, e);

                    // Atualiza o documento selecionado no formulario ativo
                    if (tabControl.SelectedTab != null && tabControl.SelectedTab.Tag is Form
                        && (tabControl.SelectedTab.Tag as Form).Name != NOME_FORMULARIO_INICIAL)
                        ((FormularioBase)(tabControl.SelectedTab.Tag as Form)).AtualizarDocumentoSelecionado(Text);
                }
                else
                {
                    // When the connection test fails, the menus, title and selection are left as
                    // they were and only the close flag is raised.
                    FecharFormulario = true;
                }
            }
        }

        /// <summary>
        /// Clears the form in the selected tab through IFormulario. A missing tab, a Tag that is
        /// not an IFormulario, or an error inside Limpar all end in the translated error dialog,
        /// which uses the exception message as the literal key.
        /// </summary>
        private void btnLimpar_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                try
                {
                    var formulario = (IFormulario)tabControl.SelectedTab.Tag;
                    formulario.Limpar();
                }
                catch (Exception ex)
                {
                    ExibirMensagens.Erro(this, LiteralTraduzida("ERRO").DescricaoLiteral,
                         LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                }
            }
        }

        /// <summary>
        /// The menu entry calls the toolbar handler so that both go through the same deletion code.
        /// </summary>
        private void Excluir_Click(object sender, EventArgs e)
        {
            btnExcluirDocumento_Click(sender, e);
        }

        private void btnImportar_Click(object sender, EventArgs e)
        {
            var selecionaArquivo = new OpenFileDialog { Multiselect = false };
            var pastaInicial = Environment.SpecialFolder.Personal;
            selecionaArquivo.InitialDirectory = pastaInicial.ToString();
            // The filter shows a single translated entry that covers zip, the document extensions,
            // their counterpart extensions and xml.
            selecionaArquivo.Filter = LiteralTraduzida("ARQUIVOS_ZIP").DescricaoLiteral + "(*.zip)|*.zip;*.fca;*.fre;*.itr;*.dfp;*.bca;*.bre;*.btr;*.bfp;*.sec;*.bec;*.ipe;*.bpe;*.xml";
            selecionaArquivo.Title = LiteralTraduzida("SELECIONE_ARQUIVO_IMPORTAR").DescricaoLiteral;
            // Exeucuta o dialogo para selecionar o arquivo
            if (selecionaArquivo.ShowDialog() == DialogResult.OK)
            {
                // The flag is set before either import path starts.
                controleImportarIpe = true;
                // The check is case-sensitive and looks for ".xml" anywhere in the path; any path
                // containing it goes to the board import, and every other file goes to
                // ImportarDocumento.
                if (selecionaArquivo.FileName.Contains(".xml"))
                    ImportarQuadro(selecionaArquivo);
                else
                    ImportarDocumento(selecionaArquivo.FileName);
            }
        }

        /// <summary>
        /// Each check below either shows a message or returns silently before the file is touched.
        /// Any exception in the try block, including a failed reflection lookup, ends in the single
        /// generic failure message.
        /// </summary>
        private void ImportarQuadro(OpenFileDialog selecionaArquivo)
        {
            try
            {
                var tamanhoTela = false;
                var treeView = GetTreeViewAccordionMenu(_codigoNORROVIOSelected);

                if (treeView != null)
                {
                    // An import with more than one MDI child open is stopped; the progress bar is
                    // stepped and the status strip controls are reset before the warning.
                    if (MdiChildren.GetLength(0) > 1)
                    {
                        toolStripProgressBar.PerformStep();
                        HabilitarDesabilitarControlesStatusStrip(false);
                        ExibirMensagens.Exclamacao(this, LiteralTraduzida("AVISO").DescricaoLiteral, "Antes iniciar a importação do quadro feche os formulários.");
                        return;
                    }

                    var treeNodeSelecionado = (TreeNodeGrupoQuadroCampoSubCampo)treeView.SelectedNode;
                    // A board node is required, meaning a selected node with an Arvore and a
                    // non-blank FormularioAbrir.
                    if (!(treeNodeSelecionado != null && treeNodeSelecionado.Arvore != null) || string.IsNullOrEmpty(treeNodeSelecionado.FormularioAbrir.Trim()))
                    {
                        ExibirMensagens.Informacao(this, "Importação do Quadro",
                            "Selecione o quadro do documento para realizar a importação corretamente.");
                        return;
                    }

                    // A set ProtocoloEntrega marks the document as delivered, and delivered
                    // documents cannot take a board import.
                    if (DocumentoSelecionado.ProtocoloEntrega != null)
                    {
                        ExibirMensagens.Informacao(this, "Importação do Quadro", "Documento já foi entregue não é possível realizar a importação do quadro.");
                        return;
                    }

                    // For DFP and ITR only three managers are allowed. InfoFinaDFinGerenciador
                    // sets tamanhoTela, which selects the two-argument constructor and
                    // ImportarXmlQuadroITRDFP; the capital composition and cash proceeds managers
                    // take the normal path; any other manager returns silently.
                    if (DocumentoSelecionado.CodigoTipoDocumento == TipoDocumentos.DFP.GetHashCode() || DocumentoSelecionado.CodigoTipoDocumento == TipoDocumentos.ITR.GetHashCode())
                    {
                        if (Funcoes.DeParaFormGerenciador(treeNodeSelecionado.FormularioAbrir) == "InfoFinaDFinGerenciador")
                        {
                            tamanhoTela = true;
                        }
                        else if (Funcoes.DeParaFormGerenciador(treeNodeSelecionado.FormularioAbrir) != "ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador" && Funcoes.DeParaFormGerenciador(treeNodeSelecionado.FormularioAbrir) != "PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador")
                        {
                            return;
                        }
                    }

                    // An empty mapping means there is no manager for this board, so the method
                    // returns without a message.
                    if (Funcoes.DeParaFormGerenciador(treeNodeSelecionado.FormularioAbrir) == string.Empty)
                        return;


                    using (var justificativaFaltaInformacaoGerenciador = new JustificativaFaltaInformacaoGerenciador())
                    {
                        // An import is blocked when a missing-information justification already
                        // exists for this document, version and board code.
                        if (justificativaFaltaInformacaoGerenciador.Selecionar(new JustificativaFaltaInformacao(
                                                                                                   treeNodeSelecionado.NumeroSequencialDocumento,
                                                                                                   treeNodeSelecionado.CodigoTipoDocumento,
                                                                                                   treeNodeSelecionado.NumeroVersaoGrupoQuadroCampo,
                                                                                                   treeNodeSelecionado.Arvore.GrupoQuadroCampo.CodigoGrupoQuadroCampo,
                                                                                                   2,
                                                                                                   string.Empty)) != null)
                        {
                            ExibirMensagens.Exclamacao(this, "Atenção", LiteralTraduzida("EXISTE_JUSTIFICATIVA_CADASTRADO").DescricaoLiteral.Trim());
                            return;
                        }
                    }

                    // Everything below runs only after the user confirms that existing data will
                    // be overwritten.
                    if (
                        ExibirMensagens.PerguntaSimNao(this, "Atenção",
                            "Deseja importar o quadro, as informações existentes serão substituidas?", false) == DialogResult.Yes)
                    {
                        //Pasta onde o arquivo importado é copiado
                        var folderPath = Directory.GetParent(Application.ExecutablePath).FullName + "\\Temp\\files\\Import\\Quadro\\";
                        // The folder is deleted recursively and recreated, so it holds only this
                        // import's file and File.Copy cannot hit an existing target.
                        var folderInfo = new DirectoryInfo(folderPath);

                        if (folderInfo.Exists)
                        {
                            folderInfo.Delete(true);
                            folderInfo.Create();
                        }
                        else
                        {
                            folderInfo.Create();
                        }

                        // The file name is FormularioAbrir with "|", "." and "2016" removed, plus
                        // ".xml". For example, "Frm.Quadro|X" becomes "FrmQuadroX.xml".
                        var formGerenciador = treeNodeSelecionado.FormularioAbrir.Replace("|", "").Replace(".", "").Replace("2016", "") + ".xml";
                        File.Copy(selecionaArquivo.FileName, folderPath + formGerenciador);

                        // The Gerenciador assembly path is the upper-cased executable path with
                        // the executable's file name removed, so this lookup depends on that exact
                        // file name.
                        var assembly = Assembly.LoadFrom(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "\\Torvazo.Formularios.Gerenciador.dll");
                        // GetType returns null for an unknown name, and the null then fails at
                        // GetConstructor; the general catch handles that failure.
                        var typeClass = assembly.GetType("Torvazo.Formularios.Gerenciador." + Funcoes.DeParaFormGerenciador(treeNodeSelecionado.FormularioAbrir));

                        // Both constructors are looked up, but only the one chosen by tamanhoTela
                        // is invoked, so a type that lacks the other one still works.
                        var constructor = typeClass.GetConstructor(new[] { typeof(Documento) });
                        var constructorTamanhoTela = typeClass.GetConstructor(new[] { typeof(Documento), typeof(string) });
                        var instance = tamanhoTela ? constructorTamanhoTela.Invoke(new object[] { DocumentoSelecionado, treeNodeSelecionado.FormularioAbrir }) : constructor.Invoke(new object[] { DocumentoSelecionado });

                        if (tamanhoTela)
                        {
                            // The ITR/DFP variant receives the file path, FormularioAbrir and the
                            // sequence number; the other variant receives only the path and the
                            // sequence number. Errors thrown inside come back wrapped by Invoke
                            // and reach the general catch.
                            var method = instance.GetType().GetMethod("ImportarXmlQuadroITRDFP");
                            method.Invoke(instance, new object[] { folderPath + formGerenciador, treeNodeSelecionado.FormularioAbrir, treeNodeSelecionado.NumeroSequencialDocumento });

                        }
                        else
                        {
                            var method = instance.GetType().GetMethod("ImportarXmlQuadro");
                            method.Invoke(instance, new object[] { folderPath + formGerenciador, treeNodeSelecionado.NumeroSequencialDocumento });

                        }
                        // The temp copy is deleted only after success; after a failure it stays
                        // until the next import empties the folder.
                        ExibirMensagens.Informacao(this, "Importação do Quadro", "Importação do Quadro realizada com sucesso.");
                        if (File.Exists(folderPath + formGerenciador))
                            File.Delete(folderPath + formGerenciador);
                    }
                }
            }
            catch
            {
                ExibirMensagens.Informacao(this, "Importação do Quadro", "Não foi possível importar o quadro. Por favor, verifique se o quadro selecionado corresponde ao arquivo importado.");
            }
        }

        /// <summary>
        /// Every exit path steps the progress bar and disables the status strip controls that were
        /// enabled at the start.
        /// </summary>
        private void btnValidar_Click(object sender, EventArgs e)
        {
            toolStripProgressBar.Value = 0;
            HabilitarDesabilitarControlesStatusStrip(true);
            toolStripProgressBar.PerformStep();

            // A snapshot of the children is taken so that the report selection and Excel/Txt
            // export windows can be closed and disposed before the open-form checks below.
            var formularios = new List<Form>(MdiChildren);

            var selecaoRelatorio = formularios.Find(item => item.GetType() == typeof(SelecaoRelatorio));
            if (selecaoRelatorio != null)
            {
                selecaoRelatorio.Close();
                selecaoRelatorio.Dispose();
            }

            var selecaoExportacaoExcelTxt = formularios.Find(item => item.GetType() == typeof(SelecaoExportacaoExcelTxt));
            if (selecaoExportacaoExcelTxt != null)
            {
                selecaoExportacaoExcelTxt.Close();
                selecaoExportacaoExcelTxt.Dispose();
            }

            // Validation runs only when no child form is open or the only one is the start form.
            // Two or more children, or a single child that is not the start form, produce the same
            // warning.
            if (MdiChildren.GetLength(0) > 1)
            {
                toolStripProgressBar.PerformStep();
                HabilitarDesabilitarControlesStatusStrip(false);
                ExibirMensagens.Exclamacao(this, LiteralTraduzida("AVISO").DescricaoLiteral, LiteralTraduzida("VERIFICAR_FORMS_ABERTOS").DescricaoLiteral);
            }
            else if (MdiChildren.GetLength(0) > 0 && !MdiChildren[0].Name.Equals(NOME_FORMULARIO_INICIAL))
            {
                toolStripProgressBar.PerformStep();
                HabilitarDesabilitarControlesStatusStrip(false);
                ExibirMensagens.Exclamacao(this, LiteralTraduzida("AVISO").DescricaoLiteral, LiteralTraduzida("VERIFICAR_FORMS_ABERTOS").DescricaoLiteral);
            }
            else
            {
                try
                {
                    var validacaoGerenciadorTodos = new ValidacaoSecGerenciador(true);
                    List<Validacao> arvoreQuadroAdicionarError = null;
                    if (DocumentoSelecionado.CodigoTipoDocumento == TipoDocumentos.Secutirizadora.GetHashCode())
                    {
                        arvoreQuadroAdicionarError = CarregarValidacao(RetornarNodeSec(), DocumentoSelecionado.NumeroSequencialDocumento);
                    }

                    if (DocumentoSelecionado.CodigoTipoDocumento == TipoDocumentos.Secutirizadora.GetHashCode() && validacaoGerenciadorTodos.VerificarDisponibilidadeNovaRotinaValidacao(DocumentoSelecionado.NumeroSequencialDocumento, DocumentoSelecionado.CodigoTipoDocumento, arvoreQuadroAdicionarError))
                    {
                        // Each error form opens maximized as a child of this window with no
                        // control box, so the user cannot minimize or close it from its title bar.
                        var formularioVerificarErros = new FormularioVerificarErrosSecuritizadora(DocumentoSelecionado)
                        {
                            MinimizeBox = false,
                            MaximizeBox = false,
                            ControlBox = false,
                            MdiParent = this,
                            WindowState = FormWindowState.Maximized
                        };

                        formularioVerificarErros.Show();
                    }
                    else if (DocumentoSelecionado.CodigoTipoDocumento == TipoDocumentos.IPE.GetHashCode())
                    {
                        // IPE documents use the error form without the securities selection.
                        var formularioVerificarErros = new FormularioVerificarErrosNovo(DocumentoSelecionado)
                        {
                            MinimizeBox = false,
                            MaximizeBox = false,
                            ControlBox = false,
                            MdiParent = this,
                            WindowState = FormWindowState.Maximized
                        };

                        formularioVerificarErros.Show();
                    }
                    else
                    {
                        // All other documents, and securitization documents that fail the check
                        // above, get the error form together with the selected securities item.
                        var formularioVerificarErros = new FormularioVerificarErrosNovo(DocumentoSelecionado, ValorMobiliarioSecuritizadoraSelecionado)
                        {
                            MinimizeBox = false,
                            MaximizeBox = false,
                            ControlBox = false,
                            MdiParent = this,
                            WindowState = FormWindowState.Maximized
                        };

                        formularioVerificarErros.Show();
                    }
                    validacaoGerenciadorTodos = new ValidacaoSecGerenciador(true);
                }
                catch (ValorInvalidoExcecao ex)
                {
                    // The message of a ValorInvalidoExcecao is used as a literal key; every other
                    // exception shows the fixed PROBLEMA_VALIDACAO_CONSULTE_LOG text and passes
                    // the exception to the dialog.
                    toolStripProgressBar.PerformStep();
                    HabilitarDesabilitarControlesStatusStrip(false);
                    var validacaoGerenciador = new ValidacaoSecGerenciador(true);
                    ExibirMensagens.Erro(this, LiteralTraduzida("ERRO").DescricaoLiteral,
                         LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                }
                catch (Exception ex)
                {
                    toolStripProgressBar.PerformStep();
                    HabilitarDesabilitarControlesStatusStrip(false);
                    var validacaoGerenciador = new ValidacaoSecGerenciador(true);
                    ExibirMensagens.Erro(this, LiteralTraduzida("ERRO").DescricaoLiteral,
                        LiteralTraduzida("PROBLEMA_VALIDACAO_CONSULTE_LOG").DescricaoLiteral, ex);
                }
                // These lines run after the try/catch whatever the outcome, so the error paths
                // step the progress bar twice.
                toolStripProgressBar.PerformStep();
                HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        /// <summary>
        /// Recurses through the tree and creates one Validacao for each child node, with Filhos
        /// filled from that node's own children; leaf nodes end up with empty Filhos. Only the
        /// board code, description, control name and sequence number come from the node, and the
        /// other fields start empty, zero or false. Every child must be a
        /// TreeNodeGrupoQuadroCampoSubCampo with Arvore and its title set.
        /// </summary>
        private List<Validacao> CarregarValidacao(TreeNode nodeSec, long numeroSequencialDocumento)
        {
            var listValidacao = new List<Validacao>();


            foreach (TreeNodeGrupoQuadroCampoSubCampo node in nodeSec.Nodes)
            {
                var validacao = new Validacao();
                validacao.CodigoGrupoQuadroCampo = node.Arvore.GrupoQuadroCampo.CodigoGrupoQuadroCampo;
                validacao.CodigoTipoDocumento = TipoDocumentos.Secutirizadora.GetHashCode();
                validacao.DescricacaoGrupoQuadroCampo = node.Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                validacao.DescricaoErro = "";
                validacao.IndicadorArquivoValido = false;
                validacao.NomeControleRelacionado = node.FormularioAbrir;
                validacao.NumerIdentificacaoVerificador = 0;
                validacao.NumerIdentificacaoVerificadorRelacionado = 0;
                validacao.NumeroIdentificacaoEmissao = 0;
                validacao.NumeroSequencialDocumento = numeroSequencialDocumento;
                validacao.TipoErro = "";
                validacao.Filhos.AddRange(CarregarValidacao(node, numeroSequencialDocumento));
                listValidacao.Add(validacao);
            }

            return listValidacao;
        }


        /// <summary>
        /// Finds the tree for _codigoNORROVIOSelected and exports its selected node; with no tree
        /// nothing happens, and a null SelectedNode is passed on as null.
        /// </summary>
        public void ExportarDocumento()
        {
            var treeView = GetTreeViewAccordionMenu(_codigoNORROVIOSelected);

            if (treeView != null)
            {
                var treeNodeSelecionado = (TreeNodeGrupoQuadroCampoSubCampo)treeView.SelectedNode;
                ExportarDocumento(treeNodeSelecionado);
            }
        }


        /// <summary>
        /// Works like the overload above but passes the backup flag on to the two-argument
        /// overload.
        /// </summary>
        public void ExportarDocumento(bool exportarBackup)
        {
            var treeView = GetTreeViewAccordionMenu(_codigoNORROVIOSelected);

            if (treeView != null)
            {
                var treeNodeSelecionado = (TreeNodeGrupoQuadroCampoSubCampo)treeView.SelectedNode;
                ExportarDocumento(treeNodeSelecionado, exportarBackup);
            }
        }

        /// <summary>
        /// Exports without a backup by passing false to the two-argument overload.
        /// </summary>
        public void ExportarDocumento(TreeNodeGrupoQuadroCampoSubCampo treeNodeSelecionado)
        {
            ExportarDocumento(treeNodeSelecionado, false);
        }
    }
}
