using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// Manual pricing of the closing stock: the stock accounts' items with their closing value up
    /// to date, by the cost method selectCost, for the new year (NewYear), the opening entry
    /// (openEnt) or the final accounts; the values typed in the Balance column are saved by Save,
    /// which sets select to 1.
    /// </summary>
    public class frmMunualInvPricing : Form
    {
        public Label lblAcc;
        public DateTime date = DateTime.Today;
        public string selectCost = "0";
        public bool NewYear = false;
        public bool openEnt = false;
        public int select = 0;
        DataGridView dataGridView1;
        BL.AccFinal final = new BL.AccFinal();

        public frmMunualInvPricing()
        {
            lblAcc = new Label();
            lblAcc.Dock = DockStyle.Top;
            lblAcc.Height = 30;
            lblAcc.TextAlign = ContentAlignment.MiddleCenter;
            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Panel bottom = new Panel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 40;
            Button btnSave = new Button(), btnExit = new Button();
            btnSave.Text = "حفظ"; btnExit.Text = "خروج";
            btnSave.Location = new Point(8, 6); btnExit.Location = new Point(100, 6);
            btnSave.Size = btnExit.Size = new Size(84, 28);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnExit.Click += delegate { Close(); };
            bottom.Controls.AddRange(new Control[] { btnSave, btnExit });
            Controls.Add(dataGridView1);
            Controls.Add(lblAcc);
            Controls.Add(bottom);
            Load += new EventHandler(frmMunualInvPricing_Load);
            ClientSize = new Size(620, 420);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تسعير بضاعة آخر المدة يدويا";
        }

        private void frmMunualInvPricing_Load(object sender, EventArgs e)
        {
            if (NewYear)
                dataGridView1.DataSource = final.manual_inv_Cousting_newYear(date, selectCost, "");
            else if (openEnt)
                dataGridView1.DataSource = final.manual_inv_Cousting_OpenEnt(date, selectCost, "");
            else
                dataGridView1.DataSource = final.manual_inv_Cousting(date, selectCost, "");
            // Columns: stock account, item, closing value (typed here), second account.
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
                dataGridView1.Columns[i].ReadOnly = i != 2;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            foreach (DataGridViewRow row in dataGridView1.Rows)
                final.Update_Stock_Cost_manual(row.Cells[2].FormattedValue.ToString(), row.Cells[1].FormattedValue.ToString(),
                    row.Cells[0].FormattedValue.ToString(), dataGridView1.ColumnCount > 3 ? row.Cells[3].FormattedValue.ToString() : "");
            select = 1;
            Close();
        }
    }
}
