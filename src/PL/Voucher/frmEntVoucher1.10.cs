using ALTENIX.BL;
using ALTENIX.Properties;
using System.Windows.Forms;

namespace ALTENIX.PL.Voucher
{
    public partial class frmEntVoucher1 : Form
    {
       
    }
}
