/*
 * Holds the text for one remuneration report view as fifty-one string properties. They form three
 * parallel groups of the same seventeen members, told apart only by the suffix _ConAdm, _DirEst or
 * _ConFis. Each property is a bare get/set pair over its own private field, so values pass through
 * unchanged. Nothing here parses, formats, validates or sums them, and whatever fills the object
 * decides the exact text each one holds. Every field starts null until assigned, and the
 * properties can be set in any order.
 */
using System;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Controles;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// With no access modifier the class is internal, so only code in this assembly can use it. It
    /// has only the default constructor, so a fresh instance reports null for every property until
    /// a caller assigns it.
    /// </summary>
    class ViewRelatorioRemuneracaoReconhecidaAdministradores
    {
        /// <summary>
        /// The member count is kept as a String, not a number. Any text is accepted as given,
        /// including "0", an empty string or a non-numeric value, and it reaches the report exactly
        /// as set.
        /// </summary>
        private String _quantidadeMembros_ConAdm;
        public String QuantidadeMembros_ConAdm
        {
            get { return _quantidadeMembros_ConAdm; }
            set { _quantidadeMembros_ConAdm = value; }
        }
        /// <summary>
        /// The total is stored independently and is never derived from the fixed, variable or
        /// benefit amounts below. If salary is set to "100" and bonus to "50", this property still
        /// returns whatever was last assigned to it, or null if nothing was. The caller must keep
        /// it consistent with the parts.
        /// </summary>
        private String _valorTotalRemuneracao_ConAdm;
        public String ValorTotalRemuneracao_ConAdm
        {
            get { return _valorTotalRemuneracao_ConAdm; }
            set { _valorTotalRemuneracao_ConAdm = value; }
        }
        /// <summary>
        /// This begins the fixed-remuneration members: salary, benefits, committee participation
        /// and other. Each is a separate string with no shared state, so setting one never affects
        /// another.
        /// </summary>
        private String _valorFixoSalario_ConAdm;
        public String ValorFixoSalario_ConAdm
        {
            get { return _valorFixoSalario_ConAdm; }
            set { _valorFixoSalario_ConAdm = value; }
        }
        private String _valorFixoBeneficios_ConAdm;
        public String ValorFixoBeneficios_ConAdm
        {
            get { return _valorFixoBeneficios_ConAdm; }
            set { _valorFixoBeneficios_ConAdm = value; }
        }
        private String _valorFixoParticipacoesComites_ConAdm;
        public String ValorFixoParticipacoesComites_ConAdm
        {
            get { return _valorFixoParticipacoesComites_ConAdm; }
            set { _valorFixoParticipacoesComites_ConAdm = value; }
        }
        /// <summary>
        /// The "other" fixed amount has a companion text property that follows. The class does not
        /// tie the two together, so either can be set, left null or cleared without the other.
        /// </summary>
        private String _valorFixoOutros_ConAdm;
        public String ValorFixoOutros_ConAdm
        {
            get { return _valorFixoOutros_ConAdm; }
            set { _valorFixoOutros_ConAdm = value; }
        }
        /// <summary>
        /// This is the free-text explanation paired with ValorFixoOutros_ConAdm. It is stored as
        /// supplied, with no length limit or trimming.
        /// </summary>
        private String _descricaoOutrasRemuneracoesFixas_ConAdm;
        public String DescricaoOutrasRemuneracoesFixas_ConAdm
        {
            get { return _descricaoOutrasRemuneracoesFixas_ConAdm; }
            set { _descricaoOutrasRemuneracoesFixas_ConAdm = value; }
        }
        /// <summary>
        /// This begins the variable-remuneration members: bonus, profit participation, meeting
        /// participation, commissions and other. Like the fixed members, each holds only the text
        /// it was given, and none of them feeds into the total.
        /// </summary>
        private String _valorVariavelBonus_ConAdm;
        public String ValorVariavelBonus_ConAdm
        {
            get { return _valorVariavelBonus_ConAdm; }
            set { _valorVariavelBonus_ConAdm = value; }
        }
        private String _valorVariavelParticipacaoResultados_ConAdm;
        public String ValorVariavelParticipacaoResultados_ConAdm
        {
            get { return _valorVariavelParticipacaoResultados_ConAdm; }
            set { _valorVariavelParticipacaoResultados_ConAdm = value; }
        }
        private String _valorVariavelParticipacoesReunioes_ConAdm;
        public String ValorVariavelParticipacoesReunioes_ConAdm
        {
            get { return _valorVariavelParticipacoesReunioes_ConAdm; }
            set { _valorVariavelParticipacoesReunioes_ConAdm = value; }
        }
        private String _valorVariavelComissoes_ConAdm;
        public String ValorVariavelComissoes_ConAdm
        {
            get { return _valorVariavelComissoes_ConAdm; }
            set { _valorVariavelComissoes_ConAdm = value; }
        }
        private String _valorVariavelOutros_ConAdm;
        public String ValorVariavelOutros_ConAdm
        {
            get { return _valorVariavelOutros_ConAdm; }
            set { _valorVariavelOutros_ConAdm = value; }
        }
        /// <summary>
        /// This is the free-text explanation paired with ValorVariavelOutros_ConAdm. As with the
        /// fixed counterpart, the class enforces no link between the amount and its description.
        /// </summary>
        private String _descricaoOutrasRemuneracoesVariaveis_ConAdm;
        public String DescricaoOutrasRemuneracoesVariaveis_ConAdm
        {
            get { return _descricaoOutrasRemuneracoesVariaveis_ConAdm; }
            set { _descricaoOutrasRemuneracoesVariaveis_ConAdm = value; }
        }
        /// <summary>
        /// This begins the three benefit members: post-employment, cessation of office and
        /// share-based. They sit outside both the fixed and the variable lists, and the class keeps
        /// no relation between them and the total.
        /// </summary>
        private String _valorBeneficiosPosEmprego_ConAdm;
        public String ValorBeneficiosPosEmprego_ConAdm
        {
            get { return _valorBeneficiosPosEmprego_ConAdm; }
            set { _valorBeneficiosPosEmprego_ConAdm = value; }
        }
        
        private String _valorBeneficiosCessacaoCargo_ConAdm;
        public String ValorBeneficiosCessacaoCargo_ConAdm
        {
            get { return _valorBeneficiosCessacaoCargo_ConAdm; }
            set { _valorBeneficiosCessacaoCargo_ConAdm = value; }
        }
        private String _valorBeneficiosBaseadaAcoes_ConAdm;
        public String ValorBeneficiosBaseadaAcoes_ConAdm
        {
            get { return _valorBeneficiosBaseadaAcoes_ConAdm; }
            set { _valorBeneficiosBaseadaAcoes_ConAdm = value; }
        }
        /// <summary>
        /// This is the closing note of the _ConAdm group. It is free text kept verbatim and is the
        /// last of that group's seventeen members.
        /// </summary>
        private String _observacao_ConAdm;
        public String Observacao_ConAdm
        {
            get { return _observacao_ConAdm; }
            set { _observacao_ConAdm = value; }
        }
        /// <summary>
        /// The _DirEst group starts here and repeats the _ConAdm members one for one, in the same
        /// order and with the same plain get/set behaviour. The parallel shape is kept only by
        /// hand: adding a property to one group does not add it to the others.
        /// </summary>
        private String _quantidadeMembros_DirEst;
        public String QuantidadeMembros_DirEst
        {
            get { return _quantidadeMembros_DirEst; }
            set { _quantidadeMembros_DirEst = value; }
        }
        /// <summary>
        /// As in the first group, this total is not computed from the _DirEst parts. Assigning
        /// salary or bonus here leaves it unchanged.
        /// </summary>
        private String _valorTotalRemuneracao_DirEst;
        public String ValorTotalRemuneracao_DirEst
        {
            get { return _valorTotalRemuneracao_DirEst; }
            set { _valorTotalRemuneracao_DirEst = value; }
        }
        private String _valorFixoSalario_DirEst;
        public String ValorFixoSalario_DirEst
        {
            get { return _valorFixoSalario_DirEst; }
            set { _valorFixoSalario_DirEst = value; }
        }
        private String _valorFixoBeneficios_DirEst;
        public String ValorFixoBeneficios_DirEst
        {
            get { return _valorFixoBeneficios_DirEst; }
            set { _valorFixoBeneficios_DirEst = value; }
        }
        private String _valorFixoParticipacoesComites_DirEst;
        public String ValorFixoParticipacoesComites_DirEst
        {
            get { return _valorFixoParticipacoesComites_DirEst; }
            set { _valorFixoParticipacoesComites_DirEst = value; }
        }
        private String _valorFixoOutros_DirEst;
        public String ValorFixoOutros_DirEst
        {
            get { return _valorFixoOutros_DirEst; }
            set { _valorFixoOutros_DirEst = value; }
        }
        /// <summary>
        /// This is the description paired with ValorFixoOutros_DirEst. Like every member, it is
        /// null until set.
        /// </summary>
        private String _descricaoOutrasRemuneracoesFixas_DirEst;
        public String DescricaoOutrasRemuneracoesFixas_DirEst
        {
            get { return _descricaoOutrasRemuneracoesFixas_DirEst; }
            set { _descricaoOutrasRemuneracoesFixas_DirEst = value; }
        }
        private String _valorVariavelBonus_DirEst;
        public String ValorVariavelBonus_DirEst
        {
            get { return _valorVariavelBonus_DirEst; }
            set { _valorVariavelBonus_DirEst = value; }
        }
        private String _valorVariavelParticipacaoResultados_DirEst;
        public String ValorVariavelParticipacaoResultados_DirEst
        {
            get { return _valorVariavelParticipacaoResultados_DirEst; }
            set { _valorVariavelParticipacaoResultados_DirEst = value; }
        }
        private String _valorVariavelParticipacoesReunioes_DirEst;
        public String ValorVariavelParticipacoesReunioes_DirEst
        {
            get { return _valorVariavelParticipacoesReunioes_DirEst; }
            set { _valorVariavelParticipacoesReunioes_DirEst = value; }
        }
        private String _valorVariavelComissoes_DirEst;
        public String ValorVariavelComissoes_DirEst
        {
            get { return _valorVariavelComissoes_DirEst; }
            set { _valorVariavelComissoes_DirEst = value; }
        }
        private String _valorVariavelOutros_DirEst;
        public String ValorVariavelOutros_DirEst
        {
            get { return _valorVariavelOutros_DirEst; }
            set { _valorVariavelOutros_DirEst = value; }
        }
        /// <summary>
        /// This is the description paired with ValorVariavelOutros_DirEst. It is stored verbatim
        /// and is independent of the amount it explains.
        /// </summary>
        private String _descricaoOutrasRemuneracoesVariaveis_DirEst;
        public String DescricaoOutrasRemuneracoesVariaveis_DirEst
        {
            get { return _descricaoOutrasRemuneracoesVariaveis_DirEst; }
            set { _descricaoOutrasRemuneracoesVariaveis_DirEst = value; }
        }
        /// <summary>
        /// These are the _DirEst benefit members: post-employment, cessation of office and
        /// share-based. Each is independent text, exactly as in the _ConAdm group.
        /// </summary>
        private String _valorBeneficiosPosEmprego_DirEst;
        public String ValorBeneficiosPosEmprego_DirEst
        {
            get { return _valorBeneficiosPosEmprego_DirEst; }
            set { _valorBeneficiosPosEmprego_DirEst = value; }
        }
        private String _valorBeneficiosCessacaoCargo_DirEst;
        public String ValorBeneficiosCessacaoCargo_DirEst
        {
            get { return _valorBeneficiosCessacaoCargo_DirEst; }
            set { _valorBeneficiosCessacaoCargo_DirEst = value; }
        }
        private String _valorBeneficiosBaseadaAcoes_DirEst;
        public String ValorBeneficiosBaseadaAcoes_DirEst
        {
            get { return _valorBeneficiosBaseadaAcoes_DirEst; }
            set { _valorBeneficiosBaseadaAcoes_DirEst = value; }
        }
        /// <summary>
        /// This is the closing free-text note for the _DirEst group.
        /// </summary>
        private String _observacao_DirEst;
        public String Observacao_DirEst
        {
            get { return _observacao_DirEst; }
            set { _observacao_DirEst = value; }
        }
        /// <summary>
        /// The _ConFis group starts here as the third copy of the same seventeen members. Its
        /// values are entirely separate from the other two groups, so setting a _ConFis property
        /// never changes its _ConAdm or _DirEst counterpart.
        /// </summary>
        private String _quantidadeMembros_ConFis;
        public String QuantidadeMembros_ConFis
        {
            get { return _quantidadeMembros_ConFis; }
            set { _quantidadeMembros_ConFis = value; }
        }
        /// <summary>
        /// The _ConFis total is likewise stored as given rather than summed from the amounts that
        /// follow.
        /// </summary>
        private String _valorTotalRemuneracao_ConFis;
        public String ValorTotalRemuneracao_ConFis
        {
            get { return _valorTotalRemuneracao_ConFis; }
            set { _valorTotalRemuneracao_ConFis = value; }
        }
        private String _valorFixoSalario_ConFis;
        public String ValorFixoSalario_ConFis
        {
            get { return _valorFixoSalario_ConFis; }
            set { _valorFixoSalario_ConFis = value; }
        }
        private String _valorFixoBeneficios_ConFis;
        public String ValorFixoBeneficios_ConFis
        {
            get { return _valorFixoBeneficios_ConFis; }
            set { _valorFixoBeneficios_ConFis = value; }
        }
        private String _valorFixoParticipacoesComites_ConFis;
        public String ValorFixoParticipacoesComites_ConFis
        {
            get { return _valorFixoParticipacoesComites_ConFis; }
            set { _valorFixoParticipacoesComites_ConFis = value; }
        }
        private String _valorFixoOutros_ConFis;
        public String ValorFixoOutros_ConFis
        {
            get { return _valorFixoOutros_ConFis; }
            set { _valorFixoOutros_ConFis = value; }
        }
        /// <summary>
        /// This is the description paired with ValorFixoOutros_ConFis, stored without any check.
        /// </summary>
        private String _descricaoOutrasRemuneracoesFixas_ConFis;
        public String DescricaoOutrasRemuneracoesFixas_ConFis
        {
            get { return _descricaoOutrasRemuneracoesFixas_ConFis; }
            set { _descricaoOutrasRemuneracoesFixas_ConFis = value; }
        }
        private String _valorVariavelBonus_ConFis;
        public String ValorVariavelBonus_ConFis
        {
            get { return _valorVariavelBonus_ConFis; }
            set { _valorVariavelBonus_ConFis = value; }
        }
        private String _valorVariavelParticipacaoResultados_ConFis;
        public String ValorVariavelParticipacaoResultados_ConFis
        {
            get { return _valorVariavelParticipacaoResultados_ConFis; }
            set { _valorVariavelParticipacaoResultados_ConFis = value; }
        }
        private String _valorVariavelParticipacoesReunioes_ConFis;
        public String ValorVariavelParticipacoesReunioes_ConFis
        {
            get { return _valorVariavelParticipacoesReunioes_ConFis; }
            set { _valorVariavelParticipacoesReunioes_ConFis = value; }
        }
        private String _valorVariavelComissoes_ConFis;
        public String ValorVariavelComissoes_ConFis
        {
            get { return _valorVariavelComissoes_ConFis; }
            set { _valorVariavelComissoes_ConFis = value; }
        }
        private String _valorVariavelOutros_ConFis;
        public String ValorVariavelOutros_ConFis
        {
            get { return _valorVariavelOutros_ConFis; }
            set { _valorVariavelOutros_ConFis = value; }
        }
        /// <summary>
        /// This is the description paired with ValorVariavelOutros_ConFis, stored without any
        /// check.
        /// </summary>
        private String _descricaoOutrasRemuneracoesVariaveis_ConFis;
        public String DescricaoOutrasRemuneracoesVariaveis_ConFis
        {
            get { return _descricaoOutrasRemuneracoesVariaveis_ConFis; }
            set { _descricaoOutrasRemuneracoesVariaveis_ConFis = value; }
        }
        private String _valorBeneficiosPosEmprego_ConFis;
        public String ValorBeneficiosPosEmprego_ConFis
        {
            get { return _valorBeneficiosPosEmprego_ConFis; }
            set { _valorBeneficiosPosEmprego_ConFis = value; }
        }
        private String _valorBeneficiosCessacaoCargo_ConFis;
        public String ValorBeneficiosCessacaoCargo_ConFis
        {
            get { return _valorBeneficiosCessacaoCargo_ConFis; }
            set { _valorBeneficiosCessacaoCargo_ConFis = value; }
        }
        /// <summary>
        /// This is the share-based benefit amount for _ConFis, the last of its three benefit
        /// strings. It is also text, so any formatting, such as separators or currency symbols,
        /// must already be in the value when it is assigned.
        /// </summary>
        private String _valorBeneficiosBaseadaAcoes_ConFis;
        public String ValorBeneficiosBaseadaAcoes_ConFis
        {
            get { return _valorBeneficiosBaseadaAcoes_ConFis; }
            set { _valorBeneficiosBaseadaAcoes_ConFis = value; }
        }
        /// <summary>
        /// This is the final member of the class and the closing note of the _ConFis group. Like
        /// the other fifty, it is a plain string that stays null unless assigned.
        /// </summary>
        private String _observacao_ConFis;
        public String Observacao_ConFis
        {
            get { return _observacao_ConFis; }
            set { _observacao_ConFis = value; }
        }
    }
}
