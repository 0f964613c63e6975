namespace ALTENIX.PL
{
    /// <summary>
    /// Stock › cards › opening balances, one window at a time through the OpenStock slot (searchDoc opens it there too); comes into the build with frmOpenStock.
    /// </summary>
    public partial class frmMain
    {
        public Stock.frmOpenStock OpenStock;

        partial void OpenStockMenu()
        {
            أرصدةالبدايةToolStripMenuItem.Click += delegate
            {
                if (OpenStock == null || OpenStock.IsDisposed) OpenStock = new Stock.frmOpenStock();
                open(OpenStock);
            };
        }
    }
}
