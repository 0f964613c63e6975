namespace ALTENIX.PL.Account.AccStatment
{
    public partial class frmJournalReprt
    {
        // The options go in journal_reprt's order; the period, the day, the ticked centres and the
        // ticked lines it reads itself from get_jornal.search and get_jornal.chkRows.
        partial void load_journal()
        {
            BL.AccStatment accstat = new BL.AccStatment();
            dt = accstat.journal_reprt(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value, search.txtDoc.Text,
                search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text,
                search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text,
                search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text,
                search.txtRak.Text, search.txtStockBook.Text);
        }
    }
}
