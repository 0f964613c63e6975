namespace ALTENIX.PL
{
    /// <summary>
    /// Purchases › purchase invoices and returns, stock › supply request: wired by frmMain.Purchases.Menu.cs, which comes into
    /// the build with frmPruchVoucher, frmPrushReturn and frmPrdRequist.
    /// </summary>
    public partial class frmMain
    {
        partial void PurchasesMenu();
    }
}
