namespace ALTENIX.PL
{
    /// <summary>
    /// Stock › sales: the delivery note, the quotation and the sales order open through their slots
    /// (delly, Qutation, SalesOrder), which the document finder also opens them through; the delivery
    /// notes' stock count.
    /// </summary>
    public partial class frmMain
    {
        public Stock.delyInVoucher delly;
        public Stock.frmQutation Qutation;
        public Stock.frmSalesOrder SalesOrder;

        partial void SalesDocsMenu()
        {
            سندتسليمToolStripMenuItem1.Click += delegate { if (delly == null || delly.IsDisposed) delly = new Stock.delyInVoucher(); open(delly); };
            عرضسعرToolStripMenuItem.Click += delegate { if (Qutation == null || Qutation.IsDisposed) Qutation = new Stock.frmQutation(); open(Qutation); };
            طلبيةمبيعToolStripMenuItem.Click += delegate { if (SalesOrder == null || SalesOrder.IsDisposed) SalesOrder = new Stock.frmSalesOrder(); open(SalesOrder); };
            جردسنداتالتسليمToolStripMenuItem.Click += delegate { open(StockStatment.frmDelyyOutJard.get_all_dely); };
        }
    }
}
