using System;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.Net.NetworkInformation;
using System.Text;
using System.Net;
using System.IO;

namespace Torvazo.Formularios.Utilidades
{
    public static class XMLOnline
    {
        /// <summary>
        /// Carrega o XML obtido na URL passada utilizando o número de tentativas e o timeout passados nos parâmetros. <seealso cref="CarregarXML(String,int)"/>
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="tentativas">Número de tentativas de requisição do XML.</param>
        /// <param name="timeout">Tempo em décimos de segundo de espera de resposta da requisição do XML.</param>
        /// <returns>XmlDocument</returns>
        public static XmlDocument CarregarXML(String url, int tentativas, int timeout)
        {
            // The same limit applies to the first attempt and to every retry.
            return CarregarXML(url, tentativas, timeout, timeout);
        }

        /// <summary>
        /// Carrega o XML obtido na URL passada utilizando o timeout padrão. <seealso cref="CarregarXML(String,int)"/>
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="tentativas">Número de tentativas de requisição do XML.</param>
        /// <returns>XmlDocument</returns>
        public static XmlDocument CarregarXML(String url, int tentativas)
        {
            // The first attempt waits 1.5 s and each later attempt waits 2 s.
            return CarregarXML(url, tentativas, 15, 20);
        }

        /// <summary>
        /// Carrega o XML obtido na URL passada utilizando o timeout padrão com 2 tentativas. <seealso cref="CarregarXML(String,int)"/>
        /// </summary>
        /// <param name="url">url</param>
        /// <returns>XmlDocument</returns>
        public static XmlDocument CarregarXML(String url)
        {
            return CarregarXML(url, 2, 15, 20);
        }

        /// <summary>
        /// Carrega o XML obtido na URL passada. Caso a requisição demore mais que o tempo passado nos parâmetros timeOut1 e timeOut2 em todas as tentativas,
        /// é retornado null.
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="tentativas">Número de tentativas de requisição do XML.</param>
        /// <param name="timeOut1">Tempo em décimos de segundo de espera de resposta da requisição para a primeira tentativa.</param>
        /// <param name="timeOut2">Tempo em décimos de segundo de espera de resposta da requisição para as demais tentativas.</param>
        /// <returns>XmlDocument</returns>
        public static XmlDocument CarregarXML(String url, int tentativas, int timeOut1, int timeOut2)
        {
            XmlDocument documentoXML = new XmlDocument();

            // A zero first timeout falls back to 20 tenths, which is 2 seconds.
            if (timeOut1 == 0)
            {
                timeOut1 = 20;
            }

            // A zero second timeout reuses the first, so later attempts wait just as long.
            if (timeOut2 == 0)
            {
                timeOut2 = timeOut1;
            }

            try
            {
                int tempo;
                Thread linhaRequisicao = null;
                XmlWeb xml = null;
                for (int tentativa = 1; tentativa <= tentativas; tentativa++)
                {
                    if (tentativa == 1)
                        tempo = timeOut1;
                    else
                        tempo = timeOut2;

                    xml = new XmlWeb(url);
                    XmlWeb requisicao = xml;
                    linhaRequisicao = new Thread(new ThreadStart(() =>
                    {
                        try
                        {
                            requisicao.documentoXML.Load(url);
                            requisicao.terminoProcesso = true;
                        }
                        catch { }
                    }));
                    linhaRequisicao.Start();
                    // Timeouts are in tenths of a second, so multiplying by 100 gives
                    // milliseconds. For example, 15 becomes 1500 ms. Join only waits: a request
                    // thread still running afterwards is not stopped.
                    linhaRequisicao.Join(tempo * 100);

                    // The flag becomes true only when Load finished without an exception. A failed
                    // or unfinished request counts as a timeout and moves on to the next attempt.
                    if (xml.terminoProcesso == true)
                    {
                        documentoXML = xml.documentoXML;
                        break;
                    }
                    else
                    {
                        linhaRequisicao = null;
                        // If every attempt misses its time limit, the caller receives null. If
                        // tentativas is zero or negative, the loop never runs and an empty
                        // XmlDocument is returned.
                        documentoXML = null;
                    }
                }


            }
            catch (Exception Ex)
            {
                // Errors are shown to the user instead of thrown, and whatever documentoXML holds
                // at that moment is returned.
                MessageBox.Show((Ex.InnerException ?? Ex).ToString(), Ex.Message);
            }
            return documentoXML;
        }

        /// <summary>
        /// Verifica se existe uma interface de rede conectada (ethernet, wireless)
        /// </summary>
        public static bool VerificarAcessoInternet()
        {
            try
            {
                bool isConnectedToInternet = false;
                if (NetworkInterface.GetIsNetworkAvailable()) isConnectedToInternet = true;
                return isConnectedToInternet;
            }
            catch (Exception ex)
            {
                FileInfo fi = new FileInfo(Application.ExecutablePath);
                // The log is appended beside the executable, one file per day named
                // ENET_yyyyMMdd.LOG, in UTF-16.
                StreamWriter sw = new StreamWriter(fi.Directory + "\\" + "ENET" + "_" + DateTime.Now.ToString("yyyyMMdd") + ".LOG", true, System.Text.Encoding.Unicode);
                sw.WriteLine(DateTime.Now.ToString("[dd/MM/yyyy] [HH:mm:ss]") + " " + ex.Message.Trim());
                sw.Close();
                return false;
            }
        }

        /// <summary>
        /// arquivo is assigned path only when no exception leaves the method.
        /// </summary>
        public static void DownloadArquivo(string url, string path, out string arquivo)
        {
            // When url names an existing local directory, download failures are silently ignored.
            // Otherwise they reach the caller, and an invalid URI throws from the Uri constructor.
            if (Directory.Exists(url))
            {
                using (WebClient Client = new WebClient())
                {
                    try
                    {
                        Uri uri = new Uri(url);
                        Client.DownloadFile(uri, path);
                    }
                    catch { }
                }
            }
            else
            {
                using (WebClient Client = new WebClient())
                {

                    Uri uri = new Uri(url);
                    try
                    {
                        Client.DownloadFile(uri, path);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            arquivo = path;
        }
    }

    /// <summary>
    /// Classe que realiza a requisição do XML através da web
    /// </summary>
    public class XmlWeb
    {
        /// <summary>
        /// Each XmlWeb instance holds its own flag, document and URL. The static CarregarXML
        /// works on the most recently created instance.
        /// </summary>
        private Boolean _terminoProcesso;
        private XmlDocument _documentoXML;
        private String _url;
        private static XmlWeb _ultimaInstancia;

        public Boolean terminoProcesso
        {
            get { return _terminoProcesso; }
            set { _terminoProcesso = value; }
        }

        public XmlDocument documentoXML
        {
            get { return _documentoXML; }
            set { _documentoXML = value; }
        }

        public XmlWeb(String url)
        {
            _url = url;
            terminoProcesso = false;
            documentoXML = new XmlDocument();
            _ultimaInstancia = this;
        }

        /// <summary>
        /// Loads the most recently created instance. Any load failure leaves
        /// _terminoProcesso false.
        /// </summary>
        public static void CarregarXML()
        {
            XmlWeb instancia = _ultimaInstancia;
            try
            {
                instancia._documentoXML.Load(instancia._url);
                instancia._terminoProcesso = true;
            }
            catch { }
        }
    }
}
