/*
 * Builds a local RDLC report of the resubmission reasons for a document and for its previous
 * version, and loads it into a ReportViewer. PrepararRelatorio resets the viewer and points it at
 * a report file beside the executable. It then gathers the reason records from
 * DocumentoGerenciador and copies them into view rows by reflection. Finally it binds those rows
 * and one row of translated labels as two data sources, leaving the row count in Count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Torvazo.Formularios.Apresentacao.Relatorios.Views;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using System.Reflection;

namespace Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp
{
    public class RelatorioMotivosReapresentacao : FormularioBase, IDisposable
    {
        #region Properties
        private int _count;
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        #endregion

        public void PrepararRelatorio(ReportViewer reportViewer, TreeNodeRelatorio treeNodeRelatorio, string tituloRelatorio)
        {
            // Resetting first clears data sources from any earlier call, so repeated preparation
            // does not stack duplicate "lista" or "literais" sources.
            reportViewer.Reset();
            reportViewer.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            // The executable path is uppercased and its file name stripped, e.g.
            // C:\App\EmpresasNet.exe becomes C:\APP\ before the report's relative path is
            // appended.
            reportViewer.LocalReport.ReportPath = Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "Relatorios\\ItrDfp\\RelatorioMotivosReapresetacoesAnteriores.rdlc";

            DocumentoGerenciador dg = new DocumentoGerenciador(treeNodeRelatorio.NumeroSequencialDocumento, null);

            List<MotivoReapresentacaoDocumento> lstMotivoRerapresentacaoDocumento = new List<MotivoReapresentacaoDocumento>();
            // Reasons from the previous version are added before the current ones, so they appear
            // first in the report.
            lstMotivoRerapresentacaoDocumento.AddRange(dg.RetornarMotivosReapresentacaoDocumentoAnterior());
            lstMotivoRerapresentacaoDocumento.AddRange((List<MotivoReapresentacaoDocumento>)dg.RetornarMotivosReapresentacaoDocumento());


            List<ViewRelatorioMotiReaprAnt> list = new List<ViewRelatorioMotiReaprAnt>();
            ViewRelatorioMotiReaprAntLiterais viewRelatorioMotiReaprAntLiterais = new ViewRelatorioMotiReaprAntLiterais();
            List<ViewRelatorioMotiReaprAntLiterais> listLit = new List<ViewRelatorioMotiReaprAntLiterais>();

            foreach (MotivoReapresentacaoDocumento item in lstMotivoRerapresentacaoDocumento)
            {
                ViewRelatorioMotiReaprAnt v = new ViewRelatorioMotiReaprAnt();
                foreach (PropertyInfo property in item.GetType().GetProperties())
                    if (property.CanWrite && property.CanRead)
                        property.SetValue(v, property.GetValue(item, null), null);
                list.Add(v);
            }

            viewRelatorioMotiReaprAntLiterais.Versao = "Versão";
            viewRelatorioMotiReaprAntLiterais.ProtocoloIPE = LiteralTraduzida("PROTOCOLO_IPE").DescricaoLiteral;
            viewRelatorioMotiReaprAntLiterais.ObjetoAlteracao = LiteralTraduzida("DESCRICAO").DescricaoLiteral;
            viewRelatorioMotiReaprAntLiterais.TituloRelatorio = LiteralTraduzida("TITULO_RELATORIO_MOTIVO_REAPRESENTACAO").DescricaoLiteral;

            listLit.Add(viewRelatorioMotiReaprAntLiterais);

            // An empty placeholder row keeps the report rendering when there are no reasons, so
            // Count is then 1, not 0.
            if (list.Count == 0) list.Add(new ViewRelatorioMotiReaprAnt());

            Count = list.Count;
            // These names must match the dataset names defined in the rdlc file.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("lista", list));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("literais", listLit));

        }

        public void Dispose()
        {
        }
    }
}
