/*
 * Reads the SqlCeConnectionString value from EmpresasNet.exe.config in the Program.PathBase
 * folder. It walks the same three levels as the version methods and returns the second attribute
 * of the first entry keyed SqlCeConnectionString. Unlike those methods, it catches every load or
 * parse error and returns an empty string, which is also the result when no such key exists.
 */
using System.Xml;

namespace Torvazo.Formularios.Atualizador.DataBase
{
    public class AcessoDados
    {
        internal string ObterConnectionString()
        {

            string path = Program.PathBase;
            
            string destinoConfig = path + @"\EmpresasNet.exe.config";

            XmlDocument documentoXML = new XmlDocument();
            
            try
            {
                documentoXML.Load(destinoConfig);

                foreach (XmlNode configuracao in documentoXML.ChildNodes)
                {
                    foreach (XmlNode configSections in configuracao)
                    {
                        foreach (XmlNode applicationSettings in configSections)
                        {

                            XmlAttributeCollection atributos = applicationSettings.Attributes;

                            // Skips non-element nodes (null Attributes) and elements without
                            // attributes, such as <clear />.
                            if (atributos != null && atributos.Count > 0)
                            {
                                if (atributos[0].Value == "SqlCeConnectionString")
                                {
                                    return atributos[1].Value;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return string.Empty;
            }

            return string.Empty;
        }
    }
}
