/*
 * Provides one shared wait window on top of LoadingWindow. get_frmLoading creates the form only
 * when none exists or the previous one was disposed. The constructor fills the form with one
 * centred bold label and removes the control box, so the window cannot be closed from its title
 * bar.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// "Please wait" window shown with ShowDialog while a background worker runs; the worker's
    /// completion closes it. One shared instance, through get_frmLoading.
    /// </summary>
    public class frmLoading : LoadingWindow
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

        /// <summary>
        /// Public so callers can replace the default message.
        /// </summary>
        public Label lblTitle;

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
