/*
 * Shares one stock transfer book form built on frmDocBook with STransfer methods; unlike the order
 * books, it passes null as the third base argument.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Stock transfer books (frmDocBook).
    /// </summary>
    public class frmSTransferBook : frmDocBook
    {
        public static frmSTransferBook frm;
        public static frmSTransferBook get_STransferBook
        {
            // A disposed form is replaced, so reopening after the window closes yields a fresh
            // form.
            get { if (frm == null || frm.IsDisposed) frm = new frmSTransferBook(); return frm; }
        }

        static STransfer bl = new STransfer();

        public frmSTransferBook()
            : base("دفاتر أوامر المناقلة", "12", null, bl.get_Stransfer_book, bl.create_new_STransfer_book, bl.update_STransfer_book)
        {
            if (frm == null) frm = this;
        }
    }
}
