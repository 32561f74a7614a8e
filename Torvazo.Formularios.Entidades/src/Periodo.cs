namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Numero de identificacao do periodo das demonstracoes financeiras (NumeroIdentificacaoPeriodo).
    /// No ITR: 2 trimestre atual, 4 acumulado do exercicio atual, 5 igual trimestre do exercicio
    /// anterior, 6 acumulado do exercicio anterior, 1 e 3 os exercicios atual e anterior (como em
    /// TipoPeriodoITR). Na securitizadora: 1 a 3 os encerramentos, 4 o informado e 6 o divulgado.
    /// </summary>
    public enum Periodo
    {
        ACTUAL = 2,
        ACTUAL_YTD = 4,
        PRIOR = 5,
        PRIOR_YTD = 6,
        ACTUAL_YTD3 = 1,
        PRIOR_YTD3 = 3,
        Encerramento = 1,
        EncerramentoAnoAnterior = 2,
        EncerramentoAnoAnteriorUltimoAno = 3,
        Informado = 4,
        Divulgado = 6
    }
}
