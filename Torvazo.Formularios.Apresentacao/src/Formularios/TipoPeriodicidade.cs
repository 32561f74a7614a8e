namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Tipo da data de competência de uma classificação de IPE (COD_TIPO_DATA_COMP), que define a
    /// máscara do campo: 1 ano (aaaa), 2 mês/ano (mm/aaaa), 3 dia/mês/ano (dd/mm/aaaa), como no
    /// cálculo do fim da competência ao salvar.
    /// </summary>
    public enum TipoPeriodicidade
    {
        Anual = 1,
        Mensal,
        Diaria
    }
}
