using System;
using System.Data;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// The cost centres a centres' report is limited to: every centre with a tick; OK saves the
    /// ticks (BL.CostStatment.Update_Cost_tree_selected) and sets select to 1.
    /// </summary>
    public class frmSelectedCost : frmPickList
    {
        public frmSelectedCost() : base("تحديد مراكز الكلفة", false, true) { }

        protected override void Fill()
        {
            dataGridView1.DataSource = new BL.CostStatment().Cost_list_selected();
            for (int i = 1; i < dataGridView1.Columns.Count; i++) dataGridView1.Columns[i].ReadOnly = true;
        }

        protected override void Save()
        {
            BL.CostStatment cost = new BL.CostStatment();
            foreach (System.Windows.Forms.DataGridViewRow r in dataGridView1.Rows)
                cost.Update_Cost_tree_selected(Convert.ToBoolean(r.Cells[0].Value is DBNull ? false : r.Cells[0].Value), r.Cells[1].Value.ToString());
        }

        protected override void Pick()
        {
            Save();
            select = 1;
            Close();
        }
    }
}
