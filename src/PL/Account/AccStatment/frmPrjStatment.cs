using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// كشف حساب مشروع: the report's options that the BL reads through get_prj.
    /// </summary>
    public class frmPrjStatment : frmReportOptions
    {
        public static frmPrjStatment frm;

        public static frmPrjStatment get_prj
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmPrjStatment(); }
                return frm;
            }
        }

        public ALTENIX.PL.frmSearchOption search;
        public CheckBox chkRows, chkSelectAcc, chkWithOutLastBalance;

        public frmPrjStatment() : base("كشف حساب مشروع")
        {
            if (frm == null) frm = this;
            chkRows = option<CheckBox>("chkRows");
            chkSelectAcc = option<CheckBox>("chkSelectAcc");
            chkWithOutLastBalance = option<CheckBox>("chkWithOutLastBalance");
            search = search_options();
        }
    }
}
