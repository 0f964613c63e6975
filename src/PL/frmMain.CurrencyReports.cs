namespace ALTENIX.PL
{
    public partial class frmMain
    {
        // The multi-currency statement, one open at a time; the currency balances report fills it.
        public Account.AccStatment.frmAccStatementMultiCrn AccstatmentCrn;
    }
}
