using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.CoponFolder
{
    /// <summary>
    /// Disbursing coupons (Coupons › صرف الكوبونات): the coupon's number typed in the search box lists
    /// the coupons of that number not yet disbursed (CoponCls.getCoponToDelevery); OK, Enter or a
    /// double-click disburses the chosen one under the document the list gives (EXEcuteCopon), with
    /// the remarks typed, and the form stays open for the next coupon. The document finder (searchDoc)
    /// opens it for a disbursement document it found (Isbrows, CoponNo): the coupon's movements
    /// (getCoponToBrowsList), read only.
    /// </summary>
    public class frmDeleverCopon : frmPickList
    {
        public bool Isbrows = false;
        public string CoponNo = "";
        public TextBox txtRemarks;
        Label lblCoponNo, lblRemarks;
        CoponCls cpn = new CoponCls();

        public frmDeleverCopon() : base("صرف الكوبونات", true, false)
        {
            lblCoponNo = label("رقم الكوبون");
            txtSearch.Width = 160;
            lblRemarks = label("البيان");
            txtRemarks = new TextBox();
            txtRemarks.Width = 260;
            pnlTop.Controls.Add(txtRemarks);
            pnlTop.Controls.SetChildIndex(lblCoponNo, 0);
            btnOK.Text = "صرف";
            ClientSize = new Size(760, 420);
        }

        Label label(string text)
        {
            Label l = new Label();
            l.Text = text;
            l.AutoSize = true;
            l.Margin = new Padding(3, 7, 3, 3);
            pnlTop.Controls.Add(l);
            return l;
        }

        protected override void Fill()
        {
            lblCoponNo.Visible = txtSearch.Visible = lblRemarks.Visible = txtRemarks.Visible = btnOK.Visible = !Isbrows;
            if (Isbrows)
                dataGridView1.DataSource = cpn.getCoponToBrowsList(CoponNo);
            else
                dataGridView1.DataSource = cpn.getCoponToDelevery(txtSearch.Text.Trim());
        }

        /// <summary>
        /// Disburses the chosen coupon (columns of getCoponToDelevery: 0 coupon, 1 printed number, 2 item
        /// code, 3 item, 4 price, 5 customer, 9 the customer's coupons left, 10 the disbursement's
        /// document); the customer is left one coupon fewer.
        /// </summary>
        protected override void Pick()
        {
            if (Isbrows || dataGridView1.CurrentRow == null || dataGridView1.CurrentRow.IsNewRow) return;
            DataGridViewRow r = dataGridView1.CurrentRow;
            string doc = cell(r, 10);
            cpn.EXEcuteCopon(cell(r, 5), cell(r, 0), txtRemarks.Text, cell(r, 2), cell(r, 4), cell(r, 1), doc, cell(r, 3),
                (Convert.ToInt64(cell(r, 9)) - 1).ToString());
            select = 1;
            frmOK.get_Ok.lblText.Text = "تم صرف الكوبون " + cell(r, 0) + " بالمستند " + doc + "\nThe coupon is disbursed";
            frmOK.get_Ok.lblText.ForeColor = Color.Black;
            frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
            frmOK.get_Ok.ShowDialog();
            txtRemarks.Clear();
            txtSearch.Clear();
            txtSearch.Focus();
        }

        static string cell(DataGridViewRow r, int i)
        {
            return r.Cells[i].FormattedValue.ToString();
        }
    }
}
