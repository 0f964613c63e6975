using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Store picker. Lists the named stores (get_stor: name in column 0); the caller reads
    /// dataGridView1.CurrentRow.Cells[0] after select is 1. One shared instance, through get_Stor.
    /// </summary>
    public class frmStor : frmPickList
    {
        public static frmStor frm;
        public static frmStor get_Stor
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmStor();
                return frm;
            }
        }

        Stor str = new Stor();

        public frmStor() : base("المستودعات", false, false)
        {
            if (frm == null) frm = this;
        }

        protected override void Fill()
        {
            // The store settings keep 50 numbered rows; the unnamed ones are not stores yet.
            System.Data.DataView stores = str.get_stor().DefaultView;
            stores.RowFilter = "ISNULL(CONVERT([" + stores.Table.Columns[0].ColumnName + "], 'System.String'), '') <> ''";
            dataGridView1.DataSource = stores;
        }
    }
}
