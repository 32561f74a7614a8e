namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Kind of change applied to a record.
    /// </summary>
    public enum DicionarioOperacaoTypes
    {
        Insert, //Adcionar novo
        Update, //Editar
        Delete //deletar
    }
}
