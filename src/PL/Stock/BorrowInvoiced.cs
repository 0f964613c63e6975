using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// الاعارات المفوترة: the report's options that the BL reads through get_dely.
    /// </summary>
    public class BorrowInvoiced : frmReportOptions
    {
        public static BorrowInvoiced frm;

        public static BorrowInvoiced get_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new BorrowInvoiced(); }
                return frm;
            }
        }

        public CheckBox chkSp, chkDate;

        public BorrowInvoiced() : base("الاعارات المفوترة")
        {
            if (frm == null) frm = this;
            chkSp = option<CheckBox>("chkSp");
            chkDate = option<CheckBox>("chkDate");
        }
    }
}
