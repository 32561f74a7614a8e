/*
 * Holds the text of a multi-period report as plain strings. It has one set of per-row values and
 * captions, four parallel blocks of totals told apart by the suffixes Atual, Ultimo, Penultimo and
 * Antepenultimo, a handful of section titles, and four period labels whose suffixes match those
 * blocks. Every member is a get/set wrapper over its own private field. Nothing is parsed, summed
 * or formatted here, so callers must assign text that is already formatted and keep each block's
 * figures consistent among themselves. With no access modifier, the class is internal to its
 * assembly.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    class ViewRelatorioRemuneracaoReconhecidaAdministradoresNovoLiterais
    {
        #region Atributos privados

        /// <summary>
        /// None of the fields below has an initialiser, so each property returns null until its
        /// setter is called. A binding that reads an unassigned member gets null, not an empty
        /// string, in every group of this class.
        /// </summary>
        private string _tituloRelatorio;
        /// <summary>
        /// _quantidadeMembros and _QtdMembrosRemunerados are distinct fields despite their close
        /// names. The second keeps its capitalised spelling, and the QtdMembrosRemunerados property
        /// is its only accessor.
        /// </summary>
        private string _quantidadeMembros;
        private string _QtdMembrosRemunerados;
        private string _valorTotalRemuneracao;
        /// <summary>
        /// The fixed group has four amount fields followed by a free-text description field,
        /// _descricaoOutrasRemuneracoesFixas. The totals blocks further down repeat the four
        /// amounts but have no description counterpart.
        /// </summary>
        private string _valorFixoSalario;
        private string _valorFixoBeneficios;
        private string _valorFixoParticipacoesComites;
        private string _valorFixoOutros;
        private string _descricaoOutrasRemuneracoesFixas;
        /// <summary>
        /// The variable group has five amount fields and, after them, its own description field.
        /// Each totals block repeats these five amounts with a Total prefix and a period suffix,
        /// and drops the description.
        /// </summary>
        private string _valorVariavelBonus;
        private string _valorVariavelParticipacaoResultados;
        private string _valorVariavelParticipacoesReunioes;
        private string _valorVariavelComissoes;
        private string _valorVariavelOutros;
        private string _descricaoOutrasRemuneracoesVariaveis;
        /// <summary>
        /// _observacao appears once; no totals block carries an equivalent field.
        /// </summary>
        private string _observacao;
        /// <summary>
        /// Three benefit fields close the single-row group. Each totals block mirrors them as
        /// TotalValorBeneficiosPosEmprego, TotalValorBeneficiosCessacaoCargo and
        /// TotalValorBeneficiosBaseadaAcoes plus the block's suffix.
        /// </summary>
        private string _valorBeneficiosPosEmprego;
        private string _valorBeneficiosCessacaoCargo;
        private string _valorBeneficiosBaseadaAcoes;
        /// <summary>
        /// Each totals block holds fifteen fields in a fixed order: two counts, four fixed amounts,
        /// five variable amounts, three benefit amounts and one overall total. Worked count for
        /// this Atual block: 2 + 4 + 5 + 3 + 1 = 15. The same fifteen names recur with the Ultimo,
        /// Penultimo and Antepenultimo suffixes, giving sixty totals fields across the four blocks.
        /// </summary>
        private string _totalQuantidadeMembrosAtual;
        private string _totalQtdMembrosRemuneradosAtual;
        private string _totalValorFixoSalarioAtual;
        private string _totalValorFixoBeneficiosAtual;
        private string _totalValorFixoParticipacoesComitesAtual;
        private string _totalValorFixoOutrosAtual;
        private string _totalValorVariavelBonusAtual;
        private string _totalValorVariavelParticipacaoResultadosAtual;
        private string _totalValorVariavelParticipacoesReunioesAtual;
        private string _totalValorVariavelComissoesAtual;
        private string _totalValorVariavelOutrosAtual;
        private string _totalValorBeneficiosPosEmpregoAtual;
        private string _totalValorBeneficiosCessacaoCargoAtual;
        private string _totalValorBeneficiosBaseadaAcoesAtual;
        /// <summary>
        /// The block's overall total is stored, not derived: nothing in this class adds up the
        /// amounts above it. A caller that changes one component must also set this value itself if
        /// the two are to agree.
        /// </summary>
        private string _valorTotalRemuneracaoAdministradorExercicioAtual;
        /// <summary>
        /// The Ultimo block repeats the Atual layout one for one. Adding a new measure to one block
        /// means adding a field and a property in all four blocks to keep them aligned.
        /// </summary>
        private string _totalQuantidadeMembrosUltimo;
        private string _totalQtdMembrosRemuneradosUltimo;
        private string _totalValorFixoSalarioUltimo;
        private string _totalValorFixoBeneficiosUltimo;
        private string _totalValorFixoParticipacoesComitesUltimo;
        private string _totalValorFixoOutrosUltimo;
        private string _totalValorVariavelBonusUltimo;
        private string _totalValorVariavelParticipacaoResultadosUltimo;
        private string _totalValorVariavelParticipacoesReunioesUltimo;
        private string _totalValorVariavelComissoesUltimo;
        private string _totalValorVariavelOutrosUltimo;
        private string _totalValorBeneficiosPosEmpregoUltimo;
        private string _totalValorBeneficiosCessacaoCargoUltimo;
        private string _totalValorBeneficiosBaseadaAcoesUltimo;
        private string _valorTotalRemuneracaoAdministradorExercicioUltimo;
        /// <summary>
        /// The Penultimo block has the same fifteen-field shape and ordering as Atual and Ultimo,
        /// ending with its own independently stored overall total.
        /// </summary>
        private string _totalQuantidadeMembrosPenultimo;
        private string _totalQtdMembrosRemuneradosPenultimo;
        private string _totalValorFixoSalarioPenultimo;
        private string _totalValorFixoBeneficiosPenultimo;
        private string _totalValorFixoParticipacoesComitesPenultimo;
        private string _totalValorFixoOutrosPenultimo;
        private string _totalValorVariavelBonusPenultimo;
        private string _totalValorVariavelParticipacaoResultadosPenultimo;
        private string _totalValorVariavelParticipacoesReunioesPenultimo;
        private string _totalValorVariavelComissoesPenultimo;
        private string _totalValorVariavelOutrosPenultimo;
        private string _totalValorBeneficiosPosEmpregoPenultimo;
        private string _totalValorBeneficiosCessacaoCargoPenultimo;
        private string _totalValorBeneficiosBaseadaAcoesPenultimo;
        private string _valorTotalRemuneracaoAdministradorExercicioPenultimo;
        /// <summary>
        /// The Antepenultimo block is the last of the four, again fifteen fields in the shared
        /// order. Its suffix matches the ExercicioAntepenultimo label declared below.
        /// </summary>
        private string _totalQuantidadeMembrosAntepenultimo;
        private string _totalQtdMembrosRemuneradosAntepenultimo;
        private string _totalValorFixoSalarioAntepenultimo;
        private string _totalValorFixoBeneficiosAntepenultimo;
        private string _totalValorFixoParticipacoesComitesAntepenultimo;
        private string _totalValorFixoOutrosAntepenultimo;
        private string _totalValorVariavelBonusAntepenultimo;
        private string _totalValorVariavelParticipacaoResultadosAntepenultimo;
        private string _totalValorVariavelParticipacoesReunioesAntepenultimo;
        private string _totalValorVariavelComissoesAntepenultimo;
        private string _totalValorVariavelOutrosAntepenultimo;
        private string _totalValorBeneficiosPosEmpregoAntepenultimo;
        private string _totalValorBeneficiosCessacaoCargoAntepenultimo;
        private string _totalValorBeneficiosBaseadaAcoesAntepenultimo;
        private string _valorTotalRemuneracaoAdministradorExercicioAntepenultimo;

        /// <summary>
        /// Three section title fields whose abbreviated names are used as they stand. Each is free
        /// text with no link to any value or totals field.
        /// </summary>
        private string _tituloConAdm;
        private string _tituloDirEst;
        private string _tituloConFis;

        /// <summary>
        /// Captions for the fixed and variable groups. They are separate from the description
        /// fields _descricaoOutrasRemuneracoesFixas and _descricaoOutrasRemuneracoesVariaveis, so
        /// setting a title leaves those descriptions untouched.
        /// </summary>
        private string _tituloRemuneracaoFixa;
        private string _tituloRemuneracaoVariavel;

        /// <summary>
        /// Four period label fields, one per totals block, matched to them only by suffix. Nothing
        /// enforces that pairing apart from the naming itself.
        /// </summary>
        private string _exercicioAtual;
        private string _exercicioUltimo;
        private string _exercicioPenultimo;
        private string _exercicioAntepenultimo;


        #endregion

        #region Propriedades Públicas

        /// <summary>
        /// The properties follow the field order above. Each getter returns its field unchanged,
        /// and each setter stores the given value as is, null included, without trimming or
        /// validation.
        /// </summary>
        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string QuantidadeMembros
        {
            get { return _quantidadeMembros; }
            set { _quantidadeMembros = value; }
        }

        /// <summary>
        /// Returns the capitalised field _QtdMembrosRemunerados, so renaming either side must keep
        /// the pair in step.
        /// </summary>
        public string QtdMembrosRemunerados
        {
            get { return _QtdMembrosRemunerados; }
            set { _QtdMembrosRemunerados = value; }
        }

        /// <summary>
        /// ValorTotalRemuneracao is not computed from the fixed, variable or benefit properties
        /// that follow. It returns whatever string was last assigned, or null if none was.
        /// </summary>
        public string ValorTotalRemuneracao
        {
            get { return _valorTotalRemuneracao; }
            set { _valorTotalRemuneracao = value; }
        }

        public string ValorFixoSalario
        {
            get { return _valorFixoSalario; }
            set { _valorFixoSalario = value; }
        }

        public string ValorFixoBeneficios
        {
            get { return _valorFixoBeneficios; }
            set { _valorFixoBeneficios = value; }
        }

        public string ValorFixoParticipacoesComites
        {
            get { return _valorFixoParticipacoesComites; }
            set { _valorFixoParticipacoesComites = value; }
        }

        public string ValorFixoOutros
        {
            get { return _valorFixoOutros; }
            set { _valorFixoOutros = value; }
        }

        /// <summary>
        /// Description text for the fixed group. Any string is accepted, including empty or null,
        /// and it is kept exactly as given.
        /// </summary>
        public string DescricaoOutrasRemuneracoesFixas
        {
            get { return _descricaoOutrasRemuneracoesFixas; }
            set { _descricaoOutrasRemuneracoesFixas = value; }
        }

        public string ValorVariavelBonus
        {
            get { return _valorVariavelBonus; }
            set { _valorVariavelBonus = value; }
        }

        public string ValorVariavelParticipacaoResultados
        {
            get { return _valorVariavelParticipacaoResultados; }
            set { _valorVariavelParticipacaoResultados = value; }
        }

        public string ValorVariavelParticipacoesReunioes
        {
            get { return _valorVariavelParticipacoesReunioes; }
            set { _valorVariavelParticipacoesReunioes = value; }
        }

        public string ValorVariavelComissoes
        {
            get { return _valorVariavelComissoes; }
            set { _valorVariavelComissoes = value; }
        }

        public string ValorVariavelOutros
        {
            get { return _valorVariavelOutros; }
            set { _valorVariavelOutros = value; }
        }

        /// <summary>
        /// Description text for the variable group, independent of the five variable amount
        /// properties above it.
        /// </summary>
        public string DescricaoOutrasRemuneracoesVariaveis
        {
            get { return _descricaoOutrasRemuneracoesVariaveis; }
            set { _descricaoOutrasRemuneracoesVariaveis = value; }
        }

        /// <summary>
        /// Observacao stores free text with no length limit; the class applies no trimming or
        /// checks of its own.
        /// </summary>
        public string Observacao
        {
            get { return _observacao; }
            set { _observacao = value; }
        }

        public string ValorBeneficiosPosEmprego
        {
            get { return _valorBeneficiosPosEmprego; }
            set { _valorBeneficiosPosEmprego = value; }
        }

        public string ValorBeneficiosCessacaoCargo
        {
            get { return _valorBeneficiosCessacaoCargo; }
            set { _valorBeneficiosCessacaoCargo = value; }
        }

        public string ValorBeneficiosBaseadaAcoes
        {
            get { return _valorBeneficiosBaseadaAcoes; }
            set { _valorBeneficiosBaseadaAcoes = value; }
        }

        /// <summary>
        /// The Atual totals properties start here: fifteen in all, in the same order as their
        /// fields, ending at ValorTotalRemuneracaoAdministradorExercicioAtual.
        /// </summary>
        public string TotalQuantidadeMembrosAtual
        {
            get { return _totalQuantidadeMembrosAtual; }
            set { _totalQuantidadeMembrosAtual = value; }
        }

        public string TotalQtdMembrosRemuneradosAtual
        {
            get { return _totalQtdMembrosRemuneradosAtual; }
            set { _totalQtdMembrosRemuneradosAtual = value; }
        }

        public string TotalValorFixoSalarioAtual
        {
            get { return _totalValorFixoSalarioAtual; }
            set { _totalValorFixoSalarioAtual = value; }
        }

        public string TotalValorFixoBeneficiosAtual
        {
            get { return _totalValorFixoBeneficiosAtual; }
            set { _totalValorFixoBeneficiosAtual = value; }
        }

        public string TotalValorFixoParticipacoesComitesAtual
        {
            get { return _totalValorFixoParticipacoesComitesAtual; }
            set { _totalValorFixoParticipacoesComitesAtual = value; }
        }

        public string TotalValorFixoOutrosAtual
        {
            get { return _totalValorFixoOutrosAtual; }
            set { _totalValorFixoOutrosAtual = value; }
        }

        public string TotalValorVariavelBonusAtual
        {
            get { return _totalValorVariavelBonusAtual; }
            set { _totalValorVariavelBonusAtual = value; }
        }

        public string TotalValorVariavelParticipacaoResultadosAtual
        {
            get { return _totalValorVariavelParticipacaoResultadosAtual; }
            set { _totalValorVariavelParticipacaoResultadosAtual = value; }
        }

        public string TotalValorVariavelParticipacoesReunioesAtual
        {
            get { return _totalValorVariavelParticipacoesReunioesAtual; }
            set { _totalValorVariavelParticipacoesReunioesAtual = value; }
        }

        public string TotalValorVariavelComissoesAtual
        {
            get { return _totalValorVariavelComissoesAtual; }
            set { _totalValorVariavelComissoesAtual = value; }
        }

        public string TotalValorVariavelOutrosAtual
        {
            get { return _totalValorVariavelOutrosAtual; }
            set { _totalValorVariavelOutrosAtual = value; }
        }

        public string TotalValorBeneficiosPosEmpregoAtual
        {
            get { return _totalValorBeneficiosPosEmpregoAtual; }
            set { _totalValorBeneficiosPosEmpregoAtual = value; }
        }

        public string TotalValorBeneficiosCessacaoCargoAtual
        {
            get { return _totalValorBeneficiosCessacaoCargoAtual; }
            set { _totalValorBeneficiosCessacaoCargoAtual = value; }
        }

        public string TotalValorBeneficiosBaseadaAcoesAtual
        {
            get { return _totalValorBeneficiosBaseadaAcoesAtual; }
            set { _totalValorBeneficiosBaseadaAcoesAtual = value; }
        }

        /// <summary>
        /// Like its field, this total does not depend on the fourteen Atual properties before it.
        /// For example, setting TotalValorFixoSalarioAtual leaves this value as it was.
        /// </summary>
        public string ValorTotalRemuneracaoAdministradorExercicioAtual
        {
            get { return _valorTotalRemuneracaoAdministradorExercicioAtual; }
            set { _valorTotalRemuneracaoAdministradorExercicioAtual = value; }
        }

        /// <summary>
        /// The Ultimo totals properties mirror the Atual set name for name, with the suffix changed
        /// and the same fifteen members in the same order.
        /// </summary>
        public string TotalQuantidadeMembrosUltimo
        {
            get { return _totalQuantidadeMembrosUltimo; }
            set { _totalQuantidadeMembrosUltimo = value; }
        }

        public string TotalQtdMembrosRemuneradosUltimo
        {
            get { return _totalQtdMembrosRemuneradosUltimo; }
            set { _totalQtdMembrosRemuneradosUltimo = value; }
        }

        public string TotalValorFixoSalarioUltimo
        {
            get { return _totalValorFixoSalarioUltimo; }
            set { _totalValorFixoSalarioUltimo = value; }
        }

        public string TotalValorFixoBeneficiosUltimo
        {
            get { return _totalValorFixoBeneficiosUltimo; }
            set { _totalValorFixoBeneficiosUltimo = value; }
        }

        public string TotalValorFixoParticipacoesComitesUltimo
        {
            get { return _totalValorFixoParticipacoesComitesUltimo; }
            set { _totalValorFixoParticipacoesComitesUltimo = value; }
        }

        public string TotalValorFixoOutrosUltimo
        {
            get { return _totalValorFixoOutrosUltimo; }
            set { _totalValorFixoOutrosUltimo = value; }
        }

        public string TotalValorVariavelBonusUltimo
        {
            get { return _totalValorVariavelBonusUltimo; }
            set { _totalValorVariavelBonusUltimo = value; }
        }

        public string TotalValorVariavelParticipacaoResultadosUltimo
        {
            get { return _totalValorVariavelParticipacaoResultadosUltimo; }
            set { _totalValorVariavelParticipacaoResultadosUltimo = value; }
        }

        public string TotalValorVariavelParticipacoesReunioesUltimo
        {
            get { return _totalValorVariavelParticipacoesReunioesUltimo; }
            set { _totalValorVariavelParticipacoesReunioesUltimo = value; }
        }

        public string TotalValorVariavelComissoesUltimo
        {
            get { return _totalValorVariavelComissoesUltimo; }
            set { _totalValorVariavelComissoesUltimo = value; }
        }

        public string TotalValorVariavelOutrosUltimo
        {
            get { return _totalValorVariavelOutrosUltimo; }
            set { _totalValorVariavelOutrosUltimo = value; }
        }

        public string TotalValorBeneficiosPosEmpregoUltimo
        {
            get { return _totalValorBeneficiosPosEmpregoUltimo; }
            set { _totalValorBeneficiosPosEmpregoUltimo = value; }
        }

        public string TotalValorBeneficiosCessacaoCargoUltimo
        {
            get { return _totalValorBeneficiosCessacaoCargoUltimo; }
            set { _totalValorBeneficiosCessacaoCargoUltimo = value; }
        }

        public string TotalValorBeneficiosBaseadaAcoesUltimo
        {
            get { return _totalValorBeneficiosBaseadaAcoesUltimo; }
            set { _totalValorBeneficiosBaseadaAcoesUltimo = value; }
        }

        /// <summary>
        /// Stored independently of the Ultimo components above, exactly as in the Atual block.
        /// </summary>
        public string ValorTotalRemuneracaoAdministradorExercicioUltimo
        {
            get { return _valorTotalRemuneracaoAdministradorExercicioUltimo; }
            set { _valorTotalRemuneracaoAdministradorExercicioUltimo = value; }
        }

        /// <summary>
        /// The Penultimo totals properties, again fifteen members in the shared order.
        /// </summary>
        public string TotalQuantidadeMembrosPenultimo
        {
            get { return _totalQuantidadeMembrosPenultimo; }
            set { _totalQuantidadeMembrosPenultimo = value; }
        }

        public string TotalQtdMembrosRemuneradosPenultimo
        {
            get { return _totalQtdMembrosRemuneradosPenultimo; }
            set { _totalQtdMembrosRemuneradosPenultimo = value; }
        }

        public string TotalValorFixoSalarioPenultimo
        {
            get { return _totalValorFixoSalarioPenultimo; }
            set { _totalValorFixoSalarioPenultimo = value; }
        }

        public string TotalValorFixoBeneficiosPenultimo
        {
            get { return _totalValorFixoBeneficiosPenultimo; }
            set { _totalValorFixoBeneficiosPenultimo = value; }
        }

        public string TotalValorFixoParticipacoesComitesPenultimo
        {
            get { return _totalValorFixoParticipacoesComitesPenultimo; }
            set { _totalValorFixoParticipacoesComitesPenultimo = value; }
        }

        public string TotalValorFixoOutrosPenultimo
        {
            get { return _totalValorFixoOutrosPenultimo; }
            set { _totalValorFixoOutrosPenultimo = value; }
        }

        public string TotalValorVariavelBonusPenultimo
        {
            get { return _totalValorVariavelBonusPenultimo; }
            set { _totalValorVariavelBonusPenultimo = value; }
        }

        public string TotalValorVariavelParticipacaoResultadosPenultimo
        {
            get { return _totalValorVariavelParticipacaoResultadosPenultimo; }
            set { _totalValorVariavelParticipacaoResultadosPenultimo = value; }
        }

        public string TotalValorVariavelParticipacoesReunioesPenultimo
        {
            get { return _totalValorVariavelParticipacoesReunioesPenultimo; }
            set { _totalValorVariavelParticipacoesReunioesPenultimo = value; }
        }

        public string TotalValorVariavelComissoesPenultimo
        {
            get { return _totalValorVariavelComissoesPenultimo; }
            set { _totalValorVariavelComissoesPenultimo = value; }
        }

        public string TotalValorVariavelOutrosPenultimo
        {
            get { return _totalValorVariavelOutrosPenultimo; }
            set { _totalValorVariavelOutrosPenultimo = value; }
        }

        public string TotalValorBeneficiosPosEmpregoPenultimo
        {
            get { return _totalValorBeneficiosPosEmpregoPenultimo; }
            set { _totalValorBeneficiosPosEmpregoPenultimo = value; }
        }

        public string TotalValorBeneficiosCessacaoCargoPenultimo
        {
            get { return _totalValorBeneficiosCessacaoCargoPenultimo; }
            set { _totalValorBeneficiosCessacaoCargoPenultimo = value; }
        }

        public string TotalValorBeneficiosBaseadaAcoesPenultimo
        {
            get { return _totalValorBeneficiosBaseadaAcoesPenultimo; }
            set { _totalValorBeneficiosBaseadaAcoesPenultimo = value; }
        }

        /// <summary>
        /// Stored independently of the Penultimo components, like the other block totals.
        /// </summary>
        public string ValorTotalRemuneracaoAdministradorExercicioPenultimo
        {
            get { return _valorTotalRemuneracaoAdministradorExercicioPenultimo; }
            set { _valorTotalRemuneracaoAdministradorExercicioPenultimo = value; }
        }

        /// <summary>
        /// The Antepenultimo totals properties, the fourth and last block, again fifteen members in
        /// the shared order.
        /// </summary>
        public string TotalQuantidadeMembrosAntepenultimo
        {
            get { return _totalQuantidadeMembrosAntepenultimo; }
            set { _totalQuantidadeMembrosAntepenultimo = value; }
        }

        public string TotalQtdMembrosRemuneradosAntepenultimo
        {
            get { return _totalQtdMembrosRemuneradosAntepenultimo; }
            set { _totalQtdMembrosRemuneradosAntepenultimo = value; }
        }

        public string TotalValorFixoSalarioAntepenultimo
        {
            get { return _totalValorFixoSalarioAntepenultimo; }
            set { _totalValorFixoSalarioAntepenultimo = value; }
        }

        public string TotalValorFixoBeneficiosAntepenultimo
        {
            get { return _totalValorFixoBeneficiosAntepenultimo; }
            set { _totalValorFixoBeneficiosAntepenultimo = value; }
        }

        public string TotalValorFixoParticipacoesComitesAntepenultimo
        {
            get { return _totalValorFixoParticipacoesComitesAntepenultimo; }
            set { _totalValorFixoParticipacoesComitesAntepenultimo = value; }
        }

        public string TotalValorFixoOutrosAntepenultimo
        {
            get { return _totalValorFixoOutrosAntepenultimo; }
            set { _totalValorFixoOutrosAntepenultimo = value; }
        }

        public string TotalValorVariavelBonusAntepenultimo
        {
            get { return _totalValorVariavelBonusAntepenultimo; }
            set { _totalValorVariavelBonusAntepenultimo = value; }
        }

        public string TotalValorVariavelParticipacaoResultadosAntepenultimo
        {
            get { return _totalValorVariavelParticipacaoResultadosAntepenultimo; }
            set { _totalValorVariavelParticipacaoResultadosAntepenultimo = value; }
        }

        public string TotalValorVariavelParticipacoesReunioesAntepenultimo
        {
            get { return _totalValorVariavelParticipacoesReunioesAntepenultimo; }
            set { _totalValorVariavelParticipacoesReunioesAntepenultimo = value; }
        }

        public string TotalValorVariavelComissoesAntepenultimo
        {
            get { return _totalValorVariavelComissoesAntepenultimo; }
            set { _totalValorVariavelComissoesAntepenultimo = value; }
        }

        public string TotalValorVariavelOutrosAntepenultimo
        {
            get { return _totalValorVariavelOutrosAntepenultimo; }
            set { _totalValorVariavelOutrosAntepenultimo = value; }
        }

        public string TotalValorBeneficiosPosEmpregoAntepenultimo
        {
            get { return _totalValorBeneficiosPosEmpregoAntepenultimo; }
            set { _totalValorBeneficiosPosEmpregoAntepenultimo = value; }
        }

        public string TotalValorBeneficiosCessacaoCargoAntepenultimo
        {
            get { return _totalValorBeneficiosCessacaoCargoAntepenultimo; }
            set { _totalValorBeneficiosCessacaoCargoAntepenultimo = value; }
        }

        public string TotalValorBeneficiosBaseadaAcoesAntepenultimo
        {
            get { return _totalValorBeneficiosBaseadaAcoesAntepenultimo; }
            set { _totalValorBeneficiosBaseadaAcoesAntepenultimo = value; }
        }

        /// <summary>
        /// The last block total; as in the other three blocks, no getter computes it from the
        /// components.
        /// </summary>
        public string ValorTotalRemuneracaoAdministradorExercicioAntepenultimo
        {
            get { return _valorTotalRemuneracaoAdministradorExercicioAntepenultimo; }
            set { _valorTotalRemuneracaoAdministradorExercicioAntepenultimo = value; }
        }

        /// <summary>
        /// The section title properties are plain text holders with no tie to any totals block or
        /// period label.
        /// </summary>
        public string TituloConAdm
        {
            get { return _tituloConAdm; }
            set { _tituloConAdm = value; }
        }

        public string TituloDirEst
        {
            get { return _tituloDirEst; }
            set { _tituloDirEst = value; }
        }

        public string TituloConFis
        {
            get { return _tituloConFis; }
            set { _tituloConFis = value; }
        }

        /// <summary>
        /// The fixed and variable group captions, each returning its own field without reference to
        /// the description or amount properties.
        /// </summary>
        public string TituloRemuneracaoFixa
        {
            get { return _tituloRemuneracaoFixa; }
            set { _tituloRemuneracaoFixa = value; }
        }

        public string TituloRemuneracaoVariavel
        {
            get { return _tituloRemuneracaoVariavel; }
            set { _tituloRemuneracaoVariavel = value; }
        }

        /// <summary>
        /// The period labels pair by suffix with the totals blocks: ExercicioAtual with the Atual
        /// totals, ExercicioUltimo with Ultimo, and so on. Being strings, they hold whatever label
        /// text the caller supplies, already formatted.
        /// </summary>
        public string ExercicioAtual
        {
            get { return _exercicioAtual; }
            set { _exercicioAtual = value; }
        }

        public string ExercicioUltimo
        {
            get { return _exercicioUltimo; }
            set { _exercicioUltimo = value; }
        }

        public string ExercicioPenultimo
        {
            get { return _exercicioPenultimo; }
            set { _exercicioPenultimo = value; }
        }

        /// <summary>
        /// ExercicioAntepenultimo is the last member. Nothing in the class checks that the four
        /// period labels differ from one another or are assigned in any order.
        /// </summary>
        public string ExercicioAntepenultimo
        {
            get { return _exercicioAntepenultimo; }
            set { _exercicioAntepenultimo = value; }
        }

        #endregion
    }

}
