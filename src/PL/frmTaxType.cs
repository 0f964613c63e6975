using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Tax type picker (get_tax_type: the type in column 0, read by the caller after select is 1).
    /// One shared instance, through get_TaxType.
    /// </summary>
    public class frmTaxType : frmPickList
    {
        public static frmTaxType frm;
        public static frmTaxType get_TaxType
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmTaxType();
                return frm;
            }
        }

        Tax tax = new Tax();

        public frmTaxType() : base("نوع الضريبة", false, false)
        {
            if (frm == null) frm = this;
        }

        protected override void Fill()
        {
            dataGridView1.DataSource = tax.get_tax_type();
        }
    }
}
