namespace Torvazo.Formularios.Negocios.Validacoes
{
    /// <summary>
    /// Validacoes de registros no Banco de Dados
    /// </summary>
    public abstract class ValidacaoBancoBase: ValidacaoFormularioBase
    {
        /// <summary>
        /// Marker level for validations that check stored records. It adds nothing to the static
        /// checks it inherits.
        /// </summary>
        protected ValidacaoBancoBase()
        {
        }
    }
}
