namespace ALTENIX.PL
{
    /// <summary>
    /// Contracting › material receipt: the receipt note and invoicing the notes; supplier invoices; and
    /// projects › estimated project cost. The note and the invoice fill the finder's slots (delyIn, supVocher).
    /// </summary>
    public partial class frmMain
    {
        partial void ProjectDocsMenu();
        partial void ProjectDocsMenu()
        {
            سنداستلامToolStripMenuItem.Click += delegate { if (delyIn == null || delyIn.IsDisposed) delyIn = new Stock.frmDelyIn(); open(delyIn); };
            فوترةسنداتالاستلامToolStripMenuItem.Click += delegate { open(PL.Stock.frmSupDelyInvoiced.get_dely); };
            فواتيرالموردينToolStripMenuItem1.Click += delegate { if (supVocher == null || supVocher.IsDisposed) supVocher = new Stock.frmSupVocher(); open(supVocher); };
            المشاريعToolStripMenuItem.DropDownItems.Add("التكلفة التقديرية للمشاريع", null, delegate { open(new Voucher.frmprojectEstimatedCost()); });
        }
    }
}
