using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    /// <summary>
    /// جدول مراكز الكلفة: the report's options that the BL reads through get_c_balance.
    /// </summary>
    public class frmCoastList : Form
    {
        public static frmCoastList frm;

        public static frmCoastList get_c_balance
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmCoastList(); }
                return frm;
            }
        }

        public ALTENIX.PL.frmSearchOption search = new ALTENIX.PL.frmSearchOption();
        public CheckBox chKPrj = new CheckBox();
        public CheckBox chkDaman = new CheckBox();
        public CheckBox chkSelectAcc = new CheckBox();

        public frmCoastList()
        {
            if (frm == null) frm = this;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.AutoSize = true;
            chKPrj.Text = "chKPrj";
            panel.Controls.Add(chKPrj);
            chkDaman.Text = "chkDaman";
            panel.Controls.Add(chkDaman);
            chkSelectAcc.Text = "chkSelectAcc";
            panel.Controls.Add(chkSelectAcc);
            Controls.Add(panel);
            search.TopLevel = false;
            search.Dock = DockStyle.Fill;
            Controls.Add(search);
            search.Show();
            search.BringToFront();
            RightToLeft = RightToLeft.Yes;
            Text = "جدول مراكز الكلفة";
        }
    }
}
