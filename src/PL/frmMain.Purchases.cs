namespace ALTENIX.PL
{
    /// <summary>
    /// Purchases › purchase invoices and returns, stock-out order and supply request: wired by frmMain.Purchases.Menu.cs, which comes into
    /// the build with frmPruchVoucher, frmPrushReturn, frmStorOut and frmPrdRequist.
    /// </summary>
    public partial class frmMain
    {
        partial void PurchasesMenu();
    }
}
