namespace ALTENIX.PL
{
    /// <summary>
    /// Sales › service invoice opens the service invoice through the main window's ServiceVoucher slot
    /// (the document finder opens a found invoice in it); comes into the build with frmServiceVocher.
    /// </summary>
    public partial class frmMain
    {
        public Stock.frmServiceVocher ServiceVoucher;

        partial void ServiceVoucherMenu()
        {
            فاتورةخدميةToolStripMenuItem.Click += delegate { if (ServiceVoucher == null || ServiceVoucher.IsDisposed) ServiceVoucher = new Stock.frmServiceVocher(); open(ServiceVoucher); };
        }
    }
}
