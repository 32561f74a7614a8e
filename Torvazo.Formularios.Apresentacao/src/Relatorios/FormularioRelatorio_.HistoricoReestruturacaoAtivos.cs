/*
 * Builds four sections of a reference-form report, one `PrepararRelatorio` overload per section;
 * the overload is chosen by the type of the second argument, which none of the bodies reads. Each
 * overload follows the same sequence. It calls `NovoRelatorio` with an .rdlc path, fills a one-row
 * list of captions from `node.ToolTipText` and `LiteralTraduzida` keys, and loads entities through
 * a manager object. It then maps each entity to a view row, first by a reflection copy of
 * same-named properties and then by explicit assignments. Both lists are attached to
 * `reportViewer1.LocalReport` as named data sources. The result is the bytes from
 * `RetornarRelatorio`, or an empty array when no data row was produced.
 */
using System;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_
    {
        #region Métodos Prepara Relatórios

        /// <summary>
        /// Issuer-history section: produces at most one data row, built from the single entity
        /// returned by `Selecionar`, and returns an empty array when that entity has no history
        /// data at all.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.HistoricoDoEmissor.Partes.ConstituicaoDoEmissor relatorio)
        {
            var retornoRelatorio = new byte[] { };

            // The report definition is loaded before any data source is added to
            // `reportViewer1.LocalReport`, so the sources below are attached to this report.
            NovoRelatorio(("Referencia\\RelatorioHistoricoEmissor.rdlc"));

            var viewRelatorioHistoricoEmissor = new List<ViewRelatorioHistoricoEmissor>();
            var viewHistoricoEmissorLiteral = new List<ViewRelatorioHistoricoEmissorLiteral>();

            var formularioReferenciaGerenciador = new FormularioReferenciaGerenciador(_numeroSequencialDocumento);

            var viewHistoricoEmissor = new ViewRelatorioHistoricoEmissor();
            var LiteralHistoricoEmissor = new ViewRelatorioHistoricoEmissorLiteral();

            #region Monta Literais Tela Referência - HISTÓRICO
            // This caption is not a column header. It is the fallback text shown in the duration
            // column when the entity has no duration date (see the `PrazoDuracao` assignment
            // below).
            var desLiteraldataConstituicaoEmissor = LiteralTraduzida("D01G07Q01C02S02").DescricaoLiteral;

            // The captions go into their own one-element list, so the report reads them from a
            // separate data source instead of repeating them on every data row.
            LiteralHistoricoEmissor.LiteralTituloRelatorio = node.ToolTipText;
            LiteralHistoricoEmissor.LiteralDataConstituicaoEmissor = LiteralTraduzida("D01G07Q01C01S01").DescricaoLiteral;
            LiteralHistoricoEmissor.LiteralDataRegistroNorrovio = LiteralTraduzida("D01G07Q01C03S01").DescricaoLiteral;
            LiteralHistoricoEmissor.LiteralFormaConstituicaoEmissor = LiteralTraduzida("D01G07Q01C01S02").DescricaoLiteral;
            LiteralHistoricoEmissor.LiteralPaisConstituicao = LiteralTraduzida("D01G07Q01C01S03").DescricaoLiteral;
            LiteralHistoricoEmissor.LiteralPrazoDuracao = LiteralTraduzida("D01G07Q01C02S01").DescricaoLiteral;
            LiteralHistoricoEmissor.LiteralRegistroSendoRequirido = LiteralTraduzida("D01G07Q01C03S02").DescricaoLiteral;

            viewHistoricoEmissorLiteral.Add(LiteralHistoricoEmissor);

            #endregion

            var entidade = formularioReferenciaGerenciador.Selecionar(_documento.NumeroSequencialDocumento);
            // The row is skipped only when all five history fields are empty together: three dates
            // equal to `DateTime.MinValue`, a null or empty form description, and a country that
            // is null or has code 0. If any single one is filled, for example only the country,
            // the row is built and the empty fields show their fallbacks.
            if (!((entidade.DataConstituicaoHistoricoEmissor).Equals(DateTime.MinValue) &&
                 String.IsNullOrEmpty(entidade.DescricaoFormaConstituicaoHistoricoEmissor) &&
                 (entidade.PaisConstituicaoHistoricoEmissor == null ||
                  entidade.PaisConstituicaoHistoricoEmissor.CodigoPais == 0)
                 &&
                 (entidade.DataPrazoDuracaoHistoricoEmissor).Equals(DateTime.MinValue) &&
                 (entidade.DataRegistroNorrovioHistoricoEmissor).Equals(DateTime.MinValue)))
            {

                viewHistoricoEmissor = new ViewRelatorioHistoricoEmissor();
                // Each public property of the entity needs a writable property with the same name
                // and a compatible type on the view. Otherwise `GetProperty` or `SetValue` throws,
                // and the whole report fails.
                foreach (var prop in entidade.GetType().GetProperties())
                    viewHistoricoEmissor.GetType().GetProperty(prop.Name)
                        .SetValue(viewHistoricoEmissor, prop.GetValue(entidade, null), null);

                // `DateTime.MinValue` marks an unset date, which is shown as "-". A set date is
                // formatted as two-digit day, two-digit month and four-digit year, separated by
                // slashes.
                if (entidade.DataConstituicaoHistoricoEmissor != DateTime.MinValue)
                    viewHistoricoEmissor.DataConstituicaoEmissor =
                        entidade.DataConstituicaoHistoricoEmissor.ToString("dd/MM/yyyy");
                else
                    viewHistoricoEmissor.DataConstituicaoEmissor = "-";

                if (entidade.DataRegistroNorrovioHistoricoEmissor != DateTime.MinValue)
                    viewHistoricoEmissor.DataRegistroNorrovio =
                        entidade.DataRegistroNorrovioHistoricoEmissor.ToString("dd/MM/yyyy");
                else
                    viewHistoricoEmissor.DataRegistroNorrovio = "-";

                viewHistoricoEmissor.FormaConstituicaoEmissor = entidade.DescricaoFormaConstituicaoHistoricoEmissor;

                // The country name is resolved from the full list returned by
                // `PaisGerenciador.ListaPais` by matching `CodigoPais`, not taken from the
                // entity's own `Pais` object.
                var gerenciadorPais = new PaisGerenciador();
                var listaPais = gerenciadorPais.ListaPais();
                Pais pais = new Pais();
                if (listaPais != null)
                {
                    // The predicate returns false for every item when the entity has no country,
                    // so `Find` yields null and the column shows "-". If the list itself is null,
                    // `pais` stays the freshly constructed `Pais` and its `NomePais` is used as
                    // is.
                    pais = listaPais.Find(delegate(Pais pais_)
                        {
                            return entidade.PaisConstituicaoHistoricoEmissor != null &&
                                   pais_.CodigoPais == entidade.PaisConstituicaoHistoricoEmissor.CodigoPais;
                        }
                        );
                }
                if (pais != null)
                {
                    viewHistoricoEmissor.PaisConstituicao = pais.NomePais;
                }
                else
                {
                    viewHistoricoEmissor.PaisConstituicao = "-";
                }

                // A missing duration date falls back to the trimmed caption text read at the top
                // of the method, rather than to "-".
                if (entidade.DataPrazoDuracaoHistoricoEmissor != DateTime.MinValue)
                        viewHistoricoEmissor.PrazoDuracao =
                            entidade.DataPrazoDuracaoHistoricoEmissor.ToString("dd/MM/yyyy");
                else
                        viewHistoricoEmissor.PrazoDuracao = desLiteraldataConstituicaoEmissor.Trim();

                // The yes/no values are fixed Portuguese strings, not translated through
                // `LiteralTraduzida`.
                if (entidade.IndicadorRequisicaoRegistroNorrovioHistoricoEmissor)
                    viewHistoricoEmissor.RegistroSendoRequirido = "Sim";
                else
                    viewHistoricoEmissor.RegistroSendoRequirido = "Não";

                viewRelatorioHistoricoEmissor.Add(viewHistoricoEmissor);
            }

            // The names "lista" and "literais" must match the dataset names declared in
            // RelatorioHistoricoEmissor.rdlc, because the report binds its data by those names.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", viewRelatorioHistoricoEmissor));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais",
                                                          viewHistoricoEmissorLiteral));

            // `RetornarRelatorio` is only called when the history row exists. The caption source
            // is always attached, but without a row the caller receives zero bytes.
            retornoRelatorio = viewRelatorioHistoricoEmissor.Count > 0
                                   ? RetornarRelatorio()
                                   : new byte[] { };
            return retornoRelatorio;

        }

        /// <summary>
        /// Restructuring-operations section: one view row per entity from `RetornarLista`, numbered
        /// in order and given the description of its corporate-event code.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.GrupoEconomico.Partes.OperacoesDeReestruturacao relatorio)
        {
            var retornoRelatorio = new byte[] { };

            NovoRelatorio(("Referencia\\RelatorioOperacaoReestruturacao.rdlc"));

            var viewRelatorioOperacaoReestruturacao = new List<ViewRelatorioOperacaoReestruturacao>();
            var viewOperacaoReestruturacaoLiterals = new List<ViewRelatorioOperacaoReestruturacaoLiterais>();

            var operacaoReestruturacaoGerenciador = new OperacaoReestruturacaoGerenciador(_documento);
            var viewOperacaoReestruturacao = new ViewRelatorioOperacaoReestruturacao();
            var literalOperacaoReestruturacao = new ViewRelatorioOperacaoReestruturacaoLiterais();

            #region Literais Group Box

            literalOperacaoReestruturacao.LiteralTituloRelatorio = node.ToolTipText;
            literalOperacaoReestruturacao.LiteralDataOperacaoReestruturacao = LiteralTraduzida("D02G09Q02C01S00").DescricaoLiteral;
            literalOperacaoReestruturacao.LiteralEventoSocietario = LiteralTraduzida("D02G09Q02C02S00").DescricaoLiteral;
            literalOperacaoReestruturacao.LiteralOutroEventoSocietario = LiteralTraduzida("D02G09Q02C03S00").DescricaoLiteral;
            literalOperacaoReestruturacao.LiteralDescricaoOperacaoReestruturacao = LiteralTraduzida("D02G09Q02C04S00").DescricaoLiteral;

            viewOperacaoReestruturacaoLiterals.Add(literalOperacaoReestruturacao);

            #endregion

            #region Tratativa Domínio Evento Societário

            // The cast to `List<DetalheDominio>` gives access to `List.Find`. It throws
            // `InvalidCastException` if the manager returns any other collection type.
            var listaEventosSocietarios =
                (List<DetalheDominio>)operacaoReestruturacaoGerenciador.ListarEventosSocietariosDominio();

            // This is a one-based running number for the rows. With three operations the rows get
            // 1, 2 and 3, in the order `RetornarLista` yields them.
            int quantidade = 1;

            foreach (var entidade in operacaoReestruturacaoGerenciador.RetornarLista())
            {
                // A new view object is created on each pass so that every list entry is a distinct
                // instance. Reusing one object would leave the list holding the same row several
                // times.
                viewOperacaoReestruturacao = new ViewRelatorioOperacaoReestruturacao();

                foreach (var prop in entidade.GetType().GetProperties())
                    viewOperacaoReestruturacao.GetType().GetProperty(prop.Name)
                        .SetValue(viewOperacaoReestruturacao, prop.GetValue(entidade, null), null);

                // This is set after the reflection copy, so a same-named entity property cannot
                // overwrite the running number.
                viewOperacaoReestruturacao.NumeroRegistro = quantidade;

                // Carrega DescricaoEventoSocietario
                var objDomi = listaEventosSocietarios.Find(delegate(DetalheDominio member)
                        {
                            // The lookup matches the domain option code against the entity's event
                            // code; the first match wins.
                            return member.Dominio.CodigoOpcao == entidade.CodigoEventoSocietario;
                        }
                    );

                // An event code with no matching domain entry shows as an empty string, not as
                // "-".
                viewOperacaoReestruturacao.DescricaoEventoSocietario = objDomi != null
                                                                           ? objDomi.DescricaoOpcaoDominio
                                                                           : string.Empty;
                viewOperacaoReestruturacao.DescricaoOutroEvento = entidade.DescricaoOutroEvento;
                viewOperacaoReestruturacao.DescricaoOperacaoReestruturacao =
                    entidade.DescricaoOperacaoReestruturacao;

                // The counter is advanced only inside the loop. An empty list therefore leaves it
                // at 1, and no rows are produced.
                quantidade++;

                viewRelatorioOperacaoReestruturacao.Add(viewOperacaoReestruturacao);
            }

            #endregion

            // The data source names must equal the dataset names in
            // RelatorioOperacaoReestruturacao.rdlc.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ViewRelatorioOperacaoReestruturacao", viewRelatorioOperacaoReestruturacao));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ViewRelatorioOperacaoReestruturacaoLiterais", viewOperacaoReestruturacaoLiterals));

            // With no operations, the captions are attached but an empty array is returned instead
            // of a rendered report.
            retornoRelatorio = viewRelatorioOperacaoReestruturacao.Count > 0
                                   ? RetornarRelatorio()
                                   : new byte[] { };

            return retornoRelatorio;
        }

        /// <summary>
        /// Non-current-assets section: one row per entity from
        /// `Listar(_numeroSequencialDocumento)`. Location fields are flattened to plain strings,
        /// and the property-type code is resolved to its domain description.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.AtivosRelevantes.Partes.AtivosNaoCirculantes relatorio)
        {
            var retornoRelatorio = new byte[] { };

            NovoRelatorio(("Referencia\\RelatorioBensAtivosNaoCirculante.rdlc"));

            var viewRelatorioBensAtivosNaoCirculante = new List<ViewBensAtivosNaoCirculante>();
            var viewListaViewBensAtivosNaoCirculante = new List<ViewBensAtivosNaoCirculanteLiteral>();

            var bensAtivosNaoCirculanteGerenciador = new BensAtivosNaoCirculanteGerenciador(_documento);

            var viewBensAtivosNaoCirculante = new ViewBensAtivosNaoCirculante();
            var literalBensAtivosNaoCirculante = new ViewBensAtivosNaoCirculanteLiteral();

            #region Monta Literais Tela Referência Relatórios
            literalBensAtivosNaoCirculante.LiteralTituloRelatorio = node.ToolTipText;
            literalBensAtivosNaoCirculante.LiteralDescricaoBemAtivo = LiteralTraduzida("D02G10Q01C01S00").DescricaoLiteral;
            literalBensAtivosNaoCirculante.LiteralPaisBemAtivo = LiteralTraduzida("D02G10Q01C02S00").DescricaoLiteral;
            literalBensAtivosNaoCirculante.LiteralEstadoBemAtivo = LiteralTraduzida("D02G10Q01C03S00").DescricaoLiteral;
            literalBensAtivosNaoCirculante.LiteralMunicipioBemAtivo = LiteralTraduzida("D02G10Q01C05S00").DescricaoLiteral;
            literalBensAtivosNaoCirculante.LiteralDescricaoTipoPropriedade = LiteralTraduzida("D02G10Q01C06S00").DescricaoLiteral;
            viewListaViewBensAtivosNaoCirculante.Add(literalBensAtivosNaoCirculante);
            #endregion

            #region Tratativa Domínio Tipo Propriedade

            // The type-option list is fetched once, before the loop, and reused for every entity's
            // lookup.
            var listaTipoPropriedade =
                bensAtivosNaoCirculanteGerenciador.ListarTipoPropriedade();

            foreach (var entidade in bensAtivosNaoCirculanteGerenciador.Listar(_numeroSequencialDocumento))
            {
                viewBensAtivosNaoCirculante = new ViewBensAtivosNaoCirculante();

                foreach (var prop in entidade.GetType().GetProperties())
                    viewBensAtivosNaoCirculante.GetType().GetProperty(prop.Name).SetValue(viewBensAtivosNaoCirculante, prop.GetValue(entidade, null), null);

                // The explicit assignments after the copy take precedence over anything the
                // reflection copy placed in the same view properties.
                viewBensAtivosNaoCirculante.DescricaoBemAtivo = entidade.DescricaoBemAtivo;

                // A null location object is replaced by an empty one on the entity itself, so the
                // name reads below cannot throw. Note that this mutates the entity returned by the
                // manager, not just the view.
                if (entidade.PaisBemAtivo == null)
                {
                    entidade.PaisBemAtivo = new Pais();
                }
                viewBensAtivosNaoCirculante.NomePaisBemAtivo = entidade.PaisBemAtivo.NomePais;

                if (entidade.EstadoBemAtivo == null)
                {
                    entidade.EstadoBemAtivo = new Estado();
                }
                // The state column receives the state abbreviation (`SiglaEstado`), not a full
                // name.
                viewBensAtivosNaoCirculante.NomeEstadoBemAtivo = entidade.EstadoBemAtivo.SiglaEstado;

                if (entidade.MunicipioBemAtivo == null)
                {
                    entidade.MunicipioBemAtivo = new Municipio();
                }
                viewBensAtivosNaoCirculante.NomeMunicipioBemAtivo = entidade.MunicipioBemAtivo.NomeMunicipio;

                // Carrega DescricaoTipoPropriedade
                var objDomi = listaTipoPropriedade.Find(delegate(DetalheDominio member)
                    {
                        // Property-type codes with no matching domain option fall through to an
                        // empty description below.
                        return member.Dominio.CodigoOpcao == entidade.CodigoTipoPropriedade;
                    }
                    );

                viewBensAtivosNaoCirculante.DescricaoTipoPropriedade = objDomi != null
                                                                           ? objDomi.DescricaoOpcaoDominio
                                                                           : string.Empty;

                viewRelatorioBensAtivosNaoCirculante.Add(viewBensAtivosNaoCirculante);
            }

            #endregion

            // The data source names must equal the dataset names in
            // RelatorioBensAtivosNaoCirculante.rdlc.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ListaViewBensAtivosNaoCirculante",
                                                                           viewRelatorioBensAtivosNaoCirculante));

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ListaViewBensAtivosNaoCirculanteLiteral",
                                                                           viewListaViewBensAtivosNaoCirculante));

            // The report is rendered only when at least one asset row was built; otherwise the
            // result is an empty array.
            retornoRelatorio = viewRelatorioBensAtivosNaoCirculante.Count > 0
                                   ? RetornarRelatorio()
                                   : new byte[] { };

            return retornoRelatorio;
        }

        /// <summary>
        /// Patents, trademarks and franchises section: one row per entity from `Listar()`, with the
        /// type code replaced by its domain description.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.AtivosRelevantes.Partes.Patentesmarcaslicencas relatorio)
        {
            var retornoRelatorio = new byte[] { };

            NovoRelatorio("Referencia\\RelatorioPatentesMarcasFranquias.rdlc");

            var listaReportViewer =
                new List<ViewRelatorioPatentesMarcasFranquias>();

            var listaViewLiteral = new List<ViewRelatorioPatentesMarcasFranquiasLiteral>();

            var gerenciadorPatentesMarcasFranquias =
                new PatentesMarcasFranquiasGerenciador(_documento);

            var viewRelatorioPatentesMarcasFranquias =
                new ViewRelatorioPatentesMarcasFranquias();


            var viewRelatorioPatentesMarcasFranquiasLiteral =
                 new ViewRelatorioPatentesMarcasFranquiasLiteral();

            #region Monta Literais Tela Referência Relatórios
            viewRelatorioPatentesMarcasFranquiasLiteral.LiteralTituloRelatorio = node.ToolTipText;
            // The caption keys are not assigned in numeric order: duration takes C04 and event
            // losses take C05. Each property gets the key written on its line, regardless of the
            // order of the lines.
            viewRelatorioPatentesMarcasFranquiasLiteral.LiteralDescricaoTipo = LiteralTraduzida("D01G10Q02C01S00").DescricaoLiteral;
            viewRelatorioPatentesMarcasFranquiasLiteral.LiteralAtivo = LiteralTraduzida("D01G10Q02C02S00").DescricaoLiteral;
            viewRelatorioPatentesMarcasFranquiasLiteral.LiteralTerritorioAfetado = LiteralTraduzida("D01G10Q02C03S00").DescricaoLiteral;
            viewRelatorioPatentesMarcasFranquiasLiteral.LiteralEventosPodemCausarPerdas = LiteralTraduzida("D01G10Q02C05S00").DescricaoLiteral;
            viewRelatorioPatentesMarcasFranquiasLiteral.LiteralDuracao = LiteralTraduzida("D01G10Q02C04S00").DescricaoLiteral;
            viewRelatorioPatentesMarcasFranquiasLiteral.LiteralConsequenciasPerdas = LiteralTraduzida("D01G10Q02C06S00").DescricaoLiteral;

            listaViewLiteral.Add(viewRelatorioPatentesMarcasFranquiasLiteral);

            #endregion


            #region Tratativa Domínio Tipo

            // As in the restructuring section, the cast is needed for `Find` and fails if the
            // manager returns another collection type.
            var ListaDetalheDominio =
                (List<DetalheDominio>)gerenciadorPatentesMarcasFranquias.ListarCodigoTipoPatentesMarcasFranquiasDominio();

            foreach (var entidade in gerenciadorPatentesMarcasFranquias.Listar())
            {

                // A fresh view instance is created per entity, so each list entry is its own
                // object.
                viewRelatorioPatentesMarcasFranquias = new ViewRelatorioPatentesMarcasFranquias();

                foreach (var prop in entidade.GetType().GetProperties())
                    viewRelatorioPatentesMarcasFranquias.GetType().GetProperty(prop.Name).SetValue(
                        viewRelatorioPatentesMarcasFranquias, prop.GetValue(entidade, null), null);

                // Carrega DescricaoTipo
                var objDomi = ListaDetalheDominio.Find(delegate(DetalheDominio member)
                {
                    // The lookup compares the domain option code with `CodigoTipo`; an unmatched
                    // code leaves `DescricaoTipo` empty.
                    return member.Dominio.CodigoOpcao == entidade.CodigoTipo;
                }
                    );

                viewRelatorioPatentesMarcasFranquias.DescricaoTipo = objDomi != null
                                                                         ? objDomi.DescricaoOpcaoDominio
                                                                         : string.Empty;

                // These fields are copied again explicitly after the reflection pass. Duration
                // gets no explicit assignment, so it relies on the reflection copy alone.
                viewRelatorioPatentesMarcasFranquias.Ativo = entidade.Ativo;
                
                viewRelatorioPatentesMarcasFranquias.TerritorioAfetado = entidade.TerritorioAfetado;

                viewRelatorioPatentesMarcasFranquias.EventosPodemCausarPerdas =
                    entidade.EventosPodemCausarPerdas;

                viewRelatorioPatentesMarcasFranquias.ConsequenciasPerdas =
                    entidade.ConsequenciasPerdas;

                listaReportViewer.Add(viewRelatorioPatentesMarcasFranquias);
            }

            #endregion

            // The names must equal the dataset names in RelatorioPatentesMarcasFranquias.rdlc.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioPatentesMarcasFranquias",
                                                                           listaReportViewer));

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioPatentesMarcasFranquiasLiteral",
                                                                           listaViewLiteral));
            // No rows means an empty array, and `RetornarRelatorio` is not invoked.
            retornoRelatorio = listaReportViewer.Count > 0
                                   ? RetornarRelatorio()
                                   : new byte[] { };

            return retornoRelatorio;
        }

        #endregion
    }
}
