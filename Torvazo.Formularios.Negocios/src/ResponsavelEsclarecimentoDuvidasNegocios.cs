/*
 * Keeps the contact data (name, area code, telephone, e-mail) of the person who answers questions
 * about a document, and moves that data between the form, the database and XML files. The
 * document-number constructor loads the entity into _respFormulario, from the document itself for
 * LAMIN documents or from the stored record otherwise. The Atribuir methods then edit that
 * instance and raise _houveAlteracao, and Salvar() persists it. Every database call opens its own
 * ResponsavelEsclarecimentoDuvidasDados in a using block, built with ASSINATURA and the current
 * document number. Import replaces _respFormulario with the deserialized entity and saves it as a
 * new row.
 */
using System;
 using System.Collections.Generic;
 using Torvazo.Formularios.Dados;
 using Torvazo.Formularios.Entidades;
 using Torvazo.Formularios.Excecoes;
 using Torvazo.Formularios.Utilidades;
 
 namespace Torvazo.Formularios.Negocios
 {
     public class ResponsavelEsclarecimentoDuvidasNegocios : NegociosBase
     {
         #region Atributos
 
         /// <summary>
         /// Passed to every ResponsavelEsclarecimentoDuvidasDados this class creates.
         /// </summary>
         private const string ASSINATURA = "3E8B182D-638C-4c93-8C7C-6D825AE2F1A8";
         private const string ASSINATURA_ENDERECO = "440C40C4-2B31-4842-B27B-E00FE434EB6B";
         /// <summary>
         /// Appended after a backslash to the folder given to ExportarXml, and to the path given to
         /// ImportarXml when that path has no ".xml".
         /// </summary>
         private const string NOME_ARQUIVO_XML = @"ResponsavelEsclarecimentoDuvidas.xml";
 
         private long _numeroSequencialDocumento;
         private Documento _documento;
         /// <summary>
         /// Working copy that the Atribuir and Retornar methods read and write and that Salvar()
         /// and ExportarXml use; the constructors leave it non-null, and import only replaces it
         /// with a non-null entity.
         /// </summary>
         private ResponsavelEsclarecimentoDuvidas _respFormulario = null;
         private IList<DetalheDominio> _dominios = null;
         private bool boolImportar = false;
         /// <summary>
         /// Set to true by any Atribuir method that receives a value different from the stored one;
         /// no code in this class sets it back to false.
         /// </summary>
         private bool _houveAlteracao = false;
         private bool _carregamentoInicial = false;
         
         public bool CarregamentoInicial 
         {
             get { return _carregamentoInicial; }
             set { _carregamentoInicial = value; }
         }
 
         public bool HouveAlteracao
         {
             get { return _houveAlteracao; }
         }
 
         #endregion Atributos
 
         /// <summary>
         /// The document is loaded first because its type decides where the contact data come from.
         /// For example, for a LAMIN document with NomeResponsavel filled, the four fields are
         /// copied from the document and no responsible record is read; for any other type, the
         /// stored record for this document number is used.
         /// </summary>
         public ResponsavelEsclarecimentoDuvidasNegocios(long numeroSequencialDocumento)
         {
             _numeroSequencialDocumento = numeroSequencialDocumento;
 
             _respFormulario = new ResponsavelEsclarecimentoDuvidas();
 
             DocumentoNegocios documentoComum = new DocumentoNegocios(numeroSequencialDocumento);
             _documento = documentoComum.RetornarDocumento();
 
             if (_documento.CodigoTipoDocumento == (int)TipoDocumento.LAMIN)
             {
                 // LAMIN documents are read again through the DocumentoNegocios constructor that
                 // also takes the document type, and the contact fields are then taken from that
                 // reload.
                 documentoComum = new DocumentoNegocios(numeroSequencialDocumento, _documento.CodigoTipoDocumento);
                 _documento = documentoComum.RetornarDocumento();
 
                 // When the document has no responsible name, the empty entity created above is
                 // kept.
                 if (_documento.NomeResponsavel != null)
                 {
                     _respFormulario.NomeResponsavelEsclarecimentoDuvidas = _documento.NomeResponsavel;
                     _respFormulario.DddResponsavelEsclarecimentoDuvidas = _documento.NumeroDDDTelResp;
                     _respFormulario.EmailResponsavelEsclarecimentoDuvidas = _documento.EmailResponvael;
                     _respFormulario.TelefoneResponsavelEsclarecimentoDuvidas = _documento.NumeroTelefoneResp;
                 }
             }
             else
             {
                 // A null result here is replaced by an empty entity just below.
                 _respFormulario = Selecionar(numeroSequencialDocumento);
             }
             if (_respFormulario == null)
             {
                 _respFormulario = new ResponsavelEsclarecimentoDuvidas();
             }
             // Stamps the document number on the entity, since Salvar looks up the document
             // through responsavel.Documento.NumeroSequencialDocumento.
             _respFormulario.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
         }
 
         /// <summary>
         /// Leaves the document number at 0 and creates an empty entity and document without
         /// touching the database.
         /// </summary>
         public ResponsavelEsclarecimentoDuvidasNegocios()
         {
             _numeroSequencialDocumento = 0;
             _respFormulario = new ResponsavelEsclarecimentoDuvidas();
             _documento = new Documento();
         }
 
         #region Métodos
 
         /// <summary>
         /// Método para salvar o responsável pelo esclarecimento de dúvidas
         /// </summary>
         /// <returns>Número sequencial do responsável pelo esclarecimento</returns>
         public int Salvar()
         {
              // Persists the working copy built by the constructor, the Atribuir methods or an
              // import; the overload decides between insert and update.
              return Salvar(_respFormulario);            
         }
 
         /// <summary>
         /// Método para salvar o responsável pelo esclarecimento de dúvidas
         /// </summary>
         /// <returns>Número sequencial do responsável pelo esclarecimento</returns>
         public int Salvar(ResponsavelEsclarecimentoDuvidas responsavel)
         {
             try
             {
                 // One data object serves both the related-document copy and the main save below,
                 // and it is disposed when the block ends.
                 using (ResponsavelEsclarecimentoDuvidasDados responsavelDados =
                     new ResponsavelEsclarecimentoDuvidasDados(Database, ASSINATURA, _numeroSequencialDocumento))
                 {
 
                     DocumentoNegocios documento = new DocumentoNegocios();
                     Documento doc = new Documento();
                     // The document is read from the entity's own document number, not from
                     // _numeroSequencialDocumento, so an entity belonging to another document is
                     // saved against that document.
                     doc = documento.Selecionar(responsavel.Documento.NumeroSequencialDocumento);
 
                     // Except for IVEN documents, the contact data are also copied into the
                     // related document's responsible record, but only while that related
                     // document's ProtocoloEntrega is null or empty.
                     if (doc.CodigoTipoDocumento != (int)TipoDocumento.IVEN)
                     {
                         if (doc.DocumentoRelacionado.HasValue)
                         {
                             Documento docRel = new Documento();
                             docRel = documento.Selecionar(doc.DocumentoRelacionado.Value);
                             if (docRel != null)
                             {
                                 if (string.IsNullOrEmpty(docRel.ProtocoloEntrega))
                                 {
                                     ResponsavelEsclarecimentoDuvidas resp = new ResponsavelEsclarecimentoDuvidas();
                                     // Reuses the related document's existing record when there is
                                     // one, so only the four contact fields and the document link
                                     // are overwritten.
                                     resp = Selecionar(docRel.NumeroSequencialDocumento);
                                     if (resp == null)
                                     {
                                         resp = new ResponsavelEsclarecimentoDuvidas();
                                     }
                                     resp.DddResponsavelEsclarecimentoDuvidas = responsavel.DddResponsavelEsclarecimentoDuvidas;
                                     resp.EmailResponsavelEsclarecimentoDuvidas = responsavel.EmailResponsavelEsclarecimentoDuvidas;
                                     resp.NomeResponsavelEsclarecimentoDuvidas = responsavel.NomeResponsavelEsclarecimentoDuvidas;
                                     resp.TelefoneResponsavelEsclarecimentoDuvidas = responsavel.TelefoneResponsavelEsclarecimentoDuvidas;
                                     resp.Documento = docRel;
                                     // A sequence number of zero or below marks a record not yet
                                     // stored, which is inserted; any other record is updated in
                                     // place.
                                     if (resp.NumeroSequencialResponsavelEsclarecimentoDuvidas <= 0)
                                     {
                                         responsavelDados.Salvar(resp);
                                     }
                                     else
                                     {
                                         responsavelDados.Atualizar(resp);
                                     }
 
                                 }
                             }
 
                         }
                     }
 
 
                     // For example, a new entity with number 0 is inserted and the number returned
                     // by the data layer is passed back; an entity with number 42 is updated and
                     // 42 is returned.
                     if (responsavel.NumeroSequencialResponsavelEsclarecimentoDuvidas <= 0)
                     {
                         return responsavelDados.Salvar(responsavel);
                     }
                     else
                     {
                         responsavelDados.Atualizar(responsavel);
                         return responsavel.NumeroSequencialResponsavelEsclarecimentoDuvidas;
                     }
 
                 }
             }
             catch (Exception)
             {
                 throw;
             }
         }
 
         /// <summary>
         /// Método para excluir um responsável esclarecimento de de duvida
         /// </summary>
         public void Excluir(ResponsavelEsclarecimentoDuvidas ResponsavelEsclarecimentoDuvidas)
         {
             try
             {
                 using (ResponsavelEsclarecimentoDuvidasDados responsavelDados = new ResponsavelEsclarecimentoDuvidasDados(Database,
                                                                                         ASSINATURA, _numeroSequencialDocumento))
                 {
                     responsavelDados.Excluir(ResponsavelEsclarecimentoDuvidas);
                 }
             }
             catch (Exception)
             {
                 throw;
             }
         }
         #endregion Métodos
 
         #region Atribuir Valor
         /// <summary>
         /// Campo obrigatório, máximo 100 caracteres
         /// </summary>
         public void AtribuirNomeResponsavel(string nomeResponsavel)
         {
             // The change flag is set and the value stored before validation, so an invalid name
             // still lands in the entity and raises the flag before the exception is thrown.
             if (_respFormulario.NomeResponsavelEsclarecimentoDuvidas != nomeResponsavel)
             {
                 _houveAlteracao = true;
             }
             _respFormulario.NomeResponsavelEsclarecimentoDuvidas = nomeResponsavel;
             if (string.IsNullOrEmpty(nomeResponsavel))
                 throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
 
             // Length is measured after Trim, so leading and trailing spaces do not count toward
             // the 100-character limit; for example, 101 letters throw TamanhoInvalidoExcecao.
             if (nomeResponsavel.Trim().Length > 100)
                 throw new TamanhoInvalidoExcecao("VALOR_INVALIDO");
 
             // Names refused by Funcoes.ValidarNomes throw the same TamanhoInvalidoExcecao with
             // VALOR_INVALIDO as the length check.
             if (!Utilidades.Funcoes.ValidarNomes(nomeResponsavel))
                 throw new TamanhoInvalidoExcecao("VALOR_INVALIDO");
         }
 
         /// <summary>
         /// Campo obrigatório
         /// </summary>
         public void AtribuirDddResponsavelEsclarecimentoDuvidas(string dddResponsavelEsclarecimentoDuvidas)
         {
             // As with the name setter, the flag and the stored value change first, and then null
             // or empty input throws ValorInvalidoExcecao; no length or format check is made here.
             if (_respFormulario.DddResponsavelEsclarecimentoDuvidas != dddResponsavelEsclarecimentoDuvidas)
             {
                 _houveAlteracao = true;
             }
             _respFormulario.DddResponsavelEsclarecimentoDuvidas = dddResponsavelEsclarecimentoDuvidas;
             if (string.IsNullOrEmpty(dddResponsavelEsclarecimentoDuvidas))
                 throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
         }
 
         
 
         /// <summary>
         /// Campo obrigatório
         /// </summary>
         public void AtribuirTelefoneResponsavelEsclarecimentoDuvidas(string telefoneResponsavelEsclarecimentoDuvidas)
         {
             // Same order as the DDD setter: store first, then reject null or empty input with
             // CAMPO_NAO_PREENCHIDO.
             if (_respFormulario.TelefoneResponsavelEsclarecimentoDuvidas != telefoneResponsavelEsclarecimentoDuvidas)
             {
                 _houveAlteracao = true;
             }
             _respFormulario.TelefoneResponsavelEsclarecimentoDuvidas = telefoneResponsavelEsclarecimentoDuvidas;
             if (string.IsNullOrEmpty(telefoneResponsavelEsclarecimentoDuvidas))
                 throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
         }
 
         /// <summary>
         /// Campo obrigatório
         /// </summary>
         public void AtribuirEmailResponsavelEsclarecimentoDuvidas(string emailResponsavelEsclarecimentoDuvidas)
         {
             // Only emptiness is checked here; the address format is not validated.
             if (_respFormulario.EmailResponsavelEsclarecimentoDuvidas != emailResponsavelEsclarecimentoDuvidas)
             {
                 _houveAlteracao = true;
             }
             _respFormulario.EmailResponsavelEsclarecimentoDuvidas = emailResponsavelEsclarecimentoDuvidas;
             if (string.IsNullOrEmpty(emailResponsavelEsclarecimentoDuvidas))
                 throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
         }
 
         #endregion Atriuir Valor
 
         #region Retornar Valor
 
         public string RetornarNomeResponsavel()
         {
             // Null and empty both come back as string.Empty; any other value is trimmed.
             return string.IsNullOrEmpty(_respFormulario.NomeResponsavelEsclarecimentoDuvidas) ? string.Empty : _respFormulario.NomeResponsavelEsclarecimentoDuvidas.Trim();
         }
 
         public string RetornarDddResponsavelEsclarecimentoDuvidas()
         {
             // Returned as stored, without trimming, so the result can be null.
             return _respFormulario.DddResponsavelEsclarecimentoDuvidas;
         }
 
         public string RetornarTelefoneResponsavelEsclarecimentoDuvidas()
         {
             return _respFormulario.TelefoneResponsavelEsclarecimentoDuvidas;
         }
 
         public string RetornarEmailResponsavelEsclarecimentoDuvidas()
         {
             return string.IsNullOrEmpty(_respFormulario.EmailResponsavelEsclarecimentoDuvidas) ? string.Empty : _respFormulario.EmailResponsavelEsclarecimentoDuvidas.Trim();
         }
 
         /// <summary>
         /// Reads the responsible record linked to the given document number; the constructor
         /// treats a null result as no record.
         /// </summary>
         public ResponsavelEsclarecimentoDuvidas Selecionar(long numSeqDocm)
         {
             try
             {
                 using (ResponsavelEsclarecimentoDuvidasDados responsavelDados = new ResponsavelEsclarecimentoDuvidasDados(Database,
                                                               ASSINATURA, _numeroSequencialDocumento))
                 {
                     return responsavelDados.Selecionar(numSeqDocm);
                 }
             }
             catch (Exception)
             {
                 throw;
             }
         }
 
         #endregion Retornar Valor
 
         #region IAtualizavel Members
 
         /// <summary>
         /// Updates the given entity directly: unlike Salvar, it copies nothing to a related
         /// document and never falls back to an insert.
         /// </summary>
         public void Atualizar(ResponsavelEsclarecimentoDuvidas responsavel)
         {
             try
             {
                 using (ResponsavelEsclarecimentoDuvidasDados responsavelDados =
                     new ResponsavelEsclarecimentoDuvidasDados(Database, ASSINATURA, _numeroSequencialDocumento))
                 {
                     responsavelDados.Atualizar(responsavel);
                 }
             }
             catch (Exception)
             {
                 throw;
             }
         }
 
         #endregion
 
         #region IExportavelImportavel Members
 
         public override void ExportarXml(string caminhoArquivo)
         {
             // The path gets a backslash and the fixed file name, so caminhoArquivo must name a
             // directory.
             caminhoArquivo += @"\" + NOME_ARQUIVO_XML;
 
             if (_respFormulario != null)
             {
                 Serializador.SerializarXml<ResponsavelEsclarecimentoDuvidas>(_respFormulario, caminhoArquivo);
             }
         }
 
         public override object ImportarXml(string caminhoArquivo, params object[] parametros)
         {
 
             // A path that already contains ".xml" is used as is, and any other path is treated as
             // a folder; the test is case-sensitive.
             if (!caminhoArquivo.Contains(".xml"))
                 caminhoArquivo += @"\" + NOME_ARQUIVO_XML;
 
             // When the file does not exist, nothing is loaded or saved and the method returns
             // null.
             if (System.IO.File.Exists(caminhoArquivo))
             {
                 // parametros[0] must hold the target document number and is parsed as an int; a
                 // value beyond the Int32 range throws OverflowException, and an empty parametros
                 // throws IndexOutOfRangeException.
                 int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
                 ResponsavelEsclarecimentoDuvidas respEsclarecimentoDuvidas = null;
 
                 try
                 {
                     respEsclarecimentoDuvidas = Serializador.DeserializarXml<ResponsavelEsclarecimentoDuvidas>(caminhoArquivo);
 
                     if (respEsclarecimentoDuvidas != null)
                     {
                         _respFormulario = respEsclarecimentoDuvidas;
 
                         // Zeroing the sequence number makes Salvar insert a new row, and both the
                         // entity and this instance are retargeted to the importing document.
                         _respFormulario.NumeroSequencialResponsavelEsclarecimentoDuvidas = 0;
                         _respFormulario.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                         _numeroSequencialDocumento = numeroSequencialDocumento;
                         boolImportar = true;
                         // Saving goes through Salvar, so the copy into a related document's
                         // record also runs during import.
                         Salvar(_respFormulario);
                     }
                     else
                     {
                         throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                     }
 
                 }
                 catch (Exception)
                 {
                     throw;
                 }
             }
             // Returns null both when a file was imported and when none was found.
             return null;
 
         }
 
         public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
         {
             // The target document's current record is deleted first, using an entity that carries
             // only the document number, so that the insert in ImportarXml takes its place.
             using (ResponsavelEsclarecimentoDuvidasDados responsavelDados = new ResponsavelEsclarecimentoDuvidasDados(Database,
                                                                                             ASSINATURA, _numeroSequencialDocumento))
             {
                 ResponsavelEsclarecimentoDuvidas objRespEsclarecimentoDuvidas = new ResponsavelEsclarecimentoDuvidas();
                 objRespEsclarecimentoDuvidas.Documento.NumeroSequencialDocumento = numeroSequencialDocto;
                 responsavelDados.Excluir(objRespEsclarecimentoDuvidas);
             }
             // numeroSequencialDocto is boxed into parametros and parsed back from its ToString
             // text in ImportarXml.
             return ImportarXml(caminhoArquivo, numeroSequencialDocto);
         }
 
         public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
         {
             throw new Exception("The method or operation is not implemented.");
         }
 
         public override IList<Validador> VerificarErros()
         {
             IList<Validador> Erros = new List<Validador>();
 
             return Erros;
 
         }
         #endregion
 
         /// <summary>
         /// Copies an old document's responsible record to a new document: the record is loaded,
         /// retargeted to the new document number and saved through the data layer; nothing happens
         /// when the old document has no record.
         /// </summary>
         public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
         {
             using (ResponsavelEsclarecimentoDuvidasDados respEscldird = new ResponsavelEsclarecimentoDuvidasDados(Database, ASSINATURA, (int)numeroSequencialDocumentoAntigo))
             {
                 Int32 numSeqRespEsclrmntDuvida = 0;
                 ResponsavelEsclarecimentoDuvidas resp = new ResponsavelEsclarecimentoDuvidas();
                 resp = respEscldird.Selecionar(numeroSequencialDocumentoAntigo);
                 if (resp == null)
                 {
                     return;
                 }
                 resp.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                 numSeqRespEsclrmntDuvida = respEscldird.Salvar(resp);
             }
 
 
         }
 
         /// <summary>
         /// Returns the data layer's count of records for the given document number, while the data
         /// object itself is built with this instance's number.
         /// </summary>
         public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
         {
             try
             {
                 using (ResponsavelEsclarecimentoDuvidasDados responsavelDados = new ResponsavelEsclarecimentoDuvidasDados(Database,
                                                               ASSINATURA, _numeroSequencialDocumento))
                 {
                     return responsavelDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                 }
             }
             catch (Exception)
             {
                 throw;
             }
         }
     }
 }
