/*
 * Holds one row of remuneration figures for a single body in one fiscal year: identifying keys,
 * member counts, a total and its fixed, variable and benefit components, plus free-text notes.
 * Nothing is computed here. Each property reads and writes only its own backing field, so nothing
 * ties the total to its parts or one count to the other. The constructor zeroes every number and
 * empties every string, so a new instance never exposes null text. Unlike several sibling
 * entities, the class has no Serializable attribute.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Instances are mutable and define no equality of their own, so two objects with equal fields
    /// are still distinct under default reference equality.
    /// </summary>
    public class RemuneracaoReconhecidaOrgao
    {
        /// <summary>
        /// Keys and codes are Int64 except the fiscal-year number, which is Int32.
        /// </summary>
        private Int64 _remuneracaoReconhecidaAdministradores;
        private Int64 _numeroSequencialDocumento;
        private Int32 _numeroExercicioSocial;
        private Int64 _codigoOrgaoAdministrador;
        /// <summary>
        /// Member counts are decimal rather than integer, so a fractional value such as 7.5 is
        /// stored without rounding.
        /// </summary>
        private decimal _quantidadeMembros;
        /// <summary>
        /// The total is stored as entered, not derived. If salary 100 and bonus 50 are set and the
        /// total is left alone, ValorTotalRemuneracao still reads 0.
        /// </summary>
        private decimal _valorTotalRemuneracao;
        private decimal _valorFixoSalario;
        private decimal _valorFixoBeneficios;
        private decimal _valorFixoParticipacoesComites;
        /// <summary>
        /// Each "other" amount, fixed here and variable below, has its own free-text description
        /// field. Nothing requires that text when the amount is non-zero.
        /// </summary>
        private decimal _valorFixoOutros;
        private string _descricaoOutrasRemuneracoesFixas;
        private decimal _valorVariavelBonus;
        private decimal _valorVariavelParticipacaoResultados;
        private decimal _valorVariavelParticipacoesReunioes;
        private decimal _valorVariavelComissoes;
        private decimal _valorVariavelOutros;
        private string _descricaoOutrasRemuneracoesVariaveis;
        /// <summary>
        /// The three benefit amounts sit outside the fixed and variable groups, and, like every
        /// other amount, none is summed into another field.
        /// </summary>
        private decimal _valorBeneficiosPosEmprego;
        private decimal _valorBeneficiosCessacaoCargo;
        private decimal _valorBeneficiosBaseadaAcoes;
        private string _observacao;
        /// <summary>
        /// Kept separate from _quantidadeMembros, so the paid-member count can differ from the
        /// total count. No check keeps it from being larger.
        /// </summary>
        private decimal _qtdMembrosRemunerados;

        /// <summary>
        /// The zero assignments match the CLR defaults for the numeric fields. The string
        /// assignments matter, because those fields would otherwise start as null.
        /// </summary>
        public RemuneracaoReconhecidaOrgao()
        {
            _remuneracaoReconhecidaAdministradores =
                0;
            _numeroSequencialDocumento =
                0;
            _numeroExercicioSocial =
                0;
            _codigoOrgaoAdministrador = 0;
            _quantidadeMembros =
                0;
            _valorTotalRemuneracao =
                0;
            _valorFixoSalario = 
                0;
            _valorFixoBeneficios =
                 0;
            _valorFixoParticipacoesComites =
                0;
            _valorFixoOutros =
                 0;
            // Starting the description strings as string.Empty lets callers use string methods on
            // them before any assignment. A later set can still store null, since the setters do
            // not guard against it.
            _descricaoOutrasRemuneracoesFixas =
                string.Empty;
            _valorVariavelBonus =
                 0;
            _valorVariavelParticipacaoResultados =
                 0;
            _valorVariavelParticipacoesReunioes =
                 0;
            _valorVariavelComissoes =
                 0;
            _valorVariavelOutros =
                 0;
            _descricaoOutrasRemuneracoesVariaveis =
                string.Empty;
            _valorBeneficiosPosEmprego =
                 0;
            _valorBeneficiosCessacaoCargo =
                 0;
            _valorBeneficiosBaseadaAcoes =
                 0;
            _observacao =
                string.Empty;
            _qtdMembrosRemunerados =
                0;
        }

        /// <summary>
        /// Getter and setter are direct passthroughs with no validation, so negative, zero or
        /// repeated keys are stored as given.
        /// </summary>
        public Int64 RemuneracaoReconhecidaAdministradores
        {
            get
            {
                return _remuneracaoReconhecidaAdministradores;
            }
            set
            {
                _remuneracaoReconhecidaAdministradores =
                    value;
            }
        }

        public Int32 NumeroExercicioSocial
        {
            get
            {
                return _numeroExercicioSocial;
            }
            set
            {
                _numeroExercicioSocial =
                    value;
            }
        }

        public Int64 NumeroSequencialDocumento
        {
            get
            {
                return _numeroSequencialDocumento;
            }
            set
            {
                _numeroSequencialDocumento =
                    value;
            }
        }

        public Int64 CodigoOrgaoAdministrador
        {
            get
            {
                return _codigoOrgaoAdministrador;
            }
            set
            {
                _codigoOrgaoAdministrador =
                    value;
            }
        }

        public decimal QuantidadeMembros
        {
            get
            {
                return _quantidadeMembros;
            }
            set
            {
                _quantidadeMembros =
                    value;
            }
        }

        public decimal ValorTotalRemuneracao
        {
            get
            {
                return _valorTotalRemuneracao;
            }
            set
            {
                _valorTotalRemuneracao =
                    value;
            }
        }

        public decimal ValorFixoSalario
        {
            get
            {
                return _valorFixoSalario;
            }
            set
            {
                _valorFixoSalario =
                    value;
            }
        }

        public decimal ValorFixoBeneficios
        {
            get
            {
                return _valorFixoBeneficios;
            }
            set
            {
                _valorFixoBeneficios =
                    value;
            }
        }

        public decimal ValorFixoParticipacoesComites
        {
            get
            {
                return _valorFixoParticipacoesComites;
            }
            set
            {
                _valorFixoParticipacoesComites =
                    value;
            }
        }

        public decimal ValorFixoOutros
        {
            get
            {
                return _valorFixoOutros;
            }
            set
            {
                _valorFixoOutros =
                    value;
            }
        }

        /// <summary>
        /// Accepts null, unlike the constructor's empty default, so readers that assume non-null
        /// text must still check after outside assignment.
        /// </summary>
        public string DescricaoOutrasRemuneracoesFixas
        {
            get
            {
                return _descricaoOutrasRemuneracoesFixas;
            }
            set
            {
                _descricaoOutrasRemuneracoesFixas =
                    value;
            }
        }

        public decimal ValorVariavelBonus
        {
            get
            {
                return _valorVariavelBonus;
            }
            set
            {
                _valorVariavelBonus =
                    value;
            }
        }

        public decimal ValorVariavelParticipacaoResultados
        {
            get
            {
                return _valorVariavelParticipacaoResultados;
            }
            set
            {
                _valorVariavelParticipacaoResultados =
                    value;
            }
        }

        public decimal ValorVariavelParticipacoesReunioes
        {
            get
            {
                return _valorVariavelParticipacoesReunioes;
            }
            set
            {
                _valorVariavelParticipacoesReunioes =
                    value;
            }
        }

        public decimal ValorVariavelComissoes
        {
            get
            {
                return _valorVariavelComissoes;
            }
            set
            {
                _valorVariavelComissoes =
                    value;
            }
        }

        public decimal ValorVariavelOutros
        {
            get
            {
                return _valorVariavelOutros;
            }
            set
            {
                _valorVariavelOutros =
                    value;
            }
        }

        public string DescricaoOutrasRemuneracoesVariaveis
        {
            get
            {
                return _descricaoOutrasRemuneracoesVariaveis;
            }
            set
            {
                _descricaoOutrasRemuneracoesVariaveis =
                    value;
            }
        }

        public decimal ValorBeneficiosPosEmprego
        {
            get
            {
                return _valorBeneficiosPosEmprego;
            }
            set
            {
                _valorBeneficiosPosEmprego =
                    value;
            }
        }


        public decimal ValorBeneficiosCessacaoCargo
        {
            get
            {
                return _valorBeneficiosCessacaoCargo;
            }
            set
            {
                _valorBeneficiosCessacaoCargo =
                    value;
            }
        }
      
        public decimal ValorBeneficiosBaseadaAcoes
        {
            get
            {
                return _valorBeneficiosBaseadaAcoes;
            }
            set
            {
                _valorBeneficiosBaseadaAcoes =
                    value;
            }
        }

        public string Observacao
        {
            get
            {
                return _observacao;
            }
            set
            {
                _observacao =
                    value;
            }
        }

        /// <summary>
        /// Decimal like QuantidadeMembros, so the two counts combine without conversion. When this
        /// is 0, a caller dividing ValorTotalRemuneracao by it gets a DivideByZeroException.
        /// </summary>
        public decimal QtdMembrosRemunerados
        {
            get
            {
                return _qtdMembrosRemunerados;
            }
            set
            {
                _qtdMembrosRemunerados =
                    value;
            }
        }
    }
}
