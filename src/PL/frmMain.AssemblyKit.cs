namespace ALTENIX.PL
{
    /// <summary>
    /// Stock › cards › assembly-kit cards (comes into the build with frmAssemblyKit).
    /// </summary>
    public partial class frmMain
    {
        partial void AssemblyKitMenu()
        {
            بطاقاتالأطقمالتجميعيةToolStripMenuItem.Click += delegate { open(new Stock.frmAssemblyKit()); };
        }
    }
}
