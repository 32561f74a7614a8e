/*
 * Static helpers that write and read objects as XML files with XmlSerializer and copy whole files
 * to and from byte arrays. When a first parse fails, DeserializarXml cleans the file with
 * CleanInvalidXmlChars and a list of character references, writes the result beside the original
 * and parses that copy.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Utilidades
{
    public static class Serializador
    {
        public static void SerializarXml<T>(T objeto, string caminhoArquivo)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                // Creates the target's parent folder whenever the path itself isn't an existing
                // directory; CreateDirectory does nothing if the folder exists, and
                // FileMode.Create then overwrites any existing file.
                if (!Directory.Exists(caminhoArquivo))
                {
                    Directory.CreateDirectory(Directory.GetParent(caminhoArquivo).FullName);
                }

                using (FileStream fs = new FileStream(caminhoArquivo, FileMode.Create))
                {
                    serializer.Serialize(fs, objeto);
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                // Every failure surfaces as a plain Exception whose message is prefixed with
                // "Erro: ", with the original exception not attached.
                throw new Exception("Erro: " + ex.Message);
            }
        }

        public static string CleanInvalidXmlChars(string StrInput)
        {
            if (string.IsNullOrEmpty(StrInput))
            {
                return StrInput;
            }
            // Keeps tab, line feed, carriage return and the ranges U+0020–U+D7FF and
            // U+E000–U+FFFD; surrogate code units fall outside these, so characters beyond U+FFFF
            // are removed too.
            string pattern = @"[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD]";
            return Regex.Replace(StrInput, pattern, string.Empty);
        }
        public static T DeserializarXml<T>(string caminhoArquivo)
        {
            T objeto;
            XmlSerializer deserializer = new XmlSerializer(typeof(T));
            try
            {
                using (FileStream fs = new FileStream(caminhoArquivo, FileMode.Open))
                {
                    objeto = (T)deserializer.Deserialize(fs);
                    fs.Close();
                }
            }
            catch
            {
                // The fallback writes a cleaned copy in UTF-16 to the original path plus ".xml",
                // overwriting that file; each line is trimmed and written with no line break, so
                // "<a>\n  <b/>" becomes "<a><b/>", and the copy is then parsed.
                try
                {
                    StreamReader str = new StreamReader(caminhoArquivo);
                    StreamWriter stw = new StreamWriter(caminhoArquivo.Trim() + ".xml", false, Encoding.Unicode);

                    string strlinha = string.Empty;
                    while ((strlinha = str.ReadLine()) != null)
                    {
                        strlinha = CleanInvalidXmlChars(strlinha.Trim());
                        stw.Write(strlinha.Replace("&#x1D;", "")
                                   .Replace("&#x1;", "")
                                   .Replace("&#xC;", "")
                                   .Replace("&#x2;", "")
                                   .Replace("&#xB", "")
                                   .Replace("&#x1F;", "")
                                   .Replace("&#x6;", "")
                                   .Replace("&#x10;", "")
                                   .Replace("&#x1E;", "")
                                   .Replace("&#x4;", "")
                                   .Replace("&#x5;", ""));
                    }
                    stw.Close();
                    str.Close();

                    using (FileStream fs = new FileStream(caminhoArquivo.Trim() + ".xml", FileMode.Open))
                    {
                        objeto = (T)deserializer.Deserialize(fs);
                        fs.Close();
                    }
                }
                catch (Exception)
                {
                    // Any failure in the fallback, including the second parse, becomes this one
                    // generic message.
                    throw new Exception("Impossível carregar o arquivo.");
                }
            }
            return objeto;
        }

        /// <summary>
        /// Returns the file's bytes in an array sized to its length.
        /// </summary>
        public static byte[] SerializarArquivo(string caminhoNome)
        {
            FileStream fileStream = new FileStream(caminhoNome, FileMode.OpenOrCreate, FileAccess.Read);
            byte[] binario = new Byte[fileStream.Length];

            fileStream.Read(binario, 0, Convert.ToInt32(fileStream.Length));
            fileStream.Close();

            return binario;
        }

        public static void DeserializarArquivo(byte[] binario, string caminhoNome)
        {
            FileStream fileStream = new FileStream(caminhoNome, FileMode.Create, FileAccess.Write);
            BinaryWriter binaryWriter = new BinaryWriter(fileStream);

            // BinaryWriter.Write(byte[]) writes the bytes with no length prefix, so the file holds
            // exactly binario, and FileMode.Create overwrites any existing file.
            binaryWriter.Write(binario);
            binaryWriter.Close();
            fileStream.Close();
        }
    }
}
