/*
 * Reuses MotivoReapresentacaoDocumento unchanged under a report view name and adds no members.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    public class ViewRelatorioMotiReaprAnt : MotivoReapresentacaoDocumento
    {
    }
}
