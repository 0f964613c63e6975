using System.Data;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// اليومية الرسمية العامة (official general journal): the entries in the search options' period,
    /// document by document (BL.AccStatment.journal_reprt_offical reads the period, the day and the
    /// ticked centres through get_jornal.search).
    /// </summary>
    public class frmJornalOffical : frmSearchReport
    {
        public static frmJornalOffical frm;

        public static frmJornalOffical get_jornal
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmJornalOffical(); }
                return frm;
            }
        }

        public frmJornalOffical() : base("اليومية الرسمية العامة")
        {
            frm = this;
            Name = "frmJornalOffical";
            FormClosed += delegate { if (frm == this) frm = null; };
        }

        protected override DataTable load_report()
        {
            return new BL.AccStatment().journal_reprt_offical(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text,
                search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text,
                search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text,
                search.txtStor.Text, search.txtRak.Text, search.txtStockBook.Text);
        }
    }
}
