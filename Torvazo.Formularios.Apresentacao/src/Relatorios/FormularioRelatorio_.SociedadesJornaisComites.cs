/*
 * Builds three report byte streams for a reference form, one per overload of PrepararRelatorio,
 * each chosen by the static type of the second argument, which the bodies otherwise never read.
 * Each overload follows the same sequence. It loads an .rdlc definition through NovoRelatorio,
 * then fills a single-element list of header captions and a list of row views from a manager bound
 * to the current document's sequence number. It then attaches both lists to
 * reportViewer1.LocalReport under named data sources and renders through RetornarRelatorio only
 * when at least one row exists. The shared form state read here is _documento,
 * _numeroSequencialDocumento and reportViewer1.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : Formularios.FormularioBase
    {
        /// <summary>
        /// Equity-interest report. Caption views hold column headers and the exercise end dates,
        /// while each row view formats one SociedadesEmissorTenhaParticipacao record. Returns an
        /// empty array without rendering when the manager lists no records.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.AtivosRelevantes.Partes.ParticipacaoEmSociedades relatorio)
        {
            byte[] bytesReport = new byte[0];

            // Loads the definition by relative path before any data sources are attached below.
            this.NovoRelatorio("Referencia\\RelatorioSociedadesEmissorTenhaParticipacao.rdlc");

            List<Views.Referencia.ViewRelatorioSociedadesEmissorTenhaParticipacao> lsView = new List<Views.Referencia.ViewRelatorioSociedadesEmissorTenhaParticipacao>();
            List<Views.Referencia.ViewRelatorioSociedadesEmissorTenhaParticipacaoLiterais> lsViewLiterais = new List<Views.Referencia.ViewRelatorioSociedadesEmissorTenhaParticipacaoLiterais>();

            Gerenciador.SociedadesEmissorTenhaParticipacaoGerenciador ger = new Gerenciador.SociedadesEmissorTenhaParticipacaoGerenciador(_numeroSequencialDocumento);
            Views.Referencia.ViewRelatorioSociedadesEmissorTenhaParticipacao view = new Views.Referencia.ViewRelatorioSociedadesEmissorTenhaParticipacao();
            Views.Referencia.ViewRelatorioSociedadesEmissorTenhaParticipacaoLiterais viewLiterais =
                new Views.Referencia.ViewRelatorioSociedadesEmissorTenhaParticipacaoLiterais();

            viewLiterais.TituloRelatorio = node.ToolTipText;
            viewLiterais.Moeda = this.EscalaMoeda(_documento);

            // The company-name caption uses a different literal key depending on whether the
            // document type matches FormularioReferenciaAutorregulacao; every other caption key is
            // shared by both types.
            if (_documento.CodigoTipoDocumento == TipoDocumento.FormularioReferenciaAutorregulacao.GetHashCode()) 
            {
                viewLiterais.RazaoSocial = this.LiteralTraduzida("D08G09Q01C00S00").DescricaoLiteral;
            }
            else
            {
                viewLiterais.RazaoSocial = this.LiteralTraduzida("D02G10Q03C02S00").DescricaoLiteral;
            }
            

            viewLiterais.Cnpj = this.LiteralTraduzida("D02G10Q03C03S00").DescricaoLiteral;
            viewLiterais.PaisSede = this.LiteralTraduzida("D02G10Q03C04S00").DescricaoLiteral;
            viewLiterais.UfSede = this.LiteralTraduzida("D02G10Q03C05S00").DescricaoLiteral;
            viewLiterais.MunicipioSede = this.LiteralTraduzida("D02G10Q03C06S00").DescricaoLiteral;
            viewLiterais.DescricaoAtividadeDesenvolvidas = this.LiteralTraduzida("D02G10Q03C07S00").DescricaoLiteral;
            viewLiterais.PorcentagemParticipacaoEmissor = this.LiteralTraduzida("D02G10Q03C08S00").DescricaoLiteral;
            viewLiterais.TipoSociedade = this.LiteralTraduzida("D02G10Q03C09S00").DescricaoLiteral;
            viewLiterais.PossuiRegistroNorrovio = this.LiteralTraduzida("D02G10Q03C10S00").DescricaoLiteral;
            viewLiterais.CodigoNorrovio = this.LiteralTraduzida("D02G10Q03C11S00").DescricaoLiteral;
            viewLiterais.RazoesParaAquisicaoEManutencaoDeTalParticipacao = this.LiteralTraduzida("D02G10Q03C12S00").DescricaoLiteral;
            viewLiterais.DataValorMercado = this.LiteralTraduzida("D02G10Q03C15S00").DescricaoLiteral;
            viewLiterais.DataValorContabil = this.LiteralTraduzida("D02G10Q03C15S00").DescricaoLiteral;
            viewLiterais.ValorMercado = this.LiteralTraduzida("D02G10Q03C13S00").DescricaoLiteral;
            viewLiterais.ValorContabil = this.LiteralTraduzida("D02G10Q03C14S00").DescricaoLiteral;
            viewLiterais.Valor = this.LiteralTraduzida("D02G10Q03C16S00").DescricaoLiteral;
            viewLiterais.PercentualVariacaoContabil = this.LiteralTraduzida("D02G10Q03C19S00").DescricaoLiteral;
            viewLiterais.PercentualVariacaoMercado = this.LiteralTraduzida("D02G10Q03C20S00").DescricaoLiteral;
            viewLiterais.MontanteDividendoRecebido = this.LiteralTraduzida("D02G10Q03C21S00").DescricaoLiteral;
            viewLiterais.ExercicioSocial = this.LiteralTraduzida("D02G22Q03C01S00").DescricaoLiteral;


            // The caption list always holds exactly this one element; the loop below writes the
            // exercise dates into lsViewLiterais[0].
            lsViewLiterais.Add(viewLiterais);

            // One-based running number shown in each row, so the first record gets NumeroRegistro
            // 1, the second 2, and so on.
            int item = 1; 

            // Fetched once and copied into a List so each row can search it with Find instead of
            // querying the manager again.
            List<DetalheDominio> _lsTiposSociedades = new List<DetalheDominio>(ger.ListarTipoSociedade());


            foreach (SociedadesEmissorTenhaParticipacao s in ger.ListarSoem())
            {
                view = new Views.Referencia.ViewRelatorioSociedadesEmissorTenhaParticipacao();

                view.NumeroRegistro = item;

                // A new PessoaGerenciador is created per record. When no person is found, a
                // default-constructed Pessoa is used, so the name and identification columns take
                // that object's default values instead of throwing.
                Pessoa pessoa = new Gerenciador.PessoaGerenciador().SelecionarPessoa(s.PessoaSoemParticipante.NumeroPessoa);

                if (pessoa == null)
                {
                    pessoa = new Entidades.Pessoa();
                }

                view.RazaoSocial = pessoa.NomePessoa;
                view.Cnpj = pessoa.IdentificacaoPessoa;

                view.PaisSede = s.Pais.NomePais;
                view.UfSede = s.Uf.SiglaEstado;
                view.MunicipioSede = s.Municipio.NomeMunicipio;
                view.DescricaoAtividadeDesenvolvidas = s.AtividadesDesenvolvidas;
                // Six fixed decimals, e.g. 12.5 becomes "12.500000"; the decimal separator follows
                // the current culture.
                view.PorcentagemParticipacaoEmissor = s.PercentualParticipacaoEmissor.ToString("0.000000");

                DetalheDominio _tipoSociedade = _lsTiposSociedades.Find
                    (
                        delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == s.CodigoTipoSociedade;
                        }
                    );

                // A tipo de sociedade code with no matching domain option falls back to the option
                // whose CodigoOpcao is 1.
                if (_tipoSociedade == null)
                {
                    DetalheDominio _entidadeAdministradoraRendimentos = _lsTiposSociedades.Find
                    (
                        delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == 1;
                        }
                    );

                    view.TipoSociedade = _entidadeAdministradoraRendimentos.DescricaoOpcaoDominio;
                }
                else
                {
                    view.TipoSociedade = _tipoSociedade.DescricaoOpcaoDominio;
                }

                // Only the value 1 yields "SIM"; any other value, including 0, yields "NÃO".
                view.PossuiRegistroNorrovio = s.PossuiRegistroNORROVIO == 1 ? "SIM" : "NÃO";
                view.CodigoNorrovio = s.CodigoNORROVIO;
                view.RazoesParaAquisicaoEManutencaoDeTalParticipacao = s.RazaoAquisicaoManutencao;

                // DateTime.MinValue marks an absent date. In that case both the date and the
                // matching value are left unset on the view, rather than printing a date from year
                // 1.
                if (s.DataValorMercado != DateTime.MinValue)
                {
                    view.DataValorMercado = s.DataValorMercado.ToString("dd/MM/yyyy");
                    // Group separators every three digits and two decimals, e.g. 1234567.5 becomes
                    // "1,234,567.50" under a culture using comma grouping and point decimals;
                    // small values keep the "0" before the decimal point, so 0.4 becomes "0.40".
                    view.ValorMercado = s.ValorMercado.ToString("###,###,###,###,###,##0.00");
                }

                if (s.DataValorContabil != DateTime.MinValue)
                {
                    view.DataValorContabil = s.DataValorContabil.ToString("dd/MM/yyyy");
                    view.ValorContabil = s.ValorContabil.ToString("###,###,###,###,###,##0.00");
                }

                // Each history entry lands in one of four column sets by NumeroExercicio: 1 is the
                // current exercise, 2 the last, 3 the penultimate and 4 the antepenultimate. Any
                // other number is ignored.
                foreach (HistoricoValorizacaoAcaoParticipacaoEmissor value in s.ListaValorContabilParticipacao)
                {
                    switch (value.NumeroExercicio)
                    {
                        case 1:
                            {
                                // For the current exercise, the end date comes from
                                // DataUltimaInformacaoContabilGerenciador for this document and
                                // exercise number, not from the history entry itself.
                                Gerenciador.DataUltimaInformacaoContabilGerenciador dt = new Gerenciador.DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(_numeroSequencialDocumento), value.NumeroExercicio);

                                dt.RetornarDataFim();

                                // When that lookup yields DateTime.MinValue, none of the
                                // current-exercise columns or the header date are filled for this
                                // record.
                                if (dt.RetornarDataFim() != DateTime.MinValue)
                                {
                                    // Writes the looked-up date back into the history entity, so
                                    // the header below formats that date.
                                    value.DataFimExercicioSocial = dt.RetornarDataFim();

                                    // The header date lives on the shared caption element, so each
                                    // record that reaches this line overwrites it, and the last
                                    // one processed wins.
                                    lsViewLiterais[0].DataExSoAtual = value.DataFimExercicioSocial.ToString("dd/MM/yyyy");

                                    view.PercentualVariacaoContabilExSoAtual = value.PercentualValorizacaoParticipacaoValorContabil.ToString("0.000000");
                                    view.PercentualVariacaoMercadoExSoAtual = value.PercentualValorizacaoParticipacaoValorMercado.ToString("0.000000");
                                    view.MontanteDividendoRecebidoExSoAtual = value.ValorMontanteDividendoRecebido.ToString("###,###,###,##0.00");
                                }
                            } break;

                        case 2:
                            {
                                // Exercises 2 to 4 take the end date straight from the history
                                // entry, with no MinValue check.
                                lsViewLiterais[0].DataExSoUltimo = value.DataFimExercicioSocial.ToString("dd/MM/yyyy");

                                view.PercentualVariacaoContabilExSoUltimo = value.PercentualValorizacaoParticipacaoValorContabil.ToString("0.000000");
                                view.PercentualVariacaoMercadoExSoUltimo = value.PercentualValorizacaoParticipacaoValorMercado.ToString("0.000000");
                                view.MontanteDividendoRecebidoExSoUltimo = value.ValorMontanteDividendoRecebido.ToString("###,###,###,##0.00");

                            } break;

                        case 3:
                            {
                                lsViewLiterais[0].DataExSoPenultimo = value.DataFimExercicioSocial.ToString("dd/MM/yyyy");

                                view.PercentualVariacaoContabilExSoPenultimo = value.PercentualValorizacaoParticipacaoValorContabil.ToString("0.000000");
                                view.PercentualVariacaoMercadoExSoPenultimo = value.PercentualValorizacaoParticipacaoValorMercado.ToString("0.000000");
                                view.MontanteDividendoRecebidoExSoPenultimo = value.ValorMontanteDividendoRecebido.ToString("###,###,###,##0.00");

                            } break;

                        case 4:
                            {
                                lsViewLiterais[0].DataExSoAntePenultimo = value.DataFimExercicioSocial.ToString("dd/MM/yyyy");

                                view.PercentualVariacaoContabilExSoAntePenultimo = value.PercentualValorizacaoParticipacaoValorContabil.ToString("0.000000");
                                view.PercentualVariacaoMercadoExSoAntePenultimo = value.PercentualValorizacaoParticipacaoValorMercado.ToString("0.000000");
                                view.MontanteDividendoRecebidoExSoAntePenultimo = value.ValorMontanteDividendoRecebido.ToString("###,###,###,##0.00");

                            } break;
                    }
                }

                // Appended only after all formatting, and a fresh view is created per record, so
                // rows never share an instance.
                lsView.Add(view);

                item += 1;
            }

            // The names "lista" and "literais" must match the dataset names declared in the .rdlc,
            // or the report cannot bind them.
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("lista", lsView));
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("literais", lsViewLiterais));

            bytesReport = lsView.Count > 0 ? this.RetornarRelatorio() : new byte[0];

            return bytesReport;
        }

        /// <summary>
        /// Publication report. It produces one row per JornaisPublicacoes record, with header dates
        /// per social exercise and border flags that visually group rows by exercise, publication
        /// type and newspaper.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.AssembleiaEAdministracao.Partes.JornaisDePublicacoes relatorio)
        {
            byte[] bytesReport = new byte[0];

            this.NovoRelatorio("Referencia\\RelatorioDataJornalPublicacao.rdlc");

            List<Views.Referencia.ViewRelatorioDataJornalPublicacao> lsView = new List<Views.Referencia.ViewRelatorioDataJornalPublicacao>();
            List<Views.Referencia.ViewRelatorioDataJornalPublicacaoLiterais> lsViewLiterais = new List<Views.Referencia.ViewRelatorioDataJornalPublicacaoLiterais>();

            Gerenciador.JornaisPublicacoesGerenciador ger = new Gerenciador.JornaisPublicacoesGerenciador(Convert.ToInt32(_numeroSequencialDocumento));
            Views.Referencia.ViewRelatorioDataJornalPublicacao view = new Views.Referencia.ViewRelatorioDataJornalPublicacao();
            Views.Referencia.ViewRelatorioDataJornalPublicacaoLiterais viewLiterais =
                new Views.Referencia.ViewRelatorioDataJornalPublicacaoLiterais();

            viewLiterais.TituloRelatorio = node.ToolTipText;

            // These four headers are fixed Portuguese text, not looked up through LiteralTraduzida
            // as in the other two overloads.
            viewLiterais.ExSocial = "Exercício Social";
            viewLiterais.Publicacao = "Publicação";
            viewLiterais.Jornalestado = "Jornal - UF";
            viewLiterais.Data = "Datas";

            // Starting from string.Empty lets the loop detect which exercise dates have not yet
            // been filled.
            viewLiterais.DataExAtual = string.Empty;
            viewLiterais.DataExUltimo = string.Empty;
            viewLiterais.DataExPenultimo = string.Empty;
            viewLiterais.DataExAntePenultimo = string.Empty;

            lsViewLiterais.Add(viewLiterais);

            int item = 1;

            List<DetalheDominio> _lsDadosDemo = new List<DetalheDominio>(ger.ListarDominioTipoPublicacao());

            Gerenciador.DatasExerciciosSociaisGerenciador dtExecicioSocial 
                = new Gerenciador.DatasExerciciosSociaisGerenciador(Convert.ToInt32(_numeroSequencialDocumento));

            // Loaded once so each publication can find its exercise in memory by
            // NumeroExercicioSocial.
            List<DatasExerciciosSociais> _exerciciosSocais = dtExecicioSocial.Listar();

            List<JornaisPublicacoes> jornais = ger.Listar();

            foreach (JornaisPublicacoes value in jornais)
            {
                DatasExerciciosSociais exercicioSocial = _exerciciosSocais.Find
                (
                    delegate(DatasExerciciosSociais member)
                    {
                        return member.NumeroExercicioSocial == value.DatasExerciciosSociais.NumeroExercicioSocial;
                    }
                );

                // Fills each of the four header dates from the first publication referencing that
                // exercise. The string.Empty test keeps later publications of the same exercise
                // from rewriting it. Example: publications for exercises 1, 1, 2 set DataExAtual
                // on the first and DataExUltimo on the third.
                if(exercicioSocial.NumeroExercicioSocial == 1 && lsViewLiterais[0].DataExAtual == string.Empty) lsViewLiterais[0].DataExAtual = exercicioSocial.DtFimExercicio.ToString("dd/MM/yyyy");
                else if (exercicioSocial.NumeroExercicioSocial == 2 && lsViewLiterais[0].DataExUltimo == string.Empty) lsViewLiterais[0].DataExUltimo = exercicioSocial.DtFimExercicio.ToString("dd/MM/yyyy");
                else if (exercicioSocial.NumeroExercicioSocial == 3 && lsViewLiterais[0].DataExPenultimo == string.Empty) lsViewLiterais[0].DataExPenultimo = exercicioSocial.DtFimExercicio.ToString("dd/MM/yyyy");
                else if (exercicioSocial.NumeroExercicioSocial == 4 && lsViewLiterais[0].DataExAntePenultimo == string.Empty) lsViewLiterais[0].DataExAntePenultimo = exercicioSocial.DtFimExercicio.ToString("dd/MM/yyyy");

                view = new Views.Referencia.ViewRelatorioDataJornalPublicacao();

                // Copies every public property of the entity onto the view by name. The view type
                // must declare a settable, type-compatible property for each one, or GetProperty
                // returns null and the SetValue call throws. Explicit assignments follow the copy
                // so they take precedence.
                System.Reflection.PropertyInfo[] propertyInfos = value.GetType().GetProperties();
                foreach (System.Reflection.PropertyInfo pf in propertyInfos)
                {
                    view.GetType().GetProperty(pf.Name).SetValue(view, pf.GetValue(value, null), null);
                }

                view.NumeroRegistro = item;

                view.NumeroExercicioSocial = exercicioSocial.NumeroExercicioSocial;

                // The row's exercise label reuses the header date already filled for that exercise
                // number; a number outside 1 to 4 leaves it unset.
                switch (exercicioSocial.NumeroExercicioSocial)
                {
                    case 1: view.DescricaoExercicioSocial = lsViewLiterais[0].DataExAtual; break;
                    case 2: view.DescricaoExercicioSocial = lsViewLiterais[0].DataExUltimo; break;
                    case 3: view.DescricaoExercicioSocial = lsViewLiterais[0].DataExPenultimo; break;
                    case 4: view.DescricaoExercicioSocial = lsViewLiterais[0].DataExAntePenultimo; break;
                }

                view.NomeTipoPublicacao = value.TipoPublicacao.DescricaoOpcaoDominio;
                // Joins newspaper name and state abbreviation, e.g. name "Jornal X" and "SP" give
                // "Jornal X - SP".
                view.NomeJornal = value.Jornal.NomeJornal + " - " + value.Jornal.Estado.SiglaEstado;
                view.DatasPublicacoes = Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(value.DataPublicacao);


                lsView.Add(view);

                item += 1;
            }

            #region DivisaoPorBordas

            // Sets top-border flags so that a line is drawn only where a grouping value changes
            // from the previous row. The first row gets all top and bottom flags. A change of
            // exercise sets all three top flags, and a change of publication type sets the
            // publication and newspaper flags. When the type is unchanged, the newspaper flag
            // depends on whether CodigoJornal or the state code differs. Example: exercises [1, 1,
            // 2], one type, newspapers [X, Y, Y]. Row 1 gets publication top false and newspaper
            // top true, and row 2 gets all tops true. The order of rows from ger.Listar determines
            // this grouping.
            for (int i = 0; i < lsView.Count; i++)
            {
                if (i == 0)
                {
                    lsView[i].BlnExSocial_Top = true;
                    lsView[i].BlnPublicacao_Top = true;
                    lsView[i].BlnJornalUF_Top = true;

                    lsView[i].BlnExSocial_Bottom = true;
                    lsView[i].BlnPublicacao_Bottom = true;
                    lsView[i].BlnJornalUF_Bottom = true;
                }
                else
                {
                    if (lsView[i].NumeroExercicioSocial != (lsView[i - 1].NumeroExercicioSocial))
                    {
                        lsView[i].BlnExSocial_Top = true;
                        lsView[i].BlnPublicacao_Top = true;
                        lsView[i].BlnJornalUF_Top = true;
                    }
                    else
                    {
                        if (lsView[i].TipoPublicacao.Dominio.CodigoOpcao != (lsView[i - 1].TipoPublicacao.Dominio.CodigoOpcao))
                        {
                            lsView[i].BlnPublicacao_Top = true;
                            lsView[i].BlnJornalUF_Top = true;
                        }
                        else
                        {
                            lsView[i].BlnPublicacao_Top = false;

                            if (lsView[i].Jornal.CodigoJornal != lsView[i - 1].Jornal.CodigoJornal)
                            {
                                lsView[i].BlnJornalUF_Top = true;
                            }
                            else if (lsView[i].Jornal.Estado.CodigoEstado != lsView[i - 1].Jornal.Estado.CodigoEstado)
                            {
                                lsView[i].BlnJornalUF_Top = true;
                            }
                            else
                            {
                                lsView[i].BlnJornalUF_Top = false;
                            }

                        }

                    }
                }
            }

            // Closes the table by giving the last row all bottom borders. The guard skips this
            // when there are no rows.
            if (lsView.Count > 0)
            {
                lsView[lsView.Count - 1].BlnExSocial_Bottom = true;
                lsView[lsView.Count - 1].BlnPublicacao_Bottom = true;
                lsView[lsView.Count - 1].BlnJornalUF_Bottom = true;
            }

            #endregion

            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("lista", lsView));
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("literais", lsViewLiterais));

            bytesReport = lsView.Count > 0 ? this.RetornarRelatorio() : new byte[0];

            return bytesReport;
        }

        /// <summary>
        /// Committee-member report. It produces one row per MembroComite of the document, with the
        /// committee type and held position resolved to domain descriptions.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.AssembleiaEAdministracao.Partes.ComposicaoDosComites relatorio)
        {
            byte[] bytesReport = new byte[0];

            this.NovoRelatorio("Referencia\\RelatorioMembrosComite.rdlc");
            List<Views.Referencia.ViewRelatorioMembrosComite> lsRelatorio = new List<Views.Referencia.ViewRelatorioMembrosComite>();
            List<Views.Referencia.ViewRelatorioMembrosComiteLiterais> lsRelatorioLiterais = new List<Views.Referencia.ViewRelatorioMembrosComiteLiterais>();

            Gerenciador.MembroComiteGerenciador registro = new Gerenciador.MembroComiteGerenciador(_documento);

            Views.Referencia.ViewRelatorioMembrosComite view = new Views.Referencia.ViewRelatorioMembrosComite();
            Views.Referencia.ViewRelatorioMembrosComiteLiterais viewLiterais = new Views.Referencia.ViewRelatorioMembrosComiteLiterais();

            viewLiterais.LiteralTituloRelatorio = node.ToolTipText;

            // Mixes a fixed caption with translated literals looked up by key, some keyed by code
            // and some by plain names.
            viewLiterais.LiteralParticipante = "PARTICIPANTE";
            viewLiterais.LiteralNomeMembro = LiteralTraduzida("D01G13Q08C01S00").DescricaoLiteral;
            viewLiterais.LiteralCpf = LiteralTraduzida("D01G13Q08C02S00").DescricaoLiteral;
            viewLiterais.LiteralIdadeMembro = LiteralTraduzida("D01G13Q08C03S00").DescricaoLiteral;
            viewLiterais.LiteralProfissaoMembro = LiteralTraduzida("D01G13Q08C04S00").DescricaoLiteral;
            viewLiterais.LiteralCargoComite = LiteralTraduzida("CARGO_NO_COMITE").DescricaoLiteral;
            viewLiterais.LiteralTipoComite = LiteralTraduzida("TIPO_COMITE").DescricaoLiteral;
            viewLiterais.LiteralDescricaoOutrosComites = LiteralTraduzida("DESCRICAO_OUTROS_COMITES").DescricaoLiteral;
            viewLiterais.LiteralCargoOcupado = LiteralTraduzida("CARGO_OCUPADO").DescricaoLiteral;
            viewLiterais.LiteralDescricaoOutrosCargosOcupados = LiteralTraduzida("DESCRICAO_OUTROS_CARGOS_OCUPADOS").DescricaoLiteral;
            viewLiterais.LiteralDataEleicao = LiteralTraduzida("DATA_ELEICAO").DescricaoLiteral;
            viewLiterais.LiteralDataPosse = LiteralTraduzida("DATA_POSSE").DescricaoLiteral;
            viewLiterais.LiteralPrazoMandato = LiteralTraduzida("PRAZO_MANDATO").DescricaoLiteral;
            viewLiterais.LiteralOutrosCargoFuncaoExercida = LiteralTraduzida("D01G13Q08C05S00").DescricaoLiteral;
            viewLiterais.LiteralExperienciaProfissional = LiteralTraduzida("D01G13Q07C17S00").DescricaoLiteral;


            lsRelatorioLiterais.Add(viewLiterais);

            #region Auxiliares
            

            // The explicit casts require the manager to return actual List<DetalheDominio>
            // instances; any other IList implementation throws InvalidCastException here.
            List<DetalheDominio> listaTipoComite = (List<DetalheDominio>) registro.ListarTipoComite();

            List<DetalheDominio> listaCargoOcupado = (List<DetalheDominio>)registro.ListarCargoOcupado();
            #endregion
            IList<MembroComite> list = registro.Listar(_numeroSequencialDocumento);

            foreach (MembroComite entidade in list)
            {
                view = new Views.Referencia.ViewRelatorioMembrosComite();

                // Same by-name reflection copy as in the publication report, so the view must
                // expose a matching settable property for every public property of MembroComite.
                System.Reflection.PropertyInfo[] propertyInfos = entidade.GetType().GetProperties();
                foreach (System.Reflection.PropertyInfo pf in propertyInfos)
                {
                    view.GetType().GetProperty(pf.Name).SetValue(view, pf.GetValue(entidade, null), null);
                }

                view.NomeMembro = entidade.PessoaMembro.NomePessoa;

                view.NumeroCpf = entidade.PessoaMembro.IdentificacaoPessoa;

                view.Idade = entidade.Idade;

                view.DescricaoProfissao = entidade.DescricaoProfissao;

                // A committee type code without a matching domain option leaves
                // DescricaoTipoComite as set by the reflection copy instead of failing.
                DetalheDominio _tipoComite = listaTipoComite.Find(
                    delegate(DetalheDominio member)
                    {
                        return member.Dominio.CodigoOpcao == (int?)entidade.CodTipoComite;
                    }
                );

                if (_tipoComite != null)
                {
                    view.DescricaoTipoComite = _tipoComite.DescricaoOpcaoDominio;
                    
                }

                view.DescricaoOutroComite = entidade.DescricaoOutroComite;

                // Same lookup for the held position: when no option matches, DescricaoCargo keeps
                // whatever value the reflection copy gave it.
                DetalheDominio _cargo = listaCargoOcupado.Find
                    (
                        delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == (int?)entidade.CodTipoCargo;
                        }
                    );

                if (_cargo != null)
                {
                    view.DescricaoCargo = _cargo.DescricaoOpcaoDominio;
                }

                view.DescricaoOutroCargo = entidade.DescricaoCargo;

                view.PrazoMandato = entidade.PrazoMandato;

                view.OutrosCargoFuncaoExercida = entidade.DescricaoOutroCargo;

                view.ExperienciaProfissional = entidade.ExperienciaProfissional;

                lsRelatorio.Add(view);
            }

            // These data source names differ from the other two overloads and must match the
            // datasets in RelatorioMembrosComite.rdlc.
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ViewRelatorioMembrosComite", lsRelatorio));
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ViewRelatorioMembrosComiteLiterais", lsRelatorioLiterais));

            // As in the other overloads, an empty member list returns a zero-length array without
            // rendering.
            bytesReport = lsRelatorio.Count > 0 ? this.RetornarRelatorio() : new byte[0];

            return bytesReport;
        }

    }
}
