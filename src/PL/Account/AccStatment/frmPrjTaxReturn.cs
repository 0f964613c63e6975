using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// الاقرار الضريبي للمشاريع: the report's options that the BL reads through get_Tax.
    /// </summary>
    public class frmPrjTaxReturn : Form
    {
        public static frmPrjTaxReturn frm;

        public static frmPrjTaxReturn get_Tax
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmPrjTaxReturn(); }
                return frm;
            }
        }

        public CheckBox chkSp = new CheckBox();

        public frmPrjTaxReturn()
        {
            if (frm == null) frm = this;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.AutoSize = true;
            chkSp.Text = "chkSp";
            panel.Controls.Add(chkSp);
            Controls.Add(panel);
            RightToLeft = RightToLeft.Yes;
            Text = "الاقرار الضريبي للمشاريع";
        }
    }
}
