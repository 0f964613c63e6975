namespace ALTENIX.PL
{
    /// <summary>
    /// The main window's slots through which the document finder reaches the opening cheques
    /// (frmOpenChic) and the credit notes (frmCreditNote).
    /// </summary>
    public partial class frmMain
    {
        public Voucher.frmOpenChic openChic;
        public Voucher.frmCreditNote CreditNot;
    }
}
