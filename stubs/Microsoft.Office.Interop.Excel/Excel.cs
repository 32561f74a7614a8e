// Stand-in for Microsoft.Office.Interop.Excel (the Excel host program): no Office here. A workbook keeps in
// memory the text of the file the code opens and, where the code saves it (ExportAsFixedFormat), writes that
// text as a plain text file. Only the members the program calls.
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType { xlTypePDF = 0 }
    public enum XlFixedFormatQuality { xlQualityStandard = 0 }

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
    }

    public class Workbook
    {
        private readonly string _texto;
        internal Workbook(string texto) { _texto = texto; }

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality, object IncludeDocProperties,
            object IgnorePrintAreas, object From, object To, object OpenAfterPublish, object FixedFormatExtClassPtr)
        {
            File.WriteAllText(Filename.ToString(), _texto);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }
    }
}
