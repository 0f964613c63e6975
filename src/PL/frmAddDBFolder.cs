/*
 * Shows a small dialog that asks for a folder name, with an extra check box. OK closes it only
 * when the name is not blank. Cancel or Escape closes it without setting the result. txtFolderName
 * and chkNoBrunch are public and stay readable after the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    public partial class frmAddDBFolder : Form
    {
        /// <summary>
        /// Stays false unless OK is pressed with a non-blank name, so Cancel, Escape and the
        /// window's close button all leave it false.
        /// </summary>
        public bool select = false;

        public frmAddDBFolder()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Trim makes a name of only spaces, such as "   ", count as empty.
            if (string.IsNullOrEmpty(txtFolderName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد اسم المجلد الجديد\nThe name of the new folder must be specified";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                // ShowDialog blocks until the message is dismissed, and focus then returns to the
                // name box while this form stays open.
                frmOK.get_Ok.ShowDialog();
                txtFolderName.Focus();
            }
            else
            {
                this.select = true;
                this.Close();
            }
        }

        private void frmAddDBFolder_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // Lets the form's KeyDown see Escape even while the text box or a button has focus.
            KeyPreview = true;
        }

        private void frmAddDBFolder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        
    }
}
