/*
 * Builds one multi-part remuneration report as a byte array, taking rows from the entities that
 * RemuneracaoReconhecidaAdministradoresGerenciador lists for the current document number. Each
 * entity belongs to one social exercise, numbered 1 to 4. Each entity becomes one row object, with
 * its organ records spread into column groups for three organ codes. Its thirteen numeric fields
 * are summed into per-exercise totals on one of four label objects. The rows and labels are then
 * bound to the local report as nine named data sources. The report is rendered only when at least
 * one row list has entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Microsoft.Reporting.WinForms;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : Torvazo.Formularios.Apresentacao.Formularios.FormularioBase
    {
        #region Metodos

        #region 14 - Remuneração dos Administradores

        #region Remuneração Reconhecida do Resultado dos Administradores

        /// <summary>
        /// Returns the rendered report bytes, or a zero-length array when no entity has an exercise
        /// number from 1 to 4. The work runs in a fixed order: load the .rdlc, fill four label
        /// objects with translated captions, walk every entity to build rows and totals, turn the
        /// stored dates into sentences, register the data sources, then render. The relatorio
        /// argument is not read in this body; the report shape comes entirely from the .rdlc path
        /// and the gerenciador data.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.RemuneracaoDosAdministradores.Partes.RemuneracaoReconhecidaAdministradores relatorio)
        {
            // Default result: it stays zero-length unless the final check finds rows, so callers
            // can test Length == 0 to tell that there was nothing to print. It is never null.
            byte[] relReferencia = new byte[0];

            // The report definition is chosen before any data source is added. The nine names
            // registered at the end have to match the dataset names declared in this .rdlc,
            // because LocalReport binds data by dataset name; renaming a list here or in the file
            // without the other leaves that dataset without data.
            this.NovoRelatorio(@"Referencia\RelatorioRemuneracaoReconhecidaAdministradores.rdlc");

            // Four row lists, one per exercise number: Atual takes exercise 1, Ultimo 2, Penultimo
            // 3 and Antepenultimo 4. A list receives one row per entity with that number, so two
            // entities sharing an exercise number give two rows in the same list.
            List<ViewRelatorioRemuneracaoReconhecidaAdministradores> dataSourceAtual = new List<ViewRelatorioRemuneracaoReconhecidaAdministradores>();
            List<ViewRelatorioRemuneracaoReconhecidaAdministradores> dataSourceUltimo = new List<ViewRelatorioRemuneracaoReconhecidaAdministradores>();
            List<ViewRelatorioRemuneracaoReconhecidaAdministradores> dataSourcePenultimo = new List<ViewRelatorioRemuneracaoReconhecidaAdministradores>();
            List<ViewRelatorioRemuneracaoReconhecidaAdministradores> dataSourceAntepenultimo = new List<ViewRelatorioRemuneracaoReconhecidaAdministradores>();
            // Label lists hold exactly one object each by the end. dataSourceLiterais and
            // dataSourceLiteraisAtual both receive the same exercise-1 label object, so the report
            // sees identical data under the names "literais" and "literaisAtual".
            List<ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais> dataSourceLiterais = new List<ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais>();
            List<ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais> dataSourceLiteraisAtual = new List<ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais>();
            // These three lists each end up with the label object of the matching exercise (2, 3
            // or 4) and nothing else.
            List<ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais> dataSourceLiteraisUltimo = new List<ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais>();
            List<ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais> dataSourceLiteraisPenultimo = new List<ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais>();
            List<ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais> dataSourceLiteraisAntepenultimo = new List<ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais>();

            // ListaEntidade on this gerenciador is the source of every row;
            // ListarOrgaoAdministracao on the same instance supplies the organ captions. Both use
            // the document number held in _numeroSequencialDocumento.
            RemuneracaoReconhecidaAdministradoresGerenciador remuneracaoReconhecidaAdministradoresGerenciador = new RemuneracaoReconhecidaAdministradoresGerenciador(this._numeroSequencialDocumento);
            // Declared outside the loop but replaced with a new instance for each entity, so every
            // row added to a list is a distinct object. A row is never shared between two
            // exercises.
            ViewRelatorioRemuneracaoReconhecidaAdministradores remReAdmAtual = null;

            // Label object for exercise 1. Besides its own captions and totals, it is the object
            // published twice at the end, under "literais" and "literaisAtual".
            var viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais = new ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais();

            // Label object for exercise 2. It gets the same captions as the others, but only the
            // Ultimo-suffixed totals and date are written to it inside the loop.
            var _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo = new ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais();

            // Label object for exercise 3; inside the loop it only receives the Penultimo-suffixed
            // totals and date.
            var _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo = new ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais();

            // Label object for exercise 4; inside the loop it only receives the
            // Antepenultimo-suffixed totals and date.
            var _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo = new ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais();

            // Built from the same document number as the remuneration gerenciador, converted with
            // Convert.ToInt32. That conversion throws if the value cannot be represented as an
            // int, so a number outside that range stops the method before any data is read.
            DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciadors = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(this._numeroSequencialDocumento));

            // Called once, before the loop. The loop later reads the end dates through the
            // RetornarDataTerminoExSo... methods of this same instance, so those reads come after
            // this call.
            datasExerciciosSociaisGerenciadors.ListarDatas();

            // Lookup list for organ captions. Later it is searched with Find for each of the three
            // organ codes. It must contain an entry for each one: Find returns null when nothing
            // matches, and reading DescricaoOpcaoDominio from that null throws.
            var listarOrgaoAdministracao = remuneracaoReconhecidaAdministradoresGerenciador.ListarOrgaoAdministracao();

            #region ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais


            // Captions for the exercise-1 label object. Each value is the DescricaoLiteral of the
            // translated literal under the given key, so the captions follow whatever language
            // LiteralTraduzida resolves. The report title instead comes from the tooltip text of
            // the tree node that was passed in.
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TituloRelatorio = ((TreeNodeRelatorio)node).ToolTipText;
            // Caption for the member-count column. The number itself is formatted later with two
            // decimals, like every money column.
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.QuantidadeMembros = this.LiteralTraduzida("D01G14Q02C03S02").DescricaoLiteral;
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ValorFixoSalario = this.LiteralTraduzida("D01G14Q02C04S01").DescricaoLiteral;
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ValorFixoBeneficios = this.LiteralTraduzida("D01G14Q02C04S02").DescricaoLiteral;
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ValorFixoParticipacoesComites = this.LiteralTraduzida("D01G14Q02C04S03").DescricaoLiteral;
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ValorFixoOutros = this.LiteralTraduzida("D01G14Q02C04S04").DescricaoLiteral;
            // From here the C05 keys give the variable-remuneration captions: bonus, profit
            // sharing, meeting participation, commissions and others.
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ValorVariavelBonus = this.LiteralTraduzida("D01G14Q02C05S01").DescricaoLiteral;
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ValorVariavelParticipacaoResultados = this.LiteralTraduzida("D01G14Q02C05S02").DescricaoLiteral;
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ValorVariavelParticipacoesReunioes = this.LiteralTraduzida("D01G14Q02C05S03").DescricaoLiteral;
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ValorVariavelComissoes = this.LiteralTraduzida("D01G14Q02C05S04").DescricaoLiteral;
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ValorVariavelOutros = this.LiteralTraduzida("D01G14Q02C05S05").DescricaoLiteral;
            // The C06 keys give the captions for post-employment benefits, end-of-office benefits
            // and share-based remuneration. These three fields are summed alongside the fixed and
            // variable ones.
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ValorBeneficiosPosEmprego = this.LiteralTraduzida("D01G14Q02C06S01").DescricaoLiteral;
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ValorBeneficiosCessacaoCargo = this.LiteralTraduzida("D01G14Q02C06S02").DescricaoLiteral;
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ValorBeneficiosBaseadaAcoes = this.LiteralTraduzida("D01G14Q02C06S03").DescricaoLiteral;
            // Group headings (S00 keys) for the fixed and variable blocks, then captions for the
            // free-text descriptions and the observation field that each organ record carries.
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TituloRemuneracaoFixa = this.LiteralTraduzida("D01G14Q02C04S00").DescricaoLiteral;
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TituloRemuneracaoVariavel = this.LiteralTraduzida("D01G14Q02C05S00").DescricaoLiteral;
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.DescricaoOutrasRemuneracoesFixas = this.LiteralTraduzida("D01G14Q02C04S05").DescricaoLiteral;
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.DescricaoOutrasRemuneracoesVariaveis = this.LiteralTraduzida("D01G14Q02C05S06").DescricaoLiteral;
            viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.Observacao = this.LiteralTraduzida("D01G14Q02C07S00").DescricaoLiteral;

            // Same captions and same keys as the exercise-1 object, copied onto the exercise-2
            // object. Each label object is a separate data source, so each one needs its own full
            // set of captions. Adding a new caption means setting it on all four objects.
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TituloRelatorio = ((TreeNodeRelatorio)node).ToolTipText;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.QuantidadeMembros = this.LiteralTraduzida("D01G14Q02C03S02").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ValorFixoSalario = this.LiteralTraduzida("D01G14Q02C04S01").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ValorFixoBeneficios = this.LiteralTraduzida("D01G14Q02C04S02").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ValorFixoParticipacoesComites = this.LiteralTraduzida("D01G14Q02C04S03").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ValorFixoOutros = this.LiteralTraduzida("D01G14Q02C04S04").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ValorVariavelBonus = this.LiteralTraduzida("D01G14Q02C05S01").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ValorVariavelParticipacaoResultados = this.LiteralTraduzida("D01G14Q02C05S02").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ValorVariavelParticipacoesReunioes = this.LiteralTraduzida("D01G14Q02C05S03").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ValorVariavelComissoes = this.LiteralTraduzida("D01G14Q02C05S04").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ValorVariavelOutros = this.LiteralTraduzida("D01G14Q02C05S05").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ValorBeneficiosPosEmprego = this.LiteralTraduzida("D01G14Q02C06S01").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ValorBeneficiosCessacaoCargo = this.LiteralTraduzida("D01G14Q02C06S02").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ValorBeneficiosBaseadaAcoes = this.LiteralTraduzida("D01G14Q02C06S03").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TituloRemuneracaoFixa = this.LiteralTraduzida("D01G14Q02C04S00").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TituloRemuneracaoVariavel = this.LiteralTraduzida("D01G14Q02C05S00").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.DescricaoOutrasRemuneracoesFixas = this.LiteralTraduzida("D01G14Q02C04S05").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.DescricaoOutrasRemuneracoesVariaveis = this.LiteralTraduzida("D01G14Q02C05S06").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.Observacao = this.LiteralTraduzida("D01G14Q02C07S00").DescricaoLiteral;

            // Same caption set for the exercise-3 label object.
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TituloRelatorio = ((TreeNodeRelatorio)node).ToolTipText;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.QuantidadeMembros = this.LiteralTraduzida("D01G14Q02C03S02").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ValorFixoSalario = this.LiteralTraduzida("D01G14Q02C04S01").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ValorFixoBeneficios = this.LiteralTraduzida("D01G14Q02C04S02").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ValorFixoParticipacoesComites = this.LiteralTraduzida("D01G14Q02C04S03").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ValorFixoOutros = this.LiteralTraduzida("D01G14Q02C04S04").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ValorVariavelBonus = this.LiteralTraduzida("D01G14Q02C05S01").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ValorVariavelParticipacaoResultados = this.LiteralTraduzida("D01G14Q02C05S02").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ValorVariavelParticipacoesReunioes = this.LiteralTraduzida("D01G14Q02C05S03").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ValorVariavelComissoes = this.LiteralTraduzida("D01G14Q02C05S04").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ValorVariavelOutros = this.LiteralTraduzida("D01G14Q02C05S05").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ValorBeneficiosPosEmprego = this.LiteralTraduzida("D01G14Q02C06S01").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ValorBeneficiosCessacaoCargo = this.LiteralTraduzida("D01G14Q02C06S02").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ValorBeneficiosBaseadaAcoes = this.LiteralTraduzida("D01G14Q02C06S03").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TituloRemuneracaoFixa = this.LiteralTraduzida("D01G14Q02C04S00").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TituloRemuneracaoVariavel = this.LiteralTraduzida("D01G14Q02C05S00").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.DescricaoOutrasRemuneracoesFixas = this.LiteralTraduzida("D01G14Q02C04S05").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.DescricaoOutrasRemuneracoesVariaveis = this.LiteralTraduzida("D01G14Q02C05S06").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.Observacao = this.LiteralTraduzida("D01G14Q02C07S00").DescricaoLiteral;

            // Same caption set for the exercise-4 label object. After this block the four objects
            // differ only in what the loop writes to them.
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TituloRelatorio = ((TreeNodeRelatorio)node).ToolTipText;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.QuantidadeMembros = this.LiteralTraduzida("D01G14Q02C03S02").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ValorFixoSalario = this.LiteralTraduzida("D01G14Q02C04S01").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ValorFixoBeneficios = this.LiteralTraduzida("D01G14Q02C04S02").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ValorFixoParticipacoesComites = this.LiteralTraduzida("D01G14Q02C04S03").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ValorFixoOutros = this.LiteralTraduzida("D01G14Q02C04S04").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ValorVariavelBonus = this.LiteralTraduzida("D01G14Q02C05S01").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ValorVariavelParticipacaoResultados = this.LiteralTraduzida("D01G14Q02C05S02").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ValorVariavelParticipacoesReunioes = this.LiteralTraduzida("D01G14Q02C05S03").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ValorVariavelComissoes = this.LiteralTraduzida("D01G14Q02C05S04").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ValorVariavelOutros = this.LiteralTraduzida("D01G14Q02C05S05").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ValorBeneficiosPosEmprego = this.LiteralTraduzida("D01G14Q02C06S01").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ValorBeneficiosCessacaoCargo = this.LiteralTraduzida("D01G14Q02C06S02").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ValorBeneficiosBaseadaAcoes = this.LiteralTraduzida("D01G14Q02C06S03").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TituloRemuneracaoFixa = this.LiteralTraduzida("D01G14Q02C04S00").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TituloRemuneracaoVariavel = this.LiteralTraduzida("D01G14Q02C05S00").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.DescricaoOutrasRemuneracoesFixas = this.LiteralTraduzida("D01G14Q02C04S05").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.DescricaoOutrasRemuneracoesVariaveis = this.LiteralTraduzida("D01G14Q02C05S06").DescricaoLiteral;
            _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.Observacao = this.LiteralTraduzida("D01G14Q02C07S00").DescricaoLiteral;

            #endregion

            // One pass per entity. Each entity holds the organ records of a single exercise, read
            // from DatasExerciciosSociais.NumeroExercicioSocial. The four if blocks after the
            // inner loop route the row and totals by that number. An entity numbered outside 1 to
            // 4 is still walked, but its row and totals are discarded.
            foreach (Entidades.RemuneracaoReconhecidaAdministradores remuneracaoReconhecidaAdministradores in
                remuneracaoReconhecidaAdministradoresGerenciador.ListaEntidade)
            {
                // Accumulators are declared inside the outer loop, so they restart at zero for
                // every entity. Sums from two entities with the same exercise number are never
                // combined. When the second entity is written out, its totals replace the first
                // one's on the label object, while both rows stay in the row list.
                decimal totalQuantidadeMembrosAtual = 0;
                decimal totalValorFixoSalarioAtual = 0;
                decimal totalValorFixoBeneficiosAtual = 0;
                decimal totalValorFixoParticipacoesComitesAtual = 0;
                decimal totalValorFixoOutrosAtual = 0;
                decimal totalValorVariavelBonusAtual = 0;
                decimal totalValorVariavelParticipacaoResultadosAtual = 0;
                decimal totalValorVariavelParticipacoesReunioesAtual = 0;
                decimal totalValorVariavelComissoesAtual = 0;
                decimal totalValorVariavelOutrosAtual = 0;
                decimal totalValorBeneficiosPosEmpregoAtual = 0;
                decimal totalValorBeneficiosCessacaoCargoAtual = 0;
                decimal totalValorBeneficiosBaseadaAcoesAtual = 0;

                // Exercise-2 accumulators. Only the set matching the entity's exercise number is
                // ever added to; the other three sets stay at zero for this entity.
                decimal totalQuantidadeMembrosUltimo = 0;
                decimal totalValorFixoSalarioUltimo = 0;
                decimal totalValorFixoBeneficiosUltimo = 0;
                decimal totalValorFixoParticipacoesComitesUltimo = 0;
                decimal totalValorFixoOutrosUltimo = 0;
                decimal totalValorVariavelBonusUltimo = 0;
                decimal totalValorVariavelParticipacaoResultadosUltimo = 0;
                decimal totalValorVariavelParticipacoesReunioesUltimo = 0;
                decimal totalValorVariavelComissoesUltimo = 0;
                decimal totalValorVariavelOutrosUltimo = 0;
                decimal totalValorBeneficiosPosEmpregoUltimo = 0;
                decimal totalValorBeneficiosCessacaoCargoUltimo = 0;
                decimal totalValorBeneficiosBaseadaAcoesUltimo = 0;

                // Exercise-3 accumulators, same rules as above.
                decimal totalQuantidadeMembrosPenultimo = 0;
                decimal totalValorFixoSalarioPenultimo = 0;
                decimal totalValorFixoBeneficiosPenultimo = 0;
                decimal totalValorFixoParticipacoesComitesPenultimo = 0;
                decimal totalValorFixoOutrosPenultimo = 0;
                decimal totalValorVariavelBonusPenultimo = 0;
                decimal totalValorVariavelParticipacaoResultadosPenultimo = 0;
                decimal totalValorVariavelParticipacoesReunioesPenultimo = 0;
                decimal totalValorVariavelComissoesPenultimo = 0;
                decimal totalValorVariavelOutrosPenultimo = 0;
                decimal totalValorBeneficiosPosEmpregoPenultimo = 0;
                decimal totalValorBeneficiosCessacaoCargoPenultimo = 0;
                decimal totalValorBeneficiosBaseadaAcoesPenultimo = 0;

                // Exercise-4 accumulators, same rules as above.
                decimal totalQuantidadeMembrosAntepenultimo = 0;
                decimal totalValorFixoSalarioAntepenultimo = 0;
                decimal totalValorFixoBeneficiosAntepenultimo = 0;
                decimal totalValorFixoParticipacoesComitesAntepenultimo = 0;
                decimal totalValorFixoOutrosAntepenultimo = 0;
                decimal totalValorVariavelBonusAntepenultimo = 0;
                decimal totalValorVariavelParticipacaoResultadosAntepenultimo = 0;
                decimal totalValorVariavelParticipacoesReunioesAntepenultimo = 0;
                decimal totalValorVariavelComissoesAntepenultimo = 0;
                decimal totalValorVariavelOutrosAntepenultimo = 0;
                decimal totalValorBeneficiosPosEmpregoAntepenultimo = 0;
                decimal totalValorBeneficiosCessacaoCargoAntepenultimo = 0;
                decimal totalValorBeneficiosBaseadaAcoesAntepenultimo = 0;

                // A fresh row for this entity, so columns of organs without a record keep the
                // default values of a new ViewRelatorioRemuneracaoReconhecidaAdministradores
                // rather than values left over from the previous entity.
                remReAdmAtual = new ViewRelatorioRemuneracaoReconhecidaAdministradores();

                // Inner pass over this entity's organ records. Each record fills one column group
                // of the row through the switch and is then added to the exercise totals.
                foreach (RemuneracaoReconhecidaOrgao remuneracaoReconhecidaOrgao in
                    remuneracaoReconhecidaAdministradores.RemuneracaoReconhecidaOrgao)
                {
                    // The organ code decides which column group (_ConAdm, _DirEst or _ConFis)
                    // receives the record's values.
                    long idOrgaoAdm =
                            remuneracaoReconhecidaOrgao.
                                CodigoOrgaoAdministrador;

                    // Only three codes have a case. A record with any other code writes nothing
                    // into the row but still reaches the totals below, because the summing blocks
                    // sit after the switch. If two records share a code, the later one overwrites
                    // that column group, while both are summed.
                    switch (idOrgaoAdm)
                    {
                        // Board column group. The numeric fields are turned into text with the
                        // pattern "###,###,###,###,###,##0.00" in Idioma.Cultura. This gives group
                        // separators and exactly two decimals; for example 1234567.5 becomes
                        // "1,234,567.50" in a culture using commas for grouping and a point for
                        // decimals, and 0 becomes "0.00".
                        case (int)OrgaoAdministracao.ConselhoAdministracaoCodigo:

                            // The member count goes through the same two-decimal pattern as the
                            // money values, so 3 members appear as "3.00" (with that culture's
                            // decimal mark).
                            remReAdmAtual.QuantidadeMembros_ConAdm = remuneracaoReconhecidaOrgao.QuantidadeMembros.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorFixoSalario_ConAdm = remuneracaoReconhecidaOrgao.ValorFixoSalario.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorFixoBeneficios_ConAdm = remuneracaoReconhecidaOrgao.ValorFixoBeneficios.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorFixoParticipacoesComites_ConAdm = remuneracaoReconhecidaOrgao.ValorFixoParticipacoesComites.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorFixoOutros_ConAdm = remuneracaoReconhecidaOrgao.ValorFixoOutros.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            // Description and observation fields are copied as they are, without
                            // formatting. A null here reaches the report as null.
                            remReAdmAtual.DescricaoOutrasRemuneracoesFixas_ConAdm = remuneracaoReconhecidaOrgao.DescricaoOutrasRemuneracoesFixas;
                            remReAdmAtual.ValorVariavelBonus_ConAdm = remuneracaoReconhecidaOrgao.ValorVariavelBonus.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorVariavelParticipacaoResultados_ConAdm = remuneracaoReconhecidaOrgao.ValorVariavelParticipacaoResultados.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorVariavelParticipacoesReunioes_ConAdm = remuneracaoReconhecidaOrgao.ValorVariavelParticipacoesReunioes.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorVariavelComissoes_ConAdm = remuneracaoReconhecidaOrgao.ValorVariavelComissoes.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorVariavelOutros_ConAdm = remuneracaoReconhecidaOrgao.ValorVariavelOutros.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.DescricaoOutrasRemuneracoesVariaveis_ConAdm = remuneracaoReconhecidaOrgao.DescricaoOutrasRemuneracoesVariaveis;
                            remReAdmAtual.Observacao_ConAdm = remuneracaoReconhecidaOrgao.Observacao;
                            remReAdmAtual.ValorBeneficiosPosEmprego_ConAdm = remuneracaoReconhecidaOrgao.ValorBeneficiosPosEmprego.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorBeneficiosCessacaoCargo_ConAdm = remuneracaoReconhecidaOrgao.ValorBeneficiosCessacaoCargo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorBeneficiosBaseadaAcoes_ConAdm = remuneracaoReconhecidaOrgao.ValorBeneficiosBaseadaAcoes.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            // The organ's total is formatted for display only. It is not added
                            // into any accumulator, and the per-exercise grand total is taken
                            // later from the entity itself.
                            remReAdmAtual.ValorTotalRemuneracao_ConAdm = remuneracaoReconhecidaOrgao.ValorTotalRemuneracao.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            break;
                        // Statutory board column group, filled field for field like the block
                        // above but into the _DirEst properties.
                        case (int)OrgaoAdministracao.DiretoriaEstatutariaCodigo:

                            remReAdmAtual.QuantidadeMembros_DirEst = remuneracaoReconhecidaOrgao.QuantidadeMembros.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorFixoSalario_DirEst = remuneracaoReconhecidaOrgao.ValorFixoSalario.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorFixoBeneficios_DirEst = remuneracaoReconhecidaOrgao.ValorFixoBeneficios.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorFixoParticipacoesComites_DirEst = remuneracaoReconhecidaOrgao.ValorFixoParticipacoesComites.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorFixoOutros_DirEst = remuneracaoReconhecidaOrgao.ValorFixoOutros.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.DescricaoOutrasRemuneracoesFixas_DirEst = remuneracaoReconhecidaOrgao.DescricaoOutrasRemuneracoesFixas;
                            remReAdmAtual.ValorVariavelBonus_DirEst = remuneracaoReconhecidaOrgao.ValorVariavelBonus.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorVariavelParticipacaoResultados_DirEst = remuneracaoReconhecidaOrgao.ValorVariavelParticipacaoResultados.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorVariavelParticipacoesReunioes_DirEst = remuneracaoReconhecidaOrgao.ValorVariavelParticipacoesReunioes.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorVariavelComissoes_DirEst = remuneracaoReconhecidaOrgao.ValorVariavelComissoes.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorVariavelOutros_DirEst = remuneracaoReconhecidaOrgao.ValorVariavelOutros.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.DescricaoOutrasRemuneracoesVariaveis_DirEst = remuneracaoReconhecidaOrgao.DescricaoOutrasRemuneracoesVariaveis;
                            remReAdmAtual.Observacao_DirEst = remuneracaoReconhecidaOrgao.Observacao;
                            remReAdmAtual.ValorBeneficiosPosEmprego_DirEst = remuneracaoReconhecidaOrgao.ValorBeneficiosPosEmprego.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorBeneficiosCessacaoCargo_DirEst = remuneracaoReconhecidaOrgao.ValorBeneficiosCessacaoCargo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorBeneficiosBaseadaAcoes_DirEst = remuneracaoReconhecidaOrgao.ValorBeneficiosBaseadaAcoes.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorTotalRemuneracao_DirEst = remuneracaoReconhecidaOrgao.ValorTotalRemuneracao.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);

                            break;
                        // Fiscal council column group, filled the same way into the _ConFis
                        // properties.
                        case (int)OrgaoAdministracao.ConselhoFiscalCodigo:

                            remReAdmAtual.QuantidadeMembros_ConFis = remuneracaoReconhecidaOrgao.QuantidadeMembros.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorFixoSalario_ConFis = remuneracaoReconhecidaOrgao.ValorFixoSalario.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorFixoBeneficios_ConFis = remuneracaoReconhecidaOrgao.ValorFixoBeneficios.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorFixoParticipacoesComites_ConFis = remuneracaoReconhecidaOrgao.ValorFixoParticipacoesComites.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorFixoOutros_ConFis = remuneracaoReconhecidaOrgao.ValorFixoOutros.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.DescricaoOutrasRemuneracoesFixas_ConFis = remuneracaoReconhecidaOrgao.DescricaoOutrasRemuneracoesFixas;
                            remReAdmAtual.ValorVariavelBonus_ConFis = remuneracaoReconhecidaOrgao.ValorVariavelBonus.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorVariavelParticipacaoResultados_ConFis = remuneracaoReconhecidaOrgao.ValorVariavelParticipacaoResultados.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorVariavelParticipacoesReunioes_ConFis = remuneracaoReconhecidaOrgao.ValorVariavelParticipacoesReunioes.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorVariavelComissoes_ConFis = remuneracaoReconhecidaOrgao.ValorVariavelComissoes.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorVariavelOutros_ConFis = remuneracaoReconhecidaOrgao.ValorVariavelOutros.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.DescricaoOutrasRemuneracoesVariaveis_ConFis = remuneracaoReconhecidaOrgao.DescricaoOutrasRemuneracoesVariaveis;
                            remReAdmAtual.Observacao_ConFis = remuneracaoReconhecidaOrgao.Observacao;
                            remReAdmAtual.ValorBeneficiosPosEmprego_ConFis = remuneracaoReconhecidaOrgao.ValorBeneficiosPosEmprego.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorBeneficiosCessacaoCargo_ConFis = remuneracaoReconhecidaOrgao.ValorBeneficiosCessacaoCargo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorBeneficiosBaseadaAcoes_ConFis = remuneracaoReconhecidaOrgao.ValorBeneficiosBaseadaAcoes.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                            remReAdmAtual.ValorTotalRemuneracao_ConFis = remuneracaoReconhecidaOrgao.ValorTotalRemuneracao.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);

                            break;
                    }

                    // Summing for exercise 1. This runs for every organ record, whatever its code,
                    // after the switch. Four separate if checks are used; since an entity has one
                    // exercise number, at most one of them adds anything.
                    if (remuneracaoReconhecidaAdministradores.DatasExerciciosSociais.NumeroExercicioSocial == 1)
                    {
                        // Worked example: an exercise-1 entity with three organ records whose
                        // ValorFixoSalario values are 100.00, 250.50 and 49.50 ends this loop with
                        // totalValorFixoSalarioAtual at 400.00. That later shows as "400.00" under
                        // comma-grouping, point-decimal formatting.
                        totalQuantidadeMembrosAtual += remuneracaoReconhecidaOrgao.QuantidadeMembros;
                        totalValorFixoSalarioAtual += remuneracaoReconhecidaOrgao.ValorFixoSalario;
                        totalValorFixoBeneficiosAtual += remuneracaoReconhecidaOrgao.ValorFixoBeneficios;
                        totalValorFixoParticipacoesComitesAtual += remuneracaoReconhecidaOrgao.ValorFixoParticipacoesComites;
                        totalValorFixoOutrosAtual += remuneracaoReconhecidaOrgao.ValorFixoOutros;
                        totalValorVariavelBonusAtual += remuneracaoReconhecidaOrgao.ValorVariavelBonus;
                        totalValorVariavelParticipacaoResultadosAtual += remuneracaoReconhecidaOrgao.ValorVariavelParticipacaoResultados;
                        totalValorVariavelParticipacoesReunioesAtual += remuneracaoReconhecidaOrgao.ValorVariavelParticipacoesReunioes;
                        totalValorVariavelComissoesAtual += remuneracaoReconhecidaOrgao.ValorVariavelComissoes;
                        totalValorVariavelOutrosAtual += remuneracaoReconhecidaOrgao.ValorVariavelOutros;
                        totalValorBeneficiosPosEmpregoAtual += remuneracaoReconhecidaOrgao.ValorBeneficiosPosEmprego;
                        totalValorBeneficiosCessacaoCargoAtual += remuneracaoReconhecidaOrgao.ValorBeneficiosCessacaoCargo;
                        totalValorBeneficiosBaseadaAcoesAtual += remuneracaoReconhecidaOrgao.ValorBeneficiosBaseadaAcoes;
                    }
                    // Same thirteen sums for exercise 2, into the Ultimo accumulators.
                    if (remuneracaoReconhecidaAdministradores.DatasExerciciosSociais.NumeroExercicioSocial == 2)
                    {
                        totalQuantidadeMembrosUltimo += remuneracaoReconhecidaOrgao.QuantidadeMembros;
                        totalValorFixoSalarioUltimo += remuneracaoReconhecidaOrgao.ValorFixoSalario;
                        totalValorFixoBeneficiosUltimo += remuneracaoReconhecidaOrgao.ValorFixoBeneficios;
                        totalValorFixoParticipacoesComitesUltimo += remuneracaoReconhecidaOrgao.ValorFixoParticipacoesComites;
                        totalValorFixoOutrosUltimo += remuneracaoReconhecidaOrgao.ValorFixoOutros;
                        totalValorVariavelBonusUltimo += remuneracaoReconhecidaOrgao.ValorVariavelBonus;
                        totalValorVariavelParticipacaoResultadosUltimo += remuneracaoReconhecidaOrgao.ValorVariavelParticipacaoResultados;
                        totalValorVariavelParticipacoesReunioesUltimo += remuneracaoReconhecidaOrgao.ValorVariavelParticipacoesReunioes;
                        totalValorVariavelComissoesUltimo += remuneracaoReconhecidaOrgao.ValorVariavelComissoes;
                        totalValorVariavelOutrosUltimo += remuneracaoReconhecidaOrgao.ValorVariavelOutros;
                        totalValorBeneficiosPosEmpregoUltimo += remuneracaoReconhecidaOrgao.ValorBeneficiosPosEmprego;
                        totalValorBeneficiosCessacaoCargoUltimo += remuneracaoReconhecidaOrgao.ValorBeneficiosCessacaoCargo;
                        totalValorBeneficiosBaseadaAcoesUltimo += remuneracaoReconhecidaOrgao.ValorBeneficiosBaseadaAcoes;
                    }
                    // Same thirteen sums for exercise 3, into the Penultimo accumulators.
                    if (remuneracaoReconhecidaAdministradores.DatasExerciciosSociais.NumeroExercicioSocial == 3)
                    {
                        totalQuantidadeMembrosPenultimo += remuneracaoReconhecidaOrgao.QuantidadeMembros;
                        totalValorFixoSalarioPenultimo += remuneracaoReconhecidaOrgao.ValorFixoSalario;
                        totalValorFixoBeneficiosPenultimo += remuneracaoReconhecidaOrgao.ValorFixoBeneficios;
                        totalValorFixoParticipacoesComitesPenultimo += remuneracaoReconhecidaOrgao.ValorFixoParticipacoesComites;
                        totalValorFixoOutrosPenultimo += remuneracaoReconhecidaOrgao.ValorFixoOutros;
                        totalValorVariavelBonusPenultimo += remuneracaoReconhecidaOrgao.ValorVariavelBonus;
                        totalValorVariavelParticipacaoResultadosPenultimo += remuneracaoReconhecidaOrgao.ValorVariavelParticipacaoResultados;
                        totalValorVariavelParticipacoesReunioesPenultimo += remuneracaoReconhecidaOrgao.ValorVariavelParticipacoesReunioes;
                        totalValorVariavelComissoesPenultimo += remuneracaoReconhecidaOrgao.ValorVariavelComissoes;
                        totalValorVariavelOutrosPenultimo += remuneracaoReconhecidaOrgao.ValorVariavelOutros;
                        totalValorBeneficiosPosEmpregoPenultimo += remuneracaoReconhecidaOrgao.ValorBeneficiosPosEmprego;
                        totalValorBeneficiosCessacaoCargoPenultimo += remuneracaoReconhecidaOrgao.ValorBeneficiosCessacaoCargo;
                        totalValorBeneficiosBaseadaAcoesPenultimo += remuneracaoReconhecidaOrgao.ValorBeneficiosBaseadaAcoes;
                    }
                    // Same thirteen sums for exercise 4, into the Antepenultimo accumulators.
                    if (remuneracaoReconhecidaAdministradores.DatasExerciciosSociais.NumeroExercicioSocial == 4)
                    {
                        totalQuantidadeMembrosAntepenultimo += remuneracaoReconhecidaOrgao.QuantidadeMembros;
                        totalValorFixoSalarioAntepenultimo += remuneracaoReconhecidaOrgao.ValorFixoSalario;
                        totalValorFixoBeneficiosAntepenultimo += remuneracaoReconhecidaOrgao.ValorFixoBeneficios;
                        totalValorFixoParticipacoesComitesAntepenultimo += remuneracaoReconhecidaOrgao.ValorFixoParticipacoesComites;
                        totalValorFixoOutrosAntepenultimo += remuneracaoReconhecidaOrgao.ValorFixoOutros;
                        totalValorVariavelBonusAntepenultimo += remuneracaoReconhecidaOrgao.ValorVariavelBonus;
                        totalValorVariavelParticipacaoResultadosAntepenultimo += remuneracaoReconhecidaOrgao.ValorVariavelParticipacaoResultados;
                        totalValorVariavelParticipacoesReunioesAntepenultimo += remuneracaoReconhecidaOrgao.ValorVariavelParticipacoesReunioes;
                        totalValorVariavelComissoesAntepenultimo += remuneracaoReconhecidaOrgao.ValorVariavelComissoes;
                        totalValorVariavelOutrosAntepenultimo += remuneracaoReconhecidaOrgao.ValorVariavelOutros;
                        totalValorBeneficiosPosEmpregoAntepenultimo += remuneracaoReconhecidaOrgao.ValorBeneficiosPosEmprego;
                        totalValorBeneficiosCessacaoCargoAntepenultimo += remuneracaoReconhecidaOrgao.ValorBeneficiosCessacaoCargo;
                        totalValorBeneficiosBaseadaAcoesAntepenultimo += remuneracaoReconhecidaOrgao.ValorBeneficiosBaseadaAcoes;
                    }


                    // The organ column headings come from the lookup list, matching CodigoOpcao
                    // against each organ code converted to Int16. They are set inside the inner
                    // loop and do not depend on the current record, so repeated passes write the
                    // same text. If no entity has any organ record, these headings are never
                    // assigned.
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TituloConAdm = listarOrgaoAdministracao.Find(dd => dd.Dominio.CodigoOpcao == Convert.ToInt16(Entidades.OrgaoAdministracao.ConselhoAdministracaoCodigo)).DescricaoOpcaoDominio;
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TituloDirEst = listarOrgaoAdministracao.Find(dd => dd.Dominio.CodigoOpcao == Convert.ToInt16(Entidades.OrgaoAdministracao.DiretoriaEstatutariaCodigo)).DescricaoOpcaoDominio;
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TituloConFis = listarOrgaoAdministracao.Find(dd => dd.Dominio.CodigoOpcao == Convert.ToInt16(Entidades.OrgaoAdministracao.ConselhoFiscalCodigo)).DescricaoOpcaoDominio;

                    // The same three headings are written to the exercise-2 label object. Each
                    // label object is bound separately, so each one needs its own copy.
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TituloConAdm = listarOrgaoAdministracao.Find(dd => dd.Dominio.CodigoOpcao == Convert.ToInt16(Entidades.OrgaoAdministracao.ConselhoAdministracaoCodigo)).DescricaoOpcaoDominio;
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TituloDirEst = listarOrgaoAdministracao.Find(dd => dd.Dominio.CodigoOpcao == Convert.ToInt16(Entidades.OrgaoAdministracao.DiretoriaEstatutariaCodigo)).DescricaoOpcaoDominio;
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TituloConFis = listarOrgaoAdministracao.Find(dd => dd.Dominio.CodigoOpcao == Convert.ToInt16(Entidades.OrgaoAdministracao.ConselhoFiscalCodigo)).DescricaoOpcaoDominio;

                    // Same headings for the exercise-3 label object.
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TituloConAdm = listarOrgaoAdministracao.Find(dd => dd.Dominio.CodigoOpcao == Convert.ToInt16(Entidades.OrgaoAdministracao.ConselhoAdministracaoCodigo)).DescricaoOpcaoDominio;
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TituloDirEst = listarOrgaoAdministracao.Find(dd => dd.Dominio.CodigoOpcao == Convert.ToInt16(Entidades.OrgaoAdministracao.DiretoriaEstatutariaCodigo)).DescricaoOpcaoDominio;
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TituloConFis = listarOrgaoAdministracao.Find(dd => dd.Dominio.CodigoOpcao == Convert.ToInt16(Entidades.OrgaoAdministracao.ConselhoFiscalCodigo)).DescricaoOpcaoDominio;

                    // Same headings for the exercise-4 label object.
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TituloConAdm = listarOrgaoAdministracao.Find(dd => dd.Dominio.CodigoOpcao == Convert.ToInt16(Entidades.OrgaoAdministracao.ConselhoAdministracaoCodigo)).DescricaoOpcaoDominio;
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TituloDirEst = listarOrgaoAdministracao.Find(dd => dd.Dominio.CodigoOpcao == Convert.ToInt16(Entidades.OrgaoAdministracao.DiretoriaEstatutariaCodigo)).DescricaoOpcaoDominio;
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TituloConFis = listarOrgaoAdministracao.Find(dd => dd.Dominio.CodigoOpcao == Convert.ToInt16(Entidades.OrgaoAdministracao.ConselhoFiscalCodigo)).DescricaoOpcaoDominio;

                }

                // After all organ records of the entity are summed, the totals, the grand total
                // and the end date are written to the label object of the entity's exercise, and
                // the row goes into the matching list. With no organ records, the totals written
                // are all "0.00".
                if (remuneracaoReconhecidaAdministradores.DatasExerciciosSociais.NumeroExercicioSocial == 1)
                {
                    // Accumulated sums are turned into text with the same two-decimal pattern and
                    // culture as the row cells.
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TotalQuantidadeMembrosAtual = totalQuantidadeMembrosAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TotalValorFixoSalarioAtual = totalValorFixoSalarioAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TotalValorFixoBeneficiosAtual = totalValorFixoBeneficiosAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TotalValorFixoParticipacoesComitesAtual = totalValorFixoParticipacoesComitesAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TotalValorFixoOutrosAtual = totalValorFixoOutrosAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TotalValorVariavelBonusAtual = totalValorVariavelBonusAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TotalValorVariavelParticipacaoResultadosAtual = totalValorVariavelParticipacaoResultadosAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TotalValorVariavelParticipacoesReunioesAtual = totalValorVariavelParticipacoesReunioesAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TotalValorVariavelComissoesAtual = totalValorVariavelComissoesAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TotalValorVariavelOutrosAtual = totalValorVariavelOutrosAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TotalValorBeneficiosPosEmpregoAtual = totalValorBeneficiosPosEmpregoAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TotalValorBeneficiosCessacaoCargoAtual = totalValorBeneficiosCessacaoCargoAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.TotalValorBeneficiosBaseadaAcoesAtual = totalValorBeneficiosBaseadaAcoesAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    // The exercise grand total is the value stored on the entity, not a sum of the
                    // thirteen fields above. The report can therefore show a total that the
                    // itemised fields do not add up to.
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ValorTotalRemuneracaoAdministradorExercicioAtual = remuneracaoReconhecidaAdministradores.ValorTotalRemuneracaoAdministradorExercicio.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    // DateTime.MinValue is treated as "no date" and becomes an empty string; any
                    // other date is written as day/month/year. The "/" in the pattern takes the
                    // current culture's date separator, because no culture is passed here, unlike
                    // the numeric formatting. The empty-string case is what the post-loop checks
                    // rely on to leave the sentence blank.
                    viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioAtual = DateTime.MinValue.Equals(datasExerciciosSociaisGerenciadors.RetornarDataTerminoExSoEmCurso()) ? string.Empty : datasExerciciosSociaisGerenciadors.RetornarDataTerminoExSoEmCurso().ToString("dd/MM/yyyy");

                    // The row joins the exercise-1 list only after it is fully filled.
                    dataSourceAtual.Add(remReAdmAtual);
                }
                // Exercise 2: writes the Ultimo totals, grand total and end date to the exercise-2
                // label object, then stores the row.
                if (remuneracaoReconhecidaAdministradores.DatasExerciciosSociais.NumeroExercicioSocial == 2)
                {
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TotalQuantidadeMembrosUltimo = totalQuantidadeMembrosUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TotalValorFixoSalarioUltimo = totalValorFixoSalarioUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TotalValorFixoBeneficiosUltimo = totalValorFixoBeneficiosUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TotalValorFixoParticipacoesComitesUltimo = totalValorFixoParticipacoesComitesUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TotalValorFixoOutrosUltimo = totalValorFixoOutrosUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TotalValorVariavelBonusUltimo = totalValorVariavelBonusUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TotalValorVariavelParticipacaoResultadosUltimo = totalValorVariavelParticipacaoResultadosUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TotalValorVariavelParticipacoesReunioesUltimo = totalValorVariavelParticipacoesReunioesUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TotalValorVariavelComissoesUltimo = totalValorVariavelComissoesUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TotalValorVariavelOutrosUltimo = totalValorVariavelOutrosUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TotalValorBeneficiosPosEmpregoUltimo = totalValorBeneficiosPosEmpregoUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TotalValorBeneficiosCessacaoCargoUltimo = totalValorBeneficiosCessacaoCargoUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.TotalValorBeneficiosBaseadaAcoesUltimo = totalValorBeneficiosBaseadaAcoesUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ValorTotalRemuneracaoAdministradorExercicioUltimo = remuneracaoReconhecidaAdministradores.ValorTotalRemuneracaoAdministradorExercicio.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    // Same MinValue-to-empty rule, using the end date of the previous exercise
                    // (RetornarDataTerminoExSoUltimo).
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioUltimo = DateTime.MinValue.Equals(datasExerciciosSociaisGerenciadors.RetornarDataTerminoExSoUltimo()) ? string.Empty : datasExerciciosSociaisGerenciadors.RetornarDataTerminoExSoUltimo().ToString("dd/MM/yyyy");
                    dataSourceUltimo.Add(remReAdmAtual);
                }
                // Exercise 3: writes the Penultimo totals, grand total and end date to the
                // exercise-3 label object, then stores the row.
                if (remuneracaoReconhecidaAdministradores.DatasExerciciosSociais.NumeroExercicioSocial == 3)
                {
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TotalQuantidadeMembrosPenultimo = totalQuantidadeMembrosPenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TotalValorFixoSalarioPenultimo = totalValorFixoSalarioPenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TotalValorFixoBeneficiosPenultimo = totalValorFixoBeneficiosPenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TotalValorFixoParticipacoesComitesPenultimo = totalValorFixoParticipacoesComitesPenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TotalValorFixoOutrosPenultimo = totalValorFixoOutrosPenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TotalValorVariavelBonusPenultimo = totalValorVariavelBonusPenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TotalValorVariavelParticipacaoResultadosPenultimo = totalValorVariavelParticipacaoResultadosPenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TotalValorVariavelParticipacoesReunioesPenultimo = totalValorVariavelParticipacoesReunioesPenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TotalValorVariavelComissoesPenultimo = totalValorVariavelComissoesPenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TotalValorVariavelOutrosPenultimo = totalValorVariavelOutrosPenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TotalValorBeneficiosPosEmpregoPenultimo = totalValorBeneficiosPosEmpregoPenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TotalValorBeneficiosCessacaoCargoPenultimo = totalValorBeneficiosCessacaoCargoPenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.TotalValorBeneficiosBaseadaAcoesPenultimo = totalValorBeneficiosBaseadaAcoesPenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ValorTotalRemuneracaoAdministradorExercicioPenultimo = remuneracaoReconhecidaAdministradores.ValorTotalRemuneracaoAdministradorExercicio.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioPenultimo = DateTime.MinValue.Equals(datasExerciciosSociaisGerenciadors.RetornarDataTerminoExSoPenultimo()) ? string.Empty : datasExerciciosSociaisGerenciadors.RetornarDataTerminoExSoPenultimo().ToString("dd/MM/yyyy");
                    dataSourcePenultimo.Add(remReAdmAtual);
                }
                // Exercise 4: writes the Antepenultimo totals, grand total and end date to the
                // exercise-4 label object, then stores the row.
                if (remuneracaoReconhecidaAdministradores.DatasExerciciosSociais.NumeroExercicioSocial == 4)
                {
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TotalQuantidadeMembrosAntepenultimo = totalQuantidadeMembrosAntepenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TotalValorFixoSalarioAntepenultimo = totalValorFixoSalarioAntepenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TotalValorFixoBeneficiosAntepenultimo = totalValorFixoBeneficiosAntepenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TotalValorFixoParticipacoesComitesAntepenultimo = totalValorFixoParticipacoesComitesAntepenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TotalValorFixoOutrosAntepenultimo = totalValorFixoOutrosAntepenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TotalValorVariavelBonusAntepenultimo = totalValorVariavelBonusAntepenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TotalValorVariavelParticipacaoResultadosAntepenultimo = totalValorVariavelParticipacaoResultadosAntepenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TotalValorVariavelParticipacoesReunioesAntepenultimo = totalValorVariavelParticipacoesReunioesAntepenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TotalValorVariavelComissoesAntepenultimo = totalValorVariavelComissoesAntepenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TotalValorVariavelOutrosAntepenultimo = totalValorVariavelOutrosAntepenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TotalValorBeneficiosPosEmpregoAntepenultimo = totalValorBeneficiosPosEmpregoAntepenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TotalValorBeneficiosCessacaoCargoAntepenultimo = totalValorBeneficiosCessacaoCargoAntepenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.TotalValorBeneficiosBaseadaAcoesAntepenultimo = totalValorBeneficiosBaseadaAcoesAntepenultimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ValorTotalRemuneracaoAdministradorExercicioAntepenultimo = remuneracaoReconhecidaAdministradores.ValorTotalRemuneracaoAdministradorExercicio.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
                    _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioAntepenultimo = DateTime.MinValue.Equals(datasExerciciosSociaisGerenciadors.RetornarDataTerminoExSoAntePenultimo()) ? string.Empty : datasExerciciosSociaisGerenciadors.RetornarDataTerminoExSoAntePenultimo().ToString("dd/MM/yyyy");
                    dataSourceAntepenultimo.Add(remReAdmAtual);
                }
            }

            // Post-loop step that turns each bare date into a heading sentence. Fields that are
            // null or empty become string.Empty, so the report receives either a full sentence or
            // an empty string, never null. On the exercise-1 object, only ExercicioAtual can have
            // been given a value in the loop.
            if (string.IsNullOrEmpty(viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioAtual))
            {
                viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioAtual = string.Empty;
            }
            else
            {
                // The sentence wording is fixed text; only {0}, the translated literal under key
                // D01G14Q02C01S00, follows the language. {1} is the dd/MM/yyyy date written in the
                // loop. The current exercise uses a different wording from the three earlier
                // exercises.
                viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioAtual = string.Format(@"Remuneração total prevista para o {0} corrente {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioAtual);
            }

            // ExercicioUltimo, ExercicioPenultimo and ExercicioAntepenultimo are never assigned on
            // this object inside the loop. Unless the class gives them a non-empty starting value,
            // these three checks end with string.Empty.
            if (string.IsNullOrEmpty(viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioUltimo))
            {
                viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioUltimo = string.Empty;
            }
            else
            {
                viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioUltimo = string.Format(@"Remuneração total do {0} em {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioUltimo);
            }
            
            if (string.IsNullOrEmpty(viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioPenultimo))
            {
                viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioPenultimo = string.Empty;
            }
            else
            {
                viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioPenultimo = string.Format(@"Remuneração total do {0} em {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioPenultimo);
            }

            if (string.IsNullOrEmpty(viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioAntepenultimo))
            {
                viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioAntepenultimo = string.Empty;
            }
            else
            {
                viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioAntepenultimo = string.Format(@"Remuneração total do {0} em {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais.ExercicioAntepenultimo);
            }

            // Only after every heading is settled is the exercise-1 label object published, to two
            // lists. Because both lists hold the same reference, any later change to the object
            // would show up under both names.
            dataSourceLiteraisAtual.Add(viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais);

            dataSourceLiterais.Add(viewRelatorioRemuneracaoReconhecidaAdministradoresLiterais);

            // Same heading step for the exercise-2 label object. On this object, only
            // ExercicioUltimo receives a date in the loop, so that is the field expected to carry
            // a sentence.
            if (string.IsNullOrEmpty(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioAtual))
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioAtual = string.Empty;
            }
            else
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioAtual = string.Format(@"Remuneração total prevista para o {0} corrente {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioAtual);
            }

            if (string.IsNullOrEmpty(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioUltimo))
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioUltimo = string.Empty;
            }
            else
            {
                // With a date present, the exercise-2 heading becomes the "Remuneração total do
                // {0} em {1}" sentence; with MinValue upstream it stays empty.
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioUltimo = string.Format(@"Remuneração total do {0} em {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioUltimo);
            }

            if (string.IsNullOrEmpty(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioPenultimo))
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioPenultimo = string.Empty;
            }
            else
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioPenultimo = string.Format(@"Remuneração total do {0} em {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioPenultimo);
            }

            if (string.IsNullOrEmpty(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioAntepenultimo))
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioAntepenultimo = string.Empty;
            }
            else
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioAntepenultimo = string.Format(@"Remuneração total do {0} em {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo.ExercicioAntepenultimo);
            }
            // Published only after its headings are final. This list holds this single object.
            dataSourceLiteraisUltimo.Add(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisUltimo);

            // Heading step for the exercise-3 label object. Here only ExercicioPenultimo is
            // written in the loop, so the other three fields normally end as string.Empty.
            if (string.IsNullOrEmpty(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioAtual))
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioAtual = string.Empty;
            }
            else
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioAtual = string.Format(@"Remuneração total prevista para o {0} corrente {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioAtual);
            }

            if (string.IsNullOrEmpty(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioUltimo))
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioUltimo = string.Empty;
            }
            else
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioUltimo = string.Format(@"Remuneração total do {0} em {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioUltimo);
            }

            if (string.IsNullOrEmpty(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioPenultimo))
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioPenultimo = string.Empty;
            }
            else
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioPenultimo = string.Format(@"Remuneração total do {0} em {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioPenultimo);
            }

            if (string.IsNullOrEmpty(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioAntepenultimo))
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioAntepenultimo = string.Empty;
            }
            else
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioAntepenultimo = string.Format(@"Remuneração total do {0} em {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo.ExercicioAntepenultimo);
            }
            // The exercise-3 label list gets its single object.
            dataSourceLiteraisPenultimo.Add(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisPenultimo);

            // Heading step for the exercise-4 label object. Only ExercicioAntepenultimo receives a
            // date in the loop.
            if (string.IsNullOrEmpty(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioAtual))
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioAtual = string.Empty;
            }
            else
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioAtual = string.Format(@"Remuneração total prevista para o {0} corrente {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioAtual);
            }

            if (string.IsNullOrEmpty(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioUltimo))
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioUltimo = string.Empty;
            }
            else
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioUltimo = string.Format(@"Remuneração total do {0} em {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioUltimo);
            }

            if (string.IsNullOrEmpty(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioPenultimo))
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioPenultimo = string.Empty;
            }
            else
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioPenultimo = string.Format(@"Remuneração total do {0} em {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioPenultimo);
            }

            if (string.IsNullOrEmpty(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioAntepenultimo))
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioAntepenultimo = string.Empty;
            }
            else
            {
                _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioAntepenultimo = string.Format(@"Remuneração total do {0} em {1} - Valores Anuais", this.LiteralTraduzida("D01G14Q02C01S00").DescricaoLiteral, _viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo.ExercicioAntepenultimo);
            }
            // The exercise-4 label list gets its single object.
            dataSourceLiteraisAntepenultimo.Add(_viewRelatorioRemuneracaoReconhecidaAdministradoresLiteraisAntepenultimo);

            // All nine data sources are registered, including empty row lists. An exercise with no
            // entity still binds a dataset with zero rows, so the report receives data under every
            // name it declares.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("listaAtual", dataSourceAtual));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("listaUltimo", dataSourceUltimo));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("listaPenultimo", dataSourcePenultimo));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("listaAntepenultimo", dataSourceAntepenultimo));
            // "literais" and "literaisAtual" carry the same exercise-1 label object; the other
            // three label names each carry their own exercise's object.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", dataSourceLiterais));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literaisAtual", dataSourceLiteraisAtual));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literaisUltimo", dataSourceLiteraisUltimo));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literaisPenultimo", dataSourceLiteraisPenultimo));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literaisAntepenultimo", dataSourceLiteraisAntepenultimo));

            // Rendering runs only when at least one row list has entries. Label objects alone
            // never trigger it, so a document without entities numbered 1 to 4 returns the
            // zero-length array set at the start.
            if(dataSourceAtual.Count > 0 || dataSourceUltimo.Count > 0 || dataSourcePenultimo.Count > 0 || dataSourceAntepenultimo.Count > 0)
                relReferencia = this.RetornarRelatorio();
          
            // Either the output of RetornarRelatorio or the zero-length default; the data sources
            // stay attached to reportViewer1.LocalReport in both cases.
            return relReferencia;
        }

        #endregion

        #endregion



        #endregion
    }
}
