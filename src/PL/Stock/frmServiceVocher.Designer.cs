namespace ALTENIX.PL.Stock
{
    partial class frmServiceVocher
    {
    }
}
