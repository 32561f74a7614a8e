/*
 * Builds and shows one combined PDF report for the selected form tree nodes. Each node is rendered
 * to PDF bytes by PrepararRelatorio and appended to a PdfMerge. Its pages are counted so that an
 * index of groupings, section titles and start pages can be rendered with PrepararIndice, put in
 * front and shown through ShowPdf. The Load handler picks MostrarRelatorio by the exact runtime
 * type of _tipoRelatorio, and _relatorioProcessado makes later Load calls do nothing once it has
 * run. Shown and Resize keep _frmRptPdf sized to its parent, and PrepararRelatorioGeral hands
 * header literals to a ReportViewer as a data source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Threading;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Apresentacao.Relatorios.Views;
using System.Reflection.Emit;
using Torvazo.Formularios.Utilidades;
using static Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioReferencia.Controle.Partes;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using System.Drawing.Imaging;

namespace Torvazo.Formularios.Apresentacao.Relatorios{
    public partial class FormularioRelatorio_ : FormularioBase
    {
        /// <summary>
        /// Builds the merged report in one pass over _relatoriosSelecionados, in list order,
        /// because index page numbers come from a running count. A failing node only drops its
        /// section after asking the user. If nothing was produced, the user gets a message;
        /// otherwise the index is rendered last but inserted first.
        /// </summary>
        private void MostrarRelatorio<t>(t tipoRelatorio)
        {
            // Reads the document for _numeroSequencialDocumento to fill the reference, version and
            // date values of the header literals.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_numeroSequencialDocumento, null);

            ViewRelatorioGeralLiterais viewRelatorioGeralLiterais = new ViewRelatorioGeralLiterais();
            // Page on which the next appended section starts, counted from the first content
            // document; each index entry records this value.
            int numeroPagina = 1;
            // Index rows in display order: grouping rows for ancestor nodes and, except for
            // quarterly information, one row per section.
            List<ViewRelatorioIndice> indice = new List<ViewRelatorioIndice>();

            GrupoQuadroCampoGerenciador grupoGerenciador = new GrupoQuadroCampoGerenciador();
            // Titles for this document type, literal version and group version in the configured
            // language; used below to find each section's parent title.
            var titulolist = (List<TituloGrupoQuadroCampo>)grupoGerenciador.ListarResources(_documento.CodigoTipoDocumento, _documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            viewRelatorioGeralLiterais.LiteralTituloRelatorio = LiteralTraduzida("RELATORIO_TITULO_RELATORIO_FORMULARIO_REFERENCIA").DescricaoLiteral;

            viewRelatorioGeralLiterais.LiteralReferencia = LiteralTraduzida("RELATORIO_REFERENCIA").DescricaoLiteral;
            viewRelatorioGeralLiterais.LiteralVersao = LiteralTraduzida("RELATORIO_VERSAO").DescricaoLiteral;
            viewRelatorioGeralLiterais.LiteralDataGeracaoArquivo = LiteralTraduzida("D01G00Q00C14S00").DescricaoLiteral;
            viewRelatorioGeralLiterais.LiteralDataEntregaArquivo = LiteralTraduzida("DATA_ENTREGA").DescricaoLiteral;

            viewRelatorioGeralLiterais.LiteralReferenciaValor = documentoGerenciador.RetornarDataReferenciaDocumento();
            viewRelatorioGeralLiterais.LiteralVersaoValor = documentoGerenciador.RetornarVersaoDocumento().ToString();
            // DateTime.MinValue is taken as "not set" and shown blank; otherwise the value is
            // day/month/year with 24-hour time.
            if (documentoGerenciador.RetornarDocumento().DataGeracaoArquivo != DateTime.MinValue) viewRelatorioGeralLiterais.LiteralDataGeracaoArquivoValor = documentoGerenciador.RetornarDocumento().DataGeracaoArquivo.ToString("dd/MM/yyyy HH:mm"); else viewRelatorioGeralLiterais.LiteralDataGeracaoArquivoValor = string.Empty;
            if (documentoGerenciador.RetornarDocumento().DataEntrega != DateTime.MinValue) viewRelatorioGeralLiterais.LiteralDataEntregaArquivoValor = documentoGerenciador.RetornarDocumento().DataEntrega.ToString("dd/MM/yyyy HH:mm"); else viewRelatorioGeralLiterais.LiteralDataEntregaArquivoValor = string.Empty;
            
            PdfMerge merge = new PdfMerge();
            // Pagination is switched on for the merged output; PdfMerge itself decides how the
            // pages are numbered.
            merge.EnablePagination = true;

            // Reads the first selected node, so the list must hold at least one; an empty list
            // throws here.
            string tipoDocumento = _relatoriosSelecionados[0].Arvore.Documento.DescricaoTipoDocumento;
            // Only these three exact descriptions get an abbreviation prefix, such as "ITR -
            // Informações Trimestrais"; any other description is used unchanged.
            if (tipoDocumento == "Informe Trimestral de Securitizadora") tipoDocumento = string.Format("SEC - {0}", tipoDocumento);
            else if (tipoDocumento == "Informações Trimestrais") tipoDocumento = string.Format("ITR - {0}", tipoDocumento);
            else if (tipoDocumento == "Demonstrações Financeiras Padronizadas") tipoDocumento = string.Format("DFP - {0}", tipoDocumento);

            // Left header reads type, reference value and company name, each taken from the first
            // selected node.
            merge.HeaderLeftText = string.Format("{0} - {1} - {2}", tipoDocumento,
                viewRelatorioGeralLiterais.LiteralReferenciaValor,
                _relatoriosSelecionados[0].Arvore.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta);

            // Right header reads "<version label> : <version number>".
            merge.HeaderRigthText = string.Format("{0} : {1}", viewRelatorioGeralLiterais.LiteralVersao, viewRelatorioGeralLiterais.LiteralVersaoValor);

            foreach (TreeNodeRelatorio arvoreFormulario in _relatoriosSelecionados)
            {
                // Starts empty so that a failed PrepararRelatorio leaves a zero-length array,
                // which every later Length > 0 check skips.
                byte[] relatorio = new byte[0];
                int qtdPagGraficoComplementacao = 0;
                try
                {
                    // Trimming makes a blank tooltip empty, so the title fallback further down
                    // switches to the node's Text.
                    arvoreFormulario.ToolTipText = arvoreFormulario.ToolTipText.Trim();
                    relatorio = PrepararRelatorio(arvoreFormulario);
                }
                catch (Exception exception)
                {
                    // The two messages are compared exactly; both mean the source PDF's
                    // permissions blocked reading, and the user is told the file will be left out.
                    if (exception.Message == "ERRO_DE_PERMISSAO" || exception.Message == "PdfReader not opened with owner password")
                    {
                        DialogResult resultDialog = ExibirMensagens.PerguntaSimNao(this, viewRelatorioGeralLiterais.LiteralTituloRelatorio, "Falha na montagem do relatório [" + arvoreFormulario.Text + "] devido as configurações de permissão do PDF , esse arquivo não estará no relatório.\n\nDESEJA CONTINUAR A MONTAGEM DO RELATÓRIO MESMO ASSIM?", false);
                        if (resultDialog == DialogResult.No)
                        {
                            // Answering No only clears MostrarFormulario; the loop still goes on
                            // through the remaining nodes.
                            MostrarFormulario = false;
                        }
                    }
                    else
                    {
                        DialogResult resultDialog = ExibirMensagens.PerguntaSimNao(this, viewRelatorioGeralLiterais.LiteralTituloRelatorio, "Falha na montagem do relatório [" + arvoreFormulario.Text + "], esse grupo não estará no relatório.\n\nDESEJA CONTINUAR A MONTAGEM DO RELATÓRIO MESMO ASSIM?", false);
                        if (resultDialog == DialogResult.No)
                        {
                            MostrarFormulario = false;
                        }
                    }
                }

                if (relatorio != null && relatorio.Length > 0)
                {
                    // Only non-empty sections reach the merge, so a failed node adds no pages and
                    // no index row.
                    merge.AddDocument(relatorio);

                    // Forces a full collection, waits for finalizers, then collects again, so
                    // memory used by the rendered section is reclaimed before the next node is
                    // rendered.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }

                // Group 898 is rendered twice. The first pass has already been appended, and its
                // page count is kept so the numbering can add it on top of the second pass.
                if (arvoreFormulario.CodigoGrupoQuadroCampo == 898 && relatorio != null && relatorio.Length > 0)
                {
                    qtdPagGraficoComplementacao = merge.GetTotalPagesFromDocument(relatorio);
                    byte[] relatorioPrimeiraPassagem = relatorio;
                    try
                    {

                    // FormularioReferenciaV2 documents use the "Novo" parts class for the second
                    // pass; every other document type uses the older one.
                    if (_documento.CodigoTipoDocumento == TipoDocumento.FormularioReferenciaV2.GetHashCode())
                    {
                        relatorio = PrepararRelatorio(arvoreFormulario, new AcionistasControladores_DistribuicaoDoCapitalDosControladoresEDosAcionistasNovo());
                    }
                    else
                    {
                        relatorio = PrepararRelatorio(arvoreFormulario, new AcionistasControladores_DistribuicaoDoCapitalDosControladoresEDosAcionistas());
                    }
                    
                    }
                    catch (Exception)
                    {
                        // Any failure in the second pass is treated like an empty result.
                        relatorio = null;
                    }

                    // When the rebuilt section fails or comes back empty, only the first pass is
                    // kept and counted.
                    if (relatorio != null && relatorio.Length > 0)
                    {
                        merge.AddDocument(relatorio);
                    }
                    else
                    {
                        relatorio = relatorioPrimeiraPassagem;
                        qtdPagGraficoComplementacao = 0;
                    }
                }

                // Index rows and page counting happen only for sections that were actually
                // appended.
                if (relatorio != null && relatorio.Length > 0)
                {
                    TituloGrupoQuadroCampo titulo = new TituloGrupoQuadroCampo();
                    string parentTitulo = "";
                    // 9999999 marks the resubmission-reason section, which is not in titulolist,
                    // so its title is built from a literal and parentTitulo stays empty.
                    if (arvoreFormulario.CodigoGrupoQuadroCampo == 9999999)
                    {
                        //Caso seja o relatório de motivo de reapresentação então criar objeto apenas customizado
                        Literal literalMotivoReapresentacao = LiteralTraduzida("TITULO_RELATORIO_MOTIVO_REAPRESENTACAO");

                        titulo.TituloLiteral.DescricaoCompletaLiteral = literalMotivoReapresentacao.DescricaoCompletaLiteral;
                        titulo.TituloLiteral.DescricaoLiteral = literalMotivoReapresentacao.DescricaoLiteral;
                        titulo.TituloLiteral.Idioma = literalMotivoReapresentacao.Idioma;
                        titulo.TituloLiteral.Literal = literalMotivoReapresentacao;

                        titulo.GrupoQuadroCampo.CodigoGrupoQuadroCampo = 9999999;
                    }
                    else
                    {
                        // Find returns null when no title matches the node's subgroup code;
                        // parentTitulo then falls back to empty.
                        titulo = titulolist.Find(member => member.GrupoQuadroCampo.CodigoGrupoQuadroCampo == arvoreFormulario.Arvore.GrupoQuadroCampo.CodigoSubGrupoQuadroCampo);
                        parentTitulo = titulo == null ? string.Empty : titulo.TituloLiteral.DescricaoLiteral;
                    }

                    // The row text is the tooltip when one is set, else the node Text, which is
                    // also copied into the tooltip for later use.
                    string tituloQuadro = arvoreFormulario.ToolTipText;
                    if (string.IsNullOrEmpty(tituloQuadro))
                    {
                        tituloQuadro = arvoreFormulario.Text;
                        arvoreFormulario.ToolTipText = arvoreFormulario.Text;
                    }

                    System.Windows.Forms.TreeNode nodeParent = arvoreFormulario.Parent;

                    // Indent of the section's own row: 2, plus 10 for every ancestor above the
                    // root, added in the loop below.
                    int paddingLeft = 2;

                    List<ViewRelatorioIndice> temp = new List<ViewRelatorioIndice>();

                    // Foi colocado temporariamente um while para preencher o pai do FR e suas estruturas oscilam de 1 a 3 níveis.
                    bool existWhile = false;
                    // Walks from the direct parent up to the root, adding a grouping row for each
                    // ancestor not yet listed.
                    while (nodeParent != null)
                    {
                        // The root (Level 0) never gets a row and adds no indent.
                        if (nodeParent.Level > 0)
                        {

                            var agrupamentoText = string.IsNullOrEmpty(nodeParent.ToolTipText.Trim()) ? nodeParent.Text : nodeParent.ToolTipText;
                            // Checks rows from earlier sections by text and full path, so a
                            // grouping shared by several sections is listed only once.
                            existWhile = indice.Exists(m => m.ItemRelatorio == agrupamentoText && m.Agrupamento == true && m.FullPath == nodeParent.FullPath);

                            // Checks rows collected in this same walk, so one ancestor is never
                            // added twice here.
                            var ItemAdd = temp.Exists(m => m.ItemRelatorio == agrupamentoText && m.Agrupamento == true && m.FullPath == nodeParent.FullPath);
                            // está validação foi adicionada pois o sistema estava duplicando agrupamento pois, se o itemadd era true ele preenchia novamente o agrupamento.
                            if (ItemAdd == false)
                            {
                                if (!existWhile)
                                {
                                    ViewRelatorioIndice relatorioIndice = new ViewRelatorioIndice();
                                    relatorioIndice.ItemRelatorio = agrupamentoText;

                                    relatorioIndice.Agrupamento = true;
                                    relatorioIndice.NivelAgrupamento = nodeParent.Level;
                                    relatorioIndice.PaddingLeft = 2;
                                    relatorioIndice.FullPath = nodeParent.FullPath;
                                    if (nodeParent.Level > 1)
                                    {
                                        // Grouping indent grows 10 per level below level 1: level
                                        // 1 gives 2, level 2 gives 12, level 3 gives 22.
                                        relatorioIndice.PaddingLeft = relatorioIndice.PaddingLeft + (10 * (nodeParent.Level - 1));
                                    }

                                    // Only quarterly-information groupings carry a page, because
                                    // those documents get no per-section rows.
                                    if (arvoreFormulario.CodigoTipoDocumento == TipoDocumento.InformacoesTrimestrais.GetHashCode())
                                    {
                                        relatorioIndice.Pagina = (numeroPagina).ToString();
                                    }

                                    // For quarterly information, only level-1 groupings are
                                    // listed; for other types, all levels are.
                                    if (arvoreFormulario.CodigoTipoDocumento != TipoDocumento.InformacoesTrimestrais.GetHashCode() || nodeParent.Level == 1)
                                    {
                                        // Inserting at the front while walking upward leaves the
                                        // outermost ancestor first, so groupings read from the top
                                        // down.
                                        temp.Insert(0, relatorioIndice);
                                    }
                                }
                            }

                            paddingLeft = paddingLeft + 10;
                        }
                        nodeParent = nodeParent.Parent;
                    }
                    
                    // Grouping rows go in ahead of the section row they belong to.
                    indice.AddRange(temp);

                    if (!(arvoreFormulario.CodigoTipoDocumento == TipoDocumento.InformacoesTrimestrais.GetHashCode()))
                    {
                        // Rows with exactly this text get a fixed indent of 12, whatever their
                        // level.
                        var verify = indice.FindAll(m => m.ItemRelatorio == "Demonstração das Mutações do Patrimônio Líquido");
                        foreach (var item in verify)
                        {
                            item.PaddingLeft = 12;
                        }

                        // Deeper sections get extra indent. A level-3 node under ancestors at
                        // levels 1 and 2 has 2+10+10=22, then +20 = 42.
                        if (arvoreFormulario.Level > 2)
                        {
                            paddingLeft = paddingLeft + (10 * (arvoreFormulario.Level - 1));
                        }



                        // Quarterly-information documents skip this row, so their index lists only
                        // groupings.
                        indice.Add(new ViewRelatorioIndice(parentTitulo, tituloQuadro, numeroPagina.ToString(), arvoreFormulario.OrdemRelatorio, paddingLeft));
                        indice[indice.Count() - 1].NivelAgrupamento = arvoreFormulario.Level;
                    }
                    
                    //O índice do relatório é desenhado no início do pdf contendo número de página e quadros chave, bem como agrupamento e ordenação. 
                    //Dessa forma é necessário obter o número total de páginas do relatório anterior que será anexado. 
                    //Para determinar a página atual                    
                    numeroPagina = numeroPagina + merge.GetTotalPagesFromDocument(relatorio);
                    // Example for group 898: starting at page 1 with a 2-page first pass and a
                    // 3-page second pass, the next section starts on 1+3+2=6.
                    numeroPagina = numeroPagina + qtdPagGraficoComplementacao;
                }

                // Repeats the forced collection after every node, including nodes that produced
                // nothing.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }

            // No section produced any pages, so no index is built and nothing is shown; answering
            // No clears MostrarFormulario.
            if (merge.Documents.Count == 0)
            {
                DialogResult resultDialog = ExibirMensagens.PerguntaSimNao(MdiParent, viewRelatorioGeralLiterais.LiteralTituloRelatorio,
                    "[MODO DE DEPURAÇÃO]\n\n\nNão há informações para geração do relatório.\n" +
                    "Verifique se os quadros selecionados para composição do relatório foram preenchidos.\n\n" +
                    "DESEJA CONTINUAR MESMO ASSIM?",
                    false);

                if (resultDialog == DialogResult.No)
                {
                    MostrarFormulario = false;
                }
            }
            else
            {
                //Montar página de índice do relatório e inserir como primeiro pdf
                MemoryStream pdfFunalizadoStream = new MemoryStream();
                try
                {
                    byte[] relatorio = new byte[0];

                    // Renders the collected index rows with the index RDLC layout into PDF bytes.
                    relatorio = PrepararIndice(indice, "ItrDfp\\RelatorioIndice.rdlc");
                    // Position 0 puts the index ahead of every content section in the merged
                    // output.
                    merge.Documents.Insert(0, new iTextSharp.text.pdf.PdfReader(relatorio));

                    // Writes the merged PDF, index first, into the memory stream.
                    merge.Merge(pdfFunalizadoStream);

                    // ToArray returns only the PDF data written to the stream.
                    ShowPdf(pdfFunalizadoStream.ToArray(), false);
                }
                catch (Exception exception)
                {
                    // On failure the user sees the error and the method returns, skipping the
                    // final forced collection.
                    ExibirMensagens.Erro(MdiParent, "Falha", "Falha na montagem do relatório", exception);
                    return;
                }
            }
            
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Runs the report at most once per form instance, and only when a report type is set.
        /// </summary>
        public void FormularioRelatorio__Load(object sender, EventArgs e)
        {
            //Para relatórios não deve ser permitido aparecer mais de uma vez.
            //O load é chamado mais de que o esperado e isso gerava relatórios 2-3 vezes. 
            //Então utilizi esse boolean para saber se já foi mostrado.
            if (!_relatorioProcessado)
            {
                // Returning before the flag is set lets a later Load try again once _tipoRelatorio
                // is assigned.
                if (_tipoRelatorio == null) return;

                using (GerenciadorGenerico gerenciadorGenerico = new GerenciadorGenerico())
                {
                    // Matches the exact runtime type, so a subclass of one of these types matches
                    // no branch and shows nothing.
                    if (_tipoRelatorio.GetType() == typeof(RelatorioFormularioCadastral))
                        MostrarRelatorio((RelatorioFormularioCadastral)_tipoRelatorio);

                    else if (_tipoRelatorio.GetType() == typeof(RelatorioFormularioReferencia))
                        MostrarRelatorio((RelatorioFormularioReferencia)_tipoRelatorio);

                    else if (_tipoRelatorio.GetType() == typeof(RelatorioInformacoesTrimestrais))
                        MostrarRelatorio((RelatorioInformacoesTrimestrais)_tipoRelatorio);

                    else if (_tipoRelatorio.GetType() == typeof(RelatorioDemonstracoesFinanceirasPadronizadas))
                        MostrarRelatorio((RelatorioDemonstracoesFinanceirasPadronizadas)_tipoRelatorio);

                    else if (_tipoRelatorio.GetType() == typeof(RelatorioFormularioSecuritizadoras))
                        MostrarRelatorio((RelatorioFormularioSecuritizadoras)_tipoRelatorio);

                }

                // Set only after a report method returns, so an exception there leaves the flag
                // false.
                _relatorioProcessado = true;

                // Blocks the calling thread for one second after the report is built.
                Thread.Sleep(1000);
            }
        }

        protected void FormularioRelatorio__Shown(object sender, EventArgs e)
        {
            ResizeFormPdf();
        }

        protected void FormularioRelatorio__Resize(object sender, EventArgs e)
        {
            ResizeFormPdf();
        }

        /// <summary>
        /// Keeps the PDF form filling its parent minus a margin, and does nothing until it exists
        /// and has a parent.
        /// </summary>
        private void ResizeFormPdf()
        {
            if (_frmRptPdf != null && _frmRptPdf.Parent != null)
            {
                
                _frmRptPdf.Top = 0;
                _frmRptPdf.Left = 0;
                // Example: an 800×600 parent gives a 790×575 form placed at the top-left corner.
                _frmRptPdf.Size = _frmRptPdf.Parent.Size;
                _frmRptPdf.Width = _frmRptPdf.Width - 10;
                _frmRptPdf.Height = _frmRptPdf.Height - 25;
            }
        }

        /// <summary>
        /// Only the cadastral and reference form types fill in the literals here; for any other
        /// type viewRelatorioGeralLiterais keeps its defaults. The literals go to the report viewer
        /// as ListaViewRelatorioGeralLiterais.
        /// </summary>
        protected void PrepararRelatorioGeral(ReportViewer reportViewer)
        {
            // Reads the document for _numeroSequencialDocumento to fill the version and date
            // values.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_numeroSequencialDocumento, null);

            ViewRelatorioGeralLiterais viewRelatorioGeralLiterais = new ViewRelatorioGeralLiterais();

            if (_tipoRelatorio.GetType() == typeof(RelatorioFormularioCadastral))
            {
                viewRelatorioGeralLiterais.LiteralTituloRelatorio = LiteralTraduzida("RELATORIO_TITULO_RELATORIO_FORMULARIO_CADASTRAL").DescricaoLiteral;
                viewRelatorioGeralLiterais.LiteralReferencia = LiteralTraduzida("RELATORIO_REFERENCIA").DescricaoLiteral;
                viewRelatorioGeralLiterais.LiteralVersao = LiteralTraduzida("RELATORIO_VERSAO").DescricaoLiteral;
                viewRelatorioGeralLiterais.LiteralDataGeracaoArquivo = LiteralTraduzida("D01G00Q00C14S00").DescricaoLiteral;
                viewRelatorioGeralLiterais.LiteralDataEntregaArquivo = LiteralTraduzida("DATA_ENTREGA").DescricaoLiteral;

                // The cadastral form shows only the year of the reference date as its reference.
                viewRelatorioGeralLiterais.LiteralReferenciaValor = documentoGerenciador.RetornarDataReferencia().Year.ToString();
                viewRelatorioGeralLiterais.LiteralVersaoValor = documentoGerenciador.RetornarVersaoDocumento().ToString();
                if (documentoGerenciador.RetornarDocumento().DataGeracaoArquivo != DateTime.MinValue) viewRelatorioGeralLiterais.LiteralDataGeracaoArquivoValor = documentoGerenciador.RetornarDocumento().DataGeracaoArquivo.ToString("dd/MM/yyyy HH:mm"); else viewRelatorioGeralLiterais.LiteralDataGeracaoArquivoValor = string.Empty;
                if (documentoGerenciador.RetornarDocumento().DataEntrega != DateTime.MinValue) viewRelatorioGeralLiterais.LiteralDataEntregaArquivoValor = documentoGerenciador.RetornarDocumento().DataEntrega.ToString("dd/MM/yyyy HH:mm"); else viewRelatorioGeralLiterais.LiteralDataEntregaArquivoValor = string.Empty;
            }

            else if (_tipoRelatorio.GetType() == typeof(RelatorioFormularioReferencia))
            {
                viewRelatorioGeralLiterais.LiteralTituloRelatorio = LiteralTraduzida("RELATORIO_TITULO_RELATORIO_FORMULARIO_REFERENCIA").DescricaoLiteral;
                viewRelatorioGeralLiterais.LiteralReferencia = LiteralTraduzida("RELATORIO_REFERENCIA").DescricaoLiteral;
                viewRelatorioGeralLiterais.LiteralVersao = LiteralTraduzida("RELATORIO_VERSAO").DescricaoLiteral;
                viewRelatorioGeralLiterais.LiteralDataGeracaoArquivo = LiteralTraduzida("D01G00Q00C14S00").DescricaoLiteral;
                viewRelatorioGeralLiterais.LiteralDataEntregaArquivo = LiteralTraduzida("DATA_ENTREGA").DescricaoLiteral;

                // Fiscal-year dates for this document; ListarDatas must run before the start and
                // end getters are read.
                DatasExerciciosSociaisGerenciador datasExerciciosSociais = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_numeroSequencialDocumento));
                datasExerciciosSociais.ListarDatas();
                // A fiscal year that starts and ends in the same year shows that single year; one
                // that crosses a year boundary shows "startYear/endYear".
                if (datasExerciciosSociais.RetornarDataInicioExSoEmCurso().Year == datasExerciciosSociais.RetornarDataTerminoExSoEmCurso().Year)
                    viewRelatorioGeralLiterais.LiteralReferenciaValor = datasExerciciosSociais.RetornarDataInicioExSoEmCurso().Year.ToString();
                else
                    viewRelatorioGeralLiterais.LiteralReferenciaValor = datasExerciciosSociais.RetornarDataInicioExSoEmCurso().Year.ToString() + "/" + datasExerciciosSociais.RetornarDataTerminoExSoEmCurso().Year.ToString();
                viewRelatorioGeralLiterais.LiteralVersaoValor = documentoGerenciador.RetornarVersaoDocumento().ToString();
                if (documentoGerenciador.RetornarDocumento().DataGeracaoArquivo != DateTime.MinValue) viewRelatorioGeralLiterais.LiteralDataGeracaoArquivoValor = documentoGerenciador.RetornarDocumento().DataGeracaoArquivo.ToString("dd/MM/yyyy HH:mm"); else viewRelatorioGeralLiterais.LiteralDataGeracaoArquivoValor = string.Empty;
                if (documentoGerenciador.RetornarDocumento().DataEntrega != DateTime.MinValue) viewRelatorioGeralLiterais.LiteralDataEntregaArquivoValor = documentoGerenciador.RetornarDocumento().DataEntrega.ToString("dd/MM/yyyy HH:mm"); else viewRelatorioGeralLiterais.LiteralDataEntregaArquivoValor = string.Empty;
            }

            // The report reads a one-row list named ListaViewRelatorioGeralLiterais; this name
            // must match the data set name in the report definition.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioGeralLiterais", new List<ViewRelatorioGeralLiterais> { viewRelatorioGeralLiterais }));
        }
    }
}
