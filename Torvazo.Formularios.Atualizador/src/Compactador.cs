using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace Torvazo.Formularios.Atualizador
{
    #region Compactador
    /// <summary>
    /// Classe que permite compactar e descompactar arquivos
    /// </summary>
    public static class Compactador
    {
        /// <summary>
        /// Compacta um determinado arquivo em ZIP:
        /// </summary>
        /// <param name="NomeArquivoCompactar">Nome do arquivo a ser compactado</param>
        /// <param name="PastaOrigem">Caminho da pasta a ser compactada</param>
        /// <param name="Recursivo">Se subpastas serão consideradas na compactação</param>
        public static void Compactar(string NomeArquivoCompactar, string PastaOrigem, bool Recursivo)
        {
            Compactar(NomeArquivoCompactar, PastaOrigem, Recursivo, string.Empty);
        }

        /// <summary>
        /// Compacta um determinado arquivo em ZIP:
        /// </summary>
        /// <param name="NomeArquivoCompactar">Nome do arquivo a ser compactado</param>
        /// <param name="PastaOrigem">Caminho da pasta a ser compactada</param>
        /// <param name="Recursivo">Se subpastas serão consideradas na compactação</param>
        /// <param name="FiltroArquivo">Extensão do arquivo</param>
        public static void Compactar(string NomeArquivoCompactar, string PastaOrigem, bool Recursivo, string FiltroArquivo)
        {
            try
            {
                FastZip fz = new FastZip();
                // An empty filter, as passed by the three-argument overload, includes every file.
                // An existing file at NomeArquivoCompactar is replaced by the new ZIP.
                fz.CreateZip(NomeArquivoCompactar, PastaOrigem, Recursivo, FiltroArquivo);
            }
            catch (Exception ex)
            {
                // Failures are not rethrown. TrataEx shows the error box, writes the daily log and
                // empties the Temp folder, then the caller continues as if zipping had finished.
                Program.TrataEx te = new Program.TrataEx();
                te.Trata(ex);
            }
        }

        /// <summary>
        ///  Método sobrecarregado para envio de arquivos compactados via Stream
        /// </summary>
        public static void Compactar(Stream outputStream, string sourceDirectory, bool recurse, string fileFilter, string directoryFilter)
        {
            try
            {
                FastZip fz = new FastZip();
                // The caller keeps ownership of outputStream. Errors are handled the same way as
                // in the file-name overload.
                fz.CreateZip(outputStream, sourceDirectory, recurse, fileFilter, directoryFilter);
            }
            catch (Exception ex)
            {
                Program.TrataEx te = new Program.TrataEx();
                te.Trata(ex);
            }
        }

        /// <summary>
        /// Descompacta um determinado arquivo ZIP
        /// </summary>
        /// <param name="NomeArquivoCompactado">Caminho do arquivo ZIP</param>
        /// <param name="PastaDestino">Pasta destino para os arquivos descompactados</param>
        public static void Descompactar(string NomeArquivoCompactado, string PastaDestino)
        {
            Descompactar(NomeArquivoCompactado, PastaDestino, string.Empty);
        }

        /// <summary>
        /// Descompacta um determinado arquivo ZIP
        /// </summary>
        /// <param name="NomeArquivoCompactado">Caminho do arquivo ZIP</param>
        /// <param name="PastaDestino">Pasta destino para os arquivos descompactados</param>
        public static void Descompactar(string NomeArquivoCompactado, string PastaDestino, string FiltroArquivo)
        {
            try
            {
                // CreateDirectory also creates any missing parent folders of PastaDestino.
                if (!Directory.Exists(PastaDestino))
                    Directory.CreateDirectory(PastaDestino);
                FastZip fz = new FastZip();
                // Errors are handled the same way as in the Compactar overloads.
                fz.ExtractZip(NomeArquivoCompactado, PastaDestino, FiltroArquivo);
            }
            catch (Exception ex)
            {
                Program.TrataEx te = new Program.TrataEx();
                te.Trata(ex);
                // TrataEx empties the Temp folder, where callers extract to and then list the
                // destination, so the folder is made again as on entry.
                try
                {
                    Directory.CreateDirectory(PastaDestino);
                }
                catch { }
            }
        }
    }
    #endregion
}
