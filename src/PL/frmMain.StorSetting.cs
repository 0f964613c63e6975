namespace ALTENIX.PL
{
    /// <summary>
    /// Stock › cards › warehouse settings (comes into the build with frmStorSetting).
    /// </summary>
    public partial class frmMain
    {
        partial void StorSettingMenu()
        {
            اعدادتالمستودعToolStripMenuItem.Click += delegate { open(new Stock.frmStorSetting()); };
        }
    }
}
