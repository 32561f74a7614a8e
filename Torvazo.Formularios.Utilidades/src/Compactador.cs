/*
 * Zips a folder's files into a named archive or into a caller's stream, and unpacks an archive
 * into a folder, by handing each request to a new SharpZipLib FastZip. Shorter overloads forward
 * with an empty file filter, and no state is kept between calls.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace Torvazo.Formularios.Utilidades
{
    public static class Compactador
    {
        public static void Compactar(string NomeArquivoCompactar, string PastaOrigem, bool Recursivo)
        {
            Compactar(NomeArquivoCompactar, PastaOrigem, Recursivo, string.Empty);
        }

        public static void Compactar(string NomeArquivoCompactar, string PastaOrigem, bool Recursivo, string FiltroArquivo)
        {
            try
            {
                FastZip fastZip = new FastZip();
                // Recursivo decides whether subfolders are walked, and FiltroArquivo limits which
                // file names are added.
                fastZip.CreateZip(NomeArquivoCompactar, PastaOrigem, Recursivo, FiltroArquivo);
            }
            catch
            {
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }

        public static void Compactar(Stream outputStream, string sourceDirectory, bool recurse, string fileFilter, string directoryFilter)
        {
            try
            {
                FastZip fastZip = new FastZip();
                // The archive goes to the caller's stream, and directoryFilter also limits which
                // subfolders are walked.
                fastZip.CreateZip(outputStream, sourceDirectory, recurse, fileFilter, directoryFilter);
            }
            catch
            {
                throw;
            }
        }

        public static void Descompactar(  string NomeArquivoCompactado, string PastaDestino)
        {
            Descompactar(NomeArquivoCompactado, PastaDestino, string.Empty);
        }

        public static void Descompactar(string NomeArquivoCompactado, string PastaDestino, string FiltroArquivo)
        {
            try
            {
                FastZip fastZip = new FastZip();
                // Only entries matching FiltroArquivo are written under PastaDestino.
                fastZip.ExtractZip(NomeArquivoCompactado, PastaDestino, FiltroArquivo);
            }
            catch (Exception erro)
            {
                string msgErr = erro.Message;
                throw;
            }
        }
    }
}
