using System;
using System.Data;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// The accounts a balance report is limited to ("الحسابات المحددة"): every account with a tick;
    /// OK saves the ticks (BL.AccStatment.Update_Acc_tree_selected) and sets select to 1, after which
    /// the report's chkSelectAcc sends the selection.
    /// </summary>
    public class frmSelectedAcc : frmPickList
    {
        public frmSelectedAcc() : base("تحديد الحسابات", false, true) { }

        protected override void Fill()
        {
            dataGridView1.DataSource = new BL.AccStatment().acc_list_selected("");
            if (dataGridView1.Columns.Contains("AccGroup")) dataGridView1.Columns["AccGroup"].Visible = false;
            for (int i = 1; i < dataGridView1.Columns.Count; i++) dataGridView1.Columns[i].ReadOnly = true;
        }

        protected override void Save()
        {
            BL.AccStatment acc = new BL.AccStatment();
            foreach (System.Windows.Forms.DataGridViewRow r in dataGridView1.Rows)
                acc.Update_Acc_tree_selected(Convert.ToBoolean(r.Cells[0].Value is DBNull ? false : r.Cells[0].Value), r.Cells[1].Value.ToString(), "");
        }

        protected override void Pick()
        {
            Save();
            select = 1;
            Close();
        }
    }
}
