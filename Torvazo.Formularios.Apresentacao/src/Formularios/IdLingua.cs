namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Código do idioma (COD_IDIO) gravado junto dos textos informados pelo usuário.
    /// </summary>
    public enum IdLingua
    {
        Portugues = 1,
        Ingles = 2
    }
}
