// Stand-in for the Microsoft Office Access interop: not the real thing. It only lets the calling
// code run: opening and closing the report database, opening, printing and maximising a report and
// quitting do nothing.
namespace Microsoft.Office.Interop.Access
{
    public enum AcView { acViewPreview }

    public enum AcWindowMode { acWindowNormal }

    public enum AcPrintRange { acPrintAll }

    public enum AcPrintQuality { acHigh }

    public enum AcQuitOption { acQuitSaveNone }

    public class _Application
    {
        public bool Visible { get; set; }
        public DoCmd DoCmd { get; } = new DoCmd();

        public void OpenCurrentDatabase(string filepath, bool Exclusive = false, string bstrPassword = "") { }

        public void CloseCurrentDatabase() { }

        public void Quit(AcQuitOption Option) { }
    }

    public class Application : _Application { }

    public class DoCmd
    {
        public void OpenReport(string ReportName, AcView View, object FilterName = null, object WhereCondition = null,
            AcWindowMode WindowMode = AcWindowMode.acWindowNormal, object OpenArgs = null) { }

        public void PrintOut(AcPrintRange PrintRange = AcPrintRange.acPrintAll, object PageFrom = null, object PageTo = null,
            AcPrintQuality PrintQuality = AcPrintQuality.acHigh, object Copies = null, object CollateCopies = null) { }

        public void Maximize() { }
    }
}
