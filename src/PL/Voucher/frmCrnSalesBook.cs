/*
 * Declares a sales-book form that hands its title, two nulls and three CrnSales book procedures
 * (get, create, update) to frmDocBook.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// Sales currency difference books (frmDocBook).
    /// </summary>
    public class frmCrnSalesBook : frmDocBook
    {
        static CrnSales bl = new CrnSales();

        public frmCrnSalesBook()
            : base("دفاتر بيع العملات", null, null, bl.get_CrnSales_book, bl.create_new_CrnSales_book, bl.update_CrnSales_book)
        {
        }
    }
}
