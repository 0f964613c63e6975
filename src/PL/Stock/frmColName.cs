using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Renames the columns of a document book's grid. The caller sets BookNo and Voucher and binds
    /// dataGridView1 to its GetColName table (0 the column's own name, 1 the new name, 2 the
    /// column's index); the user types the new names (an empty one keeps the own name) and Save
    /// stores them with UpdateColName. The caller reloads the names after the dialog closes.
    /// </summary>
    public class frmColName : Form
    {
        public string BookNo = "";
        public string Voucher = "";
        public DataGridView dataGridView1;
        public Button btnSave, btnCancel;
        VoucherSetting set = new VoucherSetting();

        public frmColName()
        {
            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dataGridView1_DataBindingComplete);
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Bottom;
            pnl.Height = 40;
            btnSave = new Button();
            btnSave.Text = "حفظ";
            btnSave.Size = new Size(88, 30);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel = new Button();
            btnCancel.Text = "الغاء";
            btnCancel.Size = new Size(88, 30);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            pnl.Controls.Add(btnSave);
            pnl.Controls.Add(btnCancel);
            Controls.Add(dataGridView1);
            Controls.Add(pnl);
            ClientSize = new Size(460, 420);
            MinimizeBox = false;
            Name = "frmColName";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تسمية الأعمدة";
        }

        /// <summary>Only the new name (column 1) is edited; the index column is not shown.</summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int c = 0; c < dataGridView1.Columns.Count; c++)
                dataGridView1.Columns[c].ReadOnly = c != 1;
            if (dataGridView1.Columns.Count > 2) dataGridView1.Columns[2].Visible = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            foreach (DataGridViewRow r in dataGridView1.Rows)
                set.UpdateColName(Voucher, BookNo, r.Cells[0].Value.ToString(), r.Cells[1].Value.ToString().Trim(), r.Cells[2].Value.ToString());
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
