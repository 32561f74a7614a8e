namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Tipo de escala da moeda
    /// </summary>
    public enum TipoEscalaMoeda
    {
        Unidade = 1,
        Mil = 2
    }

    /// <summary>
    /// Tipo de empresa usada nas hierarquias do sistema
    /// </summary>
    [System.Serializable]
    public enum TipoEmpresa
    {
        //Empresa de industria e comercio
        IndustriaComercio = 1,
        //Empresa de instituição financeira
        InstituicaoFinanceira = 2,
        //Empresa seguradora
        Seguradora = 3,
        //Não identificado
        Todos = 4,
    }

    [System.Serializable]
    public enum TipodeExcecao
    {
        Nenhum = 0,
        Erro = 1,
        Aviso = 2,
        Informacao = 3,
        Sucesso = 4
    }

    public enum TipoVerificacaoErro
    {
        /// <summary>
        /// Zero is Incorreto, so an unset value means incorrect rather than empty.
        /// </summary>
        Incorreto = 0,
        Vazio = 1,
    }

    [System.Serializable]
    public enum TipoArquivoImportacao
    {
        Nenhum = 0,
        DemonstracoesFinanceiras = 1,
        DadosOperacao = 2,
        CaracteristicasValoresMobiliarios = 3,
        ModificacaoCarteiraCreditoVinculado = 4,
        Textos = 5,
        Dmpl = 6
    }
}
