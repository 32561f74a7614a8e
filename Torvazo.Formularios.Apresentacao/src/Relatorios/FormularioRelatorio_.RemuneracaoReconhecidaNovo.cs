/*
 * Builds the administrators' recognised-compensation report for the current document and returns
 * its rendered bytes. The method first loads the report definition. It then reads per-year
 * entities from a compensation manager and end dates from a separate fiscal-year dates manager,
 * and walks each year's body rows. For every year it fills one row view with formatted per-body
 * columns and sums fourteen fields into that year's totals. Those totals go onto one of four
 * caption views, along with translated labels, body titles and an end-date heading. Nine named
 * data sources are then bound, and rendering runs only if at least one year produced a row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Schema;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Apresentacao.Relatorios.Views;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using Torvazo.Formularios.Excecoes;
using Microsoft.Reporting.WinForms;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : FormularioBase
    {
        /// <summary>
        /// Builds the rendered bytes of the recognised-compensation report from the entities of the
        /// current document. Each entity in the manager's list covers one fiscal year, numbered 1
        /// to 4. Each year yields one row view and fills one of four caption views. The method
        /// returns an empty array when no year was found.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.RemuneracaoDosAdministradores.Partes.RemuneracaoReconhecidaAdministradoresNovo relatorio)
        {
            // Stays empty unless at least one year produced a row; see the check before the
            // return.
            byte[] arquivo = new byte[0];

            #region Gerenciadores
            // The report definition has to be loaded before any data source is added, because the
            // data sources below are attached to the local report that this call prepares.
            NovoRelatorio("Referencia\\RelatorioRemuneracaoReconhecidaAdministradoresNovo.rdlc");
            // The four row lists are filled by fiscal-year number, not by body. This one takes the
            // year-1 view and is bound as "listaAtual". The next three take years 2, 3 and 4 and
            // are bound as "listaUltimo", "listaPenultimo" and "listaAntepenultimo".
            List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovo> listaRemuneracaoReconhecidaAdministradoresConAdm = new List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovo>();
            // Despite its name, this list holds only year-2 rows. An entity with year number 2
            // adds exactly one row, so with one entity per year the list has zero or one element,
            // and a repeated year 2 adds a second row under listaUltimo.
            List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovo> listaRemuneracaoReconhecidaAdministradoresDirEst = new List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovo>();
            // Receives the year-3 row. Each row carries the columns of all three bodies, so no
            // list here is limited to one body even though the variable names point to bodies.
            List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovo> listaRemuneracaoReconhecidaAdministradoresConFisc = new List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovo>();
            // Holds year-4 body rows, not totals. The per-year totals are written onto the caption
            // views and never appear in any row list.
            List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovo> listaRemuneracaoReconhecidaAdministradoresTotal = new List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovo>();
            // Takes the same caption view as the year-1 list and is bound under "literais"; the
            // per-year caption lists follow.
            List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais> listaRemuneracaoReconhecidaAdministradoresLiterais = new List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais>();
            // Each of these four caption lists gets exactly one view at the end, even when no
            // entity had its year. The report therefore always finds one caption row per caption
            // dataset.
            List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais> listaRemuneracaoReconhecidaAdministradoresLiteraisAtual = new List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais>();
            // Gets only the year-2 caption view. Binding it separately lets the report place
            // year-2 totals and headings apart from the others.
            List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais> listaRemuneracaoReconhecidaAdministradoresLiteraisUltimo = new List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais>();
            // Gets only the year-3 caption view.
            List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais> listaRemuneracaoReconhecidaAdministradoresLiteraisPenultimo = new List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais>();
            // Gets only the year-4 caption view.
            List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais> listaRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo = new List<ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais>();

            // Loads the compensation entities of this document; ListaEntidade is iterated below.
            RemuneracaoReconhecidaAdministradoresNovoGerenciador remuneracaoReconhecidaAdministradoresGerenciador = new RemuneracaoReconhecidaAdministradoresNovoGerenciador(this._numeroSequencialDocumento);
            // Replaced by a fresh instance for every fiscal-year entity, so rows of different
            // years never share an object.
            ViewRelatorioRemuneracaoReconhecidaAdministradoresNovo remuneracaoReconhecidaAdministradoresView = null;
            // One caption view per fiscal year. Each one carries the same translated labels but
            // receives only its own year's totals and date.
            ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais remuneracaoReconhecidaAdministradoresLiteraisView = new ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais();
            // The code writes only the Ultimo-suffixed totals and ExercicioUltimo on this view.
            // Its other suffixed total and date fields are never assigned in this method.
            ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais remuneracaoReconhecidaAdministradoresLiteraisViewUltimo = new ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais();
            // Receives only the Penultimo-suffixed totals and the ExercicioPenultimo date.
            ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo = new ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais();
            // Receives only the Antepenultimo-suffixed totals and the ExercicioAntepenultimo date.
            ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo = new ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais();
            // The document number is converted to int here, whereas the compensation manager above
            // receives it unconverted.
            DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(this._numeroSequencialDocumento));
            // Has to run before any RetornarDataTermino call below, which reads the dates loaded
            // here.
            datasExerciciosSociaisGerenciador.ListarDatas();
            // Domain entries that give the translated title of each administrative body; they are
            // searched by option code in the inner loop.
            List<DetalheDominio> lstDetalheDominioConAdm = remuneracaoReconhecidaAdministradoresGerenciador.ListarOrgaoAdministracao();

            // Every caption below is taken from a translation key, so the report follows the
            // user's language. The same keys are repeated for each of the four year views.
            remuneracaoReconhecidaAdministradoresLiteraisView.TituloRelatorio = ((TreeNode)node).ToolTipText;
            // Labels are assigned field by field and not copied between views. A new caption field
            // added to the view class must be set here and in each of the three blocks below, or
            // only the year-1 view will carry it.
            remuneracaoReconhecidaAdministradoresLiteraisView.QuantidadeMembros = LiteralTraduzida("D08G13Q02C04S00").DescricaoLiteral;
            // Each LiteralTraduzida call reads one key and returns an object whose
            // DescricaoLiteral is the text shown. The same key is looked up again for every view.
            remuneracaoReconhecidaAdministradoresLiteraisView.QtdMembrosRemunerados = LiteralTraduzida("D08G13Q02C05S00").DescricaoLiteral;
            // The fixed-compensation labels are set from this line down to ValorFixoOutros. They
            // head the same columns that the switch fills for each body.
            remuneracaoReconhecidaAdministradoresLiteraisView.ValorFixoSalario = LiteralTraduzida("D01G14Q02C04S01").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisView.ValorFixoBeneficios = LiteralTraduzida("D01G14Q02C04S02").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisView.ValorFixoParticipacoesComites = LiteralTraduzida("D01G14Q02C04S03").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisView.ValorFixoOutros = LiteralTraduzida("D01G14Q02C04S04").DescricaoLiteral;
            // The variable-compensation labels are set from this line down to ValorVariavelOutros.
            remuneracaoReconhecidaAdministradoresLiteraisView.ValorVariavelBonus = LiteralTraduzida("D01G14Q02C05S01").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisView.ValorVariavelParticipacaoResultados = LiteralTraduzida("D01G14Q02C05S02").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisView.ValorVariavelParticipacoesReunioes = LiteralTraduzida("D01G14Q02C05S03").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisView.ValorVariavelComissoes = LiteralTraduzida("D01G14Q02C05S04").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisView.ValorVariavelOutros = LiteralTraduzida("D01G14Q02C05S05").DescricaoLiteral;
            // Labels for the three benefit groups, which are formatted and summed like the fixed
            // and variable values.
            remuneracaoReconhecidaAdministradoresLiteraisView.ValorBeneficiosPosEmprego = LiteralTraduzida("D01G14Q02C06S01").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisView.ValorBeneficiosCessacaoCargo = LiteralTraduzida("D01G14Q02C06S02").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisView.ValorBeneficiosBaseadaAcoes = LiteralTraduzida("D08G13Q02C00S00").DescricaoLiteral;
            // Section headings for the fixed and variable column groups, shown above the
            // individual labels.
            remuneracaoReconhecidaAdministradoresLiteraisView.TituloRemuneracaoFixa = LiteralTraduzida("D01G14Q02C04S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisView.TituloRemuneracaoVariavel = LiteralTraduzida("D01G14Q02C05S00").DescricaoLiteral;
            // Labels for the free-text "other" descriptions that the switch copies unformatted
            // from each body row.
            remuneracaoReconhecidaAdministradoresLiteraisView.DescricaoOutrasRemuneracoesFixas = LiteralTraduzida("D01G14Q02C04S05").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisView.DescricaoOutrasRemuneracoesVariaveis = LiteralTraduzida("D01G14Q02C05S06").DescricaoLiteral;
            // Label for the observation text that each body row carries in its own Observacao_
            // column.
            remuneracaoReconhecidaAdministradoresLiteraisView.Observacao = LiteralTraduzida("D01G14Q02C07S00").DescricaoLiteral;

            // The year-2 view receives the same report title and labels as the year-1 view. The
            // explicit cast reads ToolTipText through TreeNode, and a null node would throw
            // NullReferenceException at the first of these reads.
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TituloRelatorio = ((TreeNode)node).ToolTipText;
            // The same key order as the year-1 block is kept, so the four views stay comparable
            // field by field.
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.QuantidadeMembros = LiteralTraduzida("D08G13Q02C04S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.QtdMembrosRemunerados = LiteralTraduzida("D08G13Q02C05S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ValorFixoSalario = LiteralTraduzida("D01G14Q02C04S01").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ValorFixoBeneficios = LiteralTraduzida("D01G14Q02C04S02").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ValorFixoParticipacoesComites = LiteralTraduzida("D01G14Q02C04S03").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ValorFixoOutros = LiteralTraduzida("D01G14Q02C04S04").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ValorVariavelBonus = LiteralTraduzida("D01G14Q02C05S01").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ValorVariavelParticipacaoResultados = LiteralTraduzida("D01G14Q02C05S02").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ValorVariavelParticipacoesReunioes = LiteralTraduzida("D01G14Q02C05S03").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ValorVariavelComissoes = LiteralTraduzida("D01G14Q02C05S04").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ValorVariavelOutros = LiteralTraduzida("D01G14Q02C05S05").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ValorBeneficiosPosEmprego = LiteralTraduzida("D01G14Q02C06S01").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ValorBeneficiosCessacaoCargo = LiteralTraduzida("D01G14Q02C06S02").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ValorBeneficiosBaseadaAcoes = LiteralTraduzida("D08G13Q02C00S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TituloRemuneracaoFixa = LiteralTraduzida("D01G14Q02C04S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TituloRemuneracaoVariavel = LiteralTraduzida("D01G14Q02C05S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.DescricaoOutrasRemuneracoesFixas = LiteralTraduzida("D01G14Q02C04S05").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.DescricaoOutrasRemuneracoesVariaveis = LiteralTraduzida("D01G14Q02C05S06").DescricaoLiteral;
            // The year-2 label block ends here; the Penultimo block below repeats it for year 3.
            remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.Observacao = LiteralTraduzida("D01G14Q02C07S00").DescricaoLiteral;


            // The year-3 view receives the same title and labels. Only its totals and date differ
            // later.
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TituloRelatorio = ((TreeNode)node).ToolTipText;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.QuantidadeMembros = LiteralTraduzida("D08G13Q02C04S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.QtdMembrosRemunerados = LiteralTraduzida("D08G13Q02C05S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ValorFixoSalario = LiteralTraduzida("D01G14Q02C04S01").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ValorFixoBeneficios = LiteralTraduzida("D01G14Q02C04S02").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ValorFixoParticipacoesComites = LiteralTraduzida("D01G14Q02C04S03").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ValorFixoOutros = LiteralTraduzida("D01G14Q02C04S04").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ValorVariavelBonus = LiteralTraduzida("D01G14Q02C05S01").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ValorVariavelParticipacaoResultados = LiteralTraduzida("D01G14Q02C05S02").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ValorVariavelParticipacoesReunioes = LiteralTraduzida("D01G14Q02C05S03").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ValorVariavelComissoes = LiteralTraduzida("D01G14Q02C05S04").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ValorVariavelOutros = LiteralTraduzida("D01G14Q02C05S05").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ValorBeneficiosPosEmprego = LiteralTraduzida("D01G14Q02C06S01").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ValorBeneficiosCessacaoCargo = LiteralTraduzida("D01G14Q02C06S02").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ValorBeneficiosBaseadaAcoes = LiteralTraduzida("D08G13Q02C00S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TituloRemuneracaoFixa = LiteralTraduzida("D01G14Q02C04S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TituloRemuneracaoVariavel = LiteralTraduzida("D01G14Q02C05S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.DescricaoOutrasRemuneracoesFixas = LiteralTraduzida("D01G14Q02C04S05").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.DescricaoOutrasRemuneracoesVariaveis = LiteralTraduzida("D01G14Q02C05S06").DescricaoLiteral;
            // The year-3 label block ends here.
            remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.Observacao = LiteralTraduzida("D01G14Q02C07S00").DescricaoLiteral;

            // The year-4 view receives the same title and labels as the other three views.
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TituloRelatorio = ((TreeNode)node).ToolTipText;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.QuantidadeMembros = LiteralTraduzida("D08G13Q02C04S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.QtdMembrosRemunerados = LiteralTraduzida("D08G13Q02C05S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ValorFixoSalario = LiteralTraduzida("D01G14Q02C04S01").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ValorFixoBeneficios = LiteralTraduzida("D01G14Q02C04S02").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ValorFixoParticipacoesComites = LiteralTraduzida("D01G14Q02C04S03").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ValorFixoOutros = LiteralTraduzida("D01G14Q02C04S04").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ValorVariavelBonus = LiteralTraduzida("D01G14Q02C05S01").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ValorVariavelParticipacaoResultados = LiteralTraduzida("D01G14Q02C05S02").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ValorVariavelParticipacoesReunioes = LiteralTraduzida("D01G14Q02C05S03").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ValorVariavelComissoes = LiteralTraduzida("D01G14Q02C05S04").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ValorVariavelOutros = LiteralTraduzida("D01G14Q02C05S05").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ValorBeneficiosPosEmprego = LiteralTraduzida("D01G14Q02C06S01").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ValorBeneficiosCessacaoCargo = LiteralTraduzida("D01G14Q02C06S02").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ValorBeneficiosBaseadaAcoes = LiteralTraduzida("D08G13Q02C00S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TituloRemuneracaoFixa = LiteralTraduzida("D01G14Q02C04S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TituloRemuneracaoVariavel = LiteralTraduzida("D01G14Q02C05S00").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.DescricaoOutrasRemuneracoesFixas = LiteralTraduzida("D01G14Q02C04S05").DescricaoLiteral;
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.DescricaoOutrasRemuneracoesVariaveis = LiteralTraduzida("D01G14Q02C05S06").DescricaoLiteral;
            // The year-4 label block ends here. After this point no labels change, and only
            // totals, titles and dates are written.
            remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.Observacao = LiteralTraduzida("D01G14Q02C07S00").DescricaoLiteral;

            // One entity per fiscal year. The accumulators are declared inside the loop, so each
            // year's totals start at zero and only sum that entity's body rows. If two entities
            // carried the same year number, the later one would overwrite that year's totals and
            // add a second row to the same list.
            foreach (var item in remuneracaoReconhecidaAdministradoresGerenciador.ListaEntidade)
            {
                #region Totalizadores

                // Only the set whose suffix matches the entity's year number is ever added to; the
                // other three stay zero for that pass.
                decimal quantidadeMembrosAtual = 0;
                // Member counts are summed as decimal, like the money values. A count total
                // therefore prints with two decimals, as "11.00" for 11 members.
                decimal qtdMembrosRemuneradosAtual = 0;
                decimal valorFixoSalarioAtual = 0;
                decimal valorFixoBeneficiosAtual = 0;
                decimal valorFixoParticipacoesComitesAtual = 0;
                decimal valorFixoOutrosAtual = 0;
                decimal valorVariavelBonusAtual = 0;
                decimal valorVariavelParticipacaoResultadosAtual = 0;
                decimal valorVariavelParticipacoesReunioesAtual = 0;
                decimal valorVariavelComissoesAtual = 0;
                decimal valorVariavelOutrosAtual = 0;
                decimal valorBeneficiosPosEmpregoAtual = 0;
                decimal valorBeneficiosCessacaoCargoAtual = 0;
                // This is the last of the fourteen year-1 accumulators, and it matches the last
                // summed field in the year-1 block below.
                decimal valorBeneficiosBaseadaAcoesAtual = 0;

                // Year-2 accumulators. They are published to the Ultimo caption view only when the
                // entity's year number is 2.
                decimal quantidadeMembrosUltimo = 0;
                decimal qtdMembrosRemuneradosUltimo = 0;
                decimal valorFixoSalarioUltimo = 0;
                decimal valorFixoBeneficiosUltimo = 0;
                decimal valorFixoParticipacoesComitesUltimo = 0;
                decimal valorFixoOutrosUltimo = 0;
                decimal valorVariavelBonusUltimo = 0;
                decimal valorVariavelParticipacaoResultadosUltimo = 0;
                decimal valorVariavelParticipacoesReunioesUltimo = 0;
                decimal valorVariavelComissoesUltimo = 0;
                decimal valorVariavelOutrosUltimo = 0;
                decimal valorBeneficiosPosEmpregoUltimo = 0;
                decimal valorBeneficiosCessacaoCargoUltimo = 0;
                decimal valorBeneficiosBaseadaAcoesUltimo = 0;

                // Year-3 accumulators, published to the Penultimo caption view.
                decimal quantidadeMembrosPenultimo = 0;
                decimal qtdMembrosRemuneradosPenultimo = 0;
                decimal valorFixoSalarioPenultimo = 0;
                decimal valorFixoBeneficiosPenultimo = 0;
                decimal valorFixoParticipacoesComitesPenultimo = 0;
                decimal valorFixoOutrosPenultimo = 0;
                decimal valorVariavelBonusPenultimo = 0;
                decimal valorVariavelParticipacaoResultadosPenultimo = 0;
                decimal valorVariavelParticipacoesReunioesPenultimo = 0;
                decimal valorVariavelComissoesPenultimo = 0;
                decimal valorVariavelOutrosPenultimo = 0;
                decimal valorBeneficiosPosEmpregoPenultimo = 0;
                decimal valorBeneficiosCessacaoCargoPenultimo = 0;
                decimal valorBeneficiosBaseadaAcoesPenultimo = 0;

                // Year-4 accumulators, published to the Antepenultimo caption view.
                decimal quantidadeMembrosAntepenultimo = 0;
                decimal qtdMembrosRemuneradosAntepenultimo = 0;
                decimal valorFixoSalarioAntepenultimo = 0;
                decimal valorFixoBeneficiosAntepenultimo = 0;
                decimal valorFixoParticipacoesComitesAntepenultimo = 0;
                decimal valorFixoOutrosAntepenultimo = 0;
                decimal valorVariavelBonusAntepenultimo = 0;
                decimal valorVariavelParticipacaoResultadosAntepenultimo = 0;
                decimal valorVariavelParticipacoesReunioesAntepenultimo = 0;
                decimal valorVariavelComissoesAntepenultimo = 0;
                decimal valorVariavelOutrosAntepenultimo = 0;
                decimal valorBeneficiosPosEmpregoAntepenultimo = 0;
                decimal valorBeneficiosCessacaoCargoAntepenultimo = 0;
                decimal valorBeneficiosBaseadaAcoesAntepenultimo = 0;

                #endregion

                // A new row per year; the switch below writes each body's fields into their own
                // suffixed columns of this one row.
                remuneracaoReconhecidaAdministradoresView = new ViewRelatorioRemuneracaoReconhecidaAdministradoresNovo();

                // Each entry is one body's figures for this year. Entries whose body code is not
                // one of the three cases leave the row untouched, but their values still reach the
                // totals, because the totals step sits outside the switch.
                foreach (var dados in item.RemuneracaoReconhecidaOrgao)
                {
                    // The case labels cast each enum member to long so it can be compared with
                    // CodigoOrgaoAdministrador. If a year holds two entries with the same body
                    // code, the later entry overwrites that body's columns in the row, while both
                    // still reach the totals. For example, two board entries with salaries 100.00
                    // and 40.00 leave "40.00" in the board column but a year total of 140.00.
                    switch (dados.CodigoOrgaoAdministrador)
                    {
                        // Board entries fill only the _ConAdm columns of the current year's row;
                        // the other bodies' columns of the same row are left as they were.
                        case (long)OrgaoAdministracao.ConselhoAdministracao:
                            // The pattern gives group separators and always two decimals, using
                            // the separators of Idioma.Cultura. For example, 1234567.5 prints as
                            // "1,234,567.50" under a culture that uses commas for grouping, and a
                            // zero prints as "0.00" because the last integer place is "0". Member
                            // counts get the same two decimals, so 3 members print as "3.00".
                            remuneracaoReconhecidaAdministradoresView.QuantidadeMembros_ConAdm = dados.QuantidadeMembros.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            // The remunerated-member count takes the same two-decimal pattern and
                            // the same Idioma.Cultura separators as the money values.
                            remuneracaoReconhecidaAdministradoresView.QuantidadeMemborsRemunerados_ConAdm = dados.QtdMembrosRemunerados.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            // A negative value keeps its sign through this pattern, so -1500
                            // prints as "-1,500.00" under a comma-grouping culture. Values with
                            // more than two decimals are rounded to two, so 1234.5678 prints as
                            // "1,234.57".
                            remuneracaoReconhecidaAdministradoresView.ValorFixoSalario_ConAdm = dados.ValorFixoSalario.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorFixoBeneficios_ConAdm = dados.ValorFixoBeneficios.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorFixoParticipacoesComites_ConAdm = dados.ValorFixoParticipacoesComites.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            // Once the "other fixed" amount is set, the free-text description of
                            // that amount follows it unformatted.
                            remuneracaoReconhecidaAdministradoresView.ValorFixoOutros_ConAdm = dados.ValorFixoOutros.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            // Free-text fields are copied as they are, without formatting.
                            remuneracaoReconhecidaAdministradoresView.DescricaoOutrasRemuneracoesFixas_ConAdm = dados.DescricaoOutrasRemuneracoesFixas;
                            // The variable-compensation values run from here to
                            // ValorVariavelOutros, each formatted with the same pattern and
                            // culture.
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelBonus_ConAdm = dados.ValorVariavelBonus.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelParticipacaoResultados_ConAdm = dados.ValorVariavelParticipacaoResultados.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelParticipacoesReunioes_ConAdm = dados.ValorVariavelParticipacoesReunioes.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelComissoes_ConAdm = dados.ValorVariavelComissoes.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelOutros_ConAdm = dados.ValorVariavelOutros.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            // A null description or observation on the entry passes to the column
                            // as null; nothing here replaces it with an empty string.
                            remuneracaoReconhecidaAdministradoresView.DescricaoOutrasRemuneracoesVariaveis_ConAdm = dados.DescricaoOutrasRemuneracoesVariaveis;
                            remuneracaoReconhecidaAdministradoresView.Observacao_ConAdm = dados.Observacao;
                            // The benefit values are formatted like the others. Because they are
                            // formatted from numbers, these columns always hold text, "0.00" at
                            // the least.
                            remuneracaoReconhecidaAdministradoresView.ValorBeneficiosPosEmprego_ConAdm = dados.ValorBeneficiosPosEmprego.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorBeneficiosCessacaoCargo_ConAdm = dados.ValorBeneficiosCessacaoCargo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorBeneficiosBaseadaAcoes_ConAdm = dados.ValorBeneficiosBaseadaAcoes.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            // The per-body total is shown as stored; it is not recomputed from the
                            // fields above.
                            remuneracaoReconhecidaAdministradoresView.ValorTotalRemuneracao_ConAdm = dados.ValorTotalRemuneracao.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            // The break ends the board case. The totals step below still runs for
                            // this entry because it sits after the switch.
                            break;
                        // Same mapping as the board case, into the _DirEst columns.
                        case (long)OrgaoAdministracao.DiretoriaEstatutaria:
                            // Executive-board entries fill the _DirEst columns of the same row
                            // object the board case writes to, so one row carries every body of
                            // the year.
                            remuneracaoReconhecidaAdministradoresView.QuantidadeMembros_DirEst = dados.QuantidadeMembros.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.QuantidadeMemborsRemunerados_DirEst = dados.QtdMembrosRemunerados.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorFixoSalario_DirEst = dados.ValorFixoSalario.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorFixoBeneficios_DirEst = dados.ValorFixoBeneficios.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorFixoParticipacoesComites_DirEst = dados.ValorFixoParticipacoesComites.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorFixoOutros_DirEst = dados.ValorFixoOutros.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            // The executive board's "other fixed" description is copied as text,
                            // as in the board case.
                            remuneracaoReconhecidaAdministradoresView.DescricaoOutrasRemuneracoesFixas_DirEst = dados.DescricaoOutrasRemuneracoesFixas;
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelBonus_DirEst = dados.ValorVariavelBonus.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelParticipacaoResultados_DirEst = dados.ValorVariavelParticipacaoResultados.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelParticipacoesReunioes_DirEst = dados.ValorVariavelParticipacoesReunioes.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelComissoes_DirEst = dados.ValorVariavelComissoes.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelOutros_DirEst = dados.ValorVariavelOutros.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.DescricaoOutrasRemuneracoesVariaveis_DirEst = dados.DescricaoOutrasRemuneracoesVariaveis;
                            remuneracaoReconhecidaAdministradoresView.Observacao_DirEst = dados.Observacao;
                            remuneracaoReconhecidaAdministradoresView.ValorBeneficiosPosEmprego_DirEst = dados.ValorBeneficiosPosEmprego.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorBeneficiosCessacaoCargo_DirEst = dados.ValorBeneficiosCessacaoCargo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorBeneficiosBaseadaAcoes_DirEst = dados.ValorBeneficiosBaseadaAcoes.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            // The executive board's own total is shown as stored on the entry, in
                            // the same way as the board total.
                            remuneracaoReconhecidaAdministradoresView.ValorTotalRemuneracao_DirEst = dados.ValorTotalRemuneracao.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            // The break ends the executive-board case.
                            break;
                        // Same mapping as the board case, into the _ConFis columns.
                        case (long)OrgaoAdministracao.ConsFiscal:
                            // Fiscal-council entries fill the _ConFis columns. The suffix here is
                            // ConFis, while the list variable named ConFisc actually collects
                            // year-3 rows.
                            remuneracaoReconhecidaAdministradoresView.QuantidadeMembros_ConFis = dados.QuantidadeMembros.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.QuantidadeMemborsRemunerados_ConFis = dados.QtdMembrosRemunerados.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorFixoSalario_ConFis = dados.ValorFixoSalario.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorFixoBeneficios_ConFis = dados.ValorFixoBeneficios.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorFixoParticipacoesComites_ConFis = dados.ValorFixoParticipacoesComites.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorFixoOutros_ConFis = dados.ValorFixoOutros.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.DescricaoOutrasRemuneracoesFixas_ConFis = dados.DescricaoOutrasRemuneracoesFixas;
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelBonus_ConFis = dados.ValorVariavelBonus.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelParticipacaoResultados_ConFis = dados.ValorVariavelParticipacaoResultados.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelParticipacoesReunioes_ConFis = dados.ValorVariavelParticipacoesReunioes.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelComissoes_ConFis = dados.ValorVariavelComissoes.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorVariavelOutros_ConFis = dados.ValorVariavelOutros.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.DescricaoOutrasRemuneracoesVariaveis_ConFis = dados.DescricaoOutrasRemuneracoesVariaveis;
                            // The observation is copied unformatted into the fiscal-council
                            // column.
                            remuneracaoReconhecidaAdministradoresView.Observacao_ConFis = dados.Observacao;
                            remuneracaoReconhecidaAdministradoresView.ValorBeneficiosPosEmprego_ConFis = dados.ValorBeneficiosPosEmprego.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorBeneficiosCessacaoCargo_ConFis = dados.ValorBeneficiosCessacaoCargo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            remuneracaoReconhecidaAdministradoresView.ValorBeneficiosBaseadaAcoes_ConFis = dados.ValorBeneficiosBaseadaAcoes.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            // The fiscal council's own total is shown as stored on the entry.
                            remuneracaoReconhecidaAdministradoresView.ValorTotalRemuneracao_ConFis = dados.ValorTotalRemuneracao.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                            // The break ends the fiscal-council case.
                            break;
                    }

                    // Totalizadores
                    if (item.DatasExerciciosSociais.NumeroExercicioSocial == 1)
                    {
                        // Sums across every body row of the year. For example, board salaries of
                        // 100.00 plus executive salaries of 250.00 give 350.00 here. Only the
                        // fourteen listed fields are summed, and each body's ValorTotalRemuneracao
                        // is left out.
                        quantidadeMembrosAtual += dados.QuantidadeMembros;
                        // A negative value on an entry lowers the year total. Decimal addition
                        // throws OverflowException only for sums beyond about 7.9e28, so normal
                        // monetary figures cannot overflow here.
                        qtdMembrosRemuneradosAtual += dados.QtdMembrosRemunerados;
                        valorFixoSalarioAtual += dados.ValorFixoSalario;
                        valorFixoBeneficiosAtual += dados.ValorFixoBeneficios;
                        valorFixoParticipacoesComitesAtual += dados.ValorFixoParticipacoesComites;
                        valorFixoOutrosAtual += dados.ValorFixoOutros;
                        valorVariavelBonusAtual += dados.ValorVariavelBonus;
                        valorVariavelParticipacaoResultadosAtual += dados.ValorVariavelParticipacaoResultados;
                        valorVariavelParticipacoesReunioesAtual += dados.ValorVariavelParticipacoesReunioes;
                        valorVariavelComissoesAtual += dados.ValorVariavelComissoes;
                        valorVariavelOutrosAtual += dados.ValorVariavelOutros;
                        valorBeneficiosPosEmpregoAtual += dados.ValorBeneficiosPosEmprego;
                        valorBeneficiosCessacaoCargoAtual += dados.ValorBeneficiosCessacaoCargo;
                        // Share-based values are summed like the rest. They are published later in
                        // the TotalValorBeneficiosBaseadaAcoes field of the year's caption view.
                        valorBeneficiosBaseadaAcoesAtual += dados.ValorBeneficiosBaseadaAcoes;
                    }
                    // The four year tests are separate ifs with no else, so every entry evaluates
                    // all four. At most one can match because the year number is a single value
                    // per entity, and a year number outside 1 to 4 matches none, so its rows add
                    // to no total.
                    if (item.DatasExerciciosSociais.NumeroExercicioSocial == 2)
                    {
                        // Year-2 sums use the Ultimo accumulators. The arithmetic is the same as
                        // for year 1, only the target variables differ.
                        quantidadeMembrosUltimo += dados.QuantidadeMembros;
                        qtdMembrosRemuneradosUltimo += dados.QtdMembrosRemunerados;
                        valorFixoSalarioUltimo += dados.ValorFixoSalario;
                        valorFixoBeneficiosUltimo += dados.ValorFixoBeneficios;
                        valorFixoParticipacoesComitesUltimo += dados.ValorFixoParticipacoesComites;
                        valorFixoOutrosUltimo += dados.ValorFixoOutros;
                        valorVariavelBonusUltimo += dados.ValorVariavelBonus;
                        valorVariavelParticipacaoResultadosUltimo += dados.ValorVariavelParticipacaoResultados;
                        valorVariavelParticipacoesReunioesUltimo += dados.ValorVariavelParticipacoesReunioes;
                        valorVariavelComissoesUltimo += dados.ValorVariavelComissoes;
                        valorVariavelOutrosUltimo += dados.ValorVariavelOutros;
                        valorBeneficiosPosEmpregoUltimo += dados.ValorBeneficiosPosEmprego;
                        valorBeneficiosCessacaoCargoUltimo += dados.ValorBeneficiosCessacaoCargo;
                        valorBeneficiosBaseadaAcoesUltimo += dados.ValorBeneficiosBaseadaAcoes;
                    }
                    // The year-3 test reads the same entity-level year number as the others, so
                    // every body row of one entity lands in the same set.
                    if (item.DatasExerciciosSociais.NumeroExercicioSocial == 3)
                    {
                        // Year-3 sums go into the Penultimo accumulators.
                        quantidadeMembrosPenultimo += dados.QuantidadeMembros;
                        qtdMembrosRemuneradosPenultimo += dados.QtdMembrosRemunerados;
                        valorFixoSalarioPenultimo += dados.ValorFixoSalario;
                        valorFixoBeneficiosPenultimo += dados.ValorFixoBeneficios;
                        valorFixoParticipacoesComitesPenultimo += dados.ValorFixoParticipacoesComites;
                        valorFixoOutrosPenultimo += dados.ValorFixoOutros;
                        valorVariavelBonusPenultimo += dados.ValorVariavelBonus;
                        valorVariavelParticipacaoResultadosPenultimo += dados.ValorVariavelParticipacaoResultados;
                        valorVariavelParticipacoesReunioesPenultimo += dados.ValorVariavelParticipacoesReunioes;
                        valorVariavelComissoesPenultimo += dados.ValorVariavelComissoes;
                        valorVariavelOutrosPenultimo += dados.ValorVariavelOutros;
                        valorBeneficiosPosEmpregoPenultimo += dados.ValorBeneficiosPosEmprego;
                        valorBeneficiosCessacaoCargoPenultimo += dados.ValorBeneficiosCessacaoCargo;
                        valorBeneficiosBaseadaAcoesPenultimo += dados.ValorBeneficiosBaseadaAcoes;
                    }
                    // The year-4 test is the last of the four.
                    if (item.DatasExerciciosSociais.NumeroExercicioSocial == 4)
                    {
                        // Year-4 sums go into the Antepenultimo accumulators.
                        quantidadeMembrosAntepenultimo += dados.QuantidadeMembros;
                        qtdMembrosRemuneradosAntepenultimo += dados.QtdMembrosRemunerados;
                        valorFixoSalarioAntepenultimo += dados.ValorFixoSalario;
                        valorFixoBeneficiosAntepenultimo += dados.ValorFixoBeneficios;
                        valorFixoParticipacoesComitesAntepenultimo += dados.ValorFixoParticipacoesComites;
                        valorFixoOutrosAntepenultimo += dados.ValorFixoOutros;
                        valorVariavelBonusAntepenultimo += dados.ValorVariavelBonus;
                        valorVariavelParticipacaoResultadosAntepenultimo += dados.ValorVariavelParticipacaoResultados;
                        valorVariavelParticipacoesReunioesAntepenultimo += dados.ValorVariavelParticipacoesReunioes;
                        valorVariavelComissoesAntepenultimo += dados.ValorVariavelComissoes;
                        valorVariavelOutrosAntepenultimo += dados.ValorVariavelOutros;
                        valorBeneficiosPosEmpregoAntepenultimo += dados.ValorBeneficiosPosEmprego;
                        valorBeneficiosCessacaoCargoAntepenultimo += dados.ValorBeneficiosCessacaoCargo;
                        valorBeneficiosBaseadaAcoesAntepenultimo += dados.ValorBeneficiosBaseadaAcoes;
                    }
                    
                    // Literais

                    remuneracaoReconhecidaAdministradoresLiteraisView.TituloConAdm = lstDetalheDominioConAdm.Find(
                    delegate(DetalheDominio dd)
                    {
                        // List.Find returns the first entry whose option code equals the enum
                        // value converted to short, or null when none matches. A null result makes
                        // the following DescricaoOpcaoDominio read throw NullReferenceException,
                        // so the domain list must contain all three body codes.
                        return dd.Dominio.CodigoOpcao == Convert.ToInt16(OrgaoAdministracao.ConselhoAdministracao);
                    }).DescricaoOpcaoDominio;

                    // These title lookups sit inside the body loop, so they run once per body row
                    // and write the same text each time. If no entity has any body row, no title
                    // is ever set and all four caption views are bound with their titles unset.
                    remuneracaoReconhecidaAdministradoresLiteraisView.TituloDirEst = lstDetalheDominioConAdm.Find(
                    delegate(DetalheDominio dd)
                    {
                        // Matches the executive-board option code in the same way as the board
                        // lookup.
                        return dd.Dominio.CodigoOpcao == Convert.ToInt16(OrgaoAdministracao.DiretoriaEstatutaria);
                    }).DescricaoOpcaoDominio;

                    // The fiscal-council title is looked up in the same domain list.
                    remuneracaoReconhecidaAdministradoresLiteraisView.TituloConFis = lstDetalheDominioConAdm.Find(
                    delegate(DetalheDominio dd)
                    {
                        return dd.Dominio.CodigoOpcao == Convert.ToInt16(OrgaoAdministracao.ConsFiscal);
                    }).DescricaoOpcaoDominio;

                    // The year-2 view receives the three titles whenever any year has a body row,
                    // even if no year-2 entity exists.
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TituloConAdm = lstDetalheDominioConAdm.Find(
                    delegate(DetalheDominio dd)
                    {
                        return dd.Dominio.CodigoOpcao == Convert.ToInt16(OrgaoAdministracao.ConselhoAdministracao);
                    }).DescricaoOpcaoDominio;

                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TituloDirEst = lstDetalheDominioConAdm.Find(
                    delegate(DetalheDominio dd)
                    {
                        return dd.Dominio.CodigoOpcao == Convert.ToInt16(OrgaoAdministracao.DiretoriaEstatutaria);
                    }).DescricaoOpcaoDominio;

                    // The fiscal-council title for the year-2 view.
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TituloConFis = lstDetalheDominioConAdm.Find(
                    delegate(DetalheDominio dd)
                    {
                        return dd.Dominio.CodigoOpcao == Convert.ToInt16(OrgaoAdministracao.ConsFiscal);
                    }).DescricaoOpcaoDominio;

                    // The year-3 view takes the same three titles, found by the same three
                    // lookups.
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TituloConAdm = lstDetalheDominioConAdm.Find(
                    delegate(DetalheDominio dd)
                    {
                        return dd.Dominio.CodigoOpcao == Convert.ToInt16(OrgaoAdministracao.ConselhoAdministracao);
                    }).DescricaoOpcaoDominio;

                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TituloDirEst = lstDetalheDominioConAdm.Find(
                    delegate(DetalheDominio dd)
                    {
                        return dd.Dominio.CodigoOpcao == Convert.ToInt16(OrgaoAdministracao.DiretoriaEstatutaria);
                    }).DescricaoOpcaoDominio;

                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TituloConFis = lstDetalheDominioConAdm.Find(
                    delegate(DetalheDominio dd)
                    {
                        return dd.Dominio.CodigoOpcao == Convert.ToInt16(OrgaoAdministracao.ConsFiscal);
                    }).DescricaoOpcaoDominio;

                    // The year-4 view takes the same three titles. Twelve lookups run per body row
                    // in all.
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TituloConAdm = lstDetalheDominioConAdm.Find(
                    delegate(DetalheDominio dd)
                    {
                        return dd.Dominio.CodigoOpcao == Convert.ToInt16(OrgaoAdministracao.ConselhoAdministracao);
                    }).DescricaoOpcaoDominio;

                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TituloDirEst = lstDetalheDominioConAdm.Find(
                    delegate(DetalheDominio dd)
                    {
                        return dd.Dominio.CodigoOpcao == Convert.ToInt16(OrgaoAdministracao.DiretoriaEstatutaria);
                    }).DescricaoOpcaoDominio;

                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TituloConFis = lstDetalheDominioConAdm.Find(
                    delegate(DetalheDominio dd)
                    {
                        // The fiscal-council lookup is the last of the twelve title lookups.
                        return dd.Dominio.CodigoOpcao == Convert.ToInt16(OrgaoAdministracao.ConsFiscal);
                    }).DescricaoOpcaoDominio;

                }

                #region Totalizadores

                // Publishes year 1's totals into the year-1 caption view and files the row into
                // the list bound as "listaAtual".
                if (item.DatasExerciciosSociais.NumeroExercicioSocial == 1)
                {
                    // The year-1 totals are formatted only after every body row of the entity has
                    // been summed. For example, member counts 5, 3 and 3 across the three bodies
                    // print as "11.00".
                    remuneracaoReconhecidaAdministradoresLiteraisView.TotalQuantidadeMembrosAtual = quantidadeMembrosAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisView.TotalQtdMembrosRemuneradosAtual = qtdMembrosRemuneradosAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisView.TotalValorFixoSalarioAtual = valorFixoSalarioAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisView.TotalValorFixoBeneficiosAtual = valorFixoBeneficiosAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisView.TotalValorFixoParticipacoesComitesAtual = valorFixoParticipacoesComitesAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisView.TotalValorFixoOutrosAtual = valorFixoOutrosAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisView.TotalValorVariavelBonusAtual = valorVariavelBonusAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisView.TotalValorVariavelParticipacaoResultadosAtual = valorVariavelParticipacaoResultadosAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisView.TotalValorVariavelParticipacoesReunioesAtual = valorVariavelParticipacoesReunioesAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisView.TotalValorVariavelComissoesAtual = valorVariavelComissoesAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisView.TotalValorVariavelOutrosAtual = valorVariavelOutrosAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisView.TotalValorBeneficiosPosEmpregoAtual = valorBeneficiosPosEmpregoAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisView.TotalValorBeneficiosCessacaoCargoAtual = valorBeneficiosCessacaoCargoAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    // The share-based total ends the fourteen summed totals. The year's overall
                    // figure follows from a different source.
                    remuneracaoReconhecidaAdministradoresLiteraisView.TotalValorBeneficiosBaseadaAcoesAtual = valorBeneficiosBaseadaAcoesAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    // The overall year total comes from the entity itself, not from the summed
                    // fields above.
                    remuneracaoReconhecidaAdministradoresLiteraisView.ValorTotalRemuneracaoAdministradorExercicioAtual = item.ValorTotalRemuneracaoAdministradorExercicio.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);

                    // A default DateTime means no end date is recorded; the field is then left
                    // empty so that the caption step below produces no header. Otherwise it is
                    // formatted as dd/MM/yyyy, for example 31/12/2020.
                    remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioAtual = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso().Equals(new DateTime()) ? string.Empty :
                        datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso().ToString("dd/MM/yyyy");

                    // The row is filed only after the totals and date are set, and it carries the
                    // columns of every body matched in the switch. A year-1 entity with no body
                    // rows still adds an empty row, which is enough to trigger rendering.
                    listaRemuneracaoReconhecidaAdministradoresConAdm.Add(remuneracaoReconhecidaAdministradoresView);
                }

                // Year 2: the same steps into the "Ultimo" caption view and the list bound as
                // "listaUltimo".
                if (item.DatasExerciciosSociais.NumeroExercicioSocial == 2)
                {
                    // Year-2 totals go into the Ultimo-suffixed fields of the year-2 caption view,
                    // not into the year-1 view.
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TotalQuantidadeMembrosUltimo = quantidadeMembrosUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TotalQtdMembrosRemuneradosUltimo = qtdMembrosRemuneradosUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TotalValorFixoSalarioUltimo = valorFixoSalarioUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TotalValorFixoBeneficiosUltimo = valorFixoBeneficiosUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TotalValorFixoParticipacoesComitesUltimo = valorFixoParticipacoesComitesUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TotalValorFixoOutrosUltimo = valorFixoOutrosUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TotalValorVariavelBonusUltimo = valorVariavelBonusUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TotalValorVariavelParticipacaoResultadosUltimo = valorVariavelParticipacaoResultadosUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TotalValorVariavelParticipacoesReunioesUltimo = valorVariavelParticipacoesReunioesUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TotalValorVariavelComissoesUltimo = valorVariavelComissoesUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TotalValorVariavelOutrosUltimo = valorVariavelOutrosUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TotalValorBeneficiosPosEmpregoUltimo = valorBeneficiosPosEmpregoUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TotalValorBeneficiosCessacaoCargoUltimo = valorBeneficiosCessacaoCargoUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.TotalValorBeneficiosBaseadaAcoesUltimo = valorBeneficiosBaseadaAcoesUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    // As in year 1, the overall figure is the entity's stored value, so it can
                    // differ from the sum of the printed fields.
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ValorTotalRemuneracaoAdministradorExercicioUltimo = item.ValorTotalRemuneracaoAdministradorExercicio.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);

                    // The date comes from the dates manager's own loaded list, not from the
                    // entity's DatasExerciciosSociais. The "/" in the pattern is replaced by the
                    // current thread culture's date separator rather than the one in
                    // Idioma.Cultura, so 31/12/2020 may print as 31.12.2020 under another culture.
                    remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioUltimo = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo().Equals(new DateTime()) ? string.Empty :
                        datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo().ToString("dd/MM/yyyy");

                    // The year-2 row is filed into the list bound as "listaUltimo".
                    listaRemuneracaoReconhecidaAdministradoresDirEst.Add(remuneracaoReconhecidaAdministradoresView);
                }

                // Year 3: the same steps into the "Penultimo" caption view and the list bound as
                // "listaPenultimo".
                if (item.DatasExerciciosSociais.NumeroExercicioSocial == 3)
                {
                    // Year-3 totals go into the Penultimo-suffixed fields of the year-3 caption
                    // view.
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TotalQuantidadeMembrosPenultimo = quantidadeMembrosPenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TotalQtdMembrosRemuneradosPenultimo = qtdMembrosRemuneradosPenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TotalValorFixoSalarioPenultimo = valorFixoSalarioPenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TotalValorFixoBeneficiosPenultimo = valorFixoBeneficiosPenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TotalValorFixoParticipacoesComitesPenultimo = valorFixoParticipacoesComitesPenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TotalValorFixoOutrosPenultimo = valorFixoOutrosPenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TotalValorVariavelBonusPenultimo = valorVariavelBonusPenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TotalValorVariavelParticipacaoResultadosPenultimo = valorVariavelParticipacaoResultadosPenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TotalValorVariavelParticipacoesReunioesPenultimo = valorVariavelParticipacoesReunioesPenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TotalValorVariavelComissoesPenultimo = valorVariavelComissoesPenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TotalValorVariavelOutrosPenultimo = valorVariavelOutrosPenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TotalValorBeneficiosPosEmpregoPenultimo = valorBeneficiosPosEmpregoPenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TotalValorBeneficiosCessacaoCargoPenultimo = valorBeneficiosCessacaoCargoPenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.TotalValorBeneficiosBaseadaAcoesPenultimo = valorBeneficiosBaseadaAcoesPenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    // The year-3 overall figure is again taken from the entity.
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ValorTotalRemuneracaoAdministradorExercicioPenultimo = item.ValorTotalRemuneracaoAdministradorExercicio.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);

                    // The year-3 end date is checked against the default DateTime and formatted in
                    // the same way as for the other years.
                    remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioPenultimo = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoPenultimo().Equals(new DateTime()) ? string.Empty :
                        datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoPenultimo().ToString("dd/MM/yyyy");

                    // The year-3 row is filed into the list bound as "listaPenultimo".
                    listaRemuneracaoReconhecidaAdministradoresConFisc.Add(remuneracaoReconhecidaAdministradoresView);
                }

                // Year 4: the same steps into the "Antepenultimo" caption view and the list bound
                // as "listaAntepenultimo".
                if (item.DatasExerciciosSociais.NumeroExercicioSocial == 4)
                {
                    // Year-4 totals go into the Antepenultimo-suffixed fields of the year-4
                    // caption view.
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TotalQuantidadeMembrosAntepenultimo = quantidadeMembrosAntepenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TotalQtdMembrosRemuneradosAntepenultimo = qtdMembrosRemuneradosAntepenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TotalValorFixoSalarioAntepenultimo = valorFixoSalarioAntepenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TotalValorFixoBeneficiosAntepenultimo = valorFixoBeneficiosAntepenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TotalValorFixoParticipacoesComitesAntepenultimo = valorFixoParticipacoesComitesAntepenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TotalValorFixoOutrosAntepenultimo = valorFixoOutrosAntepenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TotalValorVariavelBonusAntepenultimo = valorVariavelBonusAntepenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TotalValorVariavelParticipacaoResultadosAntepenultimo = valorVariavelParticipacaoResultadosAntepenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TotalValorVariavelParticipacoesReunioesAntepenultimo = valorVariavelParticipacoesReunioesAntepenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TotalValorVariavelComissoesAntepenultimo = valorVariavelComissoesAntepenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TotalValorVariavelOutrosAntepenultimo = valorVariavelOutrosAntepenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TotalValorBeneficiosPosEmpregoAntepenultimo = valorBeneficiosPosEmpregoAntepenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TotalValorBeneficiosCessacaoCargoAntepenultimo = valorBeneficiosCessacaoCargoAntepenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.TotalValorBeneficiosBaseadaAcoesAntepenultimo = valorBeneficiosBaseadaAcoesAntepenultimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
                    // The year-4 overall figure is taken from the entity.
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ValorTotalRemuneracaoAdministradorExercicioAntepenultimo = item.ValorTotalRemuneracaoAdministradorExercicio.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);

                    // The year-4 end date, read through RetornarDataTerminoExSoAntePenultimo, is
                    // checked and formatted like the others.
                    remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioAntepenultimo = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoAntePenultimo().Equals(new DateTime()) ? string.Empty :
                        datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoAntePenultimo().ToString("dd/MM/yyyy");

                    // The year-4 row is filed into the list bound as "listaAntepenultimo".
                    listaRemuneracaoReconhecidaAdministradoresTotal.Add(remuneracaoReconhecidaAdministradoresView);
                }
                #endregion
            }

            #endregion

            #region Setando os ROWS nos TextBox-ATUAL
            // Turns the bare end date into a heading by putting it into a fixed sentence together
            // with a translated word. Each view only ever gets the date field of its own year, so
            // that view's other three date fields are null or empty here and stay empty.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioAtual))
            {
                // Assigning string.Empty turns a null into an empty string, so the report receives
                // empty text instead of null.
                remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioAtual = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioAtual = string.Format("Remuneração total prevista para o {0} corrente {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioAtual); }

            // The year-2 to year-4 sentence reads "total do {0} em {1}", while the year-1 sentence
            // marks the amount as "prevista para o {0} corrente". Only {0} comes from a
            // translation key. With literal W and date 31/12/2020 the result is "Remuneração total
            // do W em 31/12/2020 - Valores Anuais".
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioUltimo))
            {
                // This field is never assigned on the year-1 view, so it always ends up empty.
                remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioUltimo = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioUltimo = string.Format("Remuneração total do {0} em {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioUltimo); }

            // The year-3 heading on the year-1 view is never filled, so this test always takes the
            // empty branch.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioPenultimo))
            {
                remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioPenultimo = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioPenultimo = string.Format("Remuneração total do {0} em {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioPenultimo); }

            // The year-4 heading on the year-1 view is never filled, so this test also always
            // takes the empty branch.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioAntepenultimo))
            {
                remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioAntepenultimo = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioAntepenultimo = string.Format("Remuneração total do {0} em {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisView.ExercicioAntepenultimo); }
            #endregion

            #region Setando os ROWS nos TextBox - ÚLTIMO
            // Same heading step for the year-2 view; in practice only ExercicioUltimo can be
            // filled here.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioAtual))
            {
                // On the year-2 view, ExercicioAtual is never assigned, so it always ends up as an
                // empty string.
                remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioAtual = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioAtual = string.Format("Remuneração total prevista para o {0} corrente {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioAtual); }

            // This is the one heading that can fire for the year-2 view. If the dates manager
            // returned 31/12/2019, the field becomes the fixed sentence with that date and the
            // translated word.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioUltimo))
            {
                // When the year-2 end date was missing, the field stays empty, and the report
                // shows no year-2 heading.
                remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioUltimo = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioUltimo = string.Format("Remuneração total do {0} em {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioUltimo); }

            // The year-3 heading on the year-2 view is never filled, so this test always takes the
            // empty branch.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioPenultimo))
            {
                remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioPenultimo = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioPenultimo = string.Format("Remuneração total do {0} em {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioPenultimo); }

            // The year-4 heading on the year-2 view is never filled, so this test also always
            // takes the empty branch.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioAntepenultimo))
            {
                remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioAntepenultimo = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioAntepenultimo = string.Format("Remuneração total do {0} em {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisViewUltimo.ExercicioAntepenultimo); }
            #endregion

            #region Setando os ROWS nos TextBox - PENÚLTMO
            // Same heading step for the year-3 view; in practice only ExercicioPenultimo can be
            // filled here.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioAtual))
            {
                // On the year-3 view, ExercicioAtual is never assigned, so it ends up empty.
                remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioAtual = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioAtual = string.Format("Remuneração total prevista para o {0} corrente {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioAtual); }

            // The year-2 heading on the year-3 view is never filled, so it ends up empty.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioUltimo))
            {
                remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioUltimo = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioUltimo = string.Format("Remuneração total do {0} em {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioUltimo); }

            // This is the one heading that can fire for the year-3 view. It uses the same sentence
            // form as years 2 and 4.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioPenultimo))
            {
                // When the year-3 end date was missing, the field stays empty, and the report
                // shows no year-3 heading.
                remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioPenultimo = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioPenultimo = string.Format("Remuneração total do {0} em {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioPenultimo); }

            // The year-4 heading on the year-3 view is never filled, so it ends up empty.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioAntepenultimo))
            {
                remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioAntepenultimo = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioAntepenultimo = string.Format("Remuneração total do {0} em {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo.ExercicioAntepenultimo); }
            #endregion

            #region Setando os ROWS nos TextBox - ANTEPENULTIMO
            // Same heading step for the year-4 view; in practice only ExercicioAntepenultimo can
            // be filled here.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioAtual))
            {
                // On the year-4 view, ExercicioAtual is never assigned, so it ends up empty.
                remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioAtual = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioAtual = string.Format("Remuneração total prevista para o {0} corrente {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioAtual); }

            // The year-2 heading on the year-4 view is never filled, so it ends up empty.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioUltimo))
            {
                remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioUltimo = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioUltimo = string.Format("Remuneração total do {0} em {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioUltimo); }

            // The year-3 heading on the year-4 view is never filled, so it ends up empty.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioPenultimo))
            {
                remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioPenultimo = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioPenultimo = string.Format("Remuneração total do {0} em {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioPenultimo); }

            // This is the one heading that can fire for the year-4 view.
            if (string.IsNullOrEmpty(remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioAntepenultimo))
            {
                // When the year-4 end date was missing, the field stays empty, and the report
                // shows no year-4 heading.
                remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioAntepenultimo = string.Empty;
            }
            else { remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioAntepenultimo = string.Format("Remuneração total do {0} em {1} - Valores Anuais", LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo.ExercicioAntepenultimo); }
            #endregion

            // The year-1 caption view is added to two lists, so "literais" and "literaisAtual"
            // expose the same object.
            listaRemuneracaoReconhecidaAdministradoresLiteraisAtual.Add(remuneracaoReconhecidaAdministradoresLiteraisView);
            // Each caption list gets its view unconditionally. A year with no entity is still
            // bound, with its labels set and its totals and date left unset.
            listaRemuneracaoReconhecidaAdministradoresLiterais.Add(remuneracaoReconhecidaAdministradoresLiteraisView);
            // The year-2 caption view is wrapped in a one-element list, which is what the data
            // source binding expects.
            listaRemuneracaoReconhecidaAdministradoresLiteraisUltimo.Add(remuneracaoReconhecidaAdministradoresLiteraisViewUltimo);
            // The year-3 caption view is wrapped in a one-element list.
            listaRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.Add(remuneracaoReconhecidaAdministradoresLiteraisViewPenultimo);
            // The year-4 caption view is wrapped in a one-element list.
            listaRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.Add(remuneracaoReconhecidaAdministradoresLiteraisViewAntepenultimo);

            // These names must match the dataset names in the .rdlc definition. A list that is
            // empty still gets bound, so the report always finds all nine datasets.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("listaAtual", listaRemuneracaoReconhecidaAdministradoresConAdm));
            // "listaUltimo" receives the year-2 rows from the list named for the executive board,
            // so the dataset name gives the year and the variable name does not.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("listaUltimo", listaRemuneracaoReconhecidaAdministradoresDirEst));
            // "listaPenultimo" receives the year-3 rows.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("listaPenultimo", listaRemuneracaoReconhecidaAdministradoresConFisc));
            // "listaAntepenultimo" receives the year-4 rows.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("listaAntepenultimo", listaRemuneracaoReconhecidaAdministradoresTotal));
            // "literais" and "literaisAtual" both carry the year-1 caption view, so the report can
            // read its labels and titles from either dataset.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", listaRemuneracaoReconhecidaAdministradoresLiterais));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literaisAtual", listaRemuneracaoReconhecidaAdministradoresLiteraisAtual));
            // These three data sources give the report one caption row each for years 2, 3 and 4.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literaisUltimo", listaRemuneracaoReconhecidaAdministradoresLiteraisUltimo));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literaisPenultimo", listaRemuneracaoReconhecidaAdministradoresLiteraisPenultimo));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literaisAntepenultimo", listaRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo));

            // Renders only when at least one year produced a row. If all four lists are empty, an
            // empty array is returned and RetornarRelatorio is never called, even though the data
            // sources above were already attached.
            arquivo = !(listaRemuneracaoReconhecidaAdministradoresConAdm.Count <= 0 && listaRemuneracaoReconhecidaAdministradoresDirEst.Count <= 0 && listaRemuneracaoReconhecidaAdministradoresConFisc.Count <= 0 && listaRemuneracaoReconhecidaAdministradoresTotal.Count <= 0) ? RetornarRelatorio() : (new byte[0]);
            // The caller receives either the bytes from RetornarRelatorio or a zero-length array.
            // Checking Length == 0 is therefore the way to tell that there was no year to show.
            return arquivo;
        }
    }
}
