namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Períodos do formulário da securitizadora pelos quais a tabela de demonstrações nomeia as
    /// colunas. São os números de PeriodosFSE, os únicos gravados em TFREPERI_FRML_SCRD: os balanços e
    /// o resultado do período anterior são nomeados pelo fim de TrimestreAnterior, o trimestre da
    /// informação (o período 2, como no relatório), e o resultado acumulado pelo acumulado.
    /// </summary>
    public enum TipoPeriodoInformacaoFinanceira
    {
        TrimestreAtual = PeriodosFSE.ExercicioSocialInformacao,
        TrimestreAnterior = PeriodosFSE.TrimestreInformacao,
        AcumuladoAtualExercAnterior = PeriodosFSE.AcumuladoInformacao
    }
}
