/*
 * Opens the receipt note books through the shared frmDocBook form, passing it a title, the kind
 * code "11", a settings name and DelyIn's read, create and update methods; get_DelyInBook reuses
 * one live instance.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Receipt (delivery in) note books (frmDocBook).
    /// </summary>
    public class frmDelyInBook : frmDocBook
    {
        public static frmDelyInBook frm;
        public static frmDelyInBook get_DelyInBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmDelyInBook(); return frm; }
        }

        static DelyIn bl = new DelyIn();

        public frmDelyInBook()
            : base("دفاتر سندات الاستلام", "11", "DelyInBook", bl.get_delyIn_book, bl.create_delyIn_book, bl.update_delyIn_book)
        {
            if (frm == null) frm = this;
        }
    }
}
