using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// الاقرار الضريبي: the report's options that the BL reads through get_Tax.
    /// </summary>
    public class frmTaxList : frmTaxOptions
    {
        public static frmTaxList frm;

        public static frmTaxList get_Tax
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmTaxList(); }
                return frm;
            }
        }

        public bool fromTaxAlarm = false;
        public string periodNum = "";

        public frmTaxList() : base("الاقرار الضريبي")
        {
            if (frm == null) frm = this;
        }
    }
}
