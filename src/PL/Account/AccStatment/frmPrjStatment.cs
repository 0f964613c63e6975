using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// كشف حساب مشروع: the report's options that the BL reads through get_prj.
    /// </summary>
    public class frmPrjStatment : Form
    {
        public static frmPrjStatment frm;

        public static frmPrjStatment get_prj
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmPrjStatment(); }
                return frm;
            }
        }

        public ALTENIX.PL.frmSearchOption search = new ALTENIX.PL.frmSearchOption();
        public CheckBox chkRows = new CheckBox();
        public CheckBox chkSelectAcc = new CheckBox();
        public CheckBox chkWithOutLastBalance = new CheckBox();

        public frmPrjStatment()
        {
            if (frm == null) frm = this;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.AutoSize = true;
            chkRows.Text = "chkRows";
            panel.Controls.Add(chkRows);
            chkSelectAcc.Text = "chkSelectAcc";
            panel.Controls.Add(chkSelectAcc);
            chkWithOutLastBalance.Text = "chkWithOutLastBalance";
            panel.Controls.Add(chkWithOutLastBalance);
            Controls.Add(panel);
            search.TopLevel = false;
            search.Dock = DockStyle.Fill;
            Controls.Add(search);
            search.Show();
            search.BringToFront();
            RightToLeft = RightToLeft.Yes;
            Text = "كشف حساب مشروع";
        }
    }
}
