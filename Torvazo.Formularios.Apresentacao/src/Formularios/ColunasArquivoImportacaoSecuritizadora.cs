namespace Torvazo.Formularios.Apresentacao.Formularios
{
    // Posição de cada coluna nos arquivos de importação da securitizadora, na ordem das linhas de
    // cabeçalho de FormularioDocumentoFSE2; as colunas 0 a 4 (VALOR_MOBILIARIO, EMISSAO, SERIE,
    // REGIME_FIDUCIARIO, DATA_REFERENCIA) são comuns a todos os arquivos.

    public enum ColunasArquivoImportacaoDemonstracaoFinanceira
    {
        NumeroConta = 5,
        Descricao,
        Valor
    }

    public enum ColunasArquivosModificacoesCarteirasFSE2
    {
        Evento = 5,
        Valor,
        Justificativa
    }

    public enum ColunasArquivoImportacaoDadosOperacaoFSE2
    {
        AgenteFiduciario = 5,
        InstituicoesCustodiantes,
        SegmentoCreditosVinculados,
        ValorAquisicaoCreditos,
        DurationCarteiraAno,
        DurationCarteiraMes,
        FormaCalculoDuration,
        TaxasMediasIndexadoras,
        TiposGarantiaCiaSecuritizadora,
        TiposGarantiaTerceiros,
        Ltv_Data,
        Ltv_Indice,
        ValorDevedorCoobrigado1,
        ValorDevedorCoobrigado2,
        ValorDevedorCoobrigado3,
        ValorDevedorCoobrigado4,
        ValorDevedorCoobrigado5
    }

    public enum ColunasArquivoImportacaoCaracteristicaValoresMobiliarios
    {
        Classe = 5,
        Quantidade,
        Valor,
        DataVencimento,
        TaxasMediasIndexadoras,
        ClassificacaoRisco,
        NivelSubordinacao,
        PeriodicidadeAmortizacao
    }
}
