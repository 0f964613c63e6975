using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Tax number picker (get_tax_co_no: name, tax number; the caller reads Cells[1] after select
    /// is 1). One shared instance, through get_TaxNoList.
    /// </summary>
    public class frmTaxNoList : frmPickList
    {
        public static frmTaxNoList frm;
        public static frmTaxNoList get_TaxNoList
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmTaxNoList();
                return frm;
            }
        }

        Tax tax = new Tax();

        public frmTaxNoList() : base("الأرقام الضريبية", false, false)
        {
            if (frm == null) frm = this;
        }

        protected override void Fill()
        {
            dataGridView1.DataSource = tax.get_tax_co_no();
        }
    }
}
