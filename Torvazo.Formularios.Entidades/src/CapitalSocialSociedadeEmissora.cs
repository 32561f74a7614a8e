/*
 * Records the approved share capital of an issuing company, linked to a SociedadeEmissora: the
 * approval date, the capital amount and the homologated counts of ordinary, preferred and total
 * shares. It has the same layout as the open-company capital entity: a parameterless constructor
 * with explicit empty defaults, a full constructor that assigns its arguments, and plain
 * properties with no checks. It is not marked Serializable.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Funcao: Realizar o mapeamento do campo: CAP_SOC_SOCIEDADE
    /// Data: 13/11/2006
    /// Versao: 1.0
    /// </summary>
    public class CapitalSocialSociedadeEmissora
    {
        #region Declaracoes

        private SociedadeEmissora _sociedadeEmissora;
        private DateTime _dataAprovacaoCapitalSocial;
        private decimal _valorCapitalSocial;
        /// <summary>
        /// Because the counts are int, each is limited to 2,147,483,647 shares.
        /// </summary>
        private int _quantidadeAcaoOrdinariaHomologada;
        private int _quantidadeAcaoPreferencialHomologada;
        /// <summary>
        /// Kept independently of the ordinary and preferred counts. Setting 300 ordinary and 200
        /// preferred does not make this 500; the caller must set it.
        /// </summary>
        private int _quantidadeTotalAcaoHomologada;
        #endregion

        #region Construtores

        public CapitalSocialSociedadeEmissora()
        {
            // Creates a non-null company object, so SociedadeEmissora can be read without a null
            // check right after construction.
            _sociedadeEmissora = new SociedadeEmissora();
            _dataAprovacaoCapitalSocial = DateTime.MinValue;
            _valorCapitalSocial = default(decimal);
            _quantidadeAcaoOrdinariaHomologada = 0;
            _quantidadeAcaoPreferencialHomologada = 0;
            _quantidadeTotalAcaoHomologada = 0;
        }

        /// <summary>
        /// No argument is validated. A null company, negative counts or a date of DateTime.MinValue
        /// are all stored as passed.
        /// </summary>
        public CapitalSocialSociedadeEmissora(SociedadeEmissora sociedadeEmissora, DateTime dataAprovacaoCapitalSocial, decimal valorCapitalSocial, int quantidadeAcaoOrdinariaHomologada, int quantidadeAcaoPreferencialHomologada, int quantidadeTotalAcaoHomologada)
        {
            _sociedadeEmissora = sociedadeEmissora;
            _dataAprovacaoCapitalSocial = dataAprovacaoCapitalSocial;
            _valorCapitalSocial = valorCapitalSocial;
            _quantidadeAcaoOrdinariaHomologada = quantidadeAcaoOrdinariaHomologada;
            _quantidadeAcaoPreferencialHomologada = quantidadeAcaoPreferencialHomologada;
            _quantidadeTotalAcaoHomologada = quantidadeTotalAcaoHomologada;
        }

        #endregion

        #region Propriedades

        public SociedadeEmissora SociedadeEmissora
        {
            get { return _sociedadeEmissora; }
            set { _sociedadeEmissora = value; }
        }

        public DateTime DataAprovacaoCapitalSocial
        {
            get { return _dataAprovacaoCapitalSocial; }
            set { _dataAprovacaoCapitalSocial = value; }
        }

        public decimal ValorCapitalSocial
        {
            get { return _valorCapitalSocial; }
            set { _valorCapitalSocial = value; }
        }

        public int QuantidadeAcaoOrdinariaHomologada
        {
            get { return _quantidadeAcaoOrdinariaHomologada; }
            set { _quantidadeAcaoOrdinariaHomologada = value; }
        }

        public int QuantidadeAcaoPreferencialHomologada
        {
            get { return _quantidadeAcaoPreferencialHomologada; }
            set { _quantidadeAcaoPreferencialHomologada = value; }
        }

        public int QuantidadeTotalAcaoHomologada
        {
            get { return _quantidadeTotalAcaoHomologada; }
            set { _quantidadeTotalAcaoHomologada = value; }
        }
        #endregion
    }
}
