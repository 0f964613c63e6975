/*
 * Opens the delivery note books through the shared frmDocBook form, passing it a title, the kind
 * code "2", a settings name and DelyOrder's read, create and update methods; get_DelyBook reuses
 * one live instance.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Delivery note books (frmDocBook).
    /// </summary>
    public class frmDelyBook : frmDocBook
    {
        public static frmDelyBook frm;
        public static frmDelyBook get_DelyBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmDelyBook(); return frm; }
        }

        static DelyOrder bl = new DelyOrder();

        public frmDelyBook()
            : base("دفاتر سندات التسليم", "2", "DelyBook", bl.get_dely_book, bl.create_dely_book, bl.update_dely_book)
        {
            if (frm == null) frm = this;
        }
    }
}
