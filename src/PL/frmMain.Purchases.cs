namespace ALTENIX.PL
{
    /// <summary>
    /// Purchases › purchase invoices, returns and orders, stock-out and transfer orders, supply request: wired by frmMain.Purchases.Menu.cs, which comes into
    /// the build with frmPruchVoucher, frmPrushReturn, frmPurchesOrder, frmStorOut, frmStockTransfer and frmPrdRequist.
    /// </summary>
    public partial class frmMain
    {
        partial void PurchasesMenu();
    }
}
