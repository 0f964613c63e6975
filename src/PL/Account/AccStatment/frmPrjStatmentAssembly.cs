using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// كشف المشاريع التجميعي: the report's options that the BL reads through get_prj.
    /// </summary>
    public class frmPrjStatmentAssembly : frmReportOptions
    {
        public static frmPrjStatmentAssembly frm;

        public static frmPrjStatmentAssembly get_prj
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmPrjStatmentAssembly(); }
                return frm;
            }
        }

        public ALTENIX.PL.frmSearchOption search;
        public CheckBox chkSelectAcc;

        public frmPrjStatmentAssembly() : base("كشف المشاريع التجميعي")
        {
            if (frm == null) frm = this;
            chkSelectAcc = option<CheckBox>("chkSelectAcc");
            search = search_options();
        }
    }
}
