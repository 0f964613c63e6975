using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    /// <summary>
    /// جدول مراكز الكلفة: the report's options that the BL reads through get_c_balance.
    /// </summary>
    public class frmCoastList : frmReportOptions
    {
        public static frmCoastList frm;

        public static frmCoastList get_c_balance
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmCoastList(); }
                return frm;
            }
        }

        public ALTENIX.PL.frmSearchOption search;
        public CheckBox chKPrj, chkDaman, chkSelectAcc;

        public frmCoastList() : base("جدول مراكز الكلفة")
        {
            if (frm == null) frm = this;
            chKPrj = option<CheckBox>("chKPrj");
            chkDaman = option<CheckBox>("chkDaman");
            chkSelectAcc = option<CheckBox>("chkSelectAcc");
            search = search_options();
        }
    }
}
