// Stand-in for Microsoft.Reporting.WinForms (a report renderer): LocalReport keeps the data
// sources the program hands it and lists them, one line per field of each row. It reads no
// .rdlc; Render gives that listing as a plain text PDF so the program's PDF merge can use it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private readonly ReportDataSourceCollection _dataSources = new ReportDataSourceCollection();

        public ReportDataSourceCollection DataSources
        {
            get { return _dataSources; }
        }

        public string ReportPath { get; set; }

        /// <summary>
        /// Only stored, since nothing in this stub reads it, while the real LocalReport uses it to
        /// allow images from external sources.
        /// </summary>
        public bool EnableExternalImages { get; set; }

        /// <summary>The definition is not read.</summary>
        public void LoadReportDefinition(TextReader report)
        {
        }

        /// <summary>Every field of every row of every data source: fonte, linha, campo, valor.</summary>
        internal IEnumerable<string[]> Listar()
        {
            foreach (ReportDataSource fonte in _dataSources)
            {
                IEnumerable itens = fonte.Value is IEnumerable && !(fonte.Value is string)
                    ? (IEnumerable)fonte.Value
                    : new[] { fonte.Value };
                int linha = 0;
                foreach (object item in itens)
                {
                    linha++;
                    if (item == null || item is string || item.GetType().IsPrimitive || item is decimal || item is DateTime)
                    {
                        yield return new[] { fonte.Name, linha.ToString(), "Valor", Convert.ToString(item) };
                        continue;
                    }
                    foreach (PropertyInfo propriedade in item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (propriedade.CanRead && propriedade.GetIndexParameters().Length == 0)
                            yield return new[] { fonte.Name, linha.ToString(), propriedade.Name, Convert.ToString(propriedade.GetValue(item, null)) };
                    }
                }
            }
        }

        /// <summary>
        /// format and deviceInfo are ignored, and the result is always this PDF listing with no
        /// streams or warnings, unlike the real LocalReport, which renders the loaded report layout
        /// in the requested format and reports its warnings.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = "application/pdf";
            encoding = "ISO-8859-1";
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];

            List<string> linhas = new List<string> { "Relatório: " + ReportPath };
            foreach (string[] l in Listar())
            {
                string texto = l[0] + " #" + l[1] + " " + l[2] + ": " + l[3];
                for (int i = 0; i < texto.Length; i += 100)
                    linhas.Add(texto.Substring(i, Math.Min(100, texto.Length - i)));
            }
            return GerarPdf(linhas);
        }

        /// <summary>A bare PDF: Courier text, 70 lines per A4 page.</summary>
        private static byte[] GerarPdf(List<string> linhas)
        {
            const int linhasPorPagina = 70;
            int paginas = Math.Max(1, (linhas.Count + linhasPorPagina - 1) / linhasPorPagina);
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            MemoryStream saida = new MemoryStream();
            List<long> posicoes = new List<long>();
            Action<string> escrever = s => { byte[] b = latin1.GetBytes(s); saida.Write(b, 0, b.Length); };

            escrever("%PDF-1.4\n");
            StringBuilder filhas = new StringBuilder();
            for (int p = 0; p < paginas; p++)
                filhas.Append(4 + 2 * p).Append(" 0 R ");
            string[] objetos = new string[3 + 2 * paginas];
            objetos[0] = "<< /Type /Catalog /Pages 2 0 R >>";
            objetos[1] = "<< /Type /Pages /Kids [" + filhas + "] /Count " + paginas + " >>";
            objetos[2] = "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>";
            for (int p = 0; p < paginas; p++)
            {
                StringBuilder conteudo = new StringBuilder("BT /F1 8 Tf 10 TL 36 806 Td\n");
                for (int i = p * linhasPorPagina; i < Math.Min(linhas.Count, (p + 1) * linhasPorPagina); i++)
                {
                    string linha = (linhas[i] ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")
                        .Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
                    conteudo.Append('(').Append(linha).Append(") Tj T*\n");
                }
                conteudo.Append("ET");
                objetos[3 + 2 * p] = "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents "
                    + (5 + 2 * p) + " 0 R >>";
                objetos[4 + 2 * p] = "<< /Length " + latin1.GetByteCount(conteudo.ToString()) + " >>\nstream\n" + conteudo + "\nendstream";
            }
            for (int i = 0; i < objetos.Length; i++)
            {
                posicoes.Add(saida.Position);
                escrever((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
            }
            long inicioXref = saida.Position;
            StringBuilder xref = new StringBuilder("xref\n0 " + (objetos.Length + 1) + "\n0000000000 65535 f \n");
            foreach (long posicao in posicoes)
                xref.Append(posicao.ToString("D10")).Append(" 00000 n \n");
            xref.Append("trailer\n<< /Size " + (objetos.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + inicioXref + "\n%%EOF\n");
            escrever(xref.ToString());
            return saida.ToArray();
        }
    }
}
