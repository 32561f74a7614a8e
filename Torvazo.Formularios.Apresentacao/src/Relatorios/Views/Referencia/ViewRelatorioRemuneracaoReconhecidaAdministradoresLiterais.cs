/*
 * Holds, as plain strings, the labels and values for a report on administrator remuneration. It
 * has one title, one set of detail amounts and descriptions, and then four groups of totals with
 * the suffixes Atual, Ultimo, Penultimo and Antepenultimo, each matched by name to a period label
 * near the end. Each property is a bare get/set over its own field, with no parsing, trimming,
 * validation or arithmetic. Numbers must therefore be formatted, and totals computed, before they
 * are assigned. No member reads or writes another, so callers may fill them in any order, and any
 * member left unset stays null.
 */
using System;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly; it has only the
    /// implicit default constructor and no methods besides the property accessors.
    /// </summary>
    class ViewRelatorioRemuneracaoReconhecidaAdministradoresLiterais
    {

        #region Variables
        /// <summary>
        /// Single report title for the whole view; none of the four period groups below carries a
        /// title of its own.
        /// </summary>
        private String _tituloRelatorio;
        /// <summary>
        /// The detail fields from here through _valorBeneficiosBaseadaAcoes exist once only, not
        /// once per period; their properties sit in the ExercicioSocialAtual region.
        /// </summary>
        private String _quantidadeMembros;
        private String _valorTotalRemuneracao;
        private String _valorFixoSalario;
        private String _valorFixoBeneficios;
        private String _valorFixoParticipacoesComites;
        private String _valorFixoOutros;
        /// <summary>
        /// Has no Total counterpart in any of the four period groups, so only one value of it is
        /// held per instance.
        /// </summary>
        private String _descricaoOutrasRemuneracoesFixas;
        private String _valorVariavelBonus;
        private String _valorVariavelParticipacaoResultados;
        private String _valorVariavelParticipacoesReunioes;
        private String _valorVariavelComissoes;
        private String _valorVariavelOutros;
        /// <summary>
        /// Like the fixed-remuneration description, it has no counterpart among the period totals.
        /// </summary>
        private String _descricaoOutrasRemuneracoesVariaveis;
        /// <summary>
        /// Stands alone, with no per-period copy and no link to any amount field.
        /// </summary>
        private String _observacao;
        private String _valorBeneficiosPosEmprego;
        private String _valorBeneficiosCessacaoCargo;
        private String _valorBeneficiosBaseadaAcoes;

        /// <summary>
        /// First of four groups of 14 fields, one group per suffix. Every group lists the same
        /// measures in the same order and ends with a ValorTotalRemuneracaoAdministradorExercicio
        /// field, so adding a measure means adding a field and property to all four.
        /// </summary>
        private String _totalQuantidadeMembrosAtual;
        private String _totalValorFixoSalarioAtual;
        private String _totalValorFixoBeneficiosAtual;
        private String _totalValorFixoParticipacoesComitesAtual;
        private String _totalValorFixoOutrosAtual;
        private String _totalValorVariavelBonusAtual;
        private String _totalValorVariavelParticipacaoResultadosAtual;
        private String _totalValorVariavelParticipacoesReunioesAtual;
        private String _totalValorVariavelComissoesAtual;
        private String _totalValorVariavelOutrosAtual;
        private String _totalValorBeneficiosPosEmpregoAtual;
        private String _totalValorBeneficiosCessacaoCargoAtual;
        private String _totalValorBeneficiosBaseadaAcoesAtual;
        /// <summary>
        /// Held separately from the thirteen Total fields above it; no code here sums them, so
        /// changing one of those fields leaves this value as it was.
        /// </summary>
        private String _valorTotalRemuneracaoAdministradorExercicioAtual;

        /// <summary>
        /// Ultimo group, with the same 14 members as the Atual group and no detail fields of its
        /// own.
        /// </summary>
        private String _totalQuantidadeMembrosUltimo;
        private String _totalValorFixoSalarioUltimo;
        private String _totalValorFixoBeneficiosUltimo;
        private String _totalValorFixoParticipacoesComitesUltimo;
        private String _totalValorFixoOutrosUltimo;
        private String _totalValorVariavelBonusUltimo;
        private String _totalValorVariavelParticipacaoResultadosUltimo;
        private String _totalValorVariavelParticipacoesReunioesUltimo;
        private String _totalValorVariavelComissoesUltimo;
        private String _totalValorVariavelOutrosUltimo;
        private String _totalValorBeneficiosPosEmpregoUltimo;
        private String _totalValorBeneficiosCessacaoCargoUltimo;
        private String _totalValorBeneficiosBaseadaAcoesUltimo;
        private String _valorTotalRemuneracaoAdministradorExercicioUltimo;

        /// <summary>
        /// Penultimo group, same members and order as the Atual group.
        /// </summary>
        private String _totalQuantidadeMembrosPenultimo;
        private String _totalValorFixoSalarioPenultimo;
        private String _totalValorFixoBeneficiosPenultimo;
        private String _totalValorFixoParticipacoesComitesPenultimo;
        private String _totalValorFixoOutrosPenultimo;
        private String _totalValorVariavelBonusPenultimo;
        private String _totalValorVariavelParticipacaoResultadosPenultimo;
        private String _totalValorVariavelParticipacoesReunioesPenultimo;
        private String _totalValorVariavelComissoesPenultimo;
        private String _totalValorVariavelOutrosPenultimo;
        private String _totalValorBeneficiosPosEmpregoPenultimo;
        private String _totalValorBeneficiosCessacaoCargoPenultimo;
        private String _totalValorBeneficiosBaseadaAcoesPenultimo;
        private String _valorTotalRemuneracaoAdministradorExercicioPenultimo;

        /// <summary>
        /// Antepenultimo group, same members and order as the Atual group.
        /// </summary>
        private String _totalQuantidadeMembrosAntepenultimo;
        private String _totalValorFixoSalarioAntepenultimo;
        private String _totalValorFixoBeneficiosAntepenultimo;
        private String _totalValorFixoParticipacoesComitesAntepenultimo;
        private String _totalValorFixoOutrosAntepenultimo;
        private String _totalValorVariavelBonusAntepenultimo;
        private String _totalValorVariavelParticipacaoResultadosAntepenultimo;
        private String _totalValorVariavelParticipacoesReunioesAntepenultimo;
        private String _totalValorVariavelComissoesAntepenultimo;
        private String _totalValorVariavelOutrosAntepenultimo;
        private String _totalValorBeneficiosPosEmpregoAntepenultimo;
        private String _totalValorBeneficiosCessacaoCargoAntepenultimo;
        private String _totalValorBeneficiosBaseadaAcoesAntepenultimo;
        private String _valorTotalRemuneracaoAdministradorExercicioAntepenultimo;

        /// <summary>
        /// Section labels, set independently of one another and of the period labels below; nothing
        /// here derives them from the data fields.
        /// </summary>
        private String _tituloConAdm;
        private String _tituloDirEst;
        private String _tituloConFis;
        private String _tituloRemuneracaoFixa;
        private String _tituloRemuneracaoVariavel;

        /// <summary>
        /// Period labels, tied to the four suffixed groups by name only. No code here links a label
        /// to its group, so a wrong label sits beside correct figures without any check.
        /// </summary>
        private String _exercicioAtual;
        private String _exercicioUltimo;
        private String _exercicioPenultimo;
        private String _exercicioAntepenultimo;
        #endregion


        #region Properties

        /// <summary>
        /// Unlike the trimming title setter in ViewRelatorioResponsavelConteudoFormularioLiterais,
        /// this setter stores the value untouched, so surrounding spaces and null are kept.
        /// </summary>
        public String TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }
        #region ExercicioSocialAtual

        #region Administradores

        /// <summary>
        /// Member count held as text: "3" and "03" are stored and returned as different strings,
        /// and no numeric check is made.
        /// </summary>
        public String QuantidadeMembros
        {
            get { return _quantidadeMembros; }
            set { _quantidadeMembros = value; }
        }

        /// <summary>
        /// Separate from ValorTotalRemuneracaoAdministradorExercicioAtual; setting either one
        /// leaves the other unchanged.
        /// </summary>
        public String ValorTotalRemuneracao
        {
            get { return _valorTotalRemuneracao; }
            set { _valorTotalRemuneracao = value; }
        }

        /// <summary>
        /// Detail amount that feeds nothing else here; for example, setting it to "100" leaves
        /// TotalValorFixoSalarioAtual null until that property is assigned itself.
        /// </summary>
        public String ValorFixoSalario
        {
            get { return _valorFixoSalario; }
            set { _valorFixoSalario = value; }
        }

        public String ValorFixoBeneficios
        {
            get { return _valorFixoBeneficios; }
            set { _valorFixoBeneficios = value; }
        }

        public String ValorFixoParticipacoesComites
        {
            get { return _valorFixoParticipacoesComites; }
            set { _valorFixoParticipacoesComites = value; }
        }

        /// <summary>
        /// Amount for other fixed remuneration; the matching free text lives in
        /// DescricaoOutrasRemuneracoesFixas, and no code here requires one when the other is set.
        /// </summary>
        public String ValorFixoOutros
        {
            get { return _valorFixoOutros; }
            set { _valorFixoOutros = value; }
        }

        /// <summary>
        /// Stored verbatim, including null or an empty string, and has no Total property in any
        /// period.
        /// </summary>
        public String DescricaoOutrasRemuneracoesFixas
        {
            get { return _descricaoOutrasRemuneracoesFixas; }
            set { _descricaoOutrasRemuneracoesFixas = value; }
        }

        /// <summary>
        /// First of the variable amounts; like the fixed ones, each has a Total counterpart per
        /// period that is assigned separately.
        /// </summary>
        public String ValorVariavelBonus
        {
            get { return _valorVariavelBonus; }
            set { _valorVariavelBonus = value; }
        }

        public String ValorVariavelParticipacaoResultados
        {
            get { return _valorVariavelParticipacaoResultados; }
            set { _valorVariavelParticipacaoResultados = value; }
        }

        public String ValorVariavelParticipacoesReunioes
        {
            get { return _valorVariavelParticipacoesReunioes; }
            set { _valorVariavelParticipacoesReunioes = value; }
        }

        public String ValorVariavelComissoes
        {
            get { return _valorVariavelComissoes; }
            set { _valorVariavelComissoes = value; }
        }

        public String ValorVariavelOutros
        {
            get { return _valorVariavelOutros; }
            set { _valorVariavelOutros = value; }
        }

        /// <summary>
        /// Counterpart text for ValorVariavelOutros, with no check that the two are filled
        /// together.
        /// </summary>
        public String DescricaoOutrasRemuneracoesVariaveis
        {
            get { return _descricaoOutrasRemuneracoesVariaveis; }
            set { _descricaoOutrasRemuneracoesVariaveis = value; }
        }

        /// <summary>
        /// Pass-through; an assigned null or empty string is returned exactly as stored.
        /// </summary>
        public String Observacao
        {
            get { return _observacao; }
            set { _observacao = value; }
        }

        /// <summary>
        /// The three benefit amounts from here on each have a Total counterpart in every period
        /// group.
        /// </summary>
        public String ValorBeneficiosPosEmprego
        {
            get { return _valorBeneficiosPosEmprego; }
            set { _valorBeneficiosPosEmprego = value; }
        }

        public String ValorBeneficiosCessacaoCargo
        {
            get { return _valorBeneficiosCessacaoCargo; }
            set { _valorBeneficiosCessacaoCargo = value; }
        }

        public String ValorBeneficiosBaseadaAcoes
        {
            get { return _valorBeneficiosBaseadaAcoes; }
            set { _valorBeneficiosBaseadaAcoes = value; }
        }

        #endregion

        #region Total

        /// <summary>
        /// Total counterpart of QuantidadeMembros for the Atual suffix; both are strings set
        /// independently, so they may disagree.
        /// </summary>
        public String TotalQuantidadeMembrosAtual
        {
            get { return _totalQuantidadeMembrosAtual; }
            set { _totalQuantidadeMembrosAtual = value; }
        }

        public String TotalValorFixoSalarioAtual
        {
            get { return _totalValorFixoSalarioAtual; }
            set { _totalValorFixoSalarioAtual = value; }
        }

        public String TotalValorFixoBeneficiosAtual
        {
            get { return _totalValorFixoBeneficiosAtual; }
            set { _totalValorFixoBeneficiosAtual = value; }
        }

        public String TotalValorFixoParticipacoesComitesAtual
        {
            get { return _totalValorFixoParticipacoesComitesAtual; }
            set { _totalValorFixoParticipacoesComitesAtual = value; }
        }

        public String TotalValorFixoOutrosAtual
        {
            get { return _totalValorFixoOutrosAtual; }
            set { _totalValorFixoOutrosAtual = value; }
        }

        /// <summary>
        /// Start of the variable totals for the Atual suffix, in the same order as the detail
        /// variable amounts.
        /// </summary>
        public String TotalValorVariavelBonusAtual
        {
            get { return _totalValorVariavelBonusAtual; }
            set { _totalValorVariavelBonusAtual = value; }
        }

        public String TotalValorVariavelParticipacaoResultadosAtual
        {
            get { return _totalValorVariavelParticipacaoResultadosAtual; }
            set { _totalValorVariavelParticipacaoResultadosAtual = value; }
        }

        public String TotalValorVariavelParticipacoesReunioesAtual
        {
            get { return _totalValorVariavelParticipacoesReunioesAtual; }
            set { _totalValorVariavelParticipacoesReunioesAtual = value; }
        }

        public String TotalValorVariavelComissoesAtual
        {
            get { return _totalValorVariavelComissoesAtual; }
            set { _totalValorVariavelComissoesAtual = value; }
        }

        public String TotalValorVariavelOutrosAtual
        {
            get { return _totalValorVariavelOutrosAtual; }
            set { _totalValorVariavelOutrosAtual = value; }
        }

        public String TotalValorBeneficiosPosEmpregoAtual
        {
            get { return _totalValorBeneficiosPosEmpregoAtual; }
            set { _totalValorBeneficiosPosEmpregoAtual = value; }
        }

        public String TotalValorBeneficiosCessacaoCargoAtual
        {
            get { return _totalValorBeneficiosCessacaoCargoAtual; }
            set { _totalValorBeneficiosCessacaoCargoAtual = value; }
        }

        public String TotalValorBeneficiosBaseadaAcoesAtual
        {
            get { return _totalValorBeneficiosBaseadaAcoesAtual; }
            set { _totalValorBeneficiosBaseadaAcoesAtual = value; }
        }

        /// <summary>
        /// No check is made that this equals the sum of the Atual totals above. For example, totals
        /// of "10" and "5" may sit beside a value of "0" here.
        /// </summary>
        public String ValorTotalRemuneracaoAdministradorExercicioAtual
        {
            get { return _valorTotalRemuneracaoAdministradorExercicioAtual; }
            set { _valorTotalRemuneracaoAdministradorExercicioAtual = value; }
        }
        #endregion
        #endregion

        #region ExercicioSocialUltimo

        #region Administradores

        /// <summary>
        /// This Administradores region holds only totals; the Ultimo suffix has no detail
        /// properties, so detail amounts exist for the Atual region alone.
        /// </summary>
        public String TotalQuantidadeMembrosUltimo
        {
            get { return _totalQuantidadeMembrosUltimo; }
            set { _totalQuantidadeMembrosUltimo = value; }
        }

        public String TotalValorFixoSalarioUltimo
        {
            get { return _totalValorFixoSalarioUltimo; }
            set { _totalValorFixoSalarioUltimo = value; }
        }

        public String TotalValorFixoBeneficiosUltimo
        {
            get { return _totalValorFixoBeneficiosUltimo; }
            set { _totalValorFixoBeneficiosUltimo = value; }
        }

        public String TotalValorFixoParticipacoesComitesUltimo
        {
            get { return _totalValorFixoParticipacoesComitesUltimo; }
            set { _totalValorFixoParticipacoesComitesUltimo = value; }
        }

        public String TotalValorFixoOutrosUltimo
        {
            get { return _totalValorFixoOutrosUltimo; }
            set { _totalValorFixoOutrosUltimo = value; }
        }

        /// <summary>
        /// Variable totals for the Ultimo suffix begin here, in the same order as in the other
        /// groups.
        /// </summary>
        public String TotalValorVariavelBonusUltimo
        {
            get { return _totalValorVariavelBonusUltimo; }
            set { _totalValorVariavelBonusUltimo = value; }
        }

        public String TotalValorVariavelParticipacaoResultadosUltimo
        {
            get { return _totalValorVariavelParticipacaoResultadosUltimo; }
            set { _totalValorVariavelParticipacaoResultadosUltimo = value; }
        }

        public String TotalValorVariavelParticipacoesReunioesUltimo
        {
            get { return _totalValorVariavelParticipacoesReunioesUltimo; }
            set { _totalValorVariavelParticipacoesReunioesUltimo = value; }
        }

        public String TotalValorVariavelComissoesUltimo
        {
            get { return _totalValorVariavelComissoesUltimo; }
            set { _totalValorVariavelComissoesUltimo = value; }
        }

        public String TotalValorVariavelOutrosUltimo
        {
            get { return _totalValorVariavelOutrosUltimo; }
            set { _totalValorVariavelOutrosUltimo = value; }
        }

        public String TotalValorBeneficiosPosEmpregoUltimo
        {
            get { return _totalValorBeneficiosPosEmpregoUltimo; }
            set { _totalValorBeneficiosPosEmpregoUltimo = value; }
        }

        public String TotalValorBeneficiosCessacaoCargoUltimo
        {
            get { return _totalValorBeneficiosCessacaoCargoUltimo; }
            set { _totalValorBeneficiosCessacaoCargoUltimo = value; }
        }

        public String TotalValorBeneficiosBaseadaAcoesUltimo
        {
            get { return _totalValorBeneficiosBaseadaAcoesUltimo; }
            set { _totalValorBeneficiosBaseadaAcoesUltimo = value; }
        }

        /// <summary>
        /// Overall Ultimo figure, stored apart from the Ultimo totals above and not recomputed from
        /// them.
        /// </summary>
        public String ValorTotalRemuneracaoAdministradorExercicioUltimo
        {
            get { return _valorTotalRemuneracaoAdministradorExercicioUltimo; }
            set { _valorTotalRemuneracaoAdministradorExercicioUltimo = value; }
        }
        #endregion
        #endregion

        #region ExercicioSocialPenultimo

        #region Administradores

        /// <summary>
        /// Penultimo region, again totals only, with the same members and order as the Atual and
        /// Ultimo regions.
        /// </summary>
        public String TotalQuantidadeMembrosPenultimo
        {
            get { return _totalQuantidadeMembrosPenultimo; }
            set { _totalQuantidadeMembrosPenultimo = value; }
        }

        public String TotalValorFixoSalarioPenultimo
        {
            get { return _totalValorFixoSalarioPenultimo; }
            set { _totalValorFixoSalarioPenultimo = value; }
        }

        public String TotalValorFixoBeneficiosPenultimo
        {
            get { return _totalValorFixoBeneficiosPenultimo; }
            set { _totalValorFixoBeneficiosPenultimo = value; }
        }

        public String TotalValorFixoParticipacoesComitesPenultimo
        {
            get { return _totalValorFixoParticipacoesComitesPenultimo; }
            set { _totalValorFixoParticipacoesComitesPenultimo = value; }
        }

        public String TotalValorFixoOutrosPenultimo
        {
            get { return _totalValorFixoOutrosPenultimo; }
            set { _totalValorFixoOutrosPenultimo = value; }
        }

        public String TotalValorVariavelBonusPenultimo
        {
            get { return _totalValorVariavelBonusPenultimo; }
            set { _totalValorVariavelBonusPenultimo = value; }
        }

        public String TotalValorVariavelParticipacaoResultadosPenultimo
        {
            get { return _totalValorVariavelParticipacaoResultadosPenultimo; }
            set { _totalValorVariavelParticipacaoResultadosPenultimo = value; }
        }

        public String TotalValorVariavelParticipacoesReunioesPenultimo
        {
            get { return _totalValorVariavelParticipacoesReunioesPenultimo; }
            set { _totalValorVariavelParticipacoesReunioesPenultimo = value; }
        }

        public String TotalValorVariavelComissoesPenultimo
        {
            get { return _totalValorVariavelComissoesPenultimo; }
            set { _totalValorVariavelComissoesPenultimo = value; }
        }

        public String TotalValorVariavelOutrosPenultimo
        {
            get { return _totalValorVariavelOutrosPenultimo; }
            set { _totalValorVariavelOutrosPenultimo = value; }
        }

        public String TotalValorBeneficiosPosEmpregoPenultimo
        {
            get { return _totalValorBeneficiosPosEmpregoPenultimo; }
            set { _totalValorBeneficiosPosEmpregoPenultimo = value; }
        }

        public String TotalValorBeneficiosCessacaoCargoPenultimo
        {
            get { return _totalValorBeneficiosCessacaoCargoPenultimo; }
            set { _totalValorBeneficiosCessacaoCargoPenultimo = value; }
        }

        public String TotalValorBeneficiosBaseadaAcoesPenultimo
        {
            get { return _totalValorBeneficiosBaseadaAcoesPenultimo; }
            set { _totalValorBeneficiosBaseadaAcoesPenultimo = value; }
        }

        /// <summary>
        /// Overall Penultimo figure; like the others, it is set by the caller and not derived here.
        /// </summary>
        public String ValorTotalRemuneracaoAdministradorExercicioPenultimo
        {
            get { return _valorTotalRemuneracaoAdministradorExercicioPenultimo; }
            set { _valorTotalRemuneracaoAdministradorExercicioPenultimo = value; }
        }
        #endregion
        #endregion

        #region ExercicioSocialAntepenultimo

        #region Administradores

        /// <summary>
        /// Antepenultimo region, the last of the four total groups, with the same 14 members.
        /// </summary>
        public String TotalQuantidadeMembrosAntepenultimo
        {
            get { return _totalQuantidadeMembrosAntepenultimo; }
            set { _totalQuantidadeMembrosAntepenultimo = value; }
        }

        public String TotalValorFixoSalarioAntepenultimo
        {
            get { return _totalValorFixoSalarioAntepenultimo; }
            set { _totalValorFixoSalarioAntepenultimo = value; }
        }

        public String TotalValorFixoBeneficiosAntepenultimo
        {
            get { return _totalValorFixoBeneficiosAntepenultimo; }
            set { _totalValorFixoBeneficiosAntepenultimo = value; }
        }

        public String TotalValorFixoParticipacoesComitesAntepenultimo
        {
            get { return _totalValorFixoParticipacoesComitesAntepenultimo; }
            set { _totalValorFixoParticipacoesComitesAntepenultimo = value; }
        }

        public String TotalValorFixoOutrosAntepenultimo
        {
            get { return _totalValorFixoOutrosAntepenultimo; }
            set { _totalValorFixoOutrosAntepenultimo = value; }
        }

        public String TotalValorVariavelBonusAntepenultimo
        {
            get { return _totalValorVariavelBonusAntepenultimo; }
            set { _totalValorVariavelBonusAntepenultimo = value; }
        }

        public String TotalValorVariavelParticipacaoResultadosAntepenultimo
        {
            get { return _totalValorVariavelParticipacaoResultadosAntepenultimo; }
            set { _totalValorVariavelParticipacaoResultadosAntepenultimo = value; }
        }

        public String TotalValorVariavelParticipacoesReunioesAntepenultimo
        {
            get { return _totalValorVariavelParticipacoesReunioesAntepenultimo; }
            set { _totalValorVariavelParticipacoesReunioesAntepenultimo = value; }
        }

        public String TotalValorVariavelComissoesAntepenultimo
        {
            get { return _totalValorVariavelComissoesAntepenultimo; }
            set { _totalValorVariavelComissoesAntepenultimo = value; }
        }

        public String TotalValorVariavelOutrosAntepenultimo
        {
            get { return _totalValorVariavelOutrosAntepenultimo; }
            set { _totalValorVariavelOutrosAntepenultimo = value; }
        }

        public String TotalValorBeneficiosPosEmpregoAntepenultimo
        {
            get { return _totalValorBeneficiosPosEmpregoAntepenultimo; }
            set { _totalValorBeneficiosPosEmpregoAntepenultimo = value; }
        }

        public String TotalValorBeneficiosCessacaoCargoAntepenultimo
        {
            get { return _totalValorBeneficiosCessacaoCargoAntepenultimo; }
            set { _totalValorBeneficiosCessacaoCargoAntepenultimo = value; }
        }

        public String TotalValorBeneficiosBaseadaAcoesAntepenultimo
        {
            get { return _totalValorBeneficiosBaseadaAcoesAntepenultimo; }
            set { _totalValorBeneficiosBaseadaAcoesAntepenultimo = value; }
        }

        /// <summary>
        /// Overall Antepenultimo figure, closing the last group; no code compares it with the other
        /// three periods.
        /// </summary>
        public String ValorTotalRemuneracaoAdministradorExercicioAntepenultimo
        {
            get { return _valorTotalRemuneracaoAdministradorExercicioAntepenultimo; }
            set { _valorTotalRemuneracaoAdministradorExercicioAntepenultimo = value; }
        }
        #endregion
        #endregion


        /// <summary>
        /// Label whose accessors differ from the compact properties above only in layout; they do
        /// plain field access with no trimming or checks.
        /// </summary>
        public String TituloConAdm
        {
            get
            {
                return _tituloConAdm;
            }
            set
            {
                _tituloConAdm = value;
            }
        }

        public String TituloDirEst
        {
            get
            {
                return _tituloDirEst;
            }
            set
            {
                _tituloDirEst = value;
            }
        }

        /// <summary>
        /// Third of the abbreviated section labels; like the other two, it is stored verbatim and
        /// not linked to any data group in code.
        /// </summary>
        public String TituloConFis
        {
            get
            {
                return _tituloConFis;
            }
            set
            {
                _tituloConFis = value;
            }
        }

        /// <summary>
        /// Label whose name pairs it with the ValorFixo and TotalValorFixo properties, though no
        /// code here connects them.
        /// </summary>
        public String TituloRemuneracaoFixa
        {
            get
            {
                return _tituloRemuneracaoFixa;
            }
            set
            {
                _tituloRemuneracaoFixa = value;
            }
        }

        /// <summary>
        /// Label whose name pairs it with the ValorVariavel and TotalValorVariavel properties,
        /// again with no link in code.
        /// </summary>
        public String TituloRemuneracaoVariavel
        {
            get
            {
                return _tituloRemuneracaoVariavel;
            }
            set
            {
                _tituloRemuneracaoVariavel = value;
            }
        }

        /// <summary>
        /// Obtém ou define o ExercicioAtual.
        /// </summary>
        /// <value>
        /// O ExercicioAtual.
        /// </value>
        public String ExercicioAtual
        {
            // Returns null until assigned. Nothing here keeps this label in step with the
            // Total...Atual values, so callers must set them together.
            get
            {
                return _exercicioAtual;
            }
            set
            {
                _exercicioAtual = value;
            }
        }

        /// <summary>
        /// Obtém ou define o ExercicioUltimo.
        /// </summary>
        /// <value>
        /// O ExercicioUltimo.
        /// </value>
        public String ExercicioUltimo
        {
            // Returns null until assigned; it labels the Ultimo totals by name only.
            get
            {
                return _exercicioUltimo;
            }
            set
            {
                _exercicioUltimo = value;
            }
        }

        /// <summary>
        /// Obtém ou define o ExercicioPenultimo.
        /// </summary>
        /// <value>
        /// O ExercicioPenultimo.
        /// </value>
        public String ExercicioPenultimo
        {
            // Returns null until assigned; it labels the Penultimo totals by name only.
            get
            {
                return _exercicioPenultimo;
            }
            set
            {
                _exercicioPenultimo = value;
            }
        }

        /// <summary>
        /// Obtém ou define o ExercicioAntepenultimo.
        /// </summary>
        /// <value>
        /// O ExercicioAntepenultimo.
        /// </value>
        public String ExercicioAntepenultimo
        {
            // Returns null until assigned; it labels the Antepenultimo totals by name only.
            get
            {
                return _exercicioAntepenultimo;
            }
            set
            {
                _exercicioAntepenultimo = value;
            }
        }
        #endregion
    }
}
