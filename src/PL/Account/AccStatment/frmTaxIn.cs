using System.Data;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// تقرير ضريبة المدخلات: the input tax, the debit lines of the tax account, one row a line
    /// (BL.Tax.TaxIn_Report, which reads the switches here through get_Tax), with their totals. The
    /// tax account and rate are the VAT return's options; a double-click on a row opens its document.
    /// </summary>
    public class frmTaxIn : frmTaxOptions
    {
        public static frmTaxIn frm;

        public static frmTaxIn get_Tax
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmTaxIn(); }
                return frm;
            }
        }

        public frmTaxIn() : base("تقرير ضريبة المدخلات")
        {
            frm = this;
            Name = "frmTaxIn";
            open_documents();
        }

        protected override DataTable load_report()
        {
            caption = period_title();
            DataTable option = tax.get_Tax_option_in_tax_list();
            return tax.TaxIn_Report(search.DtpSpFrom.Value, search.DtpSpTo.Value, search.txtMonth.Text, cmbTaxType.Text, search.dtpDate.Value,
                option.Rows[0][0].ToString(), option.Rows[0][2].ToString(), loc(), search.txtAccID.Text, search.txtPrj.Text,
                search.txtAccBook.Text, search.txtDoc.Text, books[0].Text, books[1].Text, books[2].Text, books[3].Text, books[4].Text,
                books[5].Text, books[6].Text, books[7].Text, books[8].Text, books[9].Text, books[10].Text, books[11].Text,
                books[12].Text, true);
        }
    }
}
