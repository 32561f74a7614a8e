using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Endereço do responsável técnico de um auditor (tabela TFREEND_RESP_TECNCO_AUD), identificado
    /// pelo documento e pelas pessoas do auditor e do responsável técnico.
    /// </summary>
    [Serializable]
    public class EnderecoResponsavelTecnico : Endereco
    {
        private long _numeroSequencialDocumento;
        private int _codigoPessoaAuditor;
        private int _codigoPessoaResposavelTecnico;

        /// <summary>
        /// The three keys start at zero, meaning not yet set.
        /// </summary>
        public EnderecoResponsavelTecnico()
        {
            _numeroSequencialDocumento = 0;
            _codigoPessoaAuditor = 0;
            _codigoPessoaResposavelTecnico = 0;
        }

        public long NumeroSequencialDocumento { get { return _numeroSequencialDocumento; } set { _numeroSequencialDocumento = value; } }

        /// <summary>
        /// Código da pessoa do auditor
        /// </summary>
        public int CodigoPessoaAuditor { get { return _codigoPessoaAuditor; } set { _codigoPessoaAuditor = value; } }

        /// <summary>
        /// Código da pessoa do responsável técnico
        /// </summary>
        public int CodigoPessoaResposavelTecnico { get { return _codigoPessoaResposavelTecnico; } set { _codigoPessoaResposavelTecnico = value; } }
    }
}
