using System;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// The second list of stored remarks (get_remarks1: the text in column 0, read by the caller
    /// after select is 1), as frmRemarks is for the first. A new remark typed in the box is added
    /// with add_remarks1 and offered in the list.
    /// </summary>
    public class frmRemarks2 : frmPickList
    {
        TextBox txtNew;
        records rec = new records();

        public frmRemarks2() : base("الملاحظات 2", false, false)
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
            dataGridView1.DataSource = rec.get_remarks1();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtNew.Text.Trim() == string.Empty) return;
            rec.add_remarks1(txtNew.Text.Trim());
            txtNew.Clear();
            Fill();
        }
    }
}
