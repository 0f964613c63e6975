using Greensoft.Controls;
namespace ALTENIX.PL.Stock
{
    partial class frmServiceVocher
    {
    }
}
