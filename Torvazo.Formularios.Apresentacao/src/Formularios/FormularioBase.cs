/*
 * Base form whose protected constructor adds each new instance to the inherited LiteralControls
 * collection, so every derived form is added when constructed.
 */
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Controles;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class FormularioBase : ApresentacaoBase, IFormulario
    {
        #region Controles
        protected FormularioBase()
        {
            base.LiteralControls.Add(this);
        } 
        #endregion
    }
}
