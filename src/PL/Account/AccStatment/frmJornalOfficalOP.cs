/*
 * Shows the official journal limited by posting state. The constructor adds two switches to the
 * base bar through option and ticks both of them. load_report runs when the base show button is
 * pressed. It passes the search options and both switches to the BL method, then fixed values for
 * that method's remaining parameters.
 */
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// اليومية الرسمية حسب العمليات (official journal by operation): as frmJornalOffical, limited to the
    /// posted and/or unposted entries (BL.AccStatment.journal_reprt_officalOP; the period, the day and
    /// the ticked centres through get_jornal.search).
    /// </summary>
    public class frmJornalOfficalOP : frmSearchReport
    {
        public static frmJornalOfficalOP frm;

        public static frmJornalOfficalOP get_jornal
        {
            get
            {
                // A shown form is disposed when it closes, so a disposed instance is replaced
                // rather than returned.
                if (frm == null || frm.IsDisposed) { frm = new frmJornalOfficalOP(); }
                return frm;
            }
        }

        public CheckBox chkPost, chkUnPost;

        public frmJornalOfficalOP() : base("اليومية الرسمية حسب العمليات")
        {
            // Registering here means a form built directly, not through get_jornal, is also the
            // one get_jornal returns.
            frm = this;
            Name = "frmJornalOfficalOP";
            chkPost = option("المرحلة");
            chkUnPost = option("غير المرحلة");
            // With both ticked, the default report holds posted and unposted entries alike.
            chkPost.Checked = chkUnPost.Checked = true;
            // The handler clears frm only if it still points to this form, so closing an older
            // instance leaves a newer one registered.
            FormClosed += delegate { if (frm == this) frm = null; };
        }

        protected override DataTable load_report()
        {
            // The arguments are positional and must keep the BL method's parameter order.
            return new BL.AccStatment().journal_reprt_officalOP(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text,
                search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text,
                search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text,
                search.txtStor.Text, search.txtRak.Text, search.txtStockBook.Text, chkPost.Checked, chkUnPost.Checked,
                false, false, "", "", false, "", false, false, false);
        }
    }
}
