using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    /// <summary>
    /// Exibe um arquivo PDF (relatório gerado, anexo ou arquivo de ajuda): mostra o caminho do
    /// arquivo, que se abre no leitor de PDF do sistema ao clicar, e o texto de cada página. O PDF
    /// recebido em bytes é gravado num arquivo temporário, apagado por ClearReport.
    /// </summary>
    public class FormularioRelatorioPdf : Form
    {
        private LinkLabel lnkArquivo;

        private TextBox txtConteudo;

        private string _caminhoArquivo = string.Empty;

        private bool _arquivoTemporario = false;

        public FormularioRelatorioPdf()
        {
            lnkArquivo = new LinkLabel();
            lnkArquivo.Dock = DockStyle.Top;
            lnkArquivo.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkArquivo_LinkClicked);
            txtConteudo = new TextBox();
            txtConteudo.Dock = DockStyle.Fill;
            txtConteudo.Multiline = true;
            txtConteudo.ReadOnly = true;
            txtConteudo.ScrollBars = ScrollBars.Both;
            txtConteudo.WordWrap = false;
            txtConteudo.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9);
            this.Controls.Add(txtConteudo);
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
            txtConteudo.Text = File.Exists(_caminhoArquivo) ? TextoPdf(_caminhoArquivo) : string.Empty;
        }

        /// <summary>
        /// O texto de cada página do PDF, na ordem em que está escrito; de um arquivo que não é PDF (os modelos em Excel
        /// do menu Ajuda, o anexo que os substitutos do Word e do Excel gravam como texto), o seu texto.
        /// </summary>
        private static string TextoPdf(string caminhoArquivo)
        {
            if (!File.ReadAllText(caminhoArquivo).StartsWith("%PDF"))
            {
                return File.ReadAllText(caminhoArquivo);
            }
            StringBuilder texto = new StringBuilder();
            using (PdfDocument documento = PdfDocument.Open(caminhoArquivo))
            {
                foreach (UglyToad.PdfPig.Content.Page pagina in documento.GetPages())
                {
                    texto.AppendLine(ContentOrderTextExtractor.GetText(pagina).Replace("\n", Environment.NewLine));
                    texto.AppendLine();
                }
            }
            return texto.ToString();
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
            txtConteudo.Text = string.Empty;
        }

        private void lnkArquivo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(_caminhoArquivo);
        }
    }
}
