using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Chooses employees for an attendance card: the employees (get_em_list, filtered by the text
    /// typed) are listed, the rows selected are handed back in dt (0 account, 1 name) when select
    /// is 1; with none selected, every listed employee.
    /// </summary>
    public class frmSelectEmpAcc : frmPickList
    {
        public DataTable dt = new DataTable();
        BL.Salary sal = new BL.Salary();

        public frmSelectEmpAcc() : base("اختيار الموظفين", true, false)
        {
            dataGridView1.MultiSelect = true;
        }

        protected override void Fill()
        {
            dataGridView1.DataSource = sal.get_em_list(txtSearch.Text);
        }

        protected override void Pick()
        {
            dt = new DataTable();
            dt.Columns.Add("AccID");
            dt.Columns.Add("AccName");
            bool any = dataGridView1.SelectedRows.Count > 0;
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (!r.IsNewRow && (!any || r.Selected))
                    dt.Rows.Add(r.Cells[0].FormattedValue.ToString(), r.Cells[1].FormattedValue.ToString());
            select = 1;
            Close();
        }
    }
}
