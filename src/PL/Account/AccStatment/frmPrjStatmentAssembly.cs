using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// كشف المشاريع التجميعي: the report's options that the BL reads through get_prj.
    /// </summary>
    public class frmPrjStatmentAssembly : Form
    {
        public static frmPrjStatmentAssembly frm;

        public static frmPrjStatmentAssembly get_prj
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmPrjStatmentAssembly(); }
                return frm;
            }
        }

        public ALTENIX.PL.frmSearchOption search = new ALTENIX.PL.frmSearchOption();
        public CheckBox chkSelectAcc = new CheckBox();

        public frmPrjStatmentAssembly()
        {
            if (frm == null) frm = this;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.AutoSize = true;
            chkSelectAcc.Text = "chkSelectAcc";
            panel.Controls.Add(chkSelectAcc);
            Controls.Add(panel);
            search.TopLevel = false;
            search.Dock = DockStyle.Fill;
            Controls.Add(search);
            search.Show();
            search.BringToFront();
            RightToLeft = RightToLeft.Yes;
            Text = "كشف المشاريع التجميعي";
        }
    }
}
