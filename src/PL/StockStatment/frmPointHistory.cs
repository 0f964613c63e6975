using System.Windows.Forms;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// سجل نقاط العملاء: the report's options that the BL reads through get_all_dely.
    /// </summary>
    public class frmPointHistory : frmReportOptions
    {
        public static frmPointHistory frm;

        public static frmPointHistory get_all_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmPointHistory(); }
                return frm;
            }
        }

        public CheckBox chkDate;

        public frmPointHistory() : base("سجل نقاط العملاء")
        {
            if (frm == null) frm = this;
            chkDate = option<CheckBox>("chkDate");
        }
    }
}
