using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Asks for the number of the sales invoice (of the chosen book) that the chosen delivery lines are
    /// added to (frmDelyInInvoiced's btnRout). OK takes a whole number only and sets select to 1.
    /// </summary>
    public class frmRoutDely : Form
    {
        public int select = 0;
        public TextBox txtBookNo = new TextBox();

        public frmRoutDely()
        {
            Text = "اضافة سندات التسليم الى فاتورة مبيع";
            RightToLeft = RightToLeft.Yes;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Font = new Font("Times New Roman", 11.25f, FontStyle.Bold);
            ClientSize = new Size(360, 100);
            Label l = new Label { Text = "رقم فاتورة المبيع", AutoSize = true, Location = new Point(225, 20) };
            txtBookNo.SetBounds(15, 16, 200, 25);
            Button ok = new Button { Text = "موافق" }, cancel = new Button { Text = "الغاء" };
            ok.SetBounds(110, 56, 100, 30);
            cancel.SetBounds(220, 56, 100, 30);
            ok.Click += delegate
            {
                int n;
                if (!int.TryParse(txtBookNo.Text.Trim(), out n)) { txtBookNo.Focus(); return; }
                txtBookNo.Text = n.ToString();
                select = 1;
                Close();
            };
            cancel.Click += delegate { select = 0; Close(); };
            Controls.AddRange(new Control[] { l, txtBookNo, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
