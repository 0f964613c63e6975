/*
 * Keeps one reusable message dialog. get_Ok hands out the live instance, creating a new one when
 * none exists or the last was disposed, and afterwards both static fields point to it. Callers
 * fill lblText and call ShowDialog; OK or Enter closes it. Close hides a modal form rather than
 * disposing it, so the same instance comes back on the next call with its last text and colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Message box of the program: callers set lblText (text and colours), then ShowDialog.
    /// One shared instance, through get_Ok (or Ok).
    /// </summary>
    public class frmOK : Form
    {
        public static frmOK frm;
        /// <summary>
        /// Runs get_Ok once, when the class is first used. Ok is refreshed only when get_Ok runs,
        /// so if it is read straight after a disposal it still holds the disposed form.
        /// </summary>
        public static frmOK Ok = get_Ok;

        public static frmOK get_Ok
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = Ok = new frmOK(); }
                return frm;
            }
        }


        public Label lblText;
        public Button btnOK;

        public frmOK()
        {
            lblText = new Label();
            btnOK = new Button();
            SuspendLayout();
            lblText.BorderStyle = BorderStyle.Fixed3D;
            lblText.Location = new Point(12, 12);
            lblText.Size = new Size(416, 96);
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            lblText.Font = new Font("Tahoma", 10F);
            lblText.Name = "lblText";
            btnOK.Location = new Point(176, 118);
            btnOK.Size = new Size(88, 30);
            btnOK.Text = "موافق";
            btnOK.Name = "btnOK";
            btnOK.Click += new EventHandler(btnOK_Click);
            AcceptButton = btnOK;
            ClientSize = new Size(440, 160);
            Controls.Add(lblText);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmOK";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = Application.ProductName;
            TopMost = true;
            ResumeLayout(false);
            // The first form built becomes the shared one, however it was built; later instances
            // leave the statics alone.
            if (frm == null) frm = Ok = this;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
