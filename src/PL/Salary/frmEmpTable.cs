using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Salary
{
    /// <summary>
    /// The employees table (menu جدولادخالالموطفين): the employees as get_em_list gives them, their
    /// salary, salary type, start of work and allowances typed in the grid and saved through
    /// UpdateEmpTable. An account code typed on a blank line makes that account an employee (the
    /// account search opens when the code names none or several).
    /// </summary>
    public class frmEmpTable : Form
    {
        BL.Salary sal = new BL.Salary();
        BL.records rec = new BL.records();
        public DataGridView dataGridView1 = new DataGridView();
        public Button btnSave = new Button { Text = "حفظ", Size = new Size(100, 30) };
        Button btnExit = new Button { Text = "خروج", Size = new Size(100, 30) };

        public frmEmpTable()
        {
            Text = "جدول ادخال الموظفين";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            Font = new Font("Times New Roman", 11.25f, FontStyle.Bold);
            ClientSize = new Size(900, 500);
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.AllowUserToAddRows = dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(dataGridView1_CellEndEdit);
            dataGridView1.DataError += delegate (object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            FlowLayoutPanel p = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            p.Controls.Add(btnSave);
            p.Controls.Add(btnExit);
            Controls.Add(dataGridView1);
            Controls.Add(p);
            btnSave.Click += delegate { Save(); Fill(); };
            btnExit.Click += delegate { Close(); };
            Load += delegate { Fill(); };
        }

        /// <summary>
        /// 0 account, 1 name, 2 salary, 3 salary type (picked from its list), 4 start of work, 5 allowances.
        /// </summary>
        void Fill()
        {
            dataGridView1.Columns.Clear();
            DataTable dt = sal.get_em_list("");
            int employees = dt.Rows.Count;
            // Blank lines to type new employees into, as the program's other grids have.
            for (int i = 0; i < 10; i++) dt.Rows.Add();
            dataGridView1.DataSource = dt;
            DataGridViewComboBoxColumn type = new DataGridViewComboBoxColumn();
            type.Items.AddRange("شهري", "يومي", "ساعة");
            type.DataPropertyName = dataGridView1.Columns[3].DataPropertyName;
            type.HeaderText = dataGridView1.Columns[3].HeaderText;
            dataGridView1.Columns.RemoveAt(3);
            dataGridView1.Columns.Insert(3, type);
            dataGridView1.Columns[1].ReadOnly = true;
            // Unsorted, so the employees read stay above the blank lines.
            foreach (DataGridViewColumn c in dataGridView1.Columns) c.SortMode = DataGridViewColumnSortMode.NotSortable;
            for (int i = 0; i < employees; i++) dataGridView1.Rows[i].Cells[0].ReadOnly = true;
        }

        void Save()
        {
            dataGridView1.EndEdit();
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                if (r.Cells[0].FormattedValue.ToString() == string.Empty) continue;
                object date = r.Cells[4].Value;
                sal.UpdateEmpTable(r.Cells[0].FormattedValue.ToString(), r.Cells[2].Value.ToString(),
                    date is DateTime ? ((DateTime)date).ToString("yyyy-MM-dd") : "", r.Cells[3].FormattedValue.ToString(),
                    r.Cells[5].Value.ToString());
            }
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0) return;
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            string code = row.Cells[0].FormattedValue.ToString();
            if (code == string.Empty) return;
            DataTable acc = rec.Search_acc_name(code);
            if (acc.Rows.Count == 1)
            {
                row.Cells[0].Value = acc.Rows[0][0].ToString();
                row.Cells[1].Value = acc.Rows[0][1].ToString();
                return;
            }
            Account.frmAccNameSearch search = Account.frmAccNameSearch.get_AccNameSearch;
            search.mode = 1;
            search.txtSearch.Text = code;
            search.ShowDialog();
            row.Cells[0].Value = search.select == 1 ? search.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString() : "";
            row.Cells[1].Value = search.select == 1 ? search.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() : "";
        }
    }
}
