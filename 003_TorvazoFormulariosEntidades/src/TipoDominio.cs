namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Códigos de Domínio
    /// </summary>
    [System.Serializable]
    public enum TipoDominio
    {
        /// <summary>
        /// Members without an explicit value count on from the member before them. An explicit
        /// value placed in the middle, such as SituacaoEmissor = 56 followed by
        /// EspecieControleAcionario = 6, resets the count. Inserting a member in the middle shifts
        /// every implicit value after it.
        /// </summary>
        Moeda = 1,
        EscalaMoeda,
        EscalaQuantidade,
        SetorAtividade,
        TipoDiretoriaConselhoComite,
        /// <summary>
        /// Gives 56, and the value 5 is skipped.
        /// </summary>
        SituacaoEmissor = 56,
        EspecieControleAcionario = 6,
        PrazoVencimento,
        TipoDivida,
        TipoResponsabilidade,
        EspecieAcao,
        ClasseAcaoPN,
        TipoEndereco,
        SubTipoEndereco,
        PossuiRegistro,
        EspecieValorMobiliario = 16,
        ValorMobiliario = 17,
        MercadoValorMobiliario = 18,
        EventoSocietario,
        TipoPessoa,
        Controlador,
        ParticipanteAcordoAcionistas,
        TipoApresentacao,
        TipoEntrega,
        CargoFuncaoAdministrador,
        EleitoPeloControlador,
        TipoSubscricao,
        MercadoOrganizado,
        DireitoDividendos,
        DireitoVoto,
        TipoPublicacao,
        ChancePerda,
        TipoGrupoQuadroCampo,
        OperacaoRestruturacao,
        PatentesMarcasFranquias,
        TipoSociedade,
        Pais,
        Estado,
        Cidade,
        TipoJornal,
        TipoInstituicao,
        TipoDocumento,
        Modalidade,
        SituacaoArquivo,
        ExibirArquivoSite,
        AcaoDocumento,
        EventoInicialMensagem,
        /// <summary>
        /// Resets the count to 48, so the members from TipoInformacaoFinanceira through
        /// EspecieAcaoOuCda run from 48 to 73, and OrgaoAdministracao is 74.
        /// </summary>
        TipoInformacaoFinanceira = 48,
        TipoEmpresa,
        DemonstracaoFinanceira,
        TipoParticipante,
        Mercado,
        ClassificacaoOfertante,
        CategoriaEmissor,
        SituacaoRegistroNorrovio,
        SituacaoCompanhiaAberta,
        Parentesco,
        Subordinacao,
        EntidadeAdministradora,
        ModalidadeOfertaPublicaAquisicao,
        DividendoDistribuidos,
        EspecieProcesso,
        ParteProcessoJudicial,
        TipoProcesso,
        ParteContrariaProcessoJudicial,
        TipoPropriedade,
        TipoComite,
        CargoOcupado,
        CapitalSocial,
        Desdobramento,
        DireitoReembolsoCapital,
        RestricaoCirculacao,
        EspecieAcaoOuCda,
        OrgaoAdministracao,
        /// <summary>
        /// The values 75 to 79, 84, 88, 90 and 91 are not used.
        /// </summary>
        TipoRelacao = 80,
        CargoFuncao,
        EscalaAcao,
        TipoIndice,
        EventoProvento = 85,
        TipoProvento,
        TipoAlteracaoExercicioSocial,
        TipoRelatorio = 89,
        /// <summary>
        /// From here the values run on from 92 up to TipoAuditoria at 114.
        /// </summary>
        RegimeFiduciario = 92,
        SeniorSubordinada,
        ExistenciaGarantias,
        Ano,
        Mes,
        ParteRelacionada,
        TipoPeriodoSecuritizadora,
        SegmentoCreditosVinculados,
        ValoresMobiliariosFSE,
        EventosModificaramCarteira,
        TipoObrigacao,
        TipoGarantia,
        TipoAtivo,
        PosicaoContratualEmissor,
        AcionistaResidenteNoExterior,
        Resgatavel,
        CargoFuncaoAdministradorNovo,
        ValorMobiliarioNegociacao,
        MercadoValorMobiliarioB3,
        MercadoOrganizadoB3,
        Condenacao,
        TipoAuditoria,
        /// <summary>
        /// Set to 255, apart from the counted values.
        /// </summary>
        Nenhum = 255
    }
}
