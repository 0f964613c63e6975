/*
 * Declares a purchase-book form that hands its title, two nulls and three crnPurshas book
 * procedures (get, create, update) to frmDocBook.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// Purchase currency difference books (frmDocBook).
    /// </summary>
    public class frmCrnPurchaseBook : frmDocBook
    {
        static crnPurshas bl = new crnPurshas();

        public frmCrnPurchaseBook()
            : base("دفاتر شراء العملات", null, null, bl.get_CrnPurchase_book, bl.create_new_CrnPurchase_book, bl.update_CrnPurchase_book)
        {
        }
    }
}
