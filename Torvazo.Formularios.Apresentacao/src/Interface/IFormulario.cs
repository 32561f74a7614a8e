/*
 * Operations a hosting form exposes, plus its pending-changes flag.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Interface
{
    public interface IFormulario
    {
        void Salvar();
        void Excluir();
        void Limpar();
        void Validar();
        bool HouveAlteracao { get;}
    }
}
