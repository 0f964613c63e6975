using System;
using System.Data;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Units: picker for the item card and the contracts (the caller reads
    /// dataGridView1.CurrentRow.Cells[0], the unit name, after select is 1) and the list the
    /// store settings edit. Save rewrites the whole list (get_unit: name, number).
    /// </summary>
    public class frmUnit : frmPickList
    {
        Stor str = new Stor();

        public frmUnit() : base("الوحدات", false, true) { emptyRows = 10; }

        protected override void Fill()
        {
            dataGridView1.DataSource = str.get_unit();
        }

        /// <summary>
        /// Rows without a name are dropped; a row without a number takes the next free one.
        /// </summary>
        protected override void Save()
        {
            DataTable rows = (DataTable)dataGridView1.DataSource;
            DataRow[] current = rows.Select("", "", DataViewRowState.CurrentRows);
            int next = 0;
            foreach (DataRow r in current)
            {
                int id;
                if (int.TryParse(r[1].ToString(), out id)) next = Math.Max(next, id);
            }
            str.delete_unit();
            foreach (DataRow r in current)
            {
                if (r[0].ToString().Trim() == string.Empty) continue;
                int id;
                if (!int.TryParse(r[1].ToString(), out id)) id = ++next;
                str.add_unit(r[0].ToString().Trim(), id);
            }
        }
    }
}
