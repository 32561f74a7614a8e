/*
 * Turns nodes of a report tree into PDF-ready byte arrays, with helpers for indexes, addresses,
 * attached files and lookups of country, state and city records. The C# compiler picks each
 * PrepararRelatorio overload by the declared type of its second argument. The overload passes the
 * shared reportViewer1 and the node to a section-specific helper, or loads the viewer's
 * LocalReport itself. It returns RetornarRelatorio's bytes only when rows were produced, and an
 * empty array otherwise. Every report path writes into the same reportViewer1, so NovoRelatorio
 * must set the report definition before data sources are added. EnderecoToString resolves its
 * nested records through RetornarPais, RetornarEstado and RetornarMunicipio before formatting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Formularios;
using Microsoft.Reporting.WinForms;
using System.Reflection;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Securitizadora;
using Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp;
using static Torvazo.Formularios.Apresentacao.Relatorios.RelatorioDemonstracoesFinanceirasPadronizadas.DFsConsolidadas.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes;
using Torvazo.Formularios.Apresentacao.Relatorios.Securitizadora;
using static Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioSecuritizadoras.CaracteristicasValoresMobiliarios;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{

    public partial class FormularioRelatorio_ : FormularioBase
    {
        #region Métodos Privados

        #region ITR / DFP: Arquivo RelatorioDemonstracaoFinanceira

        /// <summary>
        /// The relatorio argument only steers overload selection; it is not read here. The node
        /// must have a grandparent, because its title is built from three tree levels.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, PenultimoExercicioSocial relatorio)
        {
            byte[] buffer = new byte[0];
            // The helper lives only for this call, so using disposes it even when
            // PrepararRelatorio or RetornarRelatorio throws.
            using (ItrDfp.RelatorioDemonstracaoFinanceira rdf = new ItrDfp.RelatorioDemonstracaoFinanceira())
            {
                // The title joins three levels of the tree, e.g. nodes "A" > "B" > "C" give "A / B
                // / C". The MDI parent is cast to FormularioMdi, so this form must be hosted as an
                // MDI child of that type.
                rdf.PrepararRelatorio((FormularioMdi)this.MdiParent, reportViewer1, node, string.Format("{0} / {1} / {2}", node.Parent.Parent.Text, node.Parent.Text, node.Text));
                // Count holds what the helper loaded; with zero rows nothing is rendered and the
                // caller gets a zero-length array rather than null.
                buffer = rdf.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        /// <summary>
        /// Same flow as the overload above; only the type of the second argument differs, which
        /// lets the compiler choose this overload.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, AntePenultimoExercicioSocial relatorio)
        {
            byte[] buffer = new byte[0];
            using (ItrDfp.RelatorioDemonstracaoFinanceira rdf = new ItrDfp.RelatorioDemonstracaoFinanceira())
            {
                rdf.PrepararRelatorio((FormularioMdi)this.MdiParent, reportViewer1, node, string.Format("{0} / {1} / {2}", node.Parent.Parent.Text, node.Parent.Text, node.Text));
                buffer = rdf.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }
                
        #endregion

        #region Texto Anexo: Arquivo RelatorioTextoAnexo

        /// <summary>
        /// Annexed-text sections share this pattern, and here relatorio is handed on to the helper
        /// so it knows which text to load. The title uses the parent's Text and the node's
        /// ToolTipText, e.g. "Parent / tooltip".
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioDemonstracoesFinanceirasPadronizadas.TextosAnexos.Partes.ParecerdosAuditoresIndependentes relatorio)
        {
            byte[] buffer = new byte[0];
            using (ItrDfp.RelatorioTexoAnexo rta = new ItrDfp.RelatorioTexoAnexo())
            {
                // Unlike the financial-statement overloads, no MDI form is passed; the helper
                // works only from the viewer, the node and the section object.
                rta.PrepararRelatorio(reportViewer1, node, relatorio, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                buffer = rta.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioDemonstracoesFinanceirasPadronizadas.TextosAnexos.Partes.ParecerDoConselhoFiscalOuOrgaoEquivalente relatorio)
        {
            byte[] buffer = new byte[0];
            using (ItrDfp.RelatorioTexoAnexo rta = new ItrDfp.RelatorioTexoAnexo())
            {
                rta.PrepararRelatorio(reportViewer1, node, relatorio, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                buffer = rta.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioDemonstracoesFinanceirasPadronizadas.TextosAnexos.Partes.DeclaracaoDosDiretoresSobreAsDemonstracoesFinanceiras relatorio)
        {
            byte[] buffer = new byte[0];
            using (ItrDfp.RelatorioTexoAnexo rta = new ItrDfp.RelatorioTexoAnexo())
            {
                rta.PrepararRelatorio(reportViewer1, node, relatorio, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                buffer = rta.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioDemonstracoesFinanceirasPadronizadas.TextosAnexos.Partes.DeclaracaoDosDiretoresSobreOParecerDosAuditores relatorio)
        {
            byte[] buffer = new byte[0];
            using (ItrDfp.RelatorioTexoAnexo rta = new ItrDfp.RelatorioTexoAnexo())
            {
                rta.PrepararRelatorio(reportViewer1, node, relatorio, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                buffer = rta.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioDemonstracoesFinanceirasPadronizadas.TextosAnexos.Partes.RelatorioComiteAuditoriaEstatutario relatorio)
        {
            byte[] buffer = new byte[0];
            using (ItrDfp.RelatorioTexoAnexo rta = new ItrDfp.RelatorioTexoAnexo())
            {
                rta.PrepararRelatorio(reportViewer1, node, relatorio, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                buffer = rta.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioDemonstracoesFinanceirasPadronizadas.TextosAnexos.Partes.RelatorioComiteAuditoria relatorio)
        {
            byte[] buffer = new byte[0];
            using (ItrDfp.RelatorioTexoAnexo rta = new ItrDfp.RelatorioTexoAnexo())
            {
                rta.PrepararRelatorio(reportViewer1, node, relatorio, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                buffer = rta.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }
        
        #endregion

        #region Formulario Secutirizadoras: Arquivo E03.cs

        /// <summary>
        /// Titles for securitization sections differ per overload, ranging from the tooltip alone
        /// to the node text alone or "parent / node". Changing one title format does not affect the
        /// others.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, DadosOperacao relatorio)
        {
            byte[] buffer = new byte[0];
            using (RelatorioDadosOperacao rdo = new RelatorioDadosOperacao())
            {
                rdo.PrepararRelatorio(reportViewer1, node, string.Format("{0}", node.ToolTipText));
                buffer = rdo.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        private byte[] PrepararRelatorio(TreeNodeRelatorio node, CaracteristicasEmissoesSeries.Emissoes relatorio)
        {
            byte[] buffer = new byte[0];
            using (RelatorioCaracteristicasValoresMobiliarios rcvm = new RelatorioCaracteristicasValoresMobiliarios())
            {
                // Here the title is the parent node's text only, not this node's.
                rcvm.PrepararRelatorio(reportViewer1, node, string.Format("{0}", node.Parent.Text));
                buffer = rcvm.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        private byte[] PrepararRelatorio(TreeNodeRelatorio node, InformacoesFinanceirasDoPatrimonioSeparado.Ativo relatorio)
        {
            byte[] buffer = new byte[0];
            using (RelatorioDemonstracoesFinanceiras rdf = new RelatorioDemonstracoesFinanceiras())
            {
                // This helper takes node.FormularioAbrir rather than the MDI parent that the
                // ITR/DFP overloads pass.
                rdf.PrepararRelatorio(node.FormularioAbrir, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));
                buffer = rdf.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        private byte[] PrepararRelatorio(TreeNodeRelatorio node, InformacoesFinanceirasDoPatrimonioSeparado.Passivo relatorio)
        {
            byte[] buffer = new byte[0];
            using (RelatorioDemonstracoesFinanceiras rdf = new RelatorioDemonstracoesFinanceiras())
            {
                rdf.PrepararRelatorio(node.FormularioAbrir, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));
                buffer = rdf.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        private byte[] PrepararRelatorio(TreeNodeRelatorio node, InformacoesFinanceirasDoPatrimonioSeparado.MovimentacaoFinanceiraDoPeriodo relatorio)
        {
            byte[] buffer = new byte[0];
            using (RelatorioDemonstracoesFinanceiras rdf = new RelatorioDemonstracoesFinanceiras())
            {
                rdf.PrepararRelatorio(node.FormularioAbrir, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));
                buffer = rdf.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ComportamentoCarteiraCreditoVinculado.CreditosVinculados relatorio)
        {
            byte[] buffer = new byte[0];
            using (RelatorioDemonstracoesFinanceiras rdf = new RelatorioDemonstracoesFinanceiras())
            {
                rdf.PrepararRelatorio(node.FormularioAbrir, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));
                buffer = rdf.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ComportamentoCarteiraCreditoVinculado.ModificacaoCarteiraCreditoVinculado relatorio)
        {
            byte[] buffer = new byte[0];
            using (RelatorioModificacaoCreditoVinculado rmc = new RelatorioModificacaoCreditoVinculado())
            {
                rmc.PrepararRelatorio(reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));
                buffer = rmc.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ComportamentoCarteiraCreditoVinculado.InformacoesSobreCreditosEmProcessoLiquidacao relatorio)
        {
            byte[] buffer = new byte[0];
            // Securitizadora.RelatorioTexoAnexo is qualified because ItrDfp has a class with the
            // same name, and the two are different helpers.
            using (Securitizadora.RelatorioTexoAnexo rta = new Securitizadora.RelatorioTexoAnexo())
            {
                rta.PrepararRelatorio(reportViewer1, node, relatorio, string.Format("{0} / {1}", node.Parent.Text, node.Text));
                buffer = rta.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        private byte[] PrepararRelatorio(TreeNodeRelatorio node, EventosQueGeramAmortizacao relatorio)
        {
            byte[] buffer = new byte[0];
            using (RelatorioEventosQueGeraramAmortizacao reventos = new RelatorioEventosQueGeraramAmortizacao())
            {
                reventos.PrepararRelatorio(reportViewer1, node, string.Format("{0}", node.Text));
                buffer = reventos.Count > 0 ? this.RetornarRelatorio() : new byte[0];
            }
            return buffer;
        }

        /// <summary>
        /// Unlike the other overloads, this one builds both data sources itself instead of
        /// delegating to a helper class.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, Declaracao.DeclaracaoResponsavel relatorio)
        {
            byte[] buffer = new byte[0];

            //Definir relatorio a ser impresso
            NovoRelatorio("Securitizadoras\\RelatorioDeclaracaoResponsavel.rdlc");
            //Montar os dados (estamos imprimindo uma lista sempre)
            List<ViewRelatorioResponsavelConteudoFormulario> lista = new List<ViewRelatorioResponsavelConteudoFormulario>();
            // The literals list always has exactly one row, holding the headings the RDLC shows;
            // the data rows go into lista.
            List<ViewRelatorioResponsavelConteudoFormularioLiterais> listaExtra = new List<ViewRelatorioResponsavelConteudoFormularioLiterais>();

            // The manager is scoped to the document number held in _numeroSequencialDocumento, so
            // Listar returns the responsible persons of the current document.
            ResponsavelConteudoFormularioSECGerenciador rcfg = new ResponsavelConteudoFormularioSECGerenciador(_numeroSequencialDocumento);
            ViewRelatorioResponsavelConteudoFormulario rs = new ViewRelatorioResponsavelConteudoFormulario();
            ViewRelatorioResponsavelConteudoFormularioLiterais rsl = new ViewRelatorioResponsavelConteudoFormularioLiterais();

            //Tabela com os títulos no relatório
            rsl.TituloRelatorio             = node.ToolTipText;
            rsl.NomeResponsavel             = LiteralTraduzida("D06G02Q01C01S00").DescricaoLiteral;
            rsl.DescricaoCargo              = LiteralTraduzida("D06G02Q01C02S00").DescricaoLiteral;
            rsl.DeclaracaoTitulo            = LiteralTraduzida("D06G02Q01C05S00").DescricaoLiteral;
            // The declaration body joins three translated paragraphs, separated by a blank line
            // ("\n\n") so each starts a new paragraph in the report.
            rsl.DeclaracaoTexto             = LiteralTraduzida("D06G02Q01C05S01").DescricaoLiteral + "\n\n" + LiteralTraduzida("D06G02Q01C05S02").DescricaoLiteral + "\n\n" + LiteralTraduzida("D06G02Q01C05S03").DescricaoLiteral;
            listaExtra.Add(rsl);

            //Tabela com os dados no relatório
            foreach (Entidades.ResponsavelConteudoFormulario r in rcfg.Listar())
            {
                // A fresh view object for each entity keeps every list entry independent.
                rs = new ViewRelatorioResponsavelConteudoFormulario();
                // Each public property of the entity is copied into the view property with the
                // same name. The view must declare every one of those names, since GetProperty
                // returns null for a missing one and SetValue would then throw.
                foreach (PropertyInfo pi in r.GetType().GetProperties())
                    rs.GetType().GetProperty(pi.Name).SetValue(rs, pi.GetValue(r, null), null);
                // These two fields are set again explicitly after the reflective copy, which
                // leaves their values unchanged when the copy succeeded.
                rs.NomeResponsavel              = r.NomeResponsavel;
                rs.DescricaoCargo               = r.DescricaoCargo;
                lista.Add(rs);
            }

            //Atribuir specs do relatorio
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lista));
            // The names "lista" and "literais" must match the dataset names in the RDLC
            // definition; ReportViewer binds data sources by name.
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", listaExtra));

            // With no responsible persons nothing is rendered, even though the literals source has
            // one row.
            buffer = lista.Count > 0 ? this.RetornarRelatorio() : new byte[0];

            return buffer;
        }

        #endregion

        /// <summary>
        /// Convenience overload that uses the default index definition under the Referencia folder.
        /// </summary>
        private byte[] PrepararIndice(List<ViewRelatorioIndice> lista)
        {
            return PrepararIndice(lista, "Referencia\\RelatorioIndice.rdlc");
        }

        /// <summary>
        /// Callers can pass another RDLC path, which must define datasets named "lista" and
        /// "literais". The literals source carries only the translated "INDICE" title.
        /// </summary>
        private byte[] PrepararIndice(List<ViewRelatorioIndice> lista, string rdlc)
        {
            byte[] buffer = new byte[0];

            //Definir relatorio a ser impresso
            NovoRelatorio(rdlc);
            //Montar os dados (estamos imprimindo uma lista sempre)
            List<ViewRelatorioIndiceLiterais> listaExtra = new List<ViewRelatorioIndiceLiterais>();
            ViewRelatorioIndiceLiterais rsl = new ViewRelatorioIndiceLiterais();

            //Tabela com os títulos no relatório
            rsl.TituloRelatorio = LiteralTraduzida("INDICE").DescricaoLiteral;
            listaExtra.Add(rsl);

            //Atribuir specs do relatorio
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lista));
            // Empty index lists yield a zero-length array instead of rendering a report with no
            // rows.
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", listaExtra));

            buffer = lista.Count > 0 ? this.RetornarRelatorio() : new byte[0];

            return buffer;
        }

        /// <summary>
        /// Resgata propriedades nulas que geram execeção no PDF e coloca elas como vazio.
        /// </summary>
        /// <typeparam name="t">Tipo de objeto da view</typeparam>
        /// <param name="view">Registro na ViewModel</param>
        private void tratarView<t>(ref t view)
        {
            // The properties come from the runtime type, so subclass properties are included even
            // when t is a base type.
            foreach (PropertyInfo v in view.GetType().GetProperties())
            {
                // Only string properties that currently hold null change; empty strings and
                // properties of other types are left as they are.
                if (v.PropertyType == typeof(string) && v.GetValue(view, null) == null)
                {
                    // Read-only or write-only string properties are skipped, so SetValue is only
                    // called where a setter exists.
                    if (v.CanRead && v.CanWrite)
                    {
                        v.SetValue(view, string.Empty, null);
                    }
                }
            }
        }

        /// <summary>
        /// Gera um arquivo no buffer de saída
        /// </summary>
        /// <returns>array de bytes</returns>
        private byte[] ExportReportToPdf()
        {
            // mimeType, encoding, filenameExtension, streams and warnings are required out
            // parameters of Render; none of them is used afterward.
            string mimeType, encoding, filenameExtension;
            Warning[] warnings; string[] streams;
            // Renders whatever report definition and data sources LocalReport holds at this
            // moment, with null device info, so the defaults of the PDF renderer apply.
            byte[] bytes = reportViewer1.LocalReport.Render("PDF", null, out mimeType, out encoding, out filenameExtension,
    out streams, out warnings);

            return bytes;
        }

        /// <summary>
        /// Converte Endereco para String
        /// formato: Logradouro, Complemento, Bairro, Cidade, Uf, País, CEP NNNNN-NNN, Telefone (DDD) NNNN-NNNN, Fax (DDD) NNNN-NNNN, e-mail: XXXX
        /// </summary>
        /// <param name="endereco"></param>
        /// <returns></returns>
        private string EnderecoToString(Entidades.Endereco endereco)
        {
            // These three assignments replace the nested records on the caller's object, so the
            // passed Endereco is resolved in place as a side effect. Country and state are
            // resolved first, because the city lookup needs the resolved state's CodigoEstado.
            endereco.CodigoPais             = this.RetornarPais(endereco.CodigoPais);
            endereco.SiglaUnidadeFederativa = this.RetornarEstado(endereco.SiglaUnidadeFederativa);
            endereco.CodigoCidade           = this.RetornarMunicipio(endereco.CodigoCidade, endereco.SiglaUnidadeFederativa.CodigoEstado);

            StringBuilder sb = new StringBuilder();
            sb.Append(endereco.NomeLogradouro);
            // Every text field is trimmed before the check, so each must be non-null. Empty parts
            // are skipped with their leading ", ", so no doubled separators appear.
            sb.Append((endereco.TextoComplementoEndereco.Trim().Equals(string.Empty)    ? string.Empty : ", " + endereco.TextoComplementoEndereco.Trim()));
            sb.Append((endereco.NomeBairro.Trim().Equals(string.Empty)                  ? string.Empty : ", " + endereco.NomeBairro.Trim()));
            sb.Append((endereco.CodigoCidade.NomeMunicipio.Trim().Equals(string.Empty)  ? string.Empty : ", " + endereco.CodigoCidade.NomeMunicipio.Trim()));
            sb.Append((endereco.SiglaUnidadeFederativa.SiglaEstado.Trim().Equals(string.Empty) ? string.Empty : ", " + endereco.SiglaUnidadeFederativa.SiglaEstado.Trim()));
            sb.Append((endereco.CodigoPais.NomePais.Trim().Equals(string.Empty)         ? string.Empty : ", " + endereco.CodigoPais.NomePais.Trim()));
            // The CEP digits become a decimal and are formatted with a mask, e.g. "12345678" gives
            // "12345-678". Any character that is not a digit makes Convert.ToDecimal throw
            // FormatException.
            sb.Append((endereco.CodigoCep.Trim().Equals(string.Empty)                   ? string.Empty : ", CEP " + Convert.ToDecimal(endereco.CodigoCep).ToString("00000-000")));
            // The phone appears only when NumeroTelefone is non-empty; an empty area code still
            // prints as "()". Fax follows the same rule.
            sb.Append((endereco.NumeroTelefone.Trim().Equals(string.Empty)              ? string.Empty : ", " + string.Format("Telefone ({0}) {1}", endereco.NumeroDddTelefone.Trim(), endereco.NumeroTelefone.Trim())));
            sb.Append((endereco.NumeroFax.Trim().Equals(string.Empty)                   ? string.Empty : ", " + string.Format("Fax ({0}) {1}", endereco.NumeroDddFax.Trim(), endereco.NumeroFax.Trim())));
            sb.Append((endereco.TextoEnderecoEmail.Trim().Equals(string.Empty)          ? string.Empty : ", e-mail: " + endereco.TextoEnderecoEmail.Trim()));

            return sb.ToString();
        }

        /// <summary>
        /// Recupera o conteúdo de um arquivo anexo a partir de seu número de sequencial
        /// </summary>
        /// <param name="node">nó do relatório com os dados do arquivo</param>
        /// <returns>contéudo do arquivo</returns>
        private byte[] RetornarConteudoArquivoAnexo(TreeNodeRelatorio node)
        {
            // CodigosPais holds pipe-separated metadata, read by position: segment 0 is the
            // municipality name, 1 the country code, 2 the state, 3 the form code.
            string[] meta               = node.CodigosPais.Split(new char[] { '|' });

            long  NumeroSequencial  = node.NumeroSequencialDocumento;
            string CodigoPais       = meta.Length > 1 ? meta[1] : string.Empty;
            string SiglaEstado      = meta.Length > 2 ? meta[2] : string.Empty;
            // Missing segments become empty strings, e.g. a two-segment value fills only
            // NomeMunicipio and CodigoPais.
            string NomeMunicipio    = meta.Length > 0 ? meta[0] : string.Empty;
            string codigoFormulario = meta.Length > 3 ? meta[3] : string.Empty;
            string descricaoPath    = "";

            AnexoDocumentoGerenciador adg = new AnexoDocumentoGerenciador(
                NumeroSequencial,
                CodigoPais,
                SiglaEstado,
                NomeMunicipio,
                codigoFormulario,
                descricaoPath
                );

            // When no attachment matches, the method returns null rather than an empty array, so
            // callers must check for null.
            Entidades.AnexoDocumento ad = adg.Selecionar();
            if (ad != null)
                return ad.ImagemObjetoArquivoPdf;

            return null;
        }

        /// <summary>
        /// Recupera o Estado na tabela de Dominio
        /// </summary>
        /// <param name="estado"></param>
        /// <returns></returns>
        private Entidades.Estado RetornarEstado(Entidades.Estado estado)
        {
            EstadoGerenciador enderecoGerenciador = new EstadoGerenciador();

            // An existing SiglaEstado counts as already resolved, and the object is returned as it
            // is without a lookup.
            if (string.IsNullOrEmpty(estado.SiglaEstado))
            {
                // An empty sigla with code zero means there is no state, so an empty Estado is
                // returned instead of null.
                if (estado.CodigoEstado == 0 )
                {
                    //Retorno: Registro Vazio
                    return new Entidades.Estado();
                }
                else
                    //1		Estado	Tipo: D - Descrição estado
                    if (estado.IndicadorUtilizacaoTabelaAuxiliar)
                    {
                        // Both lookups fall back to an empty Estado when nothing is found, so
                        // callers such as EnderecoToString never receive null from this method.
                        return  enderecoGerenciador.SelecionarTabelaAuxiliar(Convert.ToInt32(estado.CodigoEstado), estado.SiglaEstado) ?? new Entidades.Estado();
                    }
                    else
                    {
                        // The code is narrowed with Convert.ToInt16, which throws
                        // OverflowException for codes above 32767.
                        return enderecoGerenciador.RecuperaEstadoDominio(Convert.ToInt16(estado.CodigoEstado)) ?? new Entidades.Estado();
                    }
            }
            else
                return estado;
        }

        /// <summary>
        /// Recupera o município na tabela de Dominio
        /// </summary>
        /// <param name="municipio"></param>
        /// <returns></returns>
        private Entidades.Municipio RetornarMunicipio(Entidades.Municipio municipio, int codigoEstado)
        {
            MunicipioGerenciador municipioGerenciador = new MunicipioGerenciador();

            // Same three-way rule as RetornarEstado: a present name means already resolved, code
            // zero gives an empty record, otherwise a table lookup is made.
            if (string.IsNullOrEmpty(municipio.NomeMunicipio))
            {
                if (municipio.CodigoMunicipio == 0)
                {
                    //Retorno: Registro Vazio
                    return new  Entidades.Municipio();
                }
                else
                    //2		Estado	Tipo: D - Descrição estado
                    if (municipio.IndicadorUtilizacaoTabelaAuxiliar)
                    {
                        // The auxiliary-table lookup ignores codigoEstado; only the domain lookup
                        // below uses it.
                        return municipioGerenciador.SelecionarTabelaAuxiliar(Convert.ToInt16(municipio.CodigoMunicipio), municipio.NomeMunicipio) ?? new Entidades.Municipio();
                    }
                    else
                    {
                        // codigoEstado comes from the already resolved state, and it can be zero
                        // when no state was found.
                        return municipioGerenciador.RecuperarMunicipioDominio(Convert.ToInt16(municipio.CodigoMunicipio), codigoEstado) ?? new Entidades.Municipio();
                    }
            }
            else
                return municipio;
        }

        /// <summary>
        /// Recupera informação de País na Tabela de Country
        /// </summary>
        /// <param name="pais"></param>
        /// <returns></returns>
        private Entidades.Pais RetornarPais(Entidades.Pais pais)
        {
            PaisGerenciador paisGerenciador = new PaisGerenciador();

            // Pais follows the same rule, but both lookups receive the name, which is empty on
            // this path.
            if (string.IsNullOrEmpty(pais.NomePais))
            {
                if (pais.CodigoPais == 0)
                {
                    //Retorno: Registro Vazio
                    return new Entidades.Pais();
                }
                else
                {
                    if (pais.IndicadorUtilizacaoTabelaAuxiliar)
                        //3a	Pais	Tipo: D - Descrição estado
                    {
                        // Both branches narrow CodigoPais with Convert.ToInt16 and fall back to an
                        // empty Pais when nothing is found.
                        return paisGerenciador.SelecionarTabelaAuxiliar(Convert.ToInt16(pais.CodigoPais), pais.NomePais) ?? new Entidades.Pais();
                    }
                    else
                        //3b	GenericoCountry	Tipo: D - Descrição estado
                    {
                        return paisGerenciador.RecuperaPaisDominio(Convert.ToInt16(pais.CodigoPais), pais.NomePais) ?? new Entidades.Pais();
                    }
                }
            }
            else
                return pais;
        }
        /// <summary>
        /// On close, a PDF preview form, if one was opened, has its report cleared, then is closed
        /// and disposed.
        /// </summary>
        private void FormularioRelatorio__FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_frmRptPdf != null)
            {
                // The report is cleared before Close and Dispose, while the preview form is still
                // usable.
                _frmRptPdf.ClearReport();
                
                _frmRptPdf.Close();
                _frmRptPdf.Dispose();
            }
        }

        #endregion

        private void reportViewer1_Load(object sender, EventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            // Standard designer pattern: child components are released only on an explicit
            // Dispose, not when a finalizer runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer is hidden and docked to fill the form, and EnableExternalImages lets report
        /// definitions load images from outside the report. The form wires Load, Shown, FormClosed
        /// and Resize, and the error provider is wrapped in BeginInit/EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.LocalReport.EnableExternalImages = true;
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Remote;
            this.reportViewer1.Size = new System.Drawing.Size(824, 746);
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.Visible = false;
            this.reportViewer1.Load += new System.EventHandler(this.reportViewer1_Load);
            // 
            // FormularioRelatorio_
            // 
            this.ClientSize = new System.Drawing.Size(824, 746);
            this.Controls.Add(this.reportViewer1);
            this.Name = "FormularioRelatorio_";
            this.Caption = "FormularioRelatorio";
            this.Load += new System.EventHandler(this.FormularioRelatorio__Load);
            this.Shown += new System.EventHandler(this.FormularioRelatorio__Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormularioRelatorio__FormClosed);
            this.Resize += new System.EventHandler(this.FormularioRelatorio__Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
