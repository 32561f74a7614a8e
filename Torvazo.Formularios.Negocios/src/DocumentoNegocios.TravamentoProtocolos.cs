/*
 * Checks, for each locally stored document that has no delivery protocol, whether the remote
 * validation service already holds a protocol for it, and if so writes that protocol into the
 * local database. The pending list is read first through DocumentoDados. Then, for each document,
 * a query URL is built from configuration and the document's fields, and the XML reply from
 * XMLOnline.CarregarXML is parsed into a scratch Documento and compared with the local item. The
 * method returns true when at least one document received a protocol.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Negocios.Interfaces;
using System.Net;
using System.Configuration;

namespace Torvazo.Formularios.Negocios
{
    public partial class DocumentoNegocios : NegociosBase, IDocumentoNegocios
    {
        #region IDocumentoNegocios Members

        /// <summary>
        /// Verifica se os protocolos podem ser travados na Entrega
        /// </summary>
        /// <param name="formularioMdi"></param>
        /// <returns></returns>
        public bool TravarProtocolos(object formularioMdi)
        {
            // Starts false and is only ever set to true, so it reports whether any document in the
            // list was locked; a later item with no match does not reset it.
            bool protocoloTrancado = false;
            XmlDocument dados = new XmlDocument();
            List<Documento> lista = new List<Documento>();
            // The data object lives only for the read, so it is already disposed before any
            // network call is made.
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                lista.AddRange(documentoDados.ListarDocumentosSemProtocolo());
            }

            try
            {
                foreach (Documento item in lista)
                {
                    // Records which branch built the URL, and later selects which of the two
                    // update methods stores the protocol.
                    bool editarProtoloIPE = false;

                    // When no internet access is detected the item is skipped without an update,
                    // so with no connection the loop finishes and false is returned.
                    if (XMLOnline.VerificarAcessoInternet() == true)
                    {
                        string stxtUrl;
                        // The seven listed types take the ENET query; every other type takes the
                        // IPE query, which also sends DataControle.
                        if (item.CodigoTipoDocumento != (int)TipoDocumento.IAN &&
                            item.CodigoTipoDocumento != (int)TipoDocumento.DFP &&
                            item.CodigoTipoDocumento != (int)TipoDocumento.ITR &&
                            item.CodigoTipoDocumento != (int)TipoDocumento.DAA &&
                            item.CodigoTipoDocumento != (int)TipoDocumento.DAI &&
                            item.CodigoTipoDocumento != (int)TipoDocumento.DVA &&
                            item.CodigoTipoDocumento != (int)TipoDocumento.INFORMECADASTRAL)
                        {

                            // DataReferenciaDocumento uses the default ToString, so its text
                            // follows the current culture, while DataControle is parsed from its
                            // string and rewritten as yyyy-MM-dd HH:mm:ss; for example, noon on
                            // some day becomes "year-month-day 12:00:00". DateTime.Parse throws
                            // FormatException on text it cannot read, and that exception reaches
                            // the caller.
                            stxtUrl = ConfigurationManager.AppSettings["UrlValidarDocumento"].ToString() +
                                                    "frmValidarArquivoEntrega.aspx?codigoNorrovio=" + item.CompanhiaAberta.CodigoNorrovio +
                                                    "&codigotipoparticipante=" + item.CompanhiaAberta.CodigoTipoParticipante.ToString() +
                                                    "&datareferencia=" + item.DataReferenciaDocumento.ToString() +
                                                    "&codigotipodocumento=" + item.CodigoTipoDocumento.ToString() +
                                                    "&datacontrole=" + DateTime.Parse(item.DataControle).ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "&TravaProtocolo=IPE";
                            editarProtoloIPE = true;

                        }
                        else
                        {
                            // In a .NET custom format the '/' in "yyyy/MM/dd" stands for the
                            // culture's date separator. This query sends no datacontrole.
                            stxtUrl = ConfigurationManager.AppSettings["UrlValidarDocumento"].ToString() +
                                                      "frmValidarArquivoEntrega.aspx?codigoNorrovio=" + item.CompanhiaAberta.CodigoNorrovio +
                                                      "&codigotipoparticipante=" + item.CompanhiaAberta.CodigoTipoParticipante.ToString() +
                                                      "&datareferencia=" + item.DataReferenciaDocumento.ToString("yyyy/MM/dd") +
                                                      "&codigotipodocumento=" + item.CodigoTipoDocumento.ToString() +
                                                      "&TravaProtocolo=ENET";

                        }


              
                        // Both timeouts fall back to 0 together when either setting is missing or
                        // is not an integer: a missing key makes ToString throw and a non-number
                        // makes int.Parse throw, and both exceptions are caught.
                        int ini = 0; int fim = 0;
                        try
                        {
                            ini = int.Parse(ConfigurationManager.AppSettings["TimeoutUrlVerificarErrosWeb1"].ToString());
                            fim = int.Parse(ConfigurationManager.AppSettings["TimeoutUrlVerificarErrosWeb2"].ToString());
                        }
                        catch (Exception) { ini = 0; fim = 0; }

                        WebProxy proxy = new WebProxy();
                        proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                        dados = XMLOnline.CarregarXML(stxtUrl, 1, ini, fim);

                        // A null reply ends the whole method with false at once, even if earlier
                        // documents in this loop were already updated, and the remaining documents
                        // are not queried.
                        if (dados == null)
                        {
                            return false;
                        }

                        // A new Documento for each item keeps values from a previous reply from
                        // carrying over into this comparison.
                        Documento Documento = new Documento();

                        #region leitura de xml
                        // Only elements on the path root, then Documento, then child are read, and
                        // unknown child names are ignored. If several Documento elements appear,
                        // each one overwrites the same fields, so the last one wins.
                        foreach (XmlNode xnode in dados.ChildNodes)
                        {
                            if (xnode.Name == "root")
                            {
                                foreach (XmlNode xDoc in xnode.ChildNodes)
                                {
                                    if (xDoc.Name == "Documento")
                                    {
                                        foreach (XmlNode xdadosDoc in xDoc.ChildNodes)
                                        {
                                            if (xdadosDoc.Name == "Versao")
                                            {
                                                // Convert.ToInt32 and Convert.ToDateTime throw
                                                // FormatException on bad text; the exception
                                                // propagates through the outer catch to the caller.
                                                Documento.NumeroVersaoDocumento = Convert.ToInt32(xdadosDoc.InnerText);
                                            }
                                            else if (xdadosDoc.Name == "CodigoTipoDocumento")
                                            {
                                                Documento.CodigoTipoDocumento = Convert.ToInt32(xdadosDoc.InnerText);
                                            }
                                            else if (xdadosDoc.Name == "DataReferencia")
                                            {
                                                Documento.DataReferenciaDocumento = Convert.ToDateTime(xdadosDoc.InnerText);
                                            }
                                            else if (xdadosDoc.Name == "DataEntrega")
                                            {
                                                Documento.DataEntrega = Convert.ToDateTime(xdadosDoc.InnerText);
                                            }
                                            else if (xdadosDoc.Name == "ProtocoloEntrega")
                                            {
                                                Documento.ProtocoloEntrega = xdadosDoc.InnerText.ToString();
                                            }
                                            else if (xdadosDoc.Name == "DataControle")
                                            {
                                                Documento.DataControle = xdadosDoc.InnerText.ToString();
                                            }
                                            else if (xdadosDoc.Name == "DataGeracaoArquivo")
                                            {
                                                Documento.DataGeracaoArquivo = Convert.ToDateTime(xdadosDoc.InnerText);
                                            }
                                            else if (xdadosDoc.Name == "NomeLoginResponsavelEntrega")
                                            {
                                                Documento.NomeResponsavel = xdadosDoc.InnerText;
                                            }
                                        }

                                    }
                                }
                            }
                        }
                        #endregion

                        // Locks only when the server returned a protocol and its file generation
                        // date equals the local one, so a protocol issued for a different
                        // generation of the same document is not copied onto this one.
                        if (Documento.ProtocoloEntrega != null && Documento.DataGeracaoArquivo == item.DataGeracaoArquivo)
                        {
                            protocoloTrancado = true;
                            if (editarProtoloIPE)
                            {
                                // Both update paths receive the local sequence number plus the
                                // server's protocol, delivery date and responsible login.
                                this.AtualizarProtocoloIpe(item.NumeroSequencialDocumento, Documento.ProtocoloEntrega,
                                    Documento.DataEntrega, Documento.NomeResponsavel);
                            }
                            else
                            {
                                // Atualiza o banco local para enviar a base no documento (travar)
                                this.AtualizarProtocoloEntrega(item.NumeroSequencialDocumento, Documento.ProtocoloEntrega,
                                    Documento.DataEntrega, Documento.NomeResponsavel); 
                            }
                            
                        }
                    }
                }
            }
            catch (Exception excecao)
            {
                // Any exception from the loop, including parse errors and failures inside the
                // update methods, reaches the caller; the initial list read sits outside this try.
                throw excecao;
            }

            return protocoloTrancado;
        }

        #endregion
    }
}
