namespace ALTENIX.PL
{
    /// <summary>
    /// Coupons: disbursing coupons (frmDeleverCopon) and the coupon statement (frmCoponStatement); the
    /// coupon items (frmPrdCopon) are wired in the constructor.
    /// </summary>
    public partial class frmMain
    {
        void CoponMenu()
        {
            صرفالكوبوناتToolStripMenuItem.Click += delegate { open(new CoponFolder.frmDeleverCopon()); };
            تقريرحركةالكوبوناتToolStripMenuItem.Click += delegate { open(new CoponFolder.frmCoponStatement()); };
        }
    }
}
