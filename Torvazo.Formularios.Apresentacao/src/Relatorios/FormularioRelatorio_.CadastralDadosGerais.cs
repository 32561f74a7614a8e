/*
 * Builds the data sources for five report sections of FormularioRelatorio_: general company data,
 * securities with their trading markets, newspapers, foreign countries where securities are
 * admitted, and addresses. Each method takes entities from a manager for the document in
 * _numeroSequencialDocumento and copies every same-named public property by reflection into view
 * objects. It then overwrites selected fields with formatted dates, looked-up descriptions or row
 * indices. A one-row literals list holds the headings from LiteralTraduzida, and both lists are
 * registered under fixed names that the report definitions must use as dataset names. Some methods
 * return the number of rows built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Reporting.WinForms;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios.Views;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : FormularioBase
    {        
        #region Relatório que mostra os dados gerais de uma empresa.

        /// <summary>
        /// Serves both the main report and subreport processing: the parameter is typed object so
        /// it can take either a ReportViewer or a SubreportProcessingEventArgs. The result is
        /// always 1, because exactly one view row is added.
        /// </summary>
        protected int PrepararRelatorioDadosGerais(object reportViewer)
        {
            // Both lists are given to the report as data sources, each holding a single element:
            // one row of company data and one row of headings.
            List<ViewRelatorioDadosGerais> lstViewRelatorioDadosGerais = new List<ViewRelatorioDadosGerais>();
            List<ViewRelatorioDadosGeraisLiterais> lstRelatorioDadosGeraisLiterais = new List<ViewRelatorioDadosGeraisLiterais>();

            // The manager is built for the current document, and its Retornar... calls below
            // supply the display values that replace the raw copied fields.
            FormularioCadastralGerenciador formularioCadastralGerenciador = new FormularioCadastralGerenciador(_numeroSequencialDocumento);
            ViewRelatorioDadosGerais viewRelatorioDadosGerais = new ViewRelatorioDadosGerais();

            // Cria a entidade literal e preenche com os títulos dos campos.
            ViewRelatorioDadosGeraisLiterais literais = new ViewRelatorioDadosGeraisLiterais();
            // Each heading is looked up by its key and only DescricaoLiteral is kept. The keys are
            // fixed strings, so renaming one here requires the matching translation entry to
            // exist.
            literais.LiteralTituloRelatorio = LiteralTraduzida("RELATORIO_TITULO_RELATORIO_DADOS_GERAIS").DescricaoLiteral;
            literais.LiteralNomeEmpresarial = LiteralTraduzida("RELATORIO_NOME_EMPRESARIAL").DescricaoLiteral;
            literais.LiteralDataInicioNomeEmpresarial = LiteralTraduzida("RELATORIO_DATA_INICIO_NOME_EMPRESARIAL").DescricaoLiteral;
            literais.LiteralNomeEmpresarialAnterior = LiteralTraduzida("RELATORIO_NOME_EMPRESARIAL_ANTERIOR").DescricaoLiteral;
            literais.LiteralDataConstituicao = LiteralTraduzida("RELATORIO_DATA_CONSTITUICAO").DescricaoLiteral;
            literais.LiteralCnpj = LiteralTraduzida("RELATORIO_CNPJ").DescricaoLiteral;
            literais.LiteralCodigoNORROVIO = LiteralTraduzida("RELATORIO_CODIGO_NORROVIO").DescricaoLiteral;
            literais.LiteralSituacaoRegistroNORROVIO = LiteralTraduzida("RELATORIO_SITUACAO_REGISTRO_NORROVIO").DescricaoLiteral;
            literais.LiteralDataRegistroNORROVIO = LiteralTraduzida("RELATORIO_DATA_REGISTRO_NORROVIO").DescricaoLiteral;
            literais.LiteralPaisOrigem = LiteralTraduzida("RELATORIO_PAIS_ORIGEM").DescricaoLiteral;
            literais.LiteralPaisQueValoreMobiliariosEstaoCustodiados = LiteralTraduzida("RELATORIO_PAIS_QUE_VALORE_MOBILIARIOS_ESTAO_CUSTODIADOS").DescricaoLiteral;
            literais.LiteralSetorAtividade = LiteralTraduzida("RELATORIO_SETOR_ATIVIDADE").DescricaoLiteral;
            literais.LiteralDescricaoAtividade = LiteralTraduzida("RELATORIO_DESCRICAO_ATIVIDADE").DescricaoLiteral;
            literais.LiteralSituacaoEmissor = LiteralTraduzida("RELATORIO_SITUACAO_EMISSOR").DescricaoLiteral;
            literais.LiteralDataInicioSituacao = LiteralTraduzida("RELATORIO_DATA_INICIO_SITUACAO").DescricaoLiteral;
            literais.LiteralEspecieControleAcionario = LiteralTraduzida("RELATORIO_ESPECIE_CONTROLE_ACIONARIO").DescricaoLiteral;
            literais.LiteralDataUltimaAlteracaoControleAcionario = LiteralTraduzida("RELATORIO_DATA_ULTIMA_ALTERACAO_CONTROLE_ACIONARIO").DescricaoLiteral;
            literais.LiteralDataUltimaAlteracaoExercicioSocial = LiteralTraduzida("RELATORIO_DATA_ULTIMA_ALTERACAO_EXERCICIO_SOCIAL").DescricaoLiteral;
            literais.LiteralDiaMesEncerramentoExercicioSocial = LiteralTraduzida("RELATORIO_DIA_MES_ENCERRAMENTO_EXERCICIO_SOCIAL").DescricaoLiteral;
            literais.LiteralDataEventoQueDeterminaEncerramentoExercicioSocial = LiteralTraduzida("RELATORIO_DATA_EVENTO_QUE_DETERMINA_ENCERRAMENTO_EXERCICIO_SOCIAL").DescricaoLiteral;
            literais.LiteralPaginaEmissorRedeMundialComputadores = LiteralTraduzida("RELATORIO_PAGINA_EMISSOR_REDE_MUNDIAL_COMPUTADORES").DescricaoLiteral;
            literais.LiteralCategoriaEmissor = LiteralTraduzida("RELATORIO_CATEGORIA_EMISSOR").DescricaoLiteral;
            literais.LiteralTipoParticipante = LiteralTraduzida("RELATORIO_TIPO_PARTICIPANTE").DescricaoLiteral;
            literais.LiteralDataRegistroAtualCategoria = LiteralTraduzida("RELATORIO_DATA_REGISTRO_ATUAL_CATEGORIA").DescricaoLiteral;
            lstRelatorioDadosGeraisLiterais.Add(literais);

            // Cria a entidade do relatório e preenche com os dados.
            viewRelatorioDadosGerais = new ViewRelatorioDadosGerais();
            // Selecionar must return a record. The reflection loop calls GetType on it, so a null
            // result throws before any data source is added.
            FormularioCadastral formularioCadastral = formularioCadastralGerenciador.Selecionar(_numeroSequencialDocumento);
            // Atribui valores para os campos no relatório.
            foreach (PropertyInfo prop in formularioCadastral.GetType().GetProperties())
            {
                // Every public property of FormularioCadastral needs a writable, type-compatible
                // property of the same name on ViewRelatorioDadosGerais. Otherwise GetProperty
                // returns null and the call throws, or SetValue rejects the value. Adding a
                // property to the entity therefore requires adding it to the view too.
                viewRelatorioDadosGerais.GetType().GetProperty(prop.Name).SetValue(viewRelatorioDadosGerais, prop.GetValue(formularioCadastral, null), null);
            }

            // DateTime.MinValue is treated as "no date" and shown as empty. Any other date is
            // formatted day/month/year, so 7 March 2015 becomes "07/03/2015". In this custom
            // format "/" is the current culture's date separator.
            viewRelatorioDadosGerais.DataConstituicaoEmpresaTexto = (DateTime.MinValue.Equals(viewRelatorioDadosGerais.DataConstituicaoEmpresa) ? string.Empty : viewRelatorioDadosGerais.DataConstituicaoEmpresa.ToString("dd/MM/yyyy"));
            viewRelatorioDadosGerais.DataInicioNomeEmpresaTexto = (DateTime.MinValue.Equals(viewRelatorioDadosGerais.DataInicioNomeEmpresa) ? string.Empty : viewRelatorioDadosGerais.DataInicioNomeEmpresa.ToString("dd/MM/yyyy"));
            viewRelatorioDadosGerais.DataInicioSituacaoEmissorTexto = (DateTime.MinValue.Equals(viewRelatorioDadosGerais.DataInicioSituacaoEmissor) ? string.Empty : viewRelatorioDadosGerais.DataInicioSituacaoEmissor.ToString("dd/MM/yyyy"));
            viewRelatorioDadosGerais.DataInicioSituacaoRegistroNorrovioTexto = (DateTime.MinValue.Equals(viewRelatorioDadosGerais.DataInicioSituacaoRegistroNorrovio) ? string.Empty : viewRelatorioDadosGerais.DataInicioSituacaoRegistroNorrovio.ToString("dd/MM/yyyy"));
            viewRelatorioDadosGerais.DataRegistroAtuacaoCategoriaEmissorNorrovioTexto = (DateTime.MinValue.Equals(viewRelatorioDadosGerais.DataRegistroAtuacaoCategoriaEmissorNorrovio) ? string.Empty : viewRelatorioDadosGerais.DataRegistroAtuacaoCategoriaEmissorNorrovio.ToString("dd/MM/yyyy"));
            viewRelatorioDadosGerais.DataRegistroNorrovioTexto = (DateTime.MinValue.Equals(viewRelatorioDadosGerais.DataRegistroNorrovio) ? string.Empty : viewRelatorioDadosGerais.DataRegistroNorrovio.ToString("dd/MM/yyyy"));
            viewRelatorioDadosGerais.DataUltimaAlteracaoControleAcionarioTexto = (DateTime.MinValue.Equals(viewRelatorioDadosGerais.DataUltimaAlteracaoControleAcionario) ? string.Empty : viewRelatorioDadosGerais.DataUltimaAlteracaoControleAcionario.ToString("dd/MM/yyyy"));
            // The manager's string is requested twice. An empty string gives an empty field, and
            // any other string keeps only its first 10 characters. A non-empty string must
            // therefore have at least 10 characters, or Substring throws.
            viewRelatorioDadosGerais.DataUltimaAlteracaoExercicioSocialTexto = (formularioCadastralGerenciador.RetornarDataUltimaAlteracaoExercicioSocial().Length.Equals(0)) ? string.Empty : formularioCadastralGerenciador.RetornarDataUltimaAlteracaoExercicioSocial().Substring(0, 10);
            // These descriptive fields are assigned after the reflection copy, so they take
            // precedence over any same-named value the copy set.
            viewRelatorioDadosGerais.NomeEmpresarial = formularioCadastralGerenciador.RetornarRazaoSocial();
            viewRelatorioDadosGerais.TipoParticipante = formularioCadastralGerenciador.RetornarTipoParticipanteNome();
            viewRelatorioDadosGerais.CategoriaEmissor = formularioCadastralGerenciador.RetornarCategoriaEmissorNome();
            viewRelatorioDadosGerais.Cnpj = formularioCadastralGerenciador.RetornarCnpj();
            viewRelatorioDadosGerais.CodigoNorrovio = formularioCadastralGerenciador.RetornarCodigoNorrovio();
            viewRelatorioDadosGerais.SituacaoRegistroNorrovio = formularioCadastralGerenciador.RetornarDescricaoSituacaoRegistroNorrovio();
            viewRelatorioDadosGerais.PaisOrigem = formularioCadastralGerenciador.RetornarDescricaoPaisOrigem();
            viewRelatorioDadosGerais.PaisEmQueValoresMobiliariosEstaoCustodiados = formularioCadastralGerenciador.RetornarDescricaoPaisValorMobiliarioCustodiado();
            viewRelatorioDadosGerais.SetorAtividade = formularioCadastralGerenciador.RetornarDescricaoSetorAtividade();
            viewRelatorioDadosGerais.DescricaoAtividade = formularioCadastralGerenciador.RetornarDescricaoAtividadePrincipalEmpresa();
            viewRelatorioDadosGerais.SituacaoEmissor = formularioCadastralGerenciador.RetornarSituacaoEmissor();
            viewRelatorioDadosGerais.EspecieControleAcionario = formularioCadastralGerenciador.RetornarEspecieControleAcionario();
            viewRelatorioDadosGerais.PaginaEmissorRedeMundialComputadores = formularioCadastralGerenciador.RetornarNomePaginaWeb();
            // Closing day and month are shown only when both are non-zero. Day 31 and month 12
            // give "31/12", and day 5 and month 3 give "5/3" with no zero padding. A zero in
            // either part gives an empty string.
            viewRelatorioDadosGerais.DiaMesEncerramentoExercicioSocial = (0.Equals(viewRelatorioDadosGerais.EncerramentoExercicioSocialDia) ||
                                                                          0.Equals(viewRelatorioDadosGerais.EncerramentoExercicioSocialMes))
                                                                                ? string.Empty
                                                                                : string.Format("{0}/{1}", viewRelatorioDadosGerais.EncerramentoExercicioSocialDia.ToString(), viewRelatorioDadosGerais.EncerramentoExercicioSocialMes.ToString());

            // The row is added only after every field is set. The list passed to ReportDataSource
            // is this same list, holding its single row.
            lstViewRelatorioDadosGerais.Add(viewRelatorioDadosGerais);

            // The exact runtime type is compared, not tested with "is", so a subclass of either
            // type matches neither branch. If neither branch matches, no data source is
            // registered, but the method still returns 1.
            if (reportViewer.GetType() == typeof(ReportViewer)) // Essa verificação é devido a chamada do relatório principal e do relatório SubRelatorio.
            {
                ((ReportViewer)reportViewer).LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioDadosGerais", lstViewRelatorioDadosGerais));
                ((ReportViewer)reportViewer).LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioDadosGeraisLiterais", lstRelatorioDadosGeraisLiterais));
            }
            else if (reportViewer.GetType() == typeof(SubreportProcessingEventArgs)) // Essa verificação é devido a chamada do relatório principal e do relatório SubRelatorio.
            {
                ((SubreportProcessingEventArgs)reportViewer).DataSources.Add(new ReportDataSource("ListaViewRelatorioDadosGerais", lstViewRelatorioDadosGerais));
                ((SubreportProcessingEventArgs)reportViewer).DataSources.Add(new ReportDataSource("ListaViewRelatorioDadosGeraisLiterais", lstRelatorioDadosGeraisLiterais));
            }

            // Count of the data list, which is 1 here, as only one row is ever added above.
            return lstViewRelatorioDadosGerais.Count;
        }

        #endregion

        #region Relatório que mostra valores mobiliários e mercado de negociação

        /// <summary>
        /// Produces a parent list with one row per security and a child list with one row per
        /// trading market of each security. It returns the child row count.
        /// </summary>
        protected int PrepararRelatorioValoresMobiliariosMercadoNegociacao(ReportViewer reportViewer)
        {
            List<ViewRelatorioValoresMobiliarios> lstViewRelatorioValoresMobiliarios = new List<ViewRelatorioValoresMobiliarios>();
            List<ViewRelatorioValoresMobiliariosMercadoNegociacao> lstViewRelatorioValoresMobiliariosMercadoNegociacao = new List<ViewRelatorioValoresMobiliariosMercadoNegociacao>();
            List<ViewRelatorioValoresMobiliariosMercadoNegociacaoLiterais> lstViewRelatorioValoresMobiliariosMercadoNegociacaoLiterais = new List<ViewRelatorioValoresMobiliariosMercadoNegociacaoLiterais>();

            // The manager is bound to the current document and supplies the securities through
            // RetornarValoresMobiliarios.
            ValorMobiliarioMercadoNegociacaoGerenciador gerenciador = new ValorMobiliarioMercadoNegociacaoGerenciador(_numeroSequencialDocumento);

            ViewRelatorioValoresMobiliarios viewRelatorioValoresMobiliarios;
            
            ViewRelatorioValoresMobiliariosMercadoNegociacaoLiterais viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais = new ViewRelatorioValoresMobiliariosMercadoNegociacaoLiterais();
            // Becomes true as soon as any security has a reference date in 2018 or later. It then
            // controls whether the three extra column headings are filled in further down.
            bool achouDados = false;
            foreach (ValorMobiliario sValorMobiliario in gerenciador.RetornarValoresMobiliarios())
            {
                // A fresh view per security keeps values from one security from leaking into the
                // next row.
                viewRelatorioValoresMobiliarios = new ViewRelatorioValoresMobiliarios();
                foreach (PropertyInfo prop in sValorMobiliario.GetType().GetProperties())
                {
                    // Same reflection copy as in the other methods: each public property of
                    // ValorMobiliario must exist, writable and type-compatible, on
                    // ViewRelatorioValoresMobiliarios.
                    viewRelatorioValoresMobiliarios.GetType().GetProperty(prop.Name).SetValue(viewRelatorioValoresMobiliarios, prop.GetValue(sValorMobiliario, null), null);
                }

                // Code and name come from the ValorMobiliarioNegociado domain option rather than
                // from the copied values.
                viewRelatorioValoresMobiliarios.CodigoValorMobiliario = sValorMobiliario.ValorMobiliarioNegociado.Dominio.CodigoOpcao;
                viewRelatorioValoresMobiliarios.NomeValorMobiliario = sValorMobiliario.ValorMobiliarioNegociado.DescricaoOpcaoDominio;
                // Only documents whose reference date year is 2018 or later fill the
                // class-of-share description and set achouDados. For a date in 2017,
                // DescricaoClasseAcao stays as the copy left it, and achouDados is not changed by
                // this security.
                if (sValorMobiliario.DataReferenciaDocumentoCadastrado.Year >= 2018)
                {
                    viewRelatorioValoresMobiliarios.ComposicaoBDRUnit = sValorMobiliario.ComposicaoBDRUnit;
                    viewRelatorioValoresMobiliarios.CodigoNegociacao = sValorMobiliario.CodigoNegociacao;
                    viewRelatorioValoresMobiliarios.DescricaoClasseAcao = sValorMobiliario.ClasseAcao.DescricaoOpcaoDominio;
                    achouDados = true;
                }
                // Se a lista de mercados de negociação estiver vazia, então popula com uma entidade vazia, assim o 
                // nome dos valores mobiliários será exibido no relatório.
                if (sValorMobiliario.MercadosNegociacao.Count == 0) viewRelatorioValoresMobiliarios.MercadosNegociacao.Add(new MercadoNegociacao());
            
                // The parent row is added before its child rows are built. Both lists keep the
                // order the manager returned.
                lstViewRelatorioValoresMobiliarios.Add(viewRelatorioValoresMobiliarios);

                // Loops over the view's market list, which includes the empty placeholder when the
                // security had none. A security with no markets still yields one child row, and
                // one with three markets yields three.
                foreach (MercadoNegociacao sMercadoNegociacao in viewRelatorioValoresMobiliarios.MercadosNegociacao)
                {
                    ViewRelatorioValoresMobiliariosMercadoNegociacao viewRelatorioValoresMobiliariosMercadoNegociacao = new ViewRelatorioValoresMobiliariosMercadoNegociacao();
                    foreach (PropertyInfo prop in sMercadoNegociacao.GetType().GetProperties())
                    {
                        viewRelatorioValoresMobiliariosMercadoNegociacao.GetType().GetProperty(prop.Name).SetValue(viewRelatorioValoresMobiliariosMercadoNegociacao, prop.GetValue(sMercadoNegociacao, null), null);
                    }

                    // The child row takes its security code from the market's own ValorMobiliario
                    // property. The parent row uses the domain option code instead, and the name
                    // still comes from the security.
                    viewRelatorioValoresMobiliariosMercadoNegociacao.CodigoValorMobiliario = sMercadoNegociacao.ValorMobiliario;
                    viewRelatorioValoresMobiliariosMercadoNegociacao.NomeValorMobiliario = sValorMobiliario.ValorMobiliarioNegociado.DescricaoOpcaoDominio;
                    // Same 2018 rule as for the parent row, so child and parent rows of one
                    // security show the same extra fields or leave them both unset.
                    if (sValorMobiliario.DataReferenciaDocumentoCadastrado.Year >= 2018)
                    {
                        viewRelatorioValoresMobiliariosMercadoNegociacao.ComposicaoBDRUnit = sValorMobiliario.ComposicaoBDRUnit;
                        viewRelatorioValoresMobiliariosMercadoNegociacao.CodigoNegociacao = sValorMobiliario.CodigoNegociacao;
                        viewRelatorioValoresMobiliariosMercadoNegociacao.DescricaoClasseAcao = sValorMobiliario.ClasseAcao.DescricaoOpcaoDominio;
                        achouDados = true;
                    }
                    // The market description is read from the security, not from the market row,
                    // so every child row of one security shows the same market description. The
                    // administering entity and segment come from each market.
                    viewRelatorioValoresMobiliariosMercadoNegociacao.MercadoNegociacao = sValorMobiliario.MercadoNegociacao.DescricaoOpcaoDominio;
                    viewRelatorioValoresMobiliariosMercadoNegociacao.NomeEntidadeAdministradora = sMercadoNegociacao.EntidadeAdministradora.SiglaOpcaoDominio;
                    viewRelatorioValoresMobiliariosMercadoNegociacao.SeguimentoNegociacao = sMercadoNegociacao.Segmento.DescricaoOpcaoDominio;
                    // Start and end dates for trading and for the relationship each show empty for
                    // DateTime.MinValue, or day/month/year otherwise.
                    viewRelatorioValoresMobiliariosMercadoNegociacao.DataInicioNegTexto = (DateTime.MinValue.Equals(sMercadoNegociacao.DataInicioNeg) ? string.Empty : sMercadoNegociacao.DataInicioNeg.ToString("dd/MM/yyyy"));
                    viewRelatorioValoresMobiliariosMercadoNegociacao.DataInicioRelcTexto = (DateTime.MinValue.Equals(sMercadoNegociacao.DataInicioRelc) ? string.Empty : sMercadoNegociacao.DataInicioRelc.ToString("dd/MM/yyyy"));
                    viewRelatorioValoresMobiliariosMercadoNegociacao.DataFimNegTexto = (DateTime.MinValue.Equals(sMercadoNegociacao.DataFimNeg) ? string.Empty : sMercadoNegociacao.DataFimNeg.ToString("dd/MM/yyyy"));
                    viewRelatorioValoresMobiliariosMercadoNegociacao.DataFimRelcTexto = (DateTime.MinValue.Equals(sMercadoNegociacao.DataFimRelc) ? string.Empty : sMercadoNegociacao.DataFimRelc.ToString("dd/MM/yyyy"));

                    lstViewRelatorioValoresMobiliariosMercadoNegociacao.Add(viewRelatorioValoresMobiliariosMercadoNegociacao);
                }
            }

            // The two data lists are registered before the literals are built. The literals get
            // their own data source after the conditional headings are set.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioValoresMobiliarios", lstViewRelatorioValoresMobiliarios));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioValoresMobiliariosMercadoNegociacao", lstViewRelatorioValoresMobiliariosMercadoNegociacao));

            viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais.LiteralAcao = LiteralTraduzida("RELATORIO_ACAO").DescricaoLiteral;
            viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais.LiteralDebentures = LiteralTraduzida("RELATORIO_DEBENTURES").DescricaoLiteral;
            viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais.LiteralEntidadeAdministradora = LiteralTraduzida("RELATORIO_ENTIDADE_ADMINISTRADORA").DescricaoLiteral;
            viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais.LiteralFim = LiteralTraduzida("RELATORIO_FIM").DescricaoLiteral;
            viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais.LiteralInicio = LiteralTraduzida("RELATORIO_INICIO").DescricaoLiteral;
            viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais.LiteralMercadoNegociacao = LiteralTraduzida("RELATORIO_MERCADONEGOCIACAO").DescricaoLiteral;
            viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais.LiteralRelacionamento = LiteralTraduzida("RELATORIO_RELACIONAMENTO").DescricaoLiteral;
            viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais.LiteralNegociacao = LiteralTraduzida("RELATORIO_NEGOCIACAO").DescricaoLiteral;
            viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais.LiteralSeguimentoNegociacao = LiteralTraduzida("RELATORIO_SEGUIMENTO_NEGOCIACAO").DescricaoLiteral;
            viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais.LiteralTitulo = LiteralTraduzida("RELATORIO_TITULO_RELATORIO_VALOR_MOBILIARIO_MERCADO_NEGOCIACAO").DescricaoLiteral;
            // The three extra headings are fixed text, not looked up by key. They are filled only
            // when some security met the 2018 rule, and otherwise left unset on the literals row.
            if (achouDados)
            {
                viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais.LiteralCodigoNegociacao = "Código de negociação";
                viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais.LiteralComposicao = "Composição dos BDRs/Units";
                viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais.LiteralDescricaoClasseAcao = "Classe de ação preferencial";
            }
            lstViewRelatorioValoresMobiliariosMercadoNegociacaoLiterais.Add(viewRelatorioValoresMobiliariosMercadoNegociacaoLiterais);

            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioValoresMobiliariosMercadoNegociacaoLiterais", lstViewRelatorioValoresMobiliariosMercadoNegociacaoLiterais));

            // Returns the number of market rows, not securities. For example, two securities, one
            // with three markets and one with none, give 3 + 1 = 4. No securities gives 0.
            return lstViewRelatorioValoresMobiliariosMercadoNegociacao.Count;
        }

        #endregion

        #region Relatório de jornais onde o emissor divulgar suas informações

        /// <summary>
        /// Registers one row per newspaper of the document plus one headings row. Nothing is
        /// returned.
        /// </summary>
        protected void PrepararRelatorioJornalDivulgacaoInformacoesEmissor(ReportViewer reportViewer)
        {
            List<ViewRelatorioJornal> lstJornais = new List<ViewRelatorioJornal>();
            List<ViewRelatorioJornalLiterais> lstJornaisLiterais = new List<ViewRelatorioJornalLiterais>();

            // Unlike the other managers, this one is not bound to the document. The document
            // number is passed to Listar instead.
            JornalGerenciador gerenciador = new JornalGerenciador();
            ViewRelatorioJornal viewJornal = new ViewRelatorioJornal();

            // Cria entidade literais e preenche com os literais do relatório.
            ViewRelatorioJornalLiterais viewJornalLiterais = new ViewRelatorioJornalLiterais();
            viewJornalLiterais.LiteralJornaisQuaisEmissorDivulgaSuasInformacoes = LiteralTraduzida("RELATORIO_JORNAIS_QUAIS_EMISSOR_DIVULGA_SUAS_INFORMACOES").DescricaoLiteral;
            viewJornalLiterais.LiteralNomeJornal = LiteralTraduzida("RELATORIO_NOME_JORNAL_EMISSOR_DIVULGA_SUAS_INFORMACOES").DescricaoLiteral;
            viewJornalLiterais.LiteralEstadoJornal = LiteralTraduzida("RELATORIO_UF_JORNAL_EMISSOR_DIVULGA_SUAS_INFORMACOES").DescricaoLiteral;

            lstJornaisLiterais.Add(viewJornalLiterais);

            // Zero-based position counter. Each newspaper gets the next value in the order Listar
            // returns them.
            int i = 0;
            // Preenche relatório com os dados do Jornal.
            foreach (Jornal jornal in gerenciador.Listar(_numeroSequencialDocumento))
            {
                viewJornal = new ViewRelatorioJornal();
                // Atribui valores para os campos no relatório.
                foreach (PropertyInfo prop in jornal.GetType().GetProperties())
                {
                    // Each public property of Jornal must exist, writable and type-compatible, on
                    // ViewRelatorioJornal, or the copy throws.
                    viewJornal.GetType().GetProperty(prop.Name).SetValue(viewJornal, prop.GetValue(jornal, null), null);
                }

                // Overwrites any copied value, so three newspapers are numbered 0, 1 and 2.
                viewJornal.NumeroSequencialJornal = i;

                // Reads the abbreviation through jornal.Estado, so every listed newspaper needs a
                // non-null Estado.
                viewJornal.SiglaEstado = jornal.Estado.SiglaEstado;

                i++;

                lstJornais.Add(viewJornal);
            }

            // Both lists are registered even when the document has no newspapers. The data list is
            // then empty, while the headings row is still present.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioJornal", lstJornais));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioJornalLiterais", lstJornaisLiterais));
        }

        #endregion

        #region Relatório de países que os valores mobiliários devem ser admitidos a negociação em mercado organizado

        /// <summary>
        /// Registers one row per foreign country where the document's securities are admitted, plus
        /// one headings row.
        /// </summary>
        protected void PrepararRelatorioPaisesExtrangeirosValoresMobiliarios(ReportViewer reportViewer)
        {
            List<ViewRelatorioPaisesExtrangeirosValorMobiliario> lstOutroPaisEstrangeiroValMob = new List<ViewRelatorioPaisesExtrangeirosValorMobiliario>();
            List<ViewRelatorioPaisesExtrangeirosValorMobiliarioLiterais> lstOutroPaisEstrangeiroValMobLiterais = new List<ViewRelatorioPaisesExtrangeirosValorMobiliarioLiterais>();

            FormularioCadastralGerenciador gerenciador = new FormularioCadastralGerenciador(_numeroSequencialDocumento);
            ViewRelatorioPaisesExtrangeirosValorMobiliario viewOutroPaisEstrangeiroValMob = new ViewRelatorioPaisesExtrangeirosValorMobiliario();
            
            ViewRelatorioPaisesExtrangeirosValorMobiliarioLiterais literais = new ViewRelatorioPaisesExtrangeirosValorMobiliarioLiterais();
            // Three headings for the list title, the country column and the admission date column,
            // each taken from its translation key.
            literais.TituloLista = LiteralTraduzida("RELATORIO_PAISES_EXTRANGEIROS_VALORES_MOBILIARIOS_SAO_ADMITIDOS").DescricaoLiteral;
            literais.Pais = LiteralTraduzida("RELATORIO_NOME_PAIS").DescricaoLiteral;
            literais.DataAdmissao = LiteralTraduzida("RELATORIO_DATA_ADMISSAO").DescricaoLiteral;

            lstOutroPaisEstrangeiroValMobLiterais.Add(literais);

            // Preenche relatório com os dados do OutroPaisEstrangeiroValorMobiliario.
            foreach (OutroPaisEstrangeiroValorMobiliarioNegociado opev in gerenciador.RetornarListaOutrosPaisesEstrangeirosValorMobiliarioNegociado())
            {
                viewOutroPaisEstrangeiroValMob = new ViewRelatorioPaisesExtrangeirosValorMobiliario();
                // Atribui valores para os campos no relatório.
                foreach (PropertyInfo prop in opev.GetType().GetProperties())
                {
                    // Each public property of OutroPaisEstrangeiroValorMobiliarioNegociado must
                    // exist, writable and type-compatible, on the view, or the copy throws.
                    viewOutroPaisEstrangeiroValMob.GetType().GetProperty(prop.Name).SetValue(viewOutroPaisEstrangeiroValMob, prop.GetValue(opev, null), null);
                }
                // The country name is looked up only when a code is present. With a null code,
                // Pais keeps whatever the reflection copy put there.
                if (opev.CodigoPais != null)
                {
                    viewOutroPaisEstrangeiroValMob.Pais = RetornarPais(opev.CodigoPais).NomePais;
                }

                lstOutroPaisEstrangeiroValMob.Add(viewOutroPaisEstrangeiroValMob);
            }

            // Both data sources are added even when no countries are listed. The report then gets
            // an empty data list and the headings row.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioPaisesExtrangeirosValorMobiliario", lstOutroPaisEstrangeiroValMob));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioPaisesExtrangeirosValorMobiliarioLiterais", lstOutroPaisEstrangeiroValMobLiterais));
        }

        #endregion

        #region Relatório de Endereços do Emissor

        /// <summary>
        /// Registers one row per address of the document plus a headings row holding only the
        /// title, and returns the address count.
        /// </summary>
        protected int PrepararRelatorioEnderecoSede(ReportViewer reportViewer)
        {
            List<ViewRelatorioEnderecoSede> lstViewRelatorioEnderecoSede = new List<ViewRelatorioEnderecoSede>();
            List<ViewRelatorioEnderecoSedeLiterais> lstRelatorioEnderecoSedeLiterais = new List<ViewRelatorioEnderecoSedeLiterais>();

            EnderecoSedeGerenciador enderecoGerenciador = new EnderecoSedeGerenciador();
            ViewRelatorioEnderecoSede viewRelatorioEnderecoSede = new ViewRelatorioEnderecoSede();

            // Cria a entidade literal e preenche com os títulos dos campos.
            ViewRelatorioEnderecoSedeLiterais literais = new ViewRelatorioEnderecoSedeLiterais();
            literais.LiteralTituloRelatorio = LiteralTraduzida("RELATORIO_TITULO_RELATORIO_ENDERECOS").DescricaoLiteral;
            lstRelatorioEnderecoSedeLiterais.Add(literais);

            // Cria a entidade do relatório e preenche com os dados.
            int i = 0;
            // The manager takes the document number on ListaEnderecos rather than in its
            // constructor.
            foreach (EnderecoSede enderecos in enderecoGerenciador.ListaEnderecos(_numeroSequencialDocumento))
            {
                viewRelatorioEnderecoSede = new ViewRelatorioEnderecoSede();
                // Atribui valores para os campos no relatório.
                foreach (PropertyInfo prop in enderecos.GetType().GetProperties())
                {
                    // Each public property of EnderecoSede must exist, writable and
                    // type-compatible, on ViewRelatorioEnderecoSede, or the copy throws.
                    viewRelatorioEnderecoSede.GetType().GetProperty(prop.Name).SetValue(viewRelatorioEnderecoSede, prop.GetValue(enderecos, null), null);
                }

                string descricaoTipoEndereco = string.Empty;
                // Maps the subtype option code to a fixed label for correspondence, foreign or
                // head-office addresses. Any other code leaves the label as an empty string.
                switch (viewRelatorioEnderecoSede.SubTipoEndereco.Dominio.CodigoOpcao)
                {
                    case (int)SubTipoEndereco.EnderecoCorrespondencia:
                        descricaoTipoEndereco = "Endereço para correspondência";
                        break;

                    case (int)SubTipoEndereco.EnderecoExterior:
                        descricaoTipoEndereco = "Endereço Exterior";
                        break;

                    case (int)SubTipoEndereco.EnderecoSede:
                        descricaoTipoEndereco = "Endereço Sede";
                        break;
                }

                // Zero-based position, so the first address has Index 0 and the third has Index 2.
                viewRelatorioEnderecoSede.Index = i;
                viewRelatorioEnderecoSede.DescricaoTipoEndereco = descricaoTipoEndereco;
                // The city lookup takes the city code together with the state code read from it,
                // so CodigoCidade and its Estado must both be set.
                viewRelatorioEnderecoSede.NomeCidade = RetornarMunicipio(viewRelatorioEnderecoSede.CodigoCidade, viewRelatorioEnderecoSede.CodigoCidade.Estado.CodigoEstado).NomeMunicipio;
                // NomeEstado receives the state's abbreviation (SiglaEstado) found through the
                // federative unit code.
                viewRelatorioEnderecoSede.NomeEstado = RetornarEstado(viewRelatorioEnderecoSede.SiglaUnidadeFederativa).SiglaEstado;
                viewRelatorioEnderecoSede.NomePais = RetornarPais(viewRelatorioEnderecoSede.CodigoPais).NomePais;

                i++;

                lstViewRelatorioEnderecoSede.Add(viewRelatorioEnderecoSede);
            }

            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioEnderecoSede", lstViewRelatorioEnderecoSede));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioEnderecoSedeLiterais", lstRelatorioEnderecoSedeLiterais));

            // Number of address rows built, which is 0 when the document has no addresses.
            return lstViewRelatorioEnderecoSede.Count;
        }

        #endregion
    }
}
