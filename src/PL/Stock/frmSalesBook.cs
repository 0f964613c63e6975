/*
 * Supplies the sales invoice book window as one cached frmDocBook form bound to Sales methods,
 * with null as its third base argument.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Sales invoice books (frmDocBook).
    /// </summary>
    public class frmSalesBook : frmDocBook
    {
        public static frmSalesBook frm;
        public static frmSalesBook get_SalesBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmSalesBook(); return frm; }
        }

        /// <summary>
        /// Created once for the type and shared by every instance.
        /// </summary>
        static Sales bl = new Sales();

        public frmSalesBook()
            : base("دفاتر فواتير المبيع", "3", null, bl.get_sales_book, bl.create_new_Sales_book, bl.update_sales_book)
        {
            if (frm == null) frm = this;
        }
    }
}
