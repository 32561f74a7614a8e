/*
 * Builds an RDLC report of a financial statement grid and loads it into a ReportViewer. The public
 * PrepararRelatorio opens the statement form named by the tree node as a minimized MDI child and
 * copies its grid rows and columns. It then hands them to the protected overload. That overload
 * flattens the rows into view items plus one header item, and rewrites the template XML to fit the
 * number of value columns. It binds both lists as the data sources "lista" and "literais". Fields
 * carry the viewer, MDI parent, title and cash-flow method suffix between these steps, so the
 * public entry point has to run first.
 */
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Formularios.ITR;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.ItrDfp;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using System.Xml;

namespace Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp
{
    public class RelatorioDemonstracaoFinanceira : FormularioBase, IDisposable
    {
        /// <summary>
        /// Assigned only in the public PrepararRelatorio; the protected overload reads it without
        /// checking, so that overload cannot run before it.
        /// </summary>
        private ReportViewer _reportViewer1;
        /// <summary>
        /// Becomes the MdiParent of the statement form created in
        /// RetornarListaColunasFormularioItrDfp.
        /// </summary>
        private FormularioMdi _formularioMdi;
        /// <summary>
        /// Read by TransformarListaEspelho to fill TituloRelatorio, so it is set before the
        /// protected PrepararRelatorio is called.
        /// </summary>
        private string _tituloRelatorio;

        /// <summary>
        /// Entry point: collects rows and columns from the form described by
        /// treeNodeRelatorio.FormularioAbrir and builds the report. If that step yields a null
        /// list, it stops and leaves the viewer untouched.
        /// </summary>
        public void PrepararRelatorio(FormularioMdi formularioMdi, ReportViewer reportViewer, TreeNodeRelatorio treeNodeRelatorio, string tituloRelatorio)
        {
            // Non-null starting values; they stay as given if the form type cannot be created, and
            // then an empty list reaches the report.
            List<DataGridViewColumn> colunas = new List<DataGridViewColumn>();
            List<InfoFinaDFinEspelho> lista = new List<InfoFinaDFinEspelho>();

            _formularioMdi = formularioMdi;
            _reportViewer1 = reportViewer;
            // Must come before setting the title and building the report because it also sets
            // _complementoTituloRelatorio_FluxoCaixa_Direto_Indireto, which
            // TransformarListaEspelho reads.
            this.RetornarListaColunasFormularioItrDfp(treeNodeRelatorio.FormularioAbrir, ref lista, ref colunas);
            // Null here means either a cash-flow statement with neither method chosen or a grid
            // data source that is null.
            if (lista == null)
                return;

            _tituloRelatorio = tituloRelatorio;
            this.PrepararRelatorio(lista, colunas);
        }

        /// <summary>
        /// Produces the data lists first because their value-column count decides the page layout
        /// that GerarArquivoRdlc writes.
        /// </summary>
        protected void PrepararRelatorio(List<InfoFinaDFinEspelho> listaEspelho, List<DataGridViewColumn> colunas)
        {
            int quantidadeColunas = 0;
            List<ViewRelatorioDemonstracaoFinanceiraLiterais> listaLiterais = new List<ViewRelatorioDemonstracaoFinanceiraLiterais>();

            // quantidadeColunas comes back as the number of visible ValorColuna grid columns.
            List<ViewRelatorioDemonstracaoFinanceira> lista = this.TransformarListaEspelho(listaEspelho, colunas, ref listaLiterais, ref quantidadeColunas);
            StringReader reportDefinition = this.GerarArquivoRdlc(quantidadeColunas);
            // Reset clears the earlier definition and data sources, so the two Add calls below do
            // not pile up on repeated runs.
            _reportViewer1.Reset();
            _reportViewer1.ProcessingMode = ProcessingMode.Local;
            _reportViewer1.LocalReport.LoadReportDefinition(reportDefinition);
            // The names "lista" and "literais" must match the dataset names in the template;
            // header cells refer to "literais" through First(...).
            _reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lista));
            _reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", listaLiterais));
        }
        /// <summary>
        /// Holds "Método Direto" or "Método Indireto" when a cash-flow radio button is checked;
        /// TransformarListaEspelho appends it to the title after " - ".
        /// </summary>
        private string _complementoTituloRelatorio_FluxoCaixa_Direto_Indireto;

        protected void RetornarListaColunasFormularioItrDfp(string formularioAbrir, ref List<InfoFinaDFinEspelho> lista, ref List<DataGridViewColumn> colunas)
        {
            // formularioAbrir must hold four '|'-separated parts: a form type name relative to
            // Torvazo.Formularios.Apresentacao.Formularios, then three integers. Fewer parts or
            // non-numeric values throw.
            string[] strings = formularioAbrir.Split('|');
            // CreateInstance returns null for an unknown type name, which the next check skips. A
            // type that exists but is not FormularioDemonstracaoFinanceiraITR makes the cast
            // throw. The using block disposes the form once its data has been copied.
            using (FormularioDemonstracaoFinanceiraITR formulario = (FormularioDemonstracaoFinanceiraITR)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(string.Concat(@"Torvazo.Formularios.Apresentacao.Formularios.", strings[0])))
            {
                if (formulario != null)
                {
                    // The three codes are assigned before Start so they are already set when it
                    // runs.
                    formulario.CodigoTipoInformacaoFinanceira = Convert.ToInt32(strings[1]);
                    formulario.CodigoTipoDemonstracaoFinanceira = Convert.ToInt32(strings[2]);
                    formulario.NumeroIdentificacaoPeriodo = Convert.ToInt32(strings[3]);

                    // The form is minimized and parented to the MDI window, and it is used only to
                    // load its grid.
                    formulario.WindowState = FormWindowState.Minimized;
                    formulario.MdiParent = _formularioMdi;
                    formulario.Start();

                    // A QuadroDiversos statement with neither the direct nor the indirect method
                    // selected yields a null list, so the caller builds no report.
                    if (formulario.CodigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.QuadroDiversos && !formulario.rbtDireto.Checked && !formulario.rbtIndireto.Checked)
                    {
                        lista = null;
                    }
                    else
                    {
                        // If neither button is checked, the field keeps whatever value it already
                        // had.
                        if (formulario.rbtDireto.Checked)
                            _complementoTituloRelatorio_FluxoCaixa_Direto_Indireto = "Método Direto";
                        else if (formulario.rbtIndireto.Checked)
                            _complementoTituloRelatorio_FluxoCaixa_Direto_Indireto = "Método Indireto";

                        // The cast expects the grid's data source to be a
                        // List<InfoFinaDFinEspelho>; any other type throws here.
                        lista = (List<InfoFinaDFinEspelho>)formulario.DataGridDemonstracaoFinanceira.DataGridDataSource;
                    }

                    // Columns are copied even when lista was set to null, but the caller ignores
                    // them in that case.
                    colunas = new List<DataGridViewColumn>();
                    foreach (DataGridViewColumn column in formulario.DataGridDemonstracaoFinanceira.Collumns)
                    {
                        colunas.Add(column);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the RDLC template from the Relatorios\ItrDfp folder under the startup path and
        /// rewrites it in memory for quantidadeColunas value columns. The template file is left
        /// unchanged, and the edited XML comes back as a reader.
        /// </summary>
        protected StringReader GerarArquivoRdlc(int quantidadeColunas)
        {
            int tamanhoFonte = 0;
            string reportPath = System.IO.Path.Combine(Application.StartupPath + "\\\\Relatorios\\ItrDfp\\", "RelatorioDemonstracaoFinanceira.rdlc");
            TextReader textReader = new StreamReader(reportPath);
            XmlDocument xmlReport = new XmlDocument();
            xmlReport.Load(textReader);
            textReader.Close();

            XmlNode node, nodeClone;
            decimal pageWidth = 0M;
            decimal pageHeight = 0M;
            decimal leftMargin = 0M;
            decimal rightMargin = 0M;
            decimal topMargin = 0M;
            decimal bottomMargin = 0M;
            decimal columnWidth = 0M;
            decimal contentWidth = 0M;

            // Template sizes use '.' as the decimal point whatever the user culture, so both
            // parsing and writing use en-US.
            System.Globalization.CultureInfo cultura = System.Globalization.CultureInfo.GetCultureInfo("en-US");

            // Margins are stored like "1.5cm"; removing "cm" leaves a number to parse, and a
            // missing element or other unit throws.
            leftMargin = System.Convert.ToDecimal(xmlReport["Report"]["LeftMargin"].InnerText.Replace("cm", ""), cultura);
            rightMargin = System.Convert.ToDecimal(xmlReport["Report"]["RightMargin"].InnerText.Replace("cm", ""), cultura);
            topMargin = System.Convert.ToDecimal(xmlReport["Report"]["TopMargin"].InnerText.Replace("cm", ""), cultura);
            bottomMargin = System.Convert.ToDecimal(xmlReport["Report"]["BottomMargin"].InnerText.Replace("cm", ""), cultura);

            // Up to two value columns use an A4 portrait page of 21 x 29.7 cm; more columns switch
            // to landscape, 29.7 x 21 cm.
            if (quantidadeColunas <= 2)
            {
                pageWidth = 21M;
                pageHeight = 29.7M;

                xmlReport["Report"]["PageWidth"].InnerText = "21cm";
                xmlReport["Report"]["InteractiveWidth"].InnerText = "21cm";
                xmlReport["Report"]["PageHeight"].InnerText = "29.7cm";
                xmlReport["Report"]["InteractiveHeight"].InnerText = "29.7cm";
            }
            else
            {
                pageWidth = 29.7M;
                pageHeight = 21M;

                xmlReport["Report"]["PageWidth"].InnerText = "29.7cm";
                xmlReport["Report"]["InteractiveWidth"].InnerText = "29.7cm";
                xmlReport["Report"]["PageHeight"].InnerText = "21cm";
                xmlReport["Report"]["InteractiveHeight"].InnerText = "21cm";
            }

            // Each tier gives the account-code column width, each value column's width and the
            // font size. The >= 2 test in the next tier never matches 2, because the first tier
            // takes it. A count of zero or less matches no tier and keeps all three at 0.
            if (quantidadeColunas >= 1 && quantidadeColunas <= 2)
            {
                columnWidth = 2.1M;
                contentWidth = 4.2M;
                tamanhoFonte = 9;
            }
            else if (quantidadeColunas >= 2 && quantidadeColunas <= 4)
            {
                columnWidth = 1.96M;
                contentWidth = 3.73M;
                tamanhoFonte = 8;
            }
            else if (quantidadeColunas >= 5 && quantidadeColunas <= 6)
            {
                columnWidth = 1.63M;
                contentWidth = 3.26M;
                tamanhoFonte = 7;
            }
            else if (quantidadeColunas >= 7 && quantidadeColunas <= 8)
            {
                columnWidth = 1.4M;
                contentWidth = 2.8M;
                tamanhoFonte = 6;
            }
            else if (quantidadeColunas == 9)
            {
                columnWidth = 1.18M;
                contentWidth = 2.4M;
                tamanhoFonte = 5;
            }
            else if (quantidadeColunas >= 10)
            {
                columnWidth = 1.05M;
                contentWidth = 2.05M;
                tamanhoFonte = 4;
            }

            // The first table column holds the account code; the last one is the template's single
            // value column, which every later value column is cloned from.
            xmlReport["Report"]["Body"]["ReportItems"]["Table"]["TableColumns"].ChildNodes[0]["Width"].InnerText = string.Format("{0}cm", columnWidth.ToString(cultura));
            xmlReport["Report"]["Body"]["ReportItems"]["Table"]["TableColumns"].LastChild["Width"].InnerText = string.Format("{0}cm", contentWidth.ToString(cultura));

            nodeClone = xmlReport["Report"]["Body"]["ReportItems"]["Table"]["TableColumns"].LastChild;
            // Reads the value width back from the last column's text, then gives the description
            // column whatever page width is left.
            contentWidth = Convert.ToDecimal(nodeClone.InnerText.Replace("cm", ""), cultura);
            // Example with 4 value columns, landscape and 1 cm margins each: 29.7 - 3.73*4 =
            // 14.78, then minus (1.96 + 2 + 0.25) gives 10.57 cm for the description.
            contentWidth = pageWidth - contentWidth * (decimal)quantidadeColunas;
            contentWidth -= columnWidth + (leftMargin + rightMargin) + 0.25M;

            nodeClone = xmlReport["Report"]["Body"]["ReportItems"]["Table"]["TableColumns"].ChildNodes[1]["Width"];
            nodeClone.InnerText = string.Format("{0}cm", contentWidth.ToString(cultura));

            // Font sizes are set before cloning, so every cloned cell already carries the new
            // size.
            foreach (XmlNode column in xmlReport["Report"]["Body"]["ReportItems"]["Table"]["Details"]["TableRows"]["TableRow"]["TableCells"])
            {
                column["ReportItems"]["Textbox"]["Style"]["FontSize"].InnerText = string.Format("{0}pt", tamanhoFonte.ToString());
            }

            // ChildNodes[1] is the second header row, holding the column headings; the first
            // header row holds the spanning title cell.
            foreach (XmlNode column in xmlReport["Report"]["Body"]["ReportItems"]["Table"]["Header"]["TableRows"].ChildNodes[1]["TableCells"])
            {
                column["ReportItems"]["Textbox"]["Style"]["FontSize"].InnerText = string.Format("{0}pt", tamanhoFonte.ToString());
            }

            // The template already has one value column, so only columns 2..N are added. Each pass
            // clones the current last detail cell, header cell and TableColumn, then renames the
            // clone to match. With N = 1 or less nothing is cloned.
            for (int coluna = 2; coluna <= quantidadeColunas; coluna++)
            {
                node = xmlReport["Report"]["Body"]["ReportItems"]["Table"]["Details"]["TableRows"].FirstChild.FirstChild;
                nodeClone = xmlReport["Report"]["Body"]["ReportItems"]["Table"]["Details"]["TableRows"].FirstChild.FirstChild.LastChild.Clone();

                nodeClone["ReportItems"].FirstChild.Attributes["Name"].Value = string.Format("txtColuna{0}", coluna);
                // Binds the new detail cell to property ColunaN of the "lista" rows, for example
                // =Fields!Coluna3.Value for the third column.
                nodeClone["ReportItems"].FirstChild["Value"].InnerText = string.Format("=Fields!Coluna{0}.Value", coluna);

                node.AppendChild(nodeClone); // Inserir TableCell

                node = xmlReport["Report"]["Body"]["ReportItems"]["Table"]["Header"]["TableRows"].ChildNodes[1].FirstChild;
                nodeClone = xmlReport["Report"]["Body"]["ReportItems"]["Table"]["Header"]["TableRows"].ChildNodes[1].FirstChild.LastChild.Clone();

                nodeClone["ReportItems"].FirstChild.Attributes["Name"].Value = string.Format("txtColuna{0}Header", coluna);
                // Header cells take their text from the single literals item, whose ColunaN holds
                // the grid header text.
                nodeClone["ReportItems"].FirstChild["Value"].InnerText = string.Format("=First(Fields!Coluna{0}.Value, \"literais\")", coluna);

                node.AppendChild(nodeClone); // Inserir TableCell

                node = xmlReport["Report"]["Body"]["ReportItems"]["Table"]["TableColumns"];
                nodeClone = xmlReport["Report"]["Body"]["ReportItems"]["Table"]["TableColumns"].LastChild.Clone();

                node.AppendChild(nodeClone); // Inserir TableColumn

                // ColSpan
                node = xmlReport["Report"]["Body"]["ReportItems"]["Table"]["Header"]["TableRows"].FirstChild.FirstChild;
                nodeClone = xmlReport["Report"]["Body"]["ReportItems"]["Table"]["Header"]["TableRows"].FirstChild.FirstChild.LastChild;

                // Makes the title cell span all columns, code plus description plus N values. For
                // example, N = 4 gives 6, the same value on every pass.
                nodeClone["ColSpan"].InnerText = (3 + (quantidadeColunas - 1)).ToString();
            }

            StringReader readerRdlc = new StringReader(xmlReport.InnerXml);

            return readerRdlc;
        }


        /// <summary>
        /// Maps grid columns to view properties by the order they appear, not by name. The first
        /// selected column is taken as the account code and the second as the description, so the
        /// grid must list them in that order.
        /// </summary>
        protected List<ViewRelatorioDemonstracaoFinanceira> TransformarListaEspelho(List<InfoFinaDFinEspelho> listaEspelho, List<DataGridViewColumn> colunas, ref List<ViewRelatorioDemonstracaoFinanceiraLiterais> listaLiterais, ref int quantidadeColunas)
        {
            List<ViewRelatorioDemonstracaoFinanceira> lista = new List<ViewRelatorioDemonstracaoFinanceira>();
            Dictionary<DataGridViewColumn, int> indiceColunas = new Dictionary<DataGridViewColumn, int>();

            colunas.ForEach((column) =>
            {
                // Only visible columns are kept, so a hidden value column does not appear in the
                // report or the count.
                if (column.Visible && ((column.Name == "CodigoConta") | (column.Name == "Descricao") | (column.Name.StartsWith("ValorColuna"))))
                    indiceColunas.Add(column, indiceColunas.Count);
            });

            // Subtracts the code and description columns. For example, 6 selected columns give 4
            // value columns.
            quantidadeColunas = indiceColunas.Count - 2;

            foreach (KeyValuePair<DataGridViewColumn, int> indice in indiceColunas)
            {
                string propertyName = string.Empty;

                switch (indice.Value)
                {
                    case 0:
                        propertyName = "CodigoConta";
                        break;

                    case 1:
                        propertyName = "Descricao";
                        break;

                    default:
                        // Position 2 becomes Coluna1, position 3 becomes Coluna2, and so on,
                        // lining up with the Coluna fields cloned into the template.
                        propertyName = string.Concat("Coluna", (indice.Value - 1).ToString());
                        break;
                }

                object propertyValue = indice.Key.HeaderText;
                // One literals item is created on the first pass and reused, so listaLiterais
                // always ends up with at most one entry.
                ViewRelatorioDemonstracaoFinanceiraLiterais itemLiterais = listaLiterais.Count > 0 ? listaLiterais[0] : new ViewRelatorioDemonstracaoFinanceiraLiterais();

                if (listaLiterais.Count == 0)
                    listaLiterais.Add(itemLiterais);

                itemLiterais.GetType().GetProperty(propertyName).SetValue(itemLiterais, propertyValue, null);

                if (string.IsNullOrEmpty(_complementoTituloRelatorio_FluxoCaixa_Direto_Indireto))
                    itemLiterais.TituloRelatorio = _tituloRelatorio;
                else
                    itemLiterais.TituloRelatorio = string.Format("{0} - {1}", _tituloRelatorio, _complementoTituloRelatorio_FluxoCaixa_Direto_Indireto);

                using (FormularioBase formularioBase = new FormularioBase())
                {
                    // The currency scale comes from the first row's document number and is left
                    // unset when there are no rows.
                    if (listaEspelho.Count > 0)
                        itemLiterais.Moeda = formularioBase.EscalaMoeda(Convert.ToInt64(listaEspelho[0].NumeroSequencialDocumento));
                }
            }

            // Rows whose description is blank or only whitespace are dropped before conversion.
            // This only rebinds the local variable; the caller's list is unchanged.
            listaEspelho = listaEspelho.FindAll(member => (!string.IsNullOrEmpty(member.Descricao.Trim())));

            listaEspelho.ForEach((itemEspelho) =>
            {
                ViewRelatorioDemonstracaoFinanceira novoItem = new ViewRelatorioDemonstracaoFinanceira();

                foreach (KeyValuePair<DataGridViewColumn, int> indice in indiceColunas)
                {
                    string propertyName = string.Empty;

                    switch (indice.Value)
                    {
                        case 0:
                            // Data rows use Conta where the literals item uses CodigoConta; the
                            // visibility checks below compare Conta.
                            propertyName = "Conta";
                            break;

                        case 1:
                            propertyName = "Descricao";
                            break;

                        default:
                            propertyName = string.Concat("Coluna", (indice.Value - 1).ToString());
                            break;
                    }

                    // Reads the source value through the property named like the grid column, so
                    // each selected column name must exist on InfoFinaDFinEspelho.
                    object propertyValue = itemEspelho.GetType().GetProperty(indice.Key.Name).GetValue(itemEspelho, null);

                    if (propertyName.StartsWith("Coluna"))
                    {
                        if (propertyValue == null)
                        {
                            propertyValue = "0";
                        }

                        // Values are formatted with group separators in the configured culture, as
                        // whole numbers or with five decimals when IndicadorDecimal is set. For
                        // example, 1234567 under pt-BR becomes "1.234.567".
                        string format = "###,###,###,###,###,##0";
                        if (itemEspelho.IndicadorDecimal)
                            format = "###,###,###,###,###,##0.00000";

                        propertyValue = Convert.ToDecimal(propertyValue).ToString(format, CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado));
                    }

                    novoItem.GetType().GetProperty(propertyName).SetValue(novoItem, propertyValue, null);
                }

                novoItem.OcultarValor = true;

                // Rows 3.99, 3.99.01 and 3.99.02 get OcultarValor set when all twelve ValorColuna
                // fields are zero. The exception is an individual ITR comprehensive-income
                // statement of a financial company. The type codes are compared as strings against
                // the enum numbers.
                bool isValor = (itemEspelho.CodigoConta == "3.99" || itemEspelho.CodigoConta == "3.99.01" || itemEspelho.CodigoConta == "3.99.02")
               && !(itemEspelho.CodigoTipoDemonstracaoFinanceira == ((int)(TipoDemonstracaoFinanceira.DemonstracaoResultadoAbrangenciaGlobal)).ToString()
               && itemEspelho.CodigoTipoEmpresa == ((int)(TipoEmpresa.Financeira)).ToString()
               && itemEspelho.CodigoTipoInformacaoFinanceira == ((int)(TipoInformacaoFinanceira.ITR_Individual)).ToString());

                if (isValor)
                {
                    bool zero = Convert.ToDecimal(itemEspelho.ValorColuna1) == 0 && Convert.ToDecimal(itemEspelho.ValorColuna2) == 0 && Convert.ToDecimal(itemEspelho.ValorColuna3) == 0 &&
                                    Convert.ToDecimal(itemEspelho.ValorColuna4) == 0 && Convert.ToDecimal(itemEspelho.ValorColuna5) == 0 && Convert.ToDecimal(itemEspelho.ValorColuna6) == 0 &&
                                    Convert.ToDecimal(itemEspelho.ValorColuna7) == 0 && Convert.ToDecimal(itemEspelho.ValorColuna8) == 0 && Convert.ToDecimal(itemEspelho.ValorColuna9) == 0 &&
                                    Convert.ToDecimal(itemEspelho.ValorColuna10) == 0 && Convert.ToDecimal(itemEspelho.ValorColuna11) == 0 && Convert.ToDecimal(itemEspelho.ValorColuna12) == 0;

                    if (zero)
                    {
                        novoItem.OcultarValor = true;
                    }
                    else
                    {
                        novoItem.OcultarValor = false;
                    }
                }
                else
                {
                    novoItem.OcultarValor = false;
                }
                
                    lista.Add(novoItem);
            });

            #region Lista vazia
            if (lista.Count == 0)
                lista.Add(new ViewRelatorioDemonstracaoFinanceira());
            #endregion

            #region Coluna Visivel : Defini se a linha está visivel ou não na apresentação

            // Define se a Linha é visivel ou não
            // -ao menos uma coluna diferente de zero.
            // ou "3.99" é visivel para aparecer esse item com o valor resultado.

            int numeroColunas = quantidadeColunas;

            lista.ForEach((item) =>
            {
                bool visivel = false;
                List<decimal> listaTeste = new List<decimal>();

                // The values are already formatted strings, so they are parsed back with the same
                // configured culture used to format them.
                for (int coluna = 1; coluna <= numeroColunas; coluna++)
                {
                    object valorColuna = item.GetType().GetProperty(string.Concat("Coluna", coluna.ToString())).GetValue(item, null);
                    if (valorColuna == null) valorColuna = (object)0;

                    listaTeste.Add(Convert.ToDecimal(valorColuna, CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)));
                }

                // A row is visible when at least one value column is non-zero. Account 3.99 is
                // kept even when all its values are zero.
                visivel = listaTeste.Exists((m) => !(m.Equals(decimal.Zero)));

                if (!visivel)
                {
                    if (item.Conta == "3.99")
                        visivel = true;
                }

                item.Visivel = visivel;
            });

            #endregion Coluna Visivel

            // A parent 3.99.01 or 3.99.02 row is forced visible when a visible child ending in
            // .01, .02 or .03 exists. This happens even if the parent's own values are all zero.
            string[] listaTemp = { "3.99.01", "3.99.02" };

            for (int i = 0; i < listaTemp.Length; i++)
            {
                string contaParte = listaTemp[i];

                if (lista.Exists(item => item.Conta == string.Format("{0}.{1}", contaParte, "01") & item.Visivel |
                       item.Conta == string.Format("{0}.{1}", contaParte, "02") & item.Visivel |
                       item.Conta == string.Format("{0}.{1}", contaParte, "03") & item.Visivel))
                {
                    var itemConta = lista.Find(item => item.Conta == contaParte);
                    if (itemConta != null)
                    {
                        itemConta.Visivel = true;
                    }
                }
            }

            // Only visible rows reach the report, and Count records how many there are.
            lista = lista.FindAll(item => item.Visivel);

            Count = lista.Count;

            return lista;
        }

        /// <summary>
        /// Row count of the list last returned by TransformarListaEspelho.
        /// </summary>
        public int Count { get; set; }

        #region Implement IDisposable
        public void Dispose()
        { }
        #endregion
    }
}
