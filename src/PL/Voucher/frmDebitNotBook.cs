/*
 * Lists and edits debit note books through frmDocBook, passing its title and the static DebitNot's
 * read, create and update methods.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// Debit note books (frmDocBook).
    /// </summary>
    public class frmDebitNotBook : frmDocBook
    {
        static DebitNot bl = new DebitNot();

        public frmDebitNotBook()
            : base("دفاتر إشعارات المدين", null, null, bl.get_Debit_not_book, bl.create_new_Debit_note_book, bl.update_Debit_book)
        {
        }
    }
}
