/*
 * Holds one flat set of string values for a remuneration report, split into three parallel groups
 * marked by the suffixes _ConAdm, _DirEst and _ConFis. Each group carries the same eighteen
 * members in the same order: two counts, a total, four fixed amounts with a text note, five
 * variable amounts with a text note, three benefit amounts and a free-text observation. Every
 * property is a plain get/set over its own private field, so the class does no parsing,
 * formatting, summing or checking. Callers fill it by setting properties in any order and read the
 * values back unchanged.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and only code in the same
    /// assembly can create or read it. It has no constructor, so every field starts as null and
    /// stays null until its setter is called.
    /// </summary>
    class ViewRelatorioRemuneracaoReconhecidaAdministradoresNovo
    {
        /// <summary>
        /// The _ConAdm group runs through _observacao_ConAdm. The _DirEst and _ConFis blocks below
        /// repeat the same names in the same order, so a member added to one group lines up with
        /// the others only if it is added to all three.
        /// </summary>
        private string _quantidadeMembros_ConAdm;
        private string _quantidadeMemborsRemunerados_ConAdm;
        /// <summary>
        /// The total is kept in its own field and is never computed from the fixed, variable or
        /// benefit fields. If a caller sets salary to "100" and benefits to "50", this field still
        /// holds whatever was last assigned to it, which may be null rather than "150".
        /// </summary>
        private string _valorTotalRemuneracao_ConAdm;
        private string _valorFixoSalario_ConAdm;
        private string _valorFixoBeneficios_ConAdm;
        private string _valorFixoParticipacoesComites_ConAdm;
        private string _valorFixoOutros_ConAdm;
        /// <summary>
        /// Free text that sits beside _valorFixoOutros_ConAdm. Nothing links the two, so either can
        /// be set while the other stays null or empty.
        /// </summary>
        private string _descricaoOutrasRemuneracoesFixas_ConAdm;
        private string _valorVariavelBonus_ConAdm;
        private string _valorVariavelParticipacaoResultados_ConAdm;
        private string _valorVariavelParticipacoesReunioes_ConAdm;
        private string _valorVariavelComissoes_ConAdm;
        private string _valorVariavelOutros_ConAdm;
        private string _descricaoOutrasRemuneracoesVariaveis_ConAdm;
        /// <summary>
        /// The three benefit amounts follow the variable block. Like every amount here they are
        /// stored as strings, so any separators or currency marks in them are kept exactly as the
        /// caller supplied them.
        /// </summary>
        private string _valorBeneficiosPosEmprego_ConAdm;
        private string _valorBeneficiosCessacaoCargo_ConAdm;
        private string _valorBeneficiosBaseadaAcoes_ConAdm;
        private string _observacao_ConAdm;
        /// <summary>
        /// Start of the _DirEst group, which mirrors the eighteen _ConAdm fields one for one. It
        /// shares no storage with them, so setting a _ConAdm property never changes a _DirEst one.
        /// </summary>
        private string _quantidadeMembros_DirEst;
        private string _quantidadeMemborsRemunerados_DirEst;
        private string _valorTotalRemuneracao_DirEst;
        private string _valorFixoSalario_DirEst;
        private string _valorFixoBeneficios_DirEst;
        private string _valorFixoParticipacoesComites_DirEst;
        private string _valorFixoOutros_DirEst;
        private string _descricaoOutrasRemuneracoesFixas_DirEst;
        private string _valorVariavelBonus_DirEst;
        private string _valorVariavelParticipacaoResultados_DirEst;
        private string _valorVariavelParticipacoesReunioes_DirEst;
        private string _valorVariavelComissoes_DirEst;
        private string _valorVariavelOutros_DirEst;
        private string _descricaoOutrasRemuneracoesVariaveis_DirEst;
        private string _valorBeneficiosPosEmprego_DirEst;
        private string _valorBeneficiosCessacaoCargo_DirEst;
        private string _valorBeneficiosBaseadaAcoes_DirEst;
        private string _observacao_DirEst;
        /// <summary>
        /// Start of the _ConFis group, the third copy of the same eighteen-field layout, again with
        /// storage of its own.
        /// </summary>
        private string _quantidadeMembros_ConFis;
        private string _quantidadeMemborsRemunerados_ConFis;
        private string _valorTotalRemuneracao_ConFis;
        private string _valorFixoSalario_ConFis;
        private string _valorFixoBeneficios_ConFis;
        private string _valorFixoParticipacoesComites_ConFis;
        private string _valorFixoOutros_ConFis;
        private string _descricaoOutrasRemuneracoesFixas_ConFis;
        private string _valorVariavelBonus_ConFis;
        private string _valorVariavelParticipacaoResultados_ConFis;
        private string _valorVariavelParticipacoesReunioes_ConFis;
        private string _valorVariavelComissoes_ConFis;
        private string _valorVariavelOutros_ConFis;
        private string _descricaoOutrasRemuneracoesVariaveis_ConFis;
        private string _valorBeneficiosPosEmprego_ConFis;
        private string _valorBeneficiosCessacaoCargo_ConFis;
        private string _valorBeneficiosBaseadaAcoes_ConFis;
        private string _observacao_ConFis;
        
        /// <summary>
        /// Every property from here on follows one pattern. The getter returns its backing field as
        /// is, and the setter stores the value given, including null or an empty string, with no
        /// trimming or validation.
        /// </summary>
        public string QuantidadeMembros_ConAdm
        {
            get { return _quantidadeMembros_ConAdm; }
            set { _quantidadeMembros_ConAdm = value; }
        }

        /// <summary>
        /// Kept apart from QuantidadeMembros_ConAdm with no check between them, so "5" here next to
        /// "3" there is stored without complaint. Both are text, not integers.
        /// </summary>
        public string QuantidadeMemborsRemunerados_ConAdm
        {
            get { return _quantidadeMemborsRemunerados_ConAdm; }
            set { _quantidadeMemborsRemunerados_ConAdm = value; }
        }

        /// <summary>
        /// Returns only what was assigned to it. Reading it does not add up the component
        /// properties of the _ConAdm group.
        /// </summary>
        public string ValorTotalRemuneracao_ConAdm
        {
            get { return _valorTotalRemuneracao_ConAdm; }
            set { _valorTotalRemuneracao_ConAdm = value; }
        }

        /// <summary>
        /// Amounts are strings, so "1.000,00" goes in and comes out as "1.000,00" with no
        /// culture-dependent conversion. Any formatting for display must happen before the value is
        /// set.
        /// </summary>
        public string ValorFixoSalario_ConAdm
        {
            get { return _valorFixoSalario_ConAdm; }
            set { _valorFixoSalario_ConAdm = value; }
        }

        public string ValorFixoBeneficios_ConAdm
        {
            get { return _valorFixoBeneficios_ConAdm; }
            set { _valorFixoBeneficios_ConAdm = value; }
        }

        public string ValorFixoParticipacoesComites_ConAdm
        {
            get { return _valorFixoParticipacoesComites_ConAdm; }
            set { _valorFixoParticipacoesComites_ConAdm = value; }
        }

        public string ValorFixoOutros_ConAdm
        {
            get { return _valorFixoOutros_ConAdm; }
            set { _valorFixoOutros_ConAdm = value; }
        }

        /// <summary>
        /// Paired by name with ValorFixoOutros_ConAdm but independent of it, so setting one leaves
        /// the other untouched.
        /// </summary>
        public string DescricaoOutrasRemuneracoesFixas_ConAdm
        {
            get { return _descricaoOutrasRemuneracoesFixas_ConAdm; }
            set { _descricaoOutrasRemuneracoesFixas_ConAdm = value; }
        }

        /// <summary>
        /// The five variable-amount properties start here. Like the fixed ones they hold text only,
        /// so an empty string and null stay distinct values for whatever reads them.
        /// </summary>
        public string ValorVariavelBonus_ConAdm
        {
            get { return _valorVariavelBonus_ConAdm; }
            set { _valorVariavelBonus_ConAdm = value; }
        }

        public string ValorVariavelParticipacaoResultados_ConAdm
        {
            get { return _valorVariavelParticipacaoResultados_ConAdm; }
            set { _valorVariavelParticipacaoResultados_ConAdm = value; }
        }

        public string ValorVariavelParticipacoesReunioes_ConAdm
        {
            get { return _valorVariavelParticipacoesReunioes_ConAdm; }
            set { _valorVariavelParticipacoesReunioes_ConAdm = value; }
        }

        public string ValorVariavelComissoes_ConAdm
        {
            get { return _valorVariavelComissoes_ConAdm; }
            set { _valorVariavelComissoes_ConAdm = value; }
        }

        public string ValorVariavelOutros_ConAdm
        {
            get { return _valorVariavelOutros_ConAdm; }
            set { _valorVariavelOutros_ConAdm = value; }
        }

        /// <summary>
        /// Independent text note for ValorVariavelOutros_ConAdm, with the same lack of coupling as
        /// the fixed-amount note above.
        /// </summary>
        public string DescricaoOutrasRemuneracoesVariaveis_ConAdm
        {
            get { return _descricaoOutrasRemuneracoesVariaveis_ConAdm; }
            set { _descricaoOutrasRemuneracoesVariaveis_ConAdm = value; }
        }

        public string ValorBeneficiosPosEmprego_ConAdm
        {
            get { return _valorBeneficiosPosEmprego_ConAdm; }
            set { _valorBeneficiosPosEmprego_ConAdm = value; }
        }

        public string ValorBeneficiosCessacaoCargo_ConAdm
        {
            get { return _valorBeneficiosCessacaoCargo_ConAdm; }
            set { _valorBeneficiosCessacaoCargo_ConAdm = value; }
        }

        public string ValorBeneficiosBaseadaAcoes_ConAdm
        {
            get { return _valorBeneficiosBaseadaAcoes_ConAdm; }
            set { _valorBeneficiosBaseadaAcoes_ConAdm = value; }
        }

        /// <summary>
        /// Last member of the _ConAdm group: a free-text observation that, like the others, has no
        /// length limit beyond what a .NET string allows.
        /// </summary>
        public string Observacao_ConAdm
        {
            get { return _observacao_ConAdm; }
            set { _observacao_ConAdm = value; }
        }

        /// <summary>
        /// First property of the _DirEst group. Its getter and setter touch only _DirEst fields, so
        /// the three groups can be filled in any order or left partly empty.
        /// </summary>
        public string QuantidadeMembros_DirEst
        {
            get { return _quantidadeMembros_DirEst; }
            set { _quantidadeMembros_DirEst = value; }
        }

        public string QuantidadeMemborsRemunerados_DirEst
        {
            get { return _quantidadeMemborsRemunerados_DirEst; }
            set { _quantidadeMemborsRemunerados_DirEst = value; }
        }

        /// <summary>
        /// As with the _ConAdm total, this value is stored as given and is not derived from the
        /// _DirEst salary, benefit or variable properties.
        /// </summary>
        public string ValorTotalRemuneracao_DirEst
        {
            get { return _valorTotalRemuneracao_DirEst; }
            set { _valorTotalRemuneracao_DirEst = value; }
        }

        public string ValorFixoSalario_DirEst
        {
            get { return _valorFixoSalario_DirEst; }
            set { _valorFixoSalario_DirEst = value; }
        }

        public string ValorFixoBeneficios_DirEst
        {
            get { return _valorFixoBeneficios_DirEst; }
            set { _valorFixoBeneficios_DirEst = value; }
        }

        public string ValorFixoParticipacoesComites_DirEst
        {
            get { return _valorFixoParticipacoesComites_DirEst; }
            set { _valorFixoParticipacoesComites_DirEst = value; }
        }

        public string ValorFixoOutros_DirEst
        {
            get { return _valorFixoOutros_DirEst; }
            set { _valorFixoOutros_DirEst = value; }
        }

        /// <summary>
        /// Free text paired by name with ValorFixoOutros_DirEst. No rule requires it when that
        /// amount is set.
        /// </summary>
        public string DescricaoOutrasRemuneracoesFixas_DirEst
        {
            get { return _descricaoOutrasRemuneracoesFixas_DirEst; }
            set { _descricaoOutrasRemuneracoesFixas_DirEst = value; }
        }

        public string ValorVariavelBonus_DirEst
        {
            get { return _valorVariavelBonus_DirEst; }
            set { _valorVariavelBonus_DirEst = value; }
        }

        public string ValorVariavelParticipacaoResultados_DirEst
        {
            get { return _valorVariavelParticipacaoResultados_DirEst; }
            set { _valorVariavelParticipacaoResultados_DirEst = value; }
        }

        public string ValorVariavelParticipacoesReunioes_DirEst
        {
            get { return _valorVariavelParticipacoesReunioes_DirEst; }
            set { _valorVariavelParticipacoesReunioes_DirEst = value; }
        }

        public string ValorVariavelComissoes_DirEst
        {
            get { return _valorVariavelComissoes_DirEst; }
            set { _valorVariavelComissoes_DirEst = value; }
        }

        public string ValorVariavelOutros_DirEst
        {
            get { return _valorVariavelOutros_DirEst; }
            set { _valorVariavelOutros_DirEst = value; }
        }

        public string DescricaoOutrasRemuneracoesVariaveis_DirEst
        {
            get { return _descricaoOutrasRemuneracoesVariaveis_DirEst; }
            set { _descricaoOutrasRemuneracoesVariaveis_DirEst = value; }
        }

        public string ValorBeneficiosPosEmprego_DirEst
        {
            get { return _valorBeneficiosPosEmprego_DirEst; }
            set { _valorBeneficiosPosEmprego_DirEst = value; }
        }

        public string ValorBeneficiosCessacaoCargo_DirEst
        {
            get { return _valorBeneficiosCessacaoCargo_DirEst; }
            set { _valorBeneficiosCessacaoCargo_DirEst = value; }
        }

        public string ValorBeneficiosBaseadaAcoes_DirEst
        {
            get { return _valorBeneficiosBaseadaAcoes_DirEst; }
            set { _valorBeneficiosBaseadaAcoes_DirEst = value; }
        }

        /// <summary>
        /// Closes the _DirEst group. The property after it belongs to _ConFis.
        /// </summary>
        public string Observacao_DirEst
        {
            get { return _observacao_DirEst; }
            set { _observacao_DirEst = value; }
        }

        /// <summary>
        /// First property of the _ConFis group, which has the same eighteen members and the same
        /// plain get/set behaviour as the two groups above.
        /// </summary>
        public string QuantidadeMembros_ConFis
        {
            get { return _quantidadeMembros_ConFis; }
            set { _quantidadeMembros_ConFis = value; }
        }

        public string QuantidadeMemborsRemunerados_ConFis
        {
            get { return _quantidadeMemborsRemunerados_ConFis; }
            set { _quantidadeMemborsRemunerados_ConFis = value; }
        }

        /// <summary>
        /// Holds whatever total the caller assigns, independent of the _ConFis components, in the
        /// same way as the other two totals.
        /// </summary>
        public string ValorTotalRemuneracao_ConFis
        {
            get { return _valorTotalRemuneracao_ConFis; }
            set { _valorTotalRemuneracao_ConFis = value; }
        }

        public string ValorFixoSalario_ConFis
        {
            get { return _valorFixoSalario_ConFis; }
            set { _valorFixoSalario_ConFis = value; }
        }

        public string ValorFixoBeneficios_ConFis
        {
            get { return _valorFixoBeneficios_ConFis; }
            set { _valorFixoBeneficios_ConFis = value; }
        }

        public string ValorFixoParticipacoesComites_ConFis
        {
            get { return _valorFixoParticipacoesComites_ConFis; }
            set { _valorFixoParticipacoesComites_ConFis = value; }
        }

        public string ValorFixoOutros_ConFis
        {
            get { return _valorFixoOutros_ConFis; }
            set { _valorFixoOutros_ConFis = value; }
        }

        /// <summary>
        /// Text note paired with ValorFixoOutros_ConFis by name only; the two are stored
        /// separately.
        /// </summary>
        public string DescricaoOutrasRemuneracoesFixas_ConFis
        {
            get { return _descricaoOutrasRemuneracoesFixas_ConFis; }
            set { _descricaoOutrasRemuneracoesFixas_ConFis = value; }
        }

        public string ValorVariavelBonus_ConFis
        {
            get { return _valorVariavelBonus_ConFis; }
            set { _valorVariavelBonus_ConFis = value; }
        }

        public string ValorVariavelParticipacaoResultados_ConFis
        {
            get { return _valorVariavelParticipacaoResultados_ConFis; }
            set { _valorVariavelParticipacaoResultados_ConFis = value; }
        }

        public string ValorVariavelParticipacoesReunioes_ConFis
        {
            get { return _valorVariavelParticipacoesReunioes_ConFis; }
            set { _valorVariavelParticipacoesReunioes_ConFis = value; }
        }

        public string ValorVariavelComissoes_ConFis
        {
            get { return _valorVariavelComissoes_ConFis; }
            set { _valorVariavelComissoes_ConFis = value; }
        }

        public string ValorVariavelOutros_ConFis
        {
            get { return _valorVariavelOutros_ConFis; }
            set { _valorVariavelOutros_ConFis = value; }
        }

        /// <summary>
        /// Text note for the _ConFis variable "other" amount, stored and returned without any
        /// check.
        /// </summary>
        public string DescricaoOutrasRemuneracoesVariaveis_ConFis
        {
            get { return _descricaoOutrasRemuneracoesVariaveis_ConFis; }
            set { _descricaoOutrasRemuneracoesVariaveis_ConFis = value; }
        }

        public string ValorBeneficiosPosEmprego_ConFis
        {
            get { return _valorBeneficiosPosEmprego_ConFis; }
            set { _valorBeneficiosPosEmprego_ConFis = value; }
        }

        public string ValorBeneficiosCessacaoCargo_ConFis
        {
            get { return _valorBeneficiosCessacaoCargo_ConFis; }
            set { _valorBeneficiosCessacaoCargo_ConFis = value; }
        }

        /// <summary>
        /// Last of the three _ConFis benefit values, kept as an unparsed string like every amount
        /// in the class.
        /// </summary>
        public string ValorBeneficiosBaseadaAcoes_ConFis
        {
            get { return _valorBeneficiosBaseadaAcoes_ConFis; }
            set { _valorBeneficiosBaseadaAcoes_ConFis = value; }
        }

        /// <summary>
        /// Final member of the class and of the _ConFis group. Like every property here, it returns
        /// null until it is set.
        /// </summary>
        public string Observacao_ConFis
        {
            get { return _observacao_ConFis; }
            set { _observacao_ConFis = value; }
        }

    }
}
