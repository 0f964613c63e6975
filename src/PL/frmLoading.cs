using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// "Please wait" window shown with ShowDialog while a background worker runs; the worker's
    /// completion closes it. One shared instance, through get_frmLoading.
    /// </summary>
    public class frmLoading : Form
    {
        public static frmLoading frm;

        public static frmLoading get_frmLoading
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmLoading(); }
                return frm;
            }
        }

        public Label lblTitle;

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

        public frmLoading()
        {
            lblTitle = new Label();
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            lblTitle.Text = "الرجاء الانتظار ...";
            lblTitle.Name = "lblTitle";
            ClientSize = new Size(320, 80);
            Controls.Add(lblTitle);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "frmLoading";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
