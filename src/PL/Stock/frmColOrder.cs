using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Orders the columns of a document book's grid. The caller sets BookNo and Voucher and binds
    /// dataGridView1 to its GetColOrer table (0 the column's name, 1 its display position, 2 the
    /// column's index), listed in display order; Up and Down move the current column and Save
    /// stores each column's position in the list with UpdateColOrder. The caller reapplies the
    /// order after the dialog closes.
    /// </summary>
    public class frmColOrder : Form
    {
        public string BookNo = "";
        public string Voucher = "";
        public DataGridView dataGridView1;
        public Button btnUp, btnDown, btnSave, btnCancel;
        VoucherSetting set = new VoucherSetting();

        public frmColOrder()
        {
            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.MultiSelect = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dataGridView1_DataBindingComplete);
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Bottom;
            pnl.Height = 40;
            btnUp = button(pnl, "أعلى", btnUp_Click);
            btnDown = button(pnl, "أسفل", btnDown_Click);
            btnSave = button(pnl, "حفظ", btnSave_Click);
            btnCancel = button(pnl, "الغاء", btnCancel_Click);
            Controls.Add(dataGridView1);
            Controls.Add(pnl);
            ClientSize = new Size(460, 420);
            MinimizeBox = false;
            Name = "frmColOrder";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ترتيب الأعمدة";
        }

        static Button button(FlowLayoutPanel pnl, string caption, EventHandler click)
        {
            Button b = new Button();
            b.Text = caption;
            b.Size = new Size(88, 30);
            b.Click += click;
            pnl.Controls.Add(b);
            return b;
        }

        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int c = 0; c < dataGridView1.Columns.Count; c++)
                dataGridView1.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
            if (dataGridView1.Columns.Count > 2) dataGridView1.Columns[2].Visible = false;
        }

        /// <summary>Moves the current column step places in the list, keeping it current.</summary>
        void move(int step)
        {
            if (dataGridView1.CurrentRow == null) return;
            int r = dataGridView1.CurrentRow.Index, to = r + step;
            if (to < 0 || to >= dataGridView1.Rows.Count) return;
            DataTable dt = dataGridView1.DataSource as DataTable;
            if (dt == null) return;
            DataRowView a = (DataRowView)dataGridView1.Rows[r].DataBoundItem, b = (DataRowView)dataGridView1.Rows[to].DataBoundItem;
            // The position (column 1) stays with the place in the list; the column moves.
            for (int c = 0; c < dt.Columns.Count; c++)
            {
                if (c == 1) continue;
                object v = a.Row[c];
                a.Row[c] = b.Row[c];
                b.Row[c] = v;
            }
            dataGridView1.CurrentCell = dataGridView1[0, to];
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            move(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            move(1);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                set.UpdateColOrder(Voucher, BookNo, dataGridView1.Rows[i].Cells[2].Value.ToString(), i.ToString());
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
