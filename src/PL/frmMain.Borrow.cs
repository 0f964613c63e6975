namespace ALTENIX.PL
{
    /// <summary>
    /// Stock › borrowing: the borrow card through the Borrow slot (which the document finder fills too),
    /// the cards' list and their invoicing.
    /// </summary>
    public partial class frmMain
    {
        void BorrowMenu()
        {
            بطاقاتالاستعارةToolStripMenuItem.Click += delegate { if (Borrow == null || Borrow.IsDisposed) Borrow = new Stock.frmBorrow(); open(Borrow); };
            استعراضبطاقاتالاستعارةToolStripMenuItem.Click += delegate { open(ALTENIX.PL.Stock.borrowList.get_dely); };
            فوترةبطاقاتالاستعارةToolStripMenuItem.Click += delegate { open(ALTENIX.PL.Stock.BorrowInvoiced.get_dely); };
        }
    }
}
