namespace ALTENIX.PL
{
    /// <summary>
    /// Stock › sales: each document's menu item is wired by the frmMain piece that comes into the
    /// build with its form (frmMain.SalesInvoice.cs: the sales invoice, frmMain.SalesReturn.cs: the sales return, frmMain.SalesDocs.cs: delivery note, quotation and sales order).
    /// </summary>
    public partial class frmMain
    {
        partial void SalesInvoiceMenu(); partial void SalesReturnMenu(); partial void SalesDocsMenu();
    }
}
