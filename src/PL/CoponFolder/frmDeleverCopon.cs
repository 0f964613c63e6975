namespace ALTENIX.PL.CoponFolder
{
    /// <summary>
    /// A coupon's disbursements as the document finder (searchDoc) opens them for the coupon number it
    /// found (Isbrows, CoponNo): the rows of CoponCls.getCoponToBrowsList, read-only.
    /// </summary>
    public class frmDeleverCopon : frmPickList
    {
        public bool Isbrows = false;
        public string CoponNo = "";

        public frmDeleverCopon() : base("صرف الكوبونات", false, false) { }

        protected override void Fill()
        {
            dataGridView1.ReadOnly = Isbrows;
            dataGridView1.DataSource = new CoponCls().getCoponToBrowsList(CoponNo);
        }
    }
}
