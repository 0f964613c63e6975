namespace ALTENIX.PL
{
    /// <summary>
    /// Stock › sales › sales returns opens the sales return, kept in the Sreturn slot that the
    /// document finder also opens it through.
    /// </summary>
    public partial class frmMain
    {
        public Stock.frmSalesReturn Sreturn;

        partial void SalesReturnMenu()
        {
            مرتجعاتالمبيعToolStripMenuItem.Click += delegate
            {
                if (Sreturn == null || Sreturn.IsDisposed) Sreturn = new Stock.frmSalesReturn();
                open(Sreturn);
            };
        }
    }
}
