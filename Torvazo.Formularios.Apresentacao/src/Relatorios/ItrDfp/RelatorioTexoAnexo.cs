/*
 * Builds a local ReportViewer report for one attached free-text section of a document.
 * PrepararRelatorio resets the viewer and loads the .rdlc file from the executable's folder. It
 * reads the text through a manager keyed by the document number and three codes taken from the
 * tree node. For two specific part types, it may append a special-review report type description
 * to the title, which also sets the node's tooltip. RetornarListaView splits the text into one row
 * per line, and the result is bound as lista next to a one-row literais source carrying the title.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp
{
    public class RelatorioTexoAnexo : Formularios.FormularioBase, IDisposable
    {
        private int _count;
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public void PrepararRelatorio(ReportViewer reportViewer, TreeNodeRelatorio treeNodeRelatorio, RelatorioParte relatorioParte, string tituloRelatorio)
        {
            reportViewer.Reset();
            reportViewer.ProcessingMode = ProcessingMode.Local;
            reportViewer.LocalReport.ReportPath = Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "Relatorios\\ItrDfp\\RelatorioTextoAnexo.rdlc";

            List<Views.ItrDfp.ViewRelatorioTextoAnexo> viewList = new List<Views.ItrDfp.ViewRelatorioTextoAnexo>();
            List<Views.ItrDfp.ViewRelatorioTextoAnexoLiterais> viewListLiterais = new List<Views.ItrDfp.ViewRelatorioTextoAnexoLiterais>();
            // CodigosPais must hold at least three '|'-separated parts or the indexing throws; the
            // first three become the manager's codes and any further parts are ignored.
            Gerenciador.AnexoTextoGerenciador anexoTextoGerenciador = new Gerenciador.AnexoTextoGerenciador(treeNodeRelatorio.NumeroSequencialDocumento, treeNodeRelatorio.CodigosPais.Split('|')[0], treeNodeRelatorio.CodigosPais.Split('|')[1], treeNodeRelatorio.CodigosPais.Split('|')[2], string.Empty);

            Views.ItrDfp.ViewRelatorioTextoAnexo viewRelatorioTextoAnexo = new Views.ItrDfp.ViewRelatorioTextoAnexo();
            Views.ItrDfp.ViewRelatorioTextoAnexoLiterais viewRelatorioTextoAnexoLiterais = new Views.ItrDfp.ViewRelatorioTextoAnexoLiterais();

            #region
            // The comparison is on the exact runtime type, so subclasses of these two part types
            // keep the unextended title.
            if (relatorioParte.GetType() == typeof(RelatorioInformacoesTrimestrais.TextosAnexos.Partes.RelatoriodaRevisaoEspecialSemRessalva)
                || relatorioParte.GetType() == typeof(RelatorioDemonstracoesFinanceirasPadronizadas.TextosAnexos.Partes.ParecerdosAuditoresIndependentes))
            {
                Gerenciador.FormularioDemonstracaoFinanceiraGerenciador formularioDemonstracaoFinanceiraGerenciador = new Gerenciador.FormularioDemonstracaoFinanceiraGerenciador(treeNodeRelatorio.NumeroSequencialDocumento);
                // A code of zero means no special-review type is set, and the title stays as
                // passed in.
                if (formularioDemonstracaoFinanceiraGerenciador.RetornarEntidadePreenchida().CodigoTipoRelatorioRevisaoEspecial != 0)
                {
                    Entidades.DetalheDominio detalheDominio = formularioDemonstracaoFinanceiraGerenciador.SelecionarSiglas(Entidades.TipoDominio.TipoRelatorioRevisaoEspecial, formularioDemonstracaoFinanceiraGerenciador.RetornarEntidadePreenchida().CodigoTipoRelatorioRevisaoEspecial);
                    if (detalheDominio != null)
                    {
                        // For example, a title T with description D becomes "T - D", and that
                        // extended title is what both the report and the tooltip receive.
                        tituloRelatorio = string.Format("{0} - {1}", tituloRelatorio, detalheDominio.DescricaoOpcaoDominio);
                    }
                }
            }

            // The tooltip shows the last slash-separated segment, trimmed: "A / B" gives "B", and
            // a title without a slash is used whole.
            if (tituloRelatorio.Split('/').Length != 0)
                treeNodeRelatorio.ToolTipText = tituloRelatorio.Split('/')[tituloRelatorio.Split('/').Length - 1].Trim();

            #endregion

            viewRelatorioTextoAnexoLiterais.TituloRelatorio = tituloRelatorio;
            viewListLiterais.Add(viewRelatorioTextoAnexoLiterais);
            viewRelatorioTextoAnexo = new Views.ItrDfp.ViewRelatorioTextoAnexo();
            // A null or empty text leaves the row list empty, so the report shows only the title
            // and Count is zero.
            viewRelatorioTextoAnexo.Texto = anexoTextoGerenciador.RetornarTexto();

            if (!string.IsNullOrEmpty(viewRelatorioTextoAnexo.Texto))
            {
                viewList.AddRange(this.RetornarListaView(viewRelatorioTextoAnexo.Texto));
                if (viewList.Count == 0)
                    viewList.Add(new Views.ItrDfp.ViewRelatorioTextoAnexo());
            }

            Count = viewList.Count;

            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("lista", viewList));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("literais", viewListLiterais));
        }

        /// <summary>
        /// Splits on CRLF: the text before each CRLF becomes a row, and the remainder after the
        /// last CRLF becomes the final row. Traced: "a\r\n\r\nb" gives rows a and b, "a\r\n" gives
        /// a and an empty row, and "\r\nx" gives an empty row and then x.
        /// </summary>
        private List<Views.ItrDfp.ViewRelatorioTextoAnexo> RetornarListaView(string texto)
        {
            List<Views.ItrDfp.ViewRelatorioTextoAnexo> viewList = new List<Views.ItrDfp.ViewRelatorioTextoAnexo>();
            while (texto.IndexOf("\r\n") >= 0)
            {
                Views.ItrDfp.ViewRelatorioTextoAnexo view = new Views.ItrDfp.ViewRelatorioTextoAnexo();
                view.Texto = texto.Substring(0, texto.IndexOf("\r\n"));
                texto = texto.Substring(texto.IndexOf("\r\n") + 2);
                viewList.Add(view);
                // This inner loop consumes every further CRLF at the start, so a run of line
                // breaks produces one row and blank lines vanish.
                while (texto.IndexOf("\r\n") == 0)
                {
                    texto = texto.Substring(texto.IndexOf("\r\n") + 2);
                }
            }
            // The tail is added even when empty, so the returned list always has at least one row.
            Views.ItrDfp.ViewRelatorioTextoAnexo viewFinal = new Views.ItrDfp.ViewRelatorioTextoAnexo();
            viewFinal.Texto = texto;
            viewList.Add(viewFinal);
            return viewList;
        }

        public void Dispose()
        {
        }
    }
}
