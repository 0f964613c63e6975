using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.ALTENIXCloudFolder
{
    /// <summary>
    /// Waiting window shown (modal) while a cloud or synchronisation job runs on another thread;
    /// the caller sets lblTitle to the job's name, and the job closes the window when it ends.
    /// </summary>
    public class frmCloudLoading : Form
    {
        static frmCloudLoading frm;

        public static frmCloudLoading get_frmLoading
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmCloudLoading();
                return frm;
            }
        }

        public Label lblTitle;

        public frmCloudLoading()
        {
            lblTitle = new Label();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 40;
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            Label lblWait = new Label();
            lblWait.Dock = DockStyle.Fill;
            lblWait.TextAlign = ContentAlignment.MiddleCenter;
            lblWait.Text = "الرجاء الانتظار ...";
            Controls.Add(lblWait);
            Controls.Add(lblTitle);
            ClientSize = new Size(320, 100);
            ControlBox = false;
            Font = new Font("Times New Roman", 11.25F, FontStyle.Bold);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "frmCloudLoading";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
