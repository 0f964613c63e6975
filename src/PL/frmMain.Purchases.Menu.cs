namespace ALTENIX.PL
{
    /// <summary>
    /// Purchases › purchase invoices and purchase returns open their forms through the pruchInvo and
    /// Preturn slots, which the document finder (searchDoc) fills too; stock › internal supply
    /// request opens the supply request.
    /// </summary>
    public partial class frmMain
    {
        public Stock.frmPruchVoucher pruchInvo;
        public Stock.frmPrushReturn Preturn;

        partial void PurchasesMenu()
        {
            فواتيرالشراءToolStripMenuItem.Click += delegate { if (pruchInvo == null || pruchInvo.IsDisposed) pruchInvo = new Stock.frmPruchVoucher(); open(pruchInvo); };
            طلبتوريدداخليToolStripMenuItem.Click += delegate { open(new Stock.frmPrdRequist()); };
            مرتجعاتالشراءToolStripMenuItem.Click += delegate { if (Preturn == null || Preturn.IsDisposed) Preturn = new Stock.frmPrushReturn(); open(Preturn); };
        }
    }
}
