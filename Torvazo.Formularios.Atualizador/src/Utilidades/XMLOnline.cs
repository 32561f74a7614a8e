/*
 * Downloads an XML document with a per-attempt time limit. Each attempt starts XmlWeb.CarregarXML
 * on a new thread, waits for it with Join and aborts it if it has not finished. The three short
 * overloads only fill in defaults: two attempts, 15 seconds for the first and 20 for each retry.
 */
using System;
using System.Xml;
using System.Threading;

namespace Torvazo.Formularios.Atualizador.Utilidades
{
    public static class XMLOnline
    {
        public static XmlDocument CarregarXML(string url, int tentativas, int timeout)
        {
            // Uses the same timeout for the first attempt and for every retry.
            return CarregarXML(url, tentativas, timeout, timeout);
        }

        public static XmlDocument CarregarXML(string url, int tentativas)
        {
            return CarregarXML(url, tentativas, 15, 20);
        }

        public static XmlDocument CarregarXML(string url)
        {
            return CarregarXML(url, 2, 15, 20);
        }

        /// <summary>
        /// Returns the loaded document, or null if every attempt failed or timed out. If tentativas
        /// is zero or less, it returns the empty XmlDocument created here.
        /// </summary>
        public static XmlDocument CarregarXML(string url, int tentativas, int timeOut1, int timeOut2) {

            XmlDocument documentoXML = new XmlDocument();        

                // Only one of the two defaults can apply. If both timeouts are 0, timeOut1 becomes
                // 20 and timeOut2 stays 0, so each retry's Join returns at once.
                if (timeOut1 == 0)
                {
                    timeOut1 = 20;

                }
                else if (timeOut2 == 0)                
                {
                    timeOut2 = timeOut1;
                }

                Int32 timeout;
                Thread threadXML = null;
                XmlWeb XML = null;

                for (int i = 1; i <= tentativas; i++)
                {
                    if (i == 1)
                        timeout = timeOut1;
                    else
                        timeout = timeOut2;

                    // Creating an XmlWeb resets its shared static url, flag and document. This
                    // must happen before the thread starts, because the static loader reads those
                    // fields.
                    XML = new XmlWeb(url);
                    
                    threadXML = new Thread(XmlWeb.CarregarXML);
                    threadXML.Start();
                    // The timeout is given in seconds and Join takes milliseconds, so 15 waits up
                    // to 15000 ms.
                    threadXML.Join(timeout * 1000);

                    if (XML.terminoProcesso)
                    {
                        documentoXML = XML.documentoXML;
                        break;
                    }
                    else
                    {
                        threadXML.Abort();
                        threadXML = null;
                        // A timed-out attempt leaves the result null, so only a later successful
                        // attempt can replace it.
                        documentoXML = null;
                    }
                }

                return documentoXML;
            }
    }
}
