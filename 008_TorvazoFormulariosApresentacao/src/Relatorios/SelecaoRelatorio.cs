using System;
using Torvazo.Formularios.Apresentacao.Formularios;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    /// <summary>
    /// Janela de seleção dos relatórios de um documento; a janela principal reaproveita a mesma
    /// janela enquanto o documento selecionado for o mesmo.
    /// </summary>
    public class SelecaoRelatorio : FormularioBase
    {
        private long _numeroSequencialDocumento;

        public long NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
        }

        public SelecaoRelatorio(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            this.Name = "SelecaoRelatorio";
            this.Text = "Relatórios";
        }
    }
}
