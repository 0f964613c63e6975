/*
 * Opens the service invoice books through frmDocBook, giving it a title, a number and
 * ServiceVoucher's book reader, creator and updater, and keeps one shared form.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Service invoice books (frmDocBook).
    /// </summary>
    public class frmServiceVocherBook : frmDocBook
    {
        public static frmServiceVocherBook frm;
        public static frmServiceVocherBook get_ServiceVocherBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmServiceVocherBook(); return frm; }
        }

        static ServiceVoucher bl = new ServiceVoucher();

        public frmServiceVocherBook()
            : base("دفاتر الفواتير الخدمية", "15", null, bl.get_ServiceVoucher_book, bl.create_ServiceVoucher_book, bl.update_ServiceVoucher_book)
        {
            // A form built directly becomes the shared one only when no form is held yet.
            if (frm == null) frm = this;
        }
    }
}
