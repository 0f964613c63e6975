using System.Windows.Forms;
using FastReport.Preview;

namespace ALTENIX.PL
{
    /// <summary>
    /// Preview window of a FastReport report: the caller sets report.Preview to preview1 before
    /// Prepare, so ShowPrepared draws the pages here, and then shows this window.
    /// </summary>
    public class frmFastReportPrintPrevew : Form
    {
        public PreviewControl preview1;

        public frmFastReportPrintPrevew()
        {
            preview1 = new PreviewControl();
            preview1.Dock = DockStyle.Fill;
            Controls.Add(preview1);
            ClientSize = new System.Drawing.Size(900, 700);
            Name = "frmFastReportPrintPrevew";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "معاينة الطباعة";
            WindowState = FormWindowState.Maximized;
        }
    }
}
