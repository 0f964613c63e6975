namespace ALTENIX.PL
{
    /// <summary>
    /// Purchases › purchase invoices and returns: wired by frmMain.Purchases.Menu.cs, which comes into
    /// the build with frmPruchVoucher and frmPrushReturn.
    /// </summary>
    public partial class frmMain
    {
        partial void PurchasesMenu();
    }
}
