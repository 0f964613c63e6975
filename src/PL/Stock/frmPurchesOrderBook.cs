/*
 * Keeps a single purchase order book window: the getter reuses the cached form until it is
 * disposed, then builds one wired to PurchasOrder methods.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Purchase order books (frmDocBook).
    /// </summary>
    public class frmPurchesOrderBook : frmDocBook
    {
        public static frmPurchesOrderBook frm;
        public static frmPurchesOrderBook get_PurchesOrderBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmPurchesOrderBook(); return frm; }
        }

        /// <summary>
        /// Static, so the base constructor call can pass its methods before this instance exists.
        /// </summary>
        static PurchasOrder bl = new PurchasOrder();

        public frmPurchesOrderBook()
            : base("دفاتر طلبيات الشراء", "20", "DelyBook", bl.get_PurchasOrder_book, bl.create_PurchasOrder_book, bl.update_PurchasOrder_book)
        {
            if (frm == null) frm = this;
        }
    }
}
