using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.AllDocument
{
    /// <summary>
    /// Finds a document of a voucher form's book by its number. The caller sets Voucher (its kind)
    /// and BookNo, captions the box through lblTableTitle, and after OK (select 1) moves to the
    /// document numbered searchNo.
    /// </summary>
    public class frmSearchDoc : Form
    {
        public string Voucher = "";
        public string BookNo = "";
        public int select = 0;
        public string searchNo = "";
        public Label lblTableTitle;
        TextBox txtNo;

        public frmSearchDoc()
        {
            lblTableTitle = new Label { Location = new Point(200, 18), Width = 140 };
            txtNo = new TextBox { Location = new Point(12, 15), Width = 180 };
            Button btnOK = new Button { Text = "بحث", Location = new Point(104, 50), Size = new Size(88, 30) };
            Button btnCancel = new Button { Text = "الغاء", Location = new Point(12, 50), Size = new Size(88, 30) };
            btnOK.Click += delegate
            {
                if (txtNo.Text.Trim() == string.Empty) return;
                searchNo = txtNo.Text.Trim();
                select = 1;
                Close();
            };
            btnCancel.Click += delegate { select = 0; Close(); };
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(350, 92);
            Controls.AddRange(new Control[] { lblTableTitle, txtNo, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
