namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Períodos do formulário da securitizadora pelos quais a tabela de demonstrações nomeia as
    /// colunas. São os números de PeriodosFSE, os únicos gravados em TFREPERI_FRML_SCRD: o trimestre
    /// da informação, o exercício social (data do balanço) e o acumulado.
    /// </summary>
    public enum TipoPeriodoInformacaoFinanceira
    {
        TrimestreAtual = PeriodosFSE.TrimestreInformacao,
        TrimestreAnterior = PeriodosFSE.ExercicioSocialInformacao,
        AcumuladoAtualExercAnterior = PeriodosFSE.AcumuladoInformacao
    }
}
