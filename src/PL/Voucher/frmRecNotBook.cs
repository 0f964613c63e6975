/*
 * Lists and edits receipt note books through frmDocBook with RecNotVoucher's read, create and
 * update methods, reached through one shared instance.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// Receipt note books (frmDocBook).
    /// </summary>
    public class frmRecNotBook : frmDocBook
    {
        public static frmRecNotBook frm;
        public static frmRecNotBook get_RecNotBook
        {
            // A new window is made once the last one was disposed.
            get { if (frm == null || frm.IsDisposed) frm = new frmRecNotBook(); return frm; }
        }

        static RecNotVoucher bl = new RecNotVoucher();

        public frmRecNotBook()
            : base("دفاتر سندات القبض", "5", null, bl.get_rec_not_book, bl.create_new_rec_note_book, bl.update_rec_book)
        {
            if (frm == null) frm = this;
        }
    }
}
