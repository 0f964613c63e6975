using System.Windows.Forms;

namespace ALTENIX.PL.OwnerExtract
{
    /// <summary>
    /// Picks the owner contract a new extract is made on: typing the owner's name, the project or
    /// the contract number narrows the list (SerchOwnerCotractNo); column 0 is the contract's id.
    /// select is true once a contract is chosen.
    /// </summary>
    public class frmSearchOwnerContract : frmPickList
    {
        public new bool select = false;
        public TextBox txtPrj = new TextBox { Width = 160 }, txtContNo = new TextBox { Width = 80 };
        ALTENIX.BL.OwnerExtractCls cls = new ALTENIX.BL.OwnerExtractCls();

        public frmSearchOwnerContract() : base("عقود المالكين", true, false)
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
            dataGridView1.DataSource = cls.SerchOwnerCotractNo(txtSearch.Text.Trim(), txtPrj.Text.Trim(), txtContNo.Text.Trim());
        }

        protected override void Pick()
        {
            base.Pick();
            select = ((frmPickList)this).select == 1;
        }
    }
}
