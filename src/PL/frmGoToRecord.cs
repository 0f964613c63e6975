/*
 * Provides one reusable go-to-record prompt. get_GoToRecord hands out the shared form and creates
 * a new one only when none exists or the last was disposed. Each time the form becomes visible it
 * resets select and selects the text of txt. Callers therefore set txt before showing it and read
 * it afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Asks for a record number: callers set lblText (question and colours) and txt (the current
    /// position), open it, and when select is 1 read the number back from txt. Escape or closing
    /// leaves select 0. One shared instance, through get_GoToRecord.
    /// </summary>
    public class frmGoToRecord : Form
    {
        public static frmGoToRecord frm;
        public static frmGoToRecord get_GoToRecord
        {
            get
            {
                // A form closed after Show is disposed, so a new one is made then. A form closed
                // after ShowDialog is only hidden and is reused.
                if (frm == null || frm.IsDisposed) frm = new frmGoToRecord();
                return frm;
            }
        }

        public int select = 0;
        public Label lblText;
        public TextBox txt;
        Button btnOK;

        public frmGoToRecord()
        {
            // A form created directly with new also becomes the shared one, unless one is already
            // set.
            if (frm == null) frm = this;
            lblText = new Label();
            lblText.BorderStyle = BorderStyle.Fixed3D;
            lblText.Location = new Point(12, 12);
            lblText.Size = new Size(296, 30);
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            txt = new TextBox();
            txt.Location = new Point(110, 52);
            txt.Width = 100;
            txt.TextAlign = HorizontalAlignment.Center;
            btnOK = new Button();
            btnOK.Text = "موافق";
            btnOK.Location = new Point(116, 84);
            btnOK.Size = new Size(88, 30);
            btnOK.Click += new EventHandler(btnOK_Click);
            AcceptButton = btnOK;
            ClientSize = new Size(320, 124);
            Controls.AddRange(new Control[] { lblText, txt, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
            // Resetting on each showing, not once in the constructor, keeps an earlier OK from
            // leaking into the next use.
            VisibleChanged += delegate { if (Visible) { select = 0; txt.SelectAll(); ActiveControl = txt; } };
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmGoToRecord";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = Application.ProductName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            select = 1;
            Close();
        }
    }
}
