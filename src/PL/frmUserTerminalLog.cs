using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// سجل دخول المستخدمين: the report's options that the BL reads through get_statment.
    /// </summary>
    public class frmUserTerminalLog : Form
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

        public CheckBox chkDate = new CheckBox();

        public frmUserTerminalLog()
        {
            if (frm == null) frm = this;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.AutoSize = true;
            chkDate.Text = "chkDate";
            panel.Controls.Add(chkDate);
            Controls.Add(panel);
            RightToLeft = RightToLeft.Yes;
            Text = "سجل دخول المستخدمين";
        }
    }
}
