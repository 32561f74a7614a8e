/*
 * Exports the document selected in the tree to a compressed file that the user picks in a save
 * dialog, and can then write a second backup file. ExportarDocumento works out, for the node's
 * document type, whether to use the full extension (.fca, .fre, .itr, .dfp, .sec, .ipe) or the
 * backup one (.bca, .bre, .btr, .bfp, .bec, .bpe). It bases this on the document's pendency and
 * validity and on the caller's backup flag. It then builds a default file name, has a
 * type-specific exporter write into a Temp\Export folder beside the executable, and compresses
 * that folder into the chosen file. A Yes to the pendency question reworks the same temp folder
 * into a backup archive under a second dialog. The click handlers route menu actions here or, for
 * a single panel, load a manager type by reflection and move its XML output to a user-chosen path.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Controles;
using OVT.CustomControls;
using MetroFramework.Forms;
using MetroFramework.Controls;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioMdi : FormularioMetroBase
    {
        /// <summary>
        /// Exporta o th selecionado.
        /// </summary>
        /// <param name="treeNodeSelecionado">The th selecionado.</param>
        /// <param name="exportarBackup">Indica se o documento será exportado como backup.</param>
        #region ExportarDocumento
        public void ExportarDocumento(TreeNodeGrupoQuadroCampoSubCampo treeNodeSelecionado, bool exportarBackup)
        {
            // Every failure in the export, including file and compression errors, falls into the
            // catch below, which resets the cursor and shows an error dialog with the exception.
            try
            {
                //Inicializa a barra de progresso.
                toolStripProgressBar.Value = 0;
                // Called with true before the first progress step and with false after the last
                // one, so the status strip state brackets the whole export on the success path.
                HabilitarDesabilitarControlesStatusStrip(true);
                toolStripProgressBar.PerformStep();

                //Altera o cursos.
                Cursor.Current = Cursors.WaitCursor;
                
                // The per-type copy paths are filled only inside the backup branch for the
                // matching document type; the others keep their empty value.
                string nomeArquivoCompleto = string.Empty, nomeArquivoCompletoCopiarBackup = string.Empty, nomeArquivoCompletoCopiarReferenciaCompleta = string.Empty, 
                    nomeArquivoCompletoCopiarItr = string.Empty, nomeArquivoCompletoCopiarDfp = string.Empty,
                    nomeArquivoCompletoCopiarSec = string.Empty, nomeArquivoCopiarIpe = string.Empty, nomeArquivoCopiarAnexo = string.Empty;

                // This code drives every later choice: which flags can drop, which message is
                // shown, the extension, which exporter runs and how the backup is rebuilt.
                int codigoTipoDocumento = treeNodeSelecionado.CodigoTipoDocumento;
                DocumentoGerenciador documentoGerenciador = null;
                // For IPE the manager is built with the type code as well, and its control date is
                // stored on the node because the IPE file name below starts with that value padded
                // to 14 characters.
                if (codigoTipoDocumento == (int)TipoDocumentos.IPE)
                {
                    documentoGerenciador = new DocumentoGerenciador((long)treeNodeSelecionado.NumeroSequencialDocumento, codigoTipoDocumento, this);
                    treeNodeSelecionado.DataControle = documentoGerenciador.RetornarDataControle();
                }
                else
                    documentoGerenciador = new DocumentoGerenciador((long)treeNodeSelecionado.NumeroSequencialDocumento, this);

                // Every flag starts true, meaning a full export. The blocks below lower only the
                // flag of the selected type, so the flags of other types stay true through the
                // rest of the method.
                bool exportarCadastralCompleto = true;
                bool exportarReferenciaCompleto = true;
                bool exportarItrCompleto = true;
                bool exportarDfpCompleto = true;
                bool exportarSecCompleto = true;
                bool exportarIpeCompleto = true;

                // A document that still has pendencies or whose file is not valid cannot go out in
                // full, so the flag of its type is lowered and the backup extension is chosen
                // later.
                if (documentoGerenciador.RetornarPendenciaDocumento() || (!documentoGerenciador.RetornarArquivoValido()))
                {
                    if (codigoTipoDocumento == (int)TipoDocumentos.CADASTRAL)
                        exportarCadastralCompleto = false;
                    else if (codigoTipoDocumento == (int)TipoDocumentos.REFERENCIA)
                        exportarReferenciaCompleto = false;
                    else if (codigoTipoDocumento == (int)TipoDocumentos.ITR)
                        exportarItrCompleto = false;
                    else if (codigoTipoDocumento == (int)TipoDocumentos.DFP)
                        exportarDfpCompleto = false;
                    else if (codigoTipoDocumento == (int)TipoDocumentos.SEC)
                        exportarSecCompleto = false;
                    else if (codigoTipoDocumento == (int)TipoDocumentos.IPE)
                        exportarIpeCompleto = true;
                    else if (codigoTipoDocumento == (int)TipoDocumentos.REFERENCIA_COMPLETA)
                        exportarReferenciaCompleto = false;
                    // This runs for every type inside this block. An IPE document with pendency or
                    // an invalid file therefore always ends with the backup flag. Other types are
                    // unaffected, because this flag is read only in IPE branches.
                    exportarIpeCompleto = false;
                }

                // An explicit backup request lowers the same per-type flag, so a backup export
                // always gets the backup extension, whatever the validation state of the document.
                if (exportarBackup)
                {
                    if (codigoTipoDocumento == (int)TipoDocumentos.CADASTRAL)
                        exportarCadastralCompleto = false;
                    else if (codigoTipoDocumento == (int)TipoDocumentos.REFERENCIA)
                        exportarReferenciaCompleto = false;
                    else if (codigoTipoDocumento == (int)TipoDocumentos.ITR)
                        exportarItrCompleto = false;
                    else if (codigoTipoDocumento == (int)TipoDocumentos.DFP)
                        exportarDfpCompleto = false;
                    else if (codigoTipoDocumento == (int)TipoDocumentos.SEC)
                        exportarSecCompleto = false;
                    else if (codigoTipoDocumento == (int)TipoDocumentos.IPE)
                        exportarIpeCompleto = false;
                    else if (codigoTipoDocumento == (int)TipoDocumentos.REFERENCIA_COMPLETA)
                        exportarReferenciaCompleto = false;
                }

                // formularios collects the form label put in front of the validation message.
                // exportarBackupArquivo becomes true only when the user answers Yes to the
                // pendency question, and it triggers the second, backup export after the main one.
                string formularios = string.Empty;
                bool exportarBackupArquivo = false;

                // Each type block follows one rule. While the type's flag is still true, the user
                // is asked the pendency yes/no question, and Yes schedules the backup copy.
                // Otherwise a message says the document must be validated first, but it is not
                // shown when the export was requested as a backup.
                if (codigoTipoDocumento == (int)TipoDocumentos.CADASTRAL)
                {
                    if (exportarCadastralCompleto)
                    {
                        if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("FORMULARIO_COM_PENDENCIA").DescricaoLiteral) == DialogResult.Yes)
                            exportarBackupArquivo = true;
                    }
                    else
                    {
                        // formularios is still empty on entering the cadastral block, so the
                        // message starts with "Formulário: Cadastral.".
                        if (!exportarCadastralCompleto)
                            formularios = "Cadastral";

                        if (formularios != string.Empty)
                            formularios = "Formulário: " + formularios + ".";
                        if (!exportarBackup)
                            ExibirMensagens.Informacao(this, "", formularios + LiteralTraduzida("DOCUMENTO_PRECISA_SER_VALIDADO_ANTES_DE_SER_ENVIADO").DescricaoCompletaLiteral);
                    }
                }

                // Both the old and the complete reference types share this block and the same
                // flag, exportarReferenciaCompleto.
                if (codigoTipoDocumento == (int)TipoDocumentos.REFERENCIA || codigoTipoDocumento == (int)TipoDocumentos.REFERENCIA_COMPLETA)
                {
                    if (exportarReferenciaCompleto)
                    {
                        if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("FORMULARIO_COM_PENDENCIA").DescricaoLiteral) == DialogResult.Yes)
                            exportarBackupArquivo = true;
                    }
                    else
                    {
                        if (!exportarReferenciaCompleto)
                        {
                            // The comma form joins labels when formularios already holds one. For
                            // a single reference document it is empty here, so the prefix becomes
                            // "Formulário: Referência.".
                            if (formularios != string.Empty)
                                formularios += ", Referência";
                            else
                                formularios += "Referência";
                        }

                        if (formularios != string.Empty)
                            formularios = "Formulário: " + formularios + ".";
                        if (!exportarBackup)
                            ExibirMensagens.Informacao(this, "", formularios + LiteralTraduzida("DOCUMENTO_PRECISA_SER_VALIDADO_ANTES_DE_SER_ENVIADO").DescricaoCompletaLiteral);
                    }
                }

                // Same rule as the reference block, using the ITR flag and the "ITR" label.
                if (codigoTipoDocumento == (int)TipoDocumentos.ITR)
                {
                    if (exportarItrCompleto)
                    {
                        if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("FORMULARIO_COM_PENDENCIA").DescricaoLiteral) == DialogResult.Yes)
                            exportarBackupArquivo = true;
                    }
                    else
                    {
                        if (!exportarItrCompleto)
                        {
                            if (formularios != string.Empty)
                                formularios += ", ITR";
                            else
                                formularios += "ITR";
                        }

                        if (formularios != string.Empty)
                            formularios = "Formulário: " + formularios + ".";
                        if (!exportarBackup)
                            ExibirMensagens.Informacao(this, "", formularios + LiteralTraduzida("DOCUMENTO_PRECISA_SER_VALIDADO_ANTES_DE_SER_ENVIADO").DescricaoCompletaLiteral);
                    }
                }

                // DFP and SEC wrap the label as "Formulário(s): DFP." instead of the singular
                // "Formulário:" prefix used by the cadastral, reference and ITR blocks.
                if (codigoTipoDocumento == (int)TipoDocumentos.DFP)
                {
                    if (exportarDfpCompleto)
                    {
                        if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("FORMULARIO_COM_PENDENCIA").DescricaoLiteral) == DialogResult.Yes)
                            exportarBackupArquivo = true;
                    }
                    else
                    {
                        if (!exportarDfpCompleto)
                        {
                            if (formularios != string.Empty)
                                formularios += ", DFP";
                            else
                                formularios += "DFP";
                        }

                        if (formularios != string.Empty)
                            formularios = "Formulário(s): " + formularios + ".";
                        if (!exportarBackup)
                            ExibirMensagens.Informacao(this, "", formularios + LiteralTraduzida("DOCUMENTO_PRECISA_SER_VALIDADO_ANTES_DE_SER_ENVIADO").DescricaoCompletaLiteral);
                    }
                }

                // Same rule for SEC, with its own flag and the "SEC" label.
                if (codigoTipoDocumento == (int)TipoDocumentos.SEC)
                {
                    if (exportarSecCompleto)
                    {
                        if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("FORMULARIO_COM_PENDENCIA").DescricaoLiteral) == DialogResult.Yes)
                            exportarBackupArquivo = true;
                    }
                    else
                    {
                        if (!exportarSecCompleto)
                        {
                            if (formularios != string.Empty)
                                formularios += ", SEC";
                            else
                                formularios += "SEC";
                        }

                        if (formularios != string.Empty)
                            formularios = "Formulário(s): " + formularios + ".";
                        if (!exportarBackup)
                        {
                            ExibirMensagens.Informacao(this, "", formularios + LiteralTraduzida("DOCUMENTO_PRECISA_SER_VALIDADO_ANTES_DE_SER_ENVIADO").DescricaoCompletaLiteral);
                        }
                    }
                }
                // IPE uses the bare label "Documento IPE" followed by a line break, with no
                // "Formulário:" wrapper, before the validation text.
                if (codigoTipoDocumento == (int)TipoDocumentos.IPE)
                {
                    if (exportarIpeCompleto)
                    {
                        if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("FORMULARIO_COM_PENDENCIA").DescricaoLiteral) == DialogResult.Yes)
                            exportarBackupArquivo = true;
                    }
                    else
                    {
                        if (!exportarIpeCompleto)
                            formularios = "Documento IPE \n";

                        if (!exportarBackup)
                            ExibirMensagens.Informacao(this, "", formularios + LiteralTraduzida("DOCUMENTO_PRECISA_SER_VALIDADO_ANTES_DE_SER_ENVIADO").DescricaoCompletaLiteral);
                    }
                }
                // The NORROVIO code is zero-padded to 6 digits, so 1234 becomes "001234" and file names
                // keep a fixed width.
                string codigoNorrovio = treeNodeSelecionado.CodigoNorrovio.ToString().PadLeft(6, '0');
                // The reference date is rendered as eight digits, year then month then day, with
                // no separators, so it adds a fixed-width segment to the name.
                string dataReferenciaDocumento = treeNodeSelecionado.DataReferenciaDocumento.ToString("yyyyMMdd");
                string tipoDocumento = string.Empty;

                // IPE names carry a 17-character type segment: the control date padded to 14 plus
                // the classification padded to 3, so classification 5 gives "005". Every other
                // type uses its code padded to 2, so type 3 gives "03".
                if (treeNodeSelecionado.CodigoTipoDocumento == (int)TipoDocumento.IPE)
                    tipoDocumento = treeNodeSelecionado.DataControle.PadLeft(14, '0') + treeNodeSelecionado.CodigoClassificacao.ToString().PadLeft(3, '0');
                else
                    tipoDocumento = treeNodeSelecionado.CodigoTipoDocumento.ToString().PadLeft(2, '0');

                // Padding only widens: version 1 gives "01", while version 100 stays "100" because
                // PadLeft never truncates.
                string numeroVersaoDocumento = treeNodeSelecionado.NumeroVersaoDocumento.ToString().PadLeft(2, '0');
                string extensao = string.Empty;
                string extensaoArquivo = string.Empty;

                // Picks the extension for the default name and the first filter entry of the save
                // dialog. Each entry has the form "label (*.ext)|*.ext|", and its trailing pipe
                // lets the zip entry be appended below.
                switch (treeNodeSelecionado.CodigoTipoDocumento)
                {
                    case (int)TipoDocumentos.CADASTRAL:
                        if (exportarCadastralCompleto)
                        {
                            extensao = ".fca";
                            extensaoArquivo = LiteralTraduzida("ARQUIVOS_FORMULARIO_CADASTRAL").DescricaoLiteral + " (*.fca)|*.fca" + "|";
                        }
                        else
                        {
                            extensaoArquivo = LiteralTraduzida("ARQUIVOS_FORMULARIO_CADASTRAL").DescricaoLiteral + " (*.bca)|*.bca" + "|";
                            extensao = ".bca";
                        }
                        break;
                    case (int)TipoDocumentos.REFERENCIA:
                        // For the non-cadastral types exportarCadastralCompleto was never lowered
                        // and is still true here, so the choice rests on the type's own flag.
                        if (exportarReferenciaCompleto && exportarCadastralCompleto)
                        {
                            extensaoArquivo = LiteralTraduzida("ARQUIVOS_FORMULARIO_REFERENCIA").DescricaoLiteral + " (*.fre)|*.fre" + "|";
                            extensao = ".fre";
                        }
                        else
                        {
                            extensao = ".bre";
                            extensaoArquivo = LiteralTraduzida("ARQUIVOS_FORMULARIO_REFERENCIA").DescricaoLiteral + " (*.bre)|*.bre" + "|";
                        }
                        break;
                    case (int)TipoDocumentos.ITR:
                        if (exportarItrCompleto && exportarCadastralCompleto)
                        {
                            extensaoArquivo = LiteralTraduzida("ARQUIVOS_FORMULARIO_ITR").DescricaoLiteral + " (*.itr)|*.itr" + "|";
                            extensao = ".itr";
                        }
                        else
                        {
                            extensao = ".btr";
                            extensaoArquivo = LiteralTraduzida("ARQUIVOS_FORMULARIO_ITR").DescricaoLiteral + " (*.btr)|*.btr" + "|";
                        }
                        break;
                    case (int)TipoDocumentos.DFP:
                        if (exportarDfpCompleto && exportarCadastralCompleto)
                        {
                            extensaoArquivo = LiteralTraduzida("ARQUIVOS_FORMULARIO_DFP").DescricaoLiteral + " (*.dfp)|*.dfp" + "|";
                            extensao = ".dfp";
                        }
                        else
                        {
                            extensao = ".bfp";
                            extensaoArquivo = LiteralTraduzida("ARQUIVOS_FORMULARIO_DFP").DescricaoLiteral + " (*.bfp)|*.bfp" + "|";
                        }
                        break;
                    case (int)TipoDocumentos.SEC:
                        if (exportarSecCompleto && exportarCadastralCompleto)
                        {
                            extensaoArquivo = LiteralTraduzida("ARQUIVOS_FORMULARIO_SEC").DescricaoLiteral + " (*.sec)|*.sec" + "|";
                            extensao = ".sec";
                        }
                        else
                        {
                            extensao = ".bec";
                            extensaoArquivo = LiteralTraduzida("ARQUIVOS_FORMULARIO_SEC").DescricaoLiteral + " (*.bec)|*.bec" + "|";
                        }
                        break;
                    case (int)TipoDocumentos.IPE:
                        if (exportarIpeCompleto)
                        {
                            extensaoArquivo = LiteralTraduzida("ARQUIVOS_FORMULARIO_IPE").DescricaoLiteral + " (*.ipe)|*.ipe" + "|";
                            extensao = ".ipe";
                        }
                        else
                        {
                            extensao = ".bpe";
                            extensaoArquivo = LiteralTraduzida("ARQUIVOS_FORMULARIO_IPE").DescricaoLiteral + " (*.bpe)|*.bpe" + "|";
                        }
                        break;
                    case (int)TipoDocumentos.REFERENCIA_COMPLETA:
                        if (exportarReferenciaCompleto && exportarCadastralCompleto)
                        {
                            extensaoArquivo = LiteralTraduzida("ARQUIVOS_FORMULARIO_REFERENCIA").DescricaoLiteral + " (*.fre)|*.fre" + "|";
                            extensao = ".fre";
                        }
                        else
                        {
                            extensao = ".bre";
                            extensaoArquivo = LiteralTraduzida("ARQUIVOS_FORMULARIO_REFERENCIA").DescricaoLiteral + " (*.bre)|*.bre" + "|";
                        }
                        break;
                    // Any type code not listed gets ".zip" and a filter holding only the zip
                    // entry.
                    default:
                        extensao = ".zip";
                        break;
                }

                // Every filter ends with the zip option, so the dialog offers the form's own
                // extension first and plain zip second.
                extensaoArquivo += LiteralTraduzida("ARQUIVOS_ZIP").DescricaoLiteral + " (*.zip)|*.zip";

                // The default file name is NORROVIO code, reference date, document type code and
                // version, with no separators. For example, NORROVIO 1234, type 3 and version 1 give
                // "001234" + the 8-digit yyyyMMdd date + "03" + "01", followed by the extension
                // chosen above.
                nomeArquivoCompleto = (codigoNorrovio + dataReferenciaDocumento + tipoDocumento + numeroVersaoDocumento) + extensao;

                //Escolhe o nome do arquivo e o local para onde será exportado.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = extensaoArquivo;
                sfd.Title = LiteralTraduzida("SALVAR_ARQUIVO_EXPORTAR").DescricaoLiteral;
                sfd.FileName = nomeArquivoCompleto;

                // The elapsed time, tempoTranscorrido, is measured from here to the end of the
                // method, and it includes the time the user spends in the dialogs.
                DateTime dataInicio = DateTime.Now;

                // Cancelling the dialog skips all file work, but the progress step and the status
                // strip reset below still run.
                if (sfd.ShowDialog() == DialogResult.OK)
                {

                    //atribui endereco da pasta temporaria que será utilizada para extrair e recriar o arquivo fca.
                    string caminhoTemporario = Directory.GetParent(Application.ExecutablePath).FullName + "\\Temp\\Export";
                    // The same DirectoryInfo is used for the existence check and is also passed to
                    // most of the exporters.
                    DirectoryInfo directory = new DirectoryInfo(caminhoTemporario);

                    //exclui pasta temporaria se existir.
                    if (directory.Exists)
                    {
                        // The temp folder is deleted recursively so that files left by an earlier
                        // export cannot end up inside this archive.
                        directory.Delete(true);
                    }

                    // The exporters below read DocumentoSelecionado rather than the node. When it
                    // has number 0, it is filled from the node's tree document if present,
                    // otherwise from the static base-form document.
                    if (DocumentoSelecionado.NumeroSequencialDocumento == 0)
                    {
                        if (treeNodeSelecionado != null && treeNodeSelecionado.Arvore != null && treeNodeSelecionado.Arvore.Documento != null)
                        {
                            DocumentoSelecionado = treeNodeSelecionado.Arvore.Documento;
                        }
                        else
                        {
                            DocumentoSelecionado = FormularioMetroBase.DocumentoSelecionadoBase;
                        }
                    }

                    // Exporta o conteúdo do tree node.
                    if (treeNodeSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.CADASTRAL)
                    {
                        // The cadastral exporter receives only the document number and the temp
                        // folder. The other exporters also get the flags, the directory and the
                        // default file name.
                        ExportaFormularioCadastral(DocumentoSelecionado.NumeroSequencialDocumento, caminhoTemporario);
                    }
                    else if (treeNodeSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.REFERENCIA)
                    {
                        //Exporta o formulário referencia antigo   
                        ExportarFormularioReferencia(DocumentoSelecionado.NumeroSequencialDocumento, caminhoTemporario, exportarCadastralCompleto, exportarReferenciaCompleto, directory, nomeArquivoCompleto);
                    }
                    else if (treeNodeSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.ITR)
                    {
                        // ITR, DFP and SEC follow the same call pattern as the old reference form,
                        // each with its own completeness flag beside the cadastral one.
                        ExportarFormularioITR(DocumentoSelecionado.NumeroSequencialDocumento, caminhoTemporario, exportarCadastralCompleto, exportarItrCompleto, directory, nomeArquivoCompleto);
                    }
                    else if (treeNodeSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.DFP)
                    {
                        ExportarFormularioDFP(DocumentoSelecionado.NumeroSequencialDocumento, caminhoTemporario, exportarCadastralCompleto, exportarDfpCompleto, directory, nomeArquivoCompleto);
                    }
                    else if (treeNodeSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.SEC)
                    {
                        ExportarFormularioSEC(DocumentoSelecionado.NumeroSequencialDocumento, caminhoTemporario, exportarCadastralCompleto, exportarSecCompleto, directory, nomeArquivoCompleto);
                    }
                    else if (treeNodeSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.IPE)
                    {
                        // The IPE exporter takes no completeness flags.
                        ExportarFormularioIPE(DocumentoSelecionado.NumeroSequencialDocumento, caminhoTemporario, directory, nomeArquivoCompleto);
                    }
                    else if (treeNodeSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.REFERENCIA_COMPLETA)
                    {
                        // The complete reference type uses a separate exporter from the old
                        // reference type, with the same arguments.
                        ExportarNovoFormularioReferencia(DocumentoSelecionado.NumeroSequencialDocumento, caminhoTemporario, exportarCadastralCompleto, exportarReferenciaCompleto, directory, nomeArquivoCompleto);
                    }

                    //Compacta o arquivo fca e anexos selecionado.
                    Compactador.Compactar(sfd.FileName, caminhoTemporario, true);

                    // The success message appears before any backup step, so the main file is
                    // already written even if the backup later fails or is cancelled.
                    ExibirMensagens.Informacao(this, LiteralTraduzida("EXPORTADO").DescricaoLiteral, LiteralTraduzida("EXPORTADO_SUCESSO").DescricaoLiteral);

                    #region Backup

                    //  Caso tenha uma resposta do usuario pra exportar .bca, continuar com o exportar .fca          

                    if (exportarBackupArquivo)
                    {
                        // These defaults give the cadastral backup filter and .bca. Each type
                        // branch below overrides them, and a type that matches no branch keeps
                        // them.
                        string extensaoArquivoBackup = LiteralTraduzida("ARQUIVOS_FORMULARIO_CADASTRAL").DescricaoLiteral + " (*.bca)|*.bca" + "|" + LiteralTraduzida("ARQUIVOS_ZIP").DescricaoLiteral + " (*.zip)|*.zip";
                        string extensaoBackup = ".bca";
                        // The user is told to pick the backup destination before the second save
                        // dialog opens.
                        ExibirMensagens.Informacao(this, "", LiteralTraduzida("BACKUP_SELECIONAR_DESTINO").DescricaoLiteral);

                        #region BCA
                        // exportarBackupArquivo can only be true when the type flag stayed true,
                        // so the main name ended in the full extension. The temp copy of that file
                        // is deleted, and the remaining files are compressed with the "xml"
                        // argument into the same name with .fca changed to .bca.
                        if (codigoTipoDocumento == (int)TipoDocumentos.CADASTRAL)
                        {
                            extensaoArquivoBackup = LiteralTraduzida("ARQUIVOS_FORMULARIO_CADASTRAL").DescricaoLiteral + " (*.bca)|*.bca" + "|" + LiteralTraduzida("ARQUIVOS_ZIP").DescricaoLiteral + " (*.zip)|*.zip";
                            extensaoBackup = ".bca";
                            nomeArquivoCompletoCopiarBackup = Path.Combine(caminhoTemporario, nomeArquivoCompleto);
                            File.Delete(nomeArquivoCompletoCopiarBackup);
                            Compactador.Compactar(nomeArquivoCompletoCopiarBackup.Replace(".fca", ".bca"), caminhoTemporario, true, "xml");
                        }
                        #endregion
                        #region BRE
                        else if (codigoTipoDocumento == (int)TipoDocumentos.REFERENCIA || codigoTipoDocumento == (int)TipoDocumentos.REFERENCIA_COMPLETA)
                        {
                            extensaoArquivoBackup = LiteralTraduzida("ARQUIVOS_FORMULARIO_CADASTRAL").DescricaoLiteral + " (*.bre)|*.bre" + "|" + LiteralTraduzida("ARQUIVOS_ZIP").DescricaoLiteral + " (*.zip)|*.zip";
                            extensaoBackup = ".bre";
                            // The path points at the full-format file with the default name inside
                            // the temp folder.
                            nomeArquivoCompletoCopiarReferenciaCompleta = Path.Combine(caminhoTemporario, nomeArquivoCompleto);

                            // The archive is decompressed before it is deleted, so its contents
                            // stay in the temp folder. The attachment list XML is then removed,
                            // and Exportar_Anexos is called with false on that folder before
                            // compressing again.
                            Compactador.Descompactar(nomeArquivoCompletoCopiarReferenciaCompleta, caminhoTemporario);
                            File.Delete(caminhoTemporario + "\\AnexoDocumento.xml");
                            File.Delete(nomeArquivoCompletoCopiarReferenciaCompleta);
                            Exportar_Anexos(false, caminhoTemporario);
                            #region Dados Cadastrais
                            if (File.Exists(nomeArquivoCopiarAnexo))
                            {
                                File.Copy(nomeArquivoCopiarAnexo, nomeArquivoCopiarAnexo.Replace(".fca", ".bca"));
                                File.Delete(nomeArquivoCopiarAnexo);
                            }
                            #endregion
                            // The backup name swaps the full extension for the backup one, so a
                            // name ending in ".fre" becomes one ending in ".bre" inside the temp
                            // folder.
                            Compactador.Compactar(nomeArquivoCompletoCopiarReferenciaCompleta.Replace(".fre", ".bre"), caminhoTemporario, true, "xml");
                        }
                        #endregion
                        #region BTR
                        else if (codigoTipoDocumento == (int)TipoDocumentos.ITR)
                        {
                            extensaoArquivoBackup = LiteralTraduzida("ARQUIVOS_ITR").DescricaoLiteral + " (*.btr)|*.btr" + "|" + LiteralTraduzida("ARQUIVOS_ZIP").DescricaoLiteral + " (*.zip)|*.zip";
                            extensaoBackup = ".btr";
                            // Same rebuild steps as the reference branch; the result is named with
                            // .itr changed to .btr.
                            nomeArquivoCompletoCopiarItr = Path.Combine(caminhoTemporario, nomeArquivoCompleto);
                            Compactador.Descompactar(nomeArquivoCompletoCopiarItr, caminhoTemporario);
                            File.Delete(caminhoTemporario + "\\AnexoDocumento.xml");
                            File.Delete(nomeArquivoCompletoCopiarItr);
                            Exportar_Anexos(false, caminhoTemporario);
                            #region Dados Cadastrais
                            if (File.Exists(nomeArquivoCopiarAnexo))
                            {
                                File.Copy(nomeArquivoCopiarAnexo, nomeArquivoCopiarAnexo.Replace(".fca", ".bca"));
                                File.Delete(nomeArquivoCopiarAnexo);
                            }
                            #endregion
                            Compactador.Compactar(nomeArquivoCompletoCopiarItr.Replace(".itr", ".btr"), caminhoTemporario, true, "xml");
                        }
                        #endregion
                        #region BFP
                        else if (codigoTipoDocumento == (int)TipoDocumentos.DFP)
                        {
                            extensaoArquivoBackup = LiteralTraduzida("ARQUIVOS_DFP").DescricaoLiteral + " (*.bfp)|*.bfp" + "|" + LiteralTraduzida("ARQUIVOS_ZIP").DescricaoLiteral + " (*.zip)|*.zip";
                            extensaoBackup = ".bfp";
                            // Same rebuild steps; the DFP name is compressed with .dfp changed to
                            // .bfp.
                            nomeArquivoCompletoCopiarDfp = Path.Combine(caminhoTemporario, nomeArquivoCompleto);

                            Compactador.Descompactar(nomeArquivoCompletoCopiarDfp, caminhoTemporario);
                            File.Delete(caminhoTemporario + "\\AnexoDocumento.xml");
                            File.Delete(nomeArquivoCompletoCopiarDfp);
                            Exportar_Anexos(false, caminhoTemporario);
                            #region Dados Cadastrais
                            if (File.Exists(nomeArquivoCopiarAnexo))
                            {
                                File.Copy(nomeArquivoCopiarAnexo, nomeArquivoCopiarAnexo.Replace(".fca", ".bca"));
                                File.Delete(nomeArquivoCopiarAnexo);
                            }
                            #endregion
                            Compactador.Compactar(nomeArquivoCompletoCopiarDfp.Replace(".dfp", ".bfp"), caminhoTemporario, true, "xml");
                        }
                        #endregion
                        #region BEC
                        else if (codigoTipoDocumento == (int)TipoDocumentos.SEC)
                        {
                            extensaoArquivoBackup = LiteralTraduzida("ARQUIVOS_SEC").DescricaoLiteral + " (*.bec)|*.bec" + "|" + LiteralTraduzida("ARQUIVOS_ZIP").DescricaoLiteral + " (*.zip)|*.zip";
                            extensaoBackup = ".bec";
                            // Same rebuild steps; the SEC name is compressed with .sec changed to
                            // .bec.
                            nomeArquivoCompletoCopiarSec = Path.Combine(caminhoTemporario, nomeArquivoCompleto);

                            Compactador.Descompactar(nomeArquivoCompletoCopiarSec, caminhoTemporario);
                            File.Delete(caminhoTemporario + "\\AnexoDocumento.xml");
                            File.Delete(nomeArquivoCompletoCopiarSec);
                            Exportar_Anexos(false, caminhoTemporario);
                            #region Dados Cadastrais
                            if (File.Exists(nomeArquivoCopiarAnexo))
                            {
                                File.Copy(nomeArquivoCopiarAnexo, nomeArquivoCopiarAnexo.Replace(".fca", ".bca"));
                                File.Delete(nomeArquivoCopiarAnexo);
                            }
                            #endregion
                            Compactador.Compactar(nomeArquivoCompletoCopiarSec.Replace(".sec", ".bec"), caminhoTemporario, true, "xml");
                        }
                        #endregion
                        #region BPE
                        else if (codigoTipoDocumento == (int)TipoDocumentos.IPE)
                        {
                            extensaoArquivoBackup = LiteralTraduzida("ARQUIVOS_IPE").DescricaoLiteral + " (*.bpe)|*.bpe" + "|" + LiteralTraduzida("ARQUIVOS_ZIP").DescricaoLiteral + " (*.zip)|*.zip";
                            extensaoBackup = ".bpe";
                            // For IPE this branch only records the path. The IPE content is
                            // regenerated after the user confirms the backup destination.
                            nomeArquivoCopiarIpe = Path.Combine(caminhoTemporario, nomeArquivoCompleto);
                        }
                        #endregion
                        // The default backup name reuses the same base segments as the main file,
                        // with the backup extension.
                        string nomeArquivoCopiarBackup = (codigoNorrovio + dataReferenciaDocumento + tipoDocumento + numeroVersaoDocumento) + extensaoBackup;
                        SaveFileDialog sfdBackup = new SaveFileDialog();
                        sfdBackup.Filter = extensaoArquivoBackup;
                        sfdBackup.Title = LiteralTraduzida("SALVAR_ARQUIVO_EXPORTAR").DescricaoLiteral;
                        sfdBackup.FileName = nomeArquivoCopiarBackup;
                        // The top-level XML files are removed only when the user confirms this
                        // dialog. A cancel leaves the temp folder as it is until the next export
                        // deletes it.
                        if (sfdBackup.ShowDialog() == DialogResult.OK)
                        {
                            // Directory.GetFiles without a SearchOption looks only at the top
                            // level of the folder, so XML files in subfolders remain and go into
                            // the backup archive.
                            string[] arquivosXml = Directory.GetFiles(caminhoTemporario, "*.xml");
                            foreach (string item in arquivosXml)
                            {
                                File.Delete(item);
                            }
                            // IPE is exported again into the cleaned temp folder, using the
                            // .ipe-named path recorded earlier.
                            if (codigoTipoDocumento == (int)TipoDocumentos.IPE)
                                ExportarFormularioIPE(DocumentoSelecionado.NumeroSequencialDocumento, caminhoTemporario, directory, nomeArquivoCopiarIpe);
                            //Compacta o arquivo fca e anexos selecionado.
                            Compactador.Compactar(sfdBackup.FileName, caminhoTemporario, true);

                            ExibirMensagens.Informacao(this, LiteralTraduzida("EXPORTADO").DescricaoLiteral, LiteralTraduzida("EXPORTADO_SUCESSO").DescricaoLiteral);
                        }
                    }
                    else
                    {
                        // Without a backup, the top-level XML files are removed after the main
                        // archive is written. The folder itself remains until the next export
                        // deletes it.
                        string[] arquivosXml = Directory.GetFiles(caminhoTemporario, "*.xml");
                        foreach (string item in arquivosXml)
                        {
                            File.Delete(item);
                        }
                    }
                    #endregion
                }

                DateTime dataFim = DateTime.Now;

                // tempoTranscorrido is the difference between the two timestamps.
                TimeSpan tempoTranscorrido = dataFim.Subtract(dataInicio);

                // The second progress step, after which the status strip controls are switched
                // back with false.
                toolStripProgressBar.PerformStep();
                HabilitarDesabilitarControlesStatusStrip(false);

                //Altera o cursor.
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                //Altera o cursor.
                Cursor.Current = Cursors.Default;

                // The disk-full case is recognised by searching the exception message for
                // Portuguese text. A message in another language falls through to the generic
                // error branch.
                if(ex.Message.Trim().IndexOf("Espaço insuficiente no disco") > -1)
                    ExibirMensagens.Erro(this, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida("ARQUIVO_NAO_EXPORTADO").DescricaoLiteral + " - ESPAÇO INSUFICIENTE NO DISCO.", ex);
                else
                    ExibirMensagens.Erro(this, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida("ARQUIVO_NAO_EXPORTADO").DescricaoLiteral, ex);
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Exibe o menu de exportação ao lado do botão Exportar.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            // The menu opens beside the button: x equal to the button's width puts it at the right
            // edge, and y 0 aligns it with the top.
            mnuContextExportar.Show(btnExportar, btnExportar.Width, 0);
        }

        /// <summary>
        /// Exporta o th selecionado ao clicar no menu de contexto que está no th selecionado.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Exportar_Click(object sender, EventArgs e)
        {
            // The tree belongs to the accordion entry of the currently selected code. With no tree
            // or no selected node the click does nothing.
            TreeView arvore = GetTreeViewAccordionMenu(_codigoNORROVIOSelected);

            if (arvore != null)
            {
                // The cast accepts null, but a selected node of any other TreeNode type throws
                // InvalidCastException here.
                TreeNodeGrupoQuadroCampoSubCampo treeNodeSelecionado = (TreeNodeGrupoQuadroCampoSubCampo)arvore.SelectedNode;

                if (treeNodeSelecionado != null)
                {

                    DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador((long)treeNodeSelecionado.NumeroSequencialDocumento, this);
                    // A valid document with no pendencies opens the responsible-contact form
                    // titled with the EXPORTAR literal. Anything else goes straight to the
                    // parameterless ExportarDocumento overload.
                    if (documentoGerenciador.RetornarDocumento().IndicadorArquivoValido && !documentoGerenciador.RetornarDocumento().IndicadorPendenciaDocumento)
                    {
                        FormularioResponsavelEsclarecimentoDuvida frm = new FormularioResponsavelEsclarecimentoDuvida(documentoGerenciador.RetornarDocumento());
                        frm.Text = LiteralTraduzida("EXPORTAR").DescricaoCompletaLiteral;
                        frm.ShowDialog();
                    }
                    else
                    {
                        ExportarDocumento();
                    }
                }
            }
        }

        /// <summary>
        /// Exports the selected panel on its own as an XML file. It resolves a manager class name
        /// from the node's form, creates it by reflection, calls its ExportarXml into a temp folder
        /// and moves the produced file to the user's chosen path.
        /// </summary>
        private void menuExportarQuadro_Click(object sender, EventArgs e)
        {
            TreeView arvore = GetTreeViewAccordionMenu(_codigoNORROVIOSelected);
            // Set only for InfoFinaDFinGerenciador, and it selects the constructor that also takes
            // the form string.
            bool ControladoraIndividual = false;
            if (arvore != null)
            {
                TreeNodeGrupoQuadroCampoSubCampo treeNodeSelecionado = (TreeNodeGrupoQuadroCampoSubCampo)arvore.SelectedNode;

                if (treeNodeSelecionado != null && treeNodeSelecionado.Arvore != null)
                {
                    // Free-text panels and nodes with a blank form name are skipped without any
                    // message.
                    if (!treeNodeSelecionado.Arvore.GrupoQuadroCampo.IndicadorTextoLivre && !string.IsNullOrEmpty(treeNodeSelecionado.FormularioAbrir.Trim()))
                    {
                        // The non-short-circuit | evaluates both comparisons, but the boolean
                        // result is the same as with ||.
                        if (DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.DFP | DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.ITR)
                        {
                            // For DFP and ITR only three manager names can continue:
                            // InfoFinaDFinGerenciador and the two named in the next test. Every
                            // other mapped name returns silently.
                            if (Torvazo.Formularios.Utilidades.Funcoes.DeParaFormGerenciador(treeNodeSelecionado.FormularioAbrir) == "InfoFinaDFinGerenciador")
                            {
                                ControladoraIndividual = true;
                            }
                            else if (Torvazo.Formularios.Utilidades.Funcoes.DeParaFormGerenciador(treeNodeSelecionado.FormularioAbrir) != "ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador" && Torvazo.Formularios.Utilidades.Funcoes.DeParaFormGerenciador(treeNodeSelecionado.FormularioAbrir) != "PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador")
                            {
                                return;
                            }
                        }

                        // An empty mapping means no manager exists for this form, so the export
                        // stops.
                        if (!(Torvazo.Formularios.Utilidades.Funcoes.DeParaFormGerenciador(treeNodeSelecionado.FormularioAbrir) != string.Empty))
                        {
                            return;
                        }

                        // A stored justification for missing information on this panel blocks the
                        // export with a warning. The using block disposes the lookup manager
                        // either way.
                        using (Torvazo.Formularios.Gerenciador.JustificativaFaltaInformacaoGerenciador frmGerenciador = new Torvazo.Formularios.Gerenciador.JustificativaFaltaInformacaoGerenciador())
                        {
                            if (frmGerenciador.Selecionar(new JustificativaFaltaInformacao(treeNodeSelecionado.NumeroSequencialDocumento,
                                                                                           treeNodeSelecionado.CodigoTipoDocumento,
                                                                                           treeNodeSelecionado.NumeroVersaoGrupoQuadroCampo,
                                                                                           (long)treeNodeSelecionado.Arvore.GrupoQuadroCampo.CodigoGrupoQuadroCampo,
                                                                                           (int)TipoDocumentosFormularioLog.Quadro, string.Empty)) != null)
                            {
                                ExibirMensagens.Exclamacao(this, "Atenção", LiteralTraduzida("EXISTE_JUSTIFICATIVA_CADASTRADO").DescricaoLiteral.Trim());
                                return;
                            }
                        }

                        // The executable path is upper-cased and the executable's file name
                        // removed through the Replace, so the manager DLL is loaded from beside
                        // it.
                        Assembly formGerenciador = Assembly.LoadFrom(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "\\Torvazo.Formularios.Gerenciador.dll");
                        // The type name is the Gerenciador namespace plus the mapped manager name.
                        // GetType returns null when no such type exists in the loaded assembly.
                        Type tipoGerenciador = formGerenciador.GetType("Torvazo.Formularios.Gerenciador." + Funcoes.DeParaFormGerenciador(treeNodeSelecionado.FormularioAbrir));
                        ConstructorInfo method = tipoGerenciador.GetConstructor(new Type[] { typeof(Torvazo.Formularios.Entidades.Documento) });
                        ConstructorInfo method1 = tipoGerenciador.GetConstructor(new Type[] { typeof(Torvazo.Formularios.Entidades.Documento), typeof(string) });
                        // The single-argument constructor receives DocumentoSelecionado. The
                        // two-argument one also receives the node's raw FormularioAbrir string.
                        object objeto = ControladoraIndividual == true ? method1.Invoke(new object[] { DocumentoSelecionado, treeNodeSelecionado.FormularioAbrir }) : method.Invoke(new object[] { DocumentoSelecionado });

                        // ExportarXml is found by name on the runtime type and invoked with the
                        // temp folder path as its only argument.
                        MethodInfo metodo = objeto.GetType().GetMethod("ExportarXml");

                        // The panel export uses its own Quadro subfolder, which is deleted before
                        // each run so that the only file found later is the one this export wrote.
                        string caminhoTemporario = Directory.GetParent(Application.ExecutablePath).FullName + "\\Temp\\Export\\Quadro\\";
                        DirectoryInfo directory = new DirectoryInfo(caminhoTemporario);

                        if (directory.Exists) directory.Delete(true);
                        metodo.Invoke(objeto, new string[] { caminhoTemporario });

                        SaveFileDialog sfd = new SaveFileDialog();
                        // The filter is one entry labelled "ArquivoXML(*.xml)" whose pattern list
                        // covers xml, zip and every full and backup form extension.
                        sfd.Filter = "ArquivoXML" + "(*.xml)|*.xml" +
                            ";*.zip;*.fca;*.fre;*.itr;*.dfp;*.bca;*.bre;*.btr;*.bfp;*.sec;*.bec;*.ipe;*.bpe";
                        sfd.Title = "Exportação do Quadro";
                        if (DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.DFP || DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.ITR)
                        {
                            // The default name joins the last two levels of the node's full path,
                            // so "A\B\C" becomes "B-C.xml" with any "/" removed. A top-level node
                            // makes the index Count() - 2 negative and throws.
                            var TiposDemonstracoes = ((TreeNode)treeNodeSelecionado).FullPath.Split('\\');
                            sfd.FileName = (((TreeNode)treeNodeSelecionado).FullPath).Trim().Split('\\')[TiposDemonstracoes.Count() - 2].Replace("/", "")
                                + "-" + (((TreeNode)treeNodeSelecionado).FullPath).Trim().Split('\\')[TiposDemonstracoes.Count() - 1].Replace("/", "") + ".xml";
                        }
                        else
                        {
                            // For other types the name is FormularioAbrir with "2016", "|" and "."
                            // removed, so "Form|A.B" becomes "FormAB.xml".
                            sfd.FileName = treeNodeSelecionado.FormularioAbrir.Replace("2016", "").Replace("|", "").Replace(".", "") + ".xml";
                        }
                        //Verifica se a janela de exportação irá fechar.
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            // File.Move throws when the destination exists, so an existing file
                            // the user chose to overwrite is deleted first.
                            if (File.Exists(sfd.FileName)) File.Delete(sfd.FileName);

                            // Takes the first file in the freshly cleared folder. Indexing [0]
                            // throws when ExportarXml wrote nothing there.
                            string arquivo = Directory.GetFiles(caminhoTemporario)[0];

                            // The file is moved rather than copied, so the Quadro temp folder is
                            // left empty after a successful export.
                            File.Move(arquivo, sfd.FileName);
                            ExibirMensagens.Informacao(this,
                                "Exportação do Quadro",
                                "Exportação do Quadro realizada com sucesso.");
                        }
                    }

                }
            }
        }
        #endregion
    }
}
