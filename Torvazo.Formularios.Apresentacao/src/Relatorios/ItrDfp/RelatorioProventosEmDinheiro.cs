/*
 * Builds a local ReportViewer report of cash proceeds payments for one document. PrepararRelatorio
 * resets the viewer and points it at an .rdlc file in the executable's folder. It fills one header
 * row of translated column captions and one row per payment listed by the payments manager. It
 * then binds both lists as named data sources. Null lookups and unset dates become empty strings,
 * so no row field is null. Count keeps the number of payment rows from the last call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using Torvazo.Formularios.Gerenciador;
using Microsoft.Reporting.WinForms;

namespace Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp
{
    public class RelatorioProventosEmDinheiro : Formularios.FormularioBase, IDisposable
    {
        private int _count;
        /// <summary>
        /// Number of payment rows from the most recent PrepararRelatorio call; with zero payments
        /// the report still gets its one captions row.
        /// </summary>
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public void PrepararRelatorio(ReportViewer reportViewer, TreeNodeRelatorio treeNodeRelatorio, string tituloRelatorio)
        {
            // Resetting first gives a reused viewer no leftover data sources, so the two Add calls
            // at the end do not pile onto those of an earlier report.
            reportViewer.Reset();
            reportViewer.ProcessingMode = ProcessingMode.Local;
            // The path is upper-cased before the replace, so the executable name matches whatever
            // its casing on disk; what remains is the folder with its trailing backslash, and the
            // relative .rdlc path is appended to it.
            reportViewer.LocalReport.ReportPath = Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "Relatorios\\ItrDfp\\RelatorioProventosEmDinheiro.rdlc";

            List<Views.ItrDfp.ViewRelatorioProventosEmDinheiro> viewList = new List<Views.ItrDfp.ViewRelatorioProventosEmDinheiro>();
            // This list always holds exactly one row, from which the report reads its column
            // captions.
            List<Views.ItrDfp.ViewRelatorioProventosEmDinheiroLiterais> viewListLiterais = new List<Views.ItrDfp.ViewRelatorioProventosEmDinheiroLiterais>();
            PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador = new PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador(treeNodeRelatorio.NumeroSequencialDocumento);
            Views.ItrDfp.ViewRelatorioProventosEmDinheiro viewRelatorioProventosEmDinheiro = new Views.ItrDfp.ViewRelatorioProventosEmDinheiro();
            Views.ItrDfp.ViewRelatorioProventosEmDinheiroLiterais viewRelatorioProventosEmDinheiroLiterais = new Views.ItrDfp.ViewRelatorioProventosEmDinheiroLiterais();

            viewRelatorioProventosEmDinheiroLiterais.TituloRelatorio = tituloRelatorio;
            viewRelatorioProventosEmDinheiroLiterais.Evento = LiteralTraduzida("D03G01Q07C01S00").DescricaoLiteral;
            viewRelatorioProventosEmDinheiroLiterais.Aprovacao = LiteralTraduzida("D03G01Q07C02S00").DescricaoLiteral;
            viewRelatorioProventosEmDinheiroLiterais.Provento = LiteralTraduzida("D03G01Q07C03S00").DescricaoLiteral;
            viewRelatorioProventosEmDinheiroLiterais.InicioPagamento = LiteralTraduzida("D03G01Q07C04S00").DescricaoLiteral;
            viewRelatorioProventosEmDinheiroLiterais.EspecieAcao = LiteralTraduzida("D03G01Q07C05S00").DescricaoLiteral;
            viewRelatorioProventosEmDinheiroLiterais.ClasseAcao = LiteralTraduzida("D03G01Q07C06S00").DescricaoLiteral;
            // The value caption gets a second line naming the unit, joined with a newline.
            viewRelatorioProventosEmDinheiroLiterais.ValorProventoA = string.Format("{0}\n{1}", LiteralTraduzida("D03G01Q07C07S00").DescricaoLiteral, "(Reais / Ação)");
            viewListLiterais.Add(viewRelatorioProventosEmDinheiroLiterais);

            foreach (Entidades.PagamentoProventoDinheiroDemonstracaoFinanceira pagamento in pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.Listar())
            {
                viewRelatorioProventosEmDinheiro = new Views.ItrDfp.ViewRelatorioProventosEmDinheiro();
                // Each domain-valued field falls back to an empty string when its reference is
                // null.
                viewRelatorioProventosEmDinheiro.Evento = (pagamento.EventoOrigemProvento == null ? string.Empty : pagamento.EventoOrigemProvento.DescricaoOpcaoDominio);
                // DateTime.MinValue marks an unset date and prints blank; in a custom format the
                // slash becomes the current culture's date separator.
                viewRelatorioProventosEmDinheiro.Aprovacao = (pagamento.DataAprovacaoProvento.Equals(DateTime.MinValue) ? string.Empty : pagamento.DataAprovacaoProvento.ToString("dd/MM/yyyy"));
                viewRelatorioProventosEmDinheiro.Provento = (pagamento.TipoProvento == null ? string.Empty : pagamento.TipoProvento.DescricaoOpcaoDominio);
                viewRelatorioProventosEmDinheiro.InicioPagamento = (pagamento.DataInicioPagamento.Equals(DateTime.MinValue) ? string.Empty : pagamento.DataInicioPagamento.ToString("dd/MM/yyyy"));
                viewRelatorioProventosEmDinheiro.EspecieAcao = (pagamento.CodigoEspecieAcao == null ? string.Empty : pagamento.CodigoEspecieAcao.DescricaoOpcaoDominio);
                viewRelatorioProventosEmDinheiro.ClasseAcao = (pagamento.CodigoClasseAcaoPreferencial == null ? string.Empty : pagamento.CodigoClasseAcaoPreferencial.DescricaoOpcaoDominio);
                // Five decimals with group separators in the configured language's culture; under
                // a culture with dot grouping and comma decimals, 1234.5 prints as 1.234,50000 and
                // 0 as 0,00000.
                viewRelatorioProventosEmDinheiro.ValorProventoA = pagamento.ValorProventoPorAcao.ToString("###,###,###,###,###,##0.00000", CultureInfo.GetCultureInfo(Entidades.Idioma.IdiomaConfigurado));
                viewList.Add(viewRelatorioProventosEmDinheiro);
            }

            Count = viewList.Count;

            // The names lista and literais must match the dataset names defined in the .rdlc file.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("lista", viewList));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("literais", viewListLiterais));
        }

        public void Dispose()
        {
        }
    }
}
