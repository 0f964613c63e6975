/*
 * Shows a borderless panel of alarm links. Each clickable label opens the matching alarm window as
 * an MDI child of frmMain.frm, then clicks the main form's btnShowAlarm. The static frm field
 * holds one shared instance, which get_all_ent creates on demand. FormClosing and FormClosed both
 * clear it, so the next access builds a new form. On load, the cheque and document label groups
 * are hidden when SpecInstall denies them. The expiry and period groups are always shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    public partial class frmAlarm : Form
    {
        /// <summary>
        /// Each of these four fields remembers the window this form last opened for its link. The
        /// next click closes that window before opening a fresh one.
        /// </summary>
        ALTENIX.PL.Account.AccStatment.frmChequeAlarm chkAlarm;
        ALTENIX.PLDOC.frmDocAlarm docAlarm;
        ALTENIX.PL.StockStatment.frmExpiryDateAlarm PrdAlarm;
        ALTENIX.PL.Voucher.frmDocPeriodAlarm DocPeriod;
        ALTENIX.BL.SpecInstall Spec = new ALTENIX.BL.SpecInstall();
        public static frmAlarm frm;

        /// <summary>
        /// Clearing the field makes get_all_ent build a new form instead of returning a closed one.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        public static frmAlarm get_all_ent
        {
            get
            {
                // The closed handler is attached only to instances created here.
                if (frm == null)
                {
                    frm = new frmAlarm();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }

        public frmAlarm()
        {
            InitializeComponent();
            // A form built directly with new also becomes the shared instance when none exists
            // yet.
            if (frm == null) frm = this;
        }

        private void frmAlarm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
        }

        private void lblchc_Click(object sender, EventArgs e)
        {
           Cursor.Current = Cursors.WaitCursor;
           ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
           DataTable dt = new DataTable();
           // Loads the current user's permission row, named by the saved User setting. The flag is
           // read by fixed position 189 of the first row, and a false value shows a bilingual
           // refusal and opens nothing.
           dt = gen.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][189].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // The first click creates the window. Later clicks close the previous one and
                // create a new one, so at most one cheque alarm window from this form is open and
                // it is always freshly loaded.
                if (chkAlarm == null)
                {
                    chkAlarm = new ALTENIX.PL.Account.AccStatment.frmChequeAlarm();
                    chkAlarm.MdiParent = frmMain.frm;
                    chkAlarm.Show();
                    // PerformClick raises btnShowAlarm's Click handler as if the user had pressed
                    // it.
                    frmMain.get_main.btnShowAlarm.PerformClick();
                }
                else
                {
                    chkAlarm.Close();
                    chkAlarm = new ALTENIX.PL.Account.AccStatment.frmChequeAlarm();
                    chkAlarm.MdiParent = frmMain.frm;
                    chkAlarm.Show();
                    frmMain.get_main.btnShowAlarm.PerformClick();
                }
            }
        }

        /// <summary>
        /// Same open-or-reopen pattern as the cheque link, but without any permission check.
        /// </summary>
        private void lblDoc_Click(object sender, EventArgs e)
        {
            if (docAlarm == null)
            {
                docAlarm = new ALTENIX.PLDOC.frmDocAlarm();
                docAlarm.MdiParent = frmMain.frm;
                docAlarm.Show();
                frmMain.get_main.btnShowAlarm.PerformClick();
            }
            else
            {
                docAlarm.Close();
                docAlarm = new ALTENIX.PLDOC.frmDocAlarm();
                docAlarm.MdiParent = frmMain.frm;
                docAlarm.Show();
                frmMain.get_main.btnShowAlarm.PerformClick();
            }
        }

        /// <summary>
        /// Opens the expiry alarm window with the same reopen pattern.
        /// </summary>
        private void lblPrd_Click(object sender, EventArgs e)
        {

            if (PrdAlarm == null)
            {
                PrdAlarm = new ALTENIX.PL.StockStatment.frmExpiryDateAlarm();
                PrdAlarm.MdiParent = frmMain.frm;
                PrdAlarm.Show();
                frmMain.get_main.btnShowAlarm.PerformClick();
            }
            else
            {
                PrdAlarm.Close();
                PrdAlarm = new ALTENIX.PL.StockStatment.frmExpiryDateAlarm();
                PrdAlarm.MdiParent = frmMain.frm;
                PrdAlarm.Show();
                frmMain.get_main.btnShowAlarm.PerformClick();
            }
        }

        /// <summary>
        /// This label has no descriptive name and opens the document-period alarm window.
        /// </summary>
        private void label7_Click(object sender, EventArgs e)
        {
            if (DocPeriod == null)
            {
                DocPeriod = new ALTENIX.PL.Voucher.frmDocPeriodAlarm();
                DocPeriod.MdiParent = frmMain.frm;
                DocPeriod.Show();
                frmMain.get_main.btnShowAlarm.PerformClick();
            }
            else
            {
                DocPeriod.Close();
                DocPeriod = new ALTENIX.PL.Voucher.frmDocPeriodAlarm();
                DocPeriod.MdiParent = frmMain.frm;
                DocPeriod.Show();
                frmMain.get_main.btnShowAlarm.PerformClick();
            }
        }

        private void frmAlarm_Load(object sender, EventArgs e)
        {
            // Hides all four cheque controls together. Because lblchc is hidden, its click handler
            // cannot be reached without permission.
            if (!Spec.ChicPermission())
            {
               lblChic2.Visible = false;
               lblChic1.Visible = false;
               lblchc.Visible = false;
               lblchecCount.Visible = false;
            }

            // Hides the document group the same way when document alarms are not permitted.
            if (!Spec.DocPermission())
            {
                label5.Visible = false;
                label3.Visible = false;
                lblDoc.Visible = false;
                lblDocCount.Visible = false;
            }
        }
       
    }
}
