/*
 * Lists and edits project payment books through frmDocBook with PrjPayment's read, create and
 * update methods, reached through one shared instance.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// Project payment books (frmDocBook).
    /// </summary>
    public class frmPrjPaymentBook : frmDocBook
    {
        public static frmPrjPaymentBook frm;
        public static frmPrjPaymentBook get_PrjPaymentBook
        {
            // A new window is made when none exists or the last one was disposed.
            get { if (frm == null || frm.IsDisposed) frm = new frmPrjPaymentBook(); return frm; }
        }

        static PrjPayment bl = new PrjPayment();

        public frmPrjPaymentBook()
            : base("دفاتر دفعات المشاريع", "21", "PrjPaymentBook", bl.get_PrjPaymentr_book, bl.create_PrjPayment_book, bl.update_PrjPayment_book)
        {
            // Only the first instance made is stored in frm.
            if (frm == null) frm = this;
        }
    }
}
