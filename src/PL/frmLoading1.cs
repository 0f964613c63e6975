using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Progress window of long operations: callers set progressBar1, lblProcess (the step),
    /// lblCounter and lblMax (done / total) and call Update. One shared instance, through
    /// get_loading (or loading).
    /// </summary>
    public class frmLoading1 : Form
    {
        public static frmLoading1 frm;
        public static frmLoading1 loading;

        public static frmLoading1 get_loading
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = loading = new frmLoading1(); }
                return frm;
            }
        }


        public ProgressBar progressBar1;
        public Label lblProcess;
        public Label lblCounter;
        public Label lblMax;

        // The worker's Close can come before ShowDialog has shown the window (under Mono, a
        // worker started from a form's Load has its Invoke run on the worker's own thread, since
        // the form's handle is not yet marked as created): closing a window that has no handle
        // yet disposes it, and ShowDialog then fails or waits for a close that never comes. A
        // Close that comes before the window is shown is kept until it is shown; one that this
        // same thread left before calling ShowDialog belonged to an earlier wait and is dropped.
        readonly object gate = new object();
        bool shown;
        System.Threading.Thread closeWaiting;

        public new DialogResult ShowDialog()
        {
            lock (gate) { if (closeWaiting == System.Threading.Thread.CurrentThread) closeWaiting = null; }
            return base.ShowDialog();
        }

        public new void Close()
        {
            lock (gate) { if (!shown) { closeWaiting = System.Threading.Thread.CurrentThread; return; } }
            base.Close();
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            bool close;
            lock (gate) { shown = Visible; close = shown && closeWaiting != null; if (shown) closeWaiting = null; }
            if (close) BeginInvoke(new MethodInvoker(base.Close));
        }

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
            if (frm == null) frm = loading = this;
        }
    }
}
