/*
 * Builds the attached-text report for a securitized asset. It points the viewer at a fixed .rdlc
 * template, loads the asset again by document and asset id, and fills one literals row with
 * captions and descriptions. It adds one text row only when the annex text is non-empty. Both
 * lists are bound under the names "lista" and "literais", which the template's datasets must use,
 * and Count records whether a text row was added.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Microsoft.Reporting.WinForms;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.ItrDfp;
using Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Securitizadora
{
    public class RelatorioTexoAnexo : FormularioBase, IDisposable
    {

        private int _count;

        /// <summary>
        /// After PrepararRelatorio this is 0 or 1: the number of text rows bound.
        /// </summary>
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Prepara a impressão do relatório de demonstração financeira padronizada.
        /// </summary>
        public void PrepararRelatorio(ReportViewer reportViewer, TreeNodeRelatorio treeNodeRelatorio, RelatorioParte relatorioParte, string tituloRelatorio)
        {
            // Reset comes first, so the previous report's path and data sources are cleared before
            // new ones are set.
            reportViewer.Reset();
            reportViewer.ProcessingMode = ProcessingMode.Local;
            // The executable path is upper-cased so the Replace can drop the executable's file
            // name whatever its casing; the template's relative folder is then appended.
            reportViewer.LocalReport.ReportPath = Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "Relatorios\\Securitizadoras\\RelatorioTextoAnexo.rdlc";
            List<Views.ItrDfp.ViewRelatorioTextoAnexo> lista = new List<Views.ItrDfp.ViewRelatorioTextoAnexo>();
            List<ViewRelatorioTextoAnexoLiterais> listaLiterais = new List<ViewRelatorioTextoAnexoLiterais>();
            // CodigosPais must hold at least three '|'-separated integers. They go in order as the
            // third to fifth arguments, with 0 as the last.
            TextoAnexoValorMobiliarioGerenciador textoAnexoValorMobiliarioGerenciador = new TextoAnexoValorMobiliarioGerenciador(treeNodeRelatorio.NumeroSequencialDocumento,
                                                                          treeNodeRelatorio.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario,
                                                                          Convert.ToInt32(treeNodeRelatorio.CodigosPais.Split('|')[0]), 
                                                                          Convert.ToInt32(treeNodeRelatorio.CodigosPais.Split('|')[1]),
                                                                          Convert.ToInt32(treeNodeRelatorio.CodigosPais.Split('|')[2]),
                                                                          0);

            Views.ItrDfp.ViewRelatorioTextoAnexo view = new Views.ItrDfp.ViewRelatorioTextoAnexo();
            ViewRelatorioTextoAnexoLiterais viewLiterais = new ViewRelatorioTextoAnexoLiterais();
            ValorMobiliarioSecuritizadoraGerenciador _valorMobiliarioSecuritizadoraGerenciador = new ValorMobiliarioSecuritizadoraGerenciador(treeNodeRelatorio.NumeroSequencialDocumento, false);
            ValorMobiliarioSecuritizadora _valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
            // The asset is reread by document number and asset id, so the descriptions below come
            // from this lookup and not from the tree node's copy.
            _valorMobiliarioSecuritizadora = _valorMobiliarioSecuritizadoraGerenciador.Selecionar(treeNodeRelatorio.NumeroSequencialDocumento, treeNodeRelatorio.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario);

            // Para montar o parecer dos auditores.
            if (relatorioParte.GetType() == typeof(RelatorioInformacoesTrimestrais.TextosAnexos.Partes.RelatoriodaRevisaoEspecialSemRessalva) ||
                relatorioParte.GetType() == typeof(RelatorioDemonstracoesFinanceirasPadronizadas.TextosAnexos.Partes.ParecerdosAuditoresIndependentes))
            {

                FormularioDemonstracaoFinanceiraGerenciador formularioDemonstracaoFinanceiraGerenciador = new FormularioDemonstracaoFinanceiraGerenciador(treeNodeRelatorio.NumeroSequencialDocumento);

            }

            // Every literal goes into one row, which the template reads as the "literais" dataset.
            viewLiterais.TituloRelatorio = tituloRelatorio;

            viewLiterais.LiteralValorMobiliario = LiteralTraduzida("TITULO_VALOR_MOBILIARIO").DescricaoCompletaLiteral;
            viewLiterais.LiteralEmissaoSerie = LiteralTraduzida("TITULO_EMISSAO_SERIES").DescricaoCompletaLiteral;
            viewLiterais.LiteralRegimeFiduciario = LiteralTraduzida("TITULO_TELA_REGIME_FIDUCIARIO").DescricaoCompletaLiteral;

            viewLiterais.ValorMobiliario = _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoValorMobiliarioSecuritizadora(_valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario, true);
            viewLiterais.EmissaoSerie = _valorMobiliarioSecuritizadoraGerenciador.MontarTextoSerieEmissao(_valorMobiliarioSecuritizadora);
            viewLiterais.RegimeFiduciario = _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoRegimeFiduciario(_valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario, false);
            
            listaLiterais.Add(viewLiterais);

            // Para montar as notas explicativas.
            view = new Views.ItrDfp.ViewRelatorioTextoAnexo();
            view.Texto = textoAnexoValorMobiliarioGerenciador.RetornarTexto();
            // A null or empty annex text adds no row, which leaves Count at 0.
            if (!string.IsNullOrEmpty(view.Texto))
            {
                lista.Add(view);
                if (lista.Count == 0) lista.Add(new Views.ItrDfp.ViewRelatorioTextoAnexo());
            }

            _count = lista.Count;
            // The names "lista" and "literais" must match the dataset names in the template, or
            // the report cannot bind them.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("lista", lista));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("literais", listaLiterais));

        }

        public void Dispose()
        {

        }
    }
}
