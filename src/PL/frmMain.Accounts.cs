namespace ALTENIX.PL
{
    /// <summary>
    /// Accounts › opening cheques: the main window's slot through which the document finder reaches
    /// the opening cheques (frmOpenChic).
    /// </summary>
    public partial class frmMain
    {
        public Voucher.frmOpenChic openChic;
    }
}
