// Stand-in for Microsoft.Office.Interop.Word (the Word host program): no Office here. A document keeps in
// memory the text of the files the code opens or inserts into it and, where the code saves it (SaveAs),
// writes that text as a plain text file. Only the members the program calls.
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat { wdFormatPDF = 17 }
    public enum WdDocumentType { wdTypeDocument = 0 }
    public enum WdPaperSize { wdPaperA4 = 7 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0 }

    public interface Application
    {
        Documents Documents { get; }
        Document ActiveDocument { get; }
        Selection Selection { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass() { Documents = new Documents(this); }
        public Documents Documents { get; }
        public Document ActiveDocument { get; internal set; }
        public Selection Selection { get { return ActiveDocument == null ? null : new Selection(ActiveDocument); } }
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { ActiveDocument = null; }
    }

    public class Documents
    {
        private readonly ApplicationClass _aplicacao;
        internal Documents(ApplicationClass aplicacao) { _aplicacao = aplicacao; }

        /// <summary>
        /// Every argument but FileName is ignored and the file is read as raw text, so ReadOnly,
        /// Format or Visible change nothing, unlike Word, which converts the document and honors
        /// them.
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            var documento = new DocumentClass(_aplicacao);
            documento.Texto.Append(File.ReadAllText(FileName.ToString()));
            return _aplicacao.ActiveDocument = documento;
        }

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return _aplicacao.ActiveDocument = new DocumentClass(_aplicacao);
        }
    }

    public interface _Document
    {
        Application Application { get; }
        PageSetup PageSetup { get; }
        void Select();
        void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);
    }

    public interface Document : _Document { }

    public class DocumentClass : Document
    {
        private readonly ApplicationClass _aplicacao;
        internal readonly System.Text.StringBuilder Texto = new System.Text.StringBuilder();
        internal DocumentClass(ApplicationClass aplicacao) { _aplicacao = aplicacao; }

        public Application Application { get { return _aplicacao; } }
        public PageSetup PageSetup { get; } = new PageSetup();
        public void Select() { _aplicacao.ActiveDocument = this; }

        /// <summary>
        /// FileFormat is ignored here, so a save with wdFormatPDF still writes the collected text,
        /// where Word would export a real PDF.
        /// </summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            File.WriteAllText(FileName.ToString(), Texto.ToString());
        }
    }

    public class PageSetup
    {
        public WdPaperSize PaperSize { get; set; }
        public float TopMargin { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
    }

    public class Selection
    {
        private readonly DocumentClass _documento;
        internal Selection(Document documento) { _documento = (DocumentClass)documento; }

        /// <summary>
        /// Appends at the end of the document whatever is selected, while Word inserts the file at
        /// the selection.
        /// </summary>
        public void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment)
        {
            _documento.Texto.Append(File.ReadAllText(FileName));
        }
    }
}
