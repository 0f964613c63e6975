/*
 * Lists project payments through the shared document-list base, hiding the account, amount,
 * details, item and freeze filters, none of which this query takes as an argument, and showing
 * chkRows1. Fill passes the book, period, month, number range, document and project filters to
 * acc.AllPrjPayment, with the chosen sort last.
 */
using System.Data;

namespace ALTENIX.PL.AllDocument
{
    /// <summary>
    /// Project payments list: DocumentBrows.AllPrjPayment reads its filter boxes through get_all_sales.
    /// </summary>
    public class frmAllPrjPayment : frmAllDocList
    {
        public static frmAllPrjPayment frm;
        public static frmAllPrjPayment get_all_sales
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmAllPrjPayment();
                return frm;
            }
        }

        public frmAllPrjPayment() : base("استعراض دفعات المشاريع", "AllPrjPayment")
        {
            if (frm == null || frm.IsDisposed) frm = this;
            hide(txtAccID, txtAmount, txtDeteles, txtPrd, chkFreez);
            chkRows1.Visible = true;
        }

        protected override DataTable Fill()
        {
            return acc.AllPrjPayment(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtDoc.Text, txtPrj.Text, getSortby());
        }
    }
}
