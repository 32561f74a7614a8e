/*
 * Turns a selected TreeNodeRelatorio from the ITR and DFP report trees into a byte array. There is
 * one PrepararRelatorio overload per report kind, and the compiler picks the overload from the
 * static type of the relatorio argument. Most overloads create a helper in a using block, have it
 * fill reportViewer1 with the node and a title built from the node's tree path, and call
 * RetornarRelatorio only when the helper's Count is above zero. Otherwise they return a
 * zero-length array. Financial statements use RelatorioDemonstracaoFinanceira, which also receives
 * the MDI parent form; the other kinds use their own helpers, which take only the viewer, node and
 * title.
 */
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp;
using Microsoft.Reporting.WinForms;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    using ET = RelatorioInformacoesTrimestrais;
    using ET_DFsIndividuaisLS_DemonstracaoDasMutacoesDoPatrimonioLiquido = RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes;
    using ET_DFsConsolidadasIFRS = RelatorioInformacoesTrimestrais.DFsConsolidadasIFRS.Partes;
    using ET_DFsConsolidadasIFRS_DemonstracaoDasMutacoesDoPatrimonioLiquido = RelatorioInformacoesTrimestrais.DFsConsolidadasIFRS.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes;
    using EP = RelatorioDemonstracoesFinanceirasPadronizadas;
    using EP_DFsIndividuais = RelatorioDemonstracoesFinanceirasPadronizadas.DFsIndividuais.Partes;
    using EP_DFsIndividuais_DemonstracaoDasMutacoesDoPatrimonioLiquido = RelatorioDemonstracoesFinanceirasPadronizadas.DFsIndividuais.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes;
    using EP_DFsConsolidadas = RelatorioDemonstracoesFinanceirasPadronizadas.DFsConsolidadas.Partes;
    using EP_DFsConsolidadas_DemonstracaoDasMutacoesDoPatrimonioLiquido = RelatorioDemonstracoesFinanceirasPadronizadas.DFsConsolidadas.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes;

    public partial class FormularioRelatorio_ : FormularioBase
    {
        #region ITR

        #region DFsIndividuaisLS

        /// <summary>
        /// Builds the previous-year accumulated equity-changes statement for the individual ITR
        /// statements. The title walks up two levels, so the node must have a grandparent or
        /// node.Parent.Parent.Text throws NullReferenceException. For grandparent "DFs
        /// Individuais", parent "DMPL" and node "Anterior", the title is "DFs Individuais / DMPL /
        /// Anterior".
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET_DFsIndividuaisLS_DemonstracaoDasMutacoesDoPatrimonioLiquido.AcumuladoDoExercicioAnterior relatorio)
        {
            // This initial value is always replaced by the conditional expression inside the using
            // block, unless the helper throws first.
            var bytes = new byte[0];
            // The helper is disposed when the block ends. RetornarRelatorio is called inside the
            // block, so it runs after the helper has filled the viewer and before the helper is
            // disposed.
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                // MdiParent is cast to FormularioMdi. A parent of an unrelated type throws
                // InvalidCastException, and a form with no MDI parent passes null to the helper.
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1} / {2}", node.Parent.Parent.Text, node.Parent.Text, node.Text));

                // Count is read after preparation. When it is zero, RetornarRelatorio is not
                // called and the method returns a zero-length array.
                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            // The result is either RetornarRelatorio's output or a zero-length array.
            return bytes;
        }
        #endregion

        #region DFsConsolidadasIFRS

        /// <summary>
        /// Consolidated IFRS asset balance sheet for the ITR. The title has two levels, parent then
        /// node; for parent "DFs Consolidadas" and node "Ativo", it is "DFs Consolidadas / Ativo".
        /// The node therefore needs only a parent.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET_DFsConsolidadasIFRS.BalancoPatrimonialAtivo relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                // This is the same helper call as in the three-level overloads; only the title
                // depth differs.
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                // A Count of zero skips rendering and yields an empty array.
                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Consolidated IFRS liabilities balance sheet. It follows the same two-level title and
        /// Count check as the asset overload.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET_DFsConsolidadasIFRS.BalancoPatrimonialPassivo relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Consolidated IFRS income statement. The steps match the asset overload; only the type of
        /// relatorio selects this method.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET_DFsConsolidadasIFRS.DemonstracaoDoResultado relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Consolidated IFRS comprehensive income statement, built with the shared
        /// financial-statement helper and a parent / node title.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET_DFsConsolidadasIFRS.DemonstracaoDoResultadoAbrangente relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Consolidated IFRS cash flow statement. It uses the same helper, the same two-level title
        /// and the same empty-array result when Count is zero.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET_DFsConsolidadasIFRS.DemonstracaoDoFluxoDeCaixa relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Consolidated IFRS value-added statement, built the same way as the other two-level
        /// consolidated statements.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET_DFsConsolidadasIFRS.DemonstracaoDeValorAdicionado relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Current-year accumulated equity-changes statement for the consolidated IFRS ITR. Like
        /// the individual overload, it builds a three-level title and needs a grandparent node.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET_DFsConsolidadasIFRS_DemonstracaoDasMutacoesDoPatrimonioLiquido.AcumuladoDoAtualExercicio relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                // The title reads grandparent / parent / node, so the same leaf text under two
                // different parents yields two different titles.
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1} / {2}", node.Parent.Parent.Text, node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Previous-year accumulated equity-changes statement for the consolidated IFRS ITR. Apart
        /// from the relatorio type, its steps match the current-year overload.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET_DFsConsolidadasIFRS_DemonstracaoDasMutacoesDoPatrimonioLiquido.AcumuladoDoExercicioAnterior relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1} / {2}", node.Parent.Parent.Text, node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        #endregion

        #region TextosAnexos
        
        /// <summary>
        /// Attached-text overloads differ from the financial statements in three ways. They use
        /// RelatorioTexoAnexo, they pass relatorio itself to the helper, and they take the title's
        /// second part from node.ToolTipText instead of node.Text. They do not use MdiParent.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET.TextosAnexos.Partes.ParecerdoConselhoFiscalouOrgaoEquivalente relatorio)
        {
            var bytes = new byte[0];
            using (var relatorioAnexo = new RelatorioTexoAnexo())
            {
                // For parent "Textos Anexos" and a ToolTipText of "Parecer", the title is "Textos
                // Anexos / Parecer". An empty ToolTipText leaves only "Textos Anexos / ".
                relatorioAnexo.PrepararRelatorio(reportViewer1, node, relatorio, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                // As with the statements, RetornarRelatorio runs only when the helper reports a
                // Count above zero, and it runs before the helper is disposed.
                bytes = (relatorioAnexo.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Attached text for the special review report. The relatorio instance is handed to the
        /// helper together with the node.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET.TextosAnexos.Partes.RelatoriodaRevisaoEspecialSemRessalva relatorio)
        {
            var bytes = new byte[0];
            using (var relatorioAnexo = new RelatorioTexoAnexo())
            {
                relatorioAnexo.PrepararRelatorio(reportViewer1, node, relatorio, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                bytes = (relatorioAnexo.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Attached directors' statement on the financial statements, built with the same helper
        /// and a parent / ToolTipText title.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET.TextosAnexos.Partes.DeclaracaodosDiretoressobreasDemonstracoesFinanceiras relatorio)
        {
            var bytes = new byte[0];
            using (var relatorioAnexo = new RelatorioTexoAnexo())
            {
                relatorioAnexo.PrepararRelatorio(reportViewer1, node, relatorio, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                bytes = (relatorioAnexo.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Attached directors' statement on the independent auditors' report. It follows the same
        /// steps as the other attached texts.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET.TextosAnexos.Partes.DeclaracaodosDiretoressobreoRelatoriodosAuditoresIndependentes relatorio)
        {
            var bytes = new byte[0];
            using (var relatorioAnexo = new RelatorioTexoAnexo())
            {
                relatorioAnexo.PrepararRelatorio(reportViewer1, node, relatorio, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                bytes = (relatorioAnexo.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Attached statutory audit committee report, handled like the other RelatorioTexoAnexo
        /// overloads.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET.TextosAnexos.Partes.RelatorioComiteAuditoriaEstatutario relatorio)
        {
            var bytes = new byte[0];
            using (var relatorioAnexo = new RelatorioTexoAnexo())
            {
                relatorioAnexo.PrepararRelatorio(reportViewer1, node, relatorio, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                bytes = (relatorioAnexo.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Attached audit committee report. Only the parameter type separates it from the statutory
        /// committee overload above.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ET.TextosAnexos.Partes.RelatorioComiteAuditoria relatorio)
        {
            var bytes = new byte[0];
            using (var relatorioAnexo = new RelatorioTexoAnexo())
            {
                relatorioAnexo.PrepararRelatorio(reportViewer1, node, relatorio, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                bytes = (relatorioAnexo.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        #endregion

        #endregion

        #region DFP

        /// <summary>
        /// Restatement reasons for the DFP, handled by RelatorioMotivosReapresentacao. Unlike the
        /// attached texts, relatorio is not passed to the helper; only the viewer, node and title
        /// are.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP.MotivosDeReapresentacao relatorio)
        {
            var bytes = new byte[0];
            using (var relatorioMR = new RelatorioMotivosReapresentacao())
            {
                // The title uses ToolTipText for its second part, as the attached-text overloads
                // do.
                relatorioMR.PrepararRelatorio(reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                bytes = (relatorioMR.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Capital composition from the company data section, handled by
        /// RelatorioDadosComposicaoCapital with a parent / ToolTipText title.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP.DadosDaEmpresa.Partes.ComposicaoDoCapital relatorio)
        {
            var bytes = new byte[0];
            using (var relatorioComposicaoCapital = new RelatorioDadosComposicaoCapital())
            {
                // The helper receives only the viewer, node and title; the result depends on the
                // Count it reports afterwards.
                relatorioComposicaoCapital.PrepararRelatorio(reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                bytes = (relatorioComposicaoCapital.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP.DadosDaEmpresa.Partes.CaracteristicasDaEmpresa relatorio)
        {
            return new byte[0];
        }

        /// <summary>
        /// Cash proceeds from the company data section, handled by RelatorioProventosEmDinheiro.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP.DadosDaEmpresa.Partes.ProventosEmDinheiro relatorio)
        {
            var bytes = new byte[0];
            using (var relatorioProventosDinheiro = new RelatorioProventosEmDinheiro())
            {
                // A Count of zero after this call returns an empty array instead of calling
                // RetornarRelatorio.
                relatorioProventosDinheiro.PrepararRelatorio(reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                bytes = (relatorioProventosDinheiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Individual DFP asset balance sheet. From here on, the DFP statements reuse the ITR
        /// pattern: the financial-statement helper, MdiParent cast to FormularioMdi, and a
        /// node.Text title.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsIndividuais.BalancoPatrimonialAtivo relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                // Two-level title: node.Parent.Text, then node.Text.
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Individual DFP liabilities balance sheet, with the same steps as the asset overload.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsIndividuais.BalancoPatrimonialPassivo relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Individual DFP income statement. It follows the same helper sequence and the same
        /// empty-array result.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsIndividuais.DemonstracaoDoResultado relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Individual DFP comprehensive income statement, using the shared two-level pattern.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsIndividuais.DemonstracaoDoResultadoAbrangente relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Individual DFP cash flow statement, using the shared two-level pattern.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsIndividuais.DemonstracaoDoFluxoDeCaixa relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Individual DFP value-added statement, using the shared two-level pattern.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsIndividuais.DemonstracaoDeValorAdicionado relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Equity changes for the last fiscal year in the individual DFP. It uses a three-level
        /// title, so the node needs a grandparent.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsIndividuais_DemonstracaoDasMutacoesDoPatrimonioLiquido.UltimoExercicioSocial relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                // For grandparent "DFs Individuais", parent "DMPL" and node "Último", the title is
                // "DFs Individuais / DMPL / Último".
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1} / {2}", node.Parent.Parent.Text, node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Equity changes for the second-to-last fiscal year. It matches the last-year overload
        /// except for the relatorio type.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsIndividuais_DemonstracaoDasMutacoesDoPatrimonioLiquido.PenultimoExercicioSocial relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1} / {2}", node.Parent.Parent.Text, node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Equity changes for the third-to-last fiscal year, built with the same three-level title
        /// as its siblings.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsIndividuais_DemonstracaoDasMutacoesDoPatrimonioLiquido.AntePenultimoExercicioSocial relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1} / {2}", node.Parent.Parent.Text, node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Consolidated DFP asset balance sheet. It follows the same steps as the individual DFP
        /// overloads, with a two-level title.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsConsolidadas.BalancoPatrimonialAtivo relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Consolidated DFP liabilities balance sheet, using the two-level pattern.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsConsolidadas.BalancoPatrimonialPassivo relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Consolidated DFP income statement, using the two-level pattern.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsConsolidadas.DemonstracaoDoResultado relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Consolidated DFP comprehensive income statement, using the two-level pattern.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsConsolidadas.DemonstracaoDoResultadoAbrangente relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Consolidated DFP cash flow statement, using the two-level pattern.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsConsolidadas.DemonstracaoDoFluxoDeCaixa relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Consolidated DFP value-added statement, using the two-level pattern.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsConsolidadas.DemonstracaoDeValorAdicionado relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));

                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }

        /// <summary>
        /// Equity changes for the last fiscal year in the consolidated DFP, built with a
        /// three-level title.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EP_DFsConsolidadas_DemonstracaoDasMutacoesDoPatrimonioLiquido.UltimoExercicioSocial relatorio)
        {
            var bytes = new byte[0];
            using (var demonstrativoFinanceiro = new RelatorioDemonstracaoFinanceira())
            {
                // Reading node.Parent.Parent.Text throws NullReferenceException if the node sits
                // directly under the tree root.
                demonstrativoFinanceiro.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1} / {2}", node.Parent.Parent.Text, node.Parent.Text, node.Text));

                // As in every helper-based overload, rendering happens only for a positive Count;
                // otherwise the empty array is returned.
                bytes = (demonstrativoFinanceiro.Count > 0) ? RetornarRelatorio() : new byte[0];
            }
            return bytes;
        }
        #endregion
    }
}
