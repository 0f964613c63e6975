using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    /// <summary>
    /// The project groups (getPrjAsmName: 0 the group's name, 1 its number, which is its row in
    /// the list). The names can be edited and saved (updatePrjAsmName); the caller reads the
    /// chosen row's name and index after select is 1.
    /// </summary>
    public class frmPrjAsmName : frmPickList
    {
        ALTENIX.BL.Project prj = new ALTENIX.BL.Project();
        Button btnEditNames;

        public frmPrjAsmName() : base("مجموعات المشاريع", false, false)
        {
            btnEditNames = new Button();
            btnEditNames.Text = "تعديل";
            btnEditNames.Click += delegate { editable = true; dataGridView1.ReadOnly = false; btnSave.Visible = true; };
            pnlTop.Controls.Add(btnEditNames);
        }

        protected override void Fill()
        {
            dataGridView1.DataSource = prj.getPrjAsmName();
            if (dataGridView1.Columns.Count > 1) dataGridView1.Columns[1].ReadOnly = true;
        }

        protected override void Save()
        {
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (!r.IsNewRow) prj.updatePrjAsmName(r.Cells[1].Value.ToString(), r.Cells[0].FormattedValue.ToString());
            editable = false;
            dataGridView1.ReadOnly = true;
            btnSave.Visible = false;
        }
    }
}
