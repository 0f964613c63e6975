using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// قائمة الاعارات: the report's options that the BL reads through get_dely.
    /// </summary>
    public class borrowList : Form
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

        public CheckBox chkSp = new CheckBox();
        public CheckBox chkDate = new CheckBox();

        public borrowList()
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
            Text = "قائمة الاعارات";
        }
    }
}
