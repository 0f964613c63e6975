using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// الاعارات المفوترة: the report's options that the BL reads through get_dely.
    /// </summary>
    public class BorrowInvoiced : Form
    {
        public static BorrowInvoiced frm;

        public static BorrowInvoiced get_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new BorrowInvoiced(); }
                return frm;
            }
        }

        public CheckBox chkSp = new CheckBox();
        public CheckBox chkDate = new CheckBox();

        public BorrowInvoiced()
        {
            if (frm == null) frm = this;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.AutoSize = true;
            chkSp.Text = "chkSp";
            panel.Controls.Add(chkSp);
            chkDate.Text = "chkDate";
            panel.Controls.Add(chkDate);
            Controls.Add(panel);
            RightToLeft = RightToLeft.Yes;
            Text = "الاعارات المفوترة";
        }
    }
}
