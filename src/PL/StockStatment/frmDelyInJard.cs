using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// جرد سندات الاستلام: the shared instance whose chkDate tells BL.StockStatment whether the
    /// report is limited to a date range.
    /// </summary>
    public class frmDelyInJard : Form
    {
        public static frmDelyInJard frm;

        public static frmDelyInJard get_all_dely
        {
            get
            {
                if (frm == null) { frm = new frmDelyInJard(); frm.FormClosed += delegate { frm = null; }; }
                return frm;
            }
        }

        public CheckBox chkDate;

        public frmDelyInJard()
        {
            chkDate = new CheckBox();
            chkDate.Text = "حسب التاريخ";
            chkDate.Location = new Point(20, 20);
            chkDate.Size = new Size(160, 24);
            Controls.Add(chkDate);
            RightToLeft = RightToLeft.Yes;
            Text = "جرد سندات الاستلام";
        }
    }
}
