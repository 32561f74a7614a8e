/*
 * Builds the byte output of two shareholder capital-distribution reports for the current document,
 * one per PrepararRelatorio overload, each tied to its own .rdlc template. Each overload fills one
 * record of translated labels, loads the document's shareholder records through a manager, and
 * assigns each record a tree level with DefenirNivel and DefinirNivel. It then turns every record
 * that has a parent into one or more report rows through TransporBaseClassToView. Rows and labels
 * go to reportViewer1 as the "lista" and "literais" data sources before rendering. The level pass
 * changes the loaded records, so it has to run before rows are built from them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using MetroFramework.Forms;

using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Formularios;
using static Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioReferencia.Controle.Partes;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : FormularioBase
    {
        #region DistribuicaoDoCapitalControladores_ControleAcionario

        /// <summary>
        /// Produces the rendered bytes for the original capital-distribution layout, or an empty
        /// array when no row was built. It works in a fixed order: pick the template, fill the
        /// label record, load and level the records, build the rows, register both data sources,
        /// then render.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.Controle.Partes.AcionistasControladores_DistribuicaoDoCapitalDosControladoresEDosAcionistas relatorio)
        {
            Byte[] bytesPefil = new Byte[] { };
            NovoRelatorio(@"Referencia\RelatorioControleAcionario_DistribuicaoDoCapitalDosControladoresEDosAcionistas.rdlc");
            List<ViewRelatorioControleAcionario> listaViews = new List<ViewRelatorioControleAcionario>();
            // Colocando os literais para impressão (inicio)
            List<ViewRelatorioControleAcionarioLiterais> listaViewsLiterais = new List<ViewRelatorioControleAcionarioLiterais>();
            ControleAcionarioGerenciador gerenciador = new ControleAcionarioGerenciador(_documento);
            ViewRelatorioControleAcionario view = new ViewRelatorioControleAcionario();
            ViewRelatorioControleAcionarioLiterais viewLiterais = new ViewRelatorioControleAcionarioLiterais();
            // The title comes from the tree node's tooltip, the two scale texts come from the
            // current document, and every other label is looked up by key through
            // LiteralTraduzida, so the printed headings follow the translated text rather than
            // fixed strings.
            viewLiterais.TituloRelatorio = node.ToolTipText;
            viewLiterais.EscalaMoeda = EscalaMoeda(_documento);
            viewLiterais.EscalaQuantidade = EscalaQuantidade(_documento);
            viewLiterais.Acionista = LiteralTraduzida("ACIONISTA").DescricaoLiteral;
            viewLiterais.Nome = LiteralTraduzida("NOME_ACIONISTA").DescricaoLiteral;
            viewLiterais.CpfCnpj = LiteralTraduzida("CPF_CNPJ_ACIONISTA").DescricaoLiteral;
            viewLiterais.Nacionalidade = LiteralTraduzida("NACIONALIDADE").DescricaoLiteral;
            viewLiterais.Uf = LiteralTraduzida("UF").DescricaoLiteral;
            viewLiterais.ParticipanteAcordoAcionista = LiteralTraduzida("PARTICIPANTE_DO_ACORDO_ACIONISTA").DescricaoLiteral;
            viewLiterais.AcionistaEControlador = LiteralTraduzida("ACIONISTA_E_CONTROLADOR").DescricaoLiteral;
            viewLiterais.ComposicaoCapitalSocial = LiteralTraduzida("COMPOSICAO_CAPITAL_SOCIAL").DescricaoLiteral;
            viewLiterais.UltimaAlteracao = LiteralTraduzida("ULTIMA_ALTERACAO").DescricaoLiteral;
            viewLiterais.DetalhamentoDeAcoes = LiteralTraduzida("DETALHAMENTO_ACOES").DescricaoLiteral;
            viewLiterais.QuantidadeAcoesOrdinarias = LiteralTraduzida("QUANTIDADE_ACOES_ORDINARIAS").DescricaoLiteral;
            viewLiterais.PercentualAcoesOrdinarias = LiteralTraduzida("PERCENTUAL_ACOES_ORDINARIAS").DescricaoLiteral;
            viewLiterais.QuantidadeAcoesPreferenciais = LiteralTraduzida("QUANTIDADE_ACOES_PREFERENCIAIS").DescricaoLiteral;
            viewLiterais.PercentualAcoesPreferenciais = LiteralTraduzida("PERCENTUAL_ACOES_PREFERENCIAIS").DescricaoLiteral;
            viewLiterais.QuantidadeTotalAcoes = LiteralTraduzida("QUANTIDADE_TOTAL_ACOES").DescricaoLiteral;
            viewLiterais.PercentualTotalAcoes = LiteralTraduzida("PERCENTUAL_TOTAL_ACOES").DescricaoLiteral;
            viewLiterais.DetalhamentoPorClasseDeAcoes = LiteralTraduzida("DETALHAMENTO_POR_CLASSES_ACOES").DescricaoLiteral;
            viewLiterais.ClasseAcoes = LiteralTraduzida("CLASSE_ACAO").DescricaoLiteral;
            viewLiterais.QuantidadeAcoes = LiteralTraduzida("QUANTIDADE_ACOES").DescricaoLiteral;
            viewLiterais.PercentualAcoes = LiteralTraduzida("PERCENTUAL_ACOES").DescricaoLiteral;
            // Only one label record is ever built, but it is placed in a list because a report
            // data source is bound to a collection. The report reads its headings from that single
            // row.
            listaViewsLiterais.Add(viewLiterais);
            // Colocando os literais para impressão (fim)
            List<DetalheDominio> listaCodigoConstanteClasseAcao = (List<DetalheDominio>)gerenciador.ListarClasseAcao();
            List<DetalheDominio> listaCodigoConstanteParticipanteAcordoAcionista = (List<DetalheDominio>)gerenciador.ListarParticipanteAcordoAcionista();
            List<DetalheDominio> listaCodigoConstanteAcionistaControlador = (List<DetalheDominio>)gerenciador.ListarAcionistaControlador();
            // Loads every shareholder record of the current document, including the Tesouraria,
            // Outros and Total entries, because later lookups search this full list for parents,
            // children and totals.
            List<ControleAcionarioAcionista> listaControleAcionarioAcionistaRetorno = gerenciador.Listar(_numeroSequencialDocumento);
            // Sets Nivel on the loaded records in place. The rows built below are created from
            // these same objects, so this call must come before them.
            DefenirNivel(listaControleAcionarioAcionistaRetorno);
            // Ordenando Retorno
            List<ControleAcionarioAcionista> listaControleAcionarioAcionistaRelacionado = listaControleAcionarioAcionistaRetorno.FindAll(member => member.IdentificacaoAcionistaRelacionado > 0);
            // Groups rows by record type. List.Sort is not stable, so records that share a
            // TipoRegistro keep no guaranteed order among themselves.
            listaControleAcionarioAcionistaRelacionado.Sort(delegate(ControleAcionarioAcionista a, ControleAcionarioAcionista b) { return a.TipoRegistro.CompareTo(b.TipoRegistro); });
            ControleAcionarioPreferencial controleAcionarioPreferencial;
            foreach (ControleAcionarioAcionista controleAcionarioAcionista in listaControleAcionarioAcionistaRelacionado)
            {
                // A record with no class breakdown still yields one row, passed with a null class
                // entry so the row shows TOTAL with zero quantity. A record with class entries
                // yields one row per entry instead.
                if (controleAcionarioAcionista.ControlesAcionariosPreferenciais.Count == 0)
                {
                    controleAcionarioPreferencial = new ControleAcionarioPreferencial();
                    // Row numbers are 1-based and run on across all shareholders: a first record
                    // with no classes becomes row 1, and a next record with three class entries
                    // becomes rows 2, 3 and 4.
                    listaViews.Add(TransporBaseClassToView(listaControleAcionarioAcionistaRetorno, listaViews.Count + 1, controleAcionarioAcionista, null, gerenciador));
                }
                else
                {
                    // Sorts the entity's own class list in place by class type, so the record
                    // keeps the new order after the report is built.
                    controleAcionarioAcionista.ControlesAcionariosPreferenciais.Sort(delegate(ControleAcionarioPreferencial a, ControleAcionarioPreferencial b) { return a.TipoClasseControleAcionario.CompareTo(b.TipoClasseControleAcionario); });
                    foreach (ControleAcionarioPreferencial controleAcionarioPreferencialTemp in controleAcionarioAcionista.ControlesAcionariosPreferenciais)
                    {
                        listaViews.Add(TransporBaseClassToView(listaControleAcionarioAcionistaRetorno, listaViews.Count + 1, controleAcionarioAcionista, controleAcionarioPreferencialTemp, gerenciador));
                    }
                }
            }
            // These names have to match the dataset names declared in the .rdlc template, or the
            // report cannot bind its tables.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", listaViews));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", listaViewsLiterais));
            // The report is rendered only when at least one row exists. Otherwise an empty array
            // is returned, which callers can test by its length.
            bytesPefil = listaViews.Count > 0 ? RetornarRelatorio() : new byte[] { };
            return bytesPefil;
        }

        #endregion

        #region DistribuiçãoDoCapitalControladores_ControleAcionário

        /// <summary>
        /// Same flow as the other overload, but it uses the newer manager, view types and template,
        /// and it adds four extra labels for foreign-resident shareholders and their
        /// representative.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, AcionistasControladores_DistribuicaoDoCapitalDosControladoresEDosAcionistasNovo relatorio)
        {
            Byte[] bytesPefil = new Byte[] { };
            NovoRelatorio(@"Referencia\RelatorioControleAcionario_DistribuicaoDoCapitalDosControladoresEDosAcionistasNovo.rdlc");

            List<ViewRelatorioControleAcionarioNovo> listaViews = new List<ViewRelatorioControleAcionarioNovo>();
            // Colocando os literais para impressão (inicio)
            List<ViewRelatorioControleAcionarioNovoLiterais> listaViewsLiterais = new List<ViewRelatorioControleAcionarioNovoLiterais>();
            ControleAcionarioNovoGerenciador gerenciador = new ControleAcionarioNovoGerenciador(_documento);
            ViewRelatorioControleAcionarioNovo view = new ViewRelatorioControleAcionarioNovo();
            ViewRelatorioControleAcionarioNovoLiterais viewLiterais = new ViewRelatorioControleAcionarioNovoLiterais();
            viewLiterais.TituloRelatorio = node.ToolTipText;
            viewLiterais.EscalaMoeda = EscalaMoeda(_documento);
            viewLiterais.EscalaQuantidade = EscalaQuantidade(_documento);
            viewLiterais.Acionista = LiteralTraduzida("ACIONISTA").DescricaoLiteral;
            viewLiterais.Nome = LiteralTraduzida("NOME_ACIONISTA").DescricaoLiteral;
            viewLiterais.CpfCnpj = LiteralTraduzida("CPF_CNPJ_ACIONISTA").DescricaoLiteral;
            viewLiterais.Nacionalidade = LiteralTraduzida("NACIONALIDADE").DescricaoLiteral;
            viewLiterais.Uf = LiteralTraduzida("UF").DescricaoLiteral;
            viewLiterais.ParticipanteAcordoAcionista = LiteralTraduzida("PARTICIPANTE_DO_ACORDO_ACIONISTA").DescricaoLiteral;
            viewLiterais.AcionistaEControlador = LiteralTraduzida("ACIONISTA_E_CONTROLADOR").DescricaoLiteral;
            viewLiterais.ComposicaoCapitalSocial = LiteralTraduzida("COMPOSICAO_CAPITAL_SOCIAL").DescricaoLiteral;
            viewLiterais.UltimaAlteracao = LiteralTraduzida("ULTIMA_ALTERACAO").DescricaoLiteral;
            viewLiterais.DetalhamentoDeAcoes = LiteralTraduzida("DETALHAMENTO_ACOES").DescricaoLiteral;
            viewLiterais.QuantidadeAcoesOrdinarias = LiteralTraduzida("QUANTIDADE_ACOES_ORDINARIAS").DescricaoLiteral;
            viewLiterais.PercentualAcoesOrdinarias = LiteralTraduzida("PERCENTUAL_ACOES_ORDINARIAS").DescricaoLiteral;
            viewLiterais.QuantidadeAcoesPreferenciais = LiteralTraduzida("QUANTIDADE_ACOES_PREFERENCIAIS").DescricaoLiteral;
            viewLiterais.PercentualAcoesPreferenciais = LiteralTraduzida("PERCENTUAL_ACOES_PREFERENCIAIS").DescricaoLiteral;
            viewLiterais.QuantidadeTotalAcoes = LiteralTraduzida("QUANTIDADE_TOTAL_ACOES").DescricaoLiteral;
            viewLiterais.PercentualTotalAcoes = LiteralTraduzida("PERCENTUAL_TOTAL_ACOES").DescricaoLiteral;
            viewLiterais.DetalhamentoPorClasseDeAcoes = LiteralTraduzida("DETALHAMENTO_POR_CLASSES_ACOES").DescricaoLiteral;
            viewLiterais.ClasseAcoes = LiteralTraduzida("CLASSE_ACAO").DescricaoLiteral;
            viewLiterais.QuantidadeAcoes = LiteralTraduzida("QUANTIDADE_ACOES").DescricaoLiteral;
            viewLiterais.PercentualAcoes = LiteralTraduzida("PERCENTUAL_ACOES").DescricaoLiteral;
            // Three of these four labels use coded keys instead of descriptive ones. They are
            // still resolved through the same LiteralTraduzida lookup.
            viewLiterais.LiteralAcionistaResidenteNoExterior = LiteralTraduzida("D08G15Q01C13S00").DescricaoLiteral;
            viewLiterais.LiteralNomeRepresentanteMandatario = LiteralTraduzida("D08G15Q01C25S00").DescricaoLiteral;
            viewLiterais.LiteralTipoRepresentanteMandatario = LiteralTraduzida("TIPO_PESSOA").DescricaoLiteral;
            viewLiterais.LiteralCpfCnpjRepresentanteMandatario = LiteralTraduzida("D08G15Q01C27S00").DescricaoLiteral;
            listaViewsLiterais.Add(viewLiterais);
            // Colocando os literais para impressão (fim)
            List<DetalheDominio> listaCodigoConstanteClasseAcao = (List<DetalheDominio>)gerenciador.ListarClasseAcao();
            List<DetalheDominio> listaCodigoConstanteParticipanteAcordoAcionista = (List<DetalheDominio>)gerenciador.ListarParticipanteAcordoAcionista();
            List<DetalheDominio> listaCodigoConstanteAcionistaControlador = (List<DetalheDominio>)gerenciador.ListarAcionistaControlador();
            List<ControleAcionarioAcionista> listaControleAcionarioAcionistaRetorno = gerenciador.Listar(_numeroSequencialDocumento);
            DefenirNivel(listaControleAcionarioAcionistaRetorno);
            // Ordenando Retorno
            List<ControleAcionarioAcionista> listaControleAcionarioAcionistaRelacionado = listaControleAcionarioAcionistaRetorno.FindAll(member => member.IdentificacaoAcionistaRelacionado > 0);
            listaControleAcionarioAcionistaRelacionado.Sort(delegate(ControleAcionarioAcionista a, ControleAcionarioAcionista b) { return a.TipoRegistro.CompareTo(b.TipoRegistro); });
            ControleAcionarioPreferencial controleAcionarioPreferencial;
            foreach (ControleAcionarioAcionista controleAcionarioAcionista in listaControleAcionarioAcionistaRelacionado)
            {
                if (controleAcionarioAcionista.ControlesAcionariosPreferenciais.Count == 0)
                {
                    controleAcionarioPreferencial = new ControleAcionarioPreferencial();
                    listaViews.Add(TransporBaseClassToView(listaControleAcionarioAcionistaRetorno, listaViews.Count + 1, controleAcionarioAcionista, null, gerenciador));
                }
                else
                {
                    controleAcionarioAcionista.ControlesAcionariosPreferenciais.Sort(delegate(ControleAcionarioPreferencial a, ControleAcionarioPreferencial b) { return a.TipoClasseControleAcionario.CompareTo(b.TipoClasseControleAcionario); });
                    foreach (ControleAcionarioPreferencial controleAcionarioPreferencialTemp in controleAcionarioAcionista.ControlesAcionariosPreferenciais)
                    {
                        listaViews.Add(TransporBaseClassToView(listaControleAcionarioAcionistaRetorno, listaViews.Count + 1, controleAcionarioAcionista, controleAcionarioPreferencialTemp, gerenciador));
                    }
                }
            }
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", listaViews));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", listaViewsLiterais));
            bytesPefil = listaViews.Count > 0 ? RetornarRelatorio() : new byte[] { };
            return bytesPefil;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Marks every top-level shareholder (no parent and type Acionista) as level 0, then hands
        /// their ids to DefinirNivel to walk the tree down from there. Records with no parent but
        /// another type are not roots, so their Nivel is left unchanged here.
        /// </summary>
        private void DefenirNivel(List<ControleAcionarioAcionista> listaControleAcionarioAcionista)
        {
            List<ControleAcionarioAcionista> lista = listaControleAcionarioAcionista.FindAll(member => member.IdentificacaoAcionistaRelacionado == 0 & member.TipoRegistro == TipoControleAcionario.Acionista);
            List<int> listaCodigosNivel = new List<int>();
            foreach (ControleAcionarioAcionista acionistaNivel in lista)
            {
                acionistaNivel.Nivel = 0;
                listaCodigosNivel.Add(acionistaNivel.NumeroIdentificacaoAcionista);
            }
            // The walk starts at 1 because the roots already hold level 0, so their direct
            // children get 1.
            DefinirNivel(1, listaCodigosNivel, listaControleAcionarioAcionista);
        }

        /// <summary>
        /// Breadth-first level assignment. It gives the value of nivel to every record whose parent
        /// id is in listaCodigosNivel, gathers those records' own ids, and recurses one level
        /// deeper. For example, root 10 at level 0, child 20 with parent 10, and grandchild 30 with
        /// parent 20 end up with levels 0, 1 and 2. The next call with [30] finds no children and
        /// stops.
        /// </summary>
        private void DefinirNivel(int nivel, List<int> listaCodigosNivel, List<ControleAcionarioAcionista> listaControleAcionarioAcionista)
        {
            int nivelRelacionado = nivel + 1;
            List<int> listaCodigosNivelRelacionado = new List<int>();
            foreach (int codigoNivelRelacionado in listaCodigosNivel)
            {
                // Children are matched on parent id alone, whatever their type, so Total, Outros
                // and Tesouraria records under a parent get that parent's child level too.
                List<ControleAcionarioAcionista> listaControleAcionarioAcionistaRelacionado = listaControleAcionarioAcionista.FindAll(member => member.IdentificacaoAcionistaRelacionado == codigoNivelRelacionado);
                foreach (ControleAcionarioAcionista member in listaControleAcionarioAcionistaRelacionado)
                {
                    member.Nivel = nivel;
                    listaCodigosNivelRelacionado.Add(member.NumeroIdentificacaoAcionista);
                }
            }
            // Recursion ends at the first level that finds no children. An empty starting list,
            // meaning no roots, sets no levels at all.
            if (listaCodigosNivelRelacionado.Count > 0)
            {
                DefinirNivel(nivelRelacionado, listaCodigosNivelRelacionado, listaControleAcionarioAcionista);
            }
        }

        /// <summary>
        /// Builds one report row from a shareholder record and an optional class entry. It first
        /// copies every matching property from the record, then overwrites or adds the derived
        /// fields: row number, flags, display name, domain descriptions, class figures and parent
        /// data. Passing a null list skips the flags and parent lookups that depend on it.
        /// </summary>
        private ViewRelatorioControleAcionario TransporBaseClassToView(List<ControleAcionarioAcionista> listaControleAcionarioAcionista, int numeroRegistro, ControleAcionarioAcionista baseClass, ControleAcionarioPreferencial controleAcionarioPreferencial, ControleAcionarioGerenciador gerenciador)
        {
            List<DetalheDominio> listaCodigoConstanteClasseAcao = (List<DetalheDominio>)gerenciador.ListarClasseAcao();
            List<DetalheDominio> listaCodigoConstanteParticipanteAcordoAcionista = (List<DetalheDominio>)gerenciador.ListarParticipanteAcordoAcionista();
            List<DetalheDominio> listaCodigoConstanteAcionistaControlador = (List<DetalheDominio>)gerenciador.ListarAcionistaControlador();

            ViewRelatorioControleAcionario retorno = new ViewRelatorioControleAcionario();

            // Copies each public property of the record's runtime type onto the view by name. The
            // view must declare a writable property of the same name and a compatible type for
            // each one; if not, GetProperty returns null or SetValue throws, and the row cannot be
            // built.
            foreach (PropertyInfo pro in baseClass.GetType().GetProperties())
                retorno.GetType().GetProperty(pro.Name).SetValue(retorno, pro.GetValue(baseClass, null), null);

            // Set after the reflection copy so that it, and every assignment below, wins over any
            // value copied under the same name.
            retorno.NumeroRegistro = numeroRegistro;
            if (listaControleAcionarioAcionista != null)
            {
                // True when at least one Acionista-type record names this record as its parent,
                // meaning the row has shareholders beneath it.
                retorno.PossuiAcionistas = listaControleAcionarioAcionista.Exists(member => member.IdentificacaoAcionistaRelacionado == baseClass.NumeroIdentificacaoAcionista & member.TipoRegistro == TipoControleAcionario.Acionista);
            }
            retorno.PossuiAcoesPreferenciais = baseClass.ControlesAcionariosPreferenciais.Count > 0;
            ControleAcionarioAcionista membroTotal = null;
            if (listaControleAcionarioAcionista != null)
            {
                // Looks for the Total record that shares this row's parent. When none exists,
                // an empty record is used, so every quantity reads as zero and the row is not
                // grouped.
                membroTotal = listaControleAcionarioAcionista.Find(member => member.IdentificacaoAcionistaRelacionado == baseClass.IdentificacaoAcionistaRelacionado && member.TipoRegistro == TipoControleAcionario.Total);
            }
            if (membroTotal == null)
                membroTotal = new ControleAcionarioAcionista();
            // The row is grouped when the sibling Total record has any positive quantity. For
            // example, a Total with 0 ordinary, 0 preferred and 500 total shares sets it to true;
            // with no Total record found, all three read zero and it is false.
            retorno.ImprimirComoAgrupamento = membroTotal.QuantidadeAcoesOrdinarias > 0 | membroTotal.QuantidadeAcoesPreferenciais > 0 | membroTotal.QuantidadeTotalAcoes > 0;
            // The display name comes from the person only for real shareholders. The other three
            // record types get fixed captions, and a record of any other type keeps whatever
            // NomePessoa the property copy brought over.
            if (baseClass.TipoRegistro == TipoControleAcionario.Acionista)
            {
                retorno.NomePessoa = baseClass.Pessoa.NomePessoa;
            }
            else if (baseClass.TipoRegistro == TipoControleAcionario.Tesouraria)
            {
                // The date is read from the view after the property copy, so that copy must
                // already have run for the caption to show it.
                retorno.NomePessoa = "AÇÕES EM TESOURARIA - Data da última alteração: " + retorno.DataUltimaAlteracaoFormatada;
            }
            else if (baseClass.TipoRegistro == TipoControleAcionario.Outros)
            {
                retorno.NomePessoa = "OUTROS";
            }
            else if (baseClass.TipoRegistro == TipoControleAcionario.Total)
            {
                retorno.NomePessoa = "TOTAL";
            }
            // Pessoa and Estado are read for every record type, including Outros, Tesouraria and
            // Total, so those records must carry non-null Pessoa and Estado.
            retorno.CpfCnpj = baseClass.Pessoa.IdentificacaoPessoa;
            retorno.TipoPessoa = baseClass.Pessoa.TipoPessoa.ToString();
            retorno.Uf = baseClass.Estado.SiglaEstado;
            // Domain lookups match the record's code, converted to Int16, against CodigoOpcao.
            // When no option matches, the description is an empty string instead of failing.
            DetalheDominio participanteEAcordoAcionista = listaCodigoConstanteParticipanteAcordoAcionista.Find(member => member.Dominio.CodigoOpcao == Convert.ToInt16(baseClass.ParticipanteAcionista));
            retorno.ParticipanteEAcordoAcionistaDescricao = participanteEAcordoAcionista == null ? string.Empty : participanteEAcordoAcionista.DescricaoOpcaoDominio;
            DetalheDominio acionistaEControlador = listaCodigoConstanteAcionistaControlador.Find(member => member.Dominio.CodigoOpcao == Convert.ToInt16(baseClass.AcionistaControlador));
            retorno.AcionistaEControladorDescricao = acionistaEControlador == null ? string.Empty : acionistaEControlador.DescricaoOpcaoDominio;
            if (controleAcionarioPreferencial != null)
            {
                // The class code is converted to Int32 here, unlike the Int16 conversions above.
                // The lookup result is used only for preferred classes.
                DetalheDominio detalheDominioClasseAcao = listaCodigoConstanteClasseAcao.Find(member => member.Dominio.CodigoOpcao == Convert.ToInt32(controleAcionarioPreferencial.CodigoClasseAcaoPreferencial));
                // Only preferred-class entries print their domain description. Any other class
                // type, such as an aggregate entry, prints TOTAL in the class column.
                if (controleAcionarioPreferencial.TipoClasseControleAcionario == TipoControleAcionarioClasse.Preferencial)
                {
                    retorno.ClasseAcao = detalheDominioClasseAcao == null ? string.Empty : detalheDominioClasseAcao.DescricaoOpcaoDominio;
                }
                else
                {
                    retorno.ClasseAcao = "TOTAL";
                }
                // The pattern adds group separators and always prints at least one digit: 1234567
                // becomes 1,234,567 (separators follow the current culture) and 0 becomes "0".
                retorno.QuantidadeAcao = controleAcionarioPreferencial.QuantidadeAcao.ToString("###,###,###,###,###,##0");
                // Always prints three decimal places: 12.5 becomes 12.500, with the decimal mark
                // taken from the current culture.
                retorno.PercentualAcao = controleAcionarioPreferencial.PercentualAcao.ToString("0.000");
            }
            else
            {
                // Without a class entry the row still fills the class columns, with a TOTAL
                // caption and zero figures in the same formats used above.
                retorno.ClasseAcao = "TOTAL";
                retorno.QuantidadeAcao = "0";
                retorno.PercentualAcao = "0.000";
            }
            // Determina os dados referente a controlador em caso de acionista
            if (listaControleAcionarioAcionista != null && baseClass.IdentificacaoAcionistaRelacionado > 0)
            {
                // Looks up the parent by its identification number to print its type, name,
                // document and capital-composition date on the child's row. When no parent is
                // found, those fields keep their copied or default values.
                ControleAcionarioAcionista membro = listaControleAcionarioAcionista.Find(member => member.NumeroIdentificacaoAcionista == baseClass.IdentificacaoAcionistaRelacionado);
                if (membro != null)
                {
                    retorno.TipoPessoaParente = membro.Pessoa.TipoPessoa.ToString();
                    retorno.NomePessoaParente = membro.Pessoa.NomePessoa;
                    retorno.CpfCnpjParente = membro.Pessoa.IdentificacaoPessoa;
                    // DateTime.MinValue marks a date that was never set and prints as blank. Any
                    // other date prints as day/month/four-digit year.
                    retorno.DataComposicaoCapitalSocialParenteFormatada = membro.DataComposicaoCapitalSocial.Equals(DateTime.MinValue) ? string.Empty : membro.DataComposicaoCapitalSocial.ToString("dd/MM/yyyy");
                }
            }
            return retorno;
        }

        #endregion
    }
}
