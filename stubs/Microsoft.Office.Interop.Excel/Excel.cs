// Stand-in for Microsoft.Office.Interop.Excel (the Excel host program): no Office here. A workbook keeps in
// memory the text of the file the code opens and, where the code saves it (ExportAsFixedFormat), writes that
// text as a plain text file; a new workbook (Workbooks.Add) keeps the cells the code writes in its sheet and
// SaveAs writes them as plain text, one line per row, cells separated by tabs. Only the members the program calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType { xlTypePDF = 0 }
    public enum XlFixedFormatQuality { xlQualityStandard = 0 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public interface Application
    {
        Workbooks Workbooks { get; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            return new Workbook(File.ReadAllText(Filename));
        }

        public Workbook Add(object Template)
        {
            return new Workbook("");
        }
    }

    public class Range
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Linhas = new SortedDictionary<int, SortedDictionary<int, object>>();

        public object this[object RowIndex, object ColumnIndex]
        {
            set
            {
                if (!Linhas.ContainsKey((int)RowIndex))
                    Linhas[(int)RowIndex] = new SortedDictionary<int, object>();
                Linhas[(int)RowIndex][(int)ColumnIndex] = value;
            }
        }
    }

    public class Worksheet
    {
        public Range Cells { get; } = new Range();
    }

    public class Workbook
    {
        private readonly string _texto;
        private readonly Worksheet _planilha = new Worksheet();
        internal Workbook(string texto) { _texto = texto; }

        public object ActiveSheet { get { return _planilha; } }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            File.WriteAllLines(Filename.ToString(), _planilha.Cells.Linhas.Values.Select(linha => string.Join("\t", linha.Values)));
        }

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality, object IncludeDocProperties,
            object IgnorePrintAreas, object From, object To, object OpenAfterPublish, object FixedFormatExtClassPtr)
        {
            File.WriteAllText(Filename.ToString(), _texto);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }
    }
}
