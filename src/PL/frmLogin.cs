/*
 * Shows the login prompt and, depending on enter, either verifies the credentials or only collects
 * them. When checking, a match from check_user saves the user name in the settings and sets Logged
 * before closing. A failed check shows the shared error dialog and keeps the form open for another
 * try. When only asking, OK sets select and closes, leaving verification to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL
{
    /// <summary>
    /// Login window. With enter == 0 it checks the user itself (Gen.check_user), makes the
    /// user the session's Settings.Default.User and sets Logged. With enter == 1 it only asks:
    /// select is 1 after OK and the caller checks txtUser and txtPassword.
    /// </summary>
    public class frmLogin : Form
    {
        /// <summary>
        /// 0 checks the login here and 1 only asks, so it must be set before showing.
        /// </summary>
        public int enter = 0;
        public int select = 0;
        /// <summary>
        /// True only after a successful check with enter 0. Cancel leaves it false.
        /// </summary>
        public bool Logged = false;
        public TextBox txtUser;
        public TextBox txtPassword;
        private Label lblUser;
        private Label lblPassword;
        private Button btnOK;
        private Button btnCancel;
        Gen gen = new Gen();

        public frmLogin()
        {
            lblUser = new Label();
            lblPassword = new Label();
            txtUser = new TextBox();
            txtPassword = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblUser.Location = new Point(236, 20);
            lblUser.Size = new Size(110, 22);
            lblUser.Text = "اسم المستخدم";
            txtUser.Location = new Point(20, 18);
            txtUser.Size = new Size(200, 22);
            txtUser.Name = "txtUser";
            // Prefills the user saved by the last successful login.
            txtUser.Text = Settings.Default.User;
            lblPassword.Location = new Point(236, 54);
            lblPassword.Size = new Size(110, 22);
            lblPassword.Text = "كلمة المرور";
            txtPassword.Location = new Point(20, 52);
            txtPassword.Size = new Size(200, 22);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            btnOK.Location = new Point(132, 92);
            btnOK.Size = new Size(88, 30);
            btnOK.Text = "دخول";
            btnOK.Name = "btnOK";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Location = new Point(20, 92);
            btnCancel.Size = new Size(88, 30);
            btnCancel.Text = "خروج";
            btnCancel.Name = "btnCancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // Enter and Escape map to the two buttons.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(360, 136);
            Controls.AddRange(new Control[] { lblUser, txtUser, lblPassword, txtPassword, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmLogin";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تسجيل الدخول";
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Asking mode skips the check entirely, so any input is returned.
            if (enter == 1)
            {
                select = 1;
                Close();
                return;
            }
            // Any returned row counts as a valid login.
            if (gen.check_user(txtUser.Text, txtPassword.Text).Rows.Count > 0)
            {
                Settings.Default.User = txtUser.Text;
                // Saved so the name is prefilled next time.
                Settings.Default.Save();
                Logged = true;
                Close();
                return;
            }
            frmOK.get_Ok.lblText.Text = "اسم المستخدم او كلمة المرور غير صالحين" +
                "\nUsername or password is invalid";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The caller sees 0 both after Cancel and after closing from the title bar.
            select = 0;
            Close();
        }
    }
}
