namespace ALTENIX.PL
{
    /// <summary>
    /// Stock › sales: each document's menu item is wired by the frmMain piece that comes into the
    /// build with its form (frmMain.SalesInvoice.cs: the sales invoice, frmMain.SalesReturn.cs: the sales return).
    /// </summary>
    public partial class frmMain
    {
        partial void SalesInvoiceMenu(); partial void SalesReturnMenu();
    }
}
