using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Item search. Each word typed in txtSearch narrows the list (get_prd_table, or
    /// get_prd_table_EN in English), by code, by name or by both. After select is 1 the caller
    /// reads Cells[0] (item code) and Cells[1] (name) of dataGridView1.CurrentRow. Callers may
    /// preset txtSearch before opening. One shared instance, through get_PrdSearch.
    /// </summary>
    public class frmPrdSearch : frmPickList
    {
        public static frmPrdSearch frm;
        public static frmPrdSearch get_PrdSearch
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmPrdSearch();
                return frm;
            }
        }

        RadioButton rdbID, rdbName, rdbNameandID;
        Product prd = new Product();

        public frmPrdSearch() : base("البحث عن مادة", true, false)
        {
            if (frm == null) frm = this;
            rdbNameandID = radio("الاسم والرقم");
            rdbName = radio("الاسم");
            rdbID = radio("الرقم");
            rdbNameandID.Checked = true;
        }

        RadioButton radio(string caption)
        {
            RadioButton r = new RadioButton();
            r.Text = caption;
            r.AutoSize = true;
            r.CheckedChanged += delegate { if (r.Checked && Visible) Fill(); };
            pnlTop.Controls.Add(r);
            return r;
        }

        protected override void Fill()
        {
            if (Properties.Settings.Default.language == "en")
                dataGridView1.DataSource = prd.get_prd_table_EN(txtSearch.Text, rdbID.Checked, rdbName.Checked, rdbNameandID.Checked);
            else
                dataGridView1.DataSource = prd.get_prd_table(txtSearch.Text, rdbID.Checked, rdbName.Checked, rdbNameandID.Checked);
        }
    }
}
