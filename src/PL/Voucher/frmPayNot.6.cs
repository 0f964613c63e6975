namespace ALTENIX.PL.Voucher
{
    public partial class frmPayNot : System.Windows.Forms.Form
    {
    }
}
