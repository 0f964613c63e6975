using System.Data;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Shelves: picker for the documents (the caller reads dataGridView1.CurrentRow.Cells[0], the
    /// shelf name, after select is 1) and the list the store settings edit. Save rewrites the whole
    /// list (get_rak: name, number). One shared instance, through get_Rak.
    /// </summary>
    public class frmRak : frmPickList
    {
        public static frmRak frm;
        public static frmRak get_Rak
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmRak();
                return frm;
            }
        }

        Stor str = new Stor();

        public frmRak() : base("الرفوف", false, true)
        {
            if (frm == null) frm = this;
            emptyRows = 10;
        }

        protected override void Fill()
        {
            dataGridView1.DataSource = str.get_rak();
        }

        /// <summary>
        /// Rows without a name are dropped; a row without a number takes its position.
        /// </summary>
        protected override void Save()
        {
            DataTable rows = (DataTable)dataGridView1.DataSource;
            str.delete_rak();
            int n = 0;
            foreach (DataRow r in rows.Select("", "", DataViewRowState.CurrentRows))
            {
                n++;
                if (r[0].ToString().Trim() == string.Empty) continue;
                str.add_rak(r[0].ToString().Trim(), r[1].ToString().Trim() == string.Empty ? n.ToString() : r[1].ToString().Trim());
            }
        }
    }
}
