using System.Windows.Forms;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// سجل نقاط العملاء: the report's options that the BL reads through get_all_dely.
    /// </summary>
    public class frmPointHistory : Form
    {
        public static frmPointHistory frm;

        public static frmPointHistory get_all_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmPointHistory(); }
                return frm;
            }
        }

        public CheckBox chkDate = new CheckBox();

        public frmPointHistory()
        {
            if (frm == null) frm = this;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.AutoSize = true;
            chkDate.Text = "chkDate";
            panel.Controls.Add(chkDate);
            Controls.Add(panel);
            RightToLeft = RightToLeft.Yes;
            Text = "سجل نقاط العملاء";
        }
    }
}
