/*
 * Lists claims through the shared document-list base, hiding every filter, sort and option control
 * that Claims_list has no argument for. Only the book, period and account remain visible. The
 * constructor registers itself as frm only when no live instance exists, so get_all_dely keeps
 * pointing at the open list.
 */
using System.Data;
using ALTENIX.PL.AllDocument;

namespace ALTENIX.PL.ClaimsFolder
{
    /// <summary>
    /// Claims list: Claims.Claims_list reads its date box through get_all_dely; book, dates and
    /// account go as the arguments.
    /// </summary>
    public class frmAllClaims : frmAllDocList
    {
        public static frmAllClaims frm;
        public static frmAllClaims get_all_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmAllClaims();
                return frm;
            }
        }

        public frmAllClaims() : base("استعراض المطالبات", "AllClaims")
        {
            if (frm == null || frm.IsDisposed) frm = this;
            hide(txtMonth, txtNo1, txtNo2, txtDoc, txtAmount, txtDeteles, txtPrd, txtPrj, ChkPost, ChkUnPost, chkFreez,
                chkRows, chkselect, rdbSort1, rdbSort2, rdbSort3);
        }

        protected override DataTable Fill()
        {
            return new ALTENIX.BL.Claims().Claims_list(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtAccID.Text);
        }
    }
}
