using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Item categories of one category key (keyNo 1 to 5); get_key_cat gives name, code, selected
    /// flag and id. From the store settings (querey false) the list is edited and Save rewrites it.
    /// From the reports (querey true) the caller fills dataGridView1 itself and picks a category
    /// (Cells[0]) or, with chkMultiChk, ticks several: OK stores the ticks through
    /// Update_key_kat_Selectes. Callers create the form and then reach it through get_key, so
    /// get_key is always the latest instance; lblTable gets the key's name appended.
    /// </summary>
    public class frmKeyCat : frmPickList
    {
        public static frmKeyCat frm;
        public static frmKeyCat get_key
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmKeyCat();
                return frm;
            }
        }

        public string keyNo = "";
        public bool querey = false;
        public Label lblTable;
        public CheckBox chkMultiChk;
        Stor str = new Stor();

        public frmKeyCat() : base("التصنيفات", false, true)
        {
            frm = this;
            emptyRows = 10;
            lblTable = new Label();
            lblTable.AutoSize = true;
            lblTable.Text = "جدول ";
            chkMultiChk = new CheckBox();
            chkMultiChk.Text = "تحديد جماعي";
            chkMultiChk.CheckedChanged += new EventHandler(chkMultiChk_CheckedChanged);
            pnlTop.Controls.Add(lblTable);
            pnlTop.Controls.Add(chkMultiChk);
        }

        protected override void Fill()
        {
            editable = !querey;
            chkMultiChk.Visible = querey;
            if (!querey) dataGridView1.DataSource = str.get_key_cat(keyNo);
        }

        /// <summary>
        /// Rows without a name are dropped.
        /// </summary>
        protected override void Save()
        {
            DataTable rows = (DataTable)dataGridView1.DataSource;
            str.delete_key_cat(keyNo);
            foreach (DataRow r in rows.Select("", "", DataViewRowState.CurrentRows))
                if (r[0].ToString().Trim() != string.Empty)
                    str.add_key_cat(keyNo, r[0].ToString().Trim(), r[1].ToString().Trim());
        }

        protected override void Pick()
        {
            if (!chkMultiChk.Checked) { base.Pick(); return; }
            foreach (DataGridViewRow r in dataGridView1.Rows)
                str.Update_key_kat_Selectes(true.Equals(r.Cells[2].Value), r.Cells[3].Value.ToString());
            select = 1;
            Close();
        }

        /// <summary>
        /// Ticking several categories makes the selected-flag column (2) editable.
        /// </summary>
        private void chkMultiChk_CheckedChanged(object sender, EventArgs e)
        {
            dataGridView1.ReadOnly = !chkMultiChk.Checked;
            foreach (DataGridViewColumn c in dataGridView1.Columns) c.ReadOnly = c.Index != 2;
        }
    }
}
