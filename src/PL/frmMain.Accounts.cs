namespace ALTENIX.PL
{
    /// <summary>
    /// The main window's slots through which the document finder reaches the opening cheques
    /// (frmOpenChic), the credit notes (frmCreditNote) and the debit notes (frmDebitNote); Accounts ›
    /// cards › accounting settings, the cash journal list, and the monthly account movements under the
    /// balances.
    /// </summary>
    public partial class frmMain
    {
        public Voucher.frmOpenChic openChic;
        public Voucher.frmCreditNote CreditNot;
        public Voucher.frmDebitNote DebitNot;

        void AccountsMenu()
        {
            اعداداتالمحاسبةToolStripMenuItem.Click += delegate { open(new Account.frmAccSetting()); };
            toolStripMenuItem83.Click += delegate { open(AllDocument.frmAllCash.get_c_balance); };
            toolStripMenuItem9.DropDownItems.Add("حركات الحسابات الشهرية", null, delegate { open(Account.AccStatment.frmMonthlyBalance.get_statment); });
        }
    }
}
