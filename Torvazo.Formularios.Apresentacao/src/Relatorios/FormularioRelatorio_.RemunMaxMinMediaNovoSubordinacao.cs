/*
 * Builds the bytes of two ReportViewer reports as overloads of PrepararRelatorio, chosen by the
 * type of the second argument. Each overload calls NovoRelatorio with an .rdlc path, fills a
 * one-row list of translated labels, and builds the data rows. It then attaches both lists to
 * reportViewer1.LocalReport as the "lista" and "literais" data sources and returns the output of
 * RetornarRelatorio, or an empty array when there are no data rows. The remuneration overload
 * folds every record into one wide row, keyed by administrative body and fiscal-year slot. The
 * subordination overload emits one numbered row per record, with people looked up by number. Both
 * read the shared _numeroSequencialDocumento field, and the remuneration overload also reads
 * _documento.
 */
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : Torvazo.Formularios.Apresentacao.Formularios.FormularioBase
    {
        #region RemunMaxMinMediaNovo

        /// <summary>
        /// Produces the maximum/minimum/average remuneration report for the statutory board, the
        /// board of directors and the fiscal council. The three fiscal-year slots of each body land
        /// in columns of a single view row. The relatorioParte argument only selects this overload;
        /// it is not read in the body.
        /// </summary>
        private byte[] PrepararRelatorio(
            TreeNodeRelatorio node,
            Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioReferencia.RemuneracaoDosAdministradores.Partes.RemunMaxMinMediaNovo relatorioParte)
        {
            // Starts as an empty array so the method returns zero bytes when nothing is rendered.
            byte[] arquivoBytes = new byte[0];
            // The report definition is set up before any data source is added to
            // reportViewer1.LocalReport further down.
            NovoRelatorio(@"Referencia\RelatorioOrgaoDiretoriaNovo.rdlc");

            var view = new System.Collections.Generic.List<
                Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia.ViewRelatorioRemuneracaoOrgaoDiretoriaNovo>();
            var viewLiterais = new System.Collections.Generic.List<
                Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia.ViewRelatorioRemuneracaoOrgaoDiretoriaNovoLiterais>();

            // One manager, built from the current document's sequence number, supplies both the
            // body-type descriptions and the remuneration records.
            var gerenciador = new Torvazo.Formularios.Gerenciador.RemuneracaoOrgaosNovoGerenciador(_numeroSequencialDocumento);

            // This first instance is replaced by a new one before the record loop, so only the
            // later instance reaches the report.
            var itemView = new Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia.ViewRelatorioRemuneracaoOrgaoDiretoriaNovo();
            var itemViewLiterais = new Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia.ViewRelatorioRemuneracaoOrgaoDiretoriaNovoLiterais();
            itemViewLiterais.TituloRelatorio = node.ToolTipText;
            itemViewLiterais.ValoresAnuais = LiteralTraduzida("VALORES_ANUAIS").DescricaoLiteral;
            // The currency label computed here is also appended to the highest, lowest and average
            // remuneration labels below, so those column headers carry the currency text.
            itemViewLiterais.Moeda = EscalaMoeda(_documento);
            itemViewLiterais.EscalaQuantidade = EscalaQuantidade(_documento);
            // Each LiteralTraduzida key yields a translated caption; the report reads these
            // captions through the "literais" data source rather than hard-coding text.
            itemViewLiterais.NumeroMembros = LiteralTraduzida("D01G14Q11C03S00").DescricaoLiteral;
            itemViewLiterais.NumeroMembrosRemunerados = LiteralTraduzida("D08G13Q02C05S00").DescricaoLiteral;
            itemViewLiterais.MaiorRemuneracao = LiteralTraduzida("D01G14Q11C04S00").DescricaoLiteral + itemViewLiterais.Moeda;
            itemViewLiterais.MenorRemuneracao = LiteralTraduzida("D01G14Q11C05S00").DescricaoLiteral + itemViewLiterais.Moeda;
            itemViewLiterais.ValorMedio = LiteralTraduzida("D01G14Q11C06S00").DescricaoLiteral + itemViewLiterais.Moeda;
            itemViewLiterais.Observacao = LiteralTraduzida("D01G14Q11C07S00").DescricaoLiteral;

            // The body-type descriptions come from the manager, so the captions follow the stored
            // domain options instead of fixed strings.
            var tipoOrgaos = gerenciador.ListarTipoOrgaoAdministracao();
            foreach (var item in tipoOrgaos)
            {
                // Option 1 maps to the board of directors, 2 to the statutory board and 3 to the
                // fiscal council. Any other option is ignored. If a code repeats, the last
                // description read wins.
                switch (item.Dominio.CodigoOpcao)
                {
                    case 2:
                        itemViewLiterais.DiretoriaEstatutaria = item.DescricaoOpcaoDominio;
                        break;
                    case 1:
                        itemViewLiterais.ConselhoAdministracao = item.DescricaoOpcaoDominio;
                        break;
                    case 3:
                        itemViewLiterais.ConselhoFiscal = item.DescricaoOpcaoDominio;
                        break;
                }
            }
            /* Parte definida pra definir os exercicios sociais dos relatorios.*/
            Torvazo.Formularios.Gerenciador.DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador = new Torvazo.Formularios.Gerenciador.DatasExerciciosSociaisGerenciador(System.Convert.ToInt32(this._numeroSequencialDocumento));
            // ListarDatas runs before any of the RetornarDataTerminoExSo getters below are read.
            datasExerciciosSociaisGerenciador.ListarDatas();
            System.DateTime dataUltimoExercicio = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo();

            dataUltimoExercicio = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo();
            // DateTime.MinValue marks a missing fiscal year. In that case the matching ExSocial
            // caption is left unset instead of showing a placeholder date.
            if (dataUltimoExercicio != System.DateTime.MinValue)
            {
                // The "dd/MM/yyyy" pattern puts day, month and four-digit year in order; the "/"
                // is the current culture's date separator.
                itemViewLiterais.ExSocialUltimo = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo().ToString("dd/MM/yyyy");
            }

            // The same variable is reused to test the second-to-last fiscal year before its
            // caption is formatted.
            dataUltimoExercicio = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoPenultimo();
            if (dataUltimoExercicio != System.DateTime.MinValue)
            {
                itemViewLiterais.ExSocialPenultimo = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoPenultimo().ToString("dd/MM/yyyy");
            }

            // Third-from-last fiscal year, with the same MinValue test.
            dataUltimoExercicio = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoAntePenultimo();
            if (dataUltimoExercicio != System.DateTime.MinValue)
            {
                itemViewLiterais.ExSocialAntepenultimo = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoAntePenultimo().ToString("dd/MM/yyyy");
            }

            // The literal list always holds exactly this one row; the body sections below read it
            // back as viewLiterais[0].
            viewLiterais.Add(itemViewLiterais);


            int contador = 1;
            System.Collections.Generic.IList<Torvazo.Formularios.Entidades.RemuneracaoOrgaoDiretoria> listaPai = null;

            // The records are copied into a List so that FindAll can gather every record of a body
            // in the loop.
            System.Collections.Generic.IList<Torvazo.Formularios.Entidades.RemuneracaoOrgaoDiretoria> relatorios = gerenciador.ListarRemuneracoes();
            var lstRelatorios = new System.Collections.Generic.List<Torvazo.Formularios.Entidades.RemuneracaoOrgaoDiretoria>();
            lstRelatorios.AddRange(relatorios);

            // Holds each body code already processed, in order of first appearance. It is sized to
            // the record count, which is the most distinct codes the list can contain.
            long[] lstChavesVerificacao;
            lstChavesVerificacao = new long[lstRelatorios.Count];

            var indiceControleInicial = 0;
            var possuiDiferencaChavePrimaria = false;

            // A single view row collects the values of every body and fiscal year.
            itemView = new Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia.ViewRelatorioRemuneracaoOrgaoDiretoriaNovo();
            foreach (var item in lstRelatorios)
            {
                possuiDiferencaChavePrimaria = false;
                // Scans the codes processed so far. A match means this record's body was already
                // handled together with its siblings. Example: with codes 2, 2, 1, 3, 1, the
                // second 2 and the second 1 are skipped.
                foreach (var verificacao in lstChavesVerificacao)
                {
                    var chaveVerificacao = (int)verificacao;
                    if (chaveVerificacao == item.CodigoOrgaoAdministrador)
                    {
                        possuiDiferencaChavePrimaria = true;
                        break;
                    }
                }

                // Only the first record of each body triggers the fill, so each body's records are
                // written once per run.
                if (possuiDiferencaChavePrimaria == false)
                {
                    // FindAll gathers every record sharing this body code, across all fiscal
                    // years.
                    listaPai = lstRelatorios.FindAll(
                                    member =>
                                        member.CodigoOrgaoAdministrador == item.CodigoOrgaoAdministrador);

                    if (listaPai != null)
                    {
                        foreach (var relatorio in listaPai)
                        {
                            var codigoOrgaoAdm = relatorio.CodigoOrgaoAdministrador;

                            // The body code picks the column group: 2 is the statutory board, 1
                            // the board of directors and 3 the fiscal council. Other codes fill
                            // nothing.
                            switch ((long)codigoOrgaoAdm)
                            {
                                case 2:

                                    // The fiscal-year number picks the slot: 2 is the last year, 3
                                    // the second-to-last and 4 the third-from-last. Records with
                                    // other numbers are ignored. If two records share a body and a
                                    // number, the later one overwrites the earlier.
                                    switch (relatorio.DatasExerciciosSociais.NumeroExercicioSocial)
                                    {
                                        case 2:
                                            itemView.CodigoOrgaoAdministrador_DirEst_Ultimo = relatorio.CodigoOrgaoAdministrador;
                                            // The body description comes from the caption row
                                            // built above, not from the record, so it follows the
                                            // domain options read earlier.
                                            itemView.DescricaoOrgaoAdministrador_DirEst_Ultimo = viewLiterais[0].DiretoriaEstatutaria;
                                            itemView.NumeroExercicioSocial_DirEst_Ultimo = relatorio.DatasExerciciosSociais.NumeroExercicioSocial;
                                            // Counts and amounts become strings with group
                                            // separators and two decimals under the current
                                            // culture. For example, 1234.5 becomes "1,234.50" with
                                            // an invariant-style culture, or "1.234,50" with
                                            // pt-BR.
                                            itemView.QuantidadeMembros_DirEst_Ultimo = relatorio.QuantidadeMembros.ToString("#,##0.00");
                                            itemView.QtdMembrosRemunerados_DirEst_Ultimo = relatorio.QtdMembrosRemunerados.ToString("#,##0.00");
                                            itemView.ValorMaiorRemuneracao_DirEst_Ultimo = relatorio.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMenorRemuneracao_DirEst_Ultimo = relatorio.ValorMenorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMedioRemuneracao_DirEst_Ultimo = relatorio.ValorMedioRemuneracao.ToString("#,##0.00");
                                            itemView.Observacao_DirEst_Ultimo = relatorio.Observacao;
                                            break;
                                        case 3:
                                            itemView.CodigoOrgaoAdministrador_DirEst_Penult = relatorio.CodigoOrgaoAdministrador;
                                            itemView.DescricaoOrgaoAdministrador_DirEst_Penult = viewLiterais[0].DiretoriaEstatutaria;
                                            itemView.NumeroExercicioSocial_DirEst_Penult = relatorio.DatasExerciciosSociais.NumeroExercicioSocial;
                                            itemView.QuantidadeMembros_DirEst_Penult = relatorio.QuantidadeMembros.ToString("#,##0.00");
                                            itemView.QtdMembrosRemunerados_DirEst_Penult = relatorio.QtdMembrosRemunerados.ToString("#,##0.00");
                                            itemView.ValorMaiorRemuneracao_DirEst_Penult = relatorio.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMenorRemuneracao_DirEst_Penult = relatorio.ValorMenorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMedioRemuneracao_DirEst_Penult = relatorio.ValorMedioRemuneracao.ToString("#,##0.00");
                                            itemView.Observacao_DirEst_Penult = relatorio.Observacao;
                                            break;
                                        case 4:
                                            itemView.CodigoOrgaoAdministrador_DirEst_Antepen = relatorio.CodigoOrgaoAdministrador;
                                            itemView.DescricaoOrgaoAdministrador_DirEst_Antepen = viewLiterais[0].DiretoriaEstatutaria;
                                            itemView.NumeroExercicioSocial_DirEst_Antepen = relatorio.DatasExerciciosSociais.NumeroExercicioSocial;
                                            itemView.QuantidadeMembros_DirEst_Antepen = relatorio.QuantidadeMembros.ToString("#,##0.00");
                                            itemView.QtdMembrosRemunerados_DirEst_Antepen = relatorio.QtdMembrosRemunerados.ToString("#,##0.00");
                                            itemView.ValorMaiorRemuneracao_DirEst_Antepen = relatorio.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMenorRemuneracao_DirEst_Antepen = relatorio.ValorMenorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMedioRemuneracao_DirEst_Antepen = relatorio.ValorMedioRemuneracao.ToString("#,##0.00");
                                            itemView.Observacao_DirEst_Antepen = relatorio.Observacao;
                                            break;
                                    }

                                    break;

                                case 1:

                                    switch (relatorio.DatasExerciciosSociais.NumeroExercicioSocial)
                                    {
                                        case 2:
                                            itemView.CodigoOrgaoAdministrador_ConsAdm_Ultimo = relatorio.CodigoOrgaoAdministrador;
                                            // The board-of-directors group mirrors the statutory
                                            // board group, with the ConsAdm columns and the
                                            // ConselhoAdministracao caption.
                                            itemView.DescricaoOrgaoAdministrador_ConsAdm_Ultimo = viewLiterais[0].ConselhoAdministracao;
                                            itemView.NumeroExercicioSocial_ConsAdm_Ultimo = relatorio.DatasExerciciosSociais.NumeroExercicioSocial;
                                            itemView.QuantidadeMembros_ConsAdm_Ultimo = relatorio.QuantidadeMembros.ToString("#,##0.00");
                                            itemView.QtdMembrosRemunerados_ConsAdm_Ultimo = relatorio.QtdMembrosRemunerados.ToString("#,##0.00");
                                            itemView.ValorMaiorRemuneracao_ConsAdm_Ultimo = relatorio.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMenorRemuneracao_ConsAdm_Ultimo = relatorio.ValorMenorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMedioRemuneracao_ConsAdm_Ultimo = relatorio.ValorMedioRemuneracao.ToString("#,##0.00");
                                            itemView.Observacao_ConsAdm_Ultimo = relatorio.Observacao;
                                            break;
                                        case 3:
                                            itemView.CodigoOrgaoAdministrador_ConsAdm_Penult = relatorio.CodigoOrgaoAdministrador;
                                            itemView.DescricaoOrgaoAdministrador_ConsAdm_Penult = viewLiterais[0].ConselhoAdministracao;
                                            itemView.NumeroExercicioSocial_ConsAdm_Penult = relatorio.DatasExerciciosSociais.NumeroExercicioSocial;
                                            itemView.QuantidadeMembros_ConsAdm_Penult = relatorio.QuantidadeMembros.ToString("#,##0.00");
                                            itemView.QtdMembrosRemunerados_ConsAdm_Penult = relatorio.QtdMembrosRemunerados.ToString("#,##0.00");
                                            itemView.ValorMaiorRemuneracao_ConsAdm_Penult = relatorio.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMenorRemuneracao_ConsAdm_Penult = relatorio.ValorMenorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMedioRemuneracao_ConsAdm_Penult = relatorio.ValorMedioRemuneracao.ToString("#,##0.00");
                                            itemView.Observacao_ConsAdm_Penult = relatorio.Observacao;
                                            break;
                                        case 4:
                                            itemView.CodigoOrgaoAdministrador_ConsAdm_Antepen = relatorio.CodigoOrgaoAdministrador;
                                            itemView.DescricaoOrgaoAdministrador_ConsAdm_Antepen = viewLiterais[0].ConselhoAdministracao;
                                            itemView.NumeroExercicioSocial_ConsAdm_Antepen = relatorio.DatasExerciciosSociais.NumeroExercicioSocial;
                                            itemView.QuantidadeMembros_ConsAdm_Antepen = relatorio.QuantidadeMembros.ToString("#,##0.00");
                                            itemView.QtdMembrosRemunerados_ConsAdm_Antepen = relatorio.QtdMembrosRemunerados.ToString("#,##0.00");
                                            itemView.ValorMaiorRemuneracao_ConsAdm_Antepen = relatorio.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMenorRemuneracao_ConsAdm_Antepen = relatorio.ValorMenorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMedioRemuneracao_ConsAdm_Antepen = relatorio.ValorMedioRemuneracao.ToString("#,##0.00");
                                            itemView.Observacao_ConsAdm_Antepen = relatorio.Observacao;
                                            break;
                                    }
                                    break;

                                case 3:
                                    switch (relatorio.DatasExerciciosSociais.NumeroExercicioSocial)
                                    {
                                        case 2:
                                            itemView.CodigoOrgaoAdministrador_ConsFisc_Ultimo = relatorio.CodigoOrgaoAdministrador;
                                            // The fiscal-council group follows the same pattern,
                                            // with the ConsFisc columns and the ConselhoFiscal
                                            // caption.
                                            itemView.DescricaoOrgaoAdministrador_ConsFisc_Ultimo = viewLiterais[0].ConselhoFiscal;
                                            itemView.NumeroExercicioSocial_ConsFisc_Ultimo = relatorio.DatasExerciciosSociais.NumeroExercicioSocial;
                                            itemView.QuantidadeMembros_ConsFisc_Ultimo = relatorio.QuantidadeMembros.ToString("#,##0.00");
                                            itemView.QtdMembrosRemunerados_ConsFisc_Ultimo = relatorio.QtdMembrosRemunerados.ToString("#,##0.00");
                                            itemView.ValorMaiorRemuneracao_ConsFisc_Ultimo = relatorio.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMenorRemuneracao_ConsFisc_Ultimo = relatorio.ValorMenorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMedioRemuneracao_ConsFisc_Ultimo = relatorio.ValorMedioRemuneracao.ToString("#,##0.00");
                                            itemView.Observacao_ConsFisc_Ultimo = relatorio.Observacao;
                                            break;
                                        case 3:
                                            itemView.CodigoOrgaoAdministrador_ConsFisc_Penult = relatorio.CodigoOrgaoAdministrador;
                                            itemView.DescricaoOrgaoAdministrador_ConsFisc_Penult = viewLiterais[0].ConselhoFiscal;
                                            itemView.NumeroExercicioSocial_ConsFisc_Penult = relatorio.DatasExerciciosSociais.NumeroExercicioSocial;
                                            itemView.QuantidadeMembros_ConsFisc_Penult = relatorio.QuantidadeMembros.ToString("#,##0.00");
                                            itemView.QtdMembrosRemunerados_ConsFisc_Penult = relatorio.QtdMembrosRemunerados.ToString("#,##0.00");
                                            itemView.ValorMaiorRemuneracao_ConsFisc_Penult = relatorio.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMenorRemuneracao_ConsFisc_Penult = relatorio.ValorMenorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMedioRemuneracao_ConsFisc_Penult = relatorio.ValorMedioRemuneracao.ToString("#,##0.00");
                                            itemView.Observacao_ConsFisc_Penult = relatorio.Observacao;
                                            break;
                                        case 4:
                                            itemView.CodigoOrgaoAdministrador_ConsFisc_Antepen = relatorio.CodigoOrgaoAdministrador;
                                            itemView.DescricaoOrgaoAdministrador_ConsFisc_Antepen = viewLiterais[0].ConselhoFiscal;
                                            itemView.NumeroExercicioSocial_ConsFisc_Antepen = relatorio.DatasExerciciosSociais.NumeroExercicioSocial;
                                            itemView.QuantidadeMembros_ConsFisc_Antepen = relatorio.QuantidadeMembros.ToString("#,##0.00");
                                            itemView.QtdMembrosRemunerados_ConsFisc_Antepen = relatorio.QtdMembrosRemunerados.ToString("#,##0.00");
                                            itemView.ValorMaiorRemuneracao_ConsFisc_Antepen = relatorio.ValorMaiorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMenorRemuneracao_ConsFisc_Antepen = relatorio.ValorMenorRemuneracao.ToString("#,##0.00");
                                            itemView.ValorMedioRemuneracao_ConsFisc_Antepen = relatorio.ValorMedioRemuneracao.ToString("#,##0.00");
                                            itemView.Observacao_ConsFisc_Antepen = relatorio.Observacao;
                                            break;
                                    }
                                    break;
                            }
                        }
                    }
                    // Records this body as done and advances the write position. The position only
                    // moves on a first occurrence, so codes are packed from index 0.
                    lstChavesVerificacao[indiceControleInicial] = item.CodigoOrgaoAdministrador;
                    indiceControleInicial++;
                }


            }
            // The row is added once, after all records are folded in, so view always holds exactly
            // one row.
            view.Add(itemView);


            // The names "lista" and "literais" are the dataset names the report definition binds
            // to, so they must match the .rdlc.
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("lista", view));
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("literais", viewLiterais));

            // Since view always contains the single row, this branch calls RetornarRelatorio even
            // when no remuneration record was found.
            arquivoBytes = (view.Count > 0) ? RetornarRelatorio() : new byte[0];

            return arquivoBytes;
        }

        #endregion

        #region RelacoesDeSubordinacao

        /// <summary>
        /// Produces the subordination-relations report between administrators and other people: one
        /// numbered row per stored record, plus a one-row caption list. The relatorio argument only
        /// selects this overload; it is not read in the body.
        /// </summary>
        private byte[] PrepararRelatorio(
            TreeNodeRelatorio node,
            Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioReferencia.AssembleiaEAdministracao.Partes.RelacoesDeSubordinacao relatorio)
        {
            byte[] arquivoBytes = new byte[0];
            // Sets up the subordination report definition before the data sources are attached
            // below.
            NovoRelatorio(@"Referencia\RelatorioRelacaoSubordinacao.rdlc");

            var view = new System.Collections.Generic.List<
                Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia.ViewRelatorioRelacaoSubordinacao>();
            var viewLiterais = new System.Collections.Generic.List<
                Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia.ViewRelatorioRelacaoSubordinacaoLiterais>();
            // This manager supplies both the subordination records and the fiscal years they refer
            // to.
            var gerenciador = new Torvazo.Formularios.Gerenciador.HistoricoRelacaoSubordinacaoAdministradorEmissorGerenciador(_numeroSequencialDocumento);

            var itemView = new Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia.ViewRelatorioRelacaoSubordinacao();
            var itemViewLiterais = new Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia.ViewRelatorioRelacaoSubordinacaoLiterais();
            itemViewLiterais.TituloRelatorio = node.ToolTipText;
            itemViewLiterais.ExercicioSocialFindoEm = LiteralTraduzida("D02G13Q11C01S00").DescricaoLiteral;
            itemViewLiterais.NomeAdministrador = LiteralTraduzida("IDENTIFICACAO").DescricaoLiteral;
            // The same CPF/CNPJ caption serves both identifier columns of the administrator.
            itemViewLiterais.CpfAdministrador = LiteralTraduzida("RELATORIO_CPF_CNPJ").DescricaoLiteral;
            itemViewLiterais.RazaoSocialAdministrador = LiteralTraduzida("D02G13Q11C02S03").DescricaoLiteral;
            itemViewLiterais.CnpjAdministrador = LiteralTraduzida("RELATORIO_CPF_CNPJ").DescricaoLiteral;
            itemViewLiterais.CargoFuncaoAdministrador = LiteralTraduzida("CARGO_FUNCAO").DescricaoLiteral;
            itemViewLiterais.NomeSubordinado = LiteralTraduzida("D02G13Q11C03S01").DescricaoLiteral;
            // Joins two translated captions with "/" to form the subordinate's combined identifier
            // header.
            itemViewLiterais.CpfSubordinado = LiteralTraduzida("D02G13Q11C03S05").DescricaoLiteral + "/" + LiteralTraduzida("D02G13Q11C03S12").DescricaoLiteral;
            itemViewLiterais.RazaoSocialSubordinado = LiteralTraduzida("D02G13Q11C03S04").DescricaoLiteral;
            itemViewLiterais.CnpjSubordinado = LiteralTraduzida("D02G13Q11C03S05").DescricaoLiteral;
            itemViewLiterais.CargoFuncaoSubordinado = LiteralTraduzida("D02G13Q11C03S06").DescricaoLiteral;
            itemViewLiterais.Administrador = LiteralTraduzida("D02G13Q11C02S00").DescricaoLiteral;
            itemViewLiterais.PessoaSubordinada = LiteralTraduzida("D02G13Q11C03S00").DescricaoLiteral;
            itemViewLiterais.TipoRelacao = LiteralTraduzida("D02G13Q11C03S08").DescricaoLiteral;
            itemViewLiterais.Subordinacao = LiteralTraduzida("D02G13Q11C03S03").DescricaoLiteral;
            itemViewLiterais.Observacao = LiteralTraduzida("D02G13Q11C03S07").DescricaoLiteral;

            // As in the other overload, the caption list always holds exactly one row.
            viewLiterais.Add(itemViewLiterais);

            int contador = 1;
            // The fiscal years are loaded once before the loop. Each record's own ExercicioSocial
            // only supplies the number used to find the full entry.
            var exerciciosSociais = gerenciador.ListarExerciciosSociais(_numeroSequencialDocumento);
            foreach (var item in gerenciador.Listar(_numeroSequencialDocumento))
            {
                // A fresh view object per record, so rows never share state.
                itemView = new Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia.ViewRelatorioRelacaoSubordinacao();
                // Copies every public property of the record into the same-named view property by
                // reflection. Each name must exist on the view with a compatible type: GetProperty
                // returns null for a missing name, and the SetValue call then throws.
                foreach (var propriedade in item.GetType().GetProperties()) itemView.GetType().GetProperty(propriedade.Name).SetValue(itemView, propriedade.GetValue(item, null), null);
                // contador starts at 1 and rises once per row, giving 1-based sequential row
                // numbers.
                itemView.NumeroRegistro = contador;
                // Replaces the record's fiscal year with the full entry from the preloaded list.
                // The number must be present in that list, because Find returns null otherwise and
                // reading DtFimExercicio on the next line throws.
                item.ExercicioSocial = exerciciosSociais.Find(
                                                member =>
                                                    member.NumeroExercicioSocial == item.ExercicioSocial.NumeroExercicioSocial);
                // Only the end date of the fiscal year is shown, as "dd/MM/yyyy" with the
                // culture's separator.
                itemView.DataExercicioSocialFormatado = item.ExercicioSocial.DtFimExercicio.ToString("dd/MM/yyyy");

                // Clears the identity fields that the reflection copy may have filled. They end up
                // blank unless the person lookups below succeed, and the company-name and CNPJ
                // fields are never refilled.
                itemView.NomeAdministrador = string.Empty;
                itemView.CpfAdministrador = string.Empty;
                itemView.RazaoSocialAdministrador = string.Empty;
                itemView.CnpjAdministrador = string.Empty;
                itemView.NomeSubordinado = string.Empty;
                itemView.CpfSubordinado = string.Empty;
                itemView.RazaoSocialSubordinado = string.Empty;
                itemView.CnpjSubordinado = string.Empty;
                // Replaces the administrator reference with the full person record looked up by
                // NumeroPessoa. The reference read here must be non-null. A failed lookup leaves
                // the name and identifier blank.
                item.AdministradorCadastroPessoa = new Torvazo.Formularios.Gerenciador.PessoaGerenciador().SelecionarPessoa(item.AdministradorCadastroPessoa.NumeroPessoa);
                if (item.AdministradorCadastroPessoa != null)
                {
                    itemView.NomeAdministrador = item.AdministradorCadastroPessoa.NomePessoa;
                    // The person's identifier goes through FormataCpfCnpj into the CPF field; this
                    // single column carries either kind of identifier.
                    itemView.CpfAdministrador = Torvazo.Formularios.Utilidades.Funcoes.FormataCpfCnpj(item.AdministradorCadastroPessoa.IdentificacaoPessoa);
                }

                // Same lookup-and-fill for the subordinate person, with the same blank fields when
                // no person is found.
                item.PessoaSubordinadaAdministradorCadastroPessoa = new Torvazo.Formularios.Gerenciador.PessoaGerenciador().SelecionarPessoa(item.PessoaSubordinadaAdministradorCadastroPessoa.NumeroPessoa);
                if (item.PessoaSubordinadaAdministradorCadastroPessoa != null)
                {
                    itemView.NomeSubordinado = item.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa;
                    itemView.CpfSubordinado = Torvazo.Formularios.Utilidades.Funcoes.FormataCpfCnpj(item.PessoaSubordinadaAdministradorCadastroPessoa.IdentificacaoPessoa);
                }

                // Uses the record's relation description for the relation type column, overwriting
                // anything the reflection copy put there.
                itemView.TipoRelacao = item.DescricaoTipoRelacao;
                view.Add(itemView);

                contador++;
            }

            // Data sources are attached even when the loop produced no rows.
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("lista", view));
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("literais", viewLiterais));

            // With no subordination records, view stays empty and the method returns an empty
            // array without calling RetornarRelatorio.
            arquivoBytes = (view.Count > 0) ? RetornarRelatorio() : new byte[0];

            return arquivoBytes;
        }

        #endregion
    }
}
