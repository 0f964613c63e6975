using System;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The supply request's handlers its designer part wires and no piece defines: the source and
    /// target stores, the column options, and the two that do
    /// nothing on the sibling stock orders (the account statement, the caption label).
    /// </summary>
    public partial class frmPrdRequist : Form
    {
        private void btnSrcStor_Click(object sender, EventArgs e) { pick_stor(btnSrcStor); }
        private void btnTrgStor_Click(object sender, EventArgs e) { pick_stor(btnTrgStor); }
        void pick_stor(Button btn)
        {
            frmStor frmStor = new frmStor();
            frmStor.ShowDialog();
            if (frmStor.select == 1)
                btn.Text = frmStor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        private void chkRemarks_CheckedChanged(object sender, EventArgs e) { col_option_changed(); }
        private void chkQty_CheckedChanged(object sender, EventArgs e) { col_option_changed(); }
        private void ChkQty1_CheckedChanged(object sender, EventArgs e) { col_option_changed(); }
        void col_option_changed()
        {
            // Shown at once; the options are kept for the book when the form closes.
            if (DGV_voucher.Columns.Count > 11) read_col_option();
        }

        private void btnAccStatment_Click(object sender, EventArgs e)
        {
        }

        private void label3_Click(object sender, EventArgs e)
        {
        }
    }
}
