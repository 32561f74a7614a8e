/*
 * Restores a backup archive into the local document store. It empties and refills an Import folder
 * under the system path, then sorts the unpacked files by extension and by XML file name.
 * Delivered packages go to the ImportarDocumentoEntregue methods; otherwise the nested FRE, ITR,
 * DFP, SEC, IPE or FCA archive is unpacked into its own subfolder. VerificarExistenciaDocumento
 * then looks for stored copies, the user is asked before any is deleted, and the answers are
 * recorded in the DELETAR_DOC_ATUAL and DELETAR_FCA flags. Those flags and the code from
 * RetornarTipoDocumento decide which ImportarXml and Importar calls run, and they also decide the
 * return value.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MetroFramework;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Negocios.Interfaces;
namespace Torvazo.Formularios.Negocios
{
    public partial class DocumentoNegocios : NegociosBase, IDocumentoNegocios
    {
        #region "Métodos"
        /// <summary>
        /// arquivoBackup is the full path of the archive to restore. Every prompt and message is a
        /// MetroMessageBox owned by formularioPrincipal. The method also sets the instance fields
        /// _carregarTreeView, _FCARelacionado, _idFCARelacionado and
        /// _documentosRelacionadosFCAExcluido as it goes. It returns true when the main document,
        /// the FCA or both were cleared for import, and false when any step throws.
        /// </summary>
        public bool ImportarDocumento(string arquivoBackup)
        {
            // Both results are reassigned from DELETAR_DOC_ATUAL and DELETAR_FCA at the end of the
            // try block. The final return is true when either of them is true.
            bool bResult = true;
            bool bResultFCA = true;

            try
            {
                // The literals are resolved once, up front. The replace question is the body text
                // of every "already exists" prompt below, and the per-form literal fetched in each
                // branch is its caption, since Show takes the owner, the text and then the
                // caption.
                String literalPerguntaSubstituirDocumento = LiteralTraduzida("DESEJA_SUBSTITUIR_DOCUMENTO").DescricaoCompletaLiteral;
                String literalMensagemImportadoComSucesso = LiteralTraduzida("IMPORTADO_SUCESSO").DescricaoLiteral;
                string literalMensagemImportado = LiteralTraduzida("IMPORTADO").DescricaoLiteral;
                // All three paths start at the same Import folder. caminhoDestinoDocumento and
                // caminhoDestinoFCA are extended with subfolder names as archives are unpacked or
                // delivered packages are imported. caminhoDestinoIPE is never changed, so the
                // delivered-IPE lookup and import always read the Import root.
                String caminhoDestinoDocumento = ObtemPathSistema() + @"Import\";
                String caminhoDestinoFCA = ObtemPathSistema() + @"Import\";
                String caminhoDestinoIPE = ObtemPathSistema() + @"Import\";

                // The folder is deleted with everything under it before unpacking. This way the
                // scan below sees only what this backup contains, and subfolders such as
                // ArquivoOriginalFRE or FCA left by an earlier run cannot leak into this one.
                DirectoryInfo di = new DirectoryInfo(caminhoDestinoDocumento);

                if (di.Exists)
                {
                    di.Delete(true);
                }

                // Each blArquivo flag means that an archive of that form kind is present. The
                // archive is either the backup itself, judged by its extension, or a top-level
                // file found among the unpacked ones.
                Boolean blArquivoFre = false;
                Boolean blArquivoItr = false;
                Boolean blArquivoSec = false;
                Boolean blArquivoDfp = false;
                Boolean blArquivoIPE = false;

                // Unpacks the whole backup into the Import folder. The scan below reads only the
                // top-level files of that folder, because GetFiles is called without a recursive
                // search option.
                Compactador.Descompactar(arquivoBackup, caminhoDestinoDocumento);
                // Forces a full collection, waits for pending finalizers, then collects again so
                // that objects released by those finalizers are reclaimed too. The same three
                // calls follow each delivered-package import below.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();

                FileInfo arquivoFormularioReferenciaTemp = null;
                FileInfo arquivoFormularioITRTemp = null;
                FileInfo arquivoFormularioDFPTemp = null;
                FileInfo arquivoFormularioSecTemp = null;
                FileInfo arquivoFormularioIPETemp = null;

                // All five references start as the backup file itself. Each extension check below
                // keeps the reference whose kind matches and nulls the others. Example: for a
                // backup named dados.btr only arquivoFormularioITRTemp survives and blArquivoItr
                // becomes true. If no ITR archive is found inside and no earlier fallback applies,
                // the backup itself is later unpacked into the ITR subfolder.
                arquivoFormularioReferenciaTemp = new FileInfo(arquivoBackup);
                arquivoFormularioITRTemp = new FileInfo(arquivoBackup);
                arquivoFormularioDFPTemp = new FileInfo(arquivoBackup);
                arquivoFormularioSecTemp = new FileInfo(arquivoBackup);
                arquivoFormularioIPETemp = new FileInfo(arquivoBackup);

                // FileInfo.Extension includes the leading dot, and both sides are upper-cased, so
                // case is ignored: .bre, .BRE and .Bre all count as an FRE archive. ITR uses
                // .itr/.btr, DFP .dfp/.bfp, SEC .sec/.bec and IPE .ipe/.bpe.
                if (arquivoFormularioReferenciaTemp.Extension.ToUpper().Trim() == ".fre".ToUpper().Trim() || arquivoFormularioReferenciaTemp.Extension.ToUpper().Trim() == ".bre".ToUpper().Trim())
                {
                    blArquivoFre = true;
                }
                else
                {
                    arquivoFormularioReferenciaTemp = null;
                }

                if (arquivoFormularioITRTemp.Extension.ToUpper().Trim() == ".itr".ToUpper().Trim() || arquivoFormularioITRTemp.Extension.ToUpper().Trim() == ".btr".ToUpper().Trim())
                {
                    blArquivoItr = true;
                }
                else
                {
                    arquivoFormularioITRTemp = null;
                }

                if (arquivoFormularioDFPTemp.Extension.ToUpper().Trim() == ".dfp".ToUpper().Trim() || arquivoFormularioDFPTemp.Extension.ToUpper().Trim() == ".bfp".ToUpper().Trim())
                {
                    blArquivoDfp = true;
                }
                else
                {
                    arquivoFormularioDFPTemp = null;
                }

                if (arquivoFormularioSecTemp.Extension.ToUpper().Trim() == ".sec".ToUpper().Trim() || arquivoFormularioSecTemp.Extension.ToUpper().Trim() == ".bec".ToUpper().Trim())
                {
                    blArquivoSec = true;
                }
                else
                {
                    arquivoFormularioSecTemp = null;
                }

                // The IPE reference matters later in two places. Without an IPE XML it is the
                // archive unpacked into ArquivoIPE. For a delivered IPE it is handed to
                // ImportarXmlIpe together with the Import root.
                if (arquivoFormularioIPETemp.Extension.ToUpper().Trim() == ".ipe".ToUpper().Trim() || arquivoFormularioIPETemp.Extension.ToUpper().Trim() == ".bpe".ToUpper().Trim())
                {
                    blArquivoIPE = true;
                }
                else
                {
                    arquivoFormularioIPETemp = null;
                }

                // Re-reads the same Import folder as di, now that the backup has been unpacked
                // into it.
                DirectoryInfo diTemp = new DirectoryInfo(caminhoDestinoDocumento);

                FileInfo[] fiTemp = diTemp.GetFiles();
                String[] separadorConteudoTemp;
                // quantidadeArquivos counts the top-level files of the unpacked backup and is used
                // only by the IPE XML rule inside the loop.
                int quantidadeArquivos = fiTemp.Length;
                bool blArquivoFCA = false;
                bool blArquivoXmlFormularioCadastral = false;
                bool blArquivoXmlFormularioReferencia = false;
                bool blArquivoXmlFormularioITR = false;
                bool blArquivoXmlFormularioDFP = false;
                bool blArquivoXmlFormularioSec = false;
                bool blArquivoXmlFormularioIPE = false;
                // The FCA gets no blArquivo flag, so this reference is the only sign that an FCA
                // archive exists. It stays null when the backup holds no .fca or .bca file. The
                // FCA unpack steps, the FCA existence checks in the form branches and the FCA
                // imports inside them all test it first.
                FileInfo arquivoFCATemp = null;

                foreach (FileInfo fi in fiTemp)
                {
                    // The extension is taken as the text after the last dot, and the XML kind as
                    // the text before the first dot. Example: FormularioReferencia.v2.xml splits
                    // into three parts, the last is xml and the first is FormularioReferencia, so
                    // it counts as a reference XML. A name with no dot yields a one-element array,
                    // and that single entry is compared as the extension.
                    separadorConteudoTemp = fi.Name.Split('.');

                    // A later match overrides an earlier one. If several .fre or .bre files were
                    // unpacked, the last one enumerated becomes arquivoFormularioReferenciaTemp,
                    // and any match replaces the backup file kept by the extension check above.
                    if (separadorConteudoTemp[separadorConteudoTemp.Length - 1].ToUpper().Trim() == "fre".ToUpper().Trim() || separadorConteudoTemp[separadorConteudoTemp.Length - 1].ToUpper().Trim() == "bre".ToUpper().Trim())
                    {
                        blArquivoFre = true;
                        arquivoFormularioReferenciaTemp = fi;
                    }

                    if (separadorConteudoTemp[separadorConteudoTemp.Length - 1].ToUpper().Trim() == "itr".ToUpper().Trim() || separadorConteudoTemp[separadorConteudoTemp.Length - 1].ToUpper().Trim() == "btr".ToUpper().Trim())
                    {
                        blArquivoItr = true;
                        arquivoFormularioITRTemp = fi;
                    }
                    if (separadorConteudoTemp[separadorConteudoTemp.Length - 1].ToUpper().Trim() == "sec".ToUpper().Trim() || separadorConteudoTemp[separadorConteudoTemp.Length - 1].ToUpper().Trim() == "bec".ToUpper().Trim())
                    {
                        blArquivoSec = true;
                        arquivoFormularioSecTemp = fi;
                    }

                    // The FRE, ITR and SEC tests are separate ifs, while the DFP test heads an
                    // else-chain that also covers FCA, IPE and XML. Any single extension matches
                    // at most one of these tests, so the layout does not change which flag is set.
                    if (separadorConteudoTemp[separadorConteudoTemp.Length - 1].ToUpper().Trim() == "dfp".ToUpper().Trim() || separadorConteudoTemp[separadorConteudoTemp.Length - 1].ToUpper().Trim() == "bfp".ToUpper().Trim())
                    {
                        blArquivoDfp = true;
                        arquivoFormularioDFPTemp = fi;
                    }
                    else
                    {
                        // Only the file reference is kept for an FCA archive; no flag is set for
                        // it.
                        if (separadorConteudoTemp[separadorConteudoTemp.Length - 1].ToUpper().Trim() == "fca".ToUpper().Trim() || separadorConteudoTemp[separadorConteudoTemp.Length - 1].ToUpper().Trim() == "bca".ToUpper().Trim())
                        {
                            arquivoFCATemp = fi;
                        }
                        else
                        {
                            if (separadorConteudoTemp[separadorConteudoTemp.Length - 1].ToUpper().Trim() == "ipe".ToUpper().Trim() || separadorConteudoTemp[separadorConteudoTemp.Length - 1].ToUpper().Trim() == "bpe".ToUpper().Trim())
                            {
                                blArquivoIPE = true;
                                arquivoFormularioIPETemp = fi;
                            }
                            else
                            {
                                // XML files are told apart by the upper-cased name before the
                                // first dot, so case is ignored. An XML whose name matches none of
                                // the six names is skipped and sets no flag.
                                if (separadorConteudoTemp[separadorConteudoTemp.Length - 1].ToUpper().Trim() == "xml".ToUpper().Trim())
                                {
                                    if (separadorConteudoTemp[0].ToUpper().Trim() == "FormularioCadastral".ToUpper().Trim())
                                    {
                                        blArquivoXmlFormularioCadastral = true;
                                    }
                                    else
                                    {
                                        if (separadorConteudoTemp[0].ToUpper().Trim() == "FormularioReferencia".ToUpper().Trim())
                                        {
                                            blArquivoXmlFormularioReferencia = true;
                                        }
                                        else
                                        {
                                            if (separadorConteudoTemp[0].ToUpper().Trim() == "FormularioDemonstracaoFinanceiraITR".ToUpper().Trim())
                                            {
                                                blArquivoXmlFormularioITR = true;
                                            }
                                            else
                                            {
                                                if (separadorConteudoTemp[0].ToUpper().Trim() == "FormularioDemonstracaoFinanceiraDFP".ToUpper().Trim())
                                                {
                                                    blArquivoXmlFormularioDFP = true;
                                                }
                                                else
                                                {
                                                    if (separadorConteudoTemp[0].ToUpper().Trim() == "FormularioSecuritizadora".ToUpper().Trim())
                                                    {
                                                        blArquivoXmlFormularioSec = true;
                                                    }
                                                    else
                                                    {
                                                        if (separadorConteudoTemp[0].ToUpper().Trim() == "InformacoesPeriodicasEventuais".ToUpper().Trim())
                                                        {
                                                            // The IPE XML counts only when the backup unpacked
                                                            // more than one top-level file. With exactly one
                                                            // file the flag stays false, and the IPE then takes
                                                            // the branches meant for an IPE archive without its
                                                            // XML.
                                                            blArquivoXmlFormularioIPE = quantidadeArquivos == 1 ? false : true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // A delivered FCA needs both the FormularioCadastral XML and an FCA archive.
                // ImportarDocumentoEntregueFCA is given the Import root, and when it returns true
                // the later FCA reads use its ArquivoOriginalFCA subfolder.
                if (blArquivoXmlFormularioCadastral && arquivoFCATemp != null)
                {
                    if (ImportarDocumentoEntregueFCA(caminhoDestinoDocumento))
                    {
                        caminhoDestinoFCA = caminhoDestinoDocumento + @"ArquivoOriginalFCA\";
                        // When no FRE, ITR, DFP or SEC XML came with the FCA, the document path
                        // follows it. Example: both paths become Import\ArquivoOriginalFCA\. An
                        // IPE XML is not part of this test.
                        if ((!blArquivoXmlFormularioReferencia) && (!blArquivoXmlFormularioITR) && (!blArquivoXmlFormularioDFP) && (!blArquivoXmlFormularioSec))
                        {
                            caminhoDestinoDocumento = caminhoDestinoFCA;
                        }
                    }

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }

                // Each delivered-form block needs both its XML and its archive. It passes the
                // current document folder and, on success, appends its ArquivoOriginal subfolder.
                // & on two bools evaluates both sides and gives the same result as &&. The path
                // builds on whatever earlier blocks left, so after a delivered FRE it reads
                // Import\ArquivoOriginalFRE\.
                if ((blArquivoXmlFormularioReferencia) & (blArquivoFre))
                {
                    // When the import returns false, the path is left unchanged and later steps
                    // read the folder it already named.
                    if (ImportarDocumentoEntregueFRE(caminhoDestinoDocumento))
                    {
                        caminhoDestinoDocumento = caminhoDestinoDocumento + @"ArquivoOriginalFRE\";
                    }

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }

                // For a delivered ITR the path gains ArquivoOriginalITR\ after whatever earlier
                // blocks appended. Example: Import\ becomes Import\ArquivoOriginalITR\ when no
                // delivered FRE preceded it.
                if ((blArquivoXmlFormularioITR) & (blArquivoItr))
                {
                    if (ImportarDocumentoEntregueITR(caminhoDestinoDocumento))
                    {
                        caminhoDestinoDocumento = caminhoDestinoDocumento + @"ArquivoOriginalITR\";
                    }
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }

                // DFP and SEC follow the same rule with ArquivoOriginalDFP\ and
                // ArquivoOriginalSEC\.
                if ((blArquivoXmlFormularioDFP) & (blArquivoDfp))
                {
                    if (ImportarDocumentoEntregueDFP(caminhoDestinoDocumento))
                    {
                        caminhoDestinoDocumento = caminhoDestinoDocumento + @"ArquivoOriginalDFP\";
                    }

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }

                if ((blArquivoXmlFormularioSec) & (blArquivoSec))
                {
                    if (ImportarDocumentoEntregueSec(caminhoDestinoDocumento))
                    {
                        caminhoDestinoDocumento = caminhoDestinoDocumento + @"ArquivoOriginalSEC\";
                    }

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }

                // A delivered IPE is read from the current document folder here. The existence
                // check and the type-7 import below use caminhoDestinoIPE, the Import root,
                // instead.
                if ((blArquivoXmlFormularioIPE) & (blArquivoIPE))
                {
                    if (ImportarDocumentoEntregueIPE(caminhoDestinoDocumento))
                    {
                        caminhoDestinoDocumento = caminhoDestinoDocumento + @"ArquivoOriginalIPE\";
                    }

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }

                //Arquivo FRE pode ter sido entregue sem o FCA, nesse caso, devo descompactar o arquivo FRE
                if (blArquivoFre && (!blArquivoXmlFormularioReferencia))
                {
                    // Only the first matching fallback runs, in the order FRE, ITR, DFP, SEC, IPE.
                    // A form whose XML was present skips to the next test. The FRE archive here is
                    // either the backup itself or the one found inside it, and it is unpacked into
                    // FRE\ under the current document folder.
                    caminhoDestinoDocumento = caminhoDestinoDocumento + @"FRE\";
                    Compactador.Descompactar(arquivoFormularioReferenciaTemp.FullName, caminhoDestinoDocumento);
                    // The FCA path gains FCA\ whether or not an FCA archive exists. The unpack
                    // that follows, and the FCA existence check in the FRE branch below, both run
                    // only when arquivoFCATemp is set.
                    caminhoDestinoFCA = caminhoDestinoFCA + @"FCA\";

                    if (arquivoFCATemp != null && (!String.IsNullOrEmpty(arquivoFCATemp.FullName)))
                    {
                        Compactador.Descompactar(arquivoFCATemp.FullName, caminhoDestinoFCA);
                    }
                }
                else
                {
                    //Arquivo ITR pode ter sido entregue sem o FCA, nesse caso, devo descompactar o arquivo ITR
                    if (blArquivoItr && (!blArquivoXmlFormularioITR))
                    {
                        // ITR is laid out the same way: its archive goes into ITR\ and any FCA
                        // archive into FCA\.
                        caminhoDestinoDocumento = caminhoDestinoDocumento + @"ITR\";
                        Compactador.Descompactar(arquivoFormularioITRTemp.FullName, caminhoDestinoDocumento);
                        caminhoDestinoFCA = caminhoDestinoFCA + @"FCA\";

                        if (arquivoFCATemp != null && (!String.IsNullOrEmpty(arquivoFCATemp.FullName)))
                        {
                            Compactador.Descompactar(arquivoFCATemp.FullName, caminhoDestinoFCA);
                        }
                    }
                    else
                    {
                        //Arquivo DFP pode ter sido entregue sem o FCA, nesse caso, devo descompactar o arquivo DFP
                        if (blArquivoDfp && (!blArquivoXmlFormularioDFP))
                        {
                            // The DFP archive goes into DFP\, with any FCA archive into FCA\.
                            caminhoDestinoDocumento = caminhoDestinoDocumento + @"DFP\";
                            Compactador.Descompactar(arquivoFormularioDFPTemp.FullName, caminhoDestinoDocumento);
                            caminhoDestinoFCA = caminhoDestinoFCA + @"FCA\";

                            if (arquivoFCATemp != null && (!String.IsNullOrEmpty(arquivoFCATemp.FullName)))
                            {
                                Compactador.Descompactar(arquivoFCATemp.FullName, caminhoDestinoFCA);
                            }
                        }
                        else
                        {
                            //Arquivo SEC pode ter sido entregue sem o FCA, nesse caso, devo descompactar o arquivo SEC
                            if (blArquivoSec && (!blArquivoXmlFormularioSec))
                            {
                                // The SEC archive goes into SEC\, with any FCA archive into FCA\.
                                caminhoDestinoDocumento = caminhoDestinoDocumento + @"SEC\";
                                Compactador.Descompactar(arquivoFormularioSecTemp.FullName, caminhoDestinoDocumento);
                                caminhoDestinoFCA = caminhoDestinoFCA + @"FCA\";

                                if (arquivoFCATemp != null && (!String.IsNullOrEmpty(arquivoFCATemp.FullName)))
                                {
                                    Compactador.Descompactar(arquivoFCATemp.FullName, caminhoDestinoFCA);
                                }
                            }
                            else
                            {
                                // An IPE archive is unpacked alone into ArquivoIPE\, with no FCA
                                // pairing. Testing the file reference gives the same answer as
                                // testing blArquivoIPE, because the flag and the reference are
                                // always set together.
                                if (arquivoFormularioIPETemp != null && (!blArquivoXmlFormularioIPE))
                                {
                                    caminhoDestinoDocumento = caminhoDestinoDocumento + @"ArquivoIPE\";
                                    Compactador.Descompactar(arquivoFormularioIPETemp.FullName, caminhoDestinoDocumento);
                                }
                                else
                                {
                                    // Reached when none of the fallbacks above applied. When
                                    // neither a FormularioCadastral XML nor an IPE XML was
                                    // present, any FCA archive is unpacked into FCA\. A delivered
                                    // FCA has already moved caminhoDestinoFCA to
                                    // ArquivoOriginalFCA\ and is not unpacked again.
                                    if ((!blArquivoXmlFormularioCadastral) && (!blArquivoXmlFormularioIPE))
                                    {
                                        //arquivos entregues antes da mudança no sistema. Devo descompactar o arquivo do FCA caso exista
                                        //dentro do arquivo de backup
                                        caminhoDestinoFCA = caminhoDestinoFCA + @"FCA\";
                                        if (arquivoFCATemp != null && (!String.IsNullOrEmpty(arquivoFCATemp.FullName)))
                                        {
                                            Compactador.Descompactar(arquivoFCATemp.FullName, caminhoDestinoFCA);
                                        }
                                    }

                                }
                            }
                        }
                    }
                }

                // Holds what ImportarXml returns for the bundled FCA. It stays null unless an FCA
                // import runs, and the form importers receive it either way.
                Object documentoReferenciaImportado = null;
                // vendaNegocios is this same instance, so the type, related-document and import
                // calls made through it share this object's state.
                DocumentoNegocios vendaNegocios = this;
                // These are ids from VerificarExistenciaDocumento, where a value above zero means
                // a stored document was found. In the form branches ultimoDoc is the stored FCA,
                // and it stays 0 when the backup has no FCA archive.
                long ultimoDoc = 0, documentoFCAExistente = 0, documentoITRExistente = 0, documentoDFPExistente = 0
                    , documentoSecExistente = 0, documentoIPEExistente = 0;

                // DELETAR_DOC_ATUAL clears the main document for import, and DELETAR_FCA clears
                // the FCA. Each is set when no stored copy was found or the user agreed to delete
                // it. Together they drive every import below and the return value.
                bool DELETAR_DOC_ATUAL = false, DELETAR_FCA = false;

                // The existence checks follow the same priority as the fallback unpacking: FRE,
                // then ITR, DFP, SEC, a delivered IPE, an IPE without XML, and finally an FCA-only
                // backup. Only one of these branches runs.
                if (blArquivoFre)
                {
                    // Looks up the FRE through the current document folder, which by now is
                    // ArquivoOriginalFRE\ for a delivered FRE or the FRE\ subfolder filled above.
                    documentoFCAExistente = VerificarExistenciaDocumento(caminhoDestinoDocumento);

                    if (arquivoFCATemp != null && (!String.IsNullOrEmpty(arquivoFCATemp.FullName)))
                    {
                        ultimoDoc = VerificarExistenciaDocumento(caminhoDestinoFCA);
                    }

                    if (documentoFCAExistente > 0)
                    {
                        String literalDocumentoFREJaExistente = LiteralTraduzida("DOCUMENTO_FRE_JA_EXISTE").DescricaoCompletaLiteral;
                        if (MetroMessageBox.Show((IWin32Window)formularioPrincipal, literalPerguntaSubstituirDocumento.Trim(), literalDocumentoFREJaExistente.Trim(),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The stored copy is deleted before the new one is imported. Declining
                            // leaves DELETAR_DOC_ATUAL false, so the FRE itself is not imported.
                            DocumentoNegocios documentoNegocios = new DocumentoNegocios(documentoFCAExistente);
                            documentoNegocios.Excluir();
                            DELETAR_DOC_ATUAL = true;
                            _carregarTreeView = true;
                        }
                        else
                        {
                            // The last assignment to _carregarTreeView in a branch wins. Example:
                            // declining this prompt sets it false, but when no FCA is stored the
                            // FCA step then sets it back to true.
                            _carregarTreeView = false;
                        }
                    }
                    else
                    {
                        DELETAR_DOC_ATUAL = true;
                        _carregarTreeView = true;
                    }

                    if (ultimoDoc > 0)
                    {
                        Documento documento = Selecionar(ultimoDoc);

                        // A stored FCA that has a delivery protocol is never offered for deletion.
                        // The new form is linked to it through _FCARelacionado and
                        // _idFCARelacionado, and DELETAR_FCA stays false, so the bundled FCA is
                        // not imported.
                        if (!String.IsNullOrEmpty(documento.ProtocoloEntrega))
                        {
                            _FCARelacionado = true;
                            _idFCARelacionado = ultimoDoc;
                        }
                        else
                        {
                            String literalDocumentoFCAAnexoJaExistente = LiteralTraduzida("DOCUMENTO_FCA_ANEXO_JA_EXISTE").DescricaoCompletaLiteral;
                            if (MetroMessageBox.Show((IWin32Window)formularioPrincipal, literalPerguntaSubstituirDocumento.Trim(), literalDocumentoFCAAnexoJaExistente.Trim(),
                           MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                DocumentoNegocios documentoNegocios = new DocumentoNegocios(ultimoDoc);
                                // The related documents are listed before Excluir runs, while the
                                // FCA is still stored, and the list is kept in
                                // _documentosRelacionadosFCAExcluido.
                                _documentosRelacionadosFCAExcluido = ListarDocumentosRelacionados(ultimoDoc);
                                documentoNegocios.Excluir();
                                DELETAR_FCA = true;
                                _carregarTreeView = true;
                            }
                            else
                            {
                                // Declining keeps the stored FCA as the link target, in the same
                                // way as a delivered one.
                                _FCARelacionado = true;
                                _idFCARelacionado = ultimoDoc;
                                _carregarTreeView = false;
                            }
                        }
                    }
                    else
                    {
                        // DELETAR_FCA is set both when no FCA is stored and when the backup has no
                        // FCA archive, since ultimoDoc then stays 0. The FCA imports below still
                        // test arquivoFCATemp before reading the FCA folder.
                        DELETAR_FCA = true;
                        _carregarTreeView = true;
                    }
                }
                else
                {
                    // ITR, DFP and SEC repeat the FRE steps with their own lookup variable and
                    // caption literal.
                    if (blArquivoItr)
                    {
                        documentoITRExistente = VerificarExistenciaDocumento(caminhoDestinoDocumento);

                        if (arquivoFCATemp != null && (!String.IsNullOrEmpty(arquivoFCATemp.FullName)))
                        {
                            ultimoDoc = VerificarExistenciaDocumento(caminhoDestinoFCA);
                        }

                        if (documentoITRExistente > 0)
                        {
                            String literalDocumentoITRJaExistente = LiteralTraduzida("DOCUMENTO_ITR_JA_EXISTE").DescricaoCompletaLiteral;
                            if (MetroMessageBox.Show((IWin32Window)formularioPrincipal, literalPerguntaSubstituirDocumento.Trim(), literalDocumentoITRJaExistente.Trim(),
                           MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                DocumentoNegocios documentoNegocios = new DocumentoNegocios(documentoITRExistente);
                                documentoNegocios.Excluir();
                                DELETAR_DOC_ATUAL = true;
                                _carregarTreeView = true;
                            }
                            else
                            {
                                _carregarTreeView = false;
                            }
                        }
                        else
                        {
                            // Unlike the FRE, DFP and SEC branches, a new ITR leaves
                            // _carregarTreeView unchanged here. The FCA step that follows sets it
                            // only when it prompts or when no FCA is stored.
                            DELETAR_DOC_ATUAL = true;
                        }

                        if (ultimoDoc > 0)
                        {
                            Documento documento = Selecionar(ultimoDoc);

                            if (!String.IsNullOrEmpty(documento.ProtocoloEntrega))
                            {
                                _FCARelacionado = true;
                                _idFCARelacionado = ultimoDoc;
                            }
                            else
                            {
                                String literalDocumentoFCAAnexoJaExistente = LiteralTraduzida("DOCUMENTO_FCA_ANEXO_JA_EXISTE").DescricaoCompletaLiteral;
                                if (MetroMessageBox.Show((IWin32Window)formularioPrincipal, literalPerguntaSubstituirDocumento.Trim(), literalDocumentoFCAAnexoJaExistente.Trim(),
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    DocumentoNegocios documentoNegocios = new DocumentoNegocios(ultimoDoc);
                                    _documentosRelacionadosFCAExcluido = ListarDocumentosRelacionados(ultimoDoc);
                                    documentoNegocios.Excluir();
                                    DELETAR_FCA = true;
                                    _carregarTreeView = true;
                                }
                                else
                                {
                                    _FCARelacionado = true;
                                    _idFCARelacionado = ultimoDoc;
                                    _carregarTreeView = false;
                                }
                            }
                        }
                        else
                        {
                            DELETAR_FCA = true;
                            _carregarTreeView = true;
                        }
                    }
                    else
                    {
                        // For a DFP the checks are the same as for FRE: first the main document in
                        // the current folder, then the FCA in caminhoDestinoFCA.
                        if (blArquivoDfp)
                        {
                            documentoDFPExistente = VerificarExistenciaDocumento(caminhoDestinoDocumento);

                            if (arquivoFCATemp != null && (!String.IsNullOrEmpty(arquivoFCATemp.FullName)))
                            {
                                ultimoDoc = VerificarExistenciaDocumento(caminhoDestinoFCA);
                            }

                            if (documentoDFPExistente > 0)
                            {
                                String literalDocumentoDFPJaExistente = LiteralTraduzida("DOCUMENTO_DFP_JA_EXISTE").DescricaoCompletaLiteral;
                                if (MetroMessageBox.Show((IWin32Window)formularioPrincipal, literalPerguntaSubstituirDocumento.Trim(), literalDocumentoDFPJaExistente.Trim(),
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    DocumentoNegocios documentoNegocios = new DocumentoNegocios(documentoDFPExistente);
                                    documentoNegocios.Excluir();
                                    DELETAR_DOC_ATUAL = true;
                                    _carregarTreeView = true;
                                }
                                else
                                {
                                    _carregarTreeView = false;
                                }
                            }
                            else
                            {
                                DELETAR_DOC_ATUAL = true;
                                _carregarTreeView = true;
                            }

                            if (ultimoDoc > 0)
                            {
                                Documento documento = Selecionar(ultimoDoc);

                                if (!String.IsNullOrEmpty(documento.ProtocoloEntrega))
                                {
                                    _FCARelacionado = true;
                                    _idFCARelacionado = ultimoDoc;
                                }
                                else
                                {
                                    String literalDocumentoFCAAnexoJaExistente = LiteralTraduzida("DOCUMENTO_FCA_ANEXO_JA_EXISTE").DescricaoCompletaLiteral;
                                    if (MetroMessageBox.Show((IWin32Window)formularioPrincipal, literalPerguntaSubstituirDocumento.Trim(), literalDocumentoFCAAnexoJaExistente.Trim(),
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        DocumentoNegocios documentoNegocios = new DocumentoNegocios(ultimoDoc);
                                        _documentosRelacionadosFCAExcluido = ListarDocumentosRelacionados(ultimoDoc);
                                        documentoNegocios.Excluir();
                                        DELETAR_FCA = true;
                                        _carregarTreeView = true;
                                    }
                                    else
                                    {
                                        _FCARelacionado = true;
                                        _idFCARelacionado = ultimoDoc;
                                        _carregarTreeView = false;
                                    }
                                }
                            }
                            else
                            {
                                DELETAR_FCA = true;
                                _carregarTreeView = true;
                            }
                        }
                        else
                        {
                            // For a SEC the checks are the same as for FRE: first the main
                            // document in the current folder, then the FCA in caminhoDestinoFCA.
                            if (blArquivoSec)
                            {
                                documentoSecExistente = VerificarExistenciaDocumento(caminhoDestinoDocumento);

                                if (arquivoFCATemp != null && (!String.IsNullOrEmpty(arquivoFCATemp.FullName)))
                                {
                                    ultimoDoc = VerificarExistenciaDocumento(caminhoDestinoFCA);
                                }

                                if (documentoSecExistente > 0)
                                {
                                    String literalDocumentoSECJaExistente = LiteralTraduzida("DOCUMENTO_SEC_JA_EXISTE").DescricaoCompletaLiteral;
                                    if (MetroMessageBox.Show((IWin32Window)formularioPrincipal, literalPerguntaSubstituirDocumento.Trim(), literalDocumentoSECJaExistente.Trim(),
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        DocumentoNegocios documentoNegocios = new DocumentoNegocios(documentoSecExistente);
                                        documentoNegocios.Excluir();
                                        DELETAR_DOC_ATUAL = true;
                                        _carregarTreeView = true;
                                    }
                                    else
                                    {
                                        _carregarTreeView = false;
                                    }
                                }
                                else
                                {
                                    DELETAR_DOC_ATUAL = true;
                                    _carregarTreeView = true;
                                }

                                if (ultimoDoc > 0)
                                {
                                    Documento documento = Selecionar(ultimoDoc);

                                    if (!String.IsNullOrEmpty(documento.ProtocoloEntrega))
                                    {
                                        _FCARelacionado = true;
                                        _idFCARelacionado = ultimoDoc;
                                    }
                                    else
                                    {
                                        String literalDocumentoFCAAnexoJaExistente = LiteralTraduzida("DOCUMENTO_FCA_ANEXO_JA_EXISTE").DescricaoCompletaLiteral;

                                        if (MetroMessageBox.Show((IWin32Window)formularioPrincipal, literalPerguntaSubstituirDocumento.Trim(), literalDocumentoFCAAnexoJaExistente.Trim(),
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            DocumentoNegocios documentoNegocios = new DocumentoNegocios(ultimoDoc);
                                            _documentosRelacionadosFCAExcluido = ListarDocumentosRelacionados(ultimoDoc);
                                            documentoNegocios.Excluir();
                                            DELETAR_FCA = true;
                                            _carregarTreeView = true;
                                        }
                                        else
                                        {
                                            _FCARelacionado = true;
                                            _idFCARelacionado = ultimoDoc;
                                            _carregarTreeView = false;
                                        }
                                    }
                                }
                                else
                                {
                                    DELETAR_FCA = true;
                                    _carregarTreeView = true;
                                }
                            }
                            else
                            {
                                // Delivered IPE, where both the archive and the IPE XML were
                                // found. There is no separate FCA lookup; the same IPE id is
                                // checked both as the main document and in the place where other
                                // forms check their FCA.
                                if ((blArquivoIPE) & (blArquivoXmlFormularioIPE))
                                {

                                    // Both lookups read caminhoDestinoIPE, the Import root, not
                                    // the document folder that a delivered IPE was read from.
                                    documentoIPEExistente = VerificarExistenciaDocumento(caminhoDestinoIPE);
                                    if (arquivoFormularioIPETemp != null && (!String.IsNullOrEmpty(arquivoFormularioIPETemp.FullName)))
                                    {
                                        documentoIPEExistente = VerificarExistenciaDocumento(caminhoDestinoIPE);
                                    }

                                    if (documentoIPEExistente > 0)
                                    {
                                        String literalDocumentoIpeJaExistente = LiteralTraduzida("DOCUMENTO_IPE_JA_EXISTE").DescricaoCompletaLiteral;
                                        if (MetroMessageBox.Show((IWin32Window)formularioPrincipal, literalPerguntaSubstituirDocumento.Trim(), literalDocumentoIpeJaExistente.Trim(),
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            // A yes here deletes the stored IPE and clears both
                                            // flags at once.
                                            DocumentoNegocios documentoNegocios = new DocumentoNegocios(documentoIPEExistente);
                                            documentoNegocios.Excluir();
                                            DELETAR_DOC_ATUAL = true;
                                            DELETAR_FCA = true;
                                            _carregarTreeView = true;
                                        }
                                        else
                                        {
                                            _carregarTreeView = false;
                                        }
                                    }
                                    else
                                    {
                                        DELETAR_DOC_ATUAL = true;
                                        _carregarTreeView = true;
                                    }

                                    // A second prompt appears for the same IPE id when it is still
                                    // stored and has no delivery protocol. Answering yes to
                                    // either prompt sets DELETAR_FCA, which is what the type-7
                                    // import later requires.
                                    if (documentoIPEExistente > 0)
                                    {
                                        Entidades.Documento vDocumento = RecuperarDocumento(documentoIPEExistente);

                                        // A stored IPE that has a delivery protocol is kept
                                        // without a second prompt, and DELETAR_FCA stays as the
                                        // first prompt left it.
                                        if (vDocumento != null && String.IsNullOrEmpty(vDocumento.ProtocoloEntrega))
                                        {
                                            String literalDocumentoIpeJaExistente = LiteralTraduzida("DOCUMENTO_IPE_JA_EXISTE").DescricaoCompletaLiteral;
                                            if (MetroMessageBox.Show((IWin32Window)formularioPrincipal, literalPerguntaSubstituirDocumento.Trim(), literalDocumentoIpeJaExistente.Trim(),
                                           MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                DocumentoNegocios documentoNegocios = new DocumentoNegocios(documentoIPEExistente);
                                                _documentosRelacionadosFCAExcluido = ListarDocumentosRelacionados(documentoIPEExistente);
                                                documentoNegocios.Excluir();
                                                DELETAR_FCA = true;
                                                _carregarTreeView = true;
                                            }
                                            else
                                            {
                                                _carregarTreeView = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        DELETAR_FCA = true;
                                        _carregarTreeView = true;
                                    }

                                }
                                else
                                {
                                    // IPE archive without its XML. It was unpacked into
                                    // ArquivoIPE\ above and is imported right here, with no
                                    // existence check or prompt. DELETAR_DOC_ATUAL becomes true,
                                    // which leads to type 7 when no type was set before.
                                    // DELETAR_FCA stays false, so the type-7 block below skips its
                                    // own ImportarXmlIpe call.
                                    if ((blArquivoIPE) && (!blArquivoXmlFormularioIPE))
                                    {
                                        ImportarXmlIpe(caminhoDestinoDocumento, null);
                                        bResultFCA = true;
                                        DELETAR_DOC_ATUAL = true;
                                    }
                                    else
                                    {
                                        // FCA-only backup, with no form archive found. Here the
                                        // FCA is the main document, so a yes sets
                                        // DELETAR_DOC_ATUAL rather than DELETAR_FCA, and the type
                                        // falls through to 1. This lookup does not test
                                        // arquivoFCATemp first.
                                        ultimoDoc = VerificarExistenciaDocumento(caminhoDestinoFCA);

                                        if (ultimoDoc > 0)
                                        {
                                            String literalDocumentoFCAJaExistente = LiteralTraduzida("DOCUMENTO_FCA_JA_EXISTE").DescricaoCompletaLiteral;
                                            if (MetroMessageBox.Show((IWin32Window)formularioPrincipal, literalPerguntaSubstituirDocumento.Trim(), literalDocumentoFCAJaExistente.Trim(),
                                           MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                DocumentoNegocios documentoNegocios = new DocumentoNegocios(ultimoDoc);
                                                // The related documents are captured before Excluir,
                                                // as in the form branches.
                                                _documentosRelacionadosFCAExcluido = ListarDocumentosRelacionados(ultimoDoc);
                                                documentoNegocios.Excluir();
                                                DELETAR_DOC_ATUAL = true;
                                                _carregarTreeView = true;
                                            }
                                            else
                                            {
                                                _carregarTreeView = false;
                                            }
                                        }
                                        else
                                        {
                                            DELETAR_DOC_ATUAL = true;
                                            _carregarTreeView = true;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

                // Everything in this block runs only when the main document was cleared.
                // DELETAR_DOC_ATUAL is false only after the user declined to replace a stored main
                // document.
                if (DELETAR_DOC_ATUAL)
                {
                    // A type already set on this instance is kept. Only 0 is replaced, by the code
                    // for the detected archive, tested in the same FRE, ITR, DFP, SEC, IPE order
                    // as above.
                    if (vendaNegocios.RetornarTipoDocumento() == 0)
                    {
                        if (blArquivoFre)
                        {
                            // The FRE type comes from _codigoTipoDocumento, not a fixed code. The
                            // import below accepts type 2 or 8 and picks the new or old reference
                            // form by comparing _codigoTipoDocumento with
                            // TipoDocumento.NovoFormularioReferencia.
                            vendaNegocios.AtribuirTipoDocumento(_codigoTipoDocumento);
                        }
                        else
                        {
                            if (blArquivoItr)
                            {
                                // The codes set here are 3, 4, 6, 7 and 1, and the import chain
                                // below tests the same numbers.
                                vendaNegocios.AtribuirTipoDocumento(3);
                            }
                            else
                            {
                                if (blArquivoDfp)
                                {
                                    vendaNegocios.AtribuirTipoDocumento(4);
                                }
                                else
                                {
                                    if (blArquivoSec)
                                    {
                                        vendaNegocios.AtribuirTipoDocumento(6);
                                    }
                                    else
                                    {
                                        if (blArquivoIPE)
                                        {
                                            vendaNegocios.AtribuirTipoDocumento(7);
                                        }
                                        else
                                        {
                                            //Documento FCA
                                            vendaNegocios.AtribuirTipoDocumento(1);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    /* Importar documento do tipo FCA */
                    if (vendaNegocios.RetornarTipoDocumento() == 1)
                    {
                        // FCA-only import. ImportarXml reads the FCA folder, and its result goes
                        // straight to ImportarFormularioCadastral with the same folder.
                        Object documento = vendaNegocios.ImportarXml(caminhoDestinoFCA);
                        ImportarFormularioCadastral(documento, caminhoDestinoFCA);
                    }
                    else
                    {
                        /* Importar documento do tipo FRE */
                        if (vendaNegocios.RetornarTipoDocumento() == 2 || vendaNegocios.RetornarTipoDocumento() == 8)
                        {
                            // The bundled FCA is imported first, and only when DELETAR_FCA cleared
                            // it. The value ImportarXml returns is converted to a long and stored
                            // as _idFCARelacionado before the form's own ImportarXml runs.
                            // Example: a return of 42 sets _idFCARelacionado to 42 and
                            // _FCARelacionado to true.
                            if (arquivoFCATemp != null && (!String.IsNullOrEmpty(arquivoFCATemp.FullName)))
                            {
                                if (DELETAR_FCA)
                                {
                                    documentoReferenciaImportado = vendaNegocios.ImportarXml(caminhoDestinoFCA);
                                    _FCARelacionado = true;
                                    _idFCARelacionado = Convert.ToInt64(documentoReferenciaImportado);
                                }
                            }

                            // The form itself is read from the current document folder, which was
                            // set during unpacking.
                            Object documento = vendaNegocios.ImportarXml(caminhoDestinoDocumento);

                            // The FCA's cadastral data is imported only when the form import
                            // reports a non-zero related document and an FCA was imported in this
                            // run. A kept stored FCA is not imported again.
                            if (vendaNegocios.RetornarDocumentoRelacionado() != 0)
                            {
                                if (documentoReferenciaImportado != null)
                                {
                                    ImportarFormularioCadastral(documentoReferenciaImportado, caminhoDestinoFCA);
                                }
                            }

                            // Both reference importers receive the FCA result, which is null when
                            // no FCA was imported in this run.
                            if (_codigoTipoDocumento == TipoDocumento.NovoFormularioReferencia.GetHashCode())
                            {
                                ImportarNovoFormularioReferencia(documento, caminhoDestinoDocumento, documentoReferenciaImportado);
                            }
                            else
                            {
                                ImportarFormularioReferencia(documento, caminhoDestinoDocumento, documentoReferenciaImportado);
                            }
                        }
                        else
                        {
                            /* Importar documento do tipo ITR */
                            if (vendaNegocios.RetornarTipoDocumento() == 3)
                            {
                                // ITR follows the FRE sequence: an optional FCA import, the form's
                                // ImportarXml, the cadastral data when a related document exists,
                                // then the form-specific importer.
                                if (arquivoFCATemp != null && (!String.IsNullOrEmpty(arquivoFCATemp.FullName)))
                                {
                                    if (DELETAR_FCA)
                                    {
                                        documentoReferenciaImportado = vendaNegocios.ImportarXml(caminhoDestinoFCA);
                                        _FCARelacionado = true;
                                        _idFCARelacionado = Convert.ToInt64(documentoReferenciaImportado);
                                    }
                                }

                                Object documento = vendaNegocios.ImportarXml(caminhoDestinoDocumento);

                                if (vendaNegocios.RetornarDocumentoRelacionado() != 0)
                                {
                                    if (documentoReferenciaImportado != null)
                                    {
                                        ImportarFormularioCadastral(documentoReferenciaImportado, caminhoDestinoFCA);
                                    }
                                }

                                ImportarFormularioITR(documento, caminhoDestinoDocumento, documentoReferenciaImportado);
                            }
                            else
                            {
                                /* Importar documento do tipo DFP */
                                if (vendaNegocios.RetornarTipoDocumento() == 4)
                                {
                                    // DFP follows the same FCA-first sequence as ITR.
                                    if (arquivoFCATemp != null && (!String.IsNullOrEmpty(arquivoFCATemp.FullName)))
                                    {
                                        if (DELETAR_FCA)
                                        {
                                            documentoReferenciaImportado = vendaNegocios.ImportarXml(caminhoDestinoFCA);
                                            _FCARelacionado = true;
                                            _idFCARelacionado = Convert.ToInt64(documentoReferenciaImportado);
                                        }
                                    }

                                    Object documento = vendaNegocios.ImportarXml(caminhoDestinoDocumento);

                                    if (vendaNegocios.RetornarDocumentoRelacionado() != 0)
                                    {
                                        if (documentoReferenciaImportado != null)
                                        {
                                            ImportarFormularioCadastral(documentoReferenciaImportado, caminhoDestinoFCA);
                                        }
                                    }

                                    ImportarFormularioDFP(documento, caminhoDestinoDocumento, documentoReferenciaImportado);
                                }
                                else
                                {
                                    /* Importar documento do tipo SEC */
                                    if (vendaNegocios.RetornarTipoDocumento() == 6)
                                    {
                                        // SEC follows the same FCA-first sequence as ITR.
                                        if (arquivoFCATemp != null && (!String.IsNullOrEmpty(arquivoFCATemp.FullName)))
                                        {
                                            if (DELETAR_FCA)
                                            {
                                                documentoReferenciaImportado = vendaNegocios.ImportarXml(caminhoDestinoFCA);
                                                _FCARelacionado = true;
                                                _idFCARelacionado = Convert.ToInt64(documentoReferenciaImportado);
                                            }
                                        }

                                        Object documento = vendaNegocios.ImportarXml(caminhoDestinoDocumento);

                                        if (vendaNegocios.RetornarDocumentoRelacionado() != 0)
                                        {
                                            if (documentoReferenciaImportado != null)
                                            {
                                                ImportarFormularioCadastral(documentoReferenciaImportado, caminhoDestinoFCA);
                                            }
                                        }

                                        ImportarFormularioSEC(documento, caminhoDestinoDocumento, documentoReferenciaImportado);
                                    }
                                    else
                                    {
                                        /* Importar documento do tipo IPE */
                                        if (vendaNegocios.RetornarTipoDocumento() == 7)
                                        {
                                            // An IPE is only imported when DELETAR_FCA is set,
                                            // which happens in the IPE branch above when no copy
                                            // existed or the user agreed to replace it.
                                            if (arquivoFormularioIPETemp != null && (!String.IsNullOrEmpty(arquivoFormularioIPETemp.FullName)))
                                            {
                                                if (DELETAR_FCA)
                                                {
                                                    // ImportarXmlIpe reads the Import root and is also
                                                    // given the IPE archive's FileInfo. On the
                                                    // IPE-without-XML path this call does not run,
                                                    // because DELETAR_FCA stays false there.
                                                    Object documento = vendaNegocios.ImportarXmlIpe(caminhoDestinoIPE, arquivoFormularioIPETemp);

                                                    DELETAR_DOC_ATUAL = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The success message is suppressed when caminhoTemporarioControleAcionario
                    // holds a path.
                    if (String.IsNullOrEmpty(caminhoTemporarioControleAcionario))
                    {
                        MetroMessageBox.Show((IWin32Window)formularioPrincipal, literalMensagemImportadoComSucesso.Trim(), literalMensagemImportado.Trim(),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                } /* fim DELETAR_DOC_ATUAL */
                else
                {
                    // Only the FCA may still be imported here. The type code is not consulted, and
                    // the success message appears only when ImportarXml returned a value.
                    if (DELETAR_FCA)
                    {
                        if (arquivoFCATemp != null && (!String.IsNullOrEmpty(arquivoFCATemp.FullName)))
                        {
                            documentoReferenciaImportado = vendaNegocios.ImportarXml(caminhoDestinoFCA);
                            _FCARelacionado = true;
                            _idFCARelacionado = Convert.ToInt64(documentoReferenciaImportado);
                        }

                        if (documentoReferenciaImportado != null)
                        {
                            ImportarFormularioCadastral(documentoReferenciaImportado, caminhoDestinoFCA);
                            MetroMessageBox.Show((IWin32Window)formularioPrincipal, literalMensagemImportadoComSucesso.Trim(), literalMensagemImportado.Trim(),
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                     
                    }
                }

                // The result shows what was cleared for import. An import call that throws is
                // handled by the catch block instead.
                bResult = DELETAR_DOC_ATUAL;
                bResultFCA = DELETAR_FCA;
            }
            catch (Exception ex)
            {
                // The exception message is looked up as a literal key and shown under the
                // translated ERRO caption. Any exception, whether from unpacking, a lookup, a
                // delete or an import, ends the method here with false.
                MetroMessageBox.Show((IWin32Window)formularioPrincipal, LiteralTraduzida(ex.Message).DescricaoLiteral.Trim(), LiteralTraduzida("ERRO").DescricaoLiteral.Trim(),
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return bResult || bResultFCA;
        }
        #endregion
    }
}
