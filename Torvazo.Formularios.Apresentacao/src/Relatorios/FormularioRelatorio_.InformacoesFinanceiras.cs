/*
 * Builds the financial-information report for one document. It loads a report definition and fills
 * a single row of header literals: the title, the currency and quantity scales, and a date caption
 * for each social-year column. It then folds the financial entries into one row per account
 * number, each holding up to four formatted values. Both lists are attached to the report viewer
 * as the "lista" and "literais" data sources. The rendered bytes are returned only when at least
 * one account row exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Microsoft.Reporting.WinForms;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : FormularioBase
    {
        /// <summary>
        /// Returns the rendered report, or an empty array when the manager lists no financial
        /// entries.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.InformacoesFinanceirasSelecionadas.Partes.InformacoesFinanceiras relatorio)
        {
            var array = new Byte[] { };

            NovoRelatorio("Referencia\\RelatorioInformacoesFinanceiras.rdlc");

            var lstViews = new List<Views.Referencia.ViewRelatorioInformacoesFinanceiras>();
            var lstViewsLit = new List<Views.Referencia.ViewRelatorioInformacoesFinanceirasLiterais>();

            InformacoesFinanceirasGerenciador informacoesGerenciador = new InformacoesFinanceirasGerenciador(_numeroSequencialDocumento);
            FormularioReferenciaGerenciador formularioGerenciador = new FormularioReferenciaGerenciador(_numeroSequencialDocumento);

            Views.Referencia.ViewRelatorioInformacoesFinanceiras view = new Views.Referencia.ViewRelatorioInformacoesFinanceiras();
            Views.Referencia.ViewRelatorioInformacoesFinanceirasLiterais viewLit = new Views.Referencia.ViewRelatorioInformacoesFinanceirasLiterais();

            // The title starts as the node's tooltip text. When a financial-information type code
            // above zero is set, the first domain option whose code matches has its description
            // appended after " - ".
            viewLit.TituloRelatorio = ((TreeNode)node).ToolTipText;
            if (formularioGerenciador.RetornarCodigoTipoInformacaoFinanceira() > 0)
            {
                IList<DetalheDominio> tipoInformacoes = informacoesGerenciador.ListarTipoInformacoesFinanceiras();
                foreach (var detalheinformacoes in tipoInformacoes)
                {
                    if (detalheinformacoes.Dominio.CodigoOpcao == formularioGerenciador.RetornarCodigoTipoInformacaoFinanceira())
                    {
                        viewLit.TituloRelatorio = viewLit.TituloRelatorio + " - " + detalheinformacoes.DescricaoOpcaoDominio;
                        break;
                    }
                }
            }
            viewLit.Moeda = EscalaMoeda(_numeroSequencialDocumento);
            viewLit.EscalaQuantidade = EscalaQuantidade(_numeroSequencialDocumento);
            // An empty caption means "not filled yet", so each date caption is set from the first
            // qualifying entry of its social year and then left alone.
            viewLit.DataUltimaInformacaoContabil = string.Empty;
            viewLit.DataUltimoExercicio = string.Empty;
            viewLit.DataPenultimoExercicio = string.Empty;
            viewLit.DataAntePenultimoExercicio = string.Empty;
            // viewLit and lstViewsLit[0] are the same object, so assignments to viewLit inside the
            // loop update the list entry that the emptiness checks read.
            lstViewsLit.Add(viewLit);


            // The social-year dates are loaded once before the loop; the RetornarDataTermino calls
            // in the switch read from this instance.
            DatasExerciciosSociaisGerenciador datas = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_numeroSequencialDocumento));
            datas.ListarDatas();

            foreach (InformacoesFinanceiras informacao in informacoesGerenciador.Listar())
            {

                // Entries for the same account in different social years merge into one row found
                // by account number.
                view = lstViews.Find(member => member.DetalhePlanoConta.PlanoConta.NumeroConta == informacao.DetalhePlanoConta.PlanoConta.NumeroConta);

                if (view == null)
                {
                    view = new Views.Referencia.ViewRelatorioInformacoesFinanceiras();

                    // A new row copies every public property of the entry by name. The view type
                    // must have a writable property for each name, otherwise GetProperty yields
                    // null and SetValue throws.
                    foreach (var prop in informacao.GetType().GetProperties())
                    {
                        view.GetType().GetProperty(prop.Name).SetValue(view, prop.GetValue(informacao, null), null);
                    }

                    view.CodigoConta = informacao.DetalhePlanoConta.PlanoConta.NumeroConta;
                    view.NomeConta = informacao.DescricaoConta;
                }

                // The mask defaults to two decimals; account "f" (trimmed, any case) gets none and
                // "g" or "h" get six. For example, 1234567.25 gives "1,234,567.25" by default,
                // "1,234,567" for "f" and "1,234,567.250000" for "g".
                string mascara = "###,###,###,###,###,##0.00";
                switch (view.CodigoConta.Trim().ToLower())
                {
                    case "f": mascara = "###,###,###,###,###,##0"; break;
                    case "g":
                    case "h": mascara = "###,###,###,###,###,##0.000000"; break;
                }

                // Social year 1 fills the latest-accounting-information column and years 2 to 4
                // fill the last, penultimate and antepenultimate columns. Any other number sets no
                // value, but the row is still added.
                switch (informacao.DatasExerciciosSociais.NumeroExercicioSocial)
                {
                    case 1:
                        view.ValorUltimaInformacaoContabil = informacao.ValorConta.ToString(mascara);
                        if (lstViewsLit[0].DataUltimaInformacaoContabil.Equals(string.Empty))
                        {
                            DateTime dataTermino = new DateTime();
                            dataTermino = datas.RetornarDataTerminoExSoEmCurso();
                            DataUltimaInformacaoContabilGerenciador dataInformacao = new DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(_numeroSequencialDocumento), informacao.DatasExerciciosSociais.NumeroExercicioSocial);
                            dataInformacao.RetornarDataFim();

                            // If no end date is found (DateTime.MinValue), the caption stays
                            // empty, so a later year-1 entry tries again.
                            if (dataInformacao.RetornarDataFim() != DateTime.MinValue)
                            {
                                dataTermino = dataInformacao.RetornarDataFim();
                                viewLit.DataUltimaInformacaoContabil = string.Format("{0} ({1})", LiteralTraduzida("ULTIMA_INFORMACAO_CONTABIL").DescricaoLiteral, dataTermino.ToString("dd/MM/yyyy"));
                            }
                        }
                        break;

                    case 2:
                        view.ValorUltimoExercicio = informacao.ValorConta.ToString(mascara);
                        if (lstViewsLit[0].DataUltimoExercicio.Equals(string.Empty))
                        {
                            // Years 2 to 4 share one literal key and differ only in which
                            // social-year end date is shown, formatted dd/MM/yyyy.
                            viewLit.DataUltimoExercicio = string.Format("{0} ({1})", LiteralTraduzida("D02G22Q03C01S00").DescricaoLiteral, datas.RetornarDataTerminoExSoUltimo().ToString("dd/MM/yyyy"));
                        }
                        break;

                    case 3:
                        view.ValorPenultimoExercicio = informacao.ValorConta.ToString(mascara);
                        if (lstViewsLit[0].DataPenultimoExercicio.Equals(string.Empty))
                        {
                            viewLit.DataPenultimoExercicio = string.Format("{0} ({1})", LiteralTraduzida("D02G22Q03C01S00").DescricaoLiteral, datas.RetornarDataTerminoExSoPenultimo().ToString("dd/MM/yyyy"));
                        }

                        break;

                    case 4:
                        view.ValorAntePenultimoExercicio = informacao.ValorConta.ToString(mascara);
                        if (lstViewsLit[0].DataAntePenultimoExercicio.Equals(string.Empty))
                        {
                            viewLit.DataAntePenultimoExercicio = string.Format("{0} ({1})", LiteralTraduzida("D02G22Q03C01S00").DescricaoLiteral, datas.RetornarDataTerminoExSoAntePenultimo().ToString("dd/MM/yyyy"));
                        }

                        break;
                }

                // A row found by Find is already in the list, so only newly created rows are
                // appended.
                if (!lstViews.Contains(view)) lstViews.Add(view);

            }

            // These names must match the dataset names in the loaded report definition for the
            // data to bind.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lstViews));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", lstViewsLit));

            // With no account rows, rendering is skipped and an empty array is returned.
            array = lstViews.Count > 0 ? RetornarRelatorio() : new byte[] { };

            return array;
        }

    }
}
