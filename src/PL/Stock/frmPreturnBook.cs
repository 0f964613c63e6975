/*
 * Purchase return book screen: a frmDocBook built from its title, "10", "PreturnBook" and
 * Preturn's get, create and update book methods. get_PreturnBook keeps one shared instance and
 * replaces it once disposed.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Purchase return books (frmDocBook).
    /// </summary>
    public class frmPreturnBook : frmDocBook
    {
        public static frmPreturnBook frm;
        public static frmPreturnBook get_PreturnBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmPreturnBook(); return frm; }
        }

        static Preturn bl = new Preturn();

        public frmPreturnBook()
            : base("دفاتر مرتجعات الشراء", "10", "PreturnBook", bl.get_Preturn_book, bl.create_new_Preturn_book, bl.update_Preturn_book)
        {
            if (frm == null) frm = this;
        }
    }
}
