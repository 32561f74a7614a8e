/*
 * Records one company not included in a consolidated financial statement, tied to the statement
 * form, with a sequence number and an identification code. The parameterless constructor uses
 * int.MinValue, not 0, for both integers, so code looking for an unset entry must compare against
 * int.MinValue. The form reference is excluded from XML serialization, so XmlSerializer writes
 * only the two integers.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class SociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada
    {
        private FormularioDemonstracaoFinanceira _formularioDemonstracaoFinanceira;
        private int _numeroSequencialSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada;
        private int _codigoIdentificacaoSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada;

        public SociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada()
        {
            _formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            // int.MinValue is the unset marker here, so a default-constructed instance reads
            // -2147483648 for both numbers, unlike the zero defaults in sibling entities.
            _numeroSequencialSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada = int.MinValue;
            _codigoIdentificacaoSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada = int.MinValue;
        }

        public SociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada(FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira, int numeroSequencialSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada, int codigoIdentificacaoSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada)
        {
            _formularioDemonstracaoFinanceira = formularioDemonstracaoFinanceira;
            _numeroSequencialSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada = numeroSequencialSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada;
            _codigoIdentificacaoSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada = codigoIdentificacaoSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada;
        }

        /// <summary>
        /// XmlSerializer skips this property and builds objects through the parameterless
        /// constructor. After XML deserialization the property therefore holds a new empty
        /// FormularioDemonstracaoFinanceira until a caller assigns the real form.
        /// </summary>
        [XmlIgnore]
        public FormularioDemonstracaoFinanceira FormularioDemonstracaoFinanceira
        {
            get
            {
                return _formularioDemonstracaoFinanceira;
            }
            set
            {
                _formularioDemonstracaoFinanceira = value;
            }
        }

        public int NumeroSequencialSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada
        {
            get
            {
                return _numeroSequencialSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada;
            }
            set
            {
                _numeroSequencialSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada = value;
            }
        }

        public int CodigoIdentificacaoSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada
        {
            get
            {
                return _codigoIdentificacaoSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada;
            }
            set
            {
                _codigoIdentificacaoSociedadeNaoIncluidaDemonstracaoFinanceiraConsolidada = value;
            }
        }
    }
}
