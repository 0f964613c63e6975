using System;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Password of a document book. With SetPassord it stores txt as the password of BookNo for
    /// Voucher (Gen.SetBookPassword); otherwise it asks for it: select is 1 after OK and the
    /// caller checks txt.
    /// </summary>
    public class frmBookPassword : Form
    {
        public bool SetPassord = false;
        public string BookNo = "";
        public string Voucher = "";
        public int select = 0;
        public TextBox txt;
        Button btnOK;

        public frmBookPassword()
        {
            Label lbl = new Label();
            lbl.Text = "كلمة مرور الدفتر";
            lbl.Location = new Point(220, 18);
            lbl.Width = 110;
            txt = new TextBox();
            txt.PasswordChar = '*';
            txt.Location = new Point(12, 16);
            txt.Width = 200;
            btnOK = new Button();
            btnOK.Text = "موافق";
            btnOK.Location = new Point(124, 50);
            btnOK.Size = new Size(88, 30);
            btnOK.Click += new EventHandler(btnOK_Click);
            AcceptButton = btnOK;
            ClientSize = new Size(340, 92);
            Controls.AddRange(new Control[] { lbl, txt, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "كلمة مرور الدفتر";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SetPassord)
                new Gen().SetBookPassword(BookNo, txt.Text, Voucher);
            select = 1;
            Close();
        }
    }
}
