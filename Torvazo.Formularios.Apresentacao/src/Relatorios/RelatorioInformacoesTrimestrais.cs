/*
 * Declares the sections of the quarterly report as empty nested classes under
 * RelatorioInformacoesTrimestrais, which derives from TipoRelatorio. Only the classes deriving
 * from RelatorioParte are parts; the others just group them inside a Partes class. The layout
 * follows the standardized financial statements report, with three differences: the statement
 * groups are named DFsIndividuaisLS and DFsConsolidadasIFRS, the mutations statement is split into
 * two accumulated periods instead of three social years, and the attached texts form a different
 * set. Because of this, parts from the two reports can't be matched by type, even where the class
 * names agree.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public class RelatorioInformacoesTrimestrais : TipoRelatorio
    {
        /// <summary>
        /// Derives from neither base type and holds nothing, so it is not a part.
        /// </summary>
        public class JustificativaNaoPreenchimento 
        {
        }

        public class DadosDaEmpresa
        {
            public class Partes
            {
                public class ComposicaoDoCapital : RelatorioParte
                {}
                
                public class CaracteristicasDaEmpresa : RelatorioParte
                { }

                public class ProventosEmDinheiro : RelatorioParte
                { }
            }
        }

        /// <summary>
        /// Its Partes names match those of DFsConsolidadasIFRS. A reference has to go through this
        /// container to reach the individual variant.
        /// </summary>
        public class DFsIndividuaisLS 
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
                /// Only a container. It has two parts: the accumulated figures for the current year
                /// and for the previous year.
                /// </summary>
                public class DemonstracaoDasMutacoesDoPatrimonioLiquido
                {
                    public class Partes 
                    {
                        public class AcumuladoDoAtualExercicio : RelatorioParte
                        { }

                        public class AcumuladoDoExercicioAnterior : RelatorioParte
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// A name-for-name mirror of DFsIndividuaisLS. The types differ only through this enclosing
        /// class.
        /// </summary>
        public class DFsConsolidadasIFRS 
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
                /// Same two-period split as the individual mutations statement; only the two nested
                /// classes are RelatorioParte types.
                /// </summary>
                public class DemonstracaoDasMutacoesDoPatrimonioLiquido
                {
                    public class Partes
                    {
                        public class AcumuladoDoAtualExercicio : RelatorioParte
                        { }

                        public class AcumuladoDoExercicioAnterior : RelatorioParte
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// This set includes a special-review report and a declaration about the independent
        /// auditors' report, and it has no part named for an auditors' opinion. Its spelling also
        /// differs from the annual report's attachments (for example "Parecerdo" against
        /// "ParecerDo"), so matching attachments by name across the two reports fails.
        /// </summary>
        public class TextosAnexos 
        {
            public class Partes
            {
                public class ParecerdoConselhoFiscalouOrgaoEquivalente : RelatorioParte
                { }

                public class RelatoriodaRevisaoEspecialSemRessalva : RelatorioParte
                { }

                public class DeclaracaodosDiretoressobreasDemonstracoesFinanceiras : RelatorioParte
                { }

                public class DeclaracaodosDiretoressobreoRelatoriodosAuditoresIndependentes : RelatorioParte
                { }

                public class RelatorioComiteAuditoriaEstatutario : RelatorioParte
                { }

                public class RelatorioComiteAuditoria : RelatorioParte
                { }
            }
        }

        /// <summary>
        /// A direct child of the report type, outside any Partes container.
        /// </summary>
        public class MotivosDeReapresentacao : RelatorioParte
        {}
    }
}
