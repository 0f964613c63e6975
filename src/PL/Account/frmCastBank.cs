using System;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    /// <summary>
    /// The banks of customer ID (get_cast_bank: the bank in column 0, read by the caller after
    /// select is 1). A bank typed in the box is added to the customer with add_cast_bank.
    /// </summary>
    public class frmCastBank : frmPickList
    {
        public string ID = "";
        TextBox txtNew;
        ALTENIX.BL.records rec = new ALTENIX.BL.records();

        public frmCastBank() : base("البنوك الخاصة بالعميل", false, false)
        {
            txtNew = new TextBox();
            txtNew.Width = 300;
            txtNew.MaxLength = 50;
            Button btnAdd = new Button();
            btnAdd.Text = "اضافة";
            btnAdd.Click += new EventHandler(btnAdd_Click);
            pnlTop.Controls.Add(txtNew);
            pnlTop.Controls.Add(btnAdd);
        }

        protected override void Fill()
        {
            dataGridView1.DataSource = rec.get_cast_bank(ID);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtNew.Text.Trim() == string.Empty) return;
            rec.add_cast_bank(txtNew.Text.Trim(), ID);
            txtNew.Clear();
            Fill();
        }
    }
}
