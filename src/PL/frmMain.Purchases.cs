namespace ALTENIX.PL
{
    /// <summary>
    /// Purchases › purchase invoices and returns, stock-out and transfer orders, supply request: wired by frmMain.Purchases.Menu.cs, which comes into
    /// the build with frmPruchVoucher, frmPrushReturn, frmStorOut, frmStockTransfer and frmPrdRequist.
    /// </summary>
    public partial class frmMain
    {
        partial void PurchasesMenu();
    }
}
