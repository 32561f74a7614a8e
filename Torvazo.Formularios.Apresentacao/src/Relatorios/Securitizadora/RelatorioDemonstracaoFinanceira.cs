/*
 * Builds a locally processed financial-statement report for a securitized asset by running a
 * data-entry form off screen and reshaping its grid into report rows. The public PrepararRelatorio
 * opens the form named in the tree node, copies its grid rows and columns, and passes them to the
 * protected overload. That overload turns them into view rows plus one header-literals row,
 * rewrites the report template for the number of value columns, and binds both lists to the
 * viewer. The viewer, title and manager fields are set by the public entry point and read later,
 * so it must run first. Afterwards, Count holds the number of rows that survived filtering.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Torvazo.Formularios.Entidades;
using Microsoft.Reporting.WinForms;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Securitizadora;
using System.Globalization;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Securitizadora
{
    public class RelatorioDemonstracaoFinanceira : FormularioBase, IDisposable
    {
        /// <summary>
        /// Viewer supplied by the caller; it is reset and reloaded on each call, so a previous
        /// report's definition and data sources are discarded.
        /// </summary>
        private ReportViewer _reportViewer1;
        /// <summary>
        /// MDI parent given to the form that is created to read the grid.
        /// </summary>
        private FormularioMdi _formularioMdi;
        /// <summary>
        /// Title copied into the literals row; set before the protected PrepararRelatorio runs.
        /// </summary>
        private String _tituloRelatorio;
        private int _count;
        /// <summary>
        /// Used by TransformarListaEspelho to build the asset descriptions. It is created in the
        /// public PrepararRelatorio, so calling the protected overload first leaves it null and the
        /// description lookups throw.
        /// </summary>
        private ValorMobiliarioSecuritizadoraGerenciador _valorMobiliarioSecuritizadoraGerenciador;

        /// <summary>
        /// Number of visible rows from the last TransformarListaEspelho run. The placeholder row
        /// added for an empty list is dropped by the visibility filter, so an empty statement
        /// yields 0.
        /// </summary>
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Prepara a impressão do relatório da demonstrações finaceiras no formato das securitizadoras.
        /// </summary>
        public void PrepararRelatorio(FormularioMdi formularioMdi, ReportViewer reportViewer, TreeNodeRelatorio treeNodeRelatorio, string tituloRelatorio)
        {
            // Empty lists are passed by reference; if no form instance is created, the call leaves
            // them empty rather than null.
            List<DataGridViewColumn> colunas = new List<DataGridViewColumn>();
            List<InfoFinaDfinSecAuxiliarEspelho> listaEspelho = new List<InfoFinaDfinSecAuxiliarEspelho>();
            _formularioMdi = formularioMdi;
            _reportViewer1 = reportViewer;

            // FormularioAbrir carries the form class name and three integer codes, separated by
            // '|'.
            RetornarListaColunasFormularioSecuritizadora(treeNodeRelatorio.FormularioAbrir, ref listaEspelho, ref colunas, treeNodeRelatorio.ValorMobiliarioSecuritizadora);
            // Stops only when the grid's data source was null. When no form was created, the lists
            // stay empty and the report is still built.
            if (listaEspelho == null) return;
            // Both fields must be set before the overload below, which reads them while building
            // the literals row.
            _tituloRelatorio = tituloRelatorio;
            _valorMobiliarioSecuritizadoraGerenciador = new ValorMobiliarioSecuritizadoraGerenciador();
            PrepararRelatorio(listaEspelho, colunas, treeNodeRelatorio.NumeroSequencialDocumento, treeNodeRelatorio.ValorMobiliarioSecuritizadora);
        }

        /// <summary>
        /// Prepara a impressão do relatório da demonstrações finaceiras no formato das securitizadoras.
        /// </summary>
        /// <param name="listaEspelho">Mesma lista do datagrid.</param>
        /// <param name="numeroSequencialDocumento">Número sequencial documento.</param>
        /// <param name="valorMobiliarioSecuritizadora">Entidade Valor Mobiliário Securitizadora.</param>
        protected void PrepararRelatorio(List<InfoFinaDfinSecAuxiliarEspelho> listaEspelho,
                                         List<DataGridViewColumn> colunas, 
                                         long numeroSequencialDocumento, 
                                         ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora)
        {
            int quantidadeColunas = 0;
            List<ViewRelatorioDemonstracaoFinanceiraLiterais> listaLiterais = new List<ViewRelatorioDemonstracaoFinanceiraLiterais>();
            // The value-column count comes back from the transform and is needed to shape the
            // template, so the transform has to run first.
            List<ViewRelatorioDemonstracaoFinanceira> view = TransformarListaEspelho(listaEspelho, colunas, numeroSequencialDocumento, valorMobiliarioSecuritizadora, ref listaLiterais, ref quantidadeColunas);
            StringReader sr = GerarArquivoRdlc(quantidadeColunas);

            // Reset clears the old definition and sources. The definition must be loaded before
            // the sources are added, and the source names must match the dataset names in the
            // template.
            _reportViewer1.Reset();
            _reportViewer1.ProcessingMode = ProcessingMode.Local;
            _reportViewer1.LocalReport.LoadReportDefinition(sr);
            _reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Torvazo_Formularios_Apresentacao_Relatorios_Views_Securitizadora_ViewRelatorioDemonstracaoFinanceira", view));
            _reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Torvazo_Formularios_Apresentacao_Relatorios_Views_Securitizadora_ViewRelatorioDemonstracaoFinanceiraLiterais", listaLiterais));
        }

        /// <summary>
        /// Abre o formulário e busca a lista de colunas e recebe a lista.
        /// </summary>
        /// <param name="formularioAbrir">Nome do formulário que será aberto.</param>
        /// <param name="lista">Lista da passada por vireferencia.</param>
        /// <param name="colunas">Quantidades de colunas do datagrid.</param>
        /// <param name="valorMobiliarioSecuritizadora">Entidade do Valor mobiliário securitizadora.</param>
        protected void RetornarListaColunasFormularioSecuritizadora(string formularioAbrir, ref List<InfoFinaDfinSecAuxiliarEspelho> lista, ref List<DataGridViewColumn> colunas, ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora)
        {
            // Expects at least four parts: the form's class name in this assembly's Formularios
            // namespace, then information type, statement type and period id as integers. Fewer
            // parts or non-numeric codes throw.
            string[] nomeForms = formularioAbrir.Split('|');
            // The created object must be a FormularioDemonstracaoFinanceiraSEC or the cast throws.
            // A null result skips the block and leaves both lists as they were. The form is
            // disposed when the block ends, after its grid data have been copied out.
            using (FormularioDemonstracaoFinanceiraSEC formulario = (FormularioDemonstracaoFinanceiraSEC)Assembly.GetExecutingAssembly().CreateInstance("Torvazo.Formularios.Apresentacao.Formularios." + nomeForms[0]))
            {
                if (formulario != null)
                {
                    formulario.CodigoTipoInformacaoFinanceira = Convert.ToInt32(nomeForms[1]);
                    formulario.CodigoTipoDemonstracaoFinanceira = Convert.ToInt32(nomeForms[2]);
                    formulario.NumeroIdentificacaoPeriodo = Convert.ToInt32(nomeForms[3]);
                    formulario.MontagemRelatorio = true;
                    formulario.ValorMobiliarioSecuritizadora = valorMobiliarioSecuritizadora;
                    formulario.WindowState = FormWindowState.Minimized;
                    formulario.MdiParent = _formularioMdi;
                    // Start runs only after every property above is set, and the grid is read only
                    // after it returns.
                    formulario.Start();

                    // A null data source here makes the caller stop without building the report.
                    lista = (List<InfoFinaDfinSecAuxiliarEspelho>)formulario.DataGridDemonstracaoFinanceira.DataGridDataSource;

                    // Columns are copied in grid order; TransformarListaEspelho relies on that
                    // order to tell account, description and value columns apart.
                    colunas = new List<DataGridViewColumn>();
                    foreach (DataGridViewColumn column in formulario.DataGridDemonstracaoFinanceira.Collumns)
                    {
                        colunas.Add(column);
                    }
                }
            }
        }

        /// <summary>
        /// Gera o arquivo rdl de acordo com a quantidade de colunas.
        /// </summary>
        /// <param name="quantidadeColunas">QUantidade de coluans.</param>
        /// <returns>Retorna a string com o conteúdo do arquivo para ser processado.</returns>
        protected StringReader GerarArquivoRdlc(int quantidadeColunas)
        {

            // The first argument already ends in a separator, so Combine only appends the file
            // name.
            string path = System.IO.Path.Combine(Application.StartupPath + "\\\\Relatorios\\Securitizadoras\\", "RelatorioDemonstracaoFinanceira.rdlc");
            TextReader tr = null;
            tr = new StreamReader(path);

            XmlDocument xd = new XmlDocument();
            // With no resolver, the document does not fetch external resources while loading. The
            // reader is closed right after, because the template is edited only in memory and
            // never written back.
            xd.XmlResolver = null;
            xd.Load(tr);
            tr.Close();

            Decimal pageWidth = 0;
            Decimal pageHeight = .1M;
            Decimal marginLeft = 0;
            Decimal marginRight = 0;
            Decimal marginTop = 0;
            Decimal marginBottom = 0;
            Decimal widthConta = 0;
            Decimal widthDescricao = 0;
            Decimal widthColuna;
            int columSpan = 0;

            XmlNode node;
            XmlNode cloneNode;
            // Template sizes look like "1.5cm"; en-US culture parses and writes them with a dot,
            // whatever the user's culture.
            CultureInfo us = CultureInfo.GetCultureInfo("en-US");

            marginLeft = Convert.ToDecimal(xd["Report"]["LeftMargin"].InnerText.Replace("cm", ""), us);
            marginRight = Convert.ToDecimal(xd["Report"]["RightMargin"].InnerText.Replace("cm", ""), us);
            marginTop = Convert.ToDecimal(xd["Report"]["TopMargin"].InnerText.Replace("cm", ""), us);
            marginBottom = Convert.ToDecimal(xd["Report"]["BottomMargin"].InnerText.Replace("cm", ""), us);

            // Verifica o tamanho da página.
            // Portrait.
            if (quantidadeColunas <= 2)
            {
                // Up to two value columns fit an A4 portrait page of 21 x 29.7 cm. Three or more
                // switch to landscape, giving the columns 29.7 cm of width.
                pageWidth = 21;
                pageHeight = 29.7M;
                xd["Report"]["PageWidth"].InnerText = "21cm";
                xd["Report"]["InteractiveWidth"].InnerText = "21cm";
                xd["Report"]["PageHeight"].InnerText = "29.7cm";
                xd["Report"]["InteractiveHeight"].InnerText = "29.7cm";
            }
            // Landscape.
            else
            {
                pageWidth = 29.7M;
                pageHeight = 21;
                xd["Report"]["PageWidth"].InnerText = "29.7cm";
                xd["Report"]["InteractiveWidth"].InnerText = "29.7cm";
                xd["Report"]["PageHeight"].InnerText = "21cm";
                xd["Report"]["InteractiveHeight"].InnerText = "21cm";
            }

            // Columns get narrower as the count grows. Since 1 and 2 are caught by the first test,
            // the second branch in effect covers 3 and 4. A count of zero or less matches no
            // branch and leaves both widths at 0.
            if (quantidadeColunas >= 1 & quantidadeColunas <= 2)
            {
                widthConta = 2.1M;
                widthDescricao = 4.2M;
                columSpan = 9;
            }
            else if (quantidadeColunas >= 2 & quantidadeColunas <= 4)
            {
                widthConta = 1.96M;
                widthDescricao = 3.73M;
                columSpan = 8;
            }
            else if (quantidadeColunas >= 5 & quantidadeColunas <= 6)
            {
                widthConta = 1.63M;
                widthDescricao = 3.26M;
                columSpan = 7;
            }
            else if (quantidadeColunas >= 7 & quantidadeColunas <= 8)
            {
                widthConta = 1.4M;
                widthDescricao = 2.8M;
                columSpan = 6;
            }
            else if (quantidadeColunas == 9)
            {
                widthConta = 1.18M;
                widthDescricao = 2.4M;
                columSpan = 5;
            }
            else if (quantidadeColunas >= 10)
            {
                widthConta = 1.05M;
                widthDescricao = 2.05M;
                columSpan = 4;
            }

            // The first table column holds the account code. The last is the template's only value
            // column, and its width becomes that of every value column, because later ones are
            // cloned from it.
            xd["Report"]["Body"]["ReportItems"]["Table"]["TableColumns"].ChildNodes[0]["Width"].InnerText = string.Format("{0}cm", widthConta.ToString(us));
            xd["Report"]["Body"]["ReportItems"]["Table"]["TableColumns"].LastChild["Width"].InnerText = string.Format("{0}cm", widthDescricao.ToString(us));

            node = xd["Report"]["Body"]["ReportItems"]["Table"]["TableColumns"].LastChild;
            // Reads back the value-column width and gives the description column whatever the page
            // leaves: page width minus all value columns, the account column, both margins and
            // 0.25 cm. Example with four value columns in landscape and 1 cm margins: 29.7 - 4 x
            // 3.73 = 14.78, minus 1.96 + 2 + 0.25, leaves 10.57 cm.
            widthDescricao = Convert.ToDecimal(node.InnerText.Replace("cm", ""), us);
            widthDescricao = pageWidth - (widthDescricao * quantidadeColunas);
            widthDescricao -= widthConta + (marginLeft + marginRight) + .25M;

            node = xd["Report"]["Body"]["ReportItems"]["Table"]["TableColumns"].ChildNodes[1]["Width"];
            node.InnerText = string.Format("{0}cm", widthDescricao.ToString(us));


            // The template holds one value column, Coluna1. Each pass adds column i by cloning the
            // current last detail cell, header cell and column definition, so four value columns
            // take three passes. With one column or fewer, the loop does not run.
            for (int i = 2; i <= quantidadeColunas; i++)
            {
                #region Linhas.

                // The clone of the previous last cell keeps its formatting but gets a unique name
                // and is bound to the row's Coluna{i} field.
                node = xd["Report"]["Body"]["ReportItems"]["Table"]["Details"]["TableRows"].FirstChild.FirstChild;
                cloneNode = xd["Report"]["Body"]["ReportItems"]["Table"]["Details"]["TableRows"].FirstChild.FirstChild.LastChild.Clone();
                cloneNode["ReportItems"].FirstChild.Attributes["Name"].Value = string.Format("txtColuna{0}", i);
                cloneNode["ReportItems"].FirstChild["Value"].InnerText = string.Format("=Fields!Coluna{0}.Value", i);
                node.AppendChild(cloneNode);

                // The second header row takes the column caption from the first row of the
                // "literais" dataset through First(...).
                node = xd["Report"]["Body"]["ReportItems"]["Table"]["Header"]["TableRows"].ChildNodes[1].FirstChild;
                cloneNode = xd["Report"]["Body"]["ReportItems"]["Table"]["Header"]["TableRows"].ChildNodes[1].FirstChild.LastChild.Clone();
                cloneNode["ReportItems"].FirstChild.Attributes["Name"].Value = string.Format("txtColuna{0}Header", i);
                cloneNode["ReportItems"].FirstChild["Value"].InnerText = string.Format("=First(Fields!Coluna{0}.Value, \"literais\")", i);
                node.AppendChild(cloneNode);

                // The new column definition copies the last one's width, which is the value-column
                // width set above.
                node = xd["Report"]["Body"]["ReportItems"]["Table"]["TableColumns"];
                cloneNode = xd["Report"]["Body"]["ReportItems"]["Table"]["TableColumns"].LastChild.Clone();
                node.AppendChild(cloneNode);
                #endregion

                #region Colunas.

                node = xd["Report"]["Body"]["ReportItems"]["Table"]["Header"]["TableRows"].FirstChild.FirstChild;
                // The title cell in the first header row is edited in place, not cloned. Its span
                // covers account, description and every value column, e.g. 6 for four value
                // columns; each pass writes the same value.
                cloneNode = xd["Report"]["Body"]["ReportItems"]["Table"]["Header"]["TableRows"].FirstChild.FirstChild.LastChild;
                cloneNode["ColSpan"].InnerText = (3 + (quantidadeColunas - 1)).ToString();
                #endregion
            }

            // The whole edited document is handed back for LoadReportDefinition.
            StringReader srRetornar = new StringReader(xd.InnerXml);
            return srRetornar;
        }

        /// <summary>
        /// Transforma a lista e espelho, e retorna uma lista do tipo view.
        /// </summary>
        /// <param name="listaEspelho">Lista para ser transformada.</param>
        /// <param name="quantidadeColunas">Quantidades de colunas</param>
        /// <returns>Retorna uma lista do tipo view.</returns>
        protected List<ViewRelatorioDemonstracaoFinanceira> TransformarListaEspelho(List<InfoFinaDfinSecAuxiliarEspelho> listaEspelho, List<DataGridViewColumn> colunas, long numeroSequencialDocumento, ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora, ref List<ViewRelatorioDemonstracaoFinanceiraLiterais> listaLiterais, ref int quantidadeColunas)
        {
            List<ViewRelatorioDemonstracaoFinanceira> view = new List<ViewRelatorioDemonstracaoFinanceira>();
            // Maps each selected grid column to its position among the selected ones. Position,
            // not name, decides the report field, so the account column must come first and the
            // description second.
            Dictionary<DataGridViewColumn, int> indiceColunas = new Dictionary<DataGridViewColumn, int>();
            colunas.ForEach(column =>
            {
                // Hidden columns and any other names are ignored.
                if (column.Visible && (column.Name == "CodigoConta" |
                    column.Name == "Descricao" |
                    column.Name.StartsWith("ValorColuna")))
                {
                    indiceColunas.Add(column, indiceColunas.Count);
                }
            });
            // Number of value columns, assuming both account and description were selected; e.g.
            // five selected columns give 3.
            quantidadeColunas = indiceColunas.Count - 2;

            foreach (KeyValuePair<DataGridViewColumn, int> colunasKvp in indiceColunas)
            {
                string campo = string.Empty;
                // Position 0 fills CodigoConta, 1 fills Descricao, and 2 onward fill Coluna1,
                // Coluna2 and so on. The literals type needs a property for each resulting name,
                // or GetProperty returns null and SetValue throws.
                switch (colunasKvp.Value)
                {
                    case 0:
                        campo = "CodigoConta";
                        break;
                    case 1:
                        campo = "Descricao";
                        break;
                    default:
                        campo = "Coluna" + (colunasKvp.Value - 1).ToString();
                        break;
                }

                // The grid column's header text becomes the caption shown in the report header.
                object valor = colunasKvp.Key.HeaderText;
                // All captions go into one shared literals row, created on the first pass. The
                // shared fields below are written again on every pass with the same values.
                ViewRelatorioDemonstracaoFinanceiraLiterais item = listaLiterais.Count > 0 ? listaLiterais[0] : new ViewRelatorioDemonstracaoFinanceiraLiterais();
                if (listaLiterais.Count == 0) listaLiterais.Add(item);

                item.GetType().GetProperty(campo).SetValue(item, valor, null);

                item.TituloRelatorio = _tituloRelatorio;
                using (FormularioBase formulario = new FormularioBase())
                {
                    if(listaEspelho.Count > 0)
                        item.Moeda = formulario.EscalaMoeda(numeroSequencialDocumento);
                    item.ValorMobiliario = _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoValorMobiliarioSecuritizadora(valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario, true);
                    item.RegimeFiduciario = _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoRegimeFiduciario(valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario, false);
                    item.EmissaoSerie = _valorMobiliarioSecuritizadoraGerenciador.MontarTextoSerieEmissao(valorMobiliarioSecuritizadora);

                    // Header captions are looked up by key through the base form's
                    // LiteralTraduzida.
                    item.LiteralValorMobiliario = LiteralTraduzida("TITULO_VALOR_MOBILIARIO").DescricaoCompletaLiteral;
                    item.LiteralEmissaoSerie = LiteralTraduzida("TITULO_EMISSAO_SERIES").DescricaoCompletaLiteral;
                    item.LiteralRegimeFiduciario = LiteralTraduzida("TITULO_TELA_REGIME_FIDUCIARIO").DescricaoCompletaLiteral;
                }
            }

            // Drops rows whose description is empty or white space. A null Descricao would throw
            // on Trim.
            listaEspelho = listaEspelho.FindAll(member => !string.IsNullOrEmpty(member.Descricao.Trim()));

            listaEspelho.ForEach(itemEspelho =>
            {
                ViewRelatorioDemonstracaoFinanceira itemView = new ViewRelatorioDemonstracaoFinanceira();

                // Uses the same positional mapping as the literals, but the account goes to Conta.
                // Each grid column's Name must match a property of the mirror row.
                foreach (KeyValuePair<DataGridViewColumn, int> colunasKvp in indiceColunas)
                {
                    string campoView = string.Empty;
                    switch (colunasKvp.Value)
                    {
                        case 0:
                            campoView = "Conta";
                            break;
                        case 1:
                            campoView = "Descricao";
                            break;
                        default:
                            campoView = "Coluna" + (colunasKvp.Value - 1).ToString();
                            break;
                    }

                    object valor = itemEspelho.GetType().GetProperty(colunasKvp.Key.Name).GetValue(itemEspelho, null);

                    if (campoView.StartsWith("Coluna"))
                    {
                        // Missing amounts become zero. Amounts get thousand separators and no
                        // decimals in the configured language, so 1234567.89 becomes "1,234,568"
                        // under en-US.
                        if (valor == null)
                        {
                            valor = "0";
                        }

                        string format = "###,###,###,###,###,##0";

                        valor = Convert.ToDecimal(valor).ToString(format, CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado));
                    }

                    itemView.GetType().GetProperty(campoView).SetValue(itemView, valor, null);
                }

                itemView.OcultarValor = true;

                view.Add(itemView);
            });

            // A placeholder keeps the list from being empty here. With no Conta and no amounts, it
            // fails the visibility test below and is dropped.
            if (view.Count == 0) view.Add(new ViewRelatorioDemonstracaoFinanceira());

            // Copied into a local because a lambda cannot capture a ref parameter.
            int numeroColunas = quantidadeColunas;
            view.ForEach(item =>
            {
                bool visivel = false;
                List<decimal> valores = new List<decimal>();

                // Parses the formatted strings back with the same culture to test for zero. An
                // amount that was shown as "0", such as 0.4, counts as zero.
                for (int i = 1; i <= numeroColunas; i++)
                {
                    object valor = item.GetType().GetProperty("Coluna" + i.ToString()).GetValue(item, null);
                    if (valor == null) valor = (decimal)0;
                    valores.Add(Convert.ToDecimal(valor, CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)));
                }

                // A row is shown if any value column is non-zero; account 3.99 is always shown.
                visivel = valores.Exists(m => !m.Equals(decimal.Zero));

                if (!visivel)
                {
                    if (item.Conta == "3.99") visivel = true;
                }

                item.Visivel = visivel;
            });

            // For 3.99.01 and 3.99.02, a visible child ending in .01, .02 or .03 makes the parent
            // row visible even when its own amounts are zero. & binds tighter than |, so each
            // child is tested with its own Visivel.
            string[] contaPartes = { "3.99.01", "3.99.02" };
            for (int i = 0; i < contaPartes.Length; i++)
            {
                string contaParte = contaPartes[i];
                if (view.Exists(member =>  member.Conta == string.Format("{0}.{1}", contaParte, "01") & member.Visivel |
                                           member.Conta == string.Format("{0}.{1}", contaParte, "02") & member.Visivel |
                                           member.Conta == string.Format("{0}.{1}", contaParte, "03") & member.Visivel))
                {
                    ViewRelatorioDemonstracaoFinanceira viewTotal = view.Find(item =>  item.Conta == contaParte);
                    if (viewTotal != null)
                    {
                        viewTotal.Visivel = true;
                    }
                }
            }

            // Traz somente aqueles que estão visiveis.
            view = view.FindAll(item => item.Visivel);

            // Count reflects only the filtered rows returned.
            Count = view.Count;
            return view;
        }

        public void Dispose()
        {

        }
    }
}
