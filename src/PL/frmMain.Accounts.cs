namespace ALTENIX.PL
{
    /// <summary>
    /// The main window's slots through which the document finder reaches the opening cheques
    /// (frmOpenChic), the credit notes (frmCreditNote) and the debit notes (frmDebitNote).
    /// </summary>
    public partial class frmMain
    {
        public Voucher.frmOpenChic openChic;
        public Voucher.frmCreditNote CreditNot;
        public Voucher.frmDebitNote DebitNot;
    }
}
