// Stand-in for Microsoft.Reporting.WinForms (a report renderer): ReportViewer is a plain
// UserControl holding a grid. RefreshReport lists in it every field of every row of each data
// source the program handed to LocalReport; no report layout is drawn.
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly DataGridView _grade = new DataGridView();
        private LocalReport _localReport = new LocalReport();

        public ReportViewer()
        {
            _grade.Dock = DockStyle.Fill;
            _grade.ReadOnly = true;
            _grade.AllowUserToAddRows = false;
            _grade.RowHeadersVisible = false;
            _grade.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            _grade.Columns.Add("Fonte", "Fonte de dados");
            _grade.Columns.Add("Linha", "Linha");
            _grade.Columns.Add("Campo", "Campo");
            _grade.Columns.Add("Valor", "Valor");
            Controls.Add(_grade);
        }

        public LocalReport LocalReport
        {
            get { return _localReport; }
        }

        public ProcessingMode ProcessingMode { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public int ZoomPercent { get; set; }
        public bool DocumentMapCollapsed { get; set; }
        public bool ShowDocumentMapButton { get; set; }
        public bool ShowToolBar { get; set; }
        public bool ShowContextMenu { get; set; }

        public void SetDisplayMode(DisplayMode mode)
        {
        }

        public void RefreshReport()
        {
            _grade.Rows.Clear();
            foreach (string[] linha in _localReport.Listar())
                _grade.Rows.Add(linha);
        }

        /// <summary>Drops the report and its data sources.</summary>
        public void Reset()
        {
            _localReport = new LocalReport();
            _grade.Rows.Clear();
        }
    }
}
