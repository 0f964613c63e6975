using System.Windows.Forms;

namespace ALTENIX.PL.Subcontractor
{
    /// <summary>
    /// Picks the subcontractor contract a new extract is made on: typing the subcontractor's name, the project or
    /// the contract number narrows the list (SerchSubContractorCont); column 0 is the contract's id.
    /// select is true once a contract is chosen.
    /// </summary>
    public class frmSearchContract : frmPickList
    {
        public new bool select = false;
        public TextBox txtPrj = new TextBox { Width = 160 }, txtContNo = new TextBox { Width = 80 };
        ALTENIX.BL.ExtractCls cls = new ALTENIX.BL.ExtractCls();

        public frmSearchContract() : base("عقود مقاولي الباطن", true, false)
        {
            txtSearch.Width = 180;
            pnlTop.Controls.Add(new Label { Text = "المشروع", AutoSize = true });
            pnlTop.Controls.Add(txtPrj);
            pnlTop.Controls.Add(new Label { Text = "رقم العقد", AutoSize = true });
            pnlTop.Controls.Add(txtContNo);
            txtPrj.TextChanged += delegate { if (Visible) Fill(); };
            txtContNo.TextChanged += delegate { if (Visible) Fill(); };
        }

        protected override void Fill()
        {
            select = false;
            dataGridView1.DataSource = cls.SerchSubContractorCont(txtSearch.Text.Trim(), txtPrj.Text.Trim(), txtContNo.Text.Trim());
        }

        protected override void Pick()
        {
            base.Pick();
            select = ((frmPickList)this).select == 1;
        }
    }
}
