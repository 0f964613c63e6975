using System.Windows.Forms;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// تحليل الانتاج: the report's options that the BL reads through get_all_dely.
    /// </summary>
    public class frmProdectonAnalysis : Form
    {
        public static frmProdectonAnalysis frm;

        public static frmProdectonAnalysis get_all_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmProdectonAnalysis(); }
                return frm;
            }
        }

        public CheckBox chkDate = new CheckBox();

        public frmProdectonAnalysis()
        {
            if (frm == null) frm = this;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.AutoSize = true;
            chkDate.Text = "chkDate";
            panel.Controls.Add(chkDate);
            Controls.Add(panel);
            RightToLeft = RightToLeft.Yes;
            Text = "تحليل الانتاج";
        }
    }
}
