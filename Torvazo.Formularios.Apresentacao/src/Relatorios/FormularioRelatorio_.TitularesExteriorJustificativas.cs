/*
 * Builds the data for several reference-form and standardized-financial-statement reports and
 * renders each to a byte array. Each PrepararRelatorio overload follows the same order: it calls
 * NovoRelatorio with a template path, fills one header-literal object and a list of row views,
 * then adds both as the "lista" and "literais" data sources of reportViewer1.LocalReport. After
 * that it calls RetornarRelatorio, but only when at least one row was produced; otherwise it
 * returns an empty array. Rows come from a manager's Listar call for _numeroSequencialDocumento,
 * or from a justification lookup keyed by the tree node. Entity properties are copied into
 * same-named view properties by reflection before coded fields are resolved to domain
 * descriptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Resources;
using System.Security;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios.Views;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;
using Microsoft.Reporting.WinForms;
using RelatorioDemonstracoesFinanceirasPadronizadas = Torvazo.Formularios.Apresentacao.Relatorios.RelatorioDemonstracoesFinanceirasPadronizadas;
using RelatorioFormularioReferencia = Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioReferencia;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    /// <summary>
    /// Reporting
    /// </summary>
    public partial class FormularioRelatorio_ : FormularioBase
    {
        #region Bloco 01

        #region D01 G05

        /// <summary>
        /// Builds the report of security holder counts. Each stored record becomes one row carrying
        /// the security description and the counts of individuals, legal entities and institutional
        /// investors. It returns an empty array when the document has no records.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.ValoresMobiliarios.Partes.NumeroTitularesValoresMobiliarios relatorio)
        {
            byte[] arquivo = new byte[0];
            // The template is selected before any data source is added, and the two data sources
            // added below go to the same reportViewer1.LocalReport.
            NovoRelatorio(@"Referencia\RelatorioNumeroTitularesValoresMobiliarios.rdlc");
            var view = new List<ViewRelatorioNumeroTitularesValoresMobiliarios>();
            var viewLiterais = new List<ViewRelatorioNumeroTitularesValoresMobiliariosLiterais>();

            // The manager is created from _documento. It supplies both the domain list used to
            // describe securities and the records themselves.
            var numeroTitularesValoresMobiliarios = new NumeroTitularesValoresMobiliariosGerenciador(_documento);

            var linha = new ViewRelatorioNumeroTitularesValoresMobiliarios();
            var viewLiteral = new ViewRelatorioNumeroTitularesValoresMobiliariosLiterais();

            // Only one literal object is added, so the template's "literais" data source always
            // holds exactly one row of column headers. The report title comes from the node's
            // tooltip text.
            viewLiteral.LiteralTituloRelatorio = node.ToolTipText;
            viewLiteral.LiteralDescricaoValorMobiliario = "Valor Mobiliário";
            viewLiteral.LiteralQuantidadePessoaFisica = "Pessoas Físicas";
            viewLiteral.LiteralQuantidadePessoaJuridica = "Pessoas Jurídicas";
            viewLiteral.LiteralQuantidadeInvestidor = "Investidores Institucionais";

            viewLiterais.Add(viewLiteral);

            // The cast needs ListarValorMobiliario to return an actual List<DetalheDominio>; any
            // other collection type throws InvalidCastException here. The list is loaded once and
            // searched for every row.
            var detalheDominio =
                (List<DetalheDominio>)numeroTitularesValoresMobiliarios.ListarValorMobiliario();

            foreach (
                NumeroTitularesValoresMobiliarios baseClass in
                    numeroTitularesValoresMobiliarios.Listar(_numeroSequencialDocumento))
            {
                // A fresh view is created per record, so each entry added to the list is a
                // separate object and not the one declared above the loop.
                linha = new ViewRelatorioNumeroTitularesValoresMobiliarios();
                // For every public property of the entity, the view must have a property of the
                // same name that accepts the value. GetProperty returns null when the name is
                // missing, and the SetValue call then throws.
                foreach (PropertyInfo propertyInfo in baseClass.GetType().GetProperties())
                    linha.GetType().GetProperty(propertyInfo.Name).SetValue(linha, propertyInfo.GetValue(
                                                                                                            baseClass, null), null);

                // The first domain entry whose option code equals the record's security code gives
                // the description. When no entry matches, the description is an empty string
                // instead of null.
                DetalheDominio f =
                    detalheDominio.Find(member => member.Dominio.CodigoOpcao == baseClass.CodValorMobiliario);
                linha.DescricaoValorMobiliario = f == null ? string.Empty : f.DescricaoOpcaoDominio;

                // These counts are set straight from the record after the reflection copy, so they
                // hold the entity's values whatever the copy did.
                linha.QuantidadePessoaFisica = baseClass.QuantidadePessoaFisica;
                linha.QuantidadePessoaJuridica = baseClass.QuantidadePessoaJuridica;
                linha.QuantidadeInvestidor = baseClass.QuantidadeInvestidor;

                view.Add(linha);
            }

            // The names "lista" and "literais" must match the dataset names declared in the .rdlc
            // template for the report to bind these collections.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", view));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", viewLiterais));

            // Example: a document with no records leaves view.Count at 0, so RetornarRelatorio is
            // not called and the caller receives a zero-length array.
            arquivo = view.Count > 0 ? RetornarRelatorio() : new byte[0];

            return arquivo;
        }

        #endregion

        #region D01 G18

        /// <summary>
        /// Builds the report of securities traded on foreign markets, one row per stored record.
        /// Each row carries the country name, the dates as text, the volume percentage and several
        /// yes/no flags, each paired with its description.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.ValoresMobiliarios.Partes.NegociacaoMercadoEstrangeiro relatorio)
        {
            byte[] arquivo = new byte[0];

            NovoRelatorio(@"Referencia\RelatorioNegociacaoMercadoEstrangeiro.rdlc");
            var view = new List<ViewRelatorioNegociacaoMercadosEstrangeiros>();
            var viewLiterais = new List<ViewRelatorioNegociacaoMercadosEstrangeirosLiterais>();

            // The rows come from this manager for _documento. The country names come from a
            // separate PaisGerenciador list.
            var negociacaoMercadoEstrangeiro = new NegociacaoMercadosEstrangeirosGerenciador(_documento);

            var linha = new ViewRelatorioNegociacaoMercadosEstrangeiros();
            var viewLiteral = new ViewRelatorioNegociacaoMercadosEstrangeirosLiterais();

            viewLiteral.LiteralTituloRelatorio = node.ToolTipText;
            viewLiteral.LiteralValorMobiliario = "Valor Mobiliário";
            viewLiteral.LiteralPaisNegociacao = "País";
            viewLiteral.LiteralMercadoNegociacao = "Mercado Valor Mobiliário";
            viewLiteral.LiteralEntidadeAdministrativa = "Entidade Administradora";
            viewLiteral.LiteralDataEmissao = "Data de admissão";
            viewLiteral.LiteralDataInicioListagem = "Data de Início listagem";
            viewLiteral.LiteralPercentualVolume = "Percentual";
            viewLiteral.LiteralCodSegmento = "Segmento de Negociação";
            viewLiteral.LiteralSegmento = "Descrição de Segmento de Negociação";
            viewLiteral.LiteralCodPropCertificados = "Proporção de Certificados de Depósito no Exterior";
            viewLiteral.LiteralPropCertificados = "Descrição de Proporção de Certificados de Depósito no Exterior";
            viewLiteral.LiteralCodBancoDepositario = "Banco Depositário";
            viewLiteral.LiteralBancoDepositario = "Descrição do Banco Depositário";
            viewLiteral.LiteralCodInstituicaoCustodiante = "Instituição Custodiante";
            viewLiteral.LiteralInstituicaoCustodiante = "Descrição da Instituição Custodiante";
            viewLiteral.LiteralIdentificadorValorMobiliario = "Identificação do Valor Mobiliário";
            viewLiterais.Add(viewLiteral);

            // The full country list is loaded once before the loop and searched in memory for each
            // record's country code.
            List<Pais> paises = new PaisGerenciador().ListaPais();

            foreach (
                NegociacaoMercadosEstrangeiros baseClass in
                    negociacaoMercadoEstrangeiro.Listar(_numeroSequencialDocumento))
            {
                linha = new ViewRelatorioNegociacaoMercadosEstrangeiros();
                foreach (PropertyInfo propertyInfo in baseClass.GetType().GetProperties())
                    linha.GetType().GetProperty(propertyInfo.Name).SetValue(linha, propertyInfo.GetValue(
                                                                                                            baseClass, null), null);

                // The country name is taken from the first country whose CodigoPais equals the
                // record's paisNegociacao.CodigoPais.
                linha.PaisNegociacao = paises.Find(
                    member => member.CodigoPais == baseClass.paisNegociacao.CodigoPais).NomePais;
                linha.DescValorMobiliario = baseClass.descValorMobiliario;
                linha.DescMercadoNegociacao = baseClass.descMercadoNegociacao;
                linha.DescEntidadeAdministrativa = baseClass.descEntidadeAdministrativa;
                // Both dates are turned into text as two-digit day, two-digit month and four-digit
                // year, separated by slashes, whatever the current culture's date pattern.
                linha.DataEmissao = baseClass.dataEmissao.ToString("dd/MM/yyyy");
                linha.DataInicioListagem = baseClass.dataInicioListagem.ToString("dd/MM/yyyy");
                // The percentage reaches the view as a decimal by formatting the stored value as a
                // string and parsing that string back.
                linha.PercentualVolume = Decimal.Parse(baseClass.percentualVolume.ToString());
                // Each boolean flag becomes the label "Sim: " when true and "Não" when false, and
                // the matching description field is copied on the next line.
                linha.CodSegmento = baseClass.codSegmento ? "Sim: " : "Não";
                linha.DescSegmento = baseClass.descSegmento;
                linha.CodPropCertificados = baseClass.codPropCertificados ? "Sim: " : "Não";
                linha.DescPropCertificados = baseClass.descPropCertificados;
                linha.CodBancoDepositario = baseClass.bancoDepositario ? "Sim: " : "Não";
                linha.DescBancoDepositario = baseClass.descBancoDepositario;
                linha.CodInstituicaoCustodiante = baseClass.codInstituicaoCustodiante ? "Sim: " : "Não";
                linha.DescInstituicaoCustodiante = baseClass.descInstituicaoCustodiante;
                linha.IdentificacaoValorMobiliario = baseClass.IdentificacaoValorMobiliario;
                view.Add(linha);
            }

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", view));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", viewLiterais));

            arquivo = view.Count > 0 ? RetornarRelatorio() : new byte[0];

            return arquivo;
        }
        #endregion

        #endregion

        #region Bloco 05

        #region D01 G22 Q05

        #region C01 a C15

        /// <summary>
        /// Builds the report of securities issued abroad. Each record's coded fields are resolved
        /// against four domain lists: security type, circulation restriction, convertibility and
        /// redemption possibility. Text, quantity, value and outstanding balance fields are copied
        /// as stored.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.ValoresMobiliarios.Partes.TitulosEmitidosNoExterior relatorio)
        {
            byte[] arquivo = new byte[0];

            NovoRelatorio(@"Referencia\RelatorioTitulosEmitidosNoExterior.rdlc");
            var view = new List<ViewRelatorioTitulosEmitidosNoExterior>();
            var viewLiterais = new List<ViewRelatorioTitulosEmitidosNoExteriorLiterais>();

            var titulosEmitidosNoExteriorGerenciador = new TitulosEmitidosNoExteriorGerenciador(_documento);

            var linha = new ViewRelatorioTitulosEmitidosNoExterior();
            var viewLiteral = new ViewRelatorioTitulosEmitidosNoExteriorLiterais();

            viewLiteral.LiteralTituloRelatorio = node.ToolTipText;
            // Column headers come from LiteralTraduzida by key and use each literal's
            // DescricaoLiteral, so the header wording depends on that lookup and not on text
            // written here.
            viewLiteral.LiteralValorMobiliario = LiteralTraduzida("D01G22Q05C01S00").DescricaoLiteral;
            viewLiteral.LiteralDescricaoValoresMobiliarios = LiteralTraduzida("D01G22Q05C02S00").DescricaoLiteral;
            viewLiteral.LiteralDataEmissao = LiteralTraduzida("D01G22Q05C03S00").DescricaoLiteral;
            viewLiteral.LiteralDataVencimento = LiteralTraduzida("D01G22Q05C04S00").DescricaoLiteral;
            // The quantity and value headers get a second line, after "\n", holding the scale
            // returned for this document by EscalaQuantidade and EscalaMoeda respectively.
            viewLiteral.LiteralQuantidade = LiteralTraduzida("D01G22Q05C05S00").DescricaoLiteral + "\n" + EscalaQuantidade(_numeroSequencialDocumento);
            viewLiteral.LiteralValor = LiteralTraduzida("D08G18Q05C06S00").DescricaoLiteral + "\n" + EscalaMoeda(_numeroSequencialDocumento);
            viewLiteral.LiteralRestricaoCirculacao = LiteralTraduzida("D01G22Q05C07S00").DescricaoLiteral;
            viewLiteral.LiteralDescricaoRestricao = LiteralTraduzida("D01G22Q05C09S00").DescricaoLiteral;
            viewLiteral.LiteralConversibilidade = LiteralTraduzida("D01G22Q05C08S00").DescricaoLiteral;
            viewLiteral.LiteralCondicaoConversibilidade = LiteralTraduzida("D01G22Q05C10S00").DescricaoLiteral;
            viewLiteral.LiteralPossibilidadeResgate = LiteralTraduzida("D01G22Q05C11S00").DescricaoLiteral;
            viewLiteral.LiteralHipoteseResgate = LiteralTraduzida("D01G22Q05C12S00").DescricaoLiteral;
            viewLiteral.LiteralIdentificacaoCaracteristicas = LiteralTraduzida("D08G18Q00C00S00").DescricaoLiteral;
            viewLiteral.LiteralCondicoesAlteracao = LiteralTraduzida("D01G22Q05C14S00").DescricaoLiteral;
            viewLiteral.LiteralOutrasCaracteristicas = LiteralTraduzida("D01G22Q05C15S00").DescricaoLiteral;
            viewLiteral.LiteralSaldoDevedorEmAberto = LiteralTraduzida("D08G18Q05C17S00").DescricaoLiteral;

            viewLiterais.Add(viewLiteral);

            // All four domain lists are fetched once from the same manager before the loop and
            // must be real List<DetalheDominio> instances for the casts to succeed.
            var detalheDominioValorMobiliario =
                (List<DetalheDominio>)titulosEmitidosNoExteriorGerenciador.ListarValorMobiliario();
            var detalheDominioRestricao =
                (List<DetalheDominio>)titulosEmitidosNoExteriorGerenciador.ListarRestricaoCirculacao();
            var detalheDominioConvercao =
                (List<DetalheDominio>)titulosEmitidosNoExteriorGerenciador.ListarConversibilidade();
            var detalheDominioResgate =
                (List<DetalheDominio>)titulosEmitidosNoExteriorGerenciador.ListarPossibilidadeResgate();

            foreach (
                TitulosEmitidosExterior baseClass in
                    titulosEmitidosNoExteriorGerenciador.Listar(_numeroSequencialDocumento))
            {
                linha = new ViewRelatorioTitulosEmitidosNoExterior();
                foreach (PropertyInfo propertyInfo in baseClass.GetType().GetProperties())
                    linha.GetType().GetProperty(propertyInfo.Name).SetValue(linha, propertyInfo.GetValue(
                                                                                                            baseClass, null), null);

                // The security type code is matched against the option codes of the first domain
                // list. A record with an unknown code gets an empty description rather than a
                // null.
                DetalheDominio tipoValorMobiliario =
                detalheDominioValorMobiliario.Find
                    (member => member.Dominio.CodigoOpcao == baseClass.CodTipoValorMobiliarioEmitido);
                linha.DescricaoValorMobiliario = tipoValorMobiliario == null ? string.Empty : tipoValorMobiliario.DescricaoOpcaoDominio;

                linha.DescricaoValor = baseClass.DescricaoValor;
                linha.QuantidadeValor = baseClass.QuantidadeValor;
                linha.ValorMobiliario = baseClass.ValorMobiliario;

                // The restriction, convertibility and redemption codes follow the same pattern:
                // the first domain entry with an equal option code supplies the description, and
                // no match gives an empty string.
                DetalheDominio detalheRestricao =
                detalheDominioRestricao.Find(member => member.Dominio.CodigoOpcao == baseClass.RestricaoCirculacao);
                linha.DescricaoRestricao = detalheRestricao == null ? string.Empty : detalheRestricao.DescricaoOpcaoDominio;

                linha.DescricaoRestricaoCirculacao = baseClass.DescricaoRestricaoCirculacao;

                DetalheDominio detalheConvercao =
                detalheDominioConvercao.Find(member => member.Dominio.CodigoOpcao == baseClass.Conversibilidade);
                linha.DescricaoConversibilidade = detalheConvercao == null ? string.Empty : detalheConvercao.DescricaoOpcaoDominio;

                linha.DescricaoCondicaoConversibilidade = baseClass.DescricaoCondicaoConversibilidade;

                DetalheDominio detalheResgate =
                detalheDominioResgate.Find
                    (member => member.Dominio.CodigoOpcao == baseClass.PossibilidadeResgate);
                linha.DescricaoPossibilidade = detalheResgate == null ? string.Empty : detalheResgate.DescricaoOpcaoDominio;

                linha.DescricaoHipoteseResgateCalculo = baseClass.DescricaoHipoteseResgateCalculo;
                linha.IdentificacaoCaracteristicasValores = baseClass.IdentificacaoCaracteristicasValores;
                linha.CondicoesAlteracaoDireitosAssegurados = baseClass.CondicoesAlteracaoDireitosAssegurados;
                linha.OutrasCaracteristicasRelevantes = baseClass.OutrasCaracteristicasRelevantes;
                // The outstanding balance is the last field set before the row is appended, so
                // every row carries the full set of copied and resolved values.
                linha.ValorSaldoDevedor = baseClass.ValorSaldoDevedor;
                view.Add(linha);
            }

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", view));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", viewLiterais));

            arquivo = view.Count > 0 ? RetornarRelatorio() : new byte[0];

            return arquivo;
        }

        #endregion

        #endregion

        #endregion

        #region Justificativa de Não Preenchimento

        /// <summary>
        /// Builds the justification-of-non-completion report for a reference-form node. At most one
        /// justification is shown: the first stored one whose keys match the node.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.JustificativaNaoPreenchimento relatorio)
        {
            byte[] bytes = new byte[0];
            NovoRelatorio(@"Referencia\RelatorioJustificativa.rdlc");
            var view = new List<ViewRelatorioJustificativa>();
            var viewLiterais = new List<ViewRelatorioJustificativaLiterais>();

            // This manager is created from _numeroSequencialDocumento, unlike the item managers
            // above, which take _documento.
            var justificativaFaltaInformacaoGerenciador = new JustificativaFaltaInformacaoGerenciador(_numeroSequencialDocumento);
            var linha = new ViewRelatorioJustificativa();
            var viewLiteral = new ViewRelatorioJustificativaLiterais();

            viewLiteral.TituloRelatorio = node.ToolTipText;
            // Uses DescricaoCompletaLiteral, not DescricaoLiteral, for the justification heading.
            viewLiteral.JustificativaDocumento = LiteralTraduzida("JUSTIFICATIVA_DOCUMENTO").DescricaoCompletaLiteral;
            viewLiterais.Add(viewLiteral);

            // Every justification of the document is loaded and filtered in memory, and the cast
            // requires the manager to return a List<JustificativaFaltaInformacao>.
            List<JustificativaFaltaInformacao> justificativas =
            (List<JustificativaFaltaInformacao>)justificativaFaltaInformacaoGerenciador.ListarJustificativas();
            // A justification matches only when its group code, document type, group type and
            // group version all equal the node's. The group type is compared as text via ToString.
            // The single & evaluates every operand, but gives the same result as && for these
            // booleans. Find returns the first match, so any later duplicates are ignored.
            JustificativaFaltaInformacao justificativa =
              justificativas.Find
                          (
                            member =>
                            member.CodigoGrupoQuadroCampo == node.CodigoGrupoQuadroCampo &
                            member.CodigoTipoDocumento == node.CodigoTipoDocumento &
                            member.CodigoTipoGrupoQuadroCampo.ToString() ==
                            node.Arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo &
                            member.NumeroVersaoGrupoQuadroCampo == node.NumeroVersaoGrupoQuadroCampo);

            // With no match the row list stays empty, and the method returns a zero-length array
            // further down.
            if (justificativa != null)
            {
                linha = new ViewRelatorioJustificativa();
                // The justification is copied property by property into the view, so every public
                // property of JustificativaFaltaInformacao needs a same-named, assignable property
                // on ViewRelatorioJustificativa.
                foreach (PropertyInfo propertyInfo in justificativa.GetType().GetProperties())
                    linha.GetType().GetProperty(propertyInfo.Name).SetValue(linha, propertyInfo.GetValue(
                                                                                                          justificativa, null), null);

                view.Add(linha);
            }

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", view));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", viewLiterais));

            bytes = view.Count > 0 ? RetornarRelatorio() : new byte[0];

            return bytes;
        }

        /// <summary>
        /// Builds the justification report for a standardized-financial-statements node. It
        /// prefixes the title with the statement kind taken from the node's FormularioAbrir text
        /// and redirects certain group codes before searching for the justification.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioDemonstracoesFinanceirasPadronizadas.JustificativaNaoPreenchimento relatorio)
        {
            byte[] bytes = new byte[0];
            NovoRelatorio(@"Referencia\RelatorioJustificativa.rdlc");
            var view = new List<ViewRelatorioJustificativa>();
            var viewLiterais = new List<ViewRelatorioJustificativaLiterais>();

            var justificativaFaltaInformacaoGerenciador = new JustificativaFaltaInformacaoGerenciador(_numeroSequencialDocumento);
            var linha = new ViewRelatorioJustificativa();
            var viewLiteral = new ViewRelatorioJustificativaLiterais();

            // FormularioAbrir is split on '|'. The second segment is used as a flag only when
            // there are at least three segments.
            string[] nomeFormularioECodigoLote = node.FormularioAbrir.Split('|');

            // Example: "X|1|Y" gives "DFs Individuais / " plus the tooltip, and "X|2|Y" or any
            // other second segment gives "DFs Consolidadas / ". "X|1" has only two segments, so
            // the title is the plain tooltip.
            if (nomeFormularioECodigoLote.Length > 2)
            {
                if (nomeFormularioECodigoLote[1] == "1")
                {
                    viewLiteral.TituloRelatorio = "DFs Individuais / " + node.ToolTipText;
                }
                else
                {
                    viewLiteral.TituloRelatorio = "DFs Consolidadas / " + node.ToolTipText;
                }
            }
            else
            {
                viewLiteral.TituloRelatorio = node.ToolTipText;
            }
            viewLiteral.JustificativaDocumento = LiteralTraduzida("JUSTIFICATIVA_DOCUMENTO").DescricaoCompletaLiteral;
            viewLiterais.Add(viewLiteral);

            List<JustificativaFaltaInformacao> justificativas =
            (List<JustificativaFaltaInformacao>)justificativaFaltaInformacaoGerenciador.ListarJustificativas();
            // When the node's group type is "3", the search targets a different group: codes 420
            // to 422 map to 329, codes 423 to 425 map to 396, and any other code maps to 0. The
            // justification must also have group type "2" plus the node's document type and
            // version. Example: node group 424 looks for group 396 of type "2". For any other
            // group type the match uses the node's own four keys, as in the reference-form
            // overload.
            JustificativaFaltaInformacao justificativa =
              justificativas.Find
                (
                  member =>
                  node.Arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo == "3"
                      ? member.CodigoGrupoQuadroCampo ==
                        (node.CodigoGrupoQuadroCampo == 420 || node.CodigoGrupoQuadroCampo == 421 || node.CodigoGrupoQuadroCampo == 422
                            ? 329
                            : (node.CodigoGrupoQuadroCampo == 423 || node.CodigoGrupoQuadroCampo == 424 || node.CodigoGrupoQuadroCampo == 425
                                ? 396
                                : 0)) &
                        member.CodigoTipoDocumento == node.CodigoTipoDocumento & member.CodigoTipoGrupoQuadroCampo.ToString() == "2" &
                        member.NumeroVersaoGrupoQuadroCampo == node.NumeroVersaoGrupoQuadroCampo
                      : member.CodigoGrupoQuadroCampo == node.CodigoGrupoQuadroCampo &
                        member.CodigoTipoDocumento == node.CodigoTipoDocumento &
                        member.CodigoTipoGrupoQuadroCampo.ToString() ==
                        node.Arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo &
                        member.NumeroVersaoGrupoQuadroCampo == node.NumeroVersaoGrupoQuadroCampo);

            // As in the reference-form overload, at most one row is added, so the report has
            // either the single matching justification or no rows at all.
            if (justificativa != null)
            {
                linha = new ViewRelatorioJustificativa();
                foreach (PropertyInfo propertyInfo in justificativa.GetType().GetProperties())
                    linha.GetType().GetProperty(propertyInfo.Name).
                        SetValue(linha, propertyInfo.GetValue(justificativa, null), null);

                view.Add(linha);
            }

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", view));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", viewLiterais));

            // RetornarRelatorio is called only when the single justification row exists. A node
            // without a matching justification yields a zero-length array.
            bytes = view.Count > 0 ? RetornarRelatorio() : new byte[0];

            return bytes;
        }
        #endregion

    }
}
