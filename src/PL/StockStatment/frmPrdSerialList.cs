using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// جدول الأرقام التسلسلية للمواد: the shared instance whose chkDate tells BL.StockStatment whether the
    /// report is limited to a date range.
    /// </summary>
    public class frmPrdSerialList : Form
    {
        public static frmPrdSerialList frm;

        public static frmPrdSerialList get_statment
        {
            get
            {
                if (frm == null) { frm = new frmPrdSerialList(); frm.FormClosed += delegate { frm = null; }; }
                return frm;
            }
        }

        public CheckBox chkDate;

        public frmPrdSerialList()
        {
            chkDate = new CheckBox();
            chkDate.Text = "حسب التاريخ";
            chkDate.Location = new Point(20, 20);
            chkDate.Size = new Size(160, 24);
            Controls.Add(chkDate);
            RightToLeft = RightToLeft.Yes;
            Text = "جدول الأرقام التسلسلية للمواد";
        }
    }
}
