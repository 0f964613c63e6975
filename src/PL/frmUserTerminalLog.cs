using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// سجل دخول المستخدمين: the report's options that the BL reads through get_statment.
    /// </summary>
    public class frmUserTerminalLog : frmReportOptions
    {
        public static frmUserTerminalLog frm;

        public static frmUserTerminalLog get_statment
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmUserTerminalLog(); }
                return frm;
            }
        }

        public CheckBox chkDate;

        public frmUserTerminalLog() : base("سجل دخول المستخدمين")
        {
            if (frm == null) frm = this;
            chkDate = option<CheckBox>("chkDate");
        }
    }
}
