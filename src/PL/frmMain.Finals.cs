namespace ALTENIX.PL
{
    /// <summary>
    /// Accounts › final accounts, monthly net profit and saved balance sheets: wired by
    /// frmMain.FinalAccounts.cs, which comes into the build with BL.AccFinal.
    /// </summary>
    public partial class frmMain
    {
        partial void FinalAccountsMenu();
    }
}
