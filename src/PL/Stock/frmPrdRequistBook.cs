/*
 * Production request book screen: a frmDocBook configured with its title, the "30" and
 * "prdRequestBook" arguments and PrdRecuest's get, create and update book methods. get_StorInBook
 * hands out one shared instance and builds a new one once the old one is disposed.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Production request books (frmDocBook).
    /// </summary>
    public class frmPrdRequistBook : frmDocBook
    {
        public static frmPrdRequistBook frm;
        public static frmPrdRequistBook get_StorInBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmPrdRequistBook(); return frm; }
        }

        static PrdRecuest bl = new PrdRecuest();

        public frmPrdRequistBook()
            : base("دفاتر طلبات المواد", "30", "prdRequestBook", bl.get_PrdRequestBook, bl.create_PrdRequestBook, bl.update_PrdRequestBook)
        {
            if (frm == null) frm = this;
        }
    }
}
