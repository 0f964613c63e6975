using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Serial number search: each word typed narrows the list (getPrdSerialInVocher: item code,
    /// item name, serial number). When select is true the caller reads Cells[2], the serial.
    /// </summary>
    public class frmSearchPrdSerial : frmPickList
    {
        public new bool select = false;
        Product prd = new Product();

        public frmSearchPrdSerial() : base("البحث عن رقم تسلسلي", true, false) { }

        protected override void Fill()
        {
            select = false;
            dataGridView1.DataSource = prd.getPrdSerialInVocher(txtSearch.Text);
        }

        protected override void Pick()
        {
            base.Pick();
            select = base.select == 1;
        }
    }
}
