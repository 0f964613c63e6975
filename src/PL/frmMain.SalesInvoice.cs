namespace ALTENIX.PL
{
    /// <summary>
    /// Stock › sales › sales invoices opens the sales invoice, kept in the salesInvo1 slot that the
    /// document finder and the coupons form also open it through.
    /// </summary>
    public partial class frmMain
    {
        public Stock.frmSalesVoucher salesInvo1;

        partial void SalesInvoiceMenu()
        {
            فواتيرالمبيعToolStripMenuItem.Click += delegate
            {
                if (salesInvo1 == null || salesInvo1.IsDisposed) salesInvo1 = new Stock.frmSalesVoucher();
                open(salesInvo1);
            };
        }
    }
}
