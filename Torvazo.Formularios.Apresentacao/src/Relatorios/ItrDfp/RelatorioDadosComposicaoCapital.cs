/*
 * Builds a local RDLC report of share capital by pointing the given ReportViewer at a report file
 * beside the executable and feeding it two one-row data sources. The first pass fills the literals
 * object with translated headers, the quantity scale and a dated caption for each period kept by
 * the document-type filter. It also marks each of those columns visible. The second pass reads
 * that visibility back and, for a visible column, calls the capital manager's count methods by
 * name and writes six formatted counts into the data object. The order matters, because values are
 * fetched only for columns the first pass made visible. Both objects are then bound under the
 * names "lista" and "literais", and Count records the row total.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;
using Torvazo.Formularios.Gerenciador;
using Microsoft.Reporting.WinForms;

namespace Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp
{
    /// <summary>
    /// Builds the share capital table: paid-in and treasury shares split into common, preferred and
    /// total, in up to three period columns.
    /// </summary>
    public class RelatorioDadosComposicaoCapital : Formularios.FormularioBase, IDisposable
    {
        /// <summary>
        /// Backing field for Count; it is written only at the end of PrepararRelatorio.
        /// </summary>
        private int _count;
        /// <summary>
        /// Holds the number of data rows bound by the last PrepararRelatorio call, and stays 0
        /// until that method has run.
        /// </summary>
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Header texts and column visibility go into the literals row, while share counts go into
        /// the single data row.
        /// </summary>
        public void PrepararRelatorio(ReportViewer reportViewer, TreeNodeRelatorio treeNodeRelatorio, string tituloRelatorio)
        {
            // Reset clears whatever the viewer held before, so data sources from an earlier report
            // don't sit next to the two added at the end of this method.
            reportViewer.Reset();
            reportViewer.ProcessingMode = ProcessingMode.Local;
            // The whole executable path is uppercased and the "EMPRESASNET.EXE" part removed,
            // leaving its folder. For example, "C:\App\EmpresasNet.exe" becomes "C:\APP\", which
            // gives "C:\APP\Relatorios\ItrDfp\RelatorioDadosComposicaoCapital.rdlc".
            reportViewer.LocalReport.ReportPath = Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "Relatorios\\ItrDfp\\RelatorioDadosComposicaoCapital.rdlc";

            List<Views.ItrDfp.ViewRelatorioDadosComposicaoCapital> viewList = new List<Views.ItrDfp.ViewRelatorioDadosComposicaoCapital>();
            List<Views.ItrDfp.ViewRelatorioDadosComposicaoCapitalLiterais> viewListLiterais = new List<Views.ItrDfp.ViewRelatorioDadosComposicaoCapitalLiterais>();
            // Both managers are built from the same document number in the tree node, so periods
            // and share counts come from the same document.
            ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador composicaoCapitalSocialDemonstracaoFinanceiraGerenciador = new ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador(treeNodeRelatorio.NumeroSequencialDocumento);
            // This first instance is never filled; it is replaced by a fresh one before the counts
            // are written.
            Views.ItrDfp.ViewRelatorioDadosComposicaoCapital viewRelatorioDadosComposicaoCapital = new Views.ItrDfp.ViewRelatorioDadosComposicaoCapital();
            Views.ItrDfp.ViewRelatorioDadosComposicaoCapitalLiterais viewRelatorioDadosComposicaoCapitalLiterais = new Views.ItrDfp.ViewRelatorioDadosComposicaoCapitalLiterais();
            PeriodoDemonstracaoFinanceiraGerenciador periodoDemonstracaoFinanceiraGerenciador = new PeriodoDemonstracaoFinanceiraGerenciador(treeNodeRelatorio.NumeroSequencialDocumento);

            viewRelatorioDadosComposicaoCapitalLiterais.TituloRelatorio = tituloRelatorio;
            // The second header line carries the quantity scale for this document.
            viewRelatorioDadosComposicaoCapitalLiterais.NumeroDeAcoes = string.Format("{0}\n{1}", LiteralTraduzida("D03G01Q05C01S00").DescricaoLiteral, EscalaQuantidade(treeNodeRelatorio.NumeroSequencialDocumento));
            viewRelatorioDadosComposicaoCapitalLiterais.DoCapitalIntegralizado = LiteralTraduzida("D03G01Q05C05S00").DescricaoLiteral;
            viewRelatorioDadosComposicaoCapitalLiterais.EmTesouraria = LiteralTraduzida("D03G01Q05C09S00").DescricaoLiteral;
            viewRelatorioDadosComposicaoCapitalLiterais.Ordinarias = LiteralTraduzida("D03G01Q05C06S00").DescricaoLiteral;
            viewRelatorioDadosComposicaoCapitalLiterais.Preferenciais = LiteralTraduzida("D03G01Q05C07S00").DescricaoLiteral;
            viewRelatorioDadosComposicaoCapitalLiterais.Total = LiteralTraduzida("D03G01Q05C08S00").DescricaoLiteral;
            viewListLiterais.Add(viewRelatorioDadosComposicaoCapitalLiterais);

            // The cast needs Listar to return a List of periods at run time, or it throws
            // InvalidCastException.
            List<Entidades.PeriodoDemonstracaoFinanceira> periodos = (List<Entidades.PeriodoDemonstracaoFinanceira>)periodoDemonstracaoFinanceiraGerenciador.Listar();

            // Document type 3 keeps only period 2, and all other types keep only period 1. Both
            // cases therefore map to column 1.
            if (treeNodeRelatorio.CodigoTipoDocumento == 3)
                periodos = periodos.FindAll(delegate(Entidades.PeriodoDemonstracaoFinanceira m) { return m.NumeroIdentificacaoPeriodo == 2; });
            else
                periodos = periodos.FindAll(delegate(Entidades.PeriodoDemonstracaoFinanceira m) { return m.NumeroIdentificacaoPeriodo == 1; });


            // After the filter, every period here has the one identification number kept above.
            // Several such periods would write the same column again, and the last one wins. An
            // empty list leaves every column hidden, so the data row later stays blank.
            foreach (Entidades.PeriodoDemonstracaoFinanceira periodo in periodos)
            {
                // index picks the literal column, from 1 to 3, that this period fills.
                int index = 0;
                string descricaoColuna = string.Empty;
                // This check repeats the document-type test from the filter, so the captions match
                // the period kept there.
                if (treeNodeRelatorio.CodigoTipoDocumento == 3)
                {
                    switch (periodo.NumeroIdentificacaoPeriodo)
                    {
                        case 2:
                            index = 1;
                            // The caption has two lines, the column title and then the period end
                            // date as day/month/year. The "/" in the format is the current
                            // culture's date separator.
                            descricaoColuna = string.Format("Trimestre Atual\n{0}", periodo.DataFimPeriodo.ToString("dd/MM/yyyy"));
                            break;
                        case 3:
                            index = 2;
                            descricaoColuna = string.Format("Exercicio Anterior\n{0}", periodo.DataFimPeriodo.ToString("dd/MM/yyyy"));
                            break;
                        case 5:
                            index = 3;
                            descricaoColuna = string.Format("Igual Trimestre Exercicio Anterior\n{0}", periodo.DataFimPeriodo.ToString("dd/MM/yyyy"));
                            break;
                    }
                }
                else
                {
                    // Outside document type 3, periods 1, 2 and 3 map in order to columns 1, 2 and
                    // 3.
                    switch (periodo.NumeroIdentificacaoPeriodo)
                    {
                        case 1:
                            index = 1;
                            descricaoColuna = string.Format("Último Exercício Social\n{0}", periodo.DataFimPeriodo.ToString("dd/MM/yyyy"));
                            break;
                        case 2:
                            index = 2;
                            descricaoColuna = string.Format("Penúltimo Exercício Social\n{0}", periodo.DataFimPeriodo.ToString("dd/MM/yyyy"));
                            break;
                        case 3:
                            index = 3;
                            descricaoColuna = string.Format("Antepenúltimo Exercício Social\n{0}", periodo.DataFimPeriodo.ToString("dd/MM/yyyy"));
                            break;
                    }
                }
                // The property names Coluna{n} and Coluna{n}Visivel are built at run time.
                // Renaming them in the view fails here when the report runs, not at compile time.
                // A period that reaches no case leaves index at 0.
                PropertyInfo property = viewRelatorioDadosComposicaoCapitalLiterais.GetType().GetProperty(string.Format("Coluna{0}", index));
                // The caption goes into Coluna{index}; with index 1 that is Coluna1.
                property.SetValue(viewRelatorioDadosComposicaoCapitalLiterais, descricaoColuna, null);
                property = viewRelatorioDadosComposicaoCapitalLiterais.GetType().GetProperty(string.Format("Coluna{0}Visivel", index));
                // This flag is what the value loop below reads, so a column gets share counts only
                // if a period set it here.
                property.SetValue(viewRelatorioDadosComposicaoCapitalLiterais, true, null);
            }

            // A new data object collects the counts, and it becomes the only row in the "lista"
            // source.
            viewRelatorioDadosComposicaoCapital = new Views.ItrDfp.ViewRelatorioDadosComposicaoCapital();
            // The loop runs only for i = 1, so only column 1's values are read.
            for (int i = 1; i <= 1; i++)
            {
                // posicao stays empty unless the column is visible, and then it holds the word
                // suffix for i.
                string posicao = string.Empty;
                // A null visibility counts as hidden.
                object valor = viewRelatorioDadosComposicaoCapitalLiterais.GetType().GetProperty(string.Format("Coluna{0}Visivel", i)).GetValue(viewRelatorioDadosComposicaoCapitalLiterais, null);
                // Casting a null object to bool would throw, so it is replaced with false first.
                if (valor == null)
                    valor = false;
                if ((bool)valor)
                {
                    // The suffix picks the manager method by name, e.g.
                    // "RetornarQuantidadeAcoesOrdinariasTesouraria" + "Um".
                    if (i == 1)
                        posicao = "Um";
                    else if (i == 2)
                        posicao = "Dois";
                    else if (i == 3)
                        posicao = "Tres";

                    // The same variable, despite its name, is reused for all six properties:
                    // ordinary, preferred and total, each for paid-in and for treasury.
                    PropertyInfo propertyOrdinarias = viewRelatorioDadosComposicaoCapital.GetType().GetProperty(string.Format("ValorColuna{0}_Ordinarias_DoCapitalIntegralizado", i));
                    // Method names are resolved by reflection, so renaming a manager method breaks
                    // this only at run time.
                    object resultado = composicaoCapitalSocialDemonstracaoFinanceiraGerenciador.GetType().GetMethod(string.Format("RetornarQuantidadeAcoesOrdinariasCapitalIntegralizado{0}", posicao)).Invoke(composicaoCapitalSocialDemonstracaoFinanceiraGerenciador, new object[0]);
                    // Convert.ToInt64 turns a null result into 0. Counts are whole numbers with
                    // culture grouping, e.g. 1234567 becomes "1,234,567" under en-US.
                    propertyOrdinarias.SetValue(viewRelatorioDadosComposicaoCapital, Convert.ToInt64(resultado).ToString("###,###,###,###,###,##0", CultureInfo.GetCultureInfo(Entidades.Idioma.IdiomaConfigurado)), null);
                    // Preferred paid-in shares follow the same property and method naming pattern,
                    // with the column number in the property and the word suffix in the method.
                    propertyOrdinarias = viewRelatorioDadosComposicaoCapital.GetType().GetProperty(string.Format("ValorColuna{0}_Preferenciais_DoCapitalIntegralizado", i));
                    resultado = composicaoCapitalSocialDemonstracaoFinanceiraGerenciador.GetType().GetMethod(string.Format("RetornarQuantidadeAcoesPreferenciaisCapitalIntegralizado{0}", posicao)).Invoke(composicaoCapitalSocialDemonstracaoFinanceiraGerenciador, new object[0]);
                    propertyOrdinarias.SetValue(viewRelatorioDadosComposicaoCapital, Convert.ToInt64(resultado).ToString("###,###,###,###,###,##0", CultureInfo.GetCultureInfo(Entidades.Idioma.IdiomaConfigurado)), null);
                    // The total paid-in count is read from its own manager method, not added up
                    // from the two counts above.
                    propertyOrdinarias = viewRelatorioDadosComposicaoCapital.GetType().GetProperty(string.Format("ValorColuna{0}_Total_DoCapitalIntegralizado", i));
                    resultado = composicaoCapitalSocialDemonstracaoFinanceiraGerenciador.GetType().GetMethod(string.Format("RetornarQuantidadeTotalAcoesCapitalIntegralizado{0}", posicao)).Invoke(composicaoCapitalSocialDemonstracaoFinanceiraGerenciador, new object[0]);
                    propertyOrdinarias.SetValue(viewRelatorioDadosComposicaoCapital, Convert.ToInt64(resultado).ToString("###,###,###,###,###,##0", CultureInfo.GetCultureInfo(Entidades.Idioma.IdiomaConfigurado)), null);

                    // The treasury block mirrors the paid-in block, with the same naming pattern
                    // and format.
                    propertyOrdinarias = viewRelatorioDadosComposicaoCapital.GetType().GetProperty(string.Format("ValorColuna{0}_Ordinarias_EmTesouraria", i));
                    resultado = composicaoCapitalSocialDemonstracaoFinanceiraGerenciador.GetType().GetMethod(string.Format("RetornarQuantidadeAcoesOrdinariasTesouraria{0}", posicao)).Invoke(composicaoCapitalSocialDemonstracaoFinanceiraGerenciador, new object[0]);
                    propertyOrdinarias.SetValue(viewRelatorioDadosComposicaoCapital, Convert.ToInt64(resultado).ToString("###,###,###,###,###,##0", CultureInfo.GetCultureInfo(Entidades.Idioma.IdiomaConfigurado)), null);
                    propertyOrdinarias = viewRelatorioDadosComposicaoCapital.GetType().GetProperty(string.Format("ValorColuna{0}_Preferenciais_EmTesouraria", i));
                    resultado = composicaoCapitalSocialDemonstracaoFinanceiraGerenciador.GetType().GetMethod(string.Format("RetornarQuantidadeAcoesPreferenciaisTesouraria{0}", posicao)).Invoke(composicaoCapitalSocialDemonstracaoFinanceiraGerenciador, new object[0]);
                    propertyOrdinarias.SetValue(viewRelatorioDadosComposicaoCapital, Convert.ToInt64(resultado).ToString("###,###,###,###,###,##0", CultureInfo.GetCultureInfo(Entidades.Idioma.IdiomaConfigurado)), null);
                    propertyOrdinarias = viewRelatorioDadosComposicaoCapital.GetType().GetProperty(string.Format("ValorColuna{0}_Total_EmTesouraria", i));
                    // The total treasury count is also read from the manager, not summed from the
                    // lines above.
                    resultado = composicaoCapitalSocialDemonstracaoFinanceiraGerenciador.GetType().GetMethod(string.Format("RetornarQuantidadeTotalAcoesTesouraria{0}", posicao)).Invoke(composicaoCapitalSocialDemonstracaoFinanceiraGerenciador, new object[0]);
                    propertyOrdinarias.SetValue(viewRelatorioDadosComposicaoCapital, Convert.ToInt64(resultado).ToString("###,###,###,###,###,##0", CultureInfo.GetCultureInfo(Entidades.Idioma.IdiomaConfigurado)), null);
                }
            }
            // Exactly one data row is always added, so Count is 1.
            viewList.Add(viewRelatorioDadosComposicaoCapital);

            if (viewList.Count == 0)
                viewList.Add(new Views.ItrDfp.ViewRelatorioDadosComposicaoCapital());

            // Count is set only after the list is complete, so callers reading it after this
            // method see the bound row total.
            Count = viewList.Count;

            // The names "lista" and "literais" must match the dataset names declared in the .rdlc
            // file, or the report cannot bind its data.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("lista", viewList));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("literais", viewListLiterais));
        }

        /// <summary>
        /// Dispose releases nothing, since the class keeps only the int Count after
        /// PrepararRelatorio returns.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
