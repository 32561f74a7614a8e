namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Código da opção de mercado de valor mobiliário: o mercado à vista (opção 1) não tem entidade
    /// administradora.
    /// </summary>
    public enum CodigoMercados
    {
        MercadoVista = 1
    }
}
