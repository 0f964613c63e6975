using System.Data;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// كشف حساب لعدة سنوات (multi-year account statement): BL.AccStatment.Multi_year_statement for the
    /// account of the search options; chkChcequeDate limits it to the search period, chkPrevBalance
    /// starts it with the balance brought forward.
    /// </summary>
    public class frmMultiYearStatment : frmSearchReport
    {
        public static frmMultiYearStatment frm;

        public static frmMultiYearStatment get_statment
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmMultiYearStatment(); }
                return frm;
            }
        }

        public System.Windows.Forms.CheckBox chkChcequeDate, chkPrevBalance;

        public frmMultiYearStatment() : base("كشف حساب لعدة سنوات")
        {
            frm = this;
            Name = "frmMultiYearStatment";
            chkChcequeDate = option("ضمن الفترة");
            chkPrevBalance = option("مع الرصيد السابق");
            FormClosed += delegate { if (frm == this) frm = null; };
        }

        protected override DataTable load_report()
        {
            return new BL.AccStatment().Multi_year_statement(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                chkPrevBalance.Checked);
        }
    }
}
