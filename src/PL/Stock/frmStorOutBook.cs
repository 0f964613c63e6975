/*
 * Opens stock-out order books through frmDocBook with StorOut's book reader, creator and updater,
 * and keeps one shared form that the getter rebuilds once disposed.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Stock-out order books (frmDocBook).
    /// </summary>
    public class frmStorOutBook : frmDocBook
    {
        public static frmStorOutBook frm;
        public static frmStorOutBook get_StorOutBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmStorOutBook(); return frm; }
        }

        /// <summary>
        /// Static so the base-constructor arguments can use it.
        /// </summary>
        static StorOut bl = new StorOut();

        public frmStorOutBook()
            : base("دفاتر أوامر الإخراج", "14", null, bl.get_StorOut_book, bl.create_StorOut_book, bl.update_StorOut_book)
        {
            if (frm == null) frm = this;
        }
    }
}
