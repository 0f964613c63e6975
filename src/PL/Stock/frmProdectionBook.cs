/*
 * Production order book screen: a frmDocBook built from its title, "16", a null third argument and
 * Prodection's book methods. get_ProdectionBook keeps one shared instance and builds a new one
 * after disposal.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Production order books (frmDocBook).
    /// </summary>
    public class frmProdectionBook : frmDocBook
    {
        public static frmProdectionBook frm;
        public static frmProdectionBook get_ProdectionBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmProdectionBook(); return frm; }
        }

        static Prodection bl = new Prodection();

        public frmProdectionBook()
            : base("دفاتر أوامر الإنتاج", "16", null, bl.get_Prodection_book, bl.create_new_Prodection_book, bl.update_Prodection_book)
        {
            if (frm == null) frm = this;
        }
    }
}
