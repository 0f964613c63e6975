using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// الاقرار الضريبي: the report's options that the BL reads through get_Tax.
    /// </summary>
    public class frmTaxList : Form
    {
        public static frmTaxList frm;

        public static frmTaxList get_Tax
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmTaxList(); }
                return frm;
            }
        }

        public bool fromTaxAlarm = false;
        public string periodNum = "";
        public CheckBox chkSp = new CheckBox();
        public CheckBox chkDate = new CheckBox();
        public CheckBox chkWithOut = new CheckBox();
        public RadioButton rdb1 = new RadioButton();
        public RadioButton rdb2 = new RadioButton();
        public RadioButton rdb3 = new RadioButton();
        public RadioButton rdb4 = new RadioButton();
        public RadioButton rdb6 = new RadioButton();

        public frmTaxList()
        {
            if (frm == null) frm = this;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.AutoSize = true;
            chkSp.Text = "chkSp";
            panel.Controls.Add(chkSp);
            chkDate.Text = "chkDate";
            panel.Controls.Add(chkDate);
            chkWithOut.Text = "chkWithOut";
            panel.Controls.Add(chkWithOut);
            rdb1.Text = "rdb1";
            panel.Controls.Add(rdb1);
            rdb2.Text = "rdb2";
            panel.Controls.Add(rdb2);
            rdb3.Text = "rdb3";
            panel.Controls.Add(rdb3);
            rdb4.Text = "rdb4";
            panel.Controls.Add(rdb4);
            rdb6.Text = "rdb6";
            panel.Controls.Add(rdb6);
            Controls.Add(panel);
            RightToLeft = RightToLeft.Yes;
            Text = "الاقرار الضريبي";
        }
    }
}
