using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// Asks for the new alarm date of a post-dated cheque and a remark: when select is 1 the
    /// caller reads dtpDate and textRemarks.
    /// </summary>
    public class frmExtenChekDate : Form
    {
        public int select = 0;
        public DateTimePicker dtpDate;
        public TextBox textRemarks;
        Label lblDate, lblRemarks;
        Button btnOK, btnCancel;

        public frmExtenChekDate()
        {
            lblDate = new Label { Text = "تاريخ التنبيه الجديد", Location = new Point(220, 16), Size = new Size(130, 22) };
            dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(70, 14), Width = 140 };
            dtpDate.Value = DateTime.Today.AddDays(7);
            lblRemarks = new Label { Text = "ملاحظات", Location = new Point(220, 50), Size = new Size(130, 22) };
            textRemarks = new TextBox { Location = new Point(12, 48), Size = new Size(198, 22), MaxLength = 50 };
            btnOK = new Button { Text = "موافق", Location = new Point(184, 86), Size = new Size(88, 30) };
            btnCancel = new Button { Text = "الغاء", Location = new Point(88, 86), Size = new Size(88, 30) };
            btnOK.Click += delegate { select = 1; Close(); };
            btnCancel.Click += delegate { select = 0; Close(); };
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(360, 128);
            Controls.AddRange(new Control[] { lblDate, dtpDate, lblRemarks, textRemarks, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmExtenChekDate";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تمديد تاريخ التنبيه على الشيك";
        }
    }
}
