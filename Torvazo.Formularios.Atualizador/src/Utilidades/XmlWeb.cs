/*
 * Loads an XML document from a URL on a background thread. Its state lives in static fields, so
 * every instance and the static loader share one URL, one document and one completion flag. The
 * constructor must set them before CarregarXML runs.
 */
using System.Xml;

namespace Torvazo.Formularios.Atualizador.Utilidades
{
    public class XmlWeb
    {
        private static bool _terminoProcesso;
        private static XmlDocument _documentoXML;
        private static string _url;

        public bool terminoProcesso 
        {
            get
            {
                return _terminoProcesso;
            }
            set
            {
                _terminoProcesso = value;
            }
        }

        public XmlDocument documentoXML
        {
            get
            {
                return _documentoXML;
            }
            set
            {
                _documentoXML = value;
            }
        }

        public XmlWeb(string url)
        {
            _url = url;
            terminoProcesso = false;
            documentoXML = new XmlDocument();
        }

        /// <summary>
        /// Sets the flag only after Load succeeds. Any exception is swallowed, so a failed download
        /// looks like an unfinished one to the caller.
        /// </summary>
        public static void CarregarXML() {
            try
            {
                _documentoXML.Load(_url);
                _terminoProcesso = true;
            }
            catch
            {
            }
        }
    }
}
