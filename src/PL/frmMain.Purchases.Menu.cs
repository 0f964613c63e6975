namespace ALTENIX.PL
{
    /// <summary>
    /// Purchases › purchase invoices, purchase returns and purchase orders open their forms through the
    /// pruchInvo, Preturn and PurchesOrder slots, which the document finder (searchDoc) fills too; stock › stock-in, stock-out and
    /// transfer orders open through the storIn, storOut and sTransfer slots, stock › internal supply request opens the supply request.
    /// </summary>
    public partial class frmMain
    {
        public Stock.frmPruchVoucher pruchInvo;
        public Stock.frmPrushReturn Preturn;
        public Stock.frmStorOut storOut;
        public Stock.frmStockTransfer sTransfer;
        public Stock.frmPurchesOrder PurchesOrder;

        partial void PurchasesMenu()
        {
            فواتيرالشراءToolStripMenuItem.Click += delegate { if (pruchInvo == null || pruchInvo.IsDisposed) pruchInvo = new Stock.frmPruchVoucher(); open(pruchInvo); };
            toolStripMenuItem107.Click += delegate { if (PurchesOrder == null || PurchesOrder.IsDisposed) PurchesOrder = new Stock.frmPurchesOrder(); open(PurchesOrder); };
            أمرادخالToolStripMenuItem.Click += delegate { if (storIn == null || storIn.IsDisposed) storIn = new Stock.frmStorIn(); open(storIn); };
            أمراخراجToolStripMenuItem.Click += delegate { if (storOut == null || storOut.IsDisposed) storOut = new Stock.frmStorOut(); open(storOut); };
            أمرمناقلةموادToolStripMenuItem.Click += delegate { if (sTransfer == null || sTransfer.IsDisposed) sTransfer = new Stock.frmStockTransfer(); open(sTransfer); };
            طلبتوريدداخليToolStripMenuItem.Click += delegate { open(new Stock.frmPrdRequist()); };
            مرتجعاتالشراءToolStripMenuItem.Click += delegate { if (Preturn == null || Preturn.IsDisposed) Preturn = new Stock.frmPrushReturn(); open(Preturn); };
        }
    }
}
