using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// تقرير ضريبة المخرجات: the report's options that the BL reads through get_Tax.
    /// </summary>
    public class frmTaxOutReport : frmTaxOptions
    {
        public static frmTaxOutReport frm;

        public static frmTaxOutReport get_Tax
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmTaxOutReport(); }
                return frm;
            }
        }

        public frmTaxOutReport() : base("تقرير ضريبة المخرجات")
        {
            if (frm == null) frm = this;
        }
    }
}
