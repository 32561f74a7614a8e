/*
 * Tests the utilities for zipping folders, merging PDFs and checking CPF and CNPJ digits, each
 * against files written to disk. xUnit builds a new instance for each test, so every test gets its
 * own fresh temporary folder, which the constructor creates and Dispose deletes. The PDF tests
 * build their inputs with CriarPdf, then reopen the merged output with PdfReader to inspect it.
 */
using System;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Torvazo.Formularios.Utilidades;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    public class UtilidadesTests : IDisposable
    {
        /// <summary>
        /// A new GUID in the name keeps parallel or repeated runs from sharing a folder.
        /// </summary>
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "UtilidadesTests_" + Guid.NewGuid().ToString("N"));

        public UtilidadesTests() { Directory.CreateDirectory(_pasta); }

        /// <summary>
        /// The recursive delete removes everything the test wrote, so any reader left open on a
        /// file inside could make it fail.
        /// </summary>
        public void Dispose() { Directory.Delete(_pasta, true); }

        [Fact]
        public void Compactador_CompactaPastaEDescompactaDeVolta()
        {
            string origem = Path.Combine(_pasta, "origem");
            Directory.CreateDirectory(Path.Combine(origem, "sub"));
            File.WriteAllText(Path.Combine(origem, "a.txt"), "primeiro arquivo");
            File.WriteAllBytes(Path.Combine(origem, "sub", "b.bin"), new byte[] { 0, 1, 2, 255 });
            string zip = Path.Combine(_pasta, "pacote.zip");
            string destino = Path.Combine(_pasta, "destino");

            Compactador.Compactar(zip, origem, true);
            Compactador.Descompactar(zip, destino);

            Assert.Equal("primeiro arquivo", File.ReadAllText(Path.Combine(destino, "a.txt")));
            // This checks that the subfolder survives the round trip and that the bytes 0 and 255
            // come back unchanged.
            Assert.Equal(new byte[] { 0, 1, 2, 255 }, File.ReadAllBytes(Path.Combine(destino, "sub", "b.bin")));
        }

        [Fact]
        public void PdfMerge_JuntaDoisPdfsEmUmComAsDuasPaginas()
        {
            string pdf1 = CriarPdf("um.pdf", "Primeiro");
            string pdf2 = CriarPdf("dois.pdf", "Segundo");
            string saida = Path.Combine(_pasta, "junto.pdf");

            var merge = new PdfMerge();
            merge.AddDocument(pdf1);
            merge.AddDocument(pdf2);
            merge.Merge(saida);

            var leitor = new PdfReader(saida);
            Assert.Equal(2, leitor.NumberOfPages);
            // Closing the reader frees the file, so Dispose can delete the folder.
            leitor.Close();
        }

        [Fact]
        public void ValidarCpfECnpj_RecusamDigitoVerificadorErrado()
        {
            // In each pair, the second number differs from the valid one only in its last check
            // digit.
            Assert.True(Funcoes.ValidarCpf("11144477735"));
            Assert.False(Funcoes.ValidarCpf("11144477736"));
            Assert.True(Funcoes.ValidarCnpj("11222333000181"));
            Assert.False(Funcoes.ValidarCnpj("11222333000182"));
        }

        [Fact]
        public void PdfMerge_CabecalhoSemPaginacao_EscreveOCabecalho()
        {
            string saida = Path.Combine(_pasta, "cabecalho.pdf");

            var merge = new PdfMerge();
            merge.HeaderLeftText = "CABECALHO";
            merge.AddDocument(CriarPdf("um.pdf", "Primeiro"));
            merge.Merge(saida);

            var leitor = new PdfReader(saida);
            // The test looks for the header as a parenthesised string in page 1's content bytes,
            // read as ASCII.
            Assert.Contains("(CABECALHO)", System.Text.Encoding.ASCII.GetString(leitor.GetPageContent(1)));
            leitor.Close();
        }

        private string CriarPdf(string nome, string texto)
        {
            string caminho = Path.Combine(_pasta, nome);
            using (var fs = new FileStream(caminho, FileMode.Create))
            {
                var documento = new Document();
                PdfWriter.GetInstance(documento, fs);
                documento.Open();
                documento.Add(new Paragraph(texto));
                // Closing the document finishes the PDF before the using block disposes the
                // stream.
                documento.Close();
            }
            return caminho;
        }
    }
}
