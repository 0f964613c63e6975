// Stand-in for FastReport .NET: not the real thing. It only lets the calling code run: loading a
// template, registering data, preparing, showing, printing and designing do nothing, so a template
// path that does not exist gives an empty report.
using System.Data;
using System.IO;

namespace FastReport
{
    public class PrintSettings
    {
        public bool ShowDialog { get; set; } = true;
        public int Copies { get; set; } = 1;
    }

    public class Report
    {
        public PrintSettings PrintSettings { get; } = new PrintSettings();
        public Preview.PreviewControl Preview { get; set; }

        public void Load(string fileName)
        {
            // A folder is not a template: callers pass one for an empty template name and expect a failure.
            if (Directory.Exists(fileName))
                throw new IOException("Not a report file: " + fileName);
        }

        public void RegisterData(DataTable data, string name) { }

        public void Prepare() { }

        public void ShowPrepared() { }

        public void Print() { }

        public void Design() { }
    }
}

namespace FastReport.Preview
{
    public class PreviewControl : System.Windows.Forms.UserControl { }
}
