/*
 * Holds one choice between two dates, issue by default, in two public radio buttons; get_doc hands
 * out a single shared window and makes a new one when none exists or the old one is disposed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PLDOC
{
    /// <summary>
    /// Search options of the recorded documents: which date range applies, the issue date
    /// (rdbIsuue) or the expiry date (rdbExpiry), read by Docquerey.get_all_doc_entry through
    /// get_doc.
    /// </summary>
    public class frmGetAllDoc : Form
    {
        static frmGetAllDoc frm;

        public static frmGetAllDoc get_doc
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmGetAllDoc();
                return frm;
            }
        }

        public RadioButton rdbIsuue, rdbExpiry;

        public frmGetAllDoc()
        {
            rdbIsuue = new RadioButton();
            rdbIsuue.Text = "تاريخ الاصدار";
            rdbIsuue.Location = new Point(20, 20);
            rdbIsuue.Size = new Size(160, 24);
            // Both buttons share the form as parent, so checking this one leaves rdbExpiry
            // unchecked and exactly one stays selected.
            rdbIsuue.Checked = true;
            rdbExpiry = new RadioButton();
            rdbExpiry.Text = "تاريخ الانتهاء";
            rdbExpiry.Location = new Point(20, 50);
            rdbExpiry.Size = new Size(160, 24);
            Controls.Add(rdbIsuue);
            Controls.Add(rdbExpiry);
            ClientSize = new Size(220, 90);
            Name = "frmGetAllDoc";
            RightToLeft = RightToLeft.Yes;
            // With RightToLeft set to Yes, this mirrors the layout, so the x of 20 is measured
            // from the right edge.
            RightToLeftLayout = true;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "الوثائق";
        }
    }
}
