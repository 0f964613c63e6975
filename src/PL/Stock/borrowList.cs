using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// قائمة الاعارات: the report's options that the BL reads through get_dely.
    /// </summary>
    public class borrowList : frmReportOptions
    {
        public static borrowList frm;

        public static borrowList get_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new borrowList(); }
                return frm;
            }
        }

        public CheckBox chkSp, chkDate;

        public borrowList() : base("قائمة الاعارات")
        {
            if (frm == null) frm = this;
            chkSp = option<CheckBox>("chkSp");
            chkDate = option<CheckBox>("chkDate");
        }
    }
}
