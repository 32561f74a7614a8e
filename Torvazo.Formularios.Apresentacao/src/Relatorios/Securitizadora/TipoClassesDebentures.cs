namespace Torvazo.Formularios.Apresentacao.Relatorios.Securitizadora
{
    /// <summary>
    /// Códigos de classe do valor mobiliário (CodigoTipoClasse) usados no relatório das características.
    /// </summary>
    public static class TipoClassesDebentures
    {
        /// <summary>
        /// Valor mobiliário sem classe sênior/subordinada informada.
        /// </summary>
        public const int Nenhum = 0;
    }
}
