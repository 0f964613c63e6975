using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// تقرير ضريبة المدخلات المدفوعة: the report's options that the BL reads through get_Tax.
    /// </summary>
    public class frmTaxInPaied : frmTaxOptions
    {
        public static frmTaxInPaied frm;

        public static frmTaxInPaied get_Tax
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmTaxInPaied(); }
                return frm;
            }
        }

        public frmTaxInPaied() : base("تقرير ضريبة المدخلات المدفوعة")
        {
            if (frm == null) frm = this;
        }
    }
}
