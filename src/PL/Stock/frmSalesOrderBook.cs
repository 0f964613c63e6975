/*
 * Keeps one sales order book form, created lazily by the getter and bound through frmDocBook to
 * SalesOrder methods.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Sales order books (frmDocBook).
    /// </summary>
    public class frmSalesOrderBook : frmDocBook
    {
        public static frmSalesOrderBook frm;
        public static frmSalesOrderBook get_SalesOrderBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmSalesOrderBook(); return frm; }
        }

        static SalesOrder bl = new SalesOrder();

        public frmSalesOrderBook()
            : base("دفاتر طلبيات المبيع", "19", "DelyBook", bl.get_SalesOrder_book, bl.create_SalesOrder_book, bl.update_SalesOrder_book)
        {
            // Keeps an existing frm; the getter replaces it once that form is disposed.
            if (frm == null) frm = this;
        }
    }
}
