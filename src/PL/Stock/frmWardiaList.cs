using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Picker of the point-of-sale shifts (getPosCardWardia: the shift's number in column 0).
    /// </summary>
    public class frmWardiaList : frmPickList
    {
        POScls pos = new POScls();

        public frmWardiaList() : base("الورديات", false, false) { }

        protected override void Fill()
        {
            dataGridView1.DataSource = pos.getPosCardWardia();
        }
    }
}
