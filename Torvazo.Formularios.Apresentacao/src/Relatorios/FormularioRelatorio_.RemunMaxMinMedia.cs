/*
 * Builds the report section showing the highest, lowest and average annual remuneration of three
 * administrative bodies over the last three fiscal years, and returns it as a byte array. A labels
 * row is filled first, with translated captions, currency and quantity scales, body names read
 * from a domain list and the end dates of the three fiscal years. The remuneration records are
 * then grouped by body code, and each record is copied into one flat view object whose properties
 * are named by body and by year. That single view and the labels row are bound to the report as
 * the "lista" and "literais" data sources, and the report is then rendered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using Torvazo.Formularios.Apresentacao.Relatorios.Views;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Microsoft.Reporting.WinForms;
using System.Collections;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : FormularioBase 
    {
        #region [ Formulario 30 ] - Campos SGB

        /// <summary>
        /// Produces the rendered bytes for one tree node of the report tree. The node's tooltip
        /// becomes the report title, and the document number held by the form picks the data. The
        /// relatorio parameter is not read in the body; it only selects this overload. Each body
        /// code (2, 1, 3) is crossed with each fiscal-year number (2, 3, 4), giving nine column
        /// groups, so the report is one wide row and not one row per record.
        /// </summary>
        byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.RemuneracaoDosAdministradores.Partes.RemunMaxMinMedia relatorio)
        {
            // Starts as an empty array, and is replaced by the rendered output at the end of the
            // method.
            byte[] ret = new byte[0];
            // The report definition is chosen here, before any data source is added; the data
            // source names added at the end must match the datasets declared in this definition.
            NovoRelatorio(@"Referencia\RelatorioOrgaoDiretoria.rdlc");

            // Ends up holding exactly one element, the flattened view built below.
            List<ViewRelatorioRemuneracaoOrgaoDiretoria> list = new List<ViewRelatorioRemuneracaoOrgaoDiretoria>();

            // Also holds a single element; the loop further down reads the body names back through
            // listLiterais[0], so that element must be added before the loop starts.
            List<ViewRelatorioRemuneracaoOrgaoDiretoriaLiterais> listLiterais =
                new List<ViewRelatorioRemuneracaoOrgaoDiretoriaLiterais>();

            // One manager serves two queries: the list of administrative body types and the
            // remuneration records, both for the same document number.
            RemuneracaoOrgaosGerenciador _nega =
                new RemuneracaoOrgaosGerenciador(_numeroSequencialDocumento);

            ViewRelatorioRemuneracaoOrgaoDiretoria view = new ViewRelatorioRemuneracaoOrgaoDiretoria();
            ViewRelatorioRemuneracaoOrgaoDiretoriaLiterais viewLiterais = new ViewRelatorioRemuneracaoOrgaoDiretoriaLiterais();

            // The title is the text the tree shows as this node's tooltip, so renaming the tooltip
            // changes the printed title.
            viewLiterais.TituloRelatorio = node.ToolTipText;
            viewLiterais.ValoresAnuais = LiteralTraduzida("VALORES_ANUAIS").DescricaoLiteral;
            // The currency scale is computed once and stored, then appended to the three money
            // captions below.
            viewLiterais.Moeda = EscalaMoeda(_documento);
            viewLiterais.EscalaQuantidade = EscalaQuantidade(_documento);
            viewLiterais.NumeroMembros = LiteralTraduzida("D01G14Q11C03S00").DescricaoLiteral;
            // The currency text is joined directly onto the caption with no separator, so any
            // spacing must come from the caption text or the scale text. The member count and
            // observation captions get no suffix.
            viewLiterais.MaiorRemuneracao = LiteralTraduzida("D01G14Q11C04S00").DescricaoLiteral + viewLiterais.Moeda;
            viewLiterais.MenorRemuneracao = LiteralTraduzida("D01G14Q11C05S00").DescricaoLiteral + viewLiterais.Moeda;
            viewLiterais.ValorMedio = LiteralTraduzida("D01G14Q11C06S00").DescricaoLiteral + viewLiterais.Moeda;
            viewLiterais.Observacao = LiteralTraduzida("D01G14Q11C07S00").DescricaoLiteral;

            // Turns the coded body types into display names. Codes 1, 2 and 3 are the same codes
            // the record switch below uses. Any other code is ignored, and a code that is absent
            // from the domain leaves its name unset.
            BindingList<DetalheDominio> _listaOrgao = _nega.ListarTipoOrgaoAdministracao();
            foreach (DetalheDominio detalheDominio in _listaOrgao)
            {
                switch (detalheDominio.Dominio.CodigoOpcao)
                {
                    case 2:
                        viewLiterais.DiretoriaEstatutaria = detalheDominio.DescricaoOpcaoDominio;
                        break;
                    case 1:
                        viewLiterais.ConselhoAdministracao = detalheDominio.DescricaoOpcaoDominio;
                        break;
                    case 3:
                        viewLiterais.ConselhoFiscal = detalheDominio.DescricaoOpcaoDominio;
                        break;
                    default:
                        break;
                }

            }

            // A second manager supplies the end dates of the document's three most recent fiscal
            // years.
            DatasExerciciosSociaisGerenciador _nega3 =
                new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_numeroSequencialDocumento));

            _nega3.ListarDatas();
            _nega3.RetornarDataTerminoExSoUltimo();
            // DateTime.MinValue is the no-date value here. In that case the caption is left unset
            // instead of printing 01/01/0001.
            if (_nega3.RetornarDataTerminoExSoUltimo() != DateTime.MinValue)
                viewLiterais.ExSocialUltimo = _nega3.RetornarDataTerminoExSoUltimo().ToString("dd/MM/yyyy");

            _nega3.RetornarDataTerminoExSoPenultimo();
            if (_nega3.RetornarDataTerminoExSoPenultimo() != DateTime.MinValue)
                viewLiterais.ExSocialPenultimo = _nega3.RetornarDataTerminoExSoPenultimo().ToString("dd/MM/yyyy");

            _nega3.RetornarDataTerminoExSoAntePenultimo();
            if (_nega3.RetornarDataTerminoExSoAntePenultimo() != DateTime.MinValue)
                viewLiterais.ExSocialAntepenultimo = _nega3.RetornarDataTerminoExSoAntePenultimo().ToString("dd/MM/yyyy");

            listLiterais.Add(viewLiterais);

            IList<RemuneracaoOrgaoDiretoria> _results = null;
            // The records are copied into a List<T> so that FindAll can be used to gather every
            // record of one body.
            IList<RemuneracaoOrgaoDiretoria> _retlist = _nega.ListarRemuneracoes();
            List<RemuneracaoOrgaoDiretoria> results_pesquisar = new List<RemuneracaoOrgaoDiretoria>();
            results_pesquisar.AddRange(_retlist);

            // The array of bodies already handled has one slot per record. At most one slot is
            // written per distinct body code, so var_posid can never run past its end.
            long[] var_orgids = new long[results_pesquisar.Count];
            int var_posid = 0;

            bool var_exists = false;
            view = new ViewRelatorioRemuneracaoOrgaoDiretoria();

            // The outer loop walks the records only to find each distinct body. The first record
            // of a body triggers processing of all that body's records, and later records of the
            // same body are skipped through var_orgids.
            foreach (RemuneracaoOrgaoDiretoria var in results_pesquisar)
            {
                var_exists = false;
                foreach (long item in var_orgids)
                {
                    // Each stored id is cast to int before it is compared with the record's body
                    // code.
                    if ((int)item == var.CodigoOrgaoAdministrador)
                    {
                        var_exists = true;
                        break;
                    }
                }

                if (!var_exists)
                {
                    // The anonymous delegate captures the current outer record, so it matches
                    // every record that shares its body code, including that record itself.
                    _results = results_pesquisar.FindAll(delegate(RemuneracaoOrgaoDiretoria member) { return member.CodigoOrgaoAdministrador == var.CodigoOrgaoAdministrador; });

                    if (_results != null)
                    {
                        foreach (RemuneracaoOrgaoDiretoria dirext in _results)
                        {
                            // The body code picks the property group. Inside it the fiscal-year
                            // number picks the column: 2 for the last year, 3 for the one before
                            // it, 4 for the one before that. If two records share both a body and
                            // a year, the one processed later overwrites the earlier.
                            switch (dirext.CodigoOrgaoAdministrador)
                            {
                                case 2: //ORGAO_DIRETORIA_ESTATUTARIA:
                                    // Years with a number other than 2, 3 or 4 fall through the
                                    // inner switch and leave no trace in the view.
                                    switch (dirext.DatasExerciciosSociais.NumeroExercicioSocial)
                                    {
                                        case 2: //EXSOULTIMO:
                                            view.CodigoOrgaoAdministrador_DirEst_Ultimo = dirext.CodigoOrgaoAdministrador;
                                            // The display name comes from the labels row filled
                                            // from the domain list, not from the record.
                                            view.DescricaoOrgaoAdministrador_DirEst_Ultimo = listLiterais[0].DiretoriaEstatutaria;
                                            view.NumeroExercicioSocial_DirEst_Ultimo = dirext.DatasExerciciosSociais.NumeroExercicioSocial;
                                            // Every numeric value is turned into text with two
                                            // decimals and group separators from the current
                                            // culture. For example, 1234567.5 becomes
                                            // "1,234,567.50" under an English culture and
                                            // "1.234.567,50" under Brazilian Portuguese. The
                                            // member count is formatted the same way, so 5 prints
                                            // as "5.00".
                                            view.QuantidadeMembros_DirEst_Ultimo = dirext.QuantidadeMembros.ToString("#,##0.00");
                                            view.ValorMaiorRemuneracao_DirEst_Ultimo = dirext.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            view.ValorMenorRemuneracao_DirEst_Ultimo = dirext.ValorMenorRemuneracao.ToString("#,##0.00");
                                            view.ValorMedioRemuneracao_DirEst_Ultimo = dirext.ValorMedioRemuneracao.ToString("#,##0.00");
                                            view.Observacao_DirEst_Ultimo = dirext.Observacao;
                                            break;
                                        case 3: //EXSOPENULTIMO
                                            view.CodigoOrgaoAdministrador_DirEst_Penult = dirext.CodigoOrgaoAdministrador;
                                            view.DescricaoOrgaoAdministrador_DirEst_Penult = listLiterais[0].DiretoriaEstatutaria;
                                            view.NumeroExercicioSocial_DirEst_Penult = dirext.DatasExerciciosSociais.NumeroExercicioSocial;
                                            view.QuantidadeMembros_DirEst_Penult = dirext.QuantidadeMembros.ToString("#,##0.00");
                                            view.ValorMaiorRemuneracao_DirEst_Penult = dirext.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            view.ValorMenorRemuneracao_DirEst_Penult = dirext.ValorMenorRemuneracao.ToString("#,##0.00");
                                            view.ValorMedioRemuneracao_DirEst_Penult = dirext.ValorMedioRemuneracao.ToString("#,##0.00");
                                            view.Observacao_DirEst_Penult = dirext.Observacao;
                                            break;
                                        case 4: //EXSOAPENULTIMO:
                                            view.CodigoOrgaoAdministrador_DirEst_Antepen = dirext.CodigoOrgaoAdministrador;
                                            view.DescricaoOrgaoAdministrador_DirEst_Antepen = listLiterais[0].DiretoriaEstatutaria;
                                            view.NumeroExercicioSocial_DirEst_Antepen = dirext.DatasExerciciosSociais.NumeroExercicioSocial;
                                            view.QuantidadeMembros_DirEst_Antepen = dirext.QuantidadeMembros.ToString("#,##0.00");
                                            view.ValorMaiorRemuneracao_DirEst_Antepen = dirext.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            view.ValorMenorRemuneracao_DirEst_Antepen = dirext.ValorMenorRemuneracao.ToString("#,##0.00");
                                            view.ValorMedioRemuneracao_DirEst_Antepen = dirext.ValorMedioRemuneracao.ToString("#,##0.00");
                                            view.Observacao_DirEst_Antepen = dirext.Observacao;
                                            break;

                                    }
                                    break;
                                case 1: //ORGAO_CONSELHO_ADMINISTRACAO:
                                    switch (dirext.DatasExerciciosSociais.NumeroExercicioSocial)
                                    {
                                        case 2: //EXSOULTIMO:
                                            view.CodigoOrgaoAdministrador_ConsAdm_Ultimo = dirext.CodigoOrgaoAdministrador;
                                            // Same mapping as the statutory board block, with the
                                            // board of directors name taken from the labels row.
                                            view.DescricaoOrgaoAdministrador_ConsAdm_Ultimo = listLiterais[0].ConselhoAdministracao;
                                            view.NumeroExercicioSocial_ConsAdm_Ultimo = dirext.DatasExerciciosSociais.NumeroExercicioSocial;
                                            view.QuantidadeMembros_ConsAdm_Ultimo = dirext.QuantidadeMembros.ToString("#,##0.00");
                                            view.ValorMaiorRemuneracao_ConsAdm_Ultimo = dirext.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            view.ValorMenorRemuneracao_ConsAdm_Ultimo = dirext.ValorMenorRemuneracao.ToString("#,##0.00");
                                            view.ValorMedioRemuneracao_ConsAdm_Ultimo = dirext.ValorMedioRemuneracao.ToString("#,##0.00");
                                            view.Observacao_ConsAdm_Ultimo = dirext.Observacao;
                                            break;
                                        case 3: //EXSOPENULTIMO
                                            view.CodigoOrgaoAdministrador_ConsAdm_Penult = dirext.CodigoOrgaoAdministrador;
                                            view.DescricaoOrgaoAdministrador_ConsAdm_Penult = listLiterais[0].ConselhoAdministracao;
                                            view.NumeroExercicioSocial_ConsAdm_Penult = dirext.DatasExerciciosSociais.NumeroExercicioSocial;
                                            view.QuantidadeMembros_ConsAdm_Penult = dirext.QuantidadeMembros.ToString("#,##0.00");
                                            view.ValorMaiorRemuneracao_ConsAdm_Penult = dirext.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            view.ValorMenorRemuneracao_ConsAdm_Penult = dirext.ValorMenorRemuneracao.ToString("#,##0.00");
                                            view.ValorMedioRemuneracao_ConsAdm_Penult = dirext.ValorMedioRemuneracao.ToString("#,##0.00");
                                            view.Observacao_ConsAdm_Penult = dirext.Observacao;
                                            break;
                                        case 4: //EXSOAPENULTIMO:
                                            view.CodigoOrgaoAdministrador_ConsAdm_Antepen = dirext.CodigoOrgaoAdministrador;
                                            view.DescricaoOrgaoAdministrador_ConsAdm_Antepen = listLiterais[0].ConselhoAdministracao;
                                            view.NumeroExercicioSocial_ConsAdm_Antepen = dirext.DatasExerciciosSociais.NumeroExercicioSocial;
                                            view.QuantidadeMembros_ConsAdm_Antepen = dirext.QuantidadeMembros.ToString("#,##0.00");
                                            view.ValorMaiorRemuneracao_ConsAdm_Antepen = dirext.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            view.ValorMenorRemuneracao_ConsAdm_Antepen = dirext.ValorMenorRemuneracao.ToString("#,##0.00");
                                            view.ValorMedioRemuneracao_ConsAdm_Antepen = dirext.ValorMedioRemuneracao.ToString("#,##0.00");
                                            view.Observacao_ConsAdm_Antepen = dirext.Observacao;
                                            break;

                                    }
                                    break;
                                case 3: //ORGAO_CONSELHO_FISCAL:
                                    switch (dirext.DatasExerciciosSociais.NumeroExercicioSocial)
                                    {
                                        case 2: //EXSOULTIMO:
                                            view.CodigoOrgaoAdministrador_ConsFisc_Ultimo = dirext.CodigoOrgaoAdministrador;
                                            // Same mapping again, with the fiscal council name
                                            // from the labels row.
                                            view.DescricaoOrgaoAdministrador_ConsFisc_Ultimo = listLiterais[0].ConselhoFiscal;
                                            view.NumeroExercicioSocial_ConsFisc_Ultimo = dirext.DatasExerciciosSociais.NumeroExercicioSocial;
                                            view.QuantidadeMembros_ConsFisc_Ultimo = dirext.QuantidadeMembros.ToString("#,##0.00");
                                            view.ValorMaiorRemuneracao_ConsFisc_Ultimo = dirext.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            view.ValorMenorRemuneracao_ConsFisc_Ultimo = dirext.ValorMenorRemuneracao.ToString("#,##0.00");
                                            view.ValorMedioRemuneracao_ConsFisc_Ultimo = dirext.ValorMedioRemuneracao.ToString("#,##0.00");
                                            view.Observacao_ConsFisc_Ultimo = dirext.Observacao;
                                            break;
                                        case 3: //EXSOPENULTIMO
                                            view.CodigoOrgaoAdministrador_ConsFisc_Penult = dirext.CodigoOrgaoAdministrador;
                                            view.DescricaoOrgaoAdministrador_ConsFisc_Penult = listLiterais[0].ConselhoFiscal;
                                            view.NumeroExercicioSocial_ConsFisc_Penult = dirext.DatasExerciciosSociais.NumeroExercicioSocial;
                                            view.QuantidadeMembros_ConsFisc_Penult = dirext.QuantidadeMembros.ToString("#,##0.00");
                                            view.ValorMaiorRemuneracao_ConsFisc_Penult = dirext.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            view.ValorMenorRemuneracao_ConsFisc_Penult = dirext.ValorMenorRemuneracao.ToString("#,##0.00");
                                            view.ValorMedioRemuneracao_ConsFisc_Penult = dirext.ValorMedioRemuneracao.ToString("#,##0.00");
                                            view.Observacao_ConsFisc_Penult = dirext.Observacao;
                                            break;
                                        case 4: //EXSOAPENULTIMO:
                                            view.CodigoOrgaoAdministrador_ConsFisc_Antepen = dirext.CodigoOrgaoAdministrador;
                                            view.DescricaoOrgaoAdministrador_ConsFisc_Antepen = listLiterais[0].ConselhoFiscal;
                                            view.NumeroExercicioSocial_ConsFisc_Antepen = dirext.DatasExerciciosSociais.NumeroExercicioSocial;
                                            view.QuantidadeMembros_ConsFisc_Antepen = dirext.QuantidadeMembros.ToString("#,##0.00");
                                            view.ValorMaiorRemuneracao_ConsFisc_Antepen = dirext.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            view.ValorMenorRemuneracao_ConsFisc_Antepen = dirext.ValorMenorRemuneracao.ToString("#,##0.00");
                                            view.ValorMedioRemuneracao_ConsFisc_Antepen = dirext.ValorMedioRemuneracao.ToString("#,##0.00");
                                            view.Observacao_ConsFisc_Antepen = dirext.Observacao;
                                            break;

                                    }
                                    break;
                                // Records for any other body code are not shown in the report.
                                default:
                                    break;
                            }
                        }
                    }
                    // The body is marked as handled only after all of its records are copied, so
                    // the next record of the same body is skipped by the scan above.
                    var_orgids[var_posid] = var.CodigoOrgaoAdministrador;
                    var_posid++;
                }
            }
            // The single view is added once, after all groups are filled; any property with no
            // matching record stays at its default.
            list.Add(view);

            // The names "lista" and "literais" are the keys the report definition uses to look up
            // its datasets, so they must match it exactly.
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("lista", list));
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("literais", listLiterais));

            // list holds the one view added above, so the result is whatever RetornarRelatorio
            // renders from the report as it is now set up.
            ret = list.Count > 0 ? RetornarRelatorio() : new byte[0];
            return ret;
        }

        #endregion 

    }
}
