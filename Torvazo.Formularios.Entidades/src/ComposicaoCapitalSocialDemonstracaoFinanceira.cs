/*
 * Records the share capital composition reported in a financial statement form: paid-in common,
 * preferred and total shares, and the same three counts for treasury shares, tied to a statement
 * period and to the statement form. Both totals are stored, not computed, so callers must keep
 * them consistent with the common and preferred counts. The parameterless constructor supplies
 * fresh period and form objects and zero counts; the full constructor stores its arguments
 * unchecked. The form link is excluded from XML, so the period and the counts are what travels in
 * that format.
 */
namespace Torvazo.Formularios.Entidades
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class ComposicaoCapitalSocialDemonstracaoFinanceira
    {
        private PeriodoDemonstracaoFinanceira _periodoDemonstracaoFinanceira;
        private FormularioDemonstracaoFinanceira _formularioDemonstracaoFinanceira;
        /// <summary>
        /// Identifier of this composition row; it is 0 until assigned, and no uniqueness is
        /// checked.
        /// </summary>
        private int _numeroIdentificacaoComposicaoCapitalSocial;
        private long _quantidadeAcaoOrdinariaCapitalIntegralizado;
        private long _quantidadeAcaoPreferencialCapitalIntegralizado;
        /// <summary>
        /// Not derived: with 600 common and 400 preferred shares, this stays 0 on a fresh instance
        /// until it is set to 1000 explicitly.
        /// </summary>
        private long _quantidadeTotalAcaoCapitalIntegralizado;
        private long _quantidadeAcaoOrdinariaTesouraria;
        private long _quantidadeAcaoPreferencialTesouraria;
        /// <summary>
        /// Like the paid-in total, this does not depend on the two treasury counts above it and
        /// must be set on its own.
        /// </summary>
        private long _quantidadeTotalAcaoTesouraria;

        public ComposicaoCapitalSocialDemonstracaoFinanceira()
        {
            this._formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            this._periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira();
            this._numeroIdentificacaoComposicaoCapitalSocial = 0;
            this._quantidadeAcaoOrdinariaCapitalIntegralizado = 0;
            this._quantidadeAcaoPreferencialCapitalIntegralizado = 0;
            this._quantidadeTotalAcaoCapitalIntegralizado = 0;
            this._quantidadeAcaoOrdinariaTesouraria = 0;
            this._quantidadeAcaoPreferencialTesouraria = 0;
            this._quantidadeTotalAcaoTesouraria = 0;
        }

        /// <summary>
        /// The parameters put the period before the form, while the body assigns the form first.
        /// Assignment order has no effect, because nothing in the body reads another field.
        /// </summary>
        public ComposicaoCapitalSocialDemonstracaoFinanceira(PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceira,
                                                             FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira,
                                                             int numeroIdentificacaoComposicaoCapitalSocial,
                                                             long quantidadeAcaoOrdinariaCapitalIntegralizado,
                                                             long quantidadeAcaoPreferencialCapitalIntegralizado,
                                                             long quantidadeTotalAcaoCapitalIntegralizado,
                                                             long quantidadeAcaoOrdinariaTesouraria,
                                                             long quantidadeAcaoPreferencialTesouraria,
                                                             long quantidadeTotalAcaoTesouraria)
        {
            this._formularioDemonstracaoFinanceira = formularioDemonstracaoFinanceira;
            this._periodoDemonstracaoFinanceira = periodoDemonstracaoFinanceira;
            this._numeroIdentificacaoComposicaoCapitalSocial = numeroIdentificacaoComposicaoCapitalSocial;
            this._quantidadeAcaoOrdinariaCapitalIntegralizado = quantidadeAcaoOrdinariaCapitalIntegralizado;
            this._quantidadeAcaoPreferencialCapitalIntegralizado = quantidadeAcaoPreferencialCapitalIntegralizado;
            this._quantidadeTotalAcaoCapitalIntegralizado = quantidadeTotalAcaoCapitalIntegralizado;
            this._quantidadeAcaoOrdinariaTesouraria = quantidadeAcaoOrdinariaTesouraria;
            this._quantidadeAcaoPreferencialTesouraria = quantidadeAcaoPreferencialTesouraria;
            this._quantidadeTotalAcaoTesouraria = quantidadeTotalAcaoTesouraria;
        }

        /// <summary>
        /// Written to XML, unlike the form link below, so the period object travels with each
        /// composition.
        /// </summary>
        public PeriodoDemonstracaoFinanceira PeriodoDemonstracaoFinanceira
        {
            get { return this._periodoDemonstracaoFinanceira; }
            set { this._periodoDemonstracaoFinanceira = value; }
        }

        /// <summary>
        /// XML serialization skips this property, so after a round trip it holds the fresh object
        /// made by the parameterless constructor, not the original form.
        /// </summary>
        [XmlIgnore]
        public FormularioDemonstracaoFinanceira FormularioDemonstracaoFinanceira
        {
            get { return this._formularioDemonstracaoFinanceira; }
            set { this._formularioDemonstracaoFinanceira = value; }
        }

        public int NumeroIdentificacaoComposicaoCapitalSocial
        {
            get { return this._numeroIdentificacaoComposicaoCapitalSocial; }
            set { this._numeroIdentificacaoComposicaoCapitalSocial = value; }
        }

        public long QuantidadeAcaoOrdinariaCapitalIntegralizado
        {
            get { return this._quantidadeAcaoOrdinariaCapitalIntegralizado; }
            set { this._quantidadeAcaoOrdinariaCapitalIntegralizado = value; }
        }

        public long QuantidadeAcaoPreferencialCapitalIntegralizado
        {
            get { return this._quantidadeAcaoPreferencialCapitalIntegralizado; }
            set { this._quantidadeAcaoPreferencialCapitalIntegralizado = value; }
        }

        public long QuantidadeTotalAcaoCapitalIntegralizado
        {
            get { return this._quantidadeTotalAcaoCapitalIntegralizado; }
            set { this._quantidadeTotalAcaoCapitalIntegralizado = value; }
        }

        public long QuantidadeAcaoOrdinariaTesouraria
        {
            get { return this._quantidadeAcaoOrdinariaTesouraria; }
            set { this._quantidadeAcaoOrdinariaTesouraria = value; }
        }

        public long QuantidadeAcaoPreferencialTesouraria
        {
            get { return this._quantidadeAcaoPreferencialTesouraria; }
            set { this._quantidadeAcaoPreferencialTesouraria = value; }
        }

        public long QuantidadeTotalAcaoTesouraria
        {
            get { return this._quantidadeTotalAcaoTesouraria; }
            set { this._quantidadeTotalAcaoTesouraria = value; }
        }
    }
}
