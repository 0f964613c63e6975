/*
 * A point-of-sale payment dialog. The caller puts the invoice total in lblTotal, the amount to
 * charge in txtTotal and the discount limit in MaxDesc, then shows the form. On Shown, the paid
 * box is filled with the charge. Every edit of the charge or the paid amount recomputes txtReturn
 * through balance. OK checks the three amounts against one another; only when they pass does it
 * store the paid amount and the payment index, set select to 1 and close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Paying a point-of-sale invoice: lblTotal is the invoice total, txtTotal what is charged (lowered
    /// by at most MaxDesc percent), txtPaid what the customer hands over and txtReturn the charge less
    /// the amount paid (negative: change to give back). netTotal is the amount paid and CashIndex the
    /// way of paying (0 cash, 1 card). select is 1 when the amount paid covers the charge.
    /// </summary>
    public class frmPosCashPay : Form
    {
        public int select = 0, CashIndex = 0;
        public string MaxDesc = "", netTotal = "";
        public Label lblTotal;
        public TextBox txtTotal, txtPaid, txtReturn;
        ComboBox cmbPay;
        Button btnOK, btnCancel;

        public frmPosCashPay()
        {
            // value and box each add a caption label at X 220 and the value control at X 12. The
            // rows step down 34 pixels: 12, 46, 80, 114.
            lblTotal = value(Controls, "الاجمالي", 12);
            txtTotal = box("المطلوب", 46, false);
            txtPaid = box("المدفوع", 80, false);
            // Read-only because the remainder is only ever written by balance.
            txtReturn = box("الباقي", 114, true);
            Label l = new Label();
            l.Text = "طريقة الدفع";
            l.SetBounds(220, 151, 100, 24);
            cmbPay = new ComboBox();
            cmbPay.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPay.Items.AddRange(new object[] { "نقدا", "شبكة" });
            // Defaults to the first item, so if the combo is left untouched, CashIndex becomes 0.
            cmbPay.SelectedIndex = 0;
            cmbPay.SetBounds(12, 148, 200, 24);
            btnOK = new Button();
            btnOK.Text = "دفع";
            btnOK.SetBounds(124, 186, 88, 32);
            btnOK.Click += btnOK_Click;
            btnCancel = new Button();
            btnCancel.Text = "الغاء";
            btnCancel.SetBounds(28, 186, 88, 32);
            btnCancel.Click += delegate { select = 0; Close(); };
            // Both boxes feed balance, so txtReturn follows every keystroke. When Shown copies
            // txtTotal into txtPaid, this also fires and leaves the remainder at 0.
            txtTotal.TextChanged += delegate { balance(); };
            txtPaid.TextChanged += delegate { balance(); };
            Controls.AddRange(new Control[] { l, cmbPay, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(330, 230);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "الدفع";
            // select is reset each time the form is shown, and the paid text is selected so that
            // typing replaces it.
            Shown += delegate { select = 0; txtPaid.Text = txtTotal.Text; txtPaid.SelectAll(); txtPaid.Focus(); };
        }

        /// <summary>
        /// Adds its two labels to the collection passed in, whereas box always adds to this form's
        /// Controls.
        /// </summary>
        Label value(Control.ControlCollection parent, string caption, int top)
        {
            Label c = new Label();
            c.Text = caption;
            c.SetBounds(220, top + 3, 100, 24);
            Label v = new Label();
            v.BorderStyle = BorderStyle.Fixed3D;
            v.SetBounds(12, top, 200, 26);
            v.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            parent.Add(c);
            parent.Add(v);
            return v;
        }

        TextBox box(string caption, int top, bool readOnly)
        {
            Label c = new Label();
            c.Text = caption;
            c.SetBounds(220, top + 3, 100, 24);
            TextBox t = new TextBox();
            t.SetBounds(12, top, 200, 26);
            t.Font = new Font("Tahoma", 12F);
            t.ReadOnly = readOnly;
            Controls.Add(c);
            Controls.Add(t);
            return t;
        }

        /// <summary>
        /// Any text that does not parse, including empty text, counts as 0, so balance and the
        /// checks below never throw on bad input.
        /// </summary>
        static decimal number(string text)
        {
            decimal v;
            return decimal.TryParse(text, out v) ? v : 0;
        }

        void balance()
        {
            // Example: a charge of 100 and a payment of 120 give -20.
            txtReturn.Text = (number(txtTotal.Text) - number(txtPaid.Text)).ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Example: with a total of 200 and MaxDesc of 10, a charge from 180 up to 200 is
            // allowed, and the payment must be at least that charge. A charge of 175, or a payment
            // of 170 against 180, is refused.
            decimal total = number(lblTotal.Text), due = number(txtTotal.Text), paid = number(txtPaid.Text);
            // MaxDesc is percentage text. Empty or invalid text gives 0, which forces the charge
            // to equal the total exactly.
            decimal maxDesc = number(MaxDesc);
            // The charge may not go under the total less the largest discount allowed.
            if (due > total || due < total - total * maxDesc / 100 || paid < due)
            {
                // The shared message dialog is shown; select stays 0 and this form stays open for
                // another try.
                frmOK.get_Ok.lblText.Text = "المبلغ غير صالح\nThe amount is invalid";
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // netTotal holds what was handed over, not the charge, so it can exceed txtTotal.
            netTotal = paid.ToString();
            CashIndex = cmbPay.SelectedIndex;
            select = 1;
            Close();
        }
    }
}
