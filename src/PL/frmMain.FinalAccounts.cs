namespace ALTENIX.PL
{
    /// <summary>
    /// Accounts › the final accounts (the period dialog with its report), the monthly net profit and
    /// the saved balance sheets.
    /// </summary>
    public partial class frmMain
    {
        partial void FinalAccountsMenu()
        {
            الحسابالختامي.Click += delegate { Account.AccStatment.frmFinalAcc f = Account.AccStatment.frmFinalAcc.get_wizard; f.AddReport(); open(f); };
            صافيالأرباحالشهريةToolStripMenuItem.Click += delegate { open(new Account.AccStatment.frmMonthlyProfitAndLost()); };
            الميزانياتالمحفوظةToolStripMenuItem.Click += delegate { new Account.AccStatment.frmPrvSheetList().ShowDialog(); };
        }
    }
}
