/*
 * Purchase invoice book screen: a frmDocBook fed with Pruch's book methods. It has no static
 * accessor, so each caller constructs its own instance.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Purchase invoice books (frmDocBook).
    /// </summary>
    public class frmPruchBook : frmDocBook
    {
        static Pruch bl = new Pruch();

        public frmPruchBook()
            : base("دفاتر فواتير الشراء", null, "PrchBook", bl.get_pruch_book, bl.create_new_pruch_book, bl.update_pruch_book)
        {
        }
    }
}
