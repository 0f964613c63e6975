using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// تقرير ضريبة المدخلات: the report's options that the BL reads through get_Tax.
    /// </summary>
    public class frmTaxIn : frmTaxOptions
    {
        public static frmTaxIn frm;

        public static frmTaxIn get_Tax
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmTaxIn(); }
                return frm;
            }
        }

        public frmTaxIn() : base("تقرير ضريبة المدخلات")
        {
            if (frm == null) frm = this;
        }
    }
}
