using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Journal entry books (get_ent_book: number, name, first document number). The list opens on
    /// the book saved in the EntBook setting. Edit lets the names and first numbers be changed
    /// and Save writes them (update_ent_book). OK accepts only a book with a name and a first
    /// number; then select is 1 and the caller reads Cells[0], [1] and [2]. The 256 books are
    /// created empty the first time. One shared instance, through get_EntBook.
    /// </summary>
    public class frmEntBook : frmPickList
    {
        public static frmEntBook frm;
        public static frmEntBook get_EntBook
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmEntBook();
                return frm;
            }
        }

        entvoucher ent = new entvoucher();

        public frmEntBook() : base("دفاتر القيود", false, false)
        {
            if (frm == null) frm = this;
            Button btnEdit = new Button();
            btnEdit.Text = "تعديل";
            btnEdit.Click += new EventHandler(btnEdit_Click);
            pnlBottom.Controls.Add(btnEdit);
        }

        protected override void Fill()
        {
            editable = false;
            if (ent.get_ent_book().Rows.Count == 0)
                for (int i = 0; i < 256; i++) ent.create_new_ent_book(i, "", "");
            dataGridView1.DataSource = ent.get_ent_book();
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (r.Cells[0].Value.ToString() == Properties.Settings.Default.EntBook)
                {
                    dataGridView1.CurrentCell = r.Cells[0];
                    break;
                }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            editable = true;
            dataGridView1.ReadOnly = false;
            dataGridView1.Columns[0].ReadOnly = true;
            btnSave.Visible = true;
        }

        /// <summary>
        /// A book given a name without a first number starts at 1.
        /// </summary>
        protected override void Save()
        {
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                if (r.Cells[1].Value.ToString().Trim() != string.Empty && r.Cells[2].Value.ToString().Trim() == string.Empty)
                    r.Cells[2].Value = "1";
                ent.update_ent_book(Convert.ToInt32(r.Cells[0].Value), r.Cells[1].Value.ToString().Trim(), r.Cells[2].Value.ToString().Trim());
            }
            btnSave.Visible = false;
            dataGridView1.ReadOnly = true;
        }

        protected override void Pick()
        {
            if (dataGridView1.CurrentRow == null) return;
            if (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() == string.Empty || dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString() == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "تعذر اختيار الدفتر المحدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            base.Pick();
        }
    }
}
