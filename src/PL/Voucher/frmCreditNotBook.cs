/*
 * Declares a credit note book window that passes its title, null codes and the credit note book
 * methods to frmDocBook.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// Credit note books (frmDocBook).
    /// </summary>
    public class frmCreditNotBook : frmDocBook
    {
        static CreditNote bl = new CreditNote();

        public frmCreditNotBook()
            : base("دفاتر إشعارات الدائن", null, null, bl.get_Credit_not_book, bl.create_new_Credit_note_book, bl.update_Credit_book)
        {
        }
    }
}
