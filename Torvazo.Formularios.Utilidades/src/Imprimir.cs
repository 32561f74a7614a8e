/*
 * Renders a WinForms TreeView onto one or more fixed-size bitmap pages and sends those pages to
 * the printer. The public TreeView overloads and the matching constructors fill in default values
 * and call the five-argument version. That version counts the drawable nodes and sizes a page
 * array. It then walks the root nodes, while CarregarNo recurses into their children. After each
 * drawn node, ControlaImagem advances the row counters and, once a page's row quota is used up,
 * starts a new bitmap and resets the drawing Y. The page bitmaps, the current Graphics and the
 * counters are instance state shared by these methods, and printing replays the stored bitmaps one
 * per PrintPage event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace Torvazo.Formularios.Utilidades
{
    public class Imprimir: IDisposable
    {
        /// <summary>
        /// Default rows per page, used when no quantidadeLinhasPagina is given.
        /// </summary>
        const int _quantidadeLinhasPaginaTreeView = 53;
        /// <summary>
        /// Serves as the default X and Y margin, as the height of each printed row, and as the
        /// horizontal gap between an icon and its text.
        /// </summary>
        const int _posicaoXYTreeView = 20;
        /// <summary>
        /// One PictureBox per page, used only to hold that page's bitmap until printing.
        /// </summary>
        private PictureBox[] _pictureBoxTreeView;
        private Bitmap _bitmapTreeView;
        private Graphics _graphicsTreeView;
        private Font _fontTreeView = new Font(FontFamily.GenericSansSerif, 10);
        /// <summary>
        /// Row number within the current page; ControlaImagem opens a new page once this passes the
        /// per-page quota.
        /// </summary>
        private int _linhaTreeView = 0;
        private int _paginaTreeView = 0;
        /// <summary>
        /// Rows drawn so far across all pages; it is compared with _totalNosTreeView so that no
        /// page is opened after the last node.
        /// </summary>
        private int _totalLinhaTreeView = 0;
        private int _totalPaginaTreeView = 0;
        private int _totalNosTreeView = 0;
        /// <summary>
        /// Index of the next page bitmap to send in printDocument_PrintPage; it is reset at the
        /// start of each print run.
        /// </summary>
        private int _paginaSendoImpressaTreeView = 0;
        private int _posicaoYInicial;
        private int _posicaoYCorrente;
        private bool _isDisposed = false;

        public Imprimir() { }

        /// <summary>
        /// Each constructor that takes a TreeView prints it at once through the TreeView overload
        /// with the same arguments, while the parameterless one prepares nothing.
        /// </summary>
        public Imprimir(TreeView treeView)
        {
            TreeView(treeView);
        }

        public Imprimir(TreeView treeView, Font font)
        {
            TreeView(treeView, font);
        }

        public Imprimir(TreeView treeView, int quantidadeLinhasPagina)
        {
            TreeView(treeView, quantidadeLinhasPagina);
        }

        public Imprimir(TreeView treeView, Font font, int quantidadeLinhasPagina)
        {
            TreeView(treeView, font, quantidadeLinhasPagina);
        }

        public Imprimir(TreeView treeView, int posicaoX, int posicaoY)
        {
            TreeView(treeView, posicaoX, posicaoY);
        }

        public Imprimir(TreeView treeView, int posicaoX, int posicaoY, int quantidadeLinhasPagina)
        {
            TreeView(treeView, posicaoX, posicaoY, quantidadeLinhasPagina);
        }

        public Imprimir(TreeView treeView, Font font, int posicaoX, int posicaoY)
        {
            TreeView(treeView, font, posicaoX, posicaoY);
        }

        public Imprimir(TreeView treeView, Font font, int posicaoX, int posicaoY, int quantidadeLinhasPagina)
        {
            TreeView(treeView, font, posicaoX, posicaoY, quantidadeLinhasPagina);
        }

        /// <summary>
        /// Método utilizado para imprimir o componente TreeView respeitando a formatação original do componente
        /// passado para o método.
        /// </summary>
        /// <param name="treeView"></param>
        public void TreeView(TreeView treeView)
        {
            this.TreeView(treeView, _fontTreeView, _posicaoXYTreeView, _posicaoXYTreeView, _quantidadeLinhasPaginaTreeView);
        }

        /// <summary>
        /// Método utilizado para imprimir o componente TreeView respeitando a formatação original do componente
        /// passado para o método.
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="font"></param>
        public void TreeView(TreeView treeView, Font font)
        {
            this.TreeView(treeView, font, _posicaoXYTreeView, _posicaoXYTreeView, _quantidadeLinhasPaginaTreeView);
        }

        public void TreeView(TreeView treeView, int quantidadeLinhasPagina)
        {
            this.TreeView(treeView, _fontTreeView, _posicaoXYTreeView, _posicaoXYTreeView, quantidadeLinhasPagina);
        }

        public void TreeView(TreeView treeView, Font font, int quantidadeLinhasPagina)
        {
            this.TreeView(treeView, font, _posicaoXYTreeView, _posicaoXYTreeView, quantidadeLinhasPagina);
        }
        /// <summary>
        /// Método utilizado para imprimir o componente TreeView respeitando a formatação original do componente
        /// passado para o método mas com uma posição definida por posicaoX e posicaoY.
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="posicaoX"></param>
        /// <param name="posicaoY"></param>
        public void TreeView(TreeView treeView, int posicaoX, int posicaoY)
        {
            this.TreeView(treeView, _fontTreeView, posicaoX, posicaoY, _quantidadeLinhasPaginaTreeView);
        }

        public void TreeView(TreeView treeView, int posicaoX, int posicaoY, int quantidadeLinhasPagina)
        {
            this.TreeView(treeView, _fontTreeView, posicaoX, posicaoY, quantidadeLinhasPagina);
        }

        public void TreeView(TreeView treeView, Font font, int posicaoX, int posicaoY)
        {
            this.TreeView(treeView, font, posicaoX, posicaoY, _quantidadeLinhasPaginaTreeView);
        }

        /// <summary>
        /// Método utilizado para imprimir o componente TreeView respeitando a formatação original do componente
        /// passado para o método mas com uma posição definida por posicaoX e posicaoY.
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="font"></param>
        /// <param name="posicaoX"></param>
        /// <param name="posicaoY"></param>
        public void TreeView(TreeView treeView, Font font, int posicaoX, int posicaoY, int quantidadeLinhasPagina)
        {
            _posicaoYInicial = posicaoY;
            _posicaoYCorrente = posicaoY;

            // Any value above the quota makes the first ControlaImagem call open page one.
            _linhaTreeView = 999;
            _paginaTreeView = 0;
            // Starts at -1 so the first ControlaImagem call below, which only opens the first page,
            // leaves the printed row count at 0.
            _totalLinhaTreeView = -1;
            _paginaSendoImpressaTreeView = 0;
            // Only nodes that have an image, reached through parents that also have one, are
            // counted, which matches the nodes the drawing loops visit.
            _totalNosTreeView = ContarNosImpressos(treeView.Nodes);

            // Ceiling division: for example, 120 nodes at 53 per page gives 2, and since 2*53=106
            // is below 120 the result becomes 3 pages.
            _totalPaginaTreeView = _totalNosTreeView / quantidadeLinhasPagina;
            if (_totalPaginaTreeView * quantidadeLinhasPagina < _totalNosTreeView)
                _totalPaginaTreeView++;

            _pictureBoxTreeView = new PictureBox[_totalPaginaTreeView];
            for (int i = 0; i < _totalPaginaTreeView; i++)
            {
                _pictureBoxTreeView[i] = new PictureBox();
            }

            ControlaImagem(quantidadeLinhasPagina);

            // ControlaImagem set Y to 0 when it opened the page, so this restores the caller's top
            // margin for page one only; later pages start at 0.
            _posicaoYCorrente = _posicaoYInicial;

            foreach (TreeNode treeNode in treeView.Nodes)
            {
                // Nodes with neither an ImageIndex nor an ImageKey are skipped together with their
                // whole subtree.
                if (treeNode.ImageIndex >= 0 || !string.IsNullOrEmpty(treeNode.ImageKey))
                {
                    Image img;
                    // An ImageIndex wins over an ImageKey when both are set; the TreeView's
                    // ImageList must hold the image.
                    if (treeNode.ImageIndex >= 0)
                        img = treeView.ImageList.Images[treeNode.ImageIndex];
                    else
                        img = treeView.ImageList.Images[treeNode.ImageKey];
                    // Icons are scaled to 16x16 so that each one fits inside the 20-pixel row
                    // height.
                    Bitmap bit = ResizeImage(new Bitmap(img), 16, 16);
                    _graphicsTreeView.DrawImage(bit, new Point(posicaoX, _posicaoYCorrente));
                    _graphicsTreeView.DrawString(treeNode.Text, font, new SolidBrush(Color.Black), new Point(posicaoX + _posicaoXYTreeView, _posicaoYCorrente));

                    // This is called after drawing, so with 53 rows per page the 53rd node leaves
                    // the row counter at 54 and the next node lands on a new page.
                    ControlaImagem(quantidadeLinhasPagina);

                    CarregarNo(treeNode, 1, posicaoX, treeView.ImageList, font, quantidadeLinhasPagina);

                    // Root rows advance Y after their children, while CarregarNo advances Y before
                    // each child, so every drawn node gets its own 20-pixel row.
                    _posicaoYCorrente += _posicaoXYTreeView;
                }
            }

            try
            {
                using (PrintDialog printDialog = new PrintDialog())
                {
                    using (PrintDocument printDocument = new PrintDocument())
                    {
                        printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
                        printDialog.Document = printDocument;
                        // Print raises PrintPage once per page for as long as the handler sets
                        // HasMorePages.
                        printDocument.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while printing is rethrown as a plain Exception carrying only "Erro:
                // " plus the original message.
                throw new Exception("Erro: " + ex.Message);
            }
        }

        private void CarregarNo(TreeNode treeNode, int index, int posicaoX, ImageList imageList, Font font, int quantidadeLinhasPagina)
        {
            // Each level indents its children 25 pixels to the right of the parent's icon.
            posicaoX += 25;
            foreach (TreeNode treeNodeChield in treeNode.Nodes)
            {
                if (treeNodeChield.ImageIndex >= 0 || !string.IsNullOrEmpty(treeNodeChield.ImageKey))
                {
                    _posicaoYCorrente += _posicaoXYTreeView;
                    Image img;
                    if (treeNodeChield.ImageIndex >= 0)
                        img = imageList.Images[treeNodeChield.ImageIndex];
                    else
                        img = imageList.Images[treeNodeChield.ImageKey];

                    Bitmap bit = ResizeImage(new Bitmap(img), 16, 16);

                    _graphicsTreeView.DrawImage(bit, new Point(posicaoX, _posicaoYCorrente));
                    _graphicsTreeView.DrawString(treeNodeChield.Text, font, new SolidBrush(Color.Black), new Point(posicaoX + _posicaoXYTreeView, _posicaoYCorrente));

                    ControlaImagem(quantidadeLinhasPagina);

                    // Recurses with the indented X, while Y is shared through _posicaoYCorrente,
                    // so rows keep their tree order across levels and pages.
                    CarregarNo(treeNodeChield, index + 1, posicaoX, imageList, font, quantidadeLinhasPagina);
                }
            }
        }

        private void ControlaImagem(int quantidadeLinhasPagina)
        {
            _linhaTreeView++;
            _totalLinhaTreeView++;
            // The second test stops a page from being opened after the final node, which would
            // need a slot beyond the array sized by the ceiling division.
            if (_linhaTreeView > quantidadeLinhasPagina && _totalLinhaTreeView < _totalNosTreeView)
            {
                // Each page is a new 1000x2000 canvas; the previous page's bitmap stays referenced
                // by its PictureBox.
                _bitmapTreeView = new Bitmap(1000, 2000);
                _pictureBoxTreeView[_paginaTreeView].Image = _bitmapTreeView;
                _graphicsTreeView = Graphics.FromImage(_bitmapTreeView);
                _paginaTreeView++;
                _linhaTreeView = 1;

                // New pages start drawing at the very top rather than at the caller's Y margin.
                _posicaoYCorrente = 0;
            }
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (_paginaSendoImpressaTreeView < _pictureBoxTreeView.Length)
            {
                // Each stored page is drawn unscaled at the top-left corner of the sheet.
                e.Graphics.DrawImage(_pictureBoxTreeView[_paginaSendoImpressaTreeView].Image, 0, 0);
                // The pre-increment means that with 3 pages, printing page 0 sets HasMorePages to
                // true and printing page 2 sets it to false.
                e.HasMorePages = (++_paginaSendoImpressaTreeView < _totalPaginaTreeView);
            }
        }

        private int ContarNosImpressos(TreeNodeCollection nodes)
        {
            int total = 0;
            foreach (TreeNode no in nodes)
            {
                // Uses the same filter as the drawing loops: a node without an image contributes
                // nothing, not even its children.
                if (no.ImageIndex >= 0 || !string.IsNullOrEmpty(no.ImageKey))
                    total += 1 + ContarNosImpressos(no.Nodes);
            }
            return total;
        }

        private Bitmap ResizeImage(Bitmap b, int width, int height)
        {
            // Returns the input unchanged when it already has the requested size; otherwise
            // returns a new scaled bitmap.
            if (b.Width == width && b.Height == height)
                return b;

            Bitmap bMap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bMap))
            {
                g.DrawImage(b, 0, 0, width, height);
            }
            return bMap;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~Imprimir()
        {
            // The finalizer passes false, which only marks the instance as disposed.
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag is set before Dispose() is called, so the re-entrant Dispose(true) it
            // triggers finds the flag set and returns at once.
            if (!_isDisposed)
            {
                _isDisposed = true;
                if (disposing)
                {
                    Dispose();
                }
            }
        }
    }
}
