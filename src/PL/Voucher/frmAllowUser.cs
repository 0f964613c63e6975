using System.Windows.Forms;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// A user's rights on a document's commands: New and Delete name the columns of the user's
    /// permission row that Gen.UserCmdMsg checks (2 add, 4 delete).
    /// </summary>
    public class frmAllowUser : Form
    {
        public static int New = 2;
        public static int Delete = 4;
    }
}
