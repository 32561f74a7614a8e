/*
 * Moves documents between the database and XML files. ExportarXml writes the current _documento
 * into a folder. Each ImportarDocumentoEntregue* method unpacks a delivered package and keeps the
 * deserialized Documento in one of the _documentoEntregue* fields. ImportarXml then reads an
 * extracted document, rejects duplicates, resolves or creates its company and saves it, copying
 * the delivery protocol and date from the field that matches the document type, so those fields
 * must be loaded first. VerificarExistenciaDocumento repeats the company and duplicate lookup
 * without saving and returns the stored document's sequence number, or 0.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using System.Transactions;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios.Interfaces;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;

namespace Torvazo.Formularios.Negocios
{
    public partial class DocumentoNegocios : NegociosBase, IDocumentoNegocios
    {
        #region Métodos

       
        /// <summary>
        /// Writes _documento to a file inside the folder caminhoArquivo and does nothing further
        /// when _documento is null. Before writing, it changes _documento itself: earlier-version
        /// reasons are moved into the previous-reasons list, and the executable version is
        /// refreshed from the database.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            
            // The file name is appended after a backslash, so caminhoArquivo should not already
            // end in a separator. Informações Periódicas documents get NOME_ARQUIVO_XML_IPE, and
            // every other type gets NOME_ARQUIVO_XML, as does a null _documento.
            if (_documento != null && _documento.CodigoTipoDocumento == TipoDocumento.InformacoesPeriodicas.GetHashCode())
                caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML_IPE;
            
            else
                caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;

            if (_documento != null)
            {

                // The previous-reasons list is created when absent so that AddRange below always
                // has a target.
                if (_documento.MotivosReapresentacaoDocumentoAnteriores == null)
                    _documento.MotivosReapresentacaoDocumentoAnteriores = new List<MotivoReapresentacaoDocumento>();

                // Reasons from earlier versions are moved, not copied. With NumeroVersaoDocumento
                // 3 and reasons for versions 1, 2 and 3, the first two are appended to
                // MotivosReapresentacaoDocumentoAnteriores and only the version 3 reason stays in
                // MotivosReapresentacaoDocumento.
                _documento.MotivosReapresentacaoDocumentoAnteriores.AddRange(
                    _documento.MotivosReapresentacaoDocumento.FindAll(item => item.VersaoDocumento < _documento.NumeroVersaoDocumento));

                _documento.MotivosReapresentacaoDocumento.RemoveAll(item => item.VersaoDocumento < _documento.NumeroVersaoDocumento);

                // Unless the stored executable version is exactly 9 with empty fix and script
                // numbers, the document is stamped with the latest version read from the database.
                // In the 9 case it keeps the version it was loaded with.
                if (!(Convert.ToInt32(_documento.VersaoExecutavelSistema.NumeroVersaoExecutavelSistema) == 9 &&
                    _documento.VersaoExecutavelSistema.NumeroVersaoFixSistema == string.Empty &&
                    _documento.VersaoExecutavelSistema.NumeroVersaoScriptSistema == string.Empty))
                {
                    // The data access object is disposed as soon as the latest version has been
                    // read.
                    using (VersaoExecutavelSistemaDados versaoExecutavelSistemaDados = new VersaoExecutavelSistemaDados(
                                                                                                Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA))
                    {
                        _documento.VersaoExecutavelSistema = versaoExecutavelSistemaDados.SelecionarUltimaVersao();
                    }
                }

                Serializador.SerializarXml<Documento>(_documento, caminhoArquivo);
            }
        }

        /// <summary>
        /// Looks in caminhoArquivo for a delivered package, trying *.fre, then *.fca, then *.zip,
        /// and uses only the first file found for the first extension that matches. Returns false
        /// when there is no package or no XML afterwards. Otherwise the document is kept in
        /// _documentoEntregueFCA, the field ImportarXml reads for Cadastral documents.
        /// </summary>
        public bool ImportarDocumentoEntregue(string caminhoArquivo)
        {
            DirectoryInfo dirFCA = new DirectoryInfo(caminhoArquivo);
            FileInfo[] arquivoXML = dirFCA.GetFiles("*.xml");
            FileInfo[] arquivoFCA = dirFCA.GetFiles("*.fre");

            if (arquivoFCA.Length == 0)
            {
                arquivoFCA = dirFCA.GetFiles("*.fca");
            }

            if (arquivoFCA.Length == 0)
            {
                arquivoFCA = dirFCA.GetFiles("*.zip");
            }

            if (arquivoFCA.Length > 0)
            {
                // The extraction folder is built by plain concatenation, so caminhoArquivo needs a
                // trailing separator: C:\pkg\ gives C:\pkg\ArquivoOriginal\.
                String CaminhoArquivo_cvmfundoinv = caminhoArquivo + @"ArquivoOriginal\";

                Compactador.Descompactar(arquivoFCA[0].FullName, CaminhoArquivo_cvmfundoinv);

                dirFCA = new DirectoryInfo(caminhoArquivo);
                String nomeArquivo = "*Documento.xml";
                // The XML name comes from the first file with a lowercase .xml extension directly
                // in caminhoArquivo, not in the extraction subfolder. When there is none, the
                // wildcard *Documento.xml is used, and the first file it matches is read.
                foreach (String file in Directory.GetFiles(caminhoArquivo))
                {
                    FileInfo fi = new FileInfo(file);
                    if (fi.Extension == ".xml")
                    {
                        nomeArquivo = fi.Name;
                        break;
                    }
                }
                arquivoXML = dirFCA.GetFiles(nomeArquivo);

                if (arquivoXML.Length == 0)
                {
                    return false;
                }
                else
                {
                    // This call sits outside the try block below, so anything it throws reaches
                    // the caller instead of producing false.
                    _documentoEntregueFCA = Serializador.DeserializarXml<Documento>(arquivoXML[0].FullName);
                    
                    //Criado validação para quando comunicado/Fato Relevante - : Tipo de Participante: 97, '98' ou 99
                    //Nao existe protocolo de entrega e nem login do responsavel.
                    try
                    {
                        // The empty catch means a null CompanhiaAberta, or any other exception
                        // here, leaves the document as deserialized and the method still returns
                        // true.
                        switch (_documentoEntregueFCA.CompanhiaAberta.CodigoTipoParticipante)
                        {
                            case 97: case 98: case 99:
                            {
                                _documentoEntregueFCA.ProtocoloEntrega = null;
                                _documentoEntregueFCA.NomeLoginResponsavelEntrega = null;
                                break;
                            }
                        }                        
                    }
                    catch{}
                    
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same flow for Formulário de Referência packages: *.fre, else *.zip, extracted to
        /// ArquivoOriginalFRE\ under caminhoArquivo. The first *FormularioReferencia.xml in
        /// caminhoArquivo is loaded into _documentoEntregueFRE, which ImportarXml uses for both
        /// Referencia and FormVox documents.
        /// </summary>
        public bool ImportarDocumentoEntregueFRE(string caminhoArquivo)
        {
            DirectoryInfo dirFCA = new DirectoryInfo(caminhoArquivo);
            FileInfo[] arquivoXML = dirFCA.GetFiles("*.xml");
            FileInfo[] arquivoFCA = dirFCA.GetFiles("*.fre");

            if (arquivoFCA.Length == 0)
            {
                arquivoFCA = dirFCA.GetFiles("*.zip");
            }

            if (arquivoFCA.Length > 0)
            {
                String CaminhoArquivo_cvmfundoinv = caminhoArquivo + @"ArquivoOriginalFRE\";

                Compactador.Descompactar(arquivoFCA[0].FullName, CaminhoArquivo_cvmfundoinv);

                dirFCA = new DirectoryInfo(caminhoArquivo);
                String nomeArquivo = "*FormularioReferencia.xml";
                // Only this fixed suffix pattern is searched. Unlike ImportarDocumentoEntregue,
                // there is no fallback to the first XML file in the folder.
                arquivoXML = dirFCA.GetFiles(nomeArquivo);

                if (arquivoXML.Length == 0)
                {
                    return false;
                }
                else
                {

                    _documentoEntregueFRE = Serializador.DeserializarXml<Documento>(arquivoXML[0].FullName);

                    //Criado validação para quando comunicado/Fato Relevante - : Tipo de Participante: 97, '98' ou 99
                    //Nao existe protocolo de entrega e nem login do responsavel.
                    try
                    {
                        // Exceptions are swallowed here as in the other variants, so a document
                        // without CompanhiaAberta still yields true.
                        switch (_documentoEntregueFRE.CompanhiaAberta.CodigoTipoParticipante)
                        {
                            case 97: case 98: case 99:
                            {
                                _documentoEntregueFRE.ProtocoloEntrega = null;
                                _documentoEntregueFRE.NomeLoginResponsavelEntrega = null;
                                break;
                            }
                        }                        
                    }
                    catch{}
                    
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Variant for ITR packages: *.itr, else *.zip, extracted to ArquivoOriginalITR\. The first
        /// *FormularioDemonstracaoFinanceiraITR.xml in caminhoArquivo goes into
        /// _documentoEntregueITR for InformacoesTrimestrais imports.
        /// </summary>
        public bool ImportarDocumentoEntregueITR(string caminhoArquivo)
        {
            DirectoryInfo dirFCA = new DirectoryInfo(caminhoArquivo);
            FileInfo[] arquivoXML = dirFCA.GetFiles("*.xml");
            FileInfo[] arquivoFCA = dirFCA.GetFiles("*.itr");

            if (arquivoFCA.Length == 0)
            {
                arquivoFCA = dirFCA.GetFiles("*.zip");
            }

            if (arquivoFCA.Length > 0)
            {
                String CaminhoArquivo_cvmfundoinv = caminhoArquivo + @"ArquivoOriginalITR\";

                Compactador.Descompactar(arquivoFCA[0].FullName, CaminhoArquivo_cvmfundoinv);

                dirFCA = new DirectoryInfo(caminhoArquivo);
                String nomeArquivo = "*FormularioDemonstracaoFinanceiraITR.xml";
                // The XML is looked up in caminhoArquivo itself; the ArquivoOriginalITR\ subfolder
                // is not searched.
                arquivoXML = dirFCA.GetFiles(nomeArquivo);

                if (arquivoXML.Length == 0)
                {
                    return false;
                }
                else
                {

                    _documentoEntregueITR = Serializador.DeserializarXml<Documento>(arquivoXML[0].FullName);

                    //Criado validação para quando comunicado/Fato Relevante - : Tipo de Participante: 97, '98' ou 99
                    //Nao existe protocolo de entrega e nem login do responsavel.
                    try
                    {
                        switch (_documentoEntregueITR.CompanhiaAberta.CodigoTipoParticipante)
                        {
                            case 97: case 98: case 99:
                            {
                                _documentoEntregueITR.ProtocoloEntrega = null;
                                _documentoEntregueITR.NomeLoginResponsavelEntrega = null;
                                break;
                            }
                        }                        
                    }
                    catch{}
                    
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Variant for DFP packages: *.dfp, else *.zip, extracted to ArquivoOriginalDFP\. The XML
        /// matching *FormularioDemonstracaoFinanceiraDFP.xml is loaded into _documentoEntregueDFP,
        /// which ImportarXml reads for DemonstracaoFinanceiraAnual documents.
        /// </summary>
        public bool ImportarDocumentoEntregueDFP(string caminhoArquivo)
        {
            DirectoryInfo dirFCA = new DirectoryInfo(caminhoArquivo);
            FileInfo[] arquivoXML = dirFCA.GetFiles("*.xml");
            FileInfo[] arquivoFCA = dirFCA.GetFiles("*.dfp");

            if (arquivoFCA.Length == 0)
            {
                arquivoFCA = dirFCA.GetFiles("*.zip");
            }

            if (arquivoFCA.Length > 0)
            {
                String CaminhoArquivo_cvmfundoinv = caminhoArquivo + @"ArquivoOriginalDFP\";

                Compactador.Descompactar(arquivoFCA[0].FullName, CaminhoArquivo_cvmfundoinv);

                dirFCA = new DirectoryInfo(caminhoArquivo);
                String nomeArquivo = "*FormularioDemonstracaoFinanceiraDFP.xml";
                arquivoXML = dirFCA.GetFiles(nomeArquivo);

                if (arquivoXML.Length == 0)
                {
                    return false;
                }
                else
                {

                    _documentoEntregueDFP = Serializador.DeserializarXml<Documento>(arquivoXML[0].FullName);

                    //Criado validação para quando comunicado/Fato Relevante - : Tipo de Participante: 97, '98' ou 99
                    //Nao existe protocolo de entrega e nem login do responsavel.
                    try
                    {
                        switch (_documentoEntregueDFP.CompanhiaAberta.CodigoTipoParticipante)
                        {
                            case 97: case 98: case 99:
                                {
                                    _documentoEntregueDFP.ProtocoloEntrega = null;
                                    _documentoEntregueDFP.NomeLoginResponsavelEntrega = null;
                                    break;
                                }
                        }                        
                    }
                    catch{}                  

                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Variant for securitizadora packages: *.sec, else *.zip, extracted to
        /// ArquivoOriginalSEC\. The XML matching *FormularioSecuritizadora.xml is loaded into
        /// _documentoEntregueSEC, which ImportarXml reads for Securitizadora documents.
        /// </summary>
        public bool ImportarDocumentoEntregueSec(string caminhoArquivo)
        {
            DirectoryInfo dirFCA = new DirectoryInfo(caminhoArquivo);
            FileInfo[] arquivoXML = dirFCA.GetFiles("*.xml");
            FileInfo[] arquivoFCA = dirFCA.GetFiles("*.sec");

            if (arquivoFCA.Length == 0)
            {
                arquivoFCA = dirFCA.GetFiles("*.zip");
            }

            if (arquivoFCA.Length > 0)
            {
                String CaminhoArquivo_cvmfundoinv = caminhoArquivo + @"ArquivoOriginalSEC\";

                Compactador.Descompactar(arquivoFCA[0].FullName, CaminhoArquivo_cvmfundoinv);

                dirFCA = new DirectoryInfo(caminhoArquivo);
                String nomeArquivo = "*FormularioSecuritizadora.xml";
                arquivoXML = dirFCA.GetFiles(nomeArquivo);

                if (arquivoXML.Length == 0)
                {
                    return false;
                }
                else
                {

                    _documentoEntregueSEC = Serializador.DeserializarXml<Documento>(arquivoXML[0].FullName);

                    //Criado validação para quando comunicado/Fato Relevante - : Tipo de Participante: 97, '98' ou 99
                    //Nao existe protocolo de entrega e nem login do responsavel.
                    try
                    {
                        switch (_documentoEntregueSEC.CompanhiaAberta.CodigoTipoParticipante)
                        {
                            case 97: case 98: case 99:
                                {
                                    _documentoEntregueSEC.ProtocoloEntrega = null;
                                    _documentoEntregueSEC.NomeLoginResponsavelEntrega = null;
                                    break;
                                }
                        }                        
                    }
                    catch{}
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        
        
        /// <summary>
        /// Variant for FCA packages: *.fca, else *.zip, extracted to ArquivoOriginalFCA\, with
        /// *FormularioCadastral.xml loaded into _documentoEntregueFCA. That is the same field
        /// ImportarDocumentoEntregue fills, so whichever of the two runs last wins.
        /// </summary>
        public bool ImportarDocumentoEntregueFCA(string caminhoArquivo)
        {
                DirectoryInfo dirFCA = new DirectoryInfo(caminhoArquivo);
                FileInfo[] arquivoXML = dirFCA.GetFiles("*.xml");
                FileInfo[] arquivoFCA = dirFCA.GetFiles("*.fca");

                

                if (arquivoFCA.Length == 0)
                {
                    arquivoFCA = dirFCA.GetFiles("*.zip");
                }

            if (arquivoFCA.Length > 0)
                {
                    String CaminhoArquivo_cvmfundoinv = caminhoArquivo + @"ArquivoOriginalFCA\";
                    
                    Compactador.Descompactar(arquivoFCA[0].FullName, CaminhoArquivo_cvmfundoinv);

                    dirFCA = new DirectoryInfo(caminhoArquivo);
                    String nomeArquivo = "*FormularioCadastral.xml";
                    arquivoXML = dirFCA.GetFiles(nomeArquivo);               
                    
                    if (arquivoXML.Length == 0)
                    {
                        return false;
                    }
                    else
                    {


                        // Unlike the other variants, ProtocoloEntrega and
                        // NomeLoginResponsavelEntrega are kept for every participant type,
                        // including 97 to 99.
                        _documentoEntregueFCA = Serializador.DeserializarXml<Documento>(arquivoXML[0].FullName);
                        
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            
            
        }
     
        /// <summary>
        /// The order of steps matters: read the document, check for duplicates, take protocol and
        /// delivery date from the matching _documentoEntregue* field, link it to an existing or
        /// newly saved company, then save it through Salvar, whose result is returned. Throws
        /// ValorInvalidoExcecao DOCUMENTO_JA_EXISTE when the company already has a document with
        /// the same type, reference date and version.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            object retorno = null;
            Documento entidade = null;
           
            
            try
            {

                // caminhoArquivo is joined to the file name without a separator, so it must end in
                // one.
                if (File.Exists(caminhoArquivo + NOME_ARQUIVO_XML))
                {
                    entidade = Serializador.DeserializarXml<Documento>(caminhoArquivo + NOME_ARQUIVO_XML);
                }
                else
                {
                    // When the standard file is absent, the first lowercase .xml file in the
                    // folder is read instead. If there is none, NOME_ARQUIVO_XML is kept and the
                    // read is attempted on that absent file.
                    String nomeArquivo = NOME_ARQUIVO_XML;
                    foreach (String file in Directory.GetFiles(caminhoArquivo))
                    {
                        FileInfo fi = new FileInfo(file);
                        if (fi.Extension == ".xml")
                        {
                            nomeArquivo = fi.Name;
                            break;
                        }
                    }
                    entidade = Serializador.DeserializarXml<Documento>(caminhoArquivo + nomeArquivo);
                }

                // For FormVox, PrimeiraDataUltimoExercicioSocial comes from the second entry
                // (index 1) of DatasExerciciosSociais.xml. Because the catch is empty, a missing
                // file or a list with fewer than two entries only skips this step.
                try
                {
                    //Popular primeira data do último exercício social.
                    if (entidade.CodigoTipoDocumento == (int)TipoDocumento.FormVox)
                    {
                        List<DatasExerciciosSociais> datasExerciciosSociais = Serializador.DeserializarXml<List<DatasExerciciosSociais>>(caminhoArquivo + @"\" + "DatasExerciciosSociais.xml");
                        entidade.PrimeiraDataUltimoExercicioSocial = datasExerciciosSociais[1].DtInicioExercicio;
                    }

                }
                catch (Exception ex)
                {
                   
                }

                CompanhiaAbertaNegocios companhiaAbertaNegocios = new CompanhiaAbertaNegocios();
                CompanhiaAberta companhiaAberta = new CompanhiaAberta();
                Documento documentoExistente = null;
                // The first lookup is by participant type and company code.
                companhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(entidade.CompanhiaAberta.CodigoTipoParticipante, entidade.CompanhiaAberta.CodigoNorrovio);

                
                if (companhiaAberta != null)
                {
                    documentoExistente = SelecionarDocumento(entidade.CodigoTipoDocumento, entidade.DataReferenciaDocumento, entidade.NumeroVersaoDocumento, companhiaAberta.NumeroSequencialRegistroNorrovio);
                }
                else
                {
                    // Fallback by CNPJ: the first company with the same trimmed CNPJ is used for
                    // the duplicate check whatever its participant type. It replaces
                    // entidade.CompanhiaAberta only when the participant types also match. When no
                    // CNPJ matches, documentoExistente stays null and the import continues.
                    List<CompanhiaAberta> listaEmissoras = new List<CompanhiaAberta>();                    
                    listaEmissoras = companhiaAbertaNegocios.ListarCompanhias();      

                    CompanhiaAberta companhiaComCodigoTipoPartDiferente = null;
                   

                    foreach (CompanhiaAberta empresa in listaEmissoras)
                    {
                        if (empresa.NumeroCnpjCompanhiaAberta.Trim() == entidade.CompanhiaAberta.NumeroCnpjCompanhiaAberta.Trim())
                        {
                            if (entidade.CompanhiaAberta.CodigoTipoParticipante == empresa.CodigoTipoParticipante)
                            { 
                                entidade.CompanhiaAberta = empresa;   
                            }
                            
                            documentoExistente = SelecionarDocumento(entidade.CodigoTipoDocumento, entidade.DataReferenciaDocumento, entidade.NumeroVersaoDocumento, empresa.NumeroSequencialRegistroNorrovio);
                            break;
                        }
                    }
                }

                if (documentoExistente != null)
                {
                    // Raised before any company or document is saved by this method.
                    throw new ValorInvalidoExcecao("DOCUMENTO_JA_EXISTE");
                }

                // Copies protocol and delivery date from the package loaded for the same document
                // type; FormVox borrows them from the FRE package. When the matching field is
                // null, entidade keeps the values it already had.
                if (entidade.CodigoTipoDocumento == TipoDocumento.Cadastral.GetHashCode())
                {
                    if (_documentoEntregueFCA != null)
                    {
                        entidade.ProtocoloEntrega = _documentoEntregueFCA.ProtocoloEntrega;
                        entidade.DataEntrega = _documentoEntregueFCA.DataEntrega;
                    }
                }
                else if (entidade.CodigoTipoDocumento == TipoDocumento.Referencia.GetHashCode())
                {
                    if (_documentoEntregueFRE != null)
                    {
                        entidade.ProtocoloEntrega = _documentoEntregueFRE.ProtocoloEntrega;
                        entidade.DataEntrega = _documentoEntregueFRE.DataEntrega;
                    }
                }
                else if (entidade.CodigoTipoDocumento == TipoDocumento.InformacoesTrimestrais.GetHashCode())
                {
                    if (_documentoEntregueITR != null)
                    {
                        entidade.ProtocoloEntrega = _documentoEntregueITR.ProtocoloEntrega;
                        entidade.DataEntrega = _documentoEntregueITR.DataEntrega;
                    }
                }
                else if (entidade.CodigoTipoDocumento == TipoDocumento.DemonstracaoFinanceiraAnual.GetHashCode())
                {
                    if (_documentoEntregueDFP != null)
                    {
                        entidade.ProtocoloEntrega = _documentoEntregueDFP.ProtocoloEntrega;
                        entidade.DataEntrega = _documentoEntregueDFP.DataEntrega;
                    }
                }
                else if (entidade.CodigoTipoDocumento == TipoDocumento.Securitizadora.GetHashCode())
                {
                    if (_documentoEntregueSEC != null)
                    {
                        entidade.ProtocoloEntrega = _documentoEntregueSEC.ProtocoloEntrega;
                        entidade.DataEntrega = _documentoEntregueSEC.DataEntrega;
                    }
                }
                else if (entidade.CodigoTipoDocumento == TipoDocumento.FormVox.GetHashCode())
                {
                    if (_documentoEntregueFRE != null)
                    {
                        entidade.ProtocoloEntrega = _documentoEntregueFRE.ProtocoloEntrega;
                        entidade.DataEntrega = _documentoEntregueFRE.DataEntrega;
                    }
                }



                if (entidade != null)
                {
                    _documento = entidade;
                    // The sequence number is reset to 0 before saving; the reasons below copy this
                    // value.
                    _documento.NumeroSequencialDocumento = 0;

                    companhiaAbertaNegocios = new CompanhiaAbertaNegocios();
                    companhiaAberta = new CompanhiaAberta();
                    CompanhiaAberta empresaExistente = null;

                    // The company is resolved again by type and code. If it is missing, the code
                    // looks for a company with the same CNPJ but a different participant type and
                    // updates it under its existing number. If there is no such company, the
                    // imported company is saved as a new one. Either way the company is reloaded
                    // by the number Salvar returns.
                    companhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(entidade.CompanhiaAberta.CodigoTipoParticipante, entidade.CompanhiaAberta.CodigoNorrovio);
                    List<CompanhiaAberta> listaEmissoras;

                    if (companhiaAberta == null)
                    {
                        listaEmissoras = new List<CompanhiaAberta>();
                        listaEmissoras = companhiaAbertaNegocios.ListarCompanhias();

                        foreach (CompanhiaAberta empresa in listaEmissoras)
                        {
                            // Only a company whose participant type differs is taken here. One
                            // with the same CNPJ and type would already have been returned by the
                            // type-and-code lookup, unless its code differs.
                            if ((empresa.NumeroCnpjCompanhiaAberta.Trim() == entidade.CompanhiaAberta.NumeroCnpjCompanhiaAberta.Trim()) && (empresa.CodigoTipoParticipante != entidade.CompanhiaAberta.CodigoTipoParticipante))
                            {
                                empresaExistente = empresa;
                                break;
                            }
                        }

                        if (empresaExistente != null)
                        {
                            if (empresaExistente.CodigoTipoParticipante != entidade.CompanhiaAberta.CodigoTipoParticipante)
                            {
                                // For these three participant types, ManutencaoCompanhia runs and
                                // the existing company replaces the imported one, so the Atribuir
                                // calls below copy the existing record's own values. For other
                                // types they copy the imported values onto the existing record,
                                // including the imported participant type.
                                if ((entidade.CompanhiaAberta.CodigoTipoParticipante == TipoParticipante.AgenteFiduciario.GetHashCode()) || (entidade.CompanhiaAberta.CodigoTipoParticipante == TipoParticipante.AtualizacaoRegistroBalcaoNegociacao.GetHashCode()) ||
                                    (entidade.CompanhiaAberta.CodigoTipoParticipante == TipoParticipante.AtualizacaoRegistroBalcaoNegociacaoFundoInvestimento.GetHashCode()))
                                {
                                    ManutencaoCompanhia(empresaExistente, entidade.CompanhiaAberta);
                                    
                                    entidade.CompanhiaAberta = empresaExistente;                                
                                }
                            }

                            // This instance is bound to the existing company's number, so Salvar
                            // writes to that record; the import flag is set before any field is
                            // assigned.
                            companhiaAbertaNegocios = new CompanhiaAbertaNegocios(empresaExistente.NumeroSequencialRegistroNorrovio);
                            companhiaAbertaNegocios.ImportacaoEmAndamento = true;

                            companhiaAbertaNegocios.AtribuirCategoriaEmissor(entidade.CompanhiaAberta.CodigoCategoriaEmissor);
                            companhiaAbertaNegocios.AtribuirCnpj(entidade.CompanhiaAberta.NumeroCnpjCompanhiaAberta);
                            companhiaAbertaNegocios.AtribuirCodigoNorrovio(entidade.CompanhiaAberta.CodigoNorrovio);
                            companhiaAbertaNegocios.AtribuirCodigoTipoParticipante(entidade.CompanhiaAberta.CodigoTipoParticipante);
                            companhiaAbertaNegocios.AtribuirEspecieControleAcionario(entidade.CompanhiaAberta.CodigoEspecieControleAcionario);
                            companhiaAbertaNegocios.AtribuirRazaoSocial(entidade.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta);
                            companhiaAbertaNegocios.AtribuirSetorAtividadeEmpresa(entidade.CompanhiaAberta.CodigoSetorAtividadeEmpresa);
                            companhiaAbertaNegocios.AtribuirSituacaoCompanhiaAberta(entidade.CompanhiaAberta.CodigoSituacaoCompanhiaAberta);
                            companhiaAbertaNegocios.AtribuirSituacaoRegistroNorrovio(entidade.CompanhiaAberta.CodigoSituacaoRegistroNorrovio);
                            companhiaAbertaNegocios.AtribuirTipoEmpresa(entidade.CompanhiaAberta.TipoEmpresa);


                            
                            // The company is reloaded from the number Salvar returns, so the
                            // document is linked to the stored record.
                            int numero = companhiaAbertaNegocios.Salvar();
                            empresaExistente = companhiaAbertaNegocios.SelecionarCompanhia(numero);
                        }
                        else
                        {
                            // No company shares the CNPJ, so the imported company data is saved as
                            // a new company and reloaded by its number.
                            companhiaAbertaNegocios.AtribuirCompanhiaAbertaParaImportacao(entidade.CompanhiaAberta);
                            
                            int numero = 0;
                            numero = companhiaAbertaNegocios.Salvar();
                            empresaExistente = companhiaAbertaNegocios.SelecionarCompanhia(numero);
                        }
                    }
                    else
                    {
                        empresaExistente = companhiaAberta;
                    }


                    // The resolved company always replaces whatever the XML carried before the
                    // document is saved.
                    _documento.CompanhiaAberta = empresaExistente;
                    _boolImportar = true;

                    // Each reason gets the document's number (0 here) and a non-positive temporary
                    // key. For example, Next() returning 12345 gives -12345. Next() never returns
                    // a negative value, so the product is never positive.
                    Random geradorChaves = new Random();
                    foreach (MotivoReapresentacaoDocumento motivoReapresentacaoDocumento in _documento.MotivosReapresentacaoDocumento)
                    {
                        motivoReapresentacaoDocumento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                        motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao = geradorChaves.Next() * -1;
                    }

                    // A related-document reference from the file is not kept as is. It becomes
                    // _idFCARelacionado when _FCARelacionado is set, or 0 otherwise; a value of 0
                    // or less is left untouched.
                    if (_documento.DocumentoRelacionado > 0)
                    {
                        if (_FCARelacionado)
                        {
                            _documento.DocumentoRelacionado = _idFCARelacionado;
                        }
                        else
                        {
                            _documento.DocumentoRelacionado = 0;
                        }
                    }
                    
                    // Salvar's result is both the method's return value and, for Cadastral
                    // documents, the related-document number written below.
                    retorno = Salvar();

                    if (entidade.CodigoTipoDocumento == TipoDocumento.Cadastral.GetHashCode())
                    {
                        // Every document in _documentosRelacionadosFCAExcluido is pointed at the
                        // newly saved document, using Salvar's result converted to long.
                        foreach (Documento docto in _documentosRelacionadosFCAExcluido)
                        {
                            AtualizarFCARelacionado(Convert.ToInt64(retorno), docto.NumeroSequencialDocumento);
                        }
                    }
                }
                else
                {
                    throw new ValorInvalidoExcecao("DOCUMENTO_NAO_IMPORTADO_VAZIO");
                }
            }
            catch(ValorInvalidoExcecao  excValor)
            { throw excValor; }            
            catch (Exception exc)
            {
                throw exc;
            }

            return retorno;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Opens a DocumentoDados on the shared Database with ASSINATURA_DOCUMENTO, passes both
        /// numbers through and disposes it afterwards. ImportarXml calls it with the newly saved
        /// document's number first.
        /// </summary>
        public void AtualizarFCARelacionado(long numeroSequencialDocumentoRelacionado, long numeroSequencialDocumento)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                documentoDados.AtualizarFCARelacionado(numeroSequencialDocumentoRelacionado, numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Reads the document the same way ImportarXml does. Returns the NumeroSequencialDocumento
        /// of a stored document with the same type, reference date and version for the resolved
        /// company, or 0 when there is none. Nothing is saved, but _codigoTipoDocumento is filled
        /// when it is still 0.
        /// </summary>
        public long VerificarExistenciaDocumento(string caminhoArquivo, params object[] parametros)
        {
            Documento entidade = null;

            try
            {
                if (File.Exists(caminhoArquivo + NOME_ARQUIVO_XML))
                {
                    entidade = Serializador.DeserializarXml<Documento>(caminhoArquivo + NOME_ARQUIVO_XML);
                }
                else
                {
                    String nomeArquivo = NOME_ARQUIVO_XML;
                    foreach (String file in Directory.GetFiles(caminhoArquivo))
                    {
                        FileInfo fi = new FileInfo(file);
                        if (fi.Extension == ".xml")
                        {
                            nomeArquivo = fi.Name;
                            break;
                        }
                    }
                    entidade = Serializador.DeserializarXml<Documento>(caminhoArquivo+nomeArquivo);
                }

                CompanhiaAbertaNegocios companhiaAbertaNegocios = new CompanhiaAbertaNegocios();
                CompanhiaAberta companhiaAberta = new CompanhiaAberta();

                companhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(entidade.CompanhiaAberta.NumeroSequencialRegistroNorrovio);

                Documento documentoExistente = null;

                // For CiaAberta, CiaSecuritizadora and Consorcio, the lookup is by type and code,
                // falling back to the first CNPJ match of any participant type. For every other
                // type, only a company matching both CNPJ and participant type counts. For
                // example, an imported agente fiduciário whose CNPJ is registered only as
                // CiaAberta yields 0.
                if ((entidade.CompanhiaAberta.CodigoTipoParticipante == TipoParticipante.CiaAberta.GetHashCode()) ||
                     (entidade.CompanhiaAberta.CodigoTipoParticipante == TipoParticipante.CiaSecuritizadora.GetHashCode()) ||
                     (entidade.CompanhiaAberta.CodigoTipoParticipante == TipoParticipante.Consorcio.GetHashCode()))
                {
                    companhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(entidade.CompanhiaAberta.CodigoTipoParticipante, entidade.CompanhiaAberta.CodigoNorrovio);
                    if (companhiaAberta != null)
                    {
                        documentoExistente = SelecionarDocumento(entidade.CodigoTipoDocumento, entidade.DataReferenciaDocumento, entidade.NumeroVersaoDocumento, companhiaAberta.NumeroSequencialRegistroNorrovio);
                    }
                    else
                    {
                        List<CompanhiaAberta> listaEmissoras = new List<CompanhiaAberta>();
                        listaEmissoras = companhiaAbertaNegocios.ListarCompanhias();

                        foreach (CompanhiaAberta empresa in listaEmissoras)
                        {

                            if (empresa.NumeroCnpjCompanhiaAberta.Trim() == entidade.CompanhiaAberta.NumeroCnpjCompanhiaAberta.Trim())
                            {
                                entidade.CompanhiaAberta = empresa;
                                documentoExistente = SelecionarDocumento(entidade.CodigoTipoDocumento, entidade.DataReferenciaDocumento, entidade.NumeroVersaoDocumento, entidade.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    List<CompanhiaAberta> listaEmissoras = new List<CompanhiaAberta>();
                    listaEmissoras = companhiaAbertaNegocios.ListarCompanhias();
                    foreach (CompanhiaAberta empresa in listaEmissoras)
                    {
                        if ((empresa.NumeroCnpjCompanhiaAberta.Trim() == entidade.CompanhiaAberta.NumeroCnpjCompanhiaAberta.Trim())
                            && (empresa.CodigoTipoParticipante == entidade.CompanhiaAberta.CodigoTipoParticipante))
                        {
                            entidade.CompanhiaAberta = empresa;
                            documentoExistente = SelecionarDocumento(entidade.CodigoTipoDocumento, entidade.DataReferenciaDocumento, entidade.NumeroVersaoDocumento, entidade.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                            break;
                        }
                    }

                }

                // Set only while still 0, so a type already set on this instance takes precedence
                // over the one in the file.
                if (_codigoTipoDocumento == 0)
                {
                    _codigoTipoDocumento = entidade.CodigoTipoDocumento;
                }

                if (documentoExistente != null)
                {
                    // A found document's number is returned, so callers can tell an existing
                    // document from 0, which means none was found.
                    return documentoExistente.NumeroSequencialDocumento;
                }

                return 0;

            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion
    }
}
