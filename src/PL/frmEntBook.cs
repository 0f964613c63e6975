using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Journal entry books (frmDocBook); the chosen book opens on the next journal voucher.
    /// </summary>
    public class frmEntBook : frmDocBook
    {
        public static frmEntBook frm;
        public static frmEntBook get_EntBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmEntBook(); return frm; }
        }

        static entvoucher bl = new entvoucher();

        public frmEntBook()
            : base("دفاتر القيود", "1", "EntBook", bl.get_ent_book, bl.create_new_ent_book, bl.update_ent_book)
        {
            if (frm == null) frm = this;
        }
    }
}
