namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Versao do dominio relacionado usada quando o dominio pai admite um unico valor.
    /// </summary>
    public static class QuantidadeValoresPossiveisDominio
    {
        public const int SomenteUm = 1;
    }
}
