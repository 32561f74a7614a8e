using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    /// <summary>
    /// Exibe um arquivo PDF (relatório gerado, anexo ou arquivo de ajuda): mostra o caminho do
    /// arquivo e o abre no leitor de PDF do sistema ao clicar. O PDF recebido em bytes é gravado
    /// num arquivo temporário, apagado por ClearReport.
    /// </summary>
    public class FormularioRelatorioPdf : Form
    {
        private LinkLabel lnkArquivo;

        private string _caminhoArquivo = string.Empty;

        private bool _arquivoTemporario = false;

        public FormularioRelatorioPdf()
        {
            lnkArquivo = new LinkLabel();
            lnkArquivo.Dock = DockStyle.Fill;
            lnkArquivo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lnkArquivo.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkArquivo_LinkClicked);
            this.Controls.Add(lnkArquivo);
        }

        public FormularioRelatorioPdf(byte[] arquivoPdf)
            : this()
        {
            SetReport(arquivoPdf);
            RefreshReport();
        }

        public FormularioRelatorioPdf(byte[] arquivoPdf, string titulo)
            : this(arquivoPdf)
        {
            this.Text = titulo;
        }

        /// <summary>
        /// Grava o PDF num arquivo temporário e passa a exibi-lo.
        /// </summary>
        public void SetReport(byte[] arquivoPdf)
        {
            ClearReport();
            _caminhoArquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".pdf");
            File.WriteAllBytes(_caminhoArquivo, arquivoPdf);
            _arquivoTemporario = true;
        }

        /// <summary>
        /// Passa a exibir o PDF gravado no caminho informado.
        /// </summary>
        public void SetReport(string caminhoArquivo)
        {
            ClearReport();
            _caminhoArquivo = caminhoArquivo;
            RefreshReport();
        }

        public void RefreshReport()
        {
            lnkArquivo.Text = _caminhoArquivo;
            lnkArquivo.LinkArea = new LinkArea(0, _caminhoArquivo.Length);
        }

        /// <summary>
        /// Deixa de exibir o PDF e apaga o arquivo temporário, se houver.
        /// </summary>
        public void ClearReport()
        {
            if (_arquivoTemporario && File.Exists(_caminhoArquivo))
            {
                File.Delete(_caminhoArquivo);
            }
            _arquivoTemporario = false;
            _caminhoArquivo = string.Empty;
            lnkArquivo.Text = string.Empty;
        }

        private void lnkArquivo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(_caminhoArquivo);
        }
    }
}
