using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// جرد سندات التسليم: the shared instance whose chkDate tells BL.StockStatment whether the
    /// report is limited to a date range.
    /// </summary>
    public class frmDelyyOutJard : Form
    {
        public static frmDelyyOutJard frm;

        public static frmDelyyOutJard get_all_dely
        {
            get
            {
                if (frm == null) { frm = new frmDelyyOutJard(); frm.FormClosed += delegate { frm = null; }; }
                return frm;
            }
        }

        public CheckBox chkDate;

        public frmDelyyOutJard()
        {
            chkDate = new CheckBox();
            chkDate.Text = "حسب التاريخ";
            chkDate.Location = new Point(20, 20);
            chkDate.Size = new Size(160, 24);
            Controls.Add(chkDate);
            RightToLeft = RightToLeft.Yes;
            Text = "جرد سندات التسليم";
        }
    }
}
