/*
 * Shows a choice for an attachment already stored against a form field: view its PDF, import a
 * replacement, remove it, or save a copy of the stored original. Both constructors funnel into one
 * initializer that stores the caller's context in fields, and the Load handler translates every
 * caption and disables options. The OK handler acts on whichever radio button is checked and then
 * closes the form. Import and copy each open a file dialog whose FileOk handler does the real work
 * before ShowDialog returns. The remove, copy and save paths read the record key from fixed-width
 * digit fields inside _nomeArquivo.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Relatorios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
	public partial class FormularioOpcoesAbrirImportarArquivo : FormularioBase
    {
        /// <summary>
        /// Stored attachment supplied by the caller; its PDF bytes feed the view option, its
        /// original bytes decide whether copying is offered, and its key fields identify the record
        /// an import overwrites.
        /// </summary>
        private AnexoDocumento _arquivoOriginalBanco;
        private bool _arquivoPdf;
        /// <summary>
        /// Folder prefix joined directly to _nomeArquivo, so it must already end with a separator
        /// for the result to be a path inside it.
        /// </summary>
        private string _path;
        /// <summary>
        /// Read positionally: chars 0-5 document number, 6-9 group, 10-13 quadro, 14-17 campo,
        /// 18-21 subcampo, 22-25 free-text item; it needs at least 26 digits or Substring throws.
        /// </summary>
        private string _nomeArquivo;
        /// <summary>
        /// When true, only the view option stays usable.
        /// </summary>
        private bool _protocoloAtualizado;
        /// <summary>
        /// Only tested for null; a non-null value makes removal also reset the financial statement
        /// record.
        /// </summary>
        private FormularioMdi _formularioMdi;

        /// <summary>
        /// Used when the caller has protocol state and an MDI form; the two-argument-shorter
        /// overload below passes false and null instead.
        /// </summary>
        public FormularioOpcoesAbrirImportarArquivo(bool arquivoPdf, AnexoDocumento arquivoOriginalBanco, string path, string nomeArquivo, bool protocoloAtualizado, FormularioMdi formularioMdi)
        {
            FormularioOpcoesAbrirImportarArquivoPrivado(arquivoPdf, arquivoOriginalBanco, path, nomeArquivo, protocoloAtualizado, formularioMdi);
        }

        public FormularioOpcoesAbrirImportarArquivo(bool arquivoPdf, AnexoDocumento arquivoOriginalBanco, string path, string nomeArquivo)
        {
            FormularioOpcoesAbrirImportarArquivoPrivado(arquivoPdf, arquivoOriginalBanco, path, nomeArquivo, false, null);
        }

        /// <summary>
        /// Runs InitializeComponent first so the designer's controls exist before the Load handler,
        /// which reads the fields set here.
        /// </summary>
        private void FormularioOpcoesAbrirImportarArquivoPrivado(bool arquivoPdf, AnexoDocumento arquivoOriginalBanco, string path, string nomeArquivo, bool protocoloAtualizado, FormularioMdi formularioMdi)
        {
            InitializeComponent();

            _arquivoPdf = arquivoPdf;
            _arquivoOriginalBanco = arquivoOriginalBanco;
            _path = path;
            _nomeArquivo = nomeArquivo;
            _protocoloAtualizado = protocoloAtualizado;
            _formularioMdi = formularioMdi;
        }

        private void FormularioOpcoesAbrirImportarArquivo_Load(object sender, EventArgs e)
        {
            ConfigurarTela();
        }

        private void ConfigurarTela()
        {
            // Each caption is looked up by the key stored in the control's Tag, so every Tag set
            // by the designer must stay non-null; the designer texts are only defaults.
            Text = LiteralTraduzida(Tag.ToString()).DescricaoLiteral;
            gbxComponentes.Text = LiteralTraduzida(gbxComponentes.Tag.ToString()).DescricaoLiteral;
            rbtAbrir.Text = LiteralTraduzida(rbtAbrir.Tag.ToString()).DescricaoLiteral;
            lblAbrir.Text = LiteralTraduzida(lblAbrir.Tag.ToString()).DescricaoLiteral;
            rbtImportar.Text = LiteralTraduzida(rbtImportar.Tag.ToString()).DescricaoLiteral;
            lblImportar.Text = LiteralTraduzida(lblImportar.Tag.ToString()).DescricaoLiteral;
            btnOk.Text = LiteralTraduzida(btnOk.Tag.ToString()).DescricaoLiteral;
            btnCancelar.Text = LiteralTraduzida(btnCancelar.Tag.ToString()).DescricaoLiteral;
            rbtRemover.Text = LiteralTraduzida(rbtRemover.Tag.ToString()).DescricaoLiteral;
            lblRemover.Text = LiteralTraduzida(lblRemover.Tag.ToString()).DescricaoLiteral;
            rbtCopia.Text = LiteralTraduzida(rbtCopia.Tag.ToString()).DescricaoLiteral;
            lblCopia.Text = LiteralTraduzida(lblCopia.Tag.ToString()).DescricaoLiteral;

            // Disables every option but viewing once the protocol has been updated.
            if (_protocoloAtualizado)
            {
                rbtImportar.Enabled = false;
                rbtRemover.Enabled = false;
                rbtCopia.Enabled = false;
            }
            // Reassigns the copy option after the block above, enabling it only when the protocol
            // is not updated and a stored original exists; the non-short-circuit & evaluates both
            // operands, so _arquivoOriginalBanco must not be null even when the protocol is
            // updated.
            rbtCopia.Enabled = (!_protocoloAtualizado & _arquivoOriginalBanco.ImagemObjetoArquivoOriginal != null);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Process objprox = null;
            try
            {
                if (rbtAbrir.Checked)
                {
                    objprox = new Process();

                    // Opened as a child of this form's MDI parent rather than of this form, so the
                    // viewer stays open after this dialog closes below.
                    FormularioRelatorioPdf f = new FormularioRelatorioPdf(_arquivoOriginalBanco.ImagemObjetoArquivoPdf);
                    f.MdiParent = this.MdiParent;
                    f.Show();
                }
                else if (rbtImportar.Checked)
                {
                    // Blocks until the open dialog closes; the import itself happens in
                    // ofDialog_FileOk during that call.
                    CreateOpenFileDialog();
                }
                else if (rbtRemover.Checked)
                {
                    AnexoDocumentoGerenciador anexoGerenciador = new AnexoDocumentoGerenciador();
                    AnexoDocumento arquivoOriginalBanco = new AnexoDocumento();

                    // Rebuilds the record key from the name; e.g. a name starting "000123" +
                    // "0007" gives document 123 and group "7", because the int round trip drops
                    // leading zeros.
                    arquivoOriginalBanco.Documento.NumeroSequencialDocumento = Convert.ToInt32(_nomeArquivo.Substring(0, 6), Idioma.Cultura);
                    arquivoOriginalBanco.NumeroGrupoRelacionado = (Convert.ToInt32(_nomeArquivo.Substring(6, 4), Idioma.Cultura)).ToString();
                    arquivoOriginalBanco.NumeroQuadroRelacionado = (Convert.ToInt32(_nomeArquivo.Substring(10, 4), Idioma.Cultura)).ToString();
                    arquivoOriginalBanco.NumeroCampoRelacionado = (Convert.ToInt32(_nomeArquivo.Substring(14, 4), Idioma.Cultura)).ToString();
                    arquivoOriginalBanco.NumeroSubCampo = (Convert.ToInt32(_nomeArquivo.Substring(18, 4), Idioma.Cultura)).ToString();
                    arquivoOriginalBanco.NumeroItemTextoLivre = Convert.ToInt32(_nomeArquivo.Substring(22, 4)).ToString();

                    // Deletes the database record first and then the files under _path +
                    // _nomeArquivo.
                    anexoGerenciador.Excluir(arquivoOriginalBanco);
                    anexoGerenciador.ExcluiArquivosDiretorio(_path + _nomeArquivo);


                    // With a host MDI form, the financial statement for the same document is
                    // reloaded, its special review report type is set to 0 and it is saved again.
                    if (_formularioMdi != null)
                    {
                        FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceiraPreenchida = new FormularioDemonstracaoFinanceira();
                        FormularioDemonstracaoFinanceiraGerenciador fdff = new FormularioDemonstracaoFinanceiraGerenciador(arquivoOriginalBanco.Documento.NumeroSequencialDocumento);
                        formularioDemonstracaoFinanceiraPreenchida = fdff.RetornarEntidadePreenchida();
                        fdff.AtribuirCodigoTipoRelatorioRevisaoEspecial(0);
                        fdff.Salvar();
					}
					
                }
                else if (rbtCopia.Checked)
                {
                    SaveOpenFileDialog();
                }
            }
            finally
            {
                if (objprox != null)
                {
                    objprox.Close();
                    objprox.Dispose();
                }

                // Inside finally, so the form closes after any option, even when a branch throws;
                // the exception still propagates after Close.
                this.Close();
            }
        }

        private void btnFormatoAnexo_Click(object sender, EventArgs e)
        {
            string msgAviso = "";
            // Passed as the last argument of the information message together with the fixed
            // Portuguese text, which, unlike the other captions, is not translated.
            int h = 300;

            msgAviso = "Sugerimos que o documento a ser importado esteja formatado com os seguintes parâmetros:";
            msgAviso += "\n\n- Tamanho do Papel deve ser: A4(21cm x 29,7cm)";
            msgAviso += "\n- Margem Superior igual a: 3cm";
            msgAviso += "\n- Margem Inferior igual a: 2,5cm";
            msgAviso += "\n- Margem Esquerda igual a: 1,23cm";
            msgAviso += "\n- Margem Direita igual a: 0,6cm";
            msgAviso += "\n- Não recomendado o uso de cabeçalho ou rodapé.";

            ExibirMensagens.Informacao(this, "Atenção!!! Para uma melhor apresentação no relatório.",
                msgAviso, null, h);
        }

        /// <summary>
        /// Extracts the stored original only to learn its file name for the dialog, then removes
        /// the temporary files; ofDialog_FileSave repeats the extraction because nothing is kept
        /// between the two.
        /// </summary>
        private void SaveOpenFileDialog()
        {
            // Constructor order is document, quadro, campo, group, item, subcampo, matching the
            // order InsereAnexoDocumento uses, so the offsets here are deliberately out of
            // sequence.
            AnexoDocumentoGerenciador anexoGerenciador = new AnexoDocumentoGerenciador(long.Parse(_nomeArquivo.Substring(0, 6)),
                                                                                   int.Parse(_nomeArquivo.Substring(10, 4)).ToString(),
                                                                           int.Parse(_nomeArquivo.Substring(14, 4)).ToString(),
                                                                           int.Parse(_nomeArquivo.Substring(6, 4)).ToString(),
                                                                           int.Parse(_nomeArquivo.Substring(22, 4)).ToString(),
                                                                           int.Parse(_nomeArquivo.Substring(18, 4)).ToString());
            AnexoDocumento arquivoOriginalBanco = anexoGerenciador.Selecionar();

            // Writes the stored bytes to a zip named after the stored path with a zip extension,
            // then unpacks it into a folder named by the stored path itself, both under the system
            // path.
            Serializador.DeserializarArquivo(arquivoOriginalBanco.ImagemObjetoArquivoOriginal, anexoGerenciador.ObtemPathSistema() + arquivoOriginalBanco.TextoCaminhoArquivoOriginal.TrocarExtensao("zip"));
            Compactador.Descompactar(anexoGerenciador.ObtemPathSistema() + arquivoOriginalBanco.TextoCaminhoArquivoOriginal.TrocarExtensao("zip"), anexoGerenciador.ObtemPathSistema() + arquivoOriginalBanco.TextoCaminhoArquivoOriginal);

            string nomeArquivoOriginal = Funcoes.BuscarArquivoEmPasta(anexoGerenciador.ObtemPathSistema() + arquivoOriginalBanco.TextoCaminhoArquivoOriginal);
            System.IO.File.Delete(anexoGerenciador.ObtemPathSistema() + arquivoOriginalBanco.TextoCaminhoArquivoOriginal.TrocarExtensao("zip"));
            System.IO.Directory.Delete(anexoGerenciador.ObtemPathSistema() + arquivoOriginalBanco.TextoCaminhoArquivoOriginal, true);

            SaveFileDialog ofDialog = new SaveFileDialog();
            ofDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Three description|pattern pairs joined by '|'; FilterIndex 1 selects the first pair,
            // since the index is one-based.
            ofDialog.Filter = LiteralTraduzida("OFFICE_FILES").DescricaoLiteral + " (*.doc; *docx; *xls; *xlsx;)|*.doc; *docx; *xls; *xlsx| "
                              + LiteralTraduzida("PDF_FILES").DescricaoLiteral + " (*.pdf)|*.pdf| "
                              + LiteralTraduzida("TEXT_FILES").DescricaoLiteral + " (*.txt)|*.txt";
            ofDialog.FilterIndex = 1;
            ofDialog.FileName = nomeArquivoOriginal;
            // The copy is made inside the FileOk handler, which runs only when the user confirms a
            // name.
            ofDialog.FileOk += new System.ComponentModel.CancelEventHandler(ofDialog_FileSave);
            ofDialog.ShowDialog(this);
        }

        /// <summary>
        /// Rebuilds the record key from _nomeArquivo, extracts the stored original again and copies
        /// it to the chosen name, overwriting an existing file because of the true argument.
        /// </summary>
        private void ofDialog_FileSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
        	try
            {
                SaveFileDialog ofDialog = (SaveFileDialog)sender;

                AnexoDocumentoGerenciador anexoGerenciador = new AnexoDocumentoGerenciador(long.Parse(_nomeArquivo.Substring(0, 6)),
                                                                                       int.Parse(_nomeArquivo.Substring(10, 4)).ToString(),
                                                                               int.Parse(_nomeArquivo.Substring(14, 4)).ToString(),
                                                                               int.Parse(_nomeArquivo.Substring(6, 4)).ToString(),
                                                                               int.Parse(_nomeArquivo.Substring(22, 4)).ToString(),
                                                                int.Parse(_nomeArquivo.Substring(18, 4)).ToString());
                AnexoDocumento arquivoOriginalBanco = anexoGerenciador.Selecionar();

                Serializador.DeserializarArquivo(arquivoOriginalBanco.ImagemObjetoArquivoOriginal, anexoGerenciador.ObtemPathSistema() + arquivoOriginalBanco.TextoCaminhoArquivoOriginal.TrocarExtensao("zip"));
                Compactador.Descompactar(anexoGerenciador.ObtemPathSistema() + arquivoOriginalBanco.TextoCaminhoArquivoOriginal.TrocarExtensao("zip"), anexoGerenciador.ObtemPathSistema() + arquivoOriginalBanco.TextoCaminhoArquivoOriginal);

                string nomeArquivoOriginalDescompactado = Funcoes.BuscarArquivoEmPasta(anexoGerenciador.ObtemPathSistema() + arquivoOriginalBanco.TextoCaminhoArquivoOriginal);
                // The extracted file sits inside the folder named by the stored path; Trim strips
                // spaces around the name returned by BuscarArquivoEmPasta.
                System.IO.File.Copy(anexoGerenciador.ObtemPathSistema() + arquivoOriginalBanco.TextoCaminhoArquivoOriginal + @"\" + nomeArquivoOriginalDescompactado.Trim(), ofDialog.FileName, true);

                // Cleanup runs only after a successful copy; if the copy throws, the zip and
                // folder remain and the exception leaves the dialog event.
                System.IO.File.Delete(anexoGerenciador.ObtemPathSistema() + arquivoOriginalBanco.TextoCaminhoArquivoOriginal.TrocarExtensao("zip"));
                System.IO.Directory.Delete(anexoGerenciador.ObtemPathSistema() + arquivoOriginalBanco.TextoCaminhoArquivoOriginal, true);
            }
			catch (System.Exception)
			{
				throw;
			}
        }

        /// <summary>
        /// Allows a single existing file; the import runs in ofDialog_FileOk.
        /// </summary>
        private void CreateOpenFileDialog()
        {
            OpenFileDialog ofDialog = new OpenFileDialog();
            ofDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            ofDialog.Filter = LiteralTraduzida("OFFICE_FILES").DescricaoLiteral + " (*.doc; *docx; *xls; *xlsx;)|*.doc; *docx; *xls; *xlsx| "
                              + LiteralTraduzida("PDF_FILES").DescricaoLiteral + " (*.pdf)|*.pdf| "
                              + LiteralTraduzida("TEXT_FILES").DescricaoLiteral + " (*.txt)|*.txt";
            ofDialog.FilterIndex = 1;
            ofDialog.CheckFileExists = true;
            ofDialog.CheckPathExists = true;
            ofDialog.Multiselect = false;
            ofDialog.FileOk += new System.ComponentModel.CancelEventHandler(ofDialog_FileOk);
            ofDialog.ShowDialog(this);
        }

        /// <summary>
        /// Any failure, a locked file included, ends in the same error message; e.Cancel is never
        /// set, so the dialog closes either way.
        /// </summary>
        private void ofDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
        	try
            {
                AnexoDocumentoGerenciador anexoGerenciador = null;
                OpenFileDialog ofDialog = (OpenFileDialog)sender;

                anexoGerenciador = new AnexoDocumentoGerenciador();

                FileInfo fileInfoLocal = new FileInfo(ofDialog.FileName);
                // Keeps the chosen file's extension; e.g. _path "C:\a\" plus a 26-digit name plus
                // ".docx" gives "C:\a\<name>.docx", and InsereAnexoDocumento appends ".pdf" to
                // make the stored PDF name end in ".docx.pdf".
                string nomeArquivo = _path + _nomeArquivo + fileInfoLocal.Extension;

                if (IsFileLocked(fileInfoLocal))
                {
                    // A plain exception whose only purpose is to reach the catch below and show
                    // the message.
                    throw new Exception();
                }

                //Insere o arquivo no formulário quadro.
                InsereAnexoDocumento(_arquivoOriginalBanco.Documento.NumeroSequencialDocumento, _arquivoOriginalBanco.NumeroGrupoRelacionado, _arquivoOriginalBanco.NumeroQuadroRelacionado,
                                                       _arquivoOriginalBanco.NumeroCampoRelacionado, _arquivoOriginalBanco.NumeroSubCampo,
                                                        _arquivoOriginalBanco.NumeroItemTextoLivre, ofDialog.FileName, nomeArquivo);
            }
            catch
            {
                ExibirMensagens.Informacao(this, "ERRO", "Erro ao importar o arquivo, verifique se o mesmo não esta aberto");
            }
        }

        /// <summary>
        /// Fills the record key by both the constructor and the setters, builds the PDF bytes and
        /// the zipped original bytes, then saves both in one record; a failed PDF conversion
        /// returns without saving.
        /// </summary>
        public void InsereAnexoDocumento(long numeroSequencialDocumento, string numeroGrupoRelacionado,
                                         string numeroQuadroRelacionado, string numeroCampoRelacionado,
                                         string numeroSubCampo, string numeroItemTextoLivre,
                                         string nomeArquivoOriginal, string nomeArquivoAnexoDocumento)
        {
            try
            {
                AnexoDocumentoGerenciador anexoGerenciador = new AnexoDocumentoGerenciador(numeroSequencialDocumento,
                                                                                           numeroQuadroRelacionado,
                                                                                           numeroCampoRelacionado,
                                                                                           numeroGrupoRelacionado,
                                                                                           numeroItemTextoLivre,
                                                                                           numeroSubCampo);

                anexoGerenciador.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
                anexoGerenciador.AtribuirNumeroGrupoRelacionado(numeroGrupoRelacionado);
                anexoGerenciador.AtribuirNumeroQuadroRelacionado(numeroQuadroRelacionado);
                anexoGerenciador.AtribuirNumeroCampoRelacionado(numeroCampoRelacionado);
                anexoGerenciador.AtribuirNumeroSubCampo(numeroSubCampo);
                anexoGerenciador.AtribuirNumeroItemTextoLivre(numeroItemTextoLivre);

                byte[] arq = new byte[0];
                byte[] arqPdf = new byte[0];

                // Verifica se o arquivo que vai ser importado esta no formato PDF
                if (new FileInfo(nomeArquivoOriginal).Extension.Replace(".", "").ToLower().Equals("pdf"))
                {
                    // Serializa o arquivo que escolheu
                    arqPdf = Serializador.SerializarArquivo(nomeArquivoOriginal);
                }
                else
                {
                    try
                    {
                        // Transforma o arquivo em arquivo em PDF
                        arqPdf = nomeArquivoOriginal.ExportToPdf();
                    }
                    catch
                    {
                        // Shows a message and returns, so no record is saved when the machine
                        // cannot convert to PDF.
                        ExibirMensagens.Exclamacao(MdiParent, "Problema na conversão de arquivos", "O computador não possui os requisitos para a realização da conversão de arquivo para o formato PDF.\nGere o arquivo no padrão PDF antes de importar.");
                        return;
                    }
                }

                string pathSistemaInterno = anexoGerenciador.ObtemPathSistema();
                // Temporary folder named from the current time to the second, with a 12-hour clock
                // (hh).
                string nomePastaArquivo = DateTime.Now.ToString("ddMMyyyyhhmmss");

                //comprimir arquivo para banco.
                const bool binario = false;
                // Element 0 is used as the folder and element 1 as the bare file name in the calls
                // below.
                string[] vetorNomeArquivo = Funcoes.SepararNomePastaNomeArquivo(nomeArquivoOriginal);

                if (!Directory.Exists(pathSistemaInterno + nomePastaArquivo))
                    Directory.CreateDirectory(pathSistemaInterno + nomePastaArquivo);
                else
                    Directory.Delete(pathSistemaInterno + nomePastaArquivo, true);

                // Zips the chosen file into the temporary folder under its own name with a zip
                // extension; the folder then holds only that zip, which is the file
                // BuscarArquivoEmPasta finds next.
                Compactador.Compactar(pathSistemaInterno + nomePastaArquivo + @"\" + vetorNomeArquivo[1].TrocarExtensao("zip"), vetorNomeArquivo[0], binario, vetorNomeArquivo[1]);

                string nome = Funcoes.BuscarArquivoEmPasta(pathSistemaInterno + nomePastaArquivo);

                arq = Serializador.SerializarArquivo(pathSistemaInterno + nomePastaArquivo + @"\" + nome);

                Directory.Delete(pathSistemaInterno + nomePastaArquivo, true);

                // Only the bare file name is stored as the original path; SaveOpenFileDialog later
                // uses that same name for both its temporary zip and its folder.
                anexoGerenciador.AtribuirTextoCaminhoArquivoOriginal(vetorNomeArquivo[1]);
                anexoGerenciador.AtribuirImagemObjetoArquivoOriginal(arq);
                anexoGerenciador.AtribuirNomeArquivoPdf(nomeArquivoAnexoDocumento + ".pdf");
                anexoGerenciador.AtribuirImagemObjetoArquivoPdf(arqPdf);
                anexoGerenciador.Salvar();

                ExibirMensagens.Informacao(MdiParent, "Enet", LiteralTraduzida("ARQUIVO_ANEXADO_SUCESSO").DescricaoLiteral);
            }
			catch (Exception)
			{
				throw;
			}
        }

        /// <summary>
        /// Opening with FileShare.None fails with IOException while another process holds the file;
        /// a missing file also raises an IOException and reports true, while other exception types
        /// propagate.
        /// </summary>
        protected virtual bool IsFileLocked(FileInfo file)
        {
            try
            {
                using (FileStream stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    stream.Close();
                }
            }
            catch (IOException)
            {
                //the file is unavailable because it is: still being written to or being processed by another thread, or does not exist (has already been processed)
                return true;
            }

            //file is not locked
            return false;
        }

        /// <summary>
        /// Only closes the form; no stored data or file is changed.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
        	try
			{
                Close();
			}
			catch (System.Exception)
			{
				throw;
			}
        }

	}
}
