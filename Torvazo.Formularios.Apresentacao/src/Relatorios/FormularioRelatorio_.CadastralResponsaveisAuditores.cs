/*
 * Builds printable reports for sections of a document's cadastral and reference forms. The second
 * argument's type selects the PrepararRelatorio overload. Each overload loads an RDLC layout with
 * NovoRelatorio and fills the local report of the shared reportViewer1. It then returns the bytes
 * from RetornarRelatorio, or an empty array when there are no rows. Simple sections hand the
 * filling to helper methods that return a row count. The auditor and responsible-person sections
 * build view lists here: they copy entity properties by name through reflection, add a one-row
 * header of translated captions named "literais", and expand each auditor into one row per
 * technical responsible.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using static Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioCadastral.Partes;
using static Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioReferencia.AuditoresIndependentes.Partes;
using static Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioReferencia.IdentificacaoPesssoasResponsaveisConteudoFormulario.Partes;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Cadastral;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using PessoasResponsaveisConteudoFormulario = Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioReferencia.IdentificacaoPesssoasResponsaveisConteudoFormulario.Partes.PesssoasResponsaveisConteudoFormulario;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using Microsoft.Reporting.WinForms;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    /// <summary>
    /// Formulário para geração dos relatorios.
    /// </summary>
    public partial class FormularioRelatorio_ : FormularioBase
    {
        /// <summary>
        /// Prepara impressão dos dados relativos ao documento "dados gerais"
        /// </summary>
        /// <returns></returns>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, DadosGerais relatorio)
        {
            byte[] result = new byte[0];

            NovoRelatorio("Cadastral\\RelatorioDadosGerais.rdlc");
            
            // The general header, general data, foreign countries and newspaper sections all fill
            // the same reportViewer1, one after another, before anything is rendered.
            PrepararRelatorioGeral(reportViewer1);
            // Only the row count from the general-data section decides whether the report is
            // rendered. The sections filled on the next two lines are not counted, so a document
            // with no general data yields an empty array even if those sections have rows.
            int contador = PrepararRelatorioDadosGerais(reportViewer1);
            PrepararRelatorioPaisesExtrangeirosValoresMobiliarios(reportViewer1);
            PrepararRelatorioJornalDivulgacaoInformacoesEmissor(reportViewer1);
            // An empty byte array, not null, is what this method and every other overload return
            // when there is nothing to print.
            result = contador > 0 ? RetornarRelatorio() : new byte[0];

            return result;
        }

        /// <summary>
        /// Prepara impressão dos dados relativos ao documento "Endereco da Sede" - Formulario Cadastral.
        /// </summary>
        /// <returns>Retorna um Array de Byte contendo o documento gerado.</returns>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, Enderecos relatorio)
        {
            byte[] result = new byte[0];

            NovoRelatorio("Cadastral\\RelatorioEnderecoSede.rdlc");
            // The helper fills the viewer with the headquarters address data and returns how many
            // rows it added. Zero means the layout loaded on the previous line is never rendered.
            int contador = PrepararRelatorioEnderecoSede(reportViewer1);
            result = contador > 0 ? RetornarRelatorio() : new byte[0];

            return result;
        }

        /// <summary>
        /// Prepara impressão dos dados relativos ao documento "Título(s) e valor(es) mobiliário(s) admitido(s) à negociação em mercados regulamentados de valores mobiliários no Brasil" - Formulario Cadastral.
        /// </summary>
        /// <returns></returns>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ValorMobiliarioMercadoNegociacao relatorio)
        {
            byte[] result = new byte[0];

            NovoRelatorio("Cadastral\\RelatorioValoresMobiliarios.rdlc");
            // Same delegate-and-count pattern, using the helper for securities admitted to
            // trading.
            int contador = PrepararRelatorioValoresMobiliariosMercadoNegociacao(reportViewer1);
            result = contador > 0 ? RetornarRelatorio() : new byte[0];

            return result;
        }

        /// <summary>
        /// Prepara impressão dos dados relativos ao documento "Auditores" - Formulario Cadastral.
        /// </summary>
        /// <returns></returns>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, Auditores relatorio)
        {
            byte[] result = new byte[0];

            NovoRelatorio("Cadastral\\RelatorioAuditores.rdlc");

            // lista holds the detail rows and literais the single header row. Both are bound at
            // the end under the dataset names "lista" and "literais", which the RDLC layout must
            // declare.
            List<Views.Cadastral.ViewRelatorioAuditoresFCA> lista = new List<Views.Cadastral.ViewRelatorioAuditoresFCA>();
            List<Views.Cadastral.ViewRelatorioAuditoresFCALiterais> literais = new List<Views.Cadastral.ViewRelatorioAuditoresFCALiterais>();

            // The manager is scoped to the current document by its sequential number. It supplies
            // the national and foreign auditors and the has-auditor flag.
            AuditorFormularioCadastralGerenciador gerenciador = new AuditorFormularioCadastralGerenciador(_documento.NumeroSequencialDocumento);
            ViewRelatorioAuditoresFCA vr = new ViewRelatorioAuditoresFCA();
            ViewRelatorioAuditoresFCALiterais literal = new ViewRelatorioAuditoresFCALiterais();

            //Preenchendo o header.
            literal.TituloRelatorio = node.Text;
            // Header captions are translated literals looked up by key. The reference-form auditor
            // overload reuses the same keys for the shared columns.
            literal.PossuiAuditor = LiteralTraduzida("D01G03Q01C01S00").DescricaoLiteral;
            literal.CodigoNorrovio = LiteralTraduzida("CODIGO_NORROVIO").DescricaoLiteral;
            literal.NomeAuditor = LiteralTraduzida("D01G03Q01C02S02").DescricaoLiteral;
            literal.TipoAuditorDescricao = LiteralTraduzida("D01G03Q01C02S04").DescricaoLiteral;
            literal.CnpjCpfAuditor = LiteralTraduzida("D01G03Q01C02S03").DescricaoLiteral;
            literal.NomeResponsavelTecnico = LiteralTraduzida("D01G03Q01C02S14").DescricaoLiteral;
            literal.CpfResponsavelTecnico = LiteralTraduzida("D01G03Q01C02S15").DescricaoLiteral;
            // The auditor period caption and the technical-responsible period caption use the same
            // literal. The reference-form overload instead switches these labels by form version.
            literal.PeriodoPrestacaoServico = LiteralTraduzida("RELATORIO_PERIODO_PRESTACAO_SERVICO").DescricaoLiteral;
            literal.PeriodoPrestacaoServicoResponsavel = LiteralTraduzida("RELATORIO_PERIODO_PRESTACAO_SERVICO").DescricaoLiteral;

            // Exactly one header row is added, so the layout reads its captions from the only
            // record in "literais".
            literais.Add(literal);

            ViewRelatorioAuditoresFCA vnr;
            List<AuditorFormularioCadastral_v2> r_auditores = new List<AuditorFormularioCadastral_v2>();

            // National auditors are added before foreign ones, and the report rows keep that
            // order.
            r_auditores.AddRange(gerenciador.RetornarAuditoresNacionais());
            r_auditores.AddRange(gerenciador.RetornarAuditoresEstrangeiro());

            foreach (AuditorFormularioCadastral_v2 auditores in r_auditores)
            {
                // Each auditor gets a fresh view row, filled by copying every public property of
                // the entity onto the view property of the same name. The view must expose each of
                // those properties with a compatible type: GetProperty returns null for a missing
                // name, and the SetValue call on it then throws.
                vr = new ViewRelatorioAuditoresFCA();

                //Preenchendo os dados referente ao auditor.
                foreach (System.Reflection.PropertyInfo p in auditores.GetType().GetProperties())
                    vr.GetType().GetProperty(p.Name).SetValue(vr, p.GetValue(auditores, null), null);

                // The assignments below override or complete the copied values with formatted
                // display text.
                vr.NumeroSequencialAuditor = auditores.NumeroSequencialAuditor;
                // The has-auditor flag is requested from the manager again for every auditor. It
                // is rendered as the literal strings SIM or NÃO.
                vr.PossuiAuditor = (gerenciador.RetornarPossuiAuditor() == true) ? "SIM" : "NÃO";
                // DateTime.MinValue marks an unset date. With no end date, the period is the start
                // date alone, or empty if the start is also unset. Otherwise both are joined:
                // start 01/03/2015 and end 31/12/2017 give "01/03/2015 a 31/12/2017". The dates
                // are read from the view, so they come from the reflection copy above.
                vr.PeriodoPrestacaoServico = (DateTime.MinValue.Equals(vr.DataFimAtuacaoAuditor)) ? (DateTime.MinValue.Equals(vr.DataInicioAtuacaoAuditor)) ? String.Empty : vr.DataInicioAtuacaoAuditor.ToString("dd/MM/yyyy") : String.Format("{0} a {1}", vr.DataInicioAtuacaoAuditor.ToString("dd/MM/yyyy"), vr.DataFimAtuacaoAuditor.ToString("dd/MM/yyyy"));
                // RegistroNorrovio and PessoaAuditor are dereferenced without checks, so each
                // auditor returned by the manager has to carry both.
                vr.CodigoNorrovio = auditores.RegistroNorrovio.CodigoNorrovio;
                vr.NomeAuditor = auditores.PessoaAuditor.NomePessoa;
                // The auditor's identification number is converted to text and passed to
                // FormataCpfCnpj for display.
                vr.CnpjCpfAuditor = Funcoes.FormataCpfCnpj(auditores.PessoaAuditor.IdentificacaoPessoa.ToString());

                // The origin code is compared with the TipoAuditor members cast to int. A code
                // matching neither leaves TipoAuditorDescricao with whatever the reflection copy
                // put there.
                if (auditores.CodigoTipoOrigemAuditor == (int)TipoAuditor.Nacional)
                {
                    vr.TipoAuditorDescricao = "Nacional";
                }
                else if (auditores.CodigoTipoOrigemAuditor == (int)TipoAuditor.Estrangeiro)
                {
                    vr.TipoAuditorDescricao = "Estrangeiro";
                }

                //Preencher os dados do responsável técnico.
                if (auditores.ResponsaveisTecnicos.Count > 0)
                {
                    // An auditor with technical responsibles yields one row per responsible
                    // instead of its own row. For example, two responsibles give two rows that
                    // repeat the auditor columns.
                    foreach (ResponsavelTecnicoFCA pr in auditores.ResponsaveisTecnicos)
                    {
                        // Only the fields listed below carry over from the auditor row, and any
                        // other view property keeps its default on these rows. The responsible's
                        // name, CPF and period then overwrite the copied values.
                        vnr = new ViewRelatorioAuditoresFCA();

                        vnr.CnpjCpfAuditor = vr.CnpjCpfAuditor;
                        vnr.CodigoNorrovio = vr.CodigoNorrovio;
                        vnr.CpfResponsavelTecnico = vr.CpfResponsavelTecnico;
                        vnr.NomeAuditor = vr.NomeAuditor;
                        vnr.NomeResponsavelTecnico = vr.NomeResponsavelTecnico;
                        vnr.NumeroSequencialAuditor = vr.NumeroSequencialAuditor;
                        vnr.PeriodoPrestacaoServico = vr.PeriodoPrestacaoServico;
                        vnr.PeriodoPrestacaoServicoResponsavel = vr.PeriodoPrestacaoServicoResponsavel;
                        vnr.PossuiAuditor = vr.PossuiAuditor;
                        vnr.TipoAuditorDescricao = vr.TipoAuditorDescricao;

                        vnr.NomeResponsavelTecnico = pr.PessoaResponsavelTecnico.NomePessoa;
                        vnr.CpfResponsavelTecnico = Funcoes.FormataCpfCnpj(pr.PessoaResponsavelTecnico.IdentificacaoPessoa.ToString());
                        
                        // The year of the document's reference date picks the responsible's period
                        // format. Before 2019 it follows the same unset-date rules as the auditor
                        // period. From 2019 on, only the start date is shown, or nothing when the
                        // start is unset.
                        if (_documento.DataReferenciaDocumento.Year < 2019)
                        {
                            vnr.PeriodoPrestacaoServicoResponsavel = (
                                (DateTime.MinValue.Equals(pr.DataTerminoAtuacaoResponsavelTecnico))
                                    ? (DateTime.MinValue.Equals(pr.DataInicialAtuacaoResponsavelTecnico))
                                        ? String.Empty
                                        : pr.DataInicialAtuacaoResponsavelTecnico.ToString("dd/MM/yyyy")
                                    : String.Format("{0} a {1}",
                                                    pr.DataInicialAtuacaoResponsavelTecnico.ToString("dd/MM/yyyy"),
                                                    pr.DataTerminoAtuacaoResponsavelTecnico.ToString("dd/MM/yyyy")));
                        }
                        else
                        {
                            vnr.PeriodoPrestacaoServicoResponsavel = DateTime.MinValue.Equals(pr.DataInicialAtuacaoResponsavelTecnico) ? string.Empty :
                                pr.DataInicialAtuacaoResponsavelTecnico.ToString("dd/MM/yyyy");
                        }

                        lista.Add(vnr);
                    }
                }
                else
                {
                    // Without responsibles the auditor row itself is added, so every auditor
                    // appears at least once in the report.
                    lista.Add(vr);
                }
            }

            // The data sources are attached after NovoRelatorio has been called and before
            // RetornarRelatorio renders, the same order used by every overload that binds its own
            // lists.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lista));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", literais));

            // The empty check counts the detail rows only; the header row by itself never causes
            // rendering.
            result = lista.Count > 0 ? RetornarRelatorio() : new byte[0];

            return result;
        }

        /// <summary>
        /// Prepara impressão dos dados relativos ao documento "Prestador de Serviços de Escrituração das Ações - Bancos" - Formulario Cadastral.
        /// </summary>
        /// <returns></returns>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, PrestadorServicoEscrituracaoAcoes relatorio)
        {

            byte[] result = new byte[0];

            NovoRelatorio("Cadastral\\RelatorioEscrituradorAcoes.rdlc");
            // The row count from the share bookkeeping provider helper decides rendering, as in
            // the other delegated sections.
            int contador = PrepararRelatorioPrestadorServicoEscrituracaoAcoes(reportViewer1);
            result = contador > 0 ? RetornarRelatorio() : new byte[0];

            return result;

        }

        /// <summary>
        /// Prepara impressão dos dados relativos ao documento "Pessoa equiparada a uma companhia aberta" - Formulario Cadastral.
        /// </summary>
        /// <returns></returns>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, DRIPesspaEquiparada relatorio)
        {

            byte[] result = new byte[0];

            NovoRelatorio("Cadastral\\RelatorioDRI.rdlc");
            // Same delegate-and-count pattern, using the DRI layout and its helper.
            int contador = PrepararRelatorioDRIPessoaEquiparada(reportViewer1);
            result = contador > 0 ? RetornarRelatorio() : new byte[0];

            return result;
        }

        /// <summary>
        /// Prepara impressão dos dados relativos ao documento "Endereco do Departamento de Acionistas" - Formulario Cadastral.
        /// </summary>
        /// <returns></returns>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, DepartamentoAcionistas relatorio)
        {

            byte[] result = new byte[0];

            NovoRelatorio("Cadastral\\RelatorioDepartamentoAcionistas.rdlc");
            // Same pattern for the shareholder department address; zero rows return an empty
            // array.
            int contador = PrepararRelatorioDepartamentoAcionista(reportViewer1);
            result = contador > 0 ? RetornarRelatorio() : new byte[0];

            return result;
        }

        #region [ Métodos Formulário de Referência ]

        /// <summary>
        /// Prepara impressão dos dados relativos ao Documento: Identificação dos Responsáveis 
        /// pelo Conteúdo do Formulário de Referencia.
        /// </summary>
        /// <returns></returns>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, PessoasResponsaveisConteudoFormulario relatorio)
        {

            byte[] result = new byte[0];

            NovoRelatorio("Referencia\\RelatorioIdentificacaoPessoal.rdlc");

            List<ViewRelatorioResponsavelConteudoFormulario> lista = new List<ViewRelatorioResponsavelConteudoFormulario>();
            List<ViewRelatorioResponsavelConteudoFormularioLiterais> literais = new List<ViewRelatorioResponsavelConteudoFormularioLiterais>();

            // The manager's document number comes from _numeroSequencialDocumento through
            // Convert.ToInt32, which throws if that value cannot be converted to an int. The dates
            // manager below reads _documento.NumeroSequencialDocumento instead.
            ResponsavelConteudoFormularioGerenciadorNovo gerenciador = new ResponsavelConteudoFormularioGerenciadorNovo(Convert.ToInt32(_numeroSequencialDocumento));
            ViewRelatorioResponsavelConteudoFormulario vr = new ViewRelatorioResponsavelConteudoFormulario();
            // The header row takes its title from the node's ToolTipText, whereas the cadastral
            // overloads use the node's Text.
            ViewRelatorioResponsavelConteudoFormularioLiterais literal = new ViewRelatorioResponsavelConteudoFormularioLiterais();

            //Preenchendo o header.
            literal.TituloRelatorio = node.ToolTipText;
            literal.NomeResponsavel = LiteralTraduzida("D01G02Q01C01S00").DescricaoLiteral;
            literal.DescricaoCargo = LiteralTraduzida("D01G02Q01C02S00").DescricaoLiteral;

            DatasExerciciosSociaisGerenciador dtSocial = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));

            // ListarDatas is called before RetornarDataInicioExSoUltimo. The year that method
            // returns is tested once for the header and again for every row.
            dtSocial.ListarDatas();


            // When the last fiscal year starts before 2017, the header also gets a declaration
            // title and a text built from three literals separated by blank lines. From 2017 on,
            // both stay unset.
            if (dtSocial.RetornarDataInicioExSoUltimo().Year < 2017)
            {
                literal.DeclaracaoTitulo = LiteralTraduzida("D01G02Q01C05S00").DescricaoLiteral;
                literal.DeclaracaoTexto = LiteralTraduzida("D02G02Q01C05S01").DescricaoLiteral + "\n\n" +
                                                  LiteralTraduzida("D02G02Q01C05S02").DescricaoLiteral + "\n\n" +
                                                  LiteralTraduzida("D02G02Q01C05S03").DescricaoLiteral;
            }

            // A single header row is added, as in the other overloads that bind their own lists.
            literais.Add(literal);

            // Each responsible returned by the manager becomes one row, copied by property name as
            // in the auditor rows. The view therefore needs every public property of
            // ResponsavelConteudoFormulario.
            foreach (ResponsavelConteudoFormulario responsavelConteudoFormulario in gerenciador.Listar())
            {

                vr = new ViewRelatorioResponsavelConteudoFormulario();

                //Preenchendo os dados referente ao responsável.
                foreach (System.Reflection.PropertyInfo p in responsavelConteudoFormulario.GetType().GetProperties())
                    vr.GetType().GetProperty(p.Name).SetValue(vr, p.GetValue(responsavelConteudoFormulario, null), null);

                // For years before 2017, name and role are assigned again directly from the entity
                // after the reflection copy.
                if (dtSocial.RetornarDataInicioExSoUltimo().Year < 2017)
                {
                    vr.NomeResponsavel = responsavelConteudoFormulario.NomeResponsavel;
                    vr.DescricaoCargo = responsavelConteudoFormulario.DescricaoCargo;
                }

                lista.Add(vr);
            }

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lista));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", literais));

            // Rendering happens only when at least one responsible was listed.
            result = lista.Count > 0 ? RetornarRelatorio() : new byte[0];
            return result;

        }

        /// <summary>
        /// Prepara impressão dos dados relativos ao dados Auditores da Tela FRE (Formulario de Referência).
        /// </summary>
        /// <returns></returns>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, AuditoresIndependentes relatorio)
        {

            byte[] result = new byte[0];

            NovoRelatorio("Referencia\\RelatorioAuditoresFRE.rdlc");

            List<ViewRelatorioAuditoresIndependentesFRE> lista = new List<ViewRelatorioAuditoresIndependentesFRE>();
            List<ViewRelatorioAuditoresIndependentesFRELiterais> literais = new List<ViewRelatorioAuditoresIndependentesFRELiterais>();

            // This manager serves the reference form. It is keyed by the same document number as
            // the cadastral auditor manager.
            AuditorFormularioReferenciaGerenciador gerenciador = new AuditorFormularioReferenciaGerenciador(_documento.NumeroSequencialDocumento);
            ViewRelatorioAuditoresIndependentesFRE vr = new ViewRelatorioAuditoresIndependentesFRE();
            ViewRelatorioAuditoresIndependentesFRELiterais literal = new ViewRelatorioAuditoresIndependentesFRELiterais();

            //Preenchendo o header.
            literal.TituloRelatorio = node.ToolTipText;

            literal.PossuiAuditor = LiteralTraduzida("D01G03Q01C01S00").DescricaoLiteral;
            literal.CodigoNorrovio = LiteralTraduzida("CODIGO_NORROVIO").DescricaoLiteral;
            literal.NomeAuditor = LiteralTraduzida("D01G03Q01C02S02").DescricaoLiteral;
            literal.TipoAuditorDescricao = LiteralTraduzida("D01G03Q01C02S04").DescricaoLiteral;
            literal.CnpjCpfAuditor = LiteralTraduzida("D01G03Q01C02S03").DescricaoLiteral;
            literal.NomeResponsavelTecnico = LiteralTraduzida("D01G03Q01C02S14").DescricaoLiteral;
            literal.CpfResponsavelTecnico = LiteralTraduzida("D01G03Q01C02S15").DescricaoLiteral;

            // Form versions up to 2 label the auditor period as a service period. Later versions
            // label it as a start date, which matches the start-only values built further down.
            if (_documento.NumeroVersaoGrupoQuadroCampo <= 2)
            {
                literal.PeriodoPrestacaoServico = LiteralTraduzida("RELATORIO_PERIODO_PRESTACAO_SERVICO").DescricaoLiteral;
            }
            else
            {
                literal.PeriodoPrestacaoServico = LiteralTraduzida("DATA_INICIO_PRESTACAO_SERVICO").DescricaoLiteral;
            }

            // The same version test picks the caption for the responsible's period column.
            if (_documento.NumeroVersaoGrupoQuadroCampo <= 2)
            {
                literal.PeriodoPrestacaoServicoResponsavel = LiteralTraduzida("RELATORIO_PERIODO_PRESTACAO_SERVICO").DescricaoLiteral;
            }
            else
            {
                literal.PeriodoPrestacaoServicoResponsavel = LiteralTraduzida("DATA_INICIO_ATUACAO").DescricaoLiteral;
            }

            // The extra captions cover correspondence address, contracted service, replacement
            // justification, disagreement reason and fees, which the cadastral auditor overload
            // does not fill.
            literal.EnderecoCorrespondecia = LiteralTraduzida("D01G03Q01C02S18").DescricaoLiteral;
            literal.DescricaoServicoContratado = LiteralTraduzida("D01G03Q01C02S09").DescricaoLiteral;
            literal.JustificativaSubstituicao = LiteralTraduzida("D01G03Q01C02S11").DescricaoLiteral;
            literal.RazaoApresentadaAuditorDiscordancia = LiteralTraduzida("D01G03Q01C02S12").DescricaoLiteral;
            literal.HonorariosServicosPresta = LiteralTraduzida("D01G03Q01C02S10").DescricaoLiteral;

            literais.Add(literal);
            ViewRelatorioAuditoresIndependentesFRE vnr;
            List<AuditorFormularioReferencia_v2> r_auditores = new List<AuditorFormularioReferencia_v2>();
            r_auditores.AddRange(gerenciador.RetornarAuditoresNacionais());
            // National auditors come first, then foreign ones, preserving that order in the rows.
            r_auditores.AddRange(gerenciador.RetornarAuditoresEstrangeiro());

            foreach (AuditorFormularioReferencia_v2 auditores in r_auditores)
            {
                // A fresh row is filled by the same reflection copy, so the view must expose every
                // public property of AuditorFormularioReferencia_v2.
                vr = new ViewRelatorioAuditoresIndependentesFRE();

                //Preenchendo os dados referente ao auditor.
                foreach (System.Reflection.PropertyInfo p in auditores.GetType().GetProperties())
                    vr.GetType().GetProperty(p.Name).SetValue(vr, p.GetValue(auditores, null), null);

                vr.NumeroSequencialAuditor = auditores.NumeroSequencialAuditor;
                // The has-auditor flag is requested again per auditor and shown as SIM or NÃO.
                vr.PossuiAuditor = (gerenciador.RetornarPossuiAuditor() == true) ? "SIM" : "NÃO";
                // Version 2 or lower builds the period with the same unset-date rules as the
                // cadastral report; for example, a start of 10/05/2018 with no end gives
                // "10/05/2018". Later versions print the start date alone, and an unset start then
                // prints as "01/01/0001" because it is formatted without a check.
                if (_documento.NumeroVersaoGrupoQuadroCampo <= 2)
                {
                    vr.PeriodoPrestacaoServico = (DateTime.MinValue.Equals(vr.DataFimContratacaoAuditorServico)) ?
                        (DateTime.MinValue.Equals(vr.DataInicioContratacaoAuditorServico)) ?
                            String.Empty :
                            vr.DataInicioContratacaoAuditorServico.ToString("dd/MM/yyyy") :
                        String.Format("{0} a {1}", vr.DataInicioContratacaoAuditorServico.ToString("dd/MM/yyyy"),
                                      vr.DataFimContratacaoAuditorServico.ToString("dd/MM/yyyy"));
                }
                else
                {
                    vr.PeriodoPrestacaoServico = vr.DataInicioContratacaoAuditorServico.ToString("dd/MM/yyyy");
                }
                vr.CodigoNorrovio = auditores.RegistroNorrovio.CodigoNorrovio;
                vr.NomeAuditor = auditores.PessoaAuditor.NomePessoa;
                vr.CnpjCpfAuditor = Funcoes.FormataCpfCnpj(auditores.PessoaAuditor.IdentificacaoPessoa.ToString());

                // The type code is compared with the GetHashCode values of the enum members, where
                // the cadastral overload casts them to int. A code matching neither leaves the
                // copied description in place.
                if (auditores.TipoAuditor == TipoAuditor.Nacional.GetHashCode())
                {
                    vr.TipoAuditorDescricao = "Nacional";
                }
                else if (auditores.TipoAuditor == TipoAuditor.Estrangeiro.GetHashCode())
                {
                    vr.TipoAuditorDescricao = "Estrangeiro";
                }

                //Preencher os dados do responsável técnico.
                if (auditores.ResponsaveisTecnicos.Count > 0)
                {
                    // As in the cadastral report, each responsible produces its own row in place
                    // of the auditor row.
                    foreach (ResponsavelTecnicoFRE pr in auditores.ResponsaveisTecnicos)
                    {
                        // This copy also carries the contract dates, service description, address,
                        // fees, justification and disagreement reason, so responsible rows repeat
                        // the auditor's full data.
                        vnr = new ViewRelatorioAuditoresIndependentesFRE();

                        vnr.CnpjCpfAuditor = vr.CnpjCpfAuditor;
                        vnr.CodigoNorrovio = vr.CodigoNorrovio;
                        vnr.CpfResponsavelTecnico = vr.CpfResponsavelTecnico;
                        vnr.DataFimContratacaoAuditorServico = vr.DataFimContratacaoAuditorServico;
                        vnr.DataInicioContratacaoAuditorServico = vr.DataInicioContratacaoAuditorServico;
                        vnr.DescricaoServicoContratado = vr.DescricaoServicoContratado;
                        vnr.EnderecoCorrespondecia = vr.EnderecoCorrespondecia;
                        vnr.HonorariosServicosPresta = vr.HonorariosServicosPresta;
                        vnr.JustificativaSubstituicao = vr.JustificativaSubstituicao;
                        vnr.NomeAuditor = vr.NomeAuditor;
                        vnr.NomeResponsavelTecnico = vr.NomeResponsavelTecnico;
                        vnr.NumeroSequencialAuditor = vr.NumeroSequencialAuditor;
                        vnr.PeriodoPrestacaoServico = vr.PeriodoPrestacaoServico;
                        vnr.PeriodoPrestacaoServicoResponsavel = vr.PeriodoPrestacaoServicoResponsavel;
                        vnr.PossuiAuditor = vr.PossuiAuditor;
                        vnr.RazaoApresentadaAuditorDiscordancia = vr.RazaoApresentadaAuditorDiscordancia;
                        vnr.TipoAuditorDescricao = vr.TipoAuditorDescricao;

                        vnr.NomeResponsavelTecnico = pr.PessoaResponsavelTecnico.NomePessoa;
                        vnr.CpfResponsavelTecnico = Funcoes.FormataCpfCnpj(pr.PessoaResponsavelTecnico.IdentificacaoPessoa.ToString());
                        // Up to version 2 the responsible's period is a range with the unset-date
                        // rules. Later versions show the start date only, without the unset check.
                        if (_documento.NumeroVersaoGrupoQuadroCampo <= 2)
                        {
                            vnr.PeriodoPrestacaoServicoResponsavel = (
                                (DateTime.MinValue.Equals(pr.DataTerminoAtuacaoResponsavelTecnico))
                                    ? (DateTime.MinValue.Equals(pr.DataInicialAtuacaoResponsavelTecnico))
                                        ? String.Empty
                                        : pr.DataInicialAtuacaoResponsavelTecnico.ToString("dd/MM/yyyy")
                                    : String.Format("{0} a {1}",
                                                    pr.DataInicialAtuacaoResponsavelTecnico.ToString("dd/MM/yyyy"),
                                                    pr.DataTerminoAtuacaoResponsavelTecnico.ToString("dd/MM/yyyy")));
                        }
                        else
                        {
                            vnr.PeriodoPrestacaoServicoResponsavel = pr.DataInicialAtuacaoResponsavelTecnico.ToString("dd/MM/yyyy");
                        }

                        // When the responsible has addresses, the first one, formatted by
                        // EnderecoToString, replaces the auditor's correspondence address on that
                        // row. Otherwise the auditor's address copied above stays.
                        if (pr.Enderecos.Count > 0)
                        {
                            vnr.EnderecoCorrespondecia = EnderecoToString(pr.Enderecos[0]);
                        }
                        lista.Add(vnr);
                    }
                }
                else
                {
                    // An auditor with no responsibles still gets one row of its own.
                    lista.Add(vr);
                }
            }

            // Both lists are bound under the dataset names the reference layout expects.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lista));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", literais));

            // Only the detail rows decide rendering; no auditors means an empty array.
            result = lista.Count > 0 ? RetornarRelatorio() : new byte[0];
            return result;

        }
        #endregion [ Métodos Formulário de Referência ]
    }
}
