/*
 * Declares the sections of the securitization form as empty classes nested under
 * RelatorioFormularioSecuritizadoras, which derives from TipoRelatorio. Only the leaf classes
 * derive from RelatorioParte. Here the groups hold their parts directly, with no Partes layer as
 * in the other report types, so a part's full name is just its group path plus its own name.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    /// <summary>
    /// Formulario de Securitizadoras
    /// </summary>
    public class RelatorioFormularioSecuritizadoras : TipoRelatorio
    {
        /// <summary>
        /// A single top-level group that holds every section of this form: a mix of direct parts
        /// and sub-groups.
        /// </summary>
        public class CaracteristicasValoresMobiliarios
        {
            public class DadosOperacao : RelatorioParte
            { }

            public class CaracteristicasEmissoesSeries
            {
                public class Emissoes : RelatorioParte
                { }
            }

            public class InformacoesFinanceirasDoPatrimonioSeparado
            {
                public class Ativo : RelatorioParte
                { }

                public class Passivo : RelatorioParte
                { }

                public class MovimentacaoFinanceiraDoPeriodo : RelatorioParte
                { }
            }

            public class ComportamentoCarteiraCreditoVinculado
            {
                public class CreditosVinculados : RelatorioParte
                { }

                public class InformacoesSobreCreditosEmProcessoLiquidacao : RelatorioParte
                { }

                public class ModificacaoCarteiraCreditoVinculado : RelatorioParte
                { }
            }

            /// <summary>
            /// Holds only one part, the responsible party's declaration.
            /// </summary>
            public class Declaracao
            {
                public class DeclaracaoResponsavel : RelatorioParte
                { }

            }

            /// <summary>
            /// Like DadosOperacao, this is a part placed directly in
            /// CaracteristicasValoresMobiliarios rather than inside a sub-group.
            /// </summary>
            public class EventosQueGeramAmortizacao : RelatorioParte
            {}
        }

    }
}
