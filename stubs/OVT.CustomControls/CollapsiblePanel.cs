// Stand-in for OVT.CustomControls (an outside WinForms control library): CollapsiblePanel, one
// fold of the main window's accordion menu: a header strip that shows HeaderText and folds or
// unfolds the panel when clicked, above a TreeView (TvwBody) that fills the rest; its height fits the
// nodes the tree shows whenever the tree expands or collapses a node.
using System.Drawing;
using System.Windows.Forms;

namespace OVT.CustomControls
{
    public class CollapsiblePanel : Panel
    {
        private readonly Panel _painelHeader = new Panel();
        private readonly TreeView _tvwBody = new TreeView();
        private string _headerText;
        private Color _headerTextColor = SystemColors.ControlText;
        private int _headerHeight = 20;
        private bool _collapse;

        public CollapsiblePanel()
        {
            _painelHeader.Dock = DockStyle.Top;
            _painelHeader.Height = _headerHeight;
            _painelHeader.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, _headerText, Font, _painelHeader.ClientRectangle,
                _headerTextColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            _painelHeader.Click += (s, e) => Collapse = !Collapse;
            _tvwBody.Dock = DockStyle.Fill;
            _tvwBody.AfterExpand += (s, e) => ResizeByAllExpandedNodes();
            _tvwBody.AfterCollapse += (s, e) => ResizeByAllExpandedNodes();
            Controls.Add(_tvwBody);
            Controls.Add(_painelHeader);
        }

        public Panel PainelHeader
        {
            get { return _painelHeader; }
        }

        public TreeView TvwBody
        {
            get { return _tvwBody; }
        }

        public string HeaderText
        {
            get { return _headerText; }
            set { _headerText = value; _painelHeader.Invalidate(); }
        }

        public Color HeaderTextColor
        {
            get { return _headerTextColor; }
            set { _headerTextColor = value; _painelHeader.Invalidate(); }
        }

        public bool ShowHeaderSeparator { get; set; }

        public int HeaderHeight
        {
            get { return _headerHeight; }
            set { _headerHeight = value; _painelHeader.Height = value; ResizeByAllExpandedNodes(); }
        }

        /// <summary>True shows the header alone; false shows the tree under it.</summary>
        public bool Collapse
        {
            get { return _collapse; }
            set { _collapse = value; _tvwBody.Visible = !value; ResizeByAllExpandedNodes(); }
        }

        /// <summary>
        /// Fits the height to the header plus every node now visible in the tree, each as tall as a line of the tree: the text's
        /// height or its images', the taller (Mono's ItemHeight gives the text's alone).
        /// </summary>
        public void ResizeByAllExpandedNodes()
        {
            int linha = _tvwBody.ImageList == null ? _tvwBody.ItemHeight : System.Math.Max(_tvwBody.ItemHeight, _tvwBody.ImageList.ImageSize.Height);
            Height = _collapse ? _headerHeight : _headerHeight + (ContarVisiveis(_tvwBody.Nodes) + 1) * linha;
        }

        private static int ContarVisiveis(TreeNodeCollection nos)
        {
            int total = 0;
            foreach (TreeNode no in nos)
                total += 1 + (no.IsExpanded ? ContarVisiveis(no.Nodes) : 0);
            return total;
        }
    }
}
