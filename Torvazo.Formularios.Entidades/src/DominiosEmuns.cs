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
        CategoriaB = 2,
        // Names the code uses besides those above, most of them for the same values.
        Categoria_A = CategoriaA,
        Produtos = 3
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
        Proposta = 7,
        // Names the code uses besides those above, most of them for the same values.
        PREVISTO_NO_ESTATUTO = PrevistonoEstatutoDaEmpresa,
        PROPOSTA_DA_ADMINISTRAÇÃO_PARA_STOCK_OPTIONS = Proposta,
        ProventoEmCaixaEspecieEmDesdobramento = Proposta,
        GENERICO = Outros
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
        Securitizadora,
        // Names the code uses besides those above, most of them for the same values.
        Todas = 0,
        CapitalSocial = Individual,
        CodigoIndividual = Individual,
        ConsolidadaConsolidadaConsolidadaIndividual = Individual,
        INDIVIDUAL = Individual,
        ITR_Individual = Individual,
        Padrao = Individual,
        Trimestral = Individual,
        CodigoConsolidado = Consolidado,
        Consolidada = Consolidado,
        CONSOLIDADO = Consolidado,
        DemonstracoesFinanceiras = Securitizadora,
        DFPITRAuditada = Securitizadora,
        ValorMobiliario = Securitizadora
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
        Sede = 3,
        // Names the code uses besides those above, most of them for the same values.
        EnderecoExterior = Exterior,
        EnderecoCorrespondencia = Correspondencia,
        EnderecoSede = Sede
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
        SemAlteracao,
        // A row read back from the database and left as stored (the Negocios set it), apart from a new record's
        // SemAlteracao (Nenhuma, which the screens test for "not yet in the gerenciador").
        Nenhum,
        // Names the code uses besides those above, most of them for the same values.
        Adicionado = Inclusao,
        Estado = Inclusao,
        Incluido = Inclusao,
        Incluindo = Inclusao,
        Incluir = Inclusao,
        INCLUSAO = Inclusao,
        Inserido = Inclusao,
        Inserir = Inclusao,
        Insersao = Inclusao,
        Insert = Inclusao,
        ALTERACAO = Alteracao,
        Alterado = Alteracao,
        Alterando = Alteracao,
        Alterar = Alteracao,
        Atualizacao = Alteracao,
        Atualizar = Alteracao,
        AtualizarRegistroDescricaoForaCda = Alteracao,
        // A stored row read back by the Aumento de Capital Negocios, which its screen edits in place (its SemAlteracao,
        // Nenhuma, is a new line).
        Editar = Alteracao,
        Insercao = Alteracao,
        Delete = Exclusao,
        E = Exclusao,
        Excluido = Exclusao,
        Excluindo = Exclusao,
        Excluir = Exclusao,
        Remover = Exclusao,
        Removido = Exclusao,
        AlteracaoSemFacta = SemAlteracao,
        Consultado = SemAlteracao,
        DadoManipuladoSomenteEmMemoria = SemAlteracao,
        Desnecessaria = SemAlteracao,
        Encontrado = SemAlteracao,
        EnderecoAlterarTipo = SemAlteracao,
        Indefinido = SemAlteracao,
        Nao_Atualizou = SemAlteracao,
        NaoDefinido = SemAlteracao,
        Nenhuma = SemAlteracao,
        NenhumaAcaoRealizada = SemAlteracao,
        Nula = SemAlteracao,
        Selecao = SemAlteracao,
        SemAcao = SemAlteracao
    }

    public enum TipoApresentacao
    {
        Apresentacao = 1,
        ReapresentacaoEspontanea,
        ReapresentacaoPorExigencia,
        // Names the code uses besides those above, most of them for the same values.
        Novo = Apresentacao,
        Original = Apresentacao,
        Remessa = Apresentacao,
        Reapresentacao = ReapresentacaoEspontanea,
        ExigenciaNorrovio = ReapresentacaoPorExigencia,
        ExigenciaNORROVIO = ReapresentacaoPorExigencia,
        Retificacao = ReapresentacaoPorExigencia,
        Retorno = ReapresentacaoEspontanea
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
        CompanhiaDispensadaRegistro = 6,
        // Names the code uses besides those above, most of them for the same values.
        CA = CompanhiaAberta,
        CiaAberta = CompanhiaAberta,
        Cias_Abertas = CompanhiaAberta,
        Companhia = CompanhiaAberta,
        CompanhiaAbertaSemFundo = CompanhiaAberta,
        Emissor = CompanhiaAberta,
        ETPEmissor = CompanhiaAberta,
        Nacional = CompanhiaAberta,
        AberturaCapitalMe = BDR,
        Agente = BDR,
        AgenteFiduciario = BDR,
        BDR_Patrocinado_Nacional = BDR,
        CEMAutogerida = BDR,
        CiaSecuritizadora = BDR,
        CompanhiaEstrangeira = BDR,
        CompanhiaNaoParticipanteIfData = BDR,
        Estrangeiro = BDR,
        ETPEmissorEstrangeiro = BDR,
        Facultativo = BDR,
        IndividuoInstituicao = BDR,
        ParticipanteIntermediarioLiquidacao = BDR,
        ProdutoEstruturado = BDR,
        SCAP = BDR,
        Sociedade_Corretora_ou_DistribuidoraSCD = BDR,
        Cias_Abertas_Extintas = CompanhiaFechada,
        CompanhiaAbertaSinalizacaoFundoInvestmentAndMutual = CompanhiaFechada,
        ComPersonalidadeJuridica = CompanhiaFechada,
        Consorcio = CompanhiaFechada,
        CorretoraDistribuidora = CompanhiaFechada,
        ETPCompanhiaSecuritizacao = CompanhiaFechada,
        INV = CompanhiaFechada,
        ParticipanteEspecial = CompanhiaFechada,
        AgenciadorProdutosMexicanos = CompanhiaDispensadaRegistro,
        Companhia_Hibrida = CompanhiaDispensadaRegistro,
        DispensadaRegistro = CompanhiaDispensadaRegistro,
        ETPInstituidorPlanoBeneficio = CompanhiaDispensadaRegistro,
        FIP = CompanhiaDispensadaRegistro,
        OutrasCompanhias = CompanhiaDispensadaRegistro,
        ParticipanteCompanhiaAbertaSemFundoOceProEOM = CompanhiaDispensadaRegistro,
        Securitizadora = CompanhiaDispensadaRegistro,
        WaitingParticipantCPF = CompanhiaDispensadaRegistro,
        Cooperativa = CompanhiaFechadaSolicitandoRegistro,
        NaoEspecificado = CompanhiaFechadaSolicitandoRegistro,
        Ofertante = CompanhiaFechadaSolicitandoRegistro,
        Procurador = CompanhiaFechadaSolicitandoRegistro,
        AdmFundoInvestimento = CompanhiaSolicitandoRegistro,
        AtualizacaoRegistroBalcaoNegociacao = CompanhiaSolicitandoRegistro,
        Companhia_Sede_Exterior_Pais_Origem_Fora_Listas_Permitidas = CompanhiaSolicitandoRegistro,
        CompanhiaAbertaSinalizacaoFundoQuotaDeFITFIDC = CompanhiaSolicitandoRegistro,
        CompanhiaRecebendoDividendosParticipanteIfData = CompanhiaSolicitandoRegistro,
        Debentures = CompanhiaSolicitandoRegistro,
        Dominio = CompanhiaSolicitandoRegistro,
        EmissorInvestimento = CompanhiaSolicitandoRegistro,
        ETPDemaisRequerentesNORROVIO = CompanhiaSolicitandoRegistro,
        Extinto_Parcial_do_registro = CompanhiaSolicitandoRegistro,
        FormularioCadastroAgenteFiduciario = CompanhiaSolicitandoRegistro,
        LiquidanteEspolio = CompanhiaSolicitandoRegistro,
        Terceiro = CompanhiaSolicitandoRegistro,
        UnidadeColaboradoraInstituidora = CompanhiaSolicitandoRegistro,
        Administrador = BDRSolicitandoRegistro,
        DistribuidorBR = CompanhiaSolicitandoRegistro,
        InvestidorEstrangeiroBR = CompanhiaFechadaSolicitandoRegistro,
        ASBEA = BDRSolicitandoRegistro,
        AtualizacaoRegistroBalcaoNegociacaoFundoInvestimento = BDRSolicitandoRegistro,
        Ausente = BDRSolicitandoRegistro,
        Autogerida = BDRSolicitandoRegistro,
        Bardesco = BDRSolicitandoRegistro,
        Companhia_Sede_Exterior_Pais_Origem_Lista_NORROVIO = BDRSolicitandoRegistro,
        CompanhiaParticipanteIfData = BDRSolicitandoRegistro,
        EIE = BDRSolicitandoRegistro,
        FacultativoMistoNovo = BDRSolicitandoRegistro,
        FormularioCadastroAgenteFinanceiro = BDRSolicitandoRegistro,
        FundoInvestimento = BDRSolicitandoRegistro,
        InventarianteJudicial = BDRSolicitandoRegistro,
        Outros = BDRSolicitandoRegistro,
        ParticipanteApenasEmpresaQuota = BDRSolicitandoRegistro,
        Republica = BDRSolicitandoRegistro,
        WaitingParticipantCNPJ = BDRSolicitandoRegistro
    }

    public enum SituacaoRegistroNORROVIO
    {
        Ativo = 1,
        EmAnalise,
        NaoConcedido,
        Suspenso,
        Cancelado,
        NaoIdentificada = 99,
        // Names the code uses besides those above, most of them for the same values.
        RegistroAtivo = Ativo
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
        Total = 90,
        // Names the code uses besides those above, most of them for the same values.
        Desconhecido = NaoEspecificado,
        AcionistaPai = Acionista,
        AcionistasControladoresQuotistas = Acionista,
        Controlador = Acionista,
        ControleAcionario = Acionista,
        ControleAcionarioAcionista = Acionista,
        ControleAcionarioAcionistaViewTipoPessoaFisicaOuJuridicaBrasileira = Acionista,
        Empregado = Acionista,
        LimitacaoVotoPlanilha = Acionista,
        PessoaFisicaJuridica = Acionista,
        AcoesEmTesouraria = AcoesTesouraria,
        AcoesOrdinarias = AcoesTesouraria,
        ControleAcionarioAdministrador = AcoesTesouraria,
        ControleAcionarioControlador = AcoesTesouraria,
        Tesouraria = AcoesTesouraria
    }

    public enum TipoControleAcionarioClasse
    {
        NaoEspecificado = 0,
        ClasseAcoes = 20,
        Total = 40,
        // Names the code uses besides those above, most of them for the same values.
        AcaoPreferencial = ClasseAcoes,
        AcaoPreferencialClasseA = ClasseAcoes,
        Acionista = ClasseAcoes,
        AcoesPreferenciais = ClasseAcoes,
        ControleAcionarioOrdinaria = ClasseAcoes,
        ControleAcionarioPreferencialClasseAcaoPreferencial = ClasseAcoes,
        Detalhe = ClasseAcoes,
        IntegralizacaoComPedido = ClasseAcoes,
        Preferencial = ClasseAcoes,
        AcoesPreferenciaisClasseD = Total,
        B2 = Total,
        ControleAcionarioPreferencial = Total,
        ControleAcionarioPreferencialClasseAcaoTotal = Total,
        EmpregadosPreferencial = Total,
        Outros = Total,
        TotalGeral = Total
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
        CreditosVinculados,
        QuadroDiversos = 99,
        // Names the code uses besides those above, most of them for the same values.
        Todas = 0,
        Ativo = BalancoPatrimonialAtivo,
        BalancoPatrimonial = BalancoPatrimonialAtivo,
        BP = BalancoPatrimonialAtivo,
        BP_PATRIMONIAL = BalancoPatrimonialAtivo,
        DemonstracaoFinanceiraConsolidado = BalancoPatrimonialAtivo,
        PatrimonioSeparado = BalancoPatrimonialAtivo,
        BPP = BalancoPatrimonialPassivo,
        DemonstracaoDoFundoConsolidado = BalancoPatrimonialPassivo,
        DemonstracaoFluxoCaixaDireto = BalancoPatrimonialPassivo,
        DemonstracaoResultados = BalancoPatrimonialPassivo,
        Outros = BalancoPatrimonialPassivo,
        Passivo = BalancoPatrimonialPassivo,
        Resultado = BalancoPatrimonialPassivo,
        DemonstracaodoResultado = DemonstracaoResultado,
        DemonstracaoFluxoCaixa = DemonstracaoResultado,
        DemonstracaoResultadoAbrangenciaGlobal = DemonstracaoResultado,
        DemonstracaoResultadosAbrangente = DemonstracaoResultado,
        DemonstracaoResultadosExercicio = DemonstracaoResultado,
        DemonstrativoConsolidado = DemonstracaoResultado,
        DFC = DemonstracaoResultado,
        DRE = DemonstracaoResultado,
        FundosSecuritizados = DemonstracaoResultado,
        ResultadoPeriodo = DemonstracaoResultado,
        DemonstracaodeFluxodeCaixa = DemonstracaoResultadoAbrangente,
        DemonstracaoFluxosCaixaMetodoIndireto = DemonstracaoResultadoAbrangente,
        DemonstracaoMutacaoPatrimonioLiquido = DemonstracaoResultadoAbrangente,
        DemonstracaoMutacoesPatrimonio = DemonstracaoResultadoAbrangente,
        DemonstracaoResultadosAbrangentes = DemonstracaoResultadoAbrangente,
        DRA = DemonstracaoResultadoAbrangente,
        ResultadoAbrangente = DemonstracaoResultadoAbrangente,
        DemonstracaodasOrigensedasAplicacoesdeRecursos = DemonstracaoFluxoCaixaMetodoDireto,
        DemonstracaoFluxosCaixaMetodoDireto = DemonstracaoFluxoCaixaMetodoDireto,
        DemonstracaoRes = DemonstracaoFluxoCaixaMetodoDireto,
        DFC_MD = DemonstracaoFluxoCaixaMetodoDireto,
        DFC_MD_Simplificado = DemonstracaoFluxoCaixaMetodoDireto,
        DemonstracaoFluxoCaixaIndireto = DemonstracaoFluxoCaixaMetodoIndireto,
        DemonstracaoLucrosPrejuizosAcumulados = DemonstracaoFluxoCaixaMetodoIndireto,
        DemonstracaoRa = DemonstracaoFluxoCaixaMetodoIndireto,
        DestinacoesdoLucroContaTitulo = DemonstracaoFluxoCaixaMetodoIndireto,
        DFC_MI = DemonstracaoFluxoCaixaMetodoIndireto,
        DFC_MI_Simplificado = DemonstracaoFluxoCaixaMetodoIndireto,
        DLPA = DemonstracaoFluxoCaixaMetodoIndireto,
        Fluxo = DemonstracaoFluxoCaixaMetodoIndireto,
        CabecalhoBalancoPatrimonial = DemonstracaoMutacoesPatrimonioLiquido,
        DCA = DemonstracaoMutacoesPatrimonioLiquido,
        DemonstracaoDeMutacoesDoPatrimonioLiquido = DemonstracaoMutacoesPatrimonioLiquido,
        DemonstracaoMutacoesPatrimonioLiquidoConsolidadaIndividual = DemonstracaoMutacoesPatrimonioLiquido,
        DemonstradoFinanceiroIntermediario = DemonstracaoMutacoesPatrimonioLiquido,
        DMPL = DemonstracaoMutacoesPatrimonioLiquido,
        Dmpl = DemonstracaoMutacoesPatrimonioLiquido,
        Dpl = DemonstracaoMutacoesPatrimonioLiquido,
        DVA = DemonstracaoMutacoesPatrimonioLiquido,
        MUDP = DemonstracaoMutacoesPatrimonioLiquido,
        MutacaoPatrimonioLiquido = DemonstracaoMutacoesPatrimonioLiquido,
        PadraoEstrutural = DemonstracaoMutacoesPatrimonioLiquido,
        Periodo = DemonstracaoMutacoesPatrimonioLiquido,
        PeriodoDemonstracoesEstruturaRemunerativa = DemonstracaoMutacoesPatrimonioLiquido,
        DA = DemonstracaoValorAdicionado,
        DemonstracaoDoValorAdicionado = DemonstracaoValorAdicionado,
        DemonstracaoValorAdicionadoIndividual = DemonstracaoValorAdicionado,
        ValorAdicionado = DemonstracaoValorAdicionado,
        DemDoResultAcumAtualExercAnterior = MovimentacaoFinanceiraPeriodo,
        DemonstracaoDoResultadoExercicioPeriodo = MovimentacaoFinanceiraPeriodo,
        DFPPatrimonioSeparadoConsolidado = MovimentacaoFinanceiraPeriodo,
        FluxoCaixa = MovimentacaoFinanceiraPeriodo,
        DemDoResultConsolAtualExercAnterior = CreditosVinculados,
        DemonstracaoDoResultadoPeriodoAnterior = CreditosVinculados,
        Mutacao = CreditosVinculados,
        OutrosPatrimonioSeparado = CreditosVinculados,
        NotasExplicativasN1 = 12,
        RelatorioGerenciamentoRiscoN1 = 13
    }

    public enum TipoPeriodoITR
    {
        ExercicioAtual = 1,
        TrimestreAtual,
        ExercicioAnterior,
        AcumuladoAtualExercicio,
        IgualTrimestreAnterior,
        AcumuladoExercicioAnterior,
        // Names the code uses besides those above, most of them for the same values.
        AnoInteiroAnoAnterior = ExercicioAnterior,
        TrimestreAnterior = IgualTrimestreAnterior,
        TrimestreAcumuladoAnterior = AcumuladoExercicioAnterior
    }

    public enum TipoPeriodoDFP
    {
        Ultimo = 1,
        Penultimo,
        Antepenultimo,
        // Names the code uses besides those above, most of them for the same values.
        AnoInteiroAtual = Ultimo,
        ExercicioCorrente = Ultimo,
        UltimoEDoisUltimos = Ultimo,
        ExercicioAnterior = Penultimo,
        AntesReapresentacao = Antepenultimo
    }

    public enum OrgaoAdministracao
    {
        ConselhoAdministracao = 1,
        DireitoEstatutario,
        ConselhoFiscal,
        // Names the code uses besides those above, most of them for the same values.
        ConselhoAdministracaoCodigo = ConselhoAdministracao,
        DiretoriaEstatutaria = DireitoEstatutario,
        DiretoriaEstatutariaCodigo = DireitoEstatutario,
        ConselhoFiscalCodigo = ConselhoFiscal,
        ConsFiscal = ConselhoFiscal
    }

    [Serializable]
    public enum TipoAuditor
    {
        /// <summary>
        /// Nacional is 1. The auditor converters store this number as the auditor's origin.
        /// </summary>
        Todos = 0,
        Nacional,
        Estrangeiro,
        // Names the code uses besides those above, most of them for the same values.
        RetornaTodos = Todos,
        TODOS = Todos,
        TodosAuditores = Todos
    }

    [Serializable]
    public enum TipoCodigoNorrovio
    {
        Bdr = 0,
        SoicitandoRegistro = 1,
        Outros = 2,
        CompanhiaFechada = 5,
        // Names the code uses besides those above, most of them for the same values.
        OC = Outros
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
        DFConsolidada = 345,
        // Names the code uses besides those above, most of them for the same values.
        InformacoesRelevantesDMPL = DFIndividual,
        DFsConsolidadasEIndividuais = DFConsolidada
    }

    [Serializable]
    public enum GruposQuadrosCamposITR
    {
        DFIndividual = 78,
        DFConsolidada = 135,
        // Names the code uses besides those above, most of them for the same values.
        InformacoesRelevantesDMPL = DFIndividual,
        DFsConsolidadasEIndividuais = DFConsolidada
    }

    [Serializable]
    public enum DurationDaCarteiraAno
    {
        /// <summary>
        /// The name Zero is used for the value 51; the value does not mean zero.
        /// </summary>
        Zero = 51,
        // Names the code uses besides those above, most of them for the same values.
        NaoSeAplica = Zero
    }

    [Serializable]
    public enum DurationDaCarteiraMes
    {
        Zero = 12,
        // Names the code uses besides those above, most of them for the same values.
        NaoSeAplica = Zero
    }

    [Serializable]
    public enum PeriodosFSE
    {
        ExercicioSocialInformacao = 1,
        TrimestreInformacao,
        AcumuladoInformacao,
        // Names the code uses besides those above, most of them for the same values.
        CapaFormularioSecuritizadora = ExercicioSocialInformacao,
        Cadastral = TrimestreInformacao,
        TrimestreExercicio = TrimestreInformacao,
        UltimoTrimestre = TrimestreInformacao
    }

    [Serializable]
    public enum RegimeFiduciario
    {
        Sim = 1,
        Nao,
        // Names the code uses besides those above, most of them for the same values.
        ComRegime = Sim,
        Fiduciario = Sim,
        NaoInstituído = Nao
    }

    public enum TipoClasseSeniorSubordinada
    {
        Senior = 1,
        Subordinada_1,
        Subordinada_2,
        Subordinada_3,
        Subordinada_4,
        Subordinada_5,
        // Names the code uses besides those above, most of them for the same values.
        Mezanino = Senior,
        Subordinada = Senior,
        Subordinada1 = Subordinada_1,
        Subordinada2 = Subordinada_2,
        Subordinada3 = Subordinada_3,
        Subordinada4 = Subordinada_4,
        Subordinada5 = Subordinada_5
    }

    [Serializable]
    public enum TipoPeriodoSecuritizadora
    {
        Anual = 1,
        Trimestral,
        // Names the code uses besides those above, most of them for the same values.
        AnualPadrao = Anual,
        TrimestralPadrao = Trimestral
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
        AnaliseDoImpactoDosDemaisFatosOcorridos = 117,
        // Names the code uses besides those above, most of them for the same values.
        TextoImpactoDosEventosDePre_Pagamento = ImpactoDosEventosDePre_Pagamento,
        TextoAnaliseDeImpactoDosEventosDePre_Pagamento = AnaliseDoImpactoDosEventosDePre_Pagamento,
        TextoAnaliseDoImpactoDeOutrosEventosPrevistos = AnaliseDoImpactoDeOutrosEventosPrevistos,
        TextoAnaliseDoImpactoDosDemaisFatosOcorridos = AnaliseDoImpactoDosDemaisFatosOcorridos
    }
}
