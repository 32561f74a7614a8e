namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Número de identificação do período de cada trimestre do ITR, do atual (1) ao mais antigo
    /// (3), como os números dos exercícios da DFP (TipoPeriodoDFP).
    /// </summary>
    public enum IndiceTrimestre
    {
        Atual = 1,
        Anterior,
        AnteriorAnterior
    }
}
