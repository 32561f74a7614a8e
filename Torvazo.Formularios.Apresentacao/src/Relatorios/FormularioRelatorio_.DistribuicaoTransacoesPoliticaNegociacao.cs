/*
 * These overloads of PrepararRelatorio each build one RDLC report from the current document's data
 * and return it as a byte array. The type of the relatorio argument picks the overload; its value
 * is never read. Each overload follows the same steps. It calls NovoRelatorio with a report
 * definition path. It fills a one-item list of translated column labels and a list of row views
 * copied by reflection from entities returned by a manager class. It adds both lists to
 * reportViewer1.LocalReport as the "lista" and "literais" data sources. It calls RetornarRelatorio
 * only when at least one row was built.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using OVT.CustomControls;
using System.Reflection;
using Microsoft.Reporting.WinForms;
using Torvazo.Formularios.Apresentacao.Relatorios;
using Torvazo.Formularios.Apresentacao.Relatorios.Views;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;


namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : FormularioBase
    {
        #region OVT

        /// <summary>
        /// Builds the share capital distribution report. A null distribution gives no rows and an
        /// empty array. A distribution with no share classes gives one row with only the shared
        /// fields. Otherwise there is one row per share class, and each row repeats the shared
        /// fields. numero is never incremented, so every row has NumeroRegistro 1, since all rows
        /// come from the one distribution record.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.Controle.Partes.DistribuicaoDeCapital relatorio)
        {
            byte[] retorno = new byte[0];

            NovoRelatorio("Referencia\\RelatorioDistribuicaoCapitalSocial.rdlc");

            List<ViewRelatorioDistribuicaoCapitalSocial> lsRelatorio = new List<ViewRelatorioDistribuicaoCapitalSocial>();
            List<ViewRelatorioDistribuicaoCapitalSocialLiterais> lsRelatorioLiteral = new List<ViewRelatorioDistribuicaoCapitalSocialLiterais>();

            DistribuicaoCapitalSocialGerenciador gerenciador = new DistribuicaoCapitalSocialGerenciador(_documento, true);
            ViewRelatorioDistribuicaoCapitalSocial view = new ViewRelatorioDistribuicaoCapitalSocial();
            ViewRelatorioDistribuicaoCapitalSocialLiterais viewLiteral = new ViewRelatorioDistribuicaoCapitalSocialLiterais();

            // The tooltip text of the tree node, not its Text, becomes the report title. The `as`
            // cast yields null for anything that is not a TreeNode, and then reading ToolTipText
            // throws.
            viewLiteral.TituloRelatorio = (node as TreeNode).ToolTipText; 

            // Both scale labels come from the current document and are shown beside monetary and
            // quantity columns.
            viewLiteral.EscalaMoeda = EscalaMoeda(_documento);
            viewLiteral.EscalaQuantidade = EscalaQuantidade(_documento);
            // Each key looks up a translated literal, and only its DescricaoLiteral text is kept
            // as a column header. The result is dereferenced at once, so every key must resolve to
            // a literal.
            viewLiteral.QuantidadeAcionistasPessoasFisicas = LiteralTraduzida("D02G16Q02C01S00").DescricaoLiteral;
            viewLiteral.QuantidadeAcionistasPessoasJuridicas = LiteralTraduzida("D02G16Q02C02S00").DescricaoLiteral;
            viewLiteral.QuantidadeInvestidoresInstitucionais = LiteralTraduzida("D02G16Q02C03S00").DescricaoLiteral;
            viewLiteral.UltimaAssembleia = LiteralTraduzida("D02G16Q02C04S00").DescricaoLiteral;
            viewLiteral.AcoesEmCirculacao = LiteralTraduzida("D02G16Q02C05S00").DescricaoLiteral;
            viewLiteral.QuantidadeAcoesOrdinarias = LiteralTraduzida("D02G16Q02C06S00").DescricaoLiteral;
            viewLiteral.PercentualAcoesOrdinarias = LiteralTraduzida("D02G16Q02C07S00").DescricaoLiteral;
            viewLiteral.QuantidadeAcoesPreferenciais = LiteralTraduzida("D02G16Q02C08S00").DescricaoLiteral;
            viewLiteral.PercentualAcoesPreferenciais = LiteralTraduzida("D02G16Q02C09S00").DescricaoLiteral;
            viewLiteral.QuantidadeTotalAcoes = LiteralTraduzida("D02G16Q02C10S00").DescricaoLiteral;
            viewLiteral.PercentualTotalAcoes = LiteralTraduzida("D02G16Q02C11S00").DescricaoLiteral;
            viewLiteral.PorClasseDeAcoes = LiteralTraduzida("D02G16Q02C12S00").DescricaoLiteral;
            viewLiteral.ClasseAcoes = LiteralTraduzida("D02G16Q02C13S00").DescricaoLiteral;
            viewLiteral.QuantidadeAcoes = LiteralTraduzida("D02G16Q02C14S00").DescricaoLiteral;
            viewLiteral.PercentualAcoes = LiteralTraduzida("D02G16Q02C15S00").DescricaoLiteral;

            // The label list holds exactly one item, so the "literais" data source is a single row
            // that the report reads its captions from.
            lsRelatorioLiteral.Add(viewLiteral);

            int numero = 1;

            // The cast through object compiles whatever ListarClasseAcao declares as its return
            // type. It only succeeds at run time if the returned object really is a
            // List<DetalheDominio>; otherwise it throws InvalidCastException.
            List<DetalheDominio> lsClasseAcao = (List<DetalheDominio>)(object)gerenciador.ListarClasseAcao();
            DistribuicaoCapitalSocial distribuicao = gerenciador.Selecionar(true);

            if (distribuicao != null)
            {
                if (distribuicao.LsClasseAcoes.Count == 0)
                {
                    view = new ViewRelatorioDistribuicaoCapitalSocial();
                    // Copies each public property of the distribution onto the property of the
                    // same name on the view. GetProperty returns null for a name the view lacks,
                    // and SetValue throws on a type mismatch. So the view must have a compatible
                    // property for every property of the entity.
                    foreach (PropertyInfo propPai in distribuicao.GetType().GetProperties())
                        view.GetType().GetProperty(propPai.Name).SetValue(view, propPai.GetValue(distribuicao, null), null);

                    view.NumeroRegistro = numero;
                    lsRelatorio.Add(view);
                }
                else
                {
                    // Each share class becomes its own row. The shared distribution fields are
                    // copied again for every class so each row stands alone in the report table.
                    foreach (ClasseAcoes item in distribuicao.LsClasseAcoes)
                    {
                        view = new ViewRelatorioDistribuicaoCapitalSocial();

                        foreach (PropertyInfo propPai in distribuicao.GetType().GetProperties())
                            view.GetType().GetProperty(propPai.Name).SetValue(view, propPai.GetValue(distribuicao, null), null);

                        view.NumeroRegistro = numero;
                        // Resolves the class code to its domain description by matching
                        // Dominio.CodigoOpcao. A code with no match in the domain list shows as an
                        // empty string rather than failing.
                        DetalheDominio dominio = lsClasseAcao.Find(member => member.Dominio.CodigoOpcao == item.ClasseAcao);
                        view.ClasseAcao = dominio == null ? string.Empty : dominio.DescricaoOpcaoDominio;
                        // The pattern groups digits in threes, using the separator from
                        // Idioma.Cultura. The final 0 placeholder makes zero print as "0" instead
                        // of an empty string. For example, 1234567 becomes "1,234,567" under a
                        // culture whose group separator is a comma.
                        view.QuantidadeAcao = item.QuantidadeAcoes.ToString("###,###,###,###,###,##0", Idioma.Cultura);
                        // Always six decimal places, using the culture's decimal separator. For
                        // example, 12.5 becomes "12.500000" under a culture whose decimal
                        // separator is a point.
                        view.PercentualAcao = item.PercentualAcoes.ToString("0.000000", Idioma.Cultura);
                        lsRelatorio.Add(view);

                    }
                }
            }

            // The names "lista" and "literais" must match the dataset names declared in the .rdlc
            // file for the report to bind its data.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lsRelatorio));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", lsRelatorioLiteral));

            // With no rows, the report is not rendered at all, and an empty array signals that
            // there was no data.
            retorno = (lsRelatorio.Count > 0) ? RetornarRelatorio() : new byte[0];

            return retorno;
        }

        /// <summary>
        /// Builds the related-party transactions report. There is one row per transaction returned
        /// by the manager, which is keyed by the document's sequence number converted to int. Rows
        /// are numbered 1, 2, 3 in the order Listar returns them.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.TransacoesComPartesRelacionadas.Partes.TransacoesComPartesRelacionadas relatorio)
        {
            byte[] retorno = new byte[0];

            NovoRelatorio("Referencia\\RelatorioTransacoesPartesRelacionadas.rdlc");

            List<ViewRelatorioTransacoesPartesRelacionadas> lsRelatorio = new List<ViewRelatorioTransacoesPartesRelacionadas>();
            List<ViewRelatorioTransacoesPartesRelacionadasLiterais> lsRelatorioLiteral = new List<ViewRelatorioTransacoesPartesRelacionadasLiterais>();

            // Convert.ToInt32 throws if _numeroSequencialDocumento cannot be converted or is
            // outside the int range.
            TransacaoComParteRelacionadaGerenciador gerenciador = new TransacaoComParteRelacionadaGerenciador(Convert.ToInt32(_numeroSequencialDocumento));
            ViewRelatorioTransacoesPartesRelacionadas view = new ViewRelatorioTransacoesPartesRelacionadas();
            ViewRelatorioTransacoesPartesRelacionadasLiterais viewLiteral = new ViewRelatorioTransacoesPartesRelacionadasLiterais();

            viewLiteral.TituloRelatorio = (node as TreeNode).ToolTipText; 

            viewLiteral.Moeda = EscalaMoeda(_documento);
            viewLiteral.NomeParteRelacionada = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_PARTE_RELACIONADA").DescricaoLiteral;
            viewLiteral.RelacaoDeTalParteComEmissor = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_RELACAO_COM_O_EMISSOR").DescricaoLiteral;
            viewLiteral.DataTransacao = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_DATA_TRANSACAO").DescricaoLiteral;
            viewLiteral.ObjetoContrato = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_OBJETO_CONTRATO").DescricaoLiteral;
            viewLiteral.MontanteEnvolvidoNoNegocio = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_MONTANTE_ENVOLVIDO").DescricaoLiteral;
            viewLiteral.SaldoExistente = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_SALDO_EXISTENTE").DescricaoLiteral;
            viewLiteral.MontanteCorrespondenteAoInteresse = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_MONTANTE").DescricaoLiteral;
            viewLiteral.GarantiasESegurosRelacionados = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_GARANTIA_E_SEGUROS").DescricaoLiteral;
            viewLiteral.DuracaoTransacao = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_DURACAO").DescricaoLiteral;
            viewLiteral.CondicoesDeRecisaoOuExtincao = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_RESCISAO_OU_EXTINCAO").DescricaoLiteral;
            viewLiteral.TalRelacaoEUmEmprestimoOuOutroTipoDeDivida = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_EMPRESTIMO_OU_OUTRO_TIPO_DE_DIVIDA").DescricaoLiteral;
            viewLiteral.NaturezaDosDebitosEAsRazoesParaOperacao = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_NATUREZA_E_RAZAO_PARA_A_oPERACAO").DescricaoLiteral;
            viewLiteral.TaxaJurosCobrada = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_TAXA_DE_JUROS_COBRADA").DescricaoLiteral;

            lsRelatorioLiteral.Add(viewLiteral);

            int numero = 1;

            // The result of Listar is copied into a new list before iteration, so the loop walks
            // that snapshot.
            foreach (TransacaoComParteRelacionada item in new List<TransacaoComParteRelacionada>(gerenciador.Listar()))
            {
                view = new ViewRelatorioTransacoesPartesRelacionadas();

                // The PropertyInfo comes from the item's type but is applied to view. This only
                // works when view is an instance of the type that declares the property. The
                // CanRead and CanWrite check skips properties that cannot be both read and
                // written.
                foreach (PropertyInfo prop in item.GetType().GetProperties())
                {
                    if (prop.CanRead && prop.CanWrite)
                        prop.SetValue(view, prop.GetValue(item, null), null);
                }

                view.NumeroRegistro = numero;
                lsRelatorio.Add(view);
                // The row number advances only after the row is added, so the first row gets 1.
                numero++;
            }

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lsRelatorio));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", lsRelatorioLiteral));

            retorno = (lsRelatorio.Count > 0) ? RetornarRelatorio() : new byte[0];

            return retorno;            
        }

        /// <summary>
        /// Same steps as the previous overload, but with its own report definition, manager and
        /// view types. It adds two labels for the issuer's contractual position and the description
        /// of the other position. Rows are numbered sequentially from 1.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.TransacoesComPartesRelacionadas.Partes.TransacoesComPartesRelacionadasNovo relatorio)
        {
            byte[] retorno = new byte[0];

            NovoRelatorio("Referencia\\RelatorioTransacoesPartesRelacionadasNovo.rdlc");

            List<ViewRelatorioTransacoesPartesRelacionadasNovo> lsRelatorio = new List<ViewRelatorioTransacoesPartesRelacionadasNovo>();
            List<ViewRelatorioTransacoesPartesRelacionadasNovoLiterais> lsRelatorioLiteral = new List<ViewRelatorioTransacoesPartesRelacionadasNovoLiterais>();

            TransacaoComParteRelacionadaNovoGerenciador gerenciador = new TransacaoComParteRelacionadaNovoGerenciador(Convert.ToInt32(_numeroSequencialDocumento));
            ViewRelatorioTransacoesPartesRelacionadasNovo view = new ViewRelatorioTransacoesPartesRelacionadasNovo();
            ViewRelatorioTransacoesPartesRelacionadasNovoLiterais viewLiteral = new ViewRelatorioTransacoesPartesRelacionadasNovoLiterais();

            viewLiteral.TituloRelatorio = (node as TreeNode).ToolTipText; 

            viewLiteral.Moeda = EscalaMoeda(_documento);
            viewLiteral.NomeParteRelacionada = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_PARTE_RELACIONADA").DescricaoLiteral;
            viewLiteral.RelacaoDeTalParteComEmissor = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_RELACAO_COM_O_EMISSOR").DescricaoLiteral;
            viewLiteral.DataTransacao = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_DATA_TRANSACAO").DescricaoLiteral;
            viewLiteral.ObjetoContrato = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_OBJETO_CONTRATO").DescricaoLiteral;
            viewLiteral.MontanteEnvolvidoNoNegocio = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_MONTANTE_ENVOLVIDO").DescricaoLiteral;
            viewLiteral.SaldoExistente = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_SALDO_EXISTENTE").DescricaoLiteral;
            viewLiteral.MontanteCorrespondenteAoInteresse = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_MONTANTE").DescricaoLiteral;
            viewLiteral.GarantiasESegurosRelacionados = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_GARANTIA_E_SEGUROS").DescricaoLiteral;
            viewLiteral.DuracaoTransacao = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_DURACAO").DescricaoLiteral;
            viewLiteral.CondicoesDeRecisaoOuExtincao = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_RESCISAO_OU_EXTINCAO").DescricaoLiteral;
            viewLiteral.TalRelacaoEUmEmprestimoOuOutroTipoDeDivida = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_EMPRESTIMO_OU_OUTRO_TIPO_DE_DIVIDA").DescricaoLiteral;
            viewLiteral.NaturezaDosDebitosEAsRazoesParaOperacao = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_NATUREZA_E_RAZAO_PARA_A_oPERACAO").DescricaoLiteral;
            viewLiteral.TaxaJurosCobrada = LiteralTraduzida("RELATORIO_TRANSACOES_COM_PARTES_RELACIONADAS_TAXA_DE_JUROS_COBRADA").DescricaoLiteral;
            // These two keys use the coded form, unlike the descriptive keys shared with the
            // previous overload.
            viewLiteral.PosicaoContratualEmissor = LiteralTraduzida("D08G16Q02C14S00").DescricaoLiteral;
            viewLiteral.DescOutraPosicaodoCretor = LiteralTraduzida("D08G16Q02C16S00").DescricaoLiteral;

            lsRelatorioLiteral.Add(viewLiteral);

            int numero = 1;

            // The explicit type in foreach casts each element to TransacaoComParteRelacionada. An
            // element of any other type throws InvalidCastException.
            foreach (TransacaoComParteRelacionada item in new List<TransacaoComParteRelacionada>(gerenciador.Listar()))
            {
                view = new ViewRelatorioTransacoesPartesRelacionadasNovo();

                // As above, the source type's properties are set on view. The view must be an
                // instance of each property's declaring type.
                foreach (PropertyInfo prop in item.GetType().GetProperties())
                {
                    if (prop.CanRead && prop.CanWrite)
                        prop.SetValue(view, prop.GetValue(item, null), null);
                }

                view.NumeroRegistro = numero;
                lsRelatorio.Add(view);
                numero++;
            }

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lsRelatorio));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", lsRelatorioLiteral));

            retorno = (lsRelatorio.Count > 0) ? RetornarRelatorio() : new byte[0];

            return retorno;
        }

        /// <summary>
        /// Builds the securities trading policy report. There is one row per policy item, with the
        /// job titles of its linked persons joined into a single text field. Unlike the other
        /// overloads, it sets no currency or quantity scale label.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.PoliticaDeNegociacao.Partes.PolitNegociacaoCaracterGerais relatorio)
        {
            byte[] retorno = new byte[0];

            NovoRelatorio("Referencia\\RelatorioPoliticaNegociacaoValoresMobiliarios.rdlc");
            List<ViewRelatorioPoliticaNegociacaoValoresMobiliarios> lsRelatorio = new List<ViewRelatorioPoliticaNegociacaoValoresMobiliarios>();
            List<ViewRelatorioPoliticaNegociacaoValoresMobiliariosLiterais> lsRelatorioLiteral = new List<ViewRelatorioPoliticaNegociacaoValoresMobiliariosLiterais>();
            NegociacaoValoresImobiliariosGerenciador gerenciador = new NegociacaoValoresImobiliariosGerenciador(_documento);
            ViewRelatorioPoliticaNegociacaoValoresMobiliarios view = new ViewRelatorioPoliticaNegociacaoValoresMobiliarios();
            ViewRelatorioPoliticaNegociacaoValoresMobiliariosLiterais viewLiteral = new ViewRelatorioPoliticaNegociacaoValoresMobiliariosLiterais();

            viewLiteral.TituloRelatorio = (node as TreeNode).ToolTipText; 

            viewLiteral.DataAprovacao = LiteralTraduzida("D02G18Q01C01S00").DescricaoLiteral;
            viewLiteral.PessoasVinculadas = LiteralTraduzida("D02G18Q01C02S00").DescricaoLiteral;
            viewLiteral.CargoFuncao = LiteralTraduzida("D02G18Q01C03S00").DescricaoLiteral;
            viewLiteral.PoliticaNegociacao = LiteralTraduzida("D02G18Q01C04S00").DescricaoLiteral;
            // This label key uses a different prefix from its neighbours and applies to every
            // document type.
            viewLiteral.OrgaoResponsavelPelaAprovacao = LiteralTraduzida("D08G20Q01C08S00").DescricaoLiteral;
            // The enum value is cast to Int32, and Int32.GetHashCode returns the value itself, so
            // this is a plain integer comparison. It selects which literal captions the main
            // characteristics column for that document type.
            if (_documento.CodigoTipoDocumento == ((Int32)TipoDocumento.FormularioReferenciaVersao8_1).GetHashCode())
            {
                viewLiteral.PrincipaisCaracteristicas = LiteralTraduzida("D08G20Q01C00S00").DescricaoLiteral;
            }
            else
            {
                viewLiteral.PrincipaisCaracteristicas = LiteralTraduzida("D02G18Q01C05S00").DescricaoLiteral;
            }
            viewLiteral.PeriodoVedacaoDescricaoProcedimento = LiteralTraduzida("D02G18Q01C06S00").DescricaoLiteral;

            lsRelatorioLiteral.Add(viewLiteral);

            int numero = 1;

            // Listar is called with two true flags, and rows appear in the order it returns them.
            foreach (NegociacaoValoresImobiliarios item in gerenciador.Listar(true, true))
            {
                view = new ViewRelatorioPoliticaNegociacaoValoresMobiliarios();

                // The reflective copy looks up each entity property by name on the view. A missing
                // name makes GetProperty return null and the line throw.
                foreach (PropertyInfo prop in item.GetType().GetProperties()) view.GetType().GetProperty(prop.Name).SetValue(view, prop.GetValue(item, null), null);

                view.NumeroRegistro = numero;

                // Each job title is written followed by a line break, so the report shows one per
                // line with a trailing break. For example, titles "A" and "B" give "A" newline "B"
                // newline. An item with no linked persons gives an empty string.
                StringBuilder sbCargosFuncoes = new StringBuilder();

                foreach (NegociacaoValoresImobiliariosPessoasVinculadas pessoas in item.LsNegociacaoValoresImobiliariosPessoasVinculadas)
                {
                    sbCargosFuncoes.AppendLine(pessoas.CargoFuncaoPessoaVinculada);
                }

                view.CargosFuncoesVinculadas = sbCargosFuncoes.ToString();
                view.OrgaoResponsavelPelaAprovacao = item.OrgaoResponsavelPelaAprovacao;

                // tratarView runs after every field is set. Because view is passed by ref, the row
                // added next is whatever tratarView leaves in the variable.
                tratarView<ViewRelatorioPoliticaNegociacaoValoresMobiliarios>(ref view);

                lsRelatorio.Add(view);
                numero++;
            }

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lsRelatorio));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", lsRelatorioLiteral));

            // As in the other overloads, an empty item list returns an empty array without
            // rendering.
            retorno = (lsRelatorio.Count > 0) ? RetornarRelatorio() : new byte[0];

            return retorno;
        }

        #endregion
    }
}
