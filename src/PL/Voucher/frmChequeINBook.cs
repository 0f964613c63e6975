/*
 * Declares a cheque-in book window that hands its title, the codes "7" and "ChicInBook" and the
 * cheque-in book list, create and update methods to frmDocBook.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// Cheque-in books (frmDocBook).
    /// </summary>
    public class frmChequeINBook : frmDocBook
    {
        /// <summary>
        /// get_ChequeINBook returns this instance, or a new one once it is null or disposed.
        /// </summary>
        public static frmChequeINBook frm;
        public static frmChequeINBook get_ChequeINBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmChequeINBook(); return frm; }
        }

        static ChequeIN bl = new ChequeIN();

        public frmChequeINBook()
            : base("دفاتر الشيكات الواردة", "7", "ChicInBook", bl.get_chqueIn_book, bl.create_new_checueIN_book, bl.update_chic_in_book)
        {
            // The first instance built directly becomes the shared one.
            if (frm == null) frm = this;
        }
    }
}
