/*
 * Opens stock-in order books through frmDocBook, giving it StorIn's book reader, creator and
 * updater; it keeps no shared form.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Stock-in order books (frmDocBook).
    /// </summary>
    public class frmStorInBook : frmDocBook
    {
        static StorIn bl = new StorIn();

        public frmStorInBook()
            : base("دفاتر أوامر الإدخال", "13", null, bl.get_StorIn_book, bl.create_StorIN_book, bl.update_StorIn_book)
        {
        }
    }
}
