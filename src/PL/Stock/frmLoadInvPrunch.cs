using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Waiting window shown while a sales invoice is copied to the branch's purchase invoice and
    /// the head office's sales invoice: lblTitle says which step runs. One shared instance, through
    /// get_LoadInvPrunch.
    /// </summary>
    public class frmLoadInvPrunch : Form
    {
        public static frmLoadInvPrunch frm;

        public static frmLoadInvPrunch get_LoadInvPrunch
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmLoadInvPrunch();
                return frm;
            }
        }

        public Label lblTitle;

        public frmLoadInvPrunch()
        {
            lblTitle = new Label();
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Name = "lblTitle";
            Controls.Add(lblTitle);
            ClientSize = new Size(420, 80);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "frmLoadInvPrunch";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
