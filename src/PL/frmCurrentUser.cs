/*
 * Keeps at most one tracked instance of this borderless form in the static field frm, so callers
 * reach it through get_User. The field is cleared on FormClosing and FormClosed, so the next
 * get_User call builds a fresh form.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
namespace ALTENIX.PL
{
    public partial class frmCurrentUser : Form
    {

        public static frmCurrentUser frm;
        public static frmCurrentUser get_User
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmCurrentUser();
                    // Subscribed only for instances made here; forms built directly rely on the
                    // FormClosing handler to clear frm.
                    frm.FormClosed += frm_closed;
                }
                return frm;
            }
        }
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        public frmCurrentUser()
        {
            InitializeComponent();
            // A directly constructed form becomes the tracked instance only when none is tracked
            // yet.
            if (frm == null)
                frm = this;
        }
        private void frmCurrentUser_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
        }
    }
}
