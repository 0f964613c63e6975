namespace ALTENIX.PL
{
    /// <summary>
    /// Stock › cards › item cards opens the item card (comes into the build with frmStockRecord).
    /// </summary>
    public partial class frmMain
    {
        partial void StockRecordMenu()
        {
            بطاقاتالموادToolStripMenuItem1.Click += delegate { open(new Stock.frmStockRecord()); };
        }
    }
}
