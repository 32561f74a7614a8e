namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Tipo do item (grupo, quadro ou campo) a que se refere uma justificativa de falta de
    /// informação; o código do quadro é 2, o mesmo que a importação de quadro passa por extenso.
    /// </summary>
    public enum TipoDocumentosFormularioLog
    {
        Quadro = 2
    }
}
