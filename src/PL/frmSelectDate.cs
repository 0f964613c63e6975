/*
 * A reusable date prompt; get_SelectDate returns the single live form and recreates it after
 * disposal. Each time the form becomes visible, select drops to 0. OK or Enter sets it to 1 and
 * closes; Escape closes without setting it. dtpDate and lblDate keep whatever the last caller set,
 * so each caller sets them when it needs a different date or question.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Asks for a date: callers may set lblDate (the question) and dtpDate, and when select is 1
    /// read dtpDate. One shared instance, through get_SelectDate.
    /// </summary>
    public class frmSelectDate : Form
    {
        public static frmSelectDate frm;
        public static frmSelectDate get_SelectDate
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmSelectDate();
                return frm;
            }
        }

        public int select = 0;
        public Label lblDate;
        public DateTimePicker dtpDate;
        Button btnOK;

        public frmSelectDate()
        {
            // The first instance built becomes the shared one, even when it is built without the
            // getter.
            if (frm == null) frm = this;
            lblDate = new Label();
            lblDate.Location = new Point(12, 12);
            lblDate.Size = new Size(296, 24);
            lblDate.TextAlign = ContentAlignment.MiddleCenter;
            lblDate.Text = "التاريخ";
            dtpDate = new DateTimePicker();
            dtpDate.Format = DateTimePickerFormat.Short;
            dtpDate.Location = new Point(90, 44);
            dtpDate.Width = 140;
            btnOK = new Button();
            btnOK.Text = "موافق";
            btnOK.Location = new Point(116, 78);
            btnOK.Size = new Size(88, 30);
            btnOK.Click += new EventHandler(btnOK_Click);
            AcceptButton = btnOK;
            ClientSize = new Size(320, 118);
            Controls.AddRange(new Control[] { lblDate, dtpDate, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
            // Reset on every showing, so a previous confirmation does not carry over to the next
            // caller.
            VisibleChanged += delegate { if (Visible) select = 0; };
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSelectDate";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "اختيار التاريخ";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Read by the caller after ShowDialog returns; only this path sets it to 1.
            select = 1;
            Close();
        }
    }
}
