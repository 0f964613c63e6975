using System.Windows.Forms;

namespace ALTENIX.PL.Salary
{
    /// <summary>
    /// استعراض بطاقات الدوام: the browse options that the BL (Salary.get_all_last_Salary_deteles)
    /// reads through get_all_dely: chkDate (the period) and chkDay (one day).
    /// </summary>
    public class frmGetAllAttendece : frmReportOptions
    {
        public static frmGetAllAttendece frm;

        public static frmGetAllAttendece get_all_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmGetAllAttendece(); }
                return frm;
            }
        }

        public CheckBox chkDate, chkDay;

        public frmGetAllAttendece() : base("استعراض بطاقات الدوام")
        {
            if (frm == null) frm = this;
            chkDate = option<CheckBox>("chkDate");
            chkDay = option<CheckBox>("chkDay");
        }
    }
}
