/*
 * Declares two report types as trees of empty classes whose only content is their names, base
 * types and nesting. Every concrete part derives from RelatorioParte and each report from
 * TipoRelatorio, so any behavior they have comes from those bases; the classes here add no fields,
 * methods or state. The first report keeps all its parts in one Partes holder, while the second
 * groups them into sections, each with its own Partes holder. Nesting only scopes the names: a C#
 * nested type holds no reference to an instance of its enclosing type, and creating a section or
 * holder creates no parts.
 */
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    /// <summary>
    /// Report type whose parts sit directly in a single Partes holder, with no section level
    /// between report and part. Its only members are nested types.
    /// </summary>
    public class RelatorioFormularioCadastral : TipoRelatorio
    {

        /// <summary>
        /// Plain holder for part types that derives from nothing declared here. With no declared
        /// constructor it gets the public parameterless one C# supplies, which acts like the
        /// explicit empty constructors in the other report. Parts are reached as
        /// RelatorioFormularioCadastral.Partes.X.
        /// </summary>
        public class Partes
        {

            /// <summary>
            /// Empty part that adds nothing to RelatorioParte, so it differs from its siblings only
            /// by its type. A member added here would belong to this part alone and not to the
            /// other parts.
            /// </summary>
            public class DadosGerais : RelatorioParte
            {
            }

            public class Enderecos : RelatorioParte
            {
            }

            public class ValorMobiliarioMercadoNegociacao : RelatorioParte
            {
            }

            /// <summary>
            /// Unrelated to AuditoresIndependentes.Partes.AuditoresIndependentes in the report
            /// below. The two share only the base class, so code that tests for or handles one type
            /// does not match the other.
            /// </summary>
            public class Auditores : RelatorioParte
            {
            }

            public class PrestadorServicoEscrituracaoAcoes : RelatorioParte
            {
            }

            /// <summary>
            /// The name is used as it stands. Like every sibling, it is an empty subclass of
            /// RelatorioParte.
            /// </summary>
            public class DRIPesspaEquiparada : RelatorioParte
            {
            }

            public class DepartamentoAcionistas : RelatorioParte
            {
            }

            public class AlteracaoCadastro : RelatorioParte
            {
            }    
        
        }

    }

    /// <summary>
    /// Report type with two levels: each nested section class holds a Partes class, and only the
    /// types inside Partes derive from RelatorioParte. Sections and holders derive from nothing
    /// declared here, so they are neither parts nor report types.
    /// </summary>
    public class RelatorioFormularioReferencia : TipoRelatorio
    {
        
        /// <summary>
        /// Of the sections in this report, this is the only one with no Partes holder, so it
        /// declares no part types at all. It has only an empty constructor.
        /// </summary>
        public class JustificativaNaoPreenchimento
        {
            public JustificativaNaoPreenchimento(){}
        }

        public class IdentificacaoPesssoasResponsaveisConteudoFormulario
        {
            /// <summary>
            /// Explicit empty constructor that does the same as the one C# would supply.
            /// Constructing the section creates no holder or part instances, because its nested
            /// classes are only scoped type names.
            /// </summary>
            public IdentificacaoPesssoasResponsaveisConteudoFormulario() { }
            /// <summary>
            /// Holder for this section's parts. A part is reached by qualifying through the section
            /// with its name spelled exactly as declared, for example
            /// IdentificacaoPesssoasResponsaveisConteudoFormulario.Partes.DeclaracaoPresidente.
            /// </summary>
            public class Partes {

                public Partes() { }
                /// <summary>
                /// The two parts of this section. Each is an empty RelatorioParte subclass, told
                /// apart from the other only by its type.
                /// </summary>
                public class PesssoasResponsaveisConteudoFormulario : RelatorioParte { }
                public class DeclaracaoPresidente : RelatorioParte { }

            }
        }

        /// <summary>
        /// Section whose holder declares ten part types. One of them repeats the section's own
        /// name.
        /// </summary>
        public class InformacoesFinanceirasSelecionadas
        {
            public InformacoesFinanceirasSelecionadas() { }
            public class Partes
            {
                public Partes() { }
                public class InformacoesFinanceiras : RelatorioParte { }
                public class DivulgacaoDeMedicoesNaoContabeis : RelatorioParte { }
                public class ComentarQualquerEventoSubsequenteAUltimaDemonstracaoFinanceira : RelatorioParte { }
                public class DescreverAPoliticaDeDestinacaoDosResultadosDosUltimos3Exercicios : RelatorioParte { }
                /// <summary>
                /// Shares its name with the enclosing section. C# allows this because only the
                /// immediately enclosing type, Partes here, may not have a member of the same name.
                /// Inside Partes, the simple name InformacoesFinanceirasSelecionadas means this
                /// part, so reaching the section from there takes the qualified name.
                /// </summary>
                public class InformacoesFinanceirasSelecionadas : RelatorioParte { }
                public class InformarSeForamDeclaradosNos3UltimosExerciciosDividendosAContasDeLucrosRetidos : RelatorioParte { }
                public class NivelDeEndividamentoDoEmissor : RelatorioParte { }
                public class OMetodoUtilizadoParaCalcularOIndice : RelatorioParte { }
                public class Dividas : RelatorioParte { }
                public class Obrigacao : RelatorioParte { }
            }
        }

        /// <summary>
        /// Section with a single part that repeats the section's name. The section and the part are
        /// separate types, and only the part derives from RelatorioParte.
        /// </summary>
        public class AuditoresIndependentes
        {
            public AuditoresIndependentes(){}
            public class Partes
            {
                public Partes(){}
                public class AuditoresIndependentes : RelatorioParte { }
            }
        }
        

        /// <summary>
        /// Same pattern as the sections above: a holder of parts, the first of which is named like
        /// the section itself.
        /// </summary>
        public class FatoresDeRisco
        {
            public FatoresDeRisco() { }
            public class Partes
            {
                public Partes() { }
                public class FatoresDeRisco : RelatorioParte { }
                public class ExposicaoAosFatoresDeRisco : RelatorioParte { }
                public class ProcessosJudiciaisRelevantes : RelatorioParte { }
                /// <summary>
                /// Abbreviated part names such as this one and the next are used as they stand. The
                /// type name is the part's whole identity, since the class body is empty.
                /// </summary>
                public class ProcJudAdmOuControlador : RelatorioParte { }
                public class ProcJudSigiloImpacto : RelatorioParte { }
                public class ProcessosJudiciaisRepetitivos : RelatorioParte { }
                public class OutrasContingenciasRelevantes : RelatorioParte { }
                public class RegrapaisOrigempaisCustodiante : RelatorioParte { }
            }
        }
	
        /// <summary>
        /// Section with three parts and, like the rest, no members besides its constructor and
        /// holder.
        /// </summary>
        public class RiscosMercado
        {
            public RiscosMercado() { }
            public class Partes
            {
                public Partes() { }
                public class DescreverPoliticaGerenciamentoRiscosMercado : RelatorioParte { }
                public class DescreverPrincipaisRiscosMercado : RelatorioParte { }
                public class InformarAlteracoesSignificativasEmRelacaoUltimoExercicioSocial : RelatorioParte { }
            }
        }

        /// <summary>
        /// Section with three parts, constructed and reached the same way as every other section
        /// here.
        /// </summary>
        public class HistoricoDoEmissor
        {
            public HistoricoDoEmissor() { }

            public class Partes
            {
                public Partes() { }
                public class ConstituicaoDoEmissor : RelatorioParte { }
                public class PrincipaisEventosSocietarios : RelatorioParte { }
                public class IndicarSeHouvePedidoDeFalencia : RelatorioParte { }
            }
        }


        /// <summary>
        /// Section whose parts carry very long descriptive type names.
        /// </summary>
        public class AtividadesDoEmissor
        {

            public AtividadesDoEmissor() { }
            public class Partes
            {
                public Partes() { }
                public class DescreverSumariamenteAsAtividadesDesenvolvidasPeloEmissorESuasControladasNos3UltimosExercicios : RelatorioParte { }
                /// <summary>
                /// Identifiers of this length are legal C#. Any code that names the type must
                /// repeat it exactly, and a rename here breaks every reference to it.
                /// </summary>
                public class EmRelacaoACadaSegmentoOperacionalQueTenhaSidoDivulgadoNasUltimasDemonstracoesFinanceirasDeEncerramentoDeExercicioSocialOuQuandoHouverNasDemonstracoesFinanceirasConsolidadas : RelatorioParte { }
                public class EmRelacaoAosProdutosEServicosQueCorrespondamAosSegmentosOperacionaisDivulgadosNoItem72AcimaNoUltimoExercicioDescrever : RelatorioParte { }
                public class IdentificarSeHaClientesQueSejamResponsaveisPorMaisDe10PorCentoDaReceitaLiquidaTotalDoEmissor : RelatorioParte { }
                public class DescreverOsEfeitosRelevantesDaRegulacaoEstatalSobreAsAtividadesDoEmissor : RelatorioParte { }
                public class EmRelacaoAosPaisesDosQuaisOEmissorObtemReceitasRelevantes : RelatorioParte { }
                public class EmRelacaoAosPaisesEstrangeirosDivulgadosInformarEmQueMedidaOEmissorEstaSujeitoARegulacaoDessesPaises : RelatorioParte { }
                public class DescreverRelacoesDeLongoPrazoRelevantesDoEmissor : RelatorioParte { }
                public class FornecerOutrasInformacoesQueOEmissorJulgueRelevantes : RelatorioParte { }
            }
        }
        
        /// <summary>
        /// Section whose holder repeats the section name in its first part, as with
        /// InformacoesFinanceirasSelecionadas above.
        /// </summary>
        public class GrupoEconomico
        {
            public GrupoEconomico() { }
            public class Partes
            {
                public Partes() { }
                public class GrupoEconomico : RelatorioParte { }
                public class OrganogramaDoGrupo : RelatorioParte { }
                public class OperacoesDeReestruturacao : RelatorioParte { }
                public class OutrasInfRelevantesGrupoEcon : RelatorioParte { }
            }
        }

        /// <summary>
        /// Section with five parts, each an empty RelatorioParte subclass.
        /// </summary>
        public class AtivosRelevantes
        {
            public AtivosRelevantes() { }
            public class Partes
            {
                public Partes() { }
                public class AtivosNaoCirculantes : RelatorioParte { }
                public class Patentesmarcaslicencas : RelatorioParte { }
                public class ParticipacaoEmSociedades : RelatorioParte { }
                public class OutrasInfRelevantesAtivos : RelatorioParte { }
                public class AtivosIntangiveis : RelatorioParte { }
            }
        }

        /// <summary>
        /// Section with eleven parts. Their names are used as they stand, including run-together
        /// words.
        /// </summary>
        public class ComentariosDosDiretores
        {
            public ComentariosDosDiretores() { }
            public class Partes
            {
                public Partes() { }
                public class CondicoesFinanceiraspatrimoniais : RelatorioParte { }
                public class ResultadosDasOperacoes : RelatorioParte { }
                public class EfeitosRelevantesNasDfs : RelatorioParte { }
                public class MudancasNasPraticasContabeis : RelatorioParte { }
                public class PoliticasContabeisCriticas : RelatorioParte { }
                public class ControlesInternos : RelatorioParte { }
                public class DestinacaoRecursosOfPublica : RelatorioParte { }
                public class ItensRelevantesNaoEvidenciados : RelatorioParte { }
                public class ComentSItensNaoEvidenciados : RelatorioParte { }
                public class PlanoDeNegocios : RelatorioParte { }
                public class FatoresCInfluenciaRelevante : RelatorioParte { }
            }
        }

        /// <summary>
        /// Section with two parts.
        /// </summary>
        public class Projecoes
        {
            public Projecoes() { }
            public class Partes
            {
                public Partes() { }
                public class ProjecoesEPremissas : RelatorioParte { }
                public class EvolucaoDasProjecoes : RelatorioParte { }
            }
        }

        /// <summary>
        /// Section whose holder declares fifteen parts, including several with suffixed variants of
        /// another part's name.
        /// </summary>
        public class AssembleiaEAdministracao
        {
            public AssembleiaEAdministracao() { }
            public class Partes
            {
                public Partes() { }
                public class EstruturaAdministrativa : RelatorioParte { }
                public class PoliticaspraticasNasAssembleias : RelatorioParte { }
                public class JornaisDePublicacoes : RelatorioParte { }
                public class PoliticaspraticasRelativasDoCa : RelatorioParte { }
                public class ClausulaCompromissoria : RelatorioParte { }
                public class ComposicaoDaAdministracaoEDoCf : RelatorioParte { }
                public class ComposicaoDosComites : RelatorioParte { }
                public class ExperienciaProfissionalAdmCf : RelatorioParte { }
                public class RelacoesFamiliares : RelatorioParte { }
                public class RelacoesDeSubordinacao : RelatorioParte { }
                public class DisposicoesseguroAdministradores : RelatorioParte { }
                public class OutrasInfRelevAssembleiaEAdm : RelatorioParte { }
                /// <summary>
                /// Sits beside CargoFuncaoNovo2018 as a separate, unrelated type. Neither derives
                /// from the other, so code written against one is not reached through the other.
                /// </summary>
                public class CargoFuncaoNovo : RelatorioParte { }
                
                /// <summary>
                /// ComposicaoDosComites, this type and ComposicaoDosComitesNovo2018 are three
                /// distinct classes that share only RelatorioParte as their base.
                /// </summary>
                public class ComposicaoDosComitesNovo : RelatorioParte { }
                public class CargoFuncaoNovo2018 : RelatorioParte { }
                

                public class ComposicaoDosComitesNovo2018 : RelatorioParte { }


            }
        }

        /// <summary>
        /// Section with sixteen parts, several under long descriptive names and some with suffixed
        /// variants.
        /// </summary>
        public class RemuneracaoDosAdministradores
        {
            public RemuneracaoDosAdministradores() { }
            public class Partes
            {
                public Partes() { }
                public class DescreverAPoliticaDeRemuneracaoDaDiretoria : RelatorioParte { }
                public class ComRelacaoARemuneracaoConferidaNosUltimos3ExerciciosPeloEmissor : RelatorioParte { }
                public class ComRelacaoARemuneracaoConferidaNosUltimos3ExerciciosPelasSociedadesControladoras : RelatorioParte { }
                public class ValorTotalDaDespesaComRemuneracaoConferidaPeloEmissor : RelatorioParte { }
                public class InformarQuantidadeDeAcoesDeMembroDoConselhoDeAdministracaoDoConselhoFiscalEDeComites : RelatorioParte { }
                public class PlanoDeRemuneracaoBaseadoEmAcoesDeCadaDiretorEMembroDoConselhoDeAdministracaoEmVigorNoUltimoExercicioSocial : RelatorioParte { }
                public class PlanoDeRemuneracaoBaseadoEmAcoesDeCadaDiretorEMembroDoConselhoDeAdministracaoPrevistoParaOExercicioSocialEmCurso : RelatorioParte { }
                public class RemuneracaoBaseadaEmOpcoesDeCompraDeAcoesNosUltimos3ExerciciosSociais : RelatorioParte { }
                public class DescricaoSumariaDasInformacoesUteisParaACompreensaoDosDadosDivulgadosNosItens132133137E138 : RelatorioParte { }
                public class PlanosDePrevidenciaEmVigorConferidosAosDiretoresEMembrosDoConselhoDeAdministracao : RelatorioParte { }
                public class ComRelacaoACadaOrgaoComentarARemuneracaoConferidaAosRespectivosMembros : RelatorioParte { }
                public class DescreverArranjosContratuaisQueEstruturemMecanismosDeRemuneracaoOuIndenizacaoParaOsAdministradores : RelatorioParte { }
                /// <summary>
                /// RemunMaxMinMedia and RemunMaxMinMediaNovo are two independent part types.
                /// Something that applies to one does not carry over to the other through
                /// inheritance.
                /// </summary>
                public class RemunMaxMinMedia : RelatorioParte { }
                
                public class RemunMaxMinMediaNovo : RelatorioParte { }
                public class RemuneracaoReconhecidaAdministradores : RelatorioParte { }
                /// <summary>
                /// Paired with RemuneracaoReconhecidaAdministradores as another separate empty
                /// type, following the same pattern as the other suffixed parts.
                /// </summary>
                public class RemuneracaoReconhecidaAdministradoresNovo : RelatorioParte { }
                

            }
        }

        /// <summary>
        /// Section with four parts under long descriptive names.
        /// </summary>
        public class RecursosHumanos
        {
            public RecursosHumanos() { }
            public class Partes
            {
                public Partes() { }
                public class DescreverOsRecursosHumanosDoEmissorFornecendoAsSeguintesInformacoesEmRelacaoAos3UltimosExercicios : RelatorioParte { }
                public class ComentarQualquerAlteracaoRelevanteOcorridaNos3UltimosExerciciosComRelacaoAosNumerosDivulgadosNoItem141 : RelatorioParte { }
                public class DescreverAsPoliticasDeRemuneracaoDosEmpregadosDoEmissorInformando : RelatorioParte { }
                public class DescreverAsRelacoesEntreOEmissorESindicatos : RelatorioParte { }

            }
        }

        
        /// <summary>
        /// Section with nine parts, two of which have suffixed variants declared at the end of the
        /// holder.
        /// </summary>
        public class Controle
        {
            public Controle() { }
            public class Partes
            {
                public Partes() { }
                public class AcionistasControladores : RelatorioParte { }
                /// <summary>
                /// The underscore is an ordinary identifier character in C#, so this is one type
                /// name, not a member access. It is unrelated to AcionistasControladores apart from
                /// the shared base class.
                /// </summary>
                public class AcionistasControladores_DistribuicaoDoCapitalDosControladoresEDosAcionistas : RelatorioParte { }
                public class DistribuicaoDeCapital : RelatorioParte { }
                public class OrganogramaDosAcionistas : RelatorioParte { }
                public class AcordoDeAcionistas : RelatorioParte { }
                
                public class AlteracaoParticipControleEAdm : RelatorioParte { }
                public class OutrasInfRelevantescontrole : RelatorioParte { }
                public class AcionistasControladoresNovo : RelatorioParte { }
                /// <summary>
                /// Suffixed variant of the part declared near the top of this holder. It is a
                /// distinct type with the same empty body.
                /// </summary>
                public class AcionistasControladores_DistribuicaoDoCapitalDosControladoresEDosAcionistasNovo : RelatorioParte { }

            
            }
        }
        /// <summary>
        /// Section whose holder repeats the section name in one part and adds a suffixed variant of
        /// that part.
        /// </summary>
        public class TransacoesComPartesRelacionadas
        {
            public TransacoesComPartesRelacionadas() { }
            public class Partes
            {
                public Partes() { }
                public class DescreverAsRegrasPoliticasEPraticasDoEmissorQuantoARealizacaoDeTransacoesComPartesRelacionadas : RelatorioParte { }
                /// <summary>
                /// Named like the enclosing section. C# permits this because the part's immediate
                /// container is Partes, not the section.
                /// </summary>
                public class TransacoesComPartesRelacionadas : RelatorioParte { }
                public class ComentarCadaUmaDasTransacoesOuConjuntoDeTransacoesMencionadosNoItem162 : RelatorioParte { }
                public class TransacoesComPartesRelacionadasNovo : RelatorioParte { }
            }
        }
        /// <summary>
        /// Section with two parts.
        /// </summary>
        public class PoliticaDeNegociacao
        {
            public PoliticaDeNegociacao() { }
            public class Partes
            {
                public Partes() { }
                public class PolitNegociacaoCaracterGerais : RelatorioParte { }
                public class OutrasInfRelevPolNegociacao : RelatorioParte { }
            }
        }

        /// <summary>
        /// Section with five parts, one of them a variant distinguished by trailing digits.
        /// </summary>
        public class PlanosDeRecompraTesouraria
        {
            public PlanosDeRecompraTesouraria() { }
            public class Partes
            {
                public Partes() { }
                public class CaracteristicasPlanoDeRecompra : RelatorioParte { }
                public class MovimentacaoDoValsMobiliarios : RelatorioParte { }
                public class ValsMobiliariosEmTesouraria : RelatorioParte { }
                public class OutrasInfRelevtesouraria : RelatorioParte { }
                /// <summary>
                /// Trailing digits are part of the identifier. This type and
                /// MovimentacaoDoValsMobiliarios are unrelated classes that share only the base.
                /// </summary>
                public class MovimentacaoDoValsMobiliarios2016 : RelatorioParte { }
            }
        }

        
        /// <summary>
        /// Section with three parts under long descriptive names.
        /// </summary>
        public class PoliticaDeDivulgacaoDeInformacoes
        {
            public PoliticaDeDivulgacaoDeInformacoes() { }
            public class Partes
            {
                public Partes() { }
                public class DescreverNormasRegimentosOuProcedimentosInternosAdotadosParaAssegurarInformacoes : RelatorioParte { }
                public class DescreverAPoliticaDeDivulgacaoDeAtoOuFatoRelevante : RelatorioParte { }
                public class InformarOsAdministradoresResponsaveisPelaPoliticaDeDivulgacaoDeInformacoes : RelatorioParte { }
            }
        }

        /// <summary>
        /// Section whose first part repeats the section name. Inside this holder, the simple name
        /// CapitalSocial therefore refers to the part.
        /// </summary>
        public class CapitalSocial
        {
            public CapitalSocial() { }
            public class Partes
            {
                public Partes() { }
                    public class CapitalSocial : RelatorioParte { }
                    public class EvolucaoDoCapitalSocial : RelatorioParte { }
                    public class DesdobramentoGrupamentoEBonificacao : RelatorioParte { }
                    public class ReducaoDoCapitalSocial : RelatorioParte { }
                    public class OutrasInfRelevantescapitalSocial : RelatorioParte { }
            }
        }

        /// <summary>
        /// Section with sixteen parts: ten listed first, then six more that include suffixed
        /// variants of earlier names.
        /// </summary>
        public class ValoresMobiliarios
        {
            public ValoresMobiliarios() { }
            public class Partes
            {
                public Partes() { }
                    public class DireitosEstatutariosDasAcoes : RelatorioParte { }
                    public class RegrasQueLimitemDireitoDeVoto : RelatorioParte { }
                    public class SuspensaoDosDireitosPatrimoniais : RelatorioParte { }
                    public class NegociacaoDeValoresMobiliarios : RelatorioParte { }
                    public class OutrosValoresMobiliariosEmitidos : RelatorioParte { }
                    public class MercadosDeNegociacaoNoBrasil : RelatorioParte { }
                    public class MercadosDeNegociacaoNoExterior : RelatorioParte { }
                    public class DistribuicaoPublica : RelatorioParte { }
                    public class OfertasPublicasDeAquisicao : RelatorioParte { }
                    public class OutrasInfRelevValsMobiliarios : RelatorioParte { }

                    /// <summary>
                    /// Suffixed variant of DireitosEstatutariosDasAcoes, declared as a separate
                    /// type. The same holds for the other parts ending in Novo below.
                    /// </summary>
                    public class DireitosEstatutariosDasAcoesNovo : RelatorioParte { }
                    public class OutrosValoresMobiliariosEmitidosNovo : RelatorioParte { }
                    public class NegociacaoMercadoEstrangeiro : RelatorioParte { }
                    public class TitulosEmitidosNoExterior : RelatorioParte { }
                    public class NegociacaoDeValoresMobiliariosNovo : RelatorioParte { }
                    public class NumeroTitularesValoresMobiliarios : RelatorioParte { }
                    
                    
                    
                }
        }

        /// <summary>
        /// Section with three parts.
        /// </summary>
        public class NegociosExtraordinarios
        {
            public NegociosExtraordinarios() { }
            public class Partes
            {
                public Partes() { }
                public class IndicarAAquisicaoOuAlienacaoDeQualquerAtivoRelevante : RelatorioParte { }
                public class IndicarAlteracoesSignificativasNaFormaDeConducaoDosNegociosDoEmissor : RelatorioParte { }
                public class IdentificarOsContratosRelevantesCelebradosPeloEmissor : RelatorioParte { }
            }
        }

        /// <summary>
        /// Section whose holder declares a single part.
        /// </summary>
        public class Sustentabilidade
        {
            public Sustentabilidade() { }
            public class Partes
            {
                public Partes() { }
                public class DescreverAsPraticasDeSustentabilidadeAdotadasPelaEmissora : RelatorioParte { }
            }
        }

        /// <summary>
        /// Section whose holder declares a single part.
        /// </summary>
        public class EstudoDeViabilidade
        {
            public EstudoDeViabilidade() { }
            public class Partes
            {
                public Partes() { }
                /// <summary>
                /// The identifier contains an accented letter, which C# accepts in names. Any
                /// source that refers to this type must spell it with the same character.
                /// </summary>
                public class DescricaoDetalhadaDoEstudoDeViabilidadeEconômicoFinanceiraDoEmissorQuandoAplicavel : RelatorioParte { }
            }
        }

    }



}
