/*
 * Compares a document being prepared locally with what a remote validation page reports as already
 * delivered, and turns each disagreement into a Validador error. VerificarErrosWeb builds a query
 * URL from the current _documento and its company registration, then loads an XML answer through
 * XMLOnline. From that answer it reads the company, the delivered document, the related document
 * and a list of delivered documents, then applies version rules and, for forms with no protocol,
 * the company checks of VerificarDadosCompanhiaAbertaFCA. Error texts come from the
 * RetornarDescricaoLiteralErrosWeb overloads, each of which fetches a translated literal by key
 * and fills its #...# markers. Besides the validators, the method hands back through out
 * parameters the web sequence number and the delivered documents it read.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Net;
using System.Transactions;
using System.Data.SqlTypes;
using System.Security.Cryptography;
using System.Xml;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Utilidades;
namespace Torvazo.Formularios.Negocios
{
    public partial class DocumentoNegocios : NegociosBase, IDocumentoNegocios
    {
        #region [_Alterado 10/11/2016 melhorias]

        /// <summary>
        /// Returns an empty list, with numeroSequencialDocumentoWeb at 0 and documentosEntregues
        /// empty, when the site cannot be reached or CarregarXML yields null. The entrega flag is
        /// only passed on to VerificarDadosCompanhiaAbertaFCA. Any exception raised while building
        /// the URL, reading configuration or parsing the answer reaches the caller through the
        /// outer catch.
        /// </summary>
        public IList<Validador> VerificarErrosWeb(bool entrega,out long numeroSequencialDocumentoWeb, out List<Documento> documentosEntregues )
        {
            // Validators are added in the order the rules run: errors about this document's
            // version first, then those about the related document, then the company checks.
            IList<Validador> listaValidadores = new  List<Validador>();
            Validador validador = null;
            // Both out parameters are set before the first possible return, so the early exits
            // report a sequence number of 0 and an empty, non-null list.
            numeroSequencialDocumentoWeb = 0;
            documentosEntregues = new List<Documento>();

            // Read once here. It selects which of the two URL forms below is sent.
            int codDocumento = _documento.CodigoTipoDocumento;

            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                //Verificar se o site da web esta acessível.
                if (XMLOnline.VerificarAcessoInternet())
                {
                    string url = string.Empty;

                    // Types 1 to 6 and 8 use the short query form. Every other code, 7 for
                    // example, uses the long form, which sends CodigoClassificacao in place of the
                    // type code and adds a control timestamp.
                    if (!((codDocumento == 1) ||
                        (codDocumento == 2) ||
                        (codDocumento == 3) ||
                        (codDocumento == 4) ||
                        (codDocumento == 5) ||
                        (codDocumento == 6) ||
                        (codDocumento == 8)))
                    {
                        // If the UrlValidarDocumento key is missing, calling ToString on it
                        // throws. The cast assumes CompanhiaAberta holds a RegistroNorrovio,
                        // otherwise an InvalidCastException is raised. The reference date goes out
                        // in the default format of the current culture. DataControle, held as a
                        // string, is parsed with DateTime.Parse and rewritten as yyyy-MM-dd
                        // HH:mm:ss, and text that cannot be parsed ends the whole check with an
                        // exception.
                        url = ConfigurationManager.AppSettings["UrlValidarDocumento"].ToString() +"frmValidarArquivoEntrega.aspx?" +
                                  "codigoNorrovio=" + ((RegistroNorrovio)_documento.CompanhiaAberta).CodigoNorrovio +
                                  "&codigotipoparticipante=" + ((RegistroNorrovio)_documento.CompanhiaAberta).CodigoTipoParticipante.ToString() +
                                  "&datareferencia=" + _documento.DataReferenciaDocumento.ToString() +
                                  "&codigotipodocumento=" + _documento.CodigoClassificacao.ToString() +
                                  "&datacontrole=" + DateTime.Parse(_documento.DataControle).ToString("yyyy-MM-dd HH:mm:ss");

                    }
                    else
                    {
                        // In this form the type code itself is sent and the reference date uses
                        // the custom format yyyy/MM/dd. Each slash in that format is replaced by
                        // the current culture's date separator.
                        url = ConfigurationManager.AppSettings["UrlValidarDocumento"].ToString() +"frmValidarArquivoEntrega.aspx?" +
                                  "codigoNorrovio=" + ((RegistroNorrovio)_documento.CompanhiaAberta).CodigoNorrovio +
                                  "&codigotipoparticipante=" + ((RegistroNorrovio)_documento.CompanhiaAberta).CodigoTipoParticipante.ToString() +
                                  "&datareferencia=" + _documento.DataReferenciaDocumento.ToString("yyyy/MM/dd") +
                                  "&codigotipodocumento=" + _documento.CodigoTipoDocumento.ToString();
                    }

                    // Both timeouts fall back to 0 together. If either key is missing or not an
                    // integer, the catch resets both, so a valid first value is discarded when the
                    // second one fails.
                    int timeOut1 = 0;
                    int timeOut2 = 0;
                    try
                    {
                        timeOut1 = int.Parse(ConfigurationManager.AppSettings["TimeoutUrlVerificarErrosWeb1"].ToString());
                        timeOut2 = int.Parse(ConfigurationManager.AppSettings["TimeoutUrlVerificarErrosWeb2"].ToString());
                    }
                    catch (Exception)
                    {
                        timeOut1 = 0;
                        timeOut2 = 0;
                    }
                    
                    WebProxy proxy = new WebProxy();
                    proxy.Credentials = CredentialCache.DefaultNetworkCredentials;

                    //Carregando XML de validação...
                    xmlDoc = XMLOnline.CarregarXML(url, 1, timeOut1 , timeOut2);
                    // A null answer ends the check with no validators. The out parameters keep the
                    // values given at the top of the method.
                    if (xmlDoc == null)
                    {
                        return listaValidadores;
                    }
                    {
                        // Each of these three is filled lazily by the loop below. It stays null
                        // when its element is absent or has no child nodes, and those nulls decide
                        // which rules run afterwards.
                        CompanhiaAberta companhia = null;
                        Documento documentoLocalizado = null;
                        Documento documentoRelacionado = null;
                        // Only top-level nodes named root are read. Element names are compared
                        // with an ordinal, case-sensitive Equals, and unknown elements at any
                        // level are skipped without error.
                        foreach (XmlNode node in xmlDoc.ChildNodes)
                        {
                            if (node.Name.Equals("root"))
                            {
                                foreach (XmlNode node1 in node.ChildNodes)
                                {
                                    if (node1.Name.Equals("CompanhiaAberta"))
                                    {
                                        foreach (XmlNode node2 in node1.ChildNodes)
                                        {
                                            // Created on the first child node, so an empty
                                            // CompanhiaAberta element leaves companhia null and
                                            // skips every validation rule further down.
                                            if (companhia == null)
                                            {
                                                companhia = new CompanhiaAberta();
                                            }
                                            if (node2.Name.Equals("CodigoSituacaoRegistroNorrovio"))
                                            {
                                                // Convert.ToInt32 and Convert.ToDateTime throw on
                                                // text that is not a number or a date in the current
                                                // culture. Such an exception aborts the whole
                                                // method, and no partial list is returned.
                                                companhia.CodigoSituacaoRegistroNorrovio =
                                                    Convert.ToInt32(node2.InnerText);
                                            }
                                            else if (node2.Name.Equals("CodigoCategoriaEmissor"))
                                            {
                                                companhia.CodigoCategoriaEmissor = Convert.ToInt32(node2.InnerText);
                                            }
                                            else if (node2.Name.Equals("CNPJ"))
                                            {
                                                // The CNPJ is kept as text, exactly as received.
                                                companhia.NumeroCnpjCompanhiaAberta = node2.InnerText;
                                            }
                                            else if (node2.Name.Equals("DataRegistroNorrovio"))
                                            {
                                                companhia.DataRegistroNorrovio = Convert.ToDateTime(node2.InnerText);
                                            }
                                            else if (node2.Name.Equals("DataRegistroAtualCategoriaEmissor"))
                                            {
                                                companhia.DataRegistroAtualCategoriaEmissorNorrovio =
                                                    Convert.ToDateTime(node2.InnerText);
                                            }
                                            else if (node2.Name.Equals("DataInicioSituacaoRegistroNorrovio"))
                                            {
                                                companhia.DataInicioSituacaoRegistroNorrovio =
                                                    Convert.ToDateTime(node2.InnerText);
                                            }
                                        }
                                    }
                                    else if (node1.Name.Equals("Documento"))
                                    {
                                        // The document sent under Documento. Its version, delivery
                                        // date and protocol drive the first version rule below.
                                        foreach (XmlNode node2 in node1.ChildNodes)
                                        {
                                            if (documentoLocalizado == null)
                                            {
                                                documentoLocalizado = new Documento();
                                            }
                                            if (node2.Name.Equals("Versao"))
                                            {
                                                // This is the version compared with
                                                // _documento.NumeroVersaoDocumento once the whole
                                                // answer has been read.
                                                documentoLocalizado.NumeroVersaoDocumento =
                                                    Convert.ToInt32(node2.InnerText);
                                            }
                                            else if (node2.Name.Equals("CodigoTipoDocumento"))
                                            {
                                                documentoLocalizado.CodigoTipoDocumento =
                                                    Convert.ToInt32(node2.InnerText);
                                            }
                                            else if (node2.Name.Equals("DataReferencia"))
                                            {
                                                documentoLocalizado.DataReferenciaDocumento =
                                                    Convert.ToDateTime(node2.InnerText);
                                            }
                                            else if (node2.Name.Equals("DataEntrega"))
                                            {
                                                documentoLocalizado.DataEntrega = Convert.ToDateTime(node2.InnerText);
                                            }
                                            else if (node2.Name.Equals("ProtocoloEntrega"))
                                            {
                                                documentoLocalizado.ProtocoloEntrega = node2.InnerText;
                                            }
                                            else if (node2.Name.Equals("NumeroSequencialDocumentoWEB"))
                                            {
                                                documentoLocalizado.NumeroSequencialDocumento =
                                                    Convert.ToInt64(node2.InnerText);
                                                // This is the only place the out sequence number is
                                                // set, so it stays 0 unless this element appears
                                                // under Documento.
                                                numeroSequencialDocumentoWeb = documentoLocalizado.NumeroSequencialDocumento;
                                            }
                                            else if (node2.Name.Equals("DataControle"))
                                            {
                                                // DataControle stays a string, the same form in
                                                // which _documento.DataControle is held before it is
                                                // formatted into the query.
                                                documentoLocalizado.DataControle = node2.InnerText;

                                            }
                                            else if (node2.Name.Equals("DataGeracaoArquivo"))
                                            {
                                                documentoLocalizado.DataGeracaoArquivo = Convert.ToDateTime(node2.InnerText);
                                            }
                                        }
                                        // Added after its fields are read, so the caller receives
                                        // this document whether or not any validation error is
                                        // produced.
                                        documentosEntregues.Add(documentoLocalizado);
                                    }
                                    else if (node1.Name.Equals("DocumentoRelacionado"))
                                    {
                                        // Unlike Documento, this element is not added to
                                        // documentosEntregues. It is only compared with the local
                                        // related document further down, and its sequence number
                                        // is not copied to the out parameter.
                                        foreach (XmlNode node2 in node1.ChildNodes)
                                        {
                                            if (documentoRelacionado == null)
                                            {
                                                documentoRelacionado = new Documento();
                                            }
                                            if (node2.Name.Equals("Versao"))
                                            {
                                                documentoRelacionado.NumeroVersaoDocumento =
                                                    Convert.ToInt32(node2.InnerText);
                                            }
                                            else if (node2.Name.Equals("CodigoTipoDocumento"))
                                            {
                                                documentoRelacionado.CodigoTipoDocumento =
                                                    Convert.ToInt32(node2.InnerText);
                                            }
                                            else if (node2.Name.Equals("DataReferencia"))
                                            {
                                                documentoRelacionado.DataReferenciaDocumento =
                                                    Convert.ToDateTime(node2.InnerText);
                                            }
                                            else if (node2.Name.Equals("DataEntrega"))
                                            {
                                                documentoRelacionado.DataEntrega =
                                                    Convert.ToDateTime(node2.InnerText);
                                            }
                                            else if (node2.Name.Equals("ProtocoloEntrega"))
                                            {
                                                documentoRelacionado.ProtocoloEntrega = node2.InnerText;
                                            }
                                            else if (node2.Name.Equals("NumeroSequencialDocumentoWEB"))
                                            {
                                                documentoRelacionado.NumeroSequencialDocumento =
                                                    Convert.ToInt64(node2.InnerText);
                                            }
                                        }
                                    }
                                    else if (node1.Name.Equals("ListaDocumentos"))
                                    {
                                        // Each Documento child becomes a new object, so this list
                                        // can carry several delivered documents. Here the sequence
                                        // number tag is NumeroSequencialDocumento, without the WEB
                                        // suffix used above, and it is read with Convert.ToInt32.
                                        foreach (XmlNode nodeListaDocumento in node1.ChildNodes)
                                        {
                                            if (nodeListaDocumento.Name.Equals("Documento"))
                                            {
                                                Documento documentoListado = new Documento();
                                                foreach (XmlNode nodeDocumento in nodeListaDocumento.ChildNodes)
                                                {
                                                    if (nodeDocumento.Name.Equals("NumeroSequencialDocumento"))
                                                    {
                                                        documentoListado.NumeroSequencialDocumento = Convert.ToInt32(nodeDocumento.InnerText);
                                                    }
                                                    else if (nodeDocumento.Name.Equals("Versao"))
                                                    {
                                                        documentoListado.NumeroVersaoDocumento = Convert.ToInt32(nodeDocumento.InnerText);
                                                    }
                                                    else if (nodeDocumento.Name.Equals("CodigoTipoDocumento"))
                                                    {
                                                        documentoListado.CodigoTipoDocumento = Convert.ToInt32(nodeDocumento.InnerText);
                                                    }
                                                    else if (nodeDocumento.Name.Equals("DataReferencia"))
                                                    {
                                                        documentoListado.DataReferenciaDocumento = Convert.ToDateTime(nodeDocumento.InnerText);
                                                    }
                                                    else if (nodeDocumento.Name.Equals("DataEntrega"))
                                                    {
                                                        documentoListado.DataEntrega = Convert.ToDateTime(nodeDocumento.InnerText);
                                                    }
                                                    else if (nodeDocumento.Name.Equals("ProtocoloEntrega"))
                                                    {
                                                        documentoListado.ProtocoloEntrega = nodeDocumento.InnerText;
                                                    }
                                                    else if (nodeDocumento.Name.Equals("DataGeracaoArquivo"))
                                                    {
                                                        documentoListado.DataGeracaoArquivo = Convert.ToDateTime(nodeDocumento.InnerText);
                                                    }
                                                }
                                                // Added beside the object read from the single
                                                // Documento element, so documentosEntregues can hold
                                                // both kinds.
                                                documentosEntregues.Add(documentoListado);
                                            }

                                        }
                                    }
                                }
                            }
                        }
                        // Every rule needs the company element. Without it the method returns no
                        // validators, even if documents were read and the out parameters were
                        // filled.
                        if (companhia != null)
                        {
                            if (documentoLocalizado != null)
                            {
                                // When the local version is not above the delivered one, two
                                // errors are raised together: one naming the earlier delivery and
                                // one giving the expected version. For example, with delivered
                                // version 3, a local version of 2 or 3 gives both errors and the
                                // second names version 4. A local version of 4 gives none.
                                if (_documento.NumeroVersaoDocumento <= documentoLocalizado.NumeroVersaoDocumento)
                                {
                                    validador = new Validador();
                                    validador.TipoExcecao = TipodeExcecao.Erro;
                                    // The delivery date fills the date and time markers, and the
                                    // delivery protocol fills the protocol marker.
                                    validador.MensagemExcecao = RetornarDescricaoLiteralErrosWeb(
                                        documentoLocalizado.DataEntrega,
                                        documentoLocalizado.ProtocoloEntrega,
                                        "DOCUMENTO_ENTREGUE_WEB");
                                    validador.OrigemExcecao = "Documento";
                                    listaValidadores.Add(validador);

                                    validador = new Validador();
                                    validador.TipoExcecao = TipodeExcecao.Erro;
                                    // The expected version is always the delivered version plus
                                    // one.
                                    validador.MensagemExcecao =
                                        RetornarDescricaoLiteralErrosWeb(
                                            documentoLocalizado.NumeroVersaoDocumento + 1,
                                            "VERSAO_INCORRETA_DOCUMENTO_WEB");
                                    validador.OrigemExcecao = "Documento";
                                    listaValidadores.Add(validador);
                                }
                            }
                            else
                            {
                                // With nothing delivered on the site, the document must be version
                                // 1. A local version of 2 yields one error that names version 1.
                                if (_documento.NumeroVersaoDocumento != 1)
                                {
                                    validador = new Validador();
                                    validador.TipoExcecao = TipodeExcecao.Erro;
                                    validador.MensagemExcecao =
                                        RetornarDescricaoLiteralErrosWeb(1,
                                                                         "VERSAO_INCORRETA_DOCUMENTO_WEB");
                                    validador.OrigemExcecao = "Documento";
                                    listaValidadores.Add(validador);
                                }
                            }

                            // GetHashCode on an int-backed enum member returns its numeric value,
                            // so this compares the type code with the FormularioReferencia member.
                            if (_documento.CodigoTipoDocumento == TipoDocumento.FormularioReferencia.GetHashCode())
                            {
                                // Company data are checked only while this document's
                                // ProtocoloEntrega is null or empty.
                                if (String.IsNullOrEmpty(_documento.ProtocoloEntrega))
                                {
                                    // The company check results are appended after any version
                                    // errors already in the list.
                                    List<Validador> validadorLista = new List<Validador>();
                                    validadorLista.AddRange(VerificarDadosCompanhiaAbertaFCA(companhia, _documento, entrega));
                                    foreach (Validador validadorCA in validadorLista)
                                    {
                                        listaValidadores.Add(validadorCA);
                                    }

                                }
                            }
                            else
                            {
                                // Every other type moves its checks to the related document
                                // referenced by id. When no id is set, no further rule runs.
                                if (_documento.DocumentoRelacionado.HasValue)
                                {
                                    Documento _documentoRelacionadoObj = new Documento();
                                    // Selecionar loads the local related document by that id. Its
                                    // version, reference year and protocol are compared with the
                                    // related document from the site.
                                    _documentoRelacionadoObj = Selecionar(_documento.DocumentoRelacionado.Value);

                                    if (documentoRelacionado != null)
                                    {
                                        // Any one of four conditions raises the error: the related
                                        // reference year differs from the machine clock's current
                                        // year; its local version is below the web one; it is
                                        // above the web one and already has a protocol; or it
                                        // equals the web one with no protocol. For example, with
                                        // web version 2 in the current year, local version 2 with
                                        // a protocol passes and local version 3 without one
                                        // passes. Local version 3 with a protocol, version 2
                                        // without one, and version 1 all fail.
                                        if ((_documentoRelacionadoObj.DataReferenciaDocumento.Year !=
                                             DateTime.Now.Year)
                                            ||
                                            _documentoRelacionadoObj.NumeroVersaoDocumento <
                                            documentoRelacionado.NumeroVersaoDocumento ||
                                            (_documentoRelacionadoObj.NumeroVersaoDocumento >
                                             documentoRelacionado.NumeroVersaoDocumento &&
                                             !string.IsNullOrEmpty(_documentoRelacionadoObj.ProtocoloEntrega)) ||
                                            (_documentoRelacionadoObj.NumeroVersaoDocumento ==
                                             documentoRelacionado.NumeroVersaoDocumento &&
                                             string.IsNullOrEmpty(_documentoRelacionadoObj.ProtocoloEntrega)))
                                        {
                                            validador = new Validador();
                                            validador.TipoExcecao = TipodeExcecao.Erro;
                                            // The message carries the web version of the related
                                            // document, not the local one.
                                            validador.MensagemExcecao = RetornarDescricaoLiteralErrosWeb(
                                                documentoRelacionado.NumeroVersaoDocumento,"VERSAO_FCA_RELACIONADO_INCORRETA_WEB");
                                            validador.OrigemExcecao = "Documento";
                                            listaValidadores.Add(validador);
                                        }
                                    }
                                    else
                                    {
                                        // When the site has no related document, the local one
                                        // must be version 1 and dated in the current year. Version
                                        // 2, or version 1 from the previous year, produces the
                                        // error.
                                        if (_documentoRelacionadoObj.NumeroVersaoDocumento !=1 || _documentoRelacionadoObj.DataReferenciaDocumento.Year != DateTime.Now.Year)
                                        {
                                            validador = new Validador();
                                            validador.TipoExcecao = TipodeExcecao.Erro;
                                            validador.MensagemExcecao =
                                                RetornarDescricaoLiteralErrosWeb(
                                                    "VERSAO_FCA_RELACIONADO_DEVE_SER_UM");
                                            validador.OrigemExcecao = "Documento";
                                            listaValidadores.Add(validador);
                                        }
                                    }

                                    // Whatever the version result, company data are checked
                                    // against the related document while its ProtocoloEntrega is
                                    // null or empty. The related object is passed here, not
                                    // _documento.
                                    if (String.IsNullOrEmpty(_documentoRelacionadoObj.ProtocoloEntrega))
                                    {
                                        List<Validador> validadorLista = new List<Validador>();
                                        validadorLista.AddRange(VerificarDadosCompanhiaAbertaFCA(companhia,_documentoRelacionadoObj, entrega));
                                        foreach (Validador validadorCA in validadorLista)
                                        {
                                            listaValidadores.Add(validadorCA);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Every failure, whether from configuration, casting, loading or parsing, reaches
                // the caller here, and no list is returned in that case.
                throw exception;
            }
            // Reached after a normal run. An empty list means either that no rule found a
            // disagreement or that no company element came back.
            return listaValidadores;
        }


        /// <summary>
        /// Retorna as descrições de literal, baseadas no parametro passado pelo envo de documento WEB. Para descrições baseadas em data e protocolo.
        /// </summary>
        public string RetornarDescricaoLiteralErrosWeb(DateTime data, string protocolo, string mensagem)
        {
            // The text comes from LiteralTraduzida for the key given in mensagem, and only its
            // DescricaoCompletaLiteral is used.
            string descricaoFinal = string.Empty;
            //Verificando qual descrição de literal será usada.
            descricaoFinal = LiteralTraduzida(mensagem).DescricaoCompletaLiteral;

            // The date is written as dd/MM/yyyy and the time as HH:mm, for example 14:05, using
            // the current culture's separators. A null protocol removes its marker, since
            // String.Replace treats a null new value as empty. Replace is ordinal and
            // case-sensitive, so a marker spelled any other way in the literal stays in the text.
            descricaoFinal = descricaoFinal.Replace("#data#", data.ToString("dd/MM/yyyy")).Replace("#hora#", data.ToString("HH:mm")).Replace("#protocolo#", protocolo);

            return descricaoFinal;
        }

        /// <summary>
        /// Retorna as descrições de literal, baseadas no parametro passado pelo envo de documento WEB.
        /// </summary>
        /// <param name="valorCliente">Valor que foi informado na tela.</param>
        /// <param name="valorWeb">Valor que foi retornado pelo sistema WEB.</param>
        /// <param name="mensagem">Mensagem que será adicionada à descrição literal.</param>
        /// <returns>Retorna string contendo a descrição da crítica.</returns>
        public string RetornarDescricaoLiteralErrosWeb(string valorCliente, string valorWeb, string mensagem)
        {
            string descricaoFinal = string.Empty;
            //Verificando qual descrição de literal será usada.
            descricaoFinal = LiteralTraduzida(mensagem).DescricaoCompletaLiteral;

            // Both values are inserted as given. A null value removes its marker instead of
            // writing anything.
            descricaoFinal = descricaoFinal.Replace("#valorcliente#", valorCliente).Replace("#valorweb#", valorWeb);

            return descricaoFinal;
        }

        /// <summary>
        /// Retorna as descrições de literal, baseadas no parametro passado pelo envo de documento WEB. Para descrições baseadas em data.
        /// </summary>
        /// <param name="valorCliente">Valor que foi informado na tela.</param>
        /// <param name="valorWeb">Valor que foi retornado pelo sistema WEB.</param>
        /// <param name="mensagem">Mensagem que será adicionada à descrição literal.</param>
        /// <returns>Retorna string contendo a descrição da crítica para a data informada.</returns>
        public string RetornarDescricaoLiteralErrosWeb(DateTime valorCliente, DateTime valorWeb, string mensagem)
        {
            // Both dates are cut down to dd/MM/yyyy, which drops the time, before the string
            // overload fills the markers.
            return RetornarDescricaoLiteralErrosWeb(valorCliente.ToString("dd/MM/yyyy"), valorWeb.ToString("dd/MM/yyyy"), mensagem);
        }

        /// <summary>
        /// Retorna as descrições de literal, baseadas no parametro passado pelo envo de documento WEB. Para domínios.
        /// </summary>
        /// <param name="valorCliente">Valor que foi informado na tela.</param>
        /// <param name="valorWeb">Valor que foi retornado pelo sistema WEB.</param>
        /// <param name="dominio">Domínio de onde as descrições são buscadas.</param>
        /// <param name="mensagem">Mensagem que será adicionada à descrição literal.</param>
        /// <returns>Retorna string contendo a descrição da crítica para os valores informados.</returns>
        public string RetornarDescricaoLiteralErrosWeb(int valorCliente, int valorWeb, TipoDominio dominio, string mensagem)
        {
            string descClienteFinal = string.Empty;
            string descWebFinal = string.Empty;
            string mensagemFinal = string.Empty;

            //Busando descrição da critica web
            mensagemFinal = LiteralTraduzida(mensagem).DescricaoCompletaLiteral;

            // All options of the given domain are loaded, so that both codes can be turned into
            // their descriptions in one pass.
            List<DetalheDominio> listaDominios = new List<DetalheDominio>();
            listaDominios.AddRange(ListarDominios(dominio));

            foreach (DetalheDominio det in listaDominios)
            {
                // The scan stops once both descriptions are set. Because the check runs at the top
                // of each pass, the loop ends on the pass after the second match.
                if (!String.IsNullOrEmpty(descClienteFinal) && !String.IsNullOrEmpty(descWebFinal))
                {
                    break;
                }

                // Because of the else if, when valorCliente equals valorWeb only the client
                // description is filled, the loop runs to the end, and #valorweb# becomes empty. A
                // code with no matching option also leaves its marker empty.
                if (det.Dominio.CodigoOpcao == valorCliente)
                {
                    descClienteFinal = det.DescricaoOpcaoDominio;
                }
                else if (det.Dominio.CodigoOpcao == valorWeb)
                {
                    descWebFinal = det.DescricaoOpcaoDominio;
                }
            }

            // The markers receive the option descriptions, not the numeric codes that were passed
            // in.
            mensagemFinal = mensagemFinal.Replace("#valorcliente#", descClienteFinal).Replace("#valorweb#", descWebFinal);

            return mensagemFinal;
        }
        
        /// <summary>
        /// Retorna as descrições de literal, baseadas no parametro passado pelo envo de documento WEB. Para campos com versao.
        /// </summary>
        /// <param name="versao">Versão que será informada na descrição literal.</param>
        /// <param name="mensagem">Mensagem que será adicionada à descrição literal.</param>
        /// <returns>Retorna string contendo a descrição da crítica para a versão informada.</returns>
        public string RetornarDescricaoLiteralErrosWeb(int versao, string mensagem)
        {
            string descricaoFinal = string.Empty;
            //Verificando qual descrição de literal será usada.
            descricaoFinal = LiteralTraduzida(mensagem).DescricaoCompletaLiteral;

            // The version is written with int.ToString, so version 4 fills #versao# as 4.
            // VerificarErrosWeb passes the delivered version plus one, or 1, or the web version of
            // the related document.
            descricaoFinal = descricaoFinal.Replace("#versao#", versao.ToString());

            return descricaoFinal;
        }

        /// <summary>
        /// Retorna as descrições de literal, baseadas no parametro passado pelo envo de documento WEB. Para documentos não entregues.
        /// </summary>
        public string RetornarDescricaoLiteralErrosWeb(string mensagem)
        {
            // Used for keys whose literal has no marker, such as
            // VERSAO_FCA_RELACIONADO_DEVE_SER_UM in VerificarErrosWeb. The text is returned as
            // stored, with no replacement.
            string descricaoFinal = string.Empty;

            //Verificando qual descrição de literal será usada.
            descricaoFinal = LiteralTraduzida(mensagem).DescricaoCompletaLiteral;

            return descricaoFinal;
        }
        
        #endregion
    }
}
