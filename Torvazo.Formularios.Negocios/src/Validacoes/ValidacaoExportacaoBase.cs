namespace Torvazo.Formularios.Negocios.Validacoes
{
    /// <summary>
    /// abstract para validacoes de exportacao.
    /// </summary>
    public abstract class ValidacaoExportacaoBase: ValidacaoBancoBase
    {
        /// <summary>
        /// Marker level for export validations. It inherits the database and form checks unchanged.
        /// </summary>
        protected ValidacaoExportacaoBase()
        {
        }
    }
}
