/*
 * Configures the generic book editor for claim books. The list comes from get_Clim_book, and the
 * create and update lambdas forward only the number and name, ignoring their third parameter.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.ClaimsFolder
{
    /// <summary>
    /// Claims books (frmDocBook).
    /// </summary>
    public class frmClaimsBook : frmDocBook
    {
        public static frmClaimsBook frm;
        public static frmClaimsBook get_ClaimsBook
        {
            get { if (frm == null || frm.IsDisposed) frm = new frmClaimsBook(); return frm; }
        }

        static Claims bl = new Claims();

        public frmClaimsBook()
            : base("دفاتر المطالبات", "17", "ClaimBook", bl.get_Clim_book, (n, name, s) => bl.create_Claims_book(n, name), (n, name, s) => bl.update_Claims_book(n, name))
        {
            if (frm == null) frm = this;
        }
    }
}
