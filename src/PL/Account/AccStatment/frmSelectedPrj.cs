using System;
using System.Data;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// The projects a centres' report is limited to: every project with a tick; OK saves the ticks
    /// (BL.Project.Update_prj_selected) and sets select to 1, after which the report's chKPrj sends
    /// the selection.
    /// </summary>
    public class frmSelectedPrj : frmPickList
    {
        public frmSelectedPrj() : base("تحديد المشاريع", false, true) { }

        protected override void Fill()
        {
            dataGridView1.DataSource = new BL.Project().prj_list_selected();
            for (int i = 1; i < dataGridView1.Columns.Count; i++) dataGridView1.Columns[i].ReadOnly = true;
        }

        protected override void Save()
        {
            BL.Project prj = new BL.Project();
            foreach (System.Windows.Forms.DataGridViewRow r in dataGridView1.Rows)
                prj.Update_prj_selected(Convert.ToBoolean(r.Cells[0].Value is DBNull ? false : r.Cells[0].Value), r.Cells[1].Value.ToString());
        }

        protected override void Pick()
        {
            Save();
            select = 1;
            Close();
        }
    }
}
