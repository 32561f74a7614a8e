/*
 * Matches delivery protocols returned by VerificarErrosWeb to local documents and records them. A
 * protocol is a 30-character string. RetornarDocumentoAtravesProtocolo slices it into company
 * code, document kind, reference period, version and a tail, finds the company, and checks the
 * string by rebuilding it with GerarProtocolo or GerarProtocoloIpe. Salvar_Protocolo and
 * Salvar_ProtocoloIpe use that parse to find the local document and store the protocol, and
 * TravarDocumentosEntreguesWeb calls them for each document still lacking one. The fields
 * _documento and _codigoTipoDocumento carry state between these calls, so the order in which they
 * are set matters.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Negocios.Interfaces;
using System.Configuration;
using System.IO;
using MetroFramework;
using System.Windows.Forms;

namespace Torvazo.Formularios.Negocios
{
	public partial class DocumentoNegocios : NegociosBase, IDocumentoNegocios
    {
        /// <summary>
        /// Compares the registration form saved for the document with companhiaAbertaValidacao,
        /// field by field. It returns one Erro-typed Validador with origin "Documento" for each of
        /// the six fields that differ, so matching data gives an empty list. When entrega is false,
        /// no comparison runs and the empty list is returned at once. Coded fields (registration
        /// situation, issuer category) pass their TipoDominio to RetornarDescricaoLiteralErrosWeb;
        /// the CNPJ and the three dates use the overload without a domain.
        /// </summary>
        public IList<Validador> VerificarDadosCompanhiaAbertaFCA(CompanhiaAberta companhiaAbertaValidacao, Documento documento, bool entrega)
        {
            IList<Validador> listaDeValidadores = new List<Validador>();
            if (entrega == false)
            {
                return listaDeValidadores;
            }
            else
            {
                Validador validador;
                FormularioCadastralNegocios formularioCadastralNegocios;
                FormularioCadastral formulario;

                // The form is loaded by the document's sequence number, so documento must not be
                // null here.
                formularioCadastralNegocios = new FormularioCadastralNegocios(documento.NumeroSequencialDocumento);
                formulario = new FormularioCadastral();
                formulario = formularioCadastralNegocios.RetornarFormularioCadastral();

                //Situção Registro NORROVIO
                if (formulario.CompanhiaAberta.CodigoSituacaoRegistroNorrovio != companhiaAbertaValidacao.CodigoSituacaoRegistroNorrovio)
                {
                    // A new Validador is created for each mismatch. Reusing one instance would
                    // make every list entry point to the same object, so all of them would show
                    // the last message.
                    validador = new Validador();
                    validador.TipoExcecao = TipodeExcecao.Erro;
                    validador.MensagemExcecao = RetornarDescricaoLiteralErrosWeb(formulario.CompanhiaAberta.CodigoSituacaoRegistroNorrovio,
                                                                                                                                                                                companhiaAbertaValidacao.CodigoSituacaoRegistroNorrovio, 
                                                                                                                                                                                TipoDominio.TipoDominioSituacaoRegistroNorrovio, "SITUACAO_REGISTRO_NORROVIO_DIFERENTE_WEB");
                    validador.OrigemExcecao = "Documento";
                    listaDeValidadores.Add(validador);
                }

                //Categoria Emissor
                if (formulario.CompanhiaAberta.CodigoCategoriaEmissor != companhiaAbertaValidacao.CodigoCategoriaEmissor)
                {
                    validador = new Validador();
                    validador.TipoExcecao = TipodeExcecao.Erro;
                    validador.MensagemExcecao = RetornarDescricaoLiteralErrosWeb(formulario.CompanhiaAberta.CodigoCategoriaEmissor,
                                                                                                                                                                              companhiaAbertaValidacao.CodigoCategoriaEmissor,
                                                                                                                                                                              TipoDominio.TipoDominioCategoriaEmissor, "CATEGORIA_EMISSOR_DIFERENTE_WEB");
                    validador.OrigemExcecao = "Documento";
                    listaDeValidadores.Add(validador);
                }

                //CNPJ
                if (formulario.CompanhiaAberta.NumeroCnpjCompanhiaAberta != companhiaAbertaValidacao.NumeroCnpjCompanhiaAberta)
                {
                    validador = new Validador();
                    validador.TipoExcecao = TipodeExcecao.Erro;
                    validador.MensagemExcecao = RetornarDescricaoLiteralErrosWeb(formulario.CompanhiaAberta.NumeroCnpjCompanhiaAberta,
                                                                                                                                                                                companhiaAbertaValidacao.NumeroCnpjCompanhiaAberta, "CNPJ_DIFERENTE_WEB");
                    validador.OrigemExcecao = "Documento";
                    listaDeValidadores.Add(validador);
                }

                //Data Registro NORROVIO
                if (formulario.DataRegistroNorrovio != companhiaAbertaValidacao.DataRegistroNorrovio)
                {
                    validador = new Validador();
                    validador.TipoExcecao = TipodeExcecao.Erro;
                    validador.MensagemExcecao = RetornarDescricaoLiteralErrosWeb(formulario.DataRegistroNorrovio,
                                                                                                                                                                                companhiaAbertaValidacao.DataRegistroNorrovio, "DATA_REGISTRO_NORROVIO_DIFERENTE_WEB");
                    validador.OrigemExcecao = "Documento";
                    listaDeValidadores.Add(validador);
                }

                //Data Registro Atual Categoria Emissor NORROVIO
                if (formulario.DataRegistroAtuacaoCategoriaEmissorNorrovio != companhiaAbertaValidacao.DataRegistroAtualCategoriaEmissorNorrovio)
                {
                    validador = new Validador();
                    validador.TipoExcecao = TipodeExcecao.Erro;
                    validador.MensagemExcecao = RetornarDescricaoLiteralErrosWeb(formulario.DataRegistroAtuacaoCategoriaEmissorNorrovio,
                                                                                                                                                                              companhiaAbertaValidacao.DataRegistroAtualCategoriaEmissorNorrovio, "DATA_REGISTRO_ATUAL_CATEGORIA_EMISSOR_DIFERENTE_WEB");
                    validador.OrigemExcecao = "Documento";
                    listaDeValidadores.Add(validador);
                }

                //Data Inicio Situcao Registro NORROVIO
                if (formulario.DataInicioSituacaoRegistroNorrovio != companhiaAbertaValidacao.DataInicioSituacaoRegistroNorrovio)
                {
                    validador = new Validador();
                    validador.TipoExcecao = TipodeExcecao.Erro;
                    validador.MensagemExcecao = RetornarDescricaoLiteralErrosWeb(formulario.DataInicioSituacaoRegistroNorrovio,
                                                                                                                                                                              companhiaAbertaValidacao.DataInicioSituacaoRegistroNorrovio, "DATA_INICIO_SITUACAO_REGISTRO_NORROVIO_DIFERENTE_WEB");
                    validador.OrigemExcecao = "Documento";
                    listaDeValidadores.Add(validador);
                }

                return listaDeValidadores;
            }
        }

        /// <summary>
        /// Forwards to the three-argument overload with true as its first argument and passes both
        /// out parameters through unchanged.
        /// </summary>
        public IList<Validador> VerificarErrosWeb(out long numeroSequencialDocumentoWeb, out List<Entidades.Documento> documentosEntregues)
        {
            return VerificarErrosWeb(true, out numeroSequencialDocumentoWeb, out documentosEntregues);
        }

        /// <summary>
        /// Downloads the delivered document as a zip into a Temp folder beside the executable,
        /// named after the web sequence number. For example, 12345 gives Temp\12345.zip. Returns
        /// the error text that DownloadArquivo reports through its out parameter.
        /// </summary>
        public string DownloadAutomaticoDocumento(long numeroSequencialDocumentoWeb)
        {
            // The download page name is appended directly to the UrlValidarDocumento setting, so
            // that setting must already end where a page name can follow. If the key is absent,
            // AppSettings yields null and ToString throws.
            String urlvalidarDocumento = ConfigurationManager.AppSettings["UrlValidarDocumento"].ToString() + "frmdownloaddocumento.aspx?CodigoInstituicao=1&NumeroSequencialDocumento=" + numeroSequencialDocumentoWeb;
            var directory = System.IO.Directory.GetParent(Application.ExecutablePath).FullName + @"\Temp\" + numeroSequencialDocumentoWeb + ".zip";
            string mensagemErro = "";
            XMLOnline.DownloadArquivo(urlvalidarDocumento, directory, out mensagemErro);
            return mensagemErro;
        }
        
        /// <summary>
        /// Processes each local document that has no delivery protocol. For each one, it fetches
        /// the delivered documents from VerificarErrosWeb and stores the protocol of any delivered
        /// entry generated at or after the local one. When codigoTipoDocumento is IPE, only the
        /// document numbered numSeqDocm is processed. A message box owned by formulario, which is
        /// cast to IWin32Window, reports whether anything was stored. The result is the number of
        /// documents still without a protocol, or 0 after a stored IPE.
        /// </summary>
        public int TravarDocumentosEntreguesWeb(object formulario, string identificacaoUsuario, long numSeqDocm,int codigoTipoDocumento)
		{
			try
			{
                //Validar se IPE foi travado
                Boolean docTravado = false;

                List<Entidades.Documento> documentos = new List<Entidades.Documento>();
				List<Entidades.Documento> documentosEntregues = new List<Entidades.Documento>();

                //Retornar documentos que não foram protocolados
                documentos = ListarDocumentosSemProtocolo();

                List<Entidades.Documento> documentosFiltradosIpe = new List<Entidades.Documento>();
                long numSeqDocmWeb = 0;

                //Filtrar IPE
                if (codigoTipoDocumento == (int)TipoDocumento.Ipe)
                {
                    // Keeps only entries whose sequence number equals numSeqDocm. The next block
                    // takes element 0 of this filtered list, so for IPE numSeqDocm must appear
                    // among the unprotocolled documents.
                    for (int i = 0; i < documentos.Count; i++)
                    {
                        if (documentos[i].NumeroSequencialDocumento == numSeqDocm)
                        {
                            documentosFiltradosIpe.Add(documentos[i]);
                        }
                    }
                }
                //Atribui somente o IPE para ser o único documento a ser Travado
                if (codigoTipoDocumento == (int)TipoDocumento.Ipe)
                {
                    // Replaces the whole work list with that single IPE, so no other pending
                    // document is touched in this call.
                    documentos.Clear();
                    documentos.Add(documentosFiltradosIpe[0]);
                    documentosFiltradosIpe = null;
                }
				
					foreach (Entidades.Documento documentoLocal in documentos)
					{
                        // _documento is set on every pass because Salvar_ProtocoloIpe reads its
                        // classification, reference date, version and control date to find the
                        // matching local document.
                        _documento = Selecionar(documentoLocal.NumeroSequencialDocumento);

                    Entidades.Documento documentoRecuperado = new Entidades.Documento();
                    // A classified IPE is loaded through RecuperarDocumento into both _documento
                    // and documentoRecuperado. Any other document is read with Selecionar, so
                    // _documento keeps the Selecionar result from the line above.
                    if (_documento.CodigoTipoDocumento == (int)TipoDocumento.Ipe && _documento.CodigoClassificacao != 0)
                    {
                        _documento = RecuperarDocumento(documentoLocal.NumeroSequencialDocumento);
                        documentoRecuperado = RecuperarDocumento(documentoLocal.NumeroSequencialDocumento);
                    }
                    else
                    {
                        documentoRecuperado = Selecionar(documentoLocal.NumeroSequencialDocumento);
                    }

                    // Documents that already carry a protocol are skipped; only a null or empty
                    // protocol triggers the web lookup.
                    if (String.IsNullOrEmpty(documentoRecuperado.ProtocoloEntrega))
						{
                            // The delivered list is requested again for each pending document
                            // rather than once before the loop.
                            VerificarErrosWeb(out numSeqDocmWeb, out documentosEntregues);
						
							foreach (Entidades.Documento documentoEntregue in documentosEntregues)
							{
								try
								{
									if (documentoEntregue != null)
									{
										// A delivered entry applies only when its generation date
										// is equal to or later than the local document's. For
										// example, with a local file generated on day 10 and
										// delivered entries from days 9 and 12, only the day-12
										// entry is saved. Document number and type are not
										// compared here, so each qualifying entry in the list is
										// passed on in turn.
										if (documentoLocal.DataGeracaoArquivo <= documentoEntregue.DataGeracaoArquivo)
										{
                                        //IPE
                                        docTravado = true;
                                        // Non-IPE entries go through Salvar_Protocolo. IPE entries
                                        // also need the local control date, taken from the current
                                        // _documento, and their protocol is afterwards copied onto
                                        // _documento.
                                        if (documentoEntregue.CodigoTipoDocumento != (int)TipoDocumento.Ipe)
											Salvar_Protocolo(documentoEntregue.ProtocoloEntrega, documentoEntregue.DataEntrega, documentoEntregue.CodigoTipoDocumento, identificacaoUsuario);
											else
												{
												// _documento.DataControle is evaluated before the
												// call runs. Salvar_ProtocoloIpe then reassigns
												// _documento, so the AtribuirProtocoloEntrega call
												// on the next line writes to the document that
												// Salvar_ProtocoloIpe loaded.
												Salvar_ProtocoloIpe(documentoEntregue.ProtocoloEntrega, documentoEntregue.DataEntrega, documentoEntregue.CodigoTipoDocumento, identificacaoUsuario, _documento.DataControle);
												AtribuirProtocoloEntrega(documentoEntregue.ProtocoloEntrega);
										   }
										}
                                       
									}
								}
								catch (Exception ex)
								{
									throw ex;
								}
							}
						}
				}

                // The message only tells apart two outcomes: at least one protocol stored, or
                // none.
                if (docTravado)
                    MetroMessageBox.Show((IWin32Window)formulario, "Protocolo atualizado com sucesso", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MetroMessageBox.Show((IWin32Window)formulario, "Protocolo não localizado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                documentos = new List<Entidades.Documento>();

                // After an IPE was stored, the method returns 0 without a new query. In every
                // other case it counts the documents that still have no protocol after this pass.
                if (codigoTipoDocumento != (int)TipoDocumento.Ipe || docTravado == false)
                    documentos = ListarDocumentosSemProtocolo();

                return documentos.Count;
            }
            catch (Exception exception)
            {
                // Any failure, including one from the inner loop, propagates to the caller, and no
                // message box is shown in that case.
                throw exception;
            }
        }

        /// <summary>
        /// Only assigns the protocol to whichever document _documento holds at that moment.
        /// </summary>
        public void AtribuirProtocoloEntrega(String protocolo)
        {
            _documento.ProtocoloEntrega = protocolo;
        }
        /// <summary>
        /// Parses protocolo and checks that it names codigoTipoDocumento. It then finds the
        /// matching local document, loads it into _documento, checks RetornarArquivoValido and
        /// stores the protocol with data and identificacaoUsuario. It returns the company's
        /// registration sequence number. Failures throw with the message NUMERO_PROTOCOLO_INVALIDO,
        /// DOCUMENTO_NAO_EXISTE or DOCUMENTO_NAO_VALIDO_PARA_ENTREGA, or with whatever the parse
        /// throws.
        /// </summary>
        public Int32 Salvar_Protocolo(String protocolo, DateTime data, Int32 codigoTipoDocumento, String identificacaoUsuario)
        {
            Int32 _numeroSequencialRegistroNorrovio = 0;

            try
            {
                // This field must be set before parsing, because RetornarDocumentoAtravesProtocolo
                // reads it to map the FRE code. Called with AtualizacaoCadastral, an FRE protocol
                // parses as AtualizacaoCadastral and passes the next check. Called with Fre, it
                // parses as Fre.
                _codigoTipoDocumento = codigoTipoDocumento;

                // Retornar documento através do protocolo.
                Entidades.Documento documento = RetornarDocumentoAtravesProtocolo(protocolo);

                // Rejects a protocol of another kind; for example, an ITR protocol passed with the
                // FCA code.
                if (codigoTipoDocumento != documento.CodigoTipoDocumento)
                {
                    throw new Exception("NUMERO_PROTOCOLO_INVALIDO");
                }

                CompanhiaAberta companhiaAberta = documento.CompanhiaAberta;

                // Looks up the local document by type, reference date, version and the company's
                // registration sequence number. All four values come from the parsed protocol, not
                // from _documento.
                Entidades.Documento documentoSelecionado = SelecionarDocumento(documento.CodigoTipoDocumento, documento.DataReferenciaDocumento, documento.NumeroVersaoDocumento, companhiaAberta.NumeroSequencialRegistroNorrovio);

                documento = null;
                companhiaAberta = null;

                //Validações referente protocolo e documento
                if (documentoSelecionado == null)
                {
                    throw new Exception("DOCUMENTO_NAO_EXISTE");
                }

                //Validações de regras de retificação
                _documento = Selecionar(documentoSelecionado.NumeroSequencialDocumento);
                // _documento is assigned just before this check, so the validity check applies to
                // the document found above.
                if (!RetornarArquivoValido())
                {
                    throw new Exception("DOCUMENTO_NAO_VALIDO_PARA_ENTREGA");
                }

                _numeroSequencialRegistroNorrovio = documentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
                // The protocol is stored against the sequence number of the local document found
                // above, not the one parsed from the protocol.
                AtualizarProtocoloEntrega(documentoSelecionado.NumeroSequencialDocumento, protocolo, data, identificacaoUsuario);

                documentoSelecionado = null;

                return _numeroSequencialRegistroNorrovio;
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }
        /// <summary>
        /// IPE counterpart of Salvar_Protocolo. The lookup uses the classification, reference date,
        /// version and control date of the _documento already set by the caller, plus the company
        /// code from the protocol, so _documento must be loaded before this call. It does not set
        /// _codigoTipoDocumento, because the IPE parse does not read it.
        /// </summary>
        public Int32 Salvar_ProtocoloIpe(String protocolo, DateTime data, Int32 codigoTipoDocumento, String identificacaoUsuario, String dataControle)
        {
            Int32 _numeroSequencialRegistroNorrovio = 0;

            try
            {
                // Retornar documento através do protocolo.
                Entidades.Documento documento = RetornarDocumentoAtravesProtocolo(protocolo);

                if (codigoTipoDocumento != documento.CodigoTipoDocumento)
                {
                    throw new Exception("NUMERO_PROTOCOLO_INVALIDO");
                }

                // The 11 characters from position 19 hold the encoded control date and must equal
                // the encoding of dataControle. A protocol with the same company and date but a
                // different control date is therefore rejected. The parse above has already
                // rejected any length other than 30, so this Substring stays in range.
                if (protocolo.Substring(19, 11) != Funcoes.EncodeDataControleProtocolo(dataControle))
                {
                    throw new Exception("NUMERO_PROTOCOLO_INVALIDO");
                }

                CompanhiaAberta companhiaAberta = documento.CompanhiaAberta;

                // The company code from the protocol identifies the company, and every other key
                // comes from the caller's _documento.
                Entidades.Documento documentoSelecionado = SelecionarDocumento(_documento.CodigoClassificacao, _documento.DataReferenciaDocumento, _documento.NumeroVersaoDocumento, companhiaAberta.CodigoNorrovio, _documento.DataControle);

                documento = null;
                companhiaAberta = null;

                //Validações referente protocolo e documento
                if (documentoSelecionado == null)
                {
                    throw new Exception("DOCUMENTO_NAO_EXISTE");
                }

                //Validações de regras de retificação
                _documento = RecuperarDocumento(documentoSelecionado.NumeroSequencialDocumento);
                // _documento is replaced by the recovered copy of the found document before the
                // validity check and before the caller's AtribuirProtocoloEntrega.
                if (!RetornarArquivoValido())
                {
                    throw new Exception("DOCUMENTO_NAO_VALIDO_PARA_ENTREGA");
                }

                _numeroSequencialRegistroNorrovio = documentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
                AtualizarProtocoloIpe(documentoSelecionado.NumeroSequencialDocumento, protocolo, data, identificacaoUsuario);

                documentoSelecionado = null;

                return _numeroSequencialRegistroNorrovio;
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }
        /// <summary>
        /// Parses a 30-character protocol into a Documento carrying company, type, reference date,
        /// version and, for IPE, the decoded control date. It throws unless rebuilding the protocol
        /// from those parts gives back the same string. Input is upper-cased first, so lower-case
        /// protocols are accepted.
        /// </summary>
        public Entidades.Documento RetornarDocumentoAtravesProtocolo(String protocolo)
        {
            try
            {
                protocolo = protocolo.ToUpper();
                // A general protocol has 6 company, 3 kind, 8 date, 2 version and 8 sequence
                // characters, then '-' and 2 check digits, for 30 in total. An IPE protocol shares
                // the first 19 characters and ends with an 11-character encoded control date.
                if (protocolo.Length != 30)
                {
                    throw new Exception("NUMERO_PROTOCOLO_INVALIDO");
                }

                String norrovio = "";
                String descricaoDocumento = "";
                String dataRefIni = "";
                String dataRefFim = "";
                String versao = "";
                String numSequencial = "";
                String console = "";
                DateTime dataRefIni_DateTime = new DateTime();
                DateTime dataRefFim_DateTime = new DateTime();
                String dataControle = "";

                // Offsets 0-5 hold the company code, 6-8 the kind, 9-12 and 13-16 the two date
                // halves, and 17-18 the version. In the general form, 19-26 hold the sequence, 27
                // the separator and 28-29 the check digits. For IPE, 19-29 are read as the control
                // date.
                norrovio = protocolo.Substring(0, 6);
                descricaoDocumento = protocolo.Substring(6, 3);
                dataRefIni = protocolo.Substring(9, 4);
                dataRefFim = protocolo.Substring(13, 4);
                versao = protocolo.Substring(17, 2);
                numSequencial = protocolo.Substring(19, 8);
                console = protocolo.Substring(28, 2);
                dataControle = protocolo.Substring(19, 11);
                
                Entidades.Documento documento = new Entidades.Documento();
                CompanhiaAbertaNegocios companhiaAbertaNegocios = new CompanhiaAbertaNegocios();
                CompanhiaAberta companhiaGrupo = null;

                // Tries five registration types in order and keeps the first company found with
                // this code. The parse fails only when all five lookups miss.
                companhiaGrupo = companhiaAbertaNegocios.SelecionarCompanhia((int)TipoRegistro.RegistroNorrovio, norrovio);
                if (companhiaGrupo == null)
                    companhiaGrupo = companhiaAbertaNegocios.SelecionarCompanhia((int)TipoRegistro.RegistroNorrovioB3, norrovio);
                if (companhiaGrupo == null)
                    companhiaGrupo = companhiaAbertaNegocios.SelecionarCompanhia((int)TipoRegistro.RegistroNorrovioEmpresaPrivada, norrovio);
                if (companhiaGrupo == null)
                    companhiaGrupo = companhiaAbertaNegocios.SelecionarCompanhia((int)TipoRegistro.RegistroNB, norrovio);
                if (companhiaGrupo == null)
                    companhiaGrupo = companhiaAbertaNegocios.SelecionarCompanhia((int)TipoRegistro.RegistroBDR, norrovio);

                if (companhiaGrupo == null)
                    throw new Exception("Código NORROVIO encontrado no Protocolo não foi encontrado");

                documento.CompanhiaAberta = companhiaGrupo;

                //Tipos de Documento
                if (descricaoDocumento == "FCA")
                {
                    documento.CodigoTipoDocumento = (Int32)TipoDocumento.Fca;
                }
                else if (descricaoDocumento == "FRE")
                {
                    // FRE maps to two document types, and the choice comes from
                    // _codigoTipoDocumento, which Salvar_Protocolo sets before calling here.
                    if(_codigoTipoDocumento == (Int32)TipoDocumento.AtualizacaoCadastral)
                    {
                        documento.CodigoTipoDocumento = (Int32)TipoDocumento.AtualizacaoCadastral;
                    }
                    else
                    {
                        documento.CodigoTipoDocumento = (Int32)TipoDocumento.Fre;
                    }
                }
                else if (descricaoDocumento == "ITR")
                {
                    documento.CodigoTipoDocumento = (Int32)TipoDocumento.Itr;
                }
                else if (descricaoDocumento == "DFP")
                {
                    documento.CodigoTipoDocumento = (Int32)TipoDocumento.Dfp;
                }
                else if (descricaoDocumento == "SEC")
                {
                    documento.CodigoTipoDocumento = (Int32)TipoDocumento.Sec;
                }
                else if (descricaoDocumento == "IPE")
                {
                    documento.CodigoTipoDocumento = (Int32)TipoDocumento.Ipe;
                }

                //Preenchendo período referente
                if (documento.CodigoTipoDocumento == (int)TipoDocumento.Fca || documento.CodigoTipoDocumento == (int)TipoDocumento.Fre || documento.CodigoTipoDocumento == (int)TipoDocumento.AtualizacaoCadastral)
                {
                    // For FCA and FRE, each half is a year or "0000". FCA protocols carry "0000"
                    // and then the year, so only the second half sets the date; "00002021" gives 1
                    // January 2021. For FRE both halves are years and the second overwrites the
                    // first. DataReferenciaDocumento becomes 1 January of the final year, while
                    // dataRefIni_DateTime keeps the initial year for the rebuild check.
                    if (dataRefIni != "0000")
                    {
                        dataRefIni_DateTime = DateTime.Parse("01/01/" + dataRefIni);
                        documento.DataReferenciaDocumento = dataRefIni_DateTime;
                    }
                    if (dataRefFim != "0000")
                    {
                        dataRefFim_DateTime = DateTime.Parse("01/01/" + dataRefFim);
                        documento.DataReferenciaDocumento = dataRefFim_DateTime;
                    }
                }
                else if (documento.CodigoTipoDocumento == (int)TipoDocumento.Ipe)
                {
                    // The first half is day then month, and the second half is the year; "3103"
                    // and "2022" give 31/03/2022. The text is built in day/month/year order, so it
                    // parses as intended only under a culture that reads that order. The initial
                    // date is set equal to the final one, so the rebuild reproduces the same day
                    // and month.
                    String dia = dataRefIni.Substring(0, 2);
                    String mes = dataRefIni.Substring(2, 2);
                    String ano = dataRefFim;
                    dataRefFim_DateTime = DateTime.Parse(dia + "/" + mes + "/" + ano);
                    documento.DataReferenciaDocumento = dataRefFim_DateTime;
                    dataRefIni_DateTime = dataRefFim_DateTime;

                    // The control date is kept in decoded form on the document; GerarProtocoloIpe
                    // re-encodes it during the rebuild check.
                    dataControle = Funcoes.DeCodeDataControleProtocolo(dataControle);
                    documento.DataControle = dataControle;
                }
                else
                {
                    // For ITR, DFP and SEC only the final date is filled. GerarProtocolo builds
                    // their date part from dataReferenciaFinal alone, so the unset initial date
                    // does not matter.
                    String dia = dataRefIni.Substring(0, 2);
                    String mes = dataRefIni.Substring(2, 2);
                    String ano = dataRefFim;
                    dataRefFim_DateTime = DateTime.Parse(dia + "/" + mes + "/" + ano);
                    documento.DataReferenciaDocumento = dataRefFim_DateTime;
                }

                //Número da versão
                documento.NumeroVersaoDocumento = Convert.ToInt32(versao);

                // The rebuild uses the company's stored CodigoNorrovio and the parsed sequence
                // number, so the two check digits must also match those computed from the first 27
                // characters. For IPE the whole string, including the control date tail, must be
                // reproduced exactly.
                if (documento.CodigoTipoDocumento != (int)TipoDocumento.Ipe)
                {
                    //Verificar padrão do número do protocolo
                    if (protocolo != GerarProtocolo(documento.CompanhiaAberta.CodigoNorrovio, documento.CodigoTipoDocumento, dataRefIni_DateTime, dataRefFim_DateTime, documento.NumeroVersaoDocumento, Convert.ToInt64(numSequencial)))
                    {
                        throw new Exception("NUMERO_PROTOCOLO_INVALIDO");
                    }
                }
                else
                {
                    //Verificar padrão do número do protocolo
                    if (protocolo != GerarProtocoloIpe(documento.CompanhiaAberta.CodigoNorrovio, documento.CodigoTipoDocumento, dataRefIni_DateTime, dataRefFim_DateTime, documento.NumeroVersaoDocumento, documento.DataControle))
                    {
                        throw new Exception("NUMERO_PROTOCOLO_INVALIDO");
                    }
                }
                return documento;
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }
        /// <summary>
        /// Builds the general protocol: the company code with hyphens removed and zero-padded to 6
        /// characters, the kind, an 8-digit date part, a 2-digit version and an 8-digit sequence,
        /// then '-' and two check digits. A type matching no branch leaves the kind and date parts
        /// empty.
        /// </summary>
        public String GerarProtocolo(String codigoNorrovio, Int32 tipoDocumento, DateTime dataReferenciaInicial, DateTime dataReferenciaFinal, Int32 versao, Int64 numeroSequencial)
        {
            String retorno = String.Empty;

            String numeroProtocolo = String.Empty;
            String calculoNumericoComPontos = String.Empty;
            Int32 calculoNumerico = 0;

            String parteProtocoloNorrovio = String.Empty;
            String parteProtocoloDescricao = String.Empty;
            String parteProtocoloData = String.Empty;
            String parteProtocoloVersao = String.Empty;
            String parteProtocoloSequencial = String.Empty;

            //Formatando código NORROVIO
            parteProtocoloNorrovio = codigoNorrovio.Replace("-", "").PadLeft(6, '0');

            //FCA
            if (tipoDocumento == (Int32)TipoDocumento.Fca)
            {
                parteProtocoloDescricao = "FCA";
                // The FCA date part is the final year padded to 8 digits; 2021 becomes "00002021".
                parteProtocoloData = dataReferenciaFinal.Year.ToString().PadLeft(8, '0');
            }
            
            //FRE
            else if (tipoDocumento == (Int32)TipoDocumento.Fre || tipoDocumento == (Int32)TipoDocumento.AtualizacaoCadastral)
            {
                parteProtocoloDescricao = "FRE";
                // The FRE date part is the initial year followed by the final year; 2020 and 2021
                // give "20202021". Padding changes it only when the years have fewer than four
                // digits.
                parteProtocoloData = dataReferenciaInicial.Year.ToString() + dataReferenciaFinal.Year.ToString();
                parteProtocoloData = parteProtocoloData.PadLeft(8, '0');

            }

            //ITR
            if (tipoDocumento == (Int32)TipoDocumento.Itr)
            {
                parteProtocoloDescricao = "ITR";
                // ITR, DFP and SEC use the final date as ddMMyyyy; 31 March 2022 gives "31032022".
                String data = dataReferenciaFinal.Day.ToString().PadLeft(2, '0') + dataReferenciaFinal.Month.ToString().PadLeft(2, '0') + dataReferenciaFinal.Year.ToString().PadLeft(4, '0');
                parteProtocoloData = data.PadLeft(8, '0');
            }

            //DFP
            if (tipoDocumento == (Int32)TipoDocumento.Dfp)
            {
                parteProtocoloDescricao = "DFP";
                String data = dataReferenciaFinal.Day.ToString().PadLeft(2, '0') + dataReferenciaFinal.Month.ToString().PadLeft(2, '0') + dataReferenciaFinal.Year.ToString().PadLeft(4, '0');
                parteProtocoloData = data.PadLeft(8, '0');
            }

            //SEC
            if (tipoDocumento == (Int32)TipoDocumento.Sec)
            {
                parteProtocoloDescricao = "SEC";
                String data = dataReferenciaFinal.Day.ToString().PadLeft(2, '0') + dataReferenciaFinal.Month.ToString().PadLeft(2, '0') + dataReferenciaFinal.Year.ToString().PadLeft(4, '0');
                parteProtocoloData = data.PadLeft(8, '0');
            }

            //IPE
            if (tipoDocumento == (Int32)TipoDocumento.Ipe)
            {
                parteProtocoloDescricao = "IPE";
                // This IPE branch combines the initial day and month with the final year,
                // following the same rule as GerarProtocoloIpe.
                String data = dataReferenciaInicial.Day.ToString().PadLeft(2, '0') + dataReferenciaInicial.Month.ToString().PadLeft(2, '0') + dataReferenciaFinal.Year.ToString().PadLeft(4, '0');
                parteProtocoloData = data.PadLeft(8, '0');
            }

            //Formatando versao
            parteProtocoloVersao = versao.ToString().PadLeft(2, '0');

            //Formatando sequencial
            parteProtocoloSequencial = numeroSequencial.ToString().PadLeft(8, '0');

            numeroProtocolo = parteProtocoloNorrovio + parteProtocoloDescricao + parteProtocoloData + parteProtocoloVersao + parteProtocoloSequencial;

            numeroProtocolo = numeroProtocolo.ToUpper();

            // First checksum step: each character's code is written in decimal and appended. For
            // example, "A1" gives 65 and 49, so "6549".
            for (Int32 i = 0; i < numeroProtocolo.Length; i++)
            {
                calculoNumericoComPontos += Convert.ToInt32(numeroProtocolo[i]);
            }

            for (Int32 i = 0; i < calculoNumericoComPontos.Length; i++)
            {
                // Second step: each digit is weighted by its 1-based position and the results are
                // summed. For "6549" that is 1*6+2*5+3*4+4*9 = 64.
                calculoNumerico += ((i + 1) * Convert.ToInt32(calculoNumericoComPontos[i].ToString()));
            }

            // The check digits are the first and last decimal digits of the sum, after a hyphen. A
            // sum of 64 gives "-64", 1234 gives "-14", and a one-digit sum repeats its digit.
            retorno = numeroProtocolo + '-' + calculoNumerico.ToString()[0] + calculoNumerico.ToString()[calculoNumerico.ToString().Length - 1];

            return retorno;
        }
        /// <summary>
        /// Builds the IPE form: the same first 19 characters as the general IPE layout, followed by
        /// the encoded control date instead of a sequence and check digits. No checksum is
        /// computed. The encoded tail must be 11 characters long for the result to pass the length
        /// check in RetornarDocumentoAtravesProtocolo.
        /// </summary>
        public String GerarProtocoloIpe(String codigoNorrovio, Int32 tipoDocumento, DateTime dataReferenciaInicial, DateTime dataReferenciaFinal, Int32 versao, String dataControle)
        {
            String retorno = String.Empty;

            String numeroProtocolo = String.Empty;

            String parteProtocoloNorrovio = String.Empty;
            String parteProtocoloDescricao = String.Empty;
            String parteProtocoloData = String.Empty;
            String parteProtocoloVersao = String.Empty;
            String parteProtocoloDataControle = String.Empty;

            //Formatando código NORROVIO
            parteProtocoloNorrovio = codigoNorrovio.Replace("-", "").PadLeft(6, '0');

            //IPE
            parteProtocoloDescricao = "IPE";
            String data = dataReferenciaInicial.Day.ToString().PadLeft(2, '0') + dataReferenciaInicial.Month.ToString().PadLeft(2, '0') + dataReferenciaFinal.Year.ToString().PadLeft(4, '0');
            parteProtocoloData = data.PadLeft(8, '0');

            //Formatando versao
            parteProtocoloVersao = versao.ToString().PadLeft(2, '0');

            //Formatando data ctrl
            parteProtocoloDataControle = Funcoes.EncodeDataControleProtocolo(dataControle);

            numeroProtocolo = parteProtocoloNorrovio + parteProtocoloDescricao + parteProtocoloData + parteProtocoloVersao + parteProtocoloDataControle;

            // Upper-casing lets the result compare equal to the upper-cased input in
            // RetornarDocumentoAtravesProtocolo.
            numeroProtocolo = numeroProtocolo.ToUpper();

            retorno = numeroProtocolo;

            return retorno;
        }
	}
}
