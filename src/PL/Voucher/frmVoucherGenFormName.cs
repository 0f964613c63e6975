using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// Picker of the journal-voucher templates (getVoucherGenRecList: the template's name in
    /// column 0, read by the caller after select is 1).
    /// </summary>
    public class frmVoucherGenFormName : frmPickList
    {
        VoucherGenRecCLS genEnt = new VoucherGenRecCLS();

        public frmVoucherGenFormName() : base("قوالب القيود", false, false) { }

        protected override void Fill()
        {
            dataGridView1.DataSource = genEnt.getVoucherGenRecList();
        }
    }
}
