/*
 * Decides whether the installed program needs updating by comparing three version sources: the
 * local executable version from ObterVersaoLocal, the release version stored in the database, and
 * release lists parsed from an XML document. The XML is read from a local file when
 * Program.PathXML is set, or fetched from the download server otherwise. On the online path,
 * RecuperarVersao must run before VerificarVersaoRelease, and RecuperarVersaoExecutavel before
 * VerificarVersaoExecutavel, because each check sends the matching version in its query string.
 * Each check appends every Release entry it parses to its own public list, adding a validity
 * length in days and a download link built from the UrlDownload setting. A private helper looks
 * for an already downloaded installer under Temp\Install.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Torvazo.Formularios.Atualizador.Dados;
using Torvazo.Formularios.Atualizador.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Xml;
using System.Net;
using Torvazo.Formularios.Atualizador.Utilidades;
using System.IO;
using System.Windows.Forms;
using Torvazo.Formularios.Atualizador.DataBase;
using System.Globalization;

namespace Torvazo.Formularios.Atualizador
{
    public class AtualizadorNegocio
    {
        /// <summary>
        /// Data object shared by every method that reads or saves versions; it is created once in
        /// the constructor.
        /// </summary>
        private VersaoExecutavelSistemaDados _versaoNegcios;
        
        /// <summary>
        /// Set by RecuperarVersaoExecutavel from the first two dot-separated parts of the local
        /// version string; its database and script numbers are always "0".
        /// </summary>
        public VersaoExecutavelSistema _versaoExecutavelLocal;
        /// <summary>
        /// Set by RecuperarVersao and may be null; if it is null on the online path,
        /// VerificarVersaoRelease catches the NullReferenceException and returns false.
        /// </summary>
        public VersaoExecutavelSistema _versaoExecutavelRelease;
        /// <summary>
        /// Releases parsed by VerificarVersaoRelease. Nothing here clears the list, so each call
        /// appends the parsed entries again.
        /// </summary>
        public List<VersaoExecutavelSistema> _versaoExecutavelXML;
        /// <summary>
        /// Releases parsed by VerificarVersaoExecutavel, kept apart from the release-based list and
        /// likewise never cleared here.
        /// </summary>
        public List<VersaoExecutavelSistema> _versaoExecutavelXMLLocal;

        /// <summary>
        /// Culture name used to parse the DtIni and DtFim texts. It is read when the object is
        /// created, so a missing Idioma setting makes construction throw a NullReferenceException.
        /// </summary>
        private string strIdioma = ConfigurationManager.AppSettings["Idioma"].ToString();

        public AtualizadorNegocio()
        {
            // Builds the data object on a Database given the connection string from AcessoDados;
            // the false flag and the empty string are passed through as they stand.
            _versaoNegcios = new VersaoExecutavelSistemaDados(new Database(new AcessoDados().ObterConnectionString(), false), "");
            _versaoExecutavelXML = new List<VersaoExecutavelSistema>();
            _versaoExecutavelXMLLocal = new List<VersaoExecutavelSistema>();
        }

        public void IncluirVersao(VersaoExecutavelSistema versaoExecutavelSistema)
        {
            // Atualizar runs before Salvar on every inclusion.
            _versaoNegcios.Atualizar();
            _versaoNegcios.Salvar(versaoExecutavelSistema);
        }

        public void IncluirVersaoBuild(VersaoExecutavelSistema versaoExecutavelSistema)
        {
            // Saves through SalvarBuild only, without the Atualizar step that IncluirVersao runs
            // first.
            _versaoNegcios.SalvarBuild(versaoExecutavelSistema);
        }

        public bool RecuperarVersao()
        {
            // Stores whatever Selecionar returns, even null, so the previous release value is
            // replaced on every call.
            _versaoExecutavelRelease = _versaoNegcios.Selecionar();
            return _versaoExecutavelRelease != null;
        }

        public bool RecuperarVersaoExecutavel()
        {
            String strVersaoLocal = _versaoNegcios.ObterVersaoLocal();
            string[] _versaoLocal = strVersaoLocal.Split('.');

            _versaoExecutavelLocal = new VersaoExecutavelSistema();
            _versaoExecutavelLocal.NumeroVersaoExecutavelSistema = _versaoLocal[0].Trim();
            _versaoExecutavelLocal.NumeroVersaoFixSistema = _versaoLocal[1].Trim();
            // The local version has no database or script part, so both are sent as "0" in the
            // query that VerificarVersaoExecutavel builds.
            _versaoExecutavelLocal.NumeroVersaoBancoDadosSistema = "0";
            _versaoExecutavelLocal.NumeroVersaoScriptSistema = "0";
            // The object was just created, so the result is true whenever the parsing above did
            // not throw.
            return _versaoExecutavelLocal != null;
        }
        
        public bool VerificarConexao()
        {
            bool isOnline = false;

            // GetIsNetworkAvailable only reports whether some network interface is up; it does not
            // check that the download server can be reached.
            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                isOnline = true;

            return isOnline;
        }

        /// <summary>
        /// Loads the release XML and fills _versaoExecutavelXML. Returns true when a document was
        /// obtained, even if it holds no Release entries. Returns false when loading yields null or
        /// when any step throws. Entries added before an exception stay in the list.
        /// </summary>
        public bool VerificarVersaoRelease()
        {
            try
            {
                XmlDocument objXml = new XmlDocument();
                string strURL = string.Empty;

                // A non-empty Program.PathXML takes priority, and the server is not contacted.
                if (Program.PathXML != string.Empty)
                {
                    objXml.Load(Program.PathXML);
                }
                else
                {
                    // The query carries the four parts of the database release, so RecuperarVersao
                    // must have filled _versaoExecutavelRelease first.
                    strURL = ConfigurationManager.AppSettings["UrlDownload"].ToString() + "frmValidarRelease.aspx?numeroVersaoExecutavel=" + _versaoExecutavelRelease.NumeroVersaoExecutavelSistema +
                                                                     "&numeroVersaoFix=" + _versaoExecutavelRelease.NumeroVersaoFixSistema +
                                                                     "&numeroVersaoBD=" + _versaoExecutavelRelease.NumeroVersaoBancoDadosSistema +
                                                                     "&numeroVersaoScript=" + _versaoExecutavelRelease.NumeroVersaoScriptSistema;

                    int delay = 10;

                    int timeout = 10;
                    WebProxy proxy = new WebProxy();
                    proxy.Credentials =
                        CredentialCache.DefaultNetworkCredentials;

                    // The 2, delay and timeout arguments are passed to XMLOnline.CarregarXML as
                    // they stand; a null result makes the method return false.
                    objXml = XMLOnline.CarregarXML(strURL, 2, delay, timeout);
                }

                if (objXml != null)
                {
                    // Only the path Atualizador/Sistema/Release is read; other elements at each
                    // level are ignored, and each Release becomes one list entry.
                    foreach (XmlNode nodeDoc in objXml.ChildNodes)
                    {
                        if (nodeDoc.Name == "Atualizador")
                        {
                            foreach (XmlNode nodeAyto in nodeDoc.ChildNodes)
                            {
                                if (nodeAyto.Name == "Sistema")
                                {
                                    foreach (XmlNode nodeSis in nodeAyto.ChildNodes)
                                    {
                                        if (nodeSis.Name == "Release")
                                        {
                                            VersaoExecutavelSistema versaoSistema = new VersaoExecutavelSistema();
                                            string[] versao = null;
                                            foreach (XmlNode node in nodeSis.ChildNodes)
                                            {
                                                if (node.Name == "Num")
                                                {
                                                    versao = node.InnerText.Split('.');
                                                    versaoSistema.NumeroVersaoExecutavelSistema = versao[0];
                                                    versaoSistema.NumeroVersaoFixSistema = versao[1];
                                                    versaoSistema.NumeroVersaoBancoDadosSistema = versao[2];
                                                    versaoSistema.NumeroVersaoScriptSistema = versao[3];
                                                }

                                                // Here DtIni is always parsed with the Idioma
                                                // culture; only DtFim gets the 9999 sentinel in this
                                                // method.
                                                if (node.Name == "DtIni")
                                                    versaoSistema.DataInicioValidadeVersao = Convert.ToDateTime(node.InnerText, new CultureInfo(strIdioma));

                                                // Any DtFim text containing 9999 is taken as an open
                                                // end and set to DateTime.MaxValue instead of being
                                                // parsed.
                                                if (node.Name == "DtFim")
                                                    if (node.InnerText.Contains("9999"))
                                                        versaoSistema.DataFimValidadeVersao = DateTime.MaxValue;
                                                    else
                                                        versaoSistema.DataFimValidadeVersao = Convert.ToDateTime(node.InnerText, new CultureInfo(strIdioma));

                                                // OM must be exactly one character, or Char.Parse
                                                // throws and the whole check returns false.
                                                if (node.Name == "OM")
                                                    versaoSistema.IndicadorAtualizacaoObrigatoria =
                                                        Char.Parse(node.InnerText);

                                                if (node.Name == "Nota")
                                                {
                                                    versaoSistema.NotaUsuario = node.InnerText;
                                                }
                                             
                                                if (node.Name == "Tp")
                                                    versaoSistema.CodigoTipoAtualizacao = node.InnerText;
                                            }

                                            // Days counts whole days and drops the remainder: an
                                            // end 10 days and 6 hours after the start stores 10.
                                            TimeSpan qtdeDias = versaoSistema.DataFimValidadeVersao -
                                                                versaoSistema.DataInicioValidadeVersao;
                                            versaoSistema.QuantidadeDiasValidadeVersao = qtdeDias.Days;

                                            // Download link for this entry, built from UrlDownload
                                            // and the entry's own four version parts rather than
                                            // from the version sent in the query.
                                            string dir =
                                                string.Concat(ConfigurationManager.AppSettings["UrlDownload"].ToString(),
                                                              "frmDownloadRelease.aspx?numeroVersaoExecutavel=",
                                                              versaoSistema.NumeroVersaoExecutavelSistema,
                                                              "&NumeroVersaoFix=",
                                                              versaoSistema.NumeroVersaoFixSistema,
                                                              "&NumeroVersaoBD=",
                                                              versaoSistema.NumeroVersaoBancoDadosSistema,
                                                              "&NumeroVersaoScript=",
                                                              versaoSistema.NumeroVersaoScriptSistema);

                                            versaoSistema.Link = dir;
                                            _versaoExecutavelXML.Add(versaoSistema);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Reached whenever a document was obtained, whether or not any Release was
                    // found.
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Follows the same parsing and return rules as VerificarVersaoRelease. The differences are
        /// that the query sends the local executable version from RecuperarVersaoExecutavel,
        /// results go to _versaoExecutavelXMLLocal, and both dates accept sentinels.
        /// </summary>
        internal bool VerificarVersaoExecutavel()
        {
            try
            {
                XmlDocument objXml = new XmlDocument();
                string strURL = string.Empty;

                if (Program.PathXML != string.Empty)
                {
                    objXml.Load(Program.PathXML);
                }
                else
                {
                    strURL = ConfigurationManager.AppSettings["UrlDownload"].ToString() + "frmValidarRelease.aspx?numeroVersaoExecutavel=" + _versaoExecutavelLocal.NumeroVersaoExecutavelSistema +
                                                                      "&numeroVersaoFix=" + _versaoExecutavelLocal.NumeroVersaoFixSistema +
                                                                      "&numeroVersaoBD=" + _versaoExecutavelLocal.NumeroVersaoBancoDadosSistema +
                                                                      "&numeroVersaoScript=" + _versaoExecutavelLocal.NumeroVersaoScriptSistema;

                    int delay = 10;

                    int timeout = 10;
                    WebProxy proxy = new WebProxy();
                    proxy.Credentials =
                        CredentialCache.DefaultNetworkCredentials;

                    objXml = XMLOnline.CarregarXML(strURL, 2, delay, timeout);
                }

                if (objXml != null)
                {
                    foreach (XmlNode nodeDoc in objXml.ChildNodes)
                    {
                        if (nodeDoc.Name == "Atualizador")
                        {
                            foreach (XmlNode nodeAyto in nodeDoc.ChildNodes)
                            {
                                if (nodeAyto.Name == "Sistema")
                                {
                                    foreach (XmlNode nodeSis in nodeAyto.ChildNodes)
                                    {
                                        if (nodeSis.Name == "Release")
                                        {
                                            VersaoExecutavelSistema versaoSistema = new VersaoExecutavelSistema();
                                            string[] versao = null;
                                            foreach (XmlNode node in nodeSis.ChildNodes)
                                            {
                                                if (node.Name == "Num")
                                                {
                                                    versao = node.InnerText.Split('.');
                                                    versaoSistema.NumeroVersaoExecutavelSistema = versao[0];
                                                    versaoSistema.NumeroVersaoFixSistema = versao[1];
                                                    versaoSistema.NumeroVersaoBancoDadosSistema = versao[2];
                                                    versaoSistema.NumeroVersaoScriptSistema = versao[3];
                                                }

                                                // Text containing 9999 becomes DateTime.MaxValue;
                                                // otherwise, text containing 000 becomes
                                                // DateTime.MinValue. The 9999 test runs first, and
                                                // any other text is parsed with the Idioma culture.
                                                if (node.Name == "DtIni")
                                                    if (node.InnerText.Contains("9999"))
                                                        versaoSistema.DataInicioValidadeVersao = DateTime.MaxValue;
                                                    else if (node.InnerText.Contains("000"))
                                                        versaoSistema.DataInicioValidadeVersao = DateTime.MinValue;
                                                    else
                                                        versaoSistema.DataInicioValidadeVersao = Convert.ToDateTime(node.InnerText, new CultureInfo(strIdioma));

                                                if (node.Name == "DtFim")
                                                    if (node.InnerText.Contains("9999"))
                                                        versaoSistema.DataFimValidadeVersao = DateTime.MaxValue;
                                                    else if (node.InnerText.Contains("000"))
                                                        versaoSistema.DataFimValidadeVersao = DateTime.MinValue;
                                                    else
                                                        versaoSistema.DataFimValidadeVersao = Convert.ToDateTime(node.InnerText, new CultureInfo(strIdioma));

                                                if (node.Name == "OM")
                                                    versaoSistema.IndicadorAtualizacaoObrigatoria =
                                                        Char.Parse(node.InnerText);

                                                if (node.Name == "Nota")
                                                {
                                                    versaoSistema.NotaUsuario = node.InnerText;
                                                }
                                            
                                                if (node.Name == "Tp")
                                                    versaoSistema.CodigoTipoAtualizacao = node.InnerText;
                                            }

                                            // With DtIni at MinValue and DtFim at MaxValue, the
                                            // span covers the whole DateTime range, so the stored
                                            // day count is 3,652,058.
                                            TimeSpan qtdeDias = versaoSistema.DataFimValidadeVersao -
                                                                versaoSistema.DataInicioValidadeVersao;
                                            versaoSistema.QuantidadeDiasValidadeVersao = qtdeDias.Days;

                                            string dir = string.Concat(ConfigurationManager.AppSettings["UrlDownload"].ToString(),
                                                                       "frmDownloadRelease.aspx?numeroVersaoExecutavel=",
                                                                       versaoSistema.NumeroVersaoExecutavelSistema,
                                                                       "&NumeroVersaoFix=",
                                                                       versaoSistema.NumeroVersaoFixSistema,
                                                                       "&NumeroVersaoBD=",
                                                                       versaoSistema.NumeroVersaoBancoDadosSistema,
                                                                       "&NumeroVersaoScript=",
                                                                       versaoSistema.NumeroVersaoScriptSistema);
                        
                                            versaoSistema.Link = dir;
                                            // Appended to the list for the local check, separate
                                            // from the release list filled by
                                            // VerificarVersaoRelease.
                                            _versaoExecutavelXMLLocal.Add(versaoSistema);
                                        
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Verifica a existência de atualização pendente 
        /// </summary>
        private string VerificarAtualizacaoPendente()
        {
            // Returns the full path of the first file in the first subdirectory of
            // PathBase\Temp\Install\, taken in the order the file system lists them. Returns null
            // when the folder, a subdirectory or a file is missing.
            string InstallerPath = Program.PathBase + "\\Temp\\Install\\";
            
            try
            {
                if (Directory.Exists(InstallerPath))
                {
                    DirectoryInfo objDirectory = new DirectoryInfo(InstallerPath);
                    DirectoryInfo[] objListPath = objDirectory.GetDirectories();

                    FileInfo[] objListFile = null;
                    // Only the first subdirectory is examined; if it holds no files, later
                    // subdirectories are not searched and null is returned.
                    if (objListPath.Length > 0)
                    {
                        objListFile = objListPath[0].GetFiles();
                        if (objListFile.Length > 0)
                        {
                            return objListFile[0].FullName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from reading the folders, such as UnauthorizedAccessException, go to
                // Program.TrataEx, and the method then falls through to return null.
                Program.TrataEx objTrataEx = new Program.TrataEx();
                objTrataEx.Trata(ex);
            }

            return null;
        }
    }
}
