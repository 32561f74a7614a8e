/*
 * Builds PDF byte arrays for four reference-form sections: capital reduction, statutory rights of
 * share classes in two layouts, and trading quotes of securities. The C# compiler picks the
 * PrepararRelatorio overload from the static type of the second argument. Each overload calls
 * NovoRelatorio with an .rdlc layout, then fills two lists. The first is a single row of
 * translated captions. The second holds data rows copied property by property from business
 * records. Both lists are added to reportViewer1 as the data sources "lista" and "literais", and
 * RetornarRelatorio is called only when at least one data row exists. The overloads share the
 * form's _numeroSequencialDocumento, _documento and reportViewer1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios.Views;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Documento = Torvazo.Formularios.Entidades.Documento;
using Microsoft.Reporting.WinForms;
namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : FormularioBase
    {
        /// <summary>
        /// Emits one row per capital reduction that has no class history, and one row per class
        /// entry otherwise. Every row from the same reduction keeps that reduction's
        /// NumeroRegistro. Example: reduction A with no classes and reduction B with two classes
        /// give three rows, numbered 1, 2 and 2.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.CapitalSocial.Partes.ReducaoDoCapitalSocial relatorio)
        {
            Byte[] pdf = new Byte[] { };

            // The layout is chosen before any data source is added, and the names "lista" and
            // "literais" used below have to match the dataset names this .rdlc declares for
            // Microsoft Reporting to bind them.
            NovoRelatorio(@"Referencia\RelatorioReducaoCapitalEmissor.rdlc");

            List<ViewRelatorioReducaoCapitalEmissor> relReducaoCapitalEmissor = new List<ViewRelatorioReducaoCapitalEmissor>();
            List<ViewRelatorioReducaoCapitalEmissorLiterais> literaisReducaoCapitalEmissor = new List<ViewRelatorioReducaoCapitalEmissorLiterais>();

            var gerenciadorReducaoCapitalEmissor = new ReducaoCapitalEmissorGerenciador(_numeroSequencialDocumento);
            var view = new ViewRelatorioReducaoCapitalEmissor();
            var viewReducaoCapitalEmissorLiterais = new ViewRelatorioReducaoCapitalEmissorLiterais();

            // The title is the tree node's tooltip text rather than a translated literal, and both
            // scales are taken from the current _documento.
            viewReducaoCapitalEmissorLiterais.TituloRelatorio = node.ToolTipText;
            viewReducaoCapitalEmissorLiterais.EscalaMoeda = EscalaMoeda(_documento);
            viewReducaoCapitalEmissorLiterais.EscalaQuantidade = EscalaQuantidade(_documento);

            // Each caption is the DescricaoLiteral of the entry LiteralTraduzida returns for its
            // key, so the report shows labels in whatever language that lookup resolves.
            viewReducaoCapitalEmissorLiterais.DataLiberacao = LiteralTraduzida("D02G21Q07C01S00").DescricaoLiteral;
            viewReducaoCapitalEmissorLiterais.DataReducao = LiteralTraduzida("D02G21Q07C02S00").DescricaoLiteral;
            viewReducaoCapitalEmissorLiterais.ValorTotalReducao = LiteralTraduzida("D02G21Q07C03S00").DescricaoLiteral;
            viewReducaoCapitalEmissorLiterais.QuantidadeAcoesOrdinarias = LiteralTraduzida("D02G21Q07C05S00").DescricaoLiteral;
            viewReducaoCapitalEmissorLiterais.QuantidadeAcoesPreferenciais = LiteralTraduzida("D02G21Q07C06S00").DescricaoLiteral;
            viewReducaoCapitalEmissorLiterais.QuantidadeTotalAcoes = LiteralTraduzida("D02G21Q07C07S00").DescricaoLiteral;
            viewReducaoCapitalEmissorLiterais.PercentualSubscricaoRelacaoCapitalAnterior = LiteralTraduzida("D02G21Q07C08S00").DescricaoLiteral;
            viewReducaoCapitalEmissorLiterais.ValorRestituidoPorAcao = LiteralTraduzida("D02G21Q07C09S00").DescricaoLiteral;
            viewReducaoCapitalEmissorLiterais.CapitalSocialPorClasseDeAcao = LiteralTraduzida("D02G21Q07C12S00").DescricaoLiteral;
            viewReducaoCapitalEmissorLiterais.ClasseAcao = LiteralTraduzida("D02G21Q07C13S00").DescricaoLiteral;
            viewReducaoCapitalEmissorLiterais.QuantidadeAcoes = LiteralTraduzida("D02G21Q07C14S00").DescricaoLiteral;
            viewReducaoCapitalEmissorLiterais.FormaDeRestituicao = LiteralTraduzida("D02G21Q07C10S00").DescricaoLiteral;
            viewReducaoCapitalEmissorLiterais.RazaoParaReducao = LiteralTraduzida("D02G21Q07C11S00").DescricaoLiteral;

            // The captions list always holds exactly one element, which the layout reads as its
            // single source of column labels.
            literaisReducaoCapitalEmissor.Add(viewReducaoCapitalEmissorLiterais);

            // contador counts source records, not output rows, because it is incremented once at
            // the end of each outer iteration.
            var contador = 1;
            foreach (var item in gerenciadorReducaoCapitalEmissor.ListarDadosCompletosReducaoCapitalEmissor(_numeroSequencialDocumento))
            {
                // A reduction with an empty class history still produces one row, so it is never
                // dropped from the report.
                if (item.HistoricosReducaoCapitalEmissorClasse.Count == 0)
                {
                    view = new ViewRelatorioReducaoCapitalEmissor();

                    // Reflection copies every public property of the record's runtime type onto
                    // the view by name. The view therefore needs a writable property with each of
                    // those names; otherwise GetProperty returns null and the SetValue call
                    // throws.
                    foreach (PropertyInfo prop in item.GetType().GetProperties())
                        view.GetType().GetProperty(prop.Name).SetValue(view, prop.GetValue(item, null), null);


                    // The flag records which branch built the row: false here for a reduction
                    // without a class breakdown, true below for each class row.
                    view.PossuiAcoesPreferenciais = false;
                    view.NumeroRegistro = contador;

                    relReducaoCapitalEmissor.Add(view);
                }
                else
                {
                    foreach (var itemReducaoCapitalEmissorClasse in item.HistoricosReducaoCapitalEmissorClasse)
                    {
                        // A fresh view per class entry is needed because each row added to the
                        // list must be a distinct object; reusing one instance would make every
                        // entry show the last class.
                        view = new ViewRelatorioReducaoCapitalEmissor();

                        foreach (PropertyInfo prop in item.GetType().GetProperties())
                            view.GetType().GetProperty(prop.Name).SetValue(view, prop.GetValue(item, null), null);


                        view.PossuiAcoesPreferenciais = true;
                        view.NumeroRegistro = contador;

                        // After the shared copy, the class sigla and quantity overwrite the
                        // per-row fields. "#,##0" groups thousands and drops decimals in
                        // Idioma.Cultura, so 1234567 becomes "1.234.567" under pt-BR or
                        // "1,234,567" under en-US.
                        view.ClasseAcao = itemReducaoCapitalEmissorClasse.DetalheDominio.SiglaOpcaoDominio;
                        view.QuantidadeClasseAcao = itemReducaoCapitalEmissorClasse.QuantidadeAcao.ToString("#,##0", Idioma.Cultura);

                        relReducaoCapitalEmissor.Add(view);
                    }
                }

                contador++;
            }

            // Rows and captions are registered under the data source names the layout binds to.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", relReducaoCapitalEmissor));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", literaisReducaoCapitalEmissor));

            // An empty section returns a zero-length array and skips rendering, so callers can
            // test Length to tell whether anything was produced.
            pdf = relReducaoCapitalEmissor.Count > 0 ? RetornarRelatorio() : new byte[0] { };

            return pdf;
        }


        /// <summary>
        /// Builds one row per share class or species record in the order Listar returns them,
        /// numbered 1 to n, with fourteen translated captions.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.ValoresMobiliarios.Partes.DireitosEstatutariosDasAcoes relatorio)
        {
            Byte[] pdf = new Byte[] { };

            NovoRelatorio(@"Referencia\RelatorioDireitoClasseEspecieAcao.rdlc");

            List<ViewRelatorioDireitoClasseEspecieAcao> relDireitoClasseEspecieAcao = new List<ViewRelatorioDireitoClasseEspecieAcao>();
            List<ViewRelatorioDireitoClasseEspecieAcaoLiterais> literaisDireitoClasseEspecieAcao = new List<ViewRelatorioDireitoClasseEspecieAcaoLiterais>();
            var gerenciadorDireitoClasseEspecieAcao = new DireitoClasseEspecieAcaoGerenciador(_numeroSequencialDocumento);
            var view = new ViewRelatorioDireitoClasseEspecieAcao();
            var viewDireitoClasseEspecieAcao = new ViewRelatorioDireitoClasseEspecieAcaoLiterais();

            viewDireitoClasseEspecieAcao.TituloRelatorio = node.ToolTipText;

            viewDireitoClasseEspecieAcao.EspecieAcaoOuCda = LiteralTraduzida("D02G22Q01C01S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.ClasseAcao = LiteralTraduzida("D02G22Q01C02S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.PercentualTagLog = LiteralTraduzida("D02G22Q01C03S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.DireitoADividendo = LiteralTraduzida("D02G22Q01C04S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.DireitoAVoto = LiteralTraduzida("D02G22Q01C05S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.DescricaoDireitoAVoto = LiteralTraduzida("D02G22Q01C06S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.Conversibilidade = LiteralTraduzida("D02G22Q01C07S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.CondicaoDaConversibilidadeEEfeitoSobreOCapitalSocial = LiteralTraduzida("D02G22Q01C08S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.DireitoAReembolsoDeCapital = LiteralTraduzida("D02G22Q01C09S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.DescricaoDasCaracteristicasDoReembolsoDeCapital = LiteralTraduzida("D02G22Q01C10S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.RestricaoACirculacao = LiteralTraduzida("D02G22Q01C11S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.DescricaoDaRestricao = LiteralTraduzida("D02G22Q01C12S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.CondicoesParaAlteracaoDosDireitosAsseguradosPorTaisValoresMobiliarios = LiteralTraduzida("D02G22Q01C13S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.OutrasCaracteristicasRelevantes = LiteralTraduzida("D02G22Q01C14S00").DescricaoLiteral;

            literaisDireitoClasseEspecieAcao.Add(viewDireitoClasseEspecieAcao);

            var contador = 1;
            foreach (var item in gerenciadorDireitoClasseEspecieAcao.Listar(_numeroSequencialDocumento))
            {
                // Each record gets its own view, and its properties are copied by name, so the
                // view type must expose every property the record type has.
                view = new ViewRelatorioDireitoClasseEspecieAcao();

                foreach (PropertyInfo prop in item.GetType().GetProperties())
                    view.GetType().GetProperty(prop.Name).SetValue(view, prop.GetValue(item, null), null);
                

                view.NumeroRegistro = contador;

                relDireitoClasseEspecieAcao.Add(view);

                contador++;
            }

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", relDireitoClasseEspecieAcao));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", literaisDireitoClasseEspecieAcao));

            pdf = relDireitoClasseEspecieAcao.Count > 0 ? RetornarRelatorio() : new byte[0] { };

            return pdf;
        }


        /// <summary>
        /// Same flow as the previous overload, but it uses the "Novo" view, manager and layout
        /// types, and adds two captions for the redeemable option and the redemption case, looked
        /// up under keys with a different prefix.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.ValoresMobiliarios.Partes.DireitosEstatutariosDasAcoesNovo relatorio)
        {
            Byte[] pdf = new Byte[] { };

            NovoRelatorio(@"Referencia\RelatorioDireitoClasseEspecieAcaoNovo.rdlc");

            List<ViewRelatorioDireitoClasseEspecieAcaoNovo> relDireitoClasseEspecieAcao = new List<ViewRelatorioDireitoClasseEspecieAcaoNovo>();
            List<ViewRelatorioDireitoClasseEspecieAcaoNovoLiterais> literaisDireitoClasseEspecieAcao = new List<ViewRelatorioDireitoClasseEspecieAcaoNovoLiterais>();
            var gerenciadorDireitoClasseEspecieAcao = new DireitoClasseEspecieAcaoNovoGerenciador(_numeroSequencialDocumento);
            var view = new ViewRelatorioDireitoClasseEspecieAcaoNovo();
            var viewDireitoClasseEspecieAcao = new ViewRelatorioDireitoClasseEspecieAcaoNovoLiterais();

            viewDireitoClasseEspecieAcao.TituloRelatorio = node.ToolTipText;

            viewDireitoClasseEspecieAcao.EspecieAcaoOuCda = LiteralTraduzida("D02G22Q01C01S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.ClasseAcao = LiteralTraduzida("D02G22Q01C02S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.PercentualTagLog = LiteralTraduzida("D02G22Q01C03S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.DireitoADividendo = LiteralTraduzida("D02G22Q01C04S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.DireitoAVoto = LiteralTraduzida("D02G22Q01C05S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.DescricaoDireitoAVoto = LiteralTraduzida("D02G22Q01C06S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.Conversibilidade = LiteralTraduzida("D02G22Q01C07S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.CondicaoDaConversibilidadeEEfeitoSobreOCapitalSocial = LiteralTraduzida("D02G22Q01C08S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.DireitoAReembolsoDeCapital = LiteralTraduzida("D02G22Q01C09S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.DescricaoDasCaracteristicasDoReembolsoDeCapital = LiteralTraduzida("D02G22Q01C10S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.RestricaoACirculacao = LiteralTraduzida("D02G22Q01C11S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.DescricaoDaRestricao = LiteralTraduzida("D02G22Q01C12S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.CondicoesParaAlteracaoDosDireitosAsseguradosPorTaisValoresMobiliarios = LiteralTraduzida("D02G22Q01C13S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.OutrasCaracteristicasRelevantes = LiteralTraduzida("D02G22Q01C14S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.OpcaoResgatavel = LiteralTraduzida("D08G18Q01C16S00").DescricaoLiteral;
            viewDireitoClasseEspecieAcao.DescHipotesedeResgate = LiteralTraduzida("D08G18Q01C17S00").DescricaoLiteral;

            literaisDireitoClasseEspecieAcao.Add(viewDireitoClasseEspecieAcao);

            var contador = 1;
            // Numbering follows the order returned by the manager's Listar, one row per record,
            // starting at 1.
            foreach (var item in gerenciadorDireitoClasseEspecieAcao.Listar(_numeroSequencialDocumento))
            {
                view = new ViewRelatorioDireitoClasseEspecieAcaoNovo();

                foreach (PropertyInfo prop in item.GetType().GetProperties())
                    view.GetType().GetProperty(prop.Name).SetValue(view, prop.GetValue(item, null), null);


                view.NumeroRegistro = contador;

                relDireitoClasseEspecieAcao.Add(view);

                contador++;
            }

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", relDireitoClasseEspecieAcao));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", literaisDireitoClasseEspecieAcao));

            pdf = relDireitoClasseEspecieAcao.Count > 0 ? RetornarRelatorio() : new byte[0] { };

            return pdf;
        }

        /// <summary>
        /// Builds one row per securities quote. The quote manager is built from _documento and
        /// queried with _documento.NumeroSequencialDocumento, while exercise dates come from a
        /// separate manager keyed by _numeroSequencialDocumento converted to int.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.ValoresMobiliarios.Partes.NegociacaoDeValoresMobiliarios relatorio)
        {
            var pdf = new byte[] { };

            NovoRelatorio(@"Referencia\RelatorioCotacaoValorMobiliario.rdlc");

            var relCotacaoValoresMobiliario = new List<ViewRelatorioCotacaoValorMobiliario>();
            var literaisCotacaoValoresMobiliario = new List<ViewRelatorioCotacaoValorMobiliarioLiterais>();
            var gerenciadorCotacaoValoresMobiliario = new CotacaoValoresMobiliariosGerenciador(_documento);
            var view = new ViewRelatorioCotacaoValorMobiliario();
            var viewCotacaoValorMobiliarioLiterais = new ViewRelatorioCotacaoValorMobiliarioLiterais();

            viewCotacaoValorMobiliarioLiterais.LiteralTituloRelatorio = node.ToolTipText;
            viewCotacaoValorMobiliarioLiterais.LiteralExercicioSocial = LiteralTraduzida("D02G22Q03C01S00").DescricaoLiteral;
            // Some captions use plain word keys instead of the coded keys, but they are resolved
            // the same way through LiteralTraduzida.
            viewCotacaoValorMobiliarioLiterais.LiteralDataTerminoTrimestre = LiteralTraduzida("TRIMESTRE").DescricaoLiteral;
            viewCotacaoValorMobiliarioLiterais.LiteralValorMobiliario = LiteralTraduzida("VALORMOBILIARIO_GRID").DescricaoLiteral;
            viewCotacaoValorMobiliarioLiterais.LiteralMercadoNegociacao = LiteralTraduzida("MERCADO").DescricaoLiteral;
            viewCotacaoValorMobiliarioLiterais.LiteralEntidadeAdministradora = LiteralTraduzida("D02G22Q03C05S00").DescricaoLiteral;
            viewCotacaoValorMobiliarioLiterais.LiteralEspecieAcao = LiteralTraduzida("ESPECIE").DescricaoLiteral;
            viewCotacaoValorMobiliarioLiterais.LiteralClasseAcao = LiteralTraduzida("CLASSE").DescricaoLiteral; 
            viewCotacaoValorMobiliarioLiterais.LiteralDescricaoOutrosValoresMobiliarios = LiteralTraduzida("D02G22Q03C08S00").DescricaoLiteral;
            // The volume and quote captions get the currency scale appended after one space, taken
            // from the EscalaMoeda overload that receives the sequential number rather than the
            // document.
            viewCotacaoValorMobiliarioLiterais.LiteralVolumeNegociado = LiteralTraduzida("D02G22Q03C09S00").DescricaoLiteral + " " + EscalaMoeda(_numeroSequencialDocumento);
            viewCotacaoValorMobiliarioLiterais.LiteralValorMaiorCotacao = LiteralTraduzida("D02G22Q03C10S00").DescricaoLiteral + " " + EscalaMoeda(_numeroSequencialDocumento);
            viewCotacaoValorMobiliarioLiterais.LiteralValorMenorCotacao = LiteralTraduzida("D02G22Q03C11S00").DescricaoLiteral + " " + EscalaMoeda(_numeroSequencialDocumento);
            viewCotacaoValorMobiliarioLiterais.LiteralEscalaAcao = LiteralTraduzida("D02G22Q04C13S00").DescricaoLiteral;

            literaisCotacaoValoresMobiliario.Add(viewCotacaoValorMobiliarioLiterais);

            // Both domain lists are loaded once before the loop and copied into List instances, so
            // each row's class and scale lookup is an in-memory Find.
            var escalaAcao = new List<DetalheDominio>(gerenciadorCotacaoValoresMobiliario.ListarEscalaAcao());
            var classeAcao = new List<DetalheDominio>(gerenciadorCotacaoValoresMobiliario.ListarClasseAcao());

            // Exercise dates are listed once and matched to each quote by exercise number inside
            // the loop.
            var datasExercicios = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_numeroSequencialDocumento)).Listar();
  
            var contador = 1;
            foreach (var item in gerenciadorCotacaoValoresMobiliario.ListarCotacoesValoresMobiliarios(_documento.NumeroSequencialDocumento))
            {
                view = new ViewRelatorioCotacaoValorMobiliario();

                foreach (PropertyInfo prop in item.GetType().GetProperties())
                    view.GetType().GetProperty(prop.Name).SetValue(view, prop.GetValue(item, null), null);

                view.NumeroRegistro = contador;
                
                // Find returns the first date entry whose NumeroExercicioSocial equals the quote's
                // exercise number, and its start and end dates are written onto the view's
                // Exercicio.
                var dataExercicioSocial = datasExercicios.Find(member => member.NumeroExercicioSocial == item.Exercicio.NumeroSequencialExercicioSocial);

                view.Exercicio.DataInicioExercicioSocial = dataExercicioSocial.DtInicioExercicio;
                view.Exercicio.DataFimExercicioSocial = dataExercicioSocial.DtFimExercicio;

                // The security description is joined to the "other securities" text with a hyphen
                // and no spaces. Example: "Debêntures" and "Série 1" become "Debêntures-Série 1".
                if (String.IsNullOrEmpty(item.DescricaoOutrosValores))
                {
                    view.ValorMobiliarioDescricao = item.ValorMobiliarioDescricao ;
                }
                else
                {
                    view.ValorMobiliarioDescricao = item.ValorMobiliarioDescricao + "-" + item.DescricaoOutrosValores;
                }


                // The market is shown only when a security description exists, and the managing
                // entity only when a market is shown. An empty description therefore blanks both
                // columns that follow it.
                if (!String.IsNullOrEmpty(view.ValorMobiliarioDescricao))
                {
                    view.MercadoValMobiliarioDescricao = item.MercadoValMobiliarioDescricao;
                }
                else
                {
                    view.MercadoValMobiliarioDescricao = String.Empty;
                }


                if (!String.IsNullOrEmpty(view.MercadoValMobiliarioDescricao))
                {
                    view.EntidadeAdministradoraDescricao = item.EntidadeAdministradoraDescricao;
                }
                else
                {
                    view.EntidadeAdministradoraDescricao = String.Empty;
                }

                view.EspecieAcaoDescricao = item.EspecieAcaoDescricao;

                // The class code is matched against each domain option's CodigoOpcao. With no
                // match the column is empty; otherwise it shows the option's sigla.
                var itemClasseAcao = classeAcao.Find(member => member.Dominio.CodigoOpcao == item.ClasseAcaoPN);

                view.ClasseAcaoPNDescricao = itemClasseAcao == null ? String.Empty : itemClasseAcao.SiglaOpcaoDominio;

                view.VolumeNegociado = item.VolumeNegociado;

                view.MaiorCotacao = item.MaiorCotacao;

                view.MenorCotacao = item.MenorCotacao;

                // The stored scale code is converted to int before comparison. Unlike the class
                // column, this one shows the option's full description, and it is left empty when
                // no option matches.
                var itemEscalaAcao = escalaAcao.Find(item1 => item1.Dominio.CodigoOpcao == Convert.ToInt32(item.CodigoEscalaCotacao));
                view.DescricaoEscalaAcao = itemEscalaAcao == null ? String.Empty : itemEscalaAcao.DescricaoOpcaoDominio;

                relCotacaoValoresMobiliario.Add(view);

                contador++;
            }

            // The captions list holds one element and the data list holds one row per quote, and
            // rendering below runs only when at least one quote was found.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", relCotacaoValoresMobiliario));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", literaisCotacaoValoresMobiliario));
            pdf = relCotacaoValoresMobiliario.Count > 0 ? RetornarRelatorio() : new byte[0];
            return pdf;
        }
    }
}
