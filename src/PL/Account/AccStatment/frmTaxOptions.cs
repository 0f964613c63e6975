using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// Options of the tax reports that the BL (Tax) reads: the period and the kind of report.
    /// </summary>
    public class frmTaxOptions : frmReportOptions
    {
        public CheckBox chkSp, chkDate, chkWithOut;
        public RadioButton rdb1, rdb2, rdb3, rdb4, rdb6;

        protected frmTaxOptions(string title) : base(title)
        {
            chkSp = option<CheckBox>("chkSp");
            chkDate = option<CheckBox>("chkDate");
            chkWithOut = option<CheckBox>("chkWithOut");
            rdb1 = option<RadioButton>("rdb1");
            rdb2 = option<RadioButton>("rdb2");
            rdb3 = option<RadioButton>("rdb3");
            rdb4 = option<RadioButton>("rdb4");
            rdb6 = option<RadioButton>("rdb6");
        }
    }
}
