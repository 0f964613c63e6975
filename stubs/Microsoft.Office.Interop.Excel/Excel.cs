// Stand-in for the Microsoft Office Excel interop: not the real thing. It only lets the calling code
// run: opening, saving and closing a workbook do nothing.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlOpenXMLWorkbook }

    public enum XlSaveAsAccessMode { xlNoChange }

    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        public Workbook Open(string Filename)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local) { }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }
    }
}
