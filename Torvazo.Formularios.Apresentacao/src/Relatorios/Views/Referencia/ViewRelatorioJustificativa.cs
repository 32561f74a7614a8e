/*
 * Adds no members, so it carries only the inherited JustificativaFaltaInformacao state.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioJustificativa : JustificativaFaltaInformacao
    {

    }
}
