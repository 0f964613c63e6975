using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// What the two loading windows (frmLoading, frmLoading1) share: shown with ShowDialog while a
    /// worker runs, closed by the worker when it is done.
    /// </summary>
    public class LoadingWindow : Form
    {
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
            // Without a window manager Mono knows no active window: the main window's document is the one that waits.
            Form active = ActiveForm ?? System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<Form>(Application.OpenForms), f => f.IsMdiContainer);
            if (active != null && active.ActiveMdiChild != null) active = active.ActiveMdiChild;
            DialogResult result = base.ShowDialog();
            // Under Mono the window that waited gets no keyboard focus back: its shortcut keys
            // (F6 for a new document after a save) went nowhere until it was clicked.
            if (active != null && !active.IsDisposed && !active.ContainsFocus) active.Focus();
            return result;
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
    }
}
