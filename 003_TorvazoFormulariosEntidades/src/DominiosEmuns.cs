using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public enum ListaAcoesDocumento
    {
        ArquivoRecebido = 1,
        VisualizadoPeloAnalista = 2,
        ArquivoCompendenciaIdentificadaPeloAnalista = 3,
        ArquivoComPendenciaIdentificadaPeloSistema = 4,
        AtivadoPeloAnalista = 5,
        AtivadoPeloSistema = 6,
        InativadoPeloAnalista = 7,
        InativadoPeloSistema = 8,
        ExcluidoPeloAnalista = 9,
        ExcluidoPeloSistema = 10,
        ExibicaoNoSitePeloAnalista = 11,
        ExibicaoNoSitePeloSistema = 12,
        NaoExibicaoNoSitePeloAnalista = 13,
        NaoExibicaoNoSitePeloSistema = 14,
        InadimplenciaIdentificadaPeloAnalista = 15
    }

    public enum CategoriaEmpresa
    {
        CategoriaA = 1,
        CategoriaB = 2
    }
     
    [Serializable]
    public enum EventoProvento
    {
        ReuniaoDeDiretoria = 1,
        ReuniaoDoConselhoDeAdministracao = 2,
        AssembleiaGeralExtraordinaria = 3,
        AssembleiaGeralOrdinaria = 4,
        AssembleiaGeralOrdinariaExtraordinaria = 5,
        PrevistonoEstatutoDaEmpresa = 6,
        Outros = 99,
        /// <summary>
        /// The values are not in numeric order: Outros is 99 and Proposta is 7.
        /// </summary>
        Proposta = 7
    }

    public enum AtivosCategoriaA
    {
        /// <summary>
        /// Codes in category A that are shared with category B end in 541, and the matching
        /// category B codes end in 542. The first digits are the same in both categories.
        /// </summary>
        Acoes = 1,
        BonusSubscricao = 4,
        DebenturesConversiveis = 3,
        CDA = 7,
        Debentures = 2541,
        NotaComercial = 5541,
        CIC = 6541,
        CRI = 8541,
        CRA = 9541,
        TIC = 10541
    }

    public enum AtivosCategoriaB
    {
        Debentures = 2542,
        NotaComercial = 5542,
        CIC = 6542,
        CRI = 8542,
        CRA = 9542,
        TIC = 10542
    }

    [Serializable]
    public enum TipoIdentificacao
    {
        Nenhum = 0,
        Cpf = 1,
        Cnpj = 2
    }

    public enum TipoPessoa
    {
        /// <summary>Representa que a pessoa é do tipo Nenhum</summary>
        Nenhum = 0,
        /// <summary>Representa que a pessoa é do tipo Física</summary>
        Fisica = 1,
        /// <summary>Representa que a pessoa é do tipo Jurídica</summary>
        Juridica = 2
    }

    public enum TipoInformacaoFinanceira
    {
        Individual = 1,
        Consolidado,
        Securitizadora
    }

    [Serializable]
    public enum TipoInstituicao
    {
        Nenhum = 0,
        Empresa = 1,
        Norrovio,
        Bolsa
    }

    public enum SubTipoEndereco
    {
        /// <summary>Representa que o endereco é do tipo exterior</summary>
        Exterior = 1,
        /// <summary>Representa que o endereco é do tipo correspondencia</summary>
        Correspondencia = 2,
        /// <summary>Representa que o endereco é do tipo sede</summary>
        Sede = 3
    }

    [Serializable]
    public enum TipoAcaoRealizada
    {
        /// <summary>
        /// Starts at zero, so an unset field of this type reads as Inclusao.
        /// </summary>
        Inclusao = 0,
        Alteracao,
        Exclusao,
        SemAlteracao
    }

    public enum TipoApresentacao
    {
        Apresentacao = 1,
        ReapresentacaoEspontanea,
        ReapresentacaoPorExigencia
    }

    public enum TipoParticipante
    {
        CompanhiaAberta = 1,
        BDR,
        CompanhiaFechada,
        /// <summary>
        /// The "requesting registration" members use values at the top of the range, written out of
        /// order; CompanhiaDispensadaRegistro is 6.
        /// </summary>
        CompanhiaSolicitandoRegistro = 98,
        BDRSolicitandoRegistro = 99,
        CompanhiaFechadaSolicitandoRegistro = 97,
        CompanhiaDispensadaRegistro = 6
    }

    public enum SituacaoRegistroNORROVIO
    {
        Ativo = 1,
        EmAnalise,
        NaoConcedido,
        Suspenso,
        Cancelado,
        NaoIdentificada = 99
    }

    public enum SituacaoDoDocumento
    {
        Ativo = 1,
        Inativo,
        Excluído
    }

    public enum TipoControleAcionario
    {
        NaoEspecificado = 0,
        Acionista = 20,
        Outros = 40,
        AcoesTesouraria = 60,
        Total = 90
    }

    public enum TipoControleAcionarioClasse
    {
        NaoEspecificado = 0,
        ClasseAcoes = 20,
        Total = 40
    }

    public enum TipoDemonstracaoFinanceira
    {
        InformacaoFinanceira = 1,
        BalancoPatrimonialAtivo,
        BalancoPatrimonialPassivo,
        DemonstracaoResultado,
        DemonstracaoResultadoAbrangente,
        DemonstracaoFluxoCaixaMetodoDireto,
        DemonstracaoFluxoCaixaMetodoIndireto,
        DemonstracaoMutacoesPatrimonioLiquido,
        DemonstracaoValorAdicionado,
        MovimentacaoFinanceiraPeriodo,
        CreditosVinculados
    }

    public enum TipoPeriodoITR
    {
        ExercicioAtual = 1,
        TrimestreAtual,
        ExercicioAnterior,
        AcumuladoAtualExercicio,
        IgualTrimestreAnterior,
        AcumuladoExercicioAnterior
    }

    public enum TipoPeriodoDFP
    {
        Ultimo = 1,
        Penultimo,
        Antepenultimo
    }

    public enum OrgaoAdministracao
    {
        ConselhoAdministracao = 1,
        DireitoEstatutario,
        ConselhoFiscal
    }

    [Serializable]
    public enum TipoAuditor
    {
        /// <summary>
        /// Nacional is 1. The auditor converters store this number as the auditor's origin.
        /// </summary>
        Todos = 0,
        Nacional,
        Estrangeiro
    }

    [Serializable]
    public enum TipoCodigoNorrovio
    {
        Bdr = 0,
        SoicitandoRegistro = 1,
        Outros = 2,
        CompanhiaFechada = 5
    }

    public enum EnumCondenacao
    {
        Criminal = 1,
        ProcessosAdm = 2,
        QuaquerCondenacao = 3,
        Nenhuma = 4
    }

    [Serializable]
    public enum GruposQuadrosCamposDFP
    {
        /// <summary>
        /// These values differ between DFP and ITR, so use the enum that matches the document type.
        /// </summary>
        DFIndividual = 278,
        DFConsolidada = 345
    }

    [Serializable]
    public enum GruposQuadrosCamposITR
    {
        DFIndividual = 78,
        DFConsolidada = 135

    }

    [Serializable]
    public enum DurationDaCarteiraAno
    {
        /// <summary>
        /// The name Zero is used for the value 51; the value does not mean zero.
        /// </summary>
        Zero = 51
    }

    [Serializable]
    public enum DurationDaCarteiraMes
    {
        Zero = 12
    }

    [Serializable]
    public enum PeriodosFSE
    {
        ExercicioSocialInformacao = 1,
        TrimestreInformacao,
        AcumuladoInformacao
    }

    [Serializable]
    public enum RegimeFiduciario
    {
        Sim = 1,
        Nao
    }

    public enum TipoClasseSeniorSubordinada
    {
        Senior = 1,
        Subordinada_1,
        Subordinada_2,
        Subordinada_3,
        Subordinada_4,
        Subordinada_5
    }

    [Serializable]
    public enum TipoPeriodoSecuritizadora
    {
        Anual = 1,
        Trimestral
    }

    [Serializable]
    public enum TiposEventosGeramAmortizacao
    {
        /// <summary>
        /// These values run from 114 to 117.
        /// </summary>
        ImpactoDosEventosDePre_Pagamento = 114,
        AnaliseDoImpactoDosEventosDePre_Pagamento = 115,
        AnaliseDoImpactoDeOutrosEventosPrevistos = 116,
        AnaliseDoImpactoDosDemaisFatosOcorridos = 117
    }
}
