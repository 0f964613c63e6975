/*
 * Provides one shared progress window on top of LoadingWindow. Callers write directly to its step
 * label, progress bar and counter labels. frm and loading point to the same instance whenever
 * either the getter or the constructor sets them. With no control box the window closes only from
 * code.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Progress window of long operations: callers set progressBar1, lblProcess (the step),
    /// lblCounter and lblMax (done / total) and call Update. One shared instance, through
    /// get_loading (or loading).
    /// </summary>
    public class frmLoading1 : LoadingWindow
    {
        public static frmLoading1 frm;
        /// <summary>
        /// An alias of frm, and every assignment here sets both together.
        /// </summary>
        public static frmLoading1 loading;

        public static frmLoading1 get_loading
        {
            get
            {
                // Only frm is checked, because loading always follows it.
                if (frm == null || frm.IsDisposed) { frm = loading = new frmLoading1(); }
                return frm;
            }
        }


        public ProgressBar progressBar1;
        public Label lblProcess;
        public Label lblCounter;
        public Label lblMax;

        public frmLoading1()
        {
            progressBar1 = new ProgressBar();
            lblProcess = new Label();
            lblCounter = new Label();
            lblMax = new Label();
            lblProcess.Location = new Point(12, 10);
            lblProcess.Size = new Size(396, 24);
            lblProcess.Name = "lblProcess";
            progressBar1.Location = new Point(12, 40);
            progressBar1.Size = new Size(396, 22);
            progressBar1.Name = "progressBar1";
            lblCounter.Location = new Point(12, 68);
            lblCounter.Size = new Size(190, 20);
            lblCounter.Name = "lblCounter";
            lblMax.Location = new Point(218, 68);
            lblMax.Size = new Size(190, 20);
            lblMax.Name = "lblMax";
            ClientSize = new Size(420, 96);
            Controls.Add(lblProcess);
            Controls.Add(progressBar1);
            Controls.Add(lblCounter);
            Controls.Add(lblMax);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "frmLoading1";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            // The first form created directly becomes the shared one, and later forms do not
            // replace it.
            if (frm == null) frm = loading = this;
        }
    }
}
