/*
 * Declares the sections of one report type as a tree of empty nested classes under
 * RelatorioDemonstracoesFinanceirasPadronizadas, which derives from TipoRelatorio. The leaf
 * classes derive from RelatorioParte and declare no members, so only their type identity and their
 * nesting path tell them apart. Grouping classes such as DadosDaEmpresa, DFsIndividuais,
 * DFsConsolidadas and TextosAnexos derive from nothing and only hold a Partes class. The
 * individual and consolidated groups reuse the same inner class names, so code that refers to a
 * part has to qualify it by its group to get the right type.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public class RelatorioDemonstracoesFinanceirasPadronizadas : TipoRelatorio
    {
        /// <summary>
        /// Unlike its siblings, this class derives from neither base type and has no nested
        /// classes, so it is neither a part nor a group of parts.
        /// </summary>
        public class JustificativaNaoPreenchimento
        {
        }

        public class DadosDaEmpresa
        {
            public class Partes
            {
                public class ComposicaoDoCapital : RelatorioParte
                { }

                public class CaracteristicasDaEmpresa : RelatorioParte
                { }

                public class ProventosEmDinheiro : RelatorioParte
                { }
            }
        }

        public class DFsIndividuais
        {
            public class Partes
            {
                public class BalancoPatrimonialAtivo : RelatorioParte
                { }

                public class BalancoPatrimonialPassivo : RelatorioParte
                { }

                public class DemonstracaoDoResultado : RelatorioParte
                { }

                public class DemonstracaoDoResultadoAbrangente : RelatorioParte
                { }

                public class DemonstracaoDoFluxoDeCaixa : RelatorioParte
                { }

                public class DemonstracaoDeValorAdicionado : RelatorioParte
                { }

                /// <summary>
                /// The mutations statement is itself only a container, not a RelatorioParte. Its
                /// three nested classes, one for each of the last three social years, are the
                /// parts.
                /// </summary>
                public class DemonstracaoDasMutacoesDoPatrimonioLiquido
                {
                    public class Partes
                    {
                        public class UltimoExercicioSocial : RelatorioParte
                        { }

                        public class PenultimoExercicioSocial : RelatorioParte
                        { }

                        public class AntePenultimoExercicioSocial : RelatorioParte
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// Repeats the DFsIndividuais layout name for name. These types stay distinct from the
        /// individual ones only because they are nested in a different container.
        /// </summary>
        public class DFsConsolidadas
        {
            public class Partes
            {
                public class BalancoPatrimonialAtivo : RelatorioParte
                { }

                public class BalancoPatrimonialPassivo : RelatorioParte
                { }

                public class DemonstracaoDoResultado : RelatorioParte
                { }

                public class DemonstracaoDoResultadoAbrangente : RelatorioParte
                { }

                public class DemonstracaoDoFluxoDeCaixa : RelatorioParte
                { }

                public class DemonstracaoDeValorAdicionado : RelatorioParte
                { }

                /// <summary>
                /// Same layout as the individual mutations statement: a plain container whose three
                /// per-year classes are the RelatorioParte types.
                /// </summary>
                public class DemonstracaoDasMutacoesDoPatrimonioLiquido
                {
                    public class Partes
                    {
                        public class UltimoExercicioSocial : RelatorioParte
                        { }

                        public class PenultimoExercicioSocial : RelatorioParte
                        { }

                        public class AntePenultimoExercicioSocial : RelatorioParte
                        { }
                    }
                }
            }
        }


        /// <summary>
        /// Declares six attached-text parts, each an empty RelatorioParte inside Partes.
        /// </summary>
        public class TextosAnexos
        {
            public class Partes
            {
                public class ParecerdosAuditoresIndependentes : RelatorioParte
                { }

                public class ParecerDoConselhoFiscalOuOrgaoEquivalente : RelatorioParte
                { }

                public class DeclaracaoDosDiretoresSobreAsDemonstracoesFinanceiras : RelatorioParte
                { }

                public class DeclaracaoDosDiretoresSobreOParecerDosAuditores : RelatorioParte
                { }

                public class RelatorioComiteAuditoriaEstatutario : RelatorioParte
                { }

                public class RelatorioComiteAuditoria : RelatorioParte
                { }

            }
        }

        /// <summary>
        /// Sits directly under the report type rather than inside a Partes container, so it is
        /// reached without any group qualifier.
        /// </summary>
        public class MotivosDeReapresentacao : RelatorioParte
        { }
    }
}
