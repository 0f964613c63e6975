/*
 * Declares a cheque-out book window that hands its title, the codes "8" and "ChicOutBook" and the
 * cheque-out book list, create and update methods to frmDocBook.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// Cheque-out books (frmDocBook).
    /// </summary>
    public class frmChequeOutBook : frmDocBook
    {
        /// <summary>
        /// get_ChequeOutBook returns this instance, or a new one once it is null or disposed.
        /// </summary>
        public static frmChequeOutBook frm;
        public static frmChequeOutBook get_ChequeOutBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmChequeOutBook(); return frm; }
        }

        static ChecqueOut bl = new ChecqueOut();

        public frmChequeOutBook()
            : base("دفاتر الشيكات الصادرة", "8", "ChicOutBook", bl.get_chqueOut_book, bl.create_new_checueOut_book, bl.update_chic_Out_book)
        {
            // The first instance built directly becomes the shared one.
            if (frm == null) frm = this;
        }
    }
}
