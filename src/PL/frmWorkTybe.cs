using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// The work types of the attendance cards (getWorkType: 0 the type, 1 its id). The names can be
    /// edited and saved (UpdateWorkingType); OK picks the current row, whose column 0 the caller
    /// reads when select is 1. One shared instance, through get_WorkTybe.
    /// </summary>
    public class frmWorkTybe : frmPickList
    {
        public static frmWorkTybe frm;
        public static frmWorkTybe get_WorkTybe
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmWorkTybe();
                return frm;
            }
        }

        BL.Salary sal = new BL.Salary();

        public frmWorkTybe() : base("طبيعة العمل", false, true)
        {
            if (frm == null) frm = this;
        }

        protected override void Fill()
        {
            dataGridView1.DataSource = sal.getWorkType();
            if (dataGridView1.Columns.Count > 1) dataGridView1.Columns[1].Visible = false;
        }

        protected override void Save()
        {
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (!r.IsNewRow && r.Cells[1].FormattedValue.ToString() != string.Empty)
                    sal.UpdateWorkingType(r.Cells[1].FormattedValue.ToString(), r.Cells[0].FormattedValue.ToString());
        }
    }
}
