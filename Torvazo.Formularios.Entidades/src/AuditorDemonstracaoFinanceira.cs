/*
 * Links one auditor to a financial statement form, carrying the auditor's sequence number, a
 * person-registration identifier and a NORROVIO code. The class is serializable and its properties
 * read and write the fields directly.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class AuditorDemonstracaoFinanceira
    {
        #region Variaveis privadas

        private FormularioDemonstracaoFinanceira _formularioDemonstracaoFinanceira;
        private Int32 _numeroSequencialAuditor;
        private Int32 _codigoIdentificacaoAuditorCadastroPessoa;
        private String _codigoNORROVIOAuditor;

        #endregion

        #region Construtores

        public AuditorDemonstracaoFinanceira()
        {
            // A new form object is created so the reference is not null after default
            // construction.
            _formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            // Both numeric fields default to Int32.MinValue rather than 0. Code that checks
            // whether a number has been assigned must compare against Int32.MinValue, because a
            // test for 0 would miss the default.
            _numeroSequencialAuditor = System.Int32.MinValue;
            _codigoIdentificacaoAuditorCadastroPessoa = System.Int32.MinValue;
            _codigoNORROVIOAuditor = String.Empty;
        }

        /// <summary>
        /// Each argument is stored as passed, without checks. A null form or code is kept as null,
        /// and passing Int32.MinValue makes a number look the same as the default.
        /// </summary>
        public AuditorDemonstracaoFinanceira(FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira, Int32 numeroSequencialAuditor,
            Int32 codigoIdentificacaoAuditorCadastroPessoa, String codigoNORROVIOAuditor)
        {
            _formularioDemonstracaoFinanceira = formularioDemonstracaoFinanceira;
            _numeroSequencialAuditor = numeroSequencialAuditor;
            _codigoIdentificacaoAuditorCadastroPessoa = codigoIdentificacaoAuditorCadastroPessoa;
            _codigoNORROVIOAuditor = codigoNORROVIOAuditor;
        }

        #endregion

        #region Propriedades Públicas
        /// <summary>
        /// Propriedade que indica o FormularioDemonstracaoFinanceira
        /// </summary>
        public FormularioDemonstracaoFinanceira FormularioDemonstracaoFinanceira
        {
            get { return _formularioDemonstracaoFinanceira; }
            set { _formularioDemonstracaoFinanceira = value; }
        }
        /// <summary>
        /// Propriedade que indica o NumeroSequencialAuditor
        /// </summary>
        public Int32 NumeroSequencialAuditor
        {
            get { return _numeroSequencialAuditor; }
            set { _numeroSequencialAuditor = value; }
        }
        /// <summary>
        /// Propriedade que indica o CodigoIdentificacaoAuditorCadastroPessoa
        /// </summary>
        public Int32 CodigoIdentificacaoAuditorCadastroPessoa
        {
            get { return _codigoIdentificacaoAuditorCadastroPessoa; }
            set { _codigoIdentificacaoAuditorCadastroPessoa = value; }
        }
        /// <summary>
        /// Propriedade que indica o CodigoNORROVIOAuditor
        /// </summary>
        public String CodigoNORROVIOAuditor
        {
            // The parameterless constructor starts this code as String.Empty. It is null only when
            // a setter or the other constructor passes null.
            get { return _codigoNORROVIOAuditor; }
            set { _codigoNORROVIOAuditor = value; }
        }

        #endregion
    }
}
