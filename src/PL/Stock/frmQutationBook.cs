/*
 * Supplies the quotation book window as one shared form, handing frmDocBook a title, two strings
 * and three Qutation methods.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Quotation books (frmDocBook).
    /// </summary>
    public class frmQutationBook : frmDocBook
    {
        public static frmQutationBook frm;
        public static frmQutationBook get_QutationBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmQutationBook(); return frm; }
        }

        static Qutation bl = new Qutation();

        public frmQutationBook()
            : base("دفاتر عروض الأسعار", "18", "DelyBook", bl.get_Qutation_book, bl.create_Qutation_booK, bl.update_Qutation_book)
        {
            // A form built with new instead of through the getter still becomes the cached one
            // when none is set.
            if (frm == null) frm = this;
        }
    }
}
