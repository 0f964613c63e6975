namespace ALTENIX.PL
{
    /// <summary>
    /// Purchases › purchase invoices opens the purchase invoice through the pruchInvo slot, which the
    /// document finder (searchDoc) fills too.
    /// </summary>
    public partial class frmMain
    {
        public Stock.frmPruchVoucher pruchInvo;

        partial void PurchasesMenu()
        {
            فواتيرالشراءToolStripMenuItem.Click += delegate { if (pruchInvo == null || pruchInvo.IsDisposed) pruchInvo = new Stock.frmPruchVoucher(); open(pruchInvo); };
        }
    }
}
