/*
 * Concatenates PDF documents page by page into one output PDF with iTextSharp, optionally stamping
 * header text and page numbers, and separately stamps a title onto the pages of a single PDF.
 * Documents are queued as PdfReader objects through AddDocument or the Documents list. Merge walks
 * them in order, sizes each output page to the source page as displayed, draws the imported page
 * with a transform that undoes its rotation, and writes text through the writer's direct content.
 * Header strings and the font are read at merge time, so they must be set before Merge, which
 * closes the stream it writes to.
 */
using System;
using System.IO;
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Torvazo.Formularios.Utilidades
{
	public class PdfMerge
	{
        /// <summary>
        /// Headers and page numbers use _baseFont; with no font assigned, setting EnablePagination to
        /// true or calling Merge creates Helvetica with Cp1252 encoding.
        /// </summary>
        private bool _enablePagination = false;
        private BaseFont _baseFont;
        private string _headerLeftText = string.Empty;
        private string _headerCenterText = string.Empty;
        private string _headerRigthText = string.Empty;
        /// <summary>
        /// Readers stay open and are drawn in list order; Merge neither closes nor removes them.
        /// </summary>
        private readonly List<PdfReader> _documents;
		/// <summary>
		/// Each paginated Merge or PrintTitle call adds every queued document's page count to the
		/// value already held here.
		/// </summary>
		private int _totalPages;

        public string HeaderLeftText
        {
            get
            {
                return _headerLeftText;
            }
            set
            {
                _headerLeftText = value;
            }
        }

        public string HeaderCenterText
        {
            get
            {
                return _headerCenterText;
            }
            set
            {
                _headerCenterText = value;
            }
        }

        public string HeaderRigthText
        {
            get
            {
                return _headerRigthText;
            }
            set
            {
                _headerRigthText = value;
            }
        }

        public BaseFont BaseFont
        {
            get
            {
                return _baseFont;
            }
            set
            {
                _baseFont = value;
            }
        }

        public bool EnablePagination
        {
            get
            {
                return _enablePagination;
            }
            set
            {
                _enablePagination = value;
                if (value && _baseFont == null)
                    _baseFont = BaseFont.CreateFont("Helvetica", "Cp1252", false);
            }
        }

		/// <summary>
		/// Exposes the live queue, so callers can reorder or remove readers before merging.
		/// </summary>
		public List<PdfReader> Documents {get {return _documents;}}

        public PdfMerge()
        {
            _documents = new List<PdfReader>();
        }

		public void AddDocument(string filename)
		{
			_documents.Add(new PdfReader(filename));
		}

		public void AddDocument(Stream pdfStream)
		{
			_documents.Add(new PdfReader(pdfStream));
		}

		public void AddDocument(byte[] pdfContents)
		{
            // A null or empty array is skipped silently, while the other overloads add whatever
            // they receive.
            if (pdfContents != null && pdfContents.Length != 0)
            {
                _documents.Add(new PdfReader(pdfContents));
            }
		}

		public void AddDocument(PdfReader pdfDocument)
		{
			_documents.Add(pdfDocument);
		}

        /// <summary>
        /// Parses the bytes only to count pages; an empty array returns 0 without parsing, and a
        /// null array throws NullReferenceException on the Length check.
        /// </summary>
        public int GetTotalPagesFromDocument(byte[] pdfContents)
        {
            if (pdfContents.Length != 0)
            {
                PdfReader pdfResult = new PdfReader(pdfContents);
                return pdfResult.NumberOfPages;
            }
            else
            {
                return 0;
            }
        }

		public void Merge(string outputFilename)
		{
			// The FileStream opened here, with FileMode.Create overwriting any existing file, is
			// closed by the Stream overload.
			Merge(new FileStream(outputFilename, FileMode.Create));
		}

		public void Merge(Stream outputStream)
		{
            if (outputStream == null || outputStream.CanWrite == false)
                throw new Exception("OutputStream es nulo o no se puede escribir en éste.");

            Document outputDocument = null;
            try
            {
                outputDocument = new Document();

                PdfWriter outputWriter = PdfWriter.GetInstance(outputDocument, outputStream);
                
                outputDocument.Open();

                PdfContentByte cb = outputWriter.DirectContent;

                if (_baseFont == null)
                    _baseFont = BaseFont.CreateFont("Helvetica", "Cp1252", false);

                // Totals pages across every queued document, so documents of 2, 3 and 4 pages add
                // 9.
                if(EnablePagination)
                    _documents.ForEach((PdfReader doc) => { _totalPages += doc.NumberOfPages; });

                //Sequence for paging 
                int pgSequence = 1;

                // With nothing queued, one zero-sized page holding an empty text block is written,
                // because iText will not close a document that has no pages.
                if (_documents.Count == 0)
                {
                    outputDocument.NewPage();
                    outputDocument.SetPageSize(new Rectangle(0, 0, 0, 0));
                    cb.BeginText();
                    cb.EndText();
                }


                for (int i=0;i< _documents.Count; i++)
                {
                    PdfReader reader = _documents[i];

                    outputDocument.SetPageSize(reader.GetPageSize(1));

                    for (int pageNum = 1; pageNum <= reader.NumberOfPages; pageNum++)
                    {
                        // GetPageRotation gives the page's rotation and GetPageSizeWithRotation
                        // swaps width and height for 90 and 270, so a 612x792 page rotated 90
                        // yields width 792 and height 612 and takes the landscape branch.
                        var rotatedDegree = reader.GetPageRotation(pageNum);
                        float width = reader.GetPageSizeWithRotation(pageNum).Width;
                        float height = reader.GetPageSizeWithRotation(pageNum).Height;

                        // Landscape pages keep their rotated size; portrait pages use the
                        // rotated width and height.
                        if (width > height)
                        {
                            outputDocument.SetPageSize(reader.GetPageSizeWithRotation(pageNum));
                            outputWriter.SetPageSize(reader.GetPageSizeWithRotation(pageNum));
                            cb = outputWriter.DirectContent;
                            outputDocument.NewPage();
                        }
                        else
                        {
                            Rectangle rect = new Rectangle(width,
                                                                height);


                            outputDocument.SetPageSize(rect);
                            outputWriter.SetPageSize(rect);
                            cb = outputWriter.DirectContent;
                            outputDocument.NewPage();


                        }

                        PdfImportedPage page = outputWriter.GetImportedPage(reader, pageNum);
                        // The arguments a, b, c, d, e, f map a source point (x, y) to (a·x + c·y +
                        // e, b·x + d·y + f): for 90 that is (y, height − x), for 180 it is (width
                        // − x, height − y), and for 270 it is (width − y, x), which sets the
                        // content upright on the output page. Any other rotation stops the merge.
                        switch (rotatedDegree)
                        {
                            case 0:
                                cb.AddTemplate(page, 1f, 0, 0, 1, 0, 0);
                                break;
                            case 90:
                                cb.AddTemplate(page, 0, -1f, 1f, 0, 0, height);
                                break;
                            case 180:
                                cb.AddTemplate(page, -1f, 0, 0, -1f, width, height);
                                break;
                            case 270:
                                cb.AddTemplate(page, 0, 1f, -1f, 0, width, 0);
                                break;
                            default:
                                throw new InvalidOperationException(String.Format("Unexpected page rotation: [{0}].", rotatedDegree));
                        }

                        if(EnablePagination)
                        {
                            // Pages of the first document get no number and are left out of the
                            // total: starting from a zero total, documents of 2, 3 and 4 pages
                            // number the second document "PÁGINA: 1 de 7" to "3 de 7" and the
                            // third "4 de 7" to "7 de 7", right-aligned 14.2 points from the right
                            // edge and 10 points above the bottom.
                            if (i > 0)
                            {
                                cb.BeginText();
                                cb.SetFontAndSize(_baseFont, 9);
                                cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, string.Format("PÁGINA: {0} de {1}", pgSequence++, _totalPages - _documents[0].NumberOfPages), width - 14.2f, 10, 0);
                                cb.EndText();
                            }
                        }

                        // Header lines sit 25 points below the top of the imported page's own
                        // size, not the rotated size used for the output page; blank or
                        // whitespace-only text is skipped, and a null header throws on Trim.
                        if (HeaderLeftText.Trim() != string.Empty)
                        {
                            cb.BeginText();
                            cb.SetFontAndSize(_baseFont, 9);
                            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, HeaderLeftText, 29.3f, page.Height - 25, 0);
                            cb.EndText();
                        }


                        if (HeaderCenterText.Trim() != string.Empty)
                        {
                            cb.BeginText();
                            cb.SetFontAndSize(_baseFont, 9);
                            cb.ShowTextAligned(PdfContentByte.ALIGN_CENTER, HeaderCenterText, page.Width / 2, page.Height - 25, 0);
                            cb.EndText();
                        }

                        if (HeaderRigthText.Trim() != string.Empty)
                        {
                            cb.BeginText();
                            cb.SetFontAndSize(_baseFont, 9);
                            cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, HeaderRigthText, page.Width - 14.2f, page.Height - 25, 0);
                            cb.EndText();
                        }
                    }
                }
               
            }
            finally
            {
                // Runs even when page copying throws, so the caller's stream ends up closed after
                // any merge attempt and cannot be written to again.
                outputStream.Flush();
                if (outputDocument != null) outputDocument.Close();
                outputStream.Close();
            }
		}	     

        /// <summary>
        /// Copies each page of pdfContents into a new in-memory PDF the same way Merge does and
        /// adds the title as a bold paragraph after each page is placed, returning the resulting
        /// bytes. A null pdfContents returns an empty array, and queued documents are not drawn.
        /// </summary>
        public byte[] PrintTitle(string title, byte[] pdfContents)
        {
            // MemoryStream.ToArray still returns the written bytes after the finally block has
            // closed the stream.
            MemoryStream stream = new MemoryStream();
            if (pdfContents != null)
            {
                if (stream == null || stream.CanWrite == false)
                    throw new Exception("O Stream é nulo.");

                Document outputDocument = null;

                PdfReader reader = (new PdfReader(pdfContents));
                try
                {
                    outputDocument = new Document();

                    PdfWriter outputWriter = PdfWriter.GetInstance(outputDocument, stream);

                    outputDocument.Open();

                    PdfContentByte cb = outputWriter.DirectContent;


                    if (EnablePagination)
                        _documents.ForEach((PdfReader doc) => { _totalPages += doc.NumberOfPages; });

                    outputDocument.SetPageSize(reader.GetPageSize(1));

                    for (int pageNum = 1; pageNum <= reader.NumberOfPages; pageNum++)
                    {
                        Rectangle readerPageSizeRotation = reader.GetPageSizeWithRotation(pageNum);

                        var rotatedDegree = reader.GetPageRotation(pageNum);
                        float width = reader.GetPageSizeWithRotation(pageNum).Width;
                        float height = reader.GetPageSizeWithRotation(pageNum).Height;

                        if (width > height)
                        {
                            outputDocument.SetPageSize(reader.GetPageSizeWithRotation(pageNum));
                            outputWriter.SetPageSize(reader.GetPageSizeWithRotation(pageNum));
                            cb = outputWriter.DirectContent;
                            outputDocument.NewPage();
                        }
                        else
                        {
                            Rectangle rect = new Rectangle(width,
                                                                height);


                            outputDocument.SetPageSize(rect);
                            outputWriter.SetPageSize(rect);
                            cb = outputWriter.DirectContent;
                            outputDocument.NewPage();


                        }

                        PdfImportedPage page = outputWriter.GetImportedPage(reader, pageNum);

                        switch (rotatedDegree)
                        {
                            case 0:
                                cb.AddTemplate(page, 1f, 0, 0, 1, 0, 0);
                                break;
                            case 90:
                                cb.AddTemplate(page, 0, -1f, 1f, 0, 0, height);
                                break;
                            case 180:
                                cb.AddTemplate(page, -1f, 0, 0, -1f, width, height);
                                break;
                            case 270:
                                cb.AddTemplate(page, 0, 1f, -1f, 0, width, 0);
                                break;
                            default:
                                throw new InvalidOperationException(String.Format("Unexpected page rotation: [{0}].", rotatedDegree));
                        }

                        Paragraph titleParagraph = new Paragraph();
                        Chunk chunkTitle = new Chunk(title);
                        // A title of 168 characters or more is set at 10 points and anything
                        // shorter at 12, with _baseFont as the typeface.
                        if (title.Length > 167)
                        {
                            chunkTitle.Font = new Font(_baseFont, 10, Font.BOLD);
                        }
                        else
                        {
                            chunkTitle.Font = new Font(_baseFont, 12, Font.BOLD);
                        }
                        titleParagraph.Add(chunkTitle);
                        // Document.Add lays the paragraph into the page's text flow from the top
                        // margin, not at a fixed coordinate.
                        outputDocument.Add(titleParagraph);
                        cb.Stroke();

                        cb.BeginText();

                        cb.SetLineWidth(readerPageSizeRotation.Width);
                        cb.SetFontAndSize(BaseFont.CreateFont("Helvetica", "Cp1252", false), 12);
                        cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, string.Empty, 25f, page.Height - 55, 0);
                        cb.EndText();
                    }
                }
                finally
                {
                    // Failures while closing the document, stream or reader are caught here; when
                    // reader.Permissions is zero or above, the error is rethrown.
                    try
                    {
                        stream.Flush();
                        if (outputDocument != null) outputDocument.Close();
                        stream.Close();
                        reader.Close();
                    }
                    catch (Exception ex)
                    {
                        if (reader.Permissions < 0)
                        {
                            new Exception("ERRO_DE_PERMISSAO");
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                }
            }
            // ToArray returns only the bytes written to the stream.
            return stream.ToArray();
        }
	}
}
