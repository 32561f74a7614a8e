namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Modo de digitação da TextBoxValor. Os formulários usam nomes diferentes para o mesmo modo
    /// comum (números com as casas decimais da caixa, formatados ao sair do campo); só dois modos
    /// mudam o comportamento: AceitarNegativos, que aceita o sinal de menos, e
    /// ComAlteracaoAoDigitar, que agrupa os milhares enquanto se digita.
    /// </summary>
    public enum TextBoxValorModo
    {
        Normal = 0,
        Padrao,
        Valor,
        Decimal,
        ComCasasDecimais,
        CasasDecimaisFixo,
        Moeda,
        Monetario,
        ValorMonetario,
        ValorMonetario1Milhao,
        Vendas,
        ApenasNumerico,
        SomenteNumeros,
        SomenteNumericoPositivo,
        Percentual,
        Porcentagem,
        PorcentagemHomologada,
        AceitarNegativos,
        ComAlteracaoAoDigitar
    }
}
