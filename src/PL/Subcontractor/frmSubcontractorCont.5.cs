using System.Windows.Forms;

namespace ALTENIX.PL.Subcontractor
{
    public partial class frmSubcontractorCont : Form
    {
    }
}
