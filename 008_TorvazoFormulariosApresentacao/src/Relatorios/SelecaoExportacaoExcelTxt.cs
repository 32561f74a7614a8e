using System;
using Torvazo.Formularios.Apresentacao.Formularios;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    /// <summary>
    /// Janela de seleção da exportação de um documento ITR ou DFP para Excel ou texto; a janela
    /// principal reaproveita a mesma janela enquanto o documento selecionado for o mesmo.
    /// </summary>
    public class SelecaoExportacaoExcelTxt : FormularioBase
    {
        private long _numeroSequencialDocumento;

        public long NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
        }

        public SelecaoExportacaoExcelTxt(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            this.Name = "SelecaoExportacaoExcelTxt";
            this.Text = "Exportação Excel/Txt";
        }
    }
}
