using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// الاقرار الضريبي للمشاريع: the report's options that the BL reads through get_Tax.
    /// </summary>
    public class frmPrjTaxReturn : frmReportOptions
    {
        public static frmPrjTaxReturn frm;

        public static frmPrjTaxReturn get_Tax
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmPrjTaxReturn(); }
                return frm;
            }
        }

        public CheckBox chkSp;

        public frmPrjTaxReturn() : base("الاقرار الضريبي للمشاريع")
        {
            if (frm == null) frm = this;
            chkSp = option<CheckBox>("chkSp");
        }
    }
}
