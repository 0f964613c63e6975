using System.Windows.Forms;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// تحليل الانتاج: the report's options that the BL reads through get_all_dely.
    /// </summary>
    public class frmProdectonAnalysis : frmReportOptions
    {
        public static frmProdectonAnalysis frm;

        public static frmProdectonAnalysis get_all_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmProdectonAnalysis(); }
                return frm;
            }
        }

        public CheckBox chkDate;

        public frmProdectonAnalysis() : base("تحليل الانتاج")
        {
            if (frm == null) frm = this;
            chkDate = option<CheckBox>("chkDate");
        }
    }
}
