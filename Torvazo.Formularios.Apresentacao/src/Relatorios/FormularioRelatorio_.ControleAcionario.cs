/*
 * Builds the shareholder-control section of a WinForms report from a document's shareholder
 * records. Each PrepararRelatorio overload loads its RDLC layout, fills a single translated-label
 * row, and reads only the top-level shareholders from its manager. It sorts them by record type
 * and expands each shareholder into one view row per share-class entry, or one row if it has none.
 * The rows are numbered by TransporBaseClassToView, and rendering happens only when at least one
 * row exists. TransporBaseClassToView copies the entity's properties by reflection and then
 * overrides the display fields with lookups and labels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
using Microsoft.Reporting.WinForms;

using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : FormularioBase
    {

        #region Methods

        /// <summary>
        /// Produces the rendered bytes for the older shareholder-control layout, or an empty array
        /// when the document has no top-level shareholders. Both data sources are attached to
        /// reportViewer1, so the method relies on NovoRelatorio being called first for each report.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.Controle.Partes.AcionistasControladores relatorio)
        {
            // INICIALIZANDO A VARIÁVEL.
            byte[] dados = new byte[0];

            // Runs before any data source is added, so the sources below belong to this layout.
            NovoRelatorio("Referencia\\RelatorioControleAcionario.rdlc");

            List<ViewRelatorioControleAcionario> lista = new List<ViewRelatorioControleAcionario>();
            List<ViewRelatorioControleAcionarioLiterais> literais = new List<ViewRelatorioControleAcionarioLiterais>();

            ControleAcionarioGerenciador gerenciador = new ControleAcionarioGerenciador(this._documento);

            ViewRelatorioControleAcionario _view = new ViewRelatorioControleAcionario();
            ViewRelatorioControleAcionarioLiterais _viewLiterais = new ViewRelatorioControleAcionarioLiterais();

            // The report title comes from the tree node's tooltip, not from a translated literal.
            _viewLiterais.TituloRelatorio = ((TreeNode)node).ToolTipText;
            _viewLiterais.EscalaMoeda = EscalaMoeda(this._documento);
            _viewLiterais.EscalaQuantidade = EscalaQuantidade(this._documento);
            _viewLiterais.Acionista = LiteralTraduzida("ACIONISTA").DescricaoLiteral;
            _viewLiterais.Nome = LiteralTraduzida("NOME_ACIONISTA").DescricaoLiteral;
            _viewLiterais.CpfCnpj = LiteralTraduzida("CPF_CNPJ_ACIONISTA").DescricaoLiteral;
            _viewLiterais.Nacionalidade = LiteralTraduzida("NACIONALIDADE").DescricaoLiteral;
            _viewLiterais.Uf = LiteralTraduzida("UF").DescricaoLiteral;
            _viewLiterais.ParticipanteAcordoAcionista = LiteralTraduzida("PARTICIPANTE_DO_ACORDO_ACIONISTA").DescricaoLiteral;
            _viewLiterais.AcionistaEControlador = LiteralTraduzida("ACIONISTA_E_CONTROLADOR").DescricaoLiteral;
            _viewLiterais.ComposicaoCapitalSocial = LiteralTraduzida("COMPOSICAO_CAPITAL_SOCIAL").DescricaoLiteral;
            _viewLiterais.UltimaAlteracao = LiteralTraduzida("ULTIMA_ALTERACAO").DescricaoLiteral;
            _viewLiterais.DetalhamentoDeAcoes = LiteralTraduzida("DETALHAMENTO_ACOES").DescricaoLiteral;
            _viewLiterais.QuantidadeAcoesOrdinarias = LiteralTraduzida("QUANTIDADE_ACOES_ORDINARIAS").DescricaoLiteral;
            _viewLiterais.PercentualAcoesOrdinarias = LiteralTraduzida("PERCENTUAL_ACOES_ORDINARIAS").DescricaoLiteral;
            _viewLiterais.QuantidadeAcoesPreferenciais = LiteralTraduzida("QUANTIDADE_ACOES_PREFERENCIAIS").DescricaoLiteral;
            _viewLiterais.PercentualAcoesPreferenciais= LiteralTraduzida("PERCENTUAL_ACOES_PREFERENCIAIS").DescricaoLiteral;
            _viewLiterais.QuantidadeTotalAcoes = LiteralTraduzida("QUANTIDADE_TOTAL_ACOES").DescricaoLiteral;
            _viewLiterais.PercentualTotalAcoes = LiteralTraduzida("PERCENTUAL_TOTAL_ACOES").DescricaoLiteral;
            _viewLiterais.DetalhamentoPorClasseDeAcoes = LiteralTraduzida("DETALHAMENTO_POR_CLASSES_ACOES").DescricaoLiteral;
            _viewLiterais.ClasseAcoes = LiteralTraduzida("CLASSE_ACAO").DescricaoLiteral;
            _viewLiterais.QuantidadeAcoes = LiteralTraduzida("QUANTIDADE_ACOES").DescricaoLiteral;
            _viewLiterais.PercentualAcoes = LiteralTraduzida("PERCENTUAL_ACOES").DescricaoLiteral;

            // The labels go in as a one-element list because the report binds them as a dataset
            // named "literais".
            literais.Add(_viewLiterais);

            List<DetalheDominio> listaClasseAcao = (List<DetalheDominio>)gerenciador.ListarClasseAcao();
            List<DetalheDominio> listaParticipanteAcordoAcionista = (List<DetalheDominio>)gerenciador.ListarParticipanteAcordoAcionista();
            List<DetalheDominio> listaAcionistaControlador = (List<DetalheDominio>)gerenciador.ListarAcionistaControlador();
            // Keeps only records whose IdentificacaoAcionistaRelacionado is 0, so shareholders
            // linked to another shareholder are excluded from the rows.
            List<ControleAcionarioAcionista> listaSource = (from member in gerenciador.Listar(this._numeroSequencialDocumento) 
                              where member.IdentificacaoAcionistaRelacionado == 0 
                              select member).ToList();

            // Orders rows by the TipoRegistro enum's underlying value. List.Sort is unstable, so
            // shareholders with the same type may come out in any relative order.
            listaSource.Sort(delegate(ControleAcionarioAcionista a, ControleAcionarioAcionista b)
            {
                return a.TipoRegistro.CompareTo(b.TipoRegistro);
            });

            // Each shareholder yields one row, or one row per share-class entry. For example, A
            // with 2 entries and B with none give rows numbered 1, 2 for A and 3 for B.
            foreach (ControleAcionarioAcionista item in listaSource)
            {
                ControleAcionarioPreferencial cap;

                // A shareholder with no class entries still gets one row, with a null class entry,
                // so TransporBaseClassToView fills the TOTAL/zero defaults.
                if (item.ControlesAcionariosPreferenciais.Count == 0)
                {
                    cap = new ControleAcionarioPreferencial();
                    // lista.Count + 1 gives 1-based row numbers that keep running across all
                    // shareholders.
                    lista.Add(TransporBaseClassToView(null, lista.Count + 1, item, null, gerenciador));
                }
                else
                {
                    // Sorts the entity's own list in place by class type, so later readers of
                    // ControlesAcionariosPreferenciais see it in this order.
                    item.ControlesAcionariosPreferenciais.Sort(delegate(ControleAcionarioPreferencial a, ControleAcionarioPreferencial b)
                    {
                        return a.TipoClasseControleAcionario.CompareTo(b.TipoClasseControleAcionario);
                    });

                    foreach (ControleAcionarioPreferencial subItem in item.ControlesAcionariosPreferenciais)
                    {
                        lista.Add(TransporBaseClassToView(null, lista.Count + 1, item, subItem, gerenciador));
                    }
                }
            }//foreach item(ControleAcionarioAcionista) in listaSource

            // The names "lista" and "literais" must match the dataset names declared in the RDLC,
            // or the report cannot bind them.
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lista));
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", literais));

            // An empty result is returned without rendering when no row was built, and callers get
            // a zero-length array rather than null.
            dados = (lista.Count > 0 ? this.RetornarRelatorio() : new byte[0]);

            return dados;
        }

        /// <summary>
        /// Same flow as the other overload, but for the newer layout and manager. It also adds
        /// labels for the representative/mandatary and foreign-resident fields that
        /// TransporBaseClassToView fills for individual or company shareholders.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.Controle.Partes.AcionistasControladoresNovo relatorio)
        {
            // INICIALIZANDO A VARIÁVEL.
            byte[] dados = new byte[0];

            NovoRelatorio("Referencia\\RelatorioControleAcionarioNovo.rdlc");

            List<ViewRelatorioControleAcionarioNovo> lista = new List<ViewRelatorioControleAcionarioNovo>();
            List<ViewRelatorioControleAcionarioNovoLiterais> literais = new List<ViewRelatorioControleAcionarioNovoLiterais>();

            ControleAcionarioNovoGerenciador gerenciador = new ControleAcionarioNovoGerenciador(this._documento);

            ViewRelatorioControleAcionarioNovo _view = new ViewRelatorioControleAcionarioNovo();
            ViewRelatorioControleAcionarioNovoLiterais _viewLiterais = new ViewRelatorioControleAcionarioNovoLiterais();

            // The title again comes from the node tooltip, and both scales come from the current
            // document.
            _viewLiterais.TituloRelatorio = ((TreeNode)node).ToolTipText;
            _viewLiterais.EscalaMoeda = EscalaMoeda(this._documento);
            _viewLiterais.EscalaQuantidade = EscalaQuantidade(this._documento);
            _viewLiterais.Acionista = LiteralTraduzida("ACIONISTA").DescricaoLiteral;
            _viewLiterais.Nome = LiteralTraduzida("NOME_ACIONISTA").DescricaoLiteral;
            _viewLiterais.CpfCnpj = LiteralTraduzida("CPF_CNPJ_ACIONISTA").DescricaoLiteral;
            _viewLiterais.Nacionalidade = LiteralTraduzida("NACIONALIDADE").DescricaoLiteral;
            _viewLiterais.Uf = LiteralTraduzida("UF").DescricaoLiteral;
            _viewLiterais.ParticipanteAcordoAcionista = LiteralTraduzida("PARTICIPANTE_DO_ACORDO_ACIONISTA").DescricaoLiteral;
            _viewLiterais.AcionistaEControlador = LiteralTraduzida("ACIONISTA_E_CONTROLADOR").DescricaoLiteral;
            _viewLiterais.ComposicaoCapitalSocial = LiteralTraduzida("COMPOSICAO_CAPITAL_SOCIAL").DescricaoLiteral;
            _viewLiterais.UltimaAlteracao = LiteralTraduzida("ULTIMA_ALTERACAO").DescricaoLiteral;
            _viewLiterais.DetalhamentoDeAcoes = LiteralTraduzida("DETALHAMENTO_ACOES").DescricaoLiteral;
            _viewLiterais.QuantidadeAcoesOrdinarias = LiteralTraduzida("QUANTIDADE_ACOES_ORDINARIAS").DescricaoLiteral;
            _viewLiterais.PercentualAcoesOrdinarias = LiteralTraduzida("PERCENTUAL_ACOES_ORDINARIAS").DescricaoLiteral;
            _viewLiterais.QuantidadeAcoesPreferenciais = LiteralTraduzida("QUANTIDADE_ACOES_PREFERENCIAIS").DescricaoLiteral;
            _viewLiterais.PercentualAcoesPreferenciais = LiteralTraduzida("PERCENTUAL_ACOES_PREFERENCIAIS").DescricaoLiteral;
            _viewLiterais.QuantidadeTotalAcoes = LiteralTraduzida("QUANTIDADE_TOTAL_ACOES").DescricaoLiteral;
            _viewLiterais.PercentualTotalAcoes = LiteralTraduzida("PERCENTUAL_TOTAL_ACOES").DescricaoLiteral;
            _viewLiterais.DetalhamentoPorClasseDeAcoes = LiteralTraduzida("DETALHAMENTO_POR_CLASSES_ACOES").DescricaoLiteral;
            _viewLiterais.ClasseAcoes = LiteralTraduzida("CLASSE_ACAO").DescricaoLiteral;
            _viewLiterais.QuantidadeAcoes = LiteralTraduzida("QUANTIDADE_ACOES").DescricaoLiteral;
            _viewLiterais.PercentualAcoes = LiteralTraduzida("PERCENTUAL_ACOES").DescricaoLiteral;
            // These four labels feed the representative columns that exist only in the newer
            // layout.
            _viewLiterais.LiteralAcionistaResidenteNoExterior = LiteralTraduzida("D08G15Q01C13S00").DescricaoLiteral;
            _viewLiterais.LiteralNomeRepresentanteMandatario = LiteralTraduzida("D08G15Q01C25S00").DescricaoLiteral;
            _viewLiterais.LiteralTipoRepresentanteMandatario = LiteralTraduzida("TIPO_PESSOA").DescricaoLiteral;
            _viewLiterais.LiteralCpfCnpjRepresentanteMandatario = LiteralTraduzida("D08G15Q01C27S00").DescricaoLiteral;
            

            literais.Add(_viewLiterais);

            List<DetalheDominio> listaClasseAcao = (List<DetalheDominio>)gerenciador.ListarClasseAcao();
            List<DetalheDominio> listaParticipanteAcordoAcionista = (List<DetalheDominio>)gerenciador.ListarParticipanteAcordoAcionista();
            List<DetalheDominio> listaAcionistaControlador = (List<DetalheDominio>)gerenciador.ListarAcionistaControlador();
            // As in the older layout, only shareholders with no related shareholder (value 0)
            // become rows.
            List<ControleAcionarioAcionista> listaSource = (from member in gerenciador.Listar(this._numeroSequencialDocumento)
                                                            where member.IdentificacaoAcionistaRelacionado == 0
                                                            select member).ToList();

            listaSource.Sort(delegate(ControleAcionarioAcionista a, ControleAcionarioAcionista b)
            {
                return a.TipoRegistro.CompareTo(b.TipoRegistro);
            });

            foreach (ControleAcionarioAcionista item in listaSource)
            {
                ControleAcionarioPreferencial cap;

                // A null class entry here makes the row show "TOTAL" with quantity "0" and
                // percentage "0.000".
                if (item.ControlesAcionariosPreferenciais.Count == 0)
                {
                    cap = new ControleAcionarioPreferencial();
                    lista.Add(TransporBaseClassToView(null, lista.Count + 1, item, null, gerenciador));
                }
                else
                {
                    item.ControlesAcionariosPreferenciais.Sort(delegate(ControleAcionarioPreferencial a, ControleAcionarioPreferencial b)
                    {
                        return a.TipoClasseControleAcionario.CompareTo(b.TipoClasseControleAcionario);
                    });

                    foreach (ControleAcionarioPreferencial subItem in item.ControlesAcionariosPreferenciais)
                    {
                        lista.Add(TransporBaseClassToView(null, lista.Count + 1, item, subItem, gerenciador));
                    }
                }
            }//foreach item(ControleAcionarioAcionista) in listaSource

            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lista));
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", literais));

            // Rendering is skipped when lista is empty, which yields a zero-length byte array.
            dados = (lista.Count > 0 ? this.RetornarRelatorio() : new byte[0]);

            return dados;
        }

        /// <summary>
        /// Converts one shareholder, and optionally one of its share-class entries, into a report
        /// row. Passing a non-null shareholder list enables the grouping, child and parent lookups.
        /// Both calls in this document pass null, so those lookups are skipped.
        /// </summary>
        private ViewRelatorioControleAcionarioNovo TransporBaseClassToView(List<ControleAcionarioAcionista> listaControleAcionarioAcionista,
                                                                        int numeroRegistro, ControleAcionarioAcionista baseClass,
                                                                        ControleAcionarioPreferencial controleAcionarioPreferencial,
                                                                        ControleAcionarioNovoGerenciador gerenciador)
        {
            // The domain lists are fetched again on every call, once per row built.
            List<DetalheDominio> listaClasseAcao = (List<DetalheDominio>)gerenciador.ListarClasseAcao();
            List<DetalheDominio> listaParticipanteAcordoAcionista = (List<DetalheDominio>)gerenciador.ListarParticipanteAcordoAcionista();
            List<DetalheDominio> listaAcionistaControlador = (List<DetalheDominio>)gerenciador.ListarAcionistaControlador();
            ViewRelatorioControleAcionarioNovo item;

            item = new ViewRelatorioControleAcionarioNovo();

            // Copies every public property of the entity's runtime type onto the same-named view
            // property. The view must expose each one as writable with a compatible type, or
            // GetProperty returns null or SetValue throws. Everything set after this loop
            // overrides the copied values.
            foreach (PropertyInfo info in baseClass.GetType().GetProperties())
                item.GetType().GetProperty(info.Name).SetValue(item, info.GetValue(baseClass, null), null);

            // Set after the copy so the caller's sequence number replaces any copied value.
            item.NumeroRegistro = numeroRegistro;
            // PossuiAcionistas is set only when a list is given: true if some individual or
            // company record points back to this shareholder's identification.
            if (listaControleAcionarioAcionista != null)
                item.PossuiAcionistas = listaControleAcionarioAcionista.Exists(delegate(ControleAcionarioAcionista member) { return member.IdentificacaoAcionistaRelacionado == baseClass.NumeroIdentificacaoAcionista && member.TipoRegistro == TipoControleAcionario.PessoaFisicaJuridica; }); // Pessoa Física/Jurídica
            // True when the shareholder has at least one class entry, even if this row is its
            // no-class row.
            item.PossuiAcoesPreferenciais = (baseClass.ControlesAcionariosPreferenciais.Count == 0 ? false : true);

            // Looks for the TOTAL record that shares this shareholder's related identification.
            // Without a list, or with no match, a new empty entity is used instead.
            ControleAcionarioAcionista fetAux = null;
            if (listaControleAcionarioAcionista != null)
                fetAux = listaControleAcionarioAcionista.Find(delegate(ControleAcionarioAcionista member) { return member.IdentificacaoAcionistaRelacionado == baseClass.IdentificacaoAcionistaRelacionado && member.TipoRegistro == TipoControleAcionario.Total; }); // Total

            // The fallback keeps the quantity checks below from reading a null reference.
            if (fetAux == null)
                fetAux = new ControleAcionarioAcionista();

            // The row is printed as a group only when the matched TOTAL record has a positive
            // ordinary, preferred or total quantity.
            item.ImprimirComoAgrupamento = (fetAux.QuantidadeAcoesOrdinarias > 0 || fetAux.QuantidadeAcoesPreferenciais > 0 || fetAux.QuantidadeTotalAcoes > 0);

            // The display name depends on the record type. Any type other than these four keeps
            // whatever NomePessoa the reflection copy produced.
            if (baseClass.TipoRegistro == TipoControleAcionario.PessoaFisicaJuridica) // Pessoa Física/Jurídica
            {
                item.NomePessoa = baseClass.Pessoa.NomePessoa;
            }
            else if (baseClass.TipoRegistro == TipoControleAcionario.AcoesTesouraria)  // Ações em tesouraria
            {
                // DataUltimaAlteracaoFormatada is read from the view after the reflection copy, so
                // it reflects the copied entity data.
                item.NomePessoa = "AÇÕES EM TESOURARIA - Data da última alteração: " + item.DataUltimaAlteracaoFormatada;
            }
            else if (baseClass.TipoRegistro == TipoControleAcionario.Outros)  // Outros
            {
                item.NomePessoa = "OUTROS";
            }
            else if (baseClass.TipoRegistro == TipoControleAcionario.Total)  // Total
            {
                item.NomePessoa = "TOTAL";
            }

            // These fields are read from Pessoa and Estado for every record type, including the
            // treasury, other and total rows.
            item.CpfCnpj = baseClass.Pessoa.IdentificacaoPessoa;
            item.TipoPessoa = baseClass.Pessoa.TipoPessoa.ToString();
            item.Uf = baseClass.Estado.SiglaEstado;

            // Matches the participation flag against domain option codes after converting it to
            // Int16. If no option matches, the description is an empty string.
            DetalheDominio participanteEAcordo = listaParticipanteAcordoAcionista.Find(delegate(DetalheDominio member) { return member.Dominio.CodigoOpcao == Convert.ToInt16(baseClass.ParticipanteAcionista); });
            item.ParticipanteEAcordoAcionistaDescricao = (participanteEAcordo == null ? string.Empty : participanteEAcordo.DescricaoOpcaoDominio);

            DetalheDominio acionistaECont = listaAcionistaControlador.Find(delegate(DetalheDominio member) { return member.Dominio.CodigoOpcao == Convert.ToInt16(baseClass.AcionistaControlador); });
            item.AcionistaEControladorDescricao = (acionistaECont == null ? string.Empty : acionistaECont.DescricaoOpcaoDominio);

            // With a class entry, the row shows that entry's class, quantity and percentage.
            // Without one, it shows the TOTAL/zero defaults.
            if (controleAcionarioPreferencial != null)
            {
                DetalheDominio classeAcao = listaClasseAcao.Find(delegate(DetalheDominio member) { return member.Dominio.CodigoOpcao == Convert.ToInt32(controleAcionarioPreferencial.CodigoClasseAcaoPreferencial); });

                // Only preferred-class entries look up a class description. Any other class type
                // is labeled "TOTAL", even if a class code is present.
                if (controleAcionarioPreferencial.TipoClasseControleAcionario == TipoControleAcionarioClasse.Preferencial) // Preferencial
                {
                    item.ClasseAcao = (classeAcao == null ? string.Empty : classeAcao.DescricaoOpcaoDominio);
                }
                else
                {
                    item.ClasseAcao = "TOTAL";
                }

                // Group separators follow the current culture, and a value of zero prints as "0".
                // For example, 1234567 becomes "1,234,567" with a comma separator.
                item.QuantidadeAcao = controleAcionarioPreferencial.QuantidadeAcao.ToString("###,###,###,###,###,##0");
                // Always shows three decimals, so 12.5 prints as "12.500".
                item.PercentualAcao = controleAcionarioPreferencial.PercentualAcao.ToString("0.000");
            }
            else
            {
                // These text defaults match what the report shows for a shareholder without class
                // entries.
                item.ClasseAcao = "TOTAL";
                item.QuantidadeAcao = "0";
                item.PercentualAcao = "0.000";
            }

            // Fills the parent columns only when a list is supplied and the shareholder is linked.
            // The parent is the record whose NumeroIdentificacaoAcionista equals this record's
            // IdentificacaoAcionistaRelacionado.
            if (listaControleAcionarioAcionista != null && baseClass.IdentificacaoAcionistaRelacionado > 0)
            {
                ControleAcionarioAcionista cat = listaControleAcionarioAcionista.Find(delegate(ControleAcionarioAcionista member) { return member.NumeroIdentificacaoAcionista == baseClass.IdentificacaoAcionistaRelacionado; });

                if (cat != null)
                {
                    item.TipoPessoaParente = cat.Pessoa.TipoPessoa.ToString();
                    item.NomePessoaParente = cat.Pessoa.NomePessoa;
                    item.CpfCnpjParente = cat.Pessoa.IdentificacaoPessoa;
                    // DateTime.MinValue is treated as "no date" and shown blank. Any other date is
                    // formatted as dd/MM/yyyy.
                    item.DataComposicaoCapitalSocialParenteFormatada = (cat.DataComposicaoCapitalSocial.Equals(DateTime.MinValue) ? string.Empty : cat.DataComposicaoCapitalSocial.ToString("dd/MM/yyyy"));
                }
            }

            // Representative data applies only to individual or company shareholders. All other
            // record types get these four fields blanked.
            if (baseClass.TipoRegistro == TipoControleAcionario.PessoaFisicaJuridica) // Pessoa Física/Jurídica
            {
                // With no representative, the four fields keep whatever the reflection copy
                // assigned.
                if (baseClass.PessoaRepresentanteOuMandatario != null)
                {
                    string tipoPessoa = baseClass.PessoaRepresentanteOuMandatario.TipoPessoa.ToString();
                    item.NomeRepresentanteMandatario = baseClass.PessoaRepresentanteOuMandatario.NomePessoa;
                    item.CpfCnpjRepresentanteMandatario = baseClass.PessoaRepresentanteOuMandatario.IdentificacaoPessoa;
                    item.AcionistaResidenteNoExterior = baseClass.IndicadorAcionistaResidenteNoExterior.DescricaoOpcaoDominio.ToString();
                    // The representative's person type is shown only when the foreign-resident
                    // indicator's option code is 1, and is blank otherwise.
                    item.TipoRepresentanteMandatario = (baseClass.IndicadorAcionistaResidenteNoExterior.Dominio.CodigoOpcao == 1 ? tipoPessoa : string.Empty);
                }
            }
            else
            {
                // Explicit empty strings replace any copied values, so total, treasury and other
                // rows never show representative data.
                item.NomeRepresentanteMandatario = string.Empty;
                item.CpfCnpjRepresentanteMandatario = string.Empty;
                item.AcionistaResidenteNoExterior = string.Empty;
                item.TipoRepresentanteMandatario = string.Empty;
            }
            return item;
        }

        #endregion

    }//public class FormularioRelatorio_ : FormularioBase
}//namespace Torvazo.Formularios.Apresentacao.Relatorios
