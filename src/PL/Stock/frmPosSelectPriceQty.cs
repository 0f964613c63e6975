/*
 * A one-number entry dialog whose meaning comes from the labels the caller sets. On Shown, select
 * is reset and the current text is selected, so typing replaces it. OK accepts only text that
 * parses as a non-negative decimal, and that is above zero unless allowZero is set. Otherwise the
 * text is reselected and the form stays open. When select is 1, the caller reads txtQtyPrice.Text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The point of sale's one-value dialog: a line's quantity or price, or the invoice's discount
    /// (the caller sets lblTitle, lblQtyPrice and txtQtyPrice). select is 1 when confirmed with a number;
    /// zero is accepted only when allowZero is set.
    /// </summary>
    public class frmPosSelectPriceQty : Form
    {
        public int select = 0;
        /// <summary>
        /// False by default, so a zero value is refused unless the caller sets this before showing
        /// the form.
        /// </summary>
        public bool allowZero = false;
        public Label lblTitle, lblQtyPrice;
        public TextBox txtQtyPrice;
        Button btnOK, btnCancel;

        public frmPosSelectPriceQty()
        {
            lblTitle = new Label();
            lblTitle.SetBounds(12, 10, 296, 24);
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            lblQtyPrice = new Label();
            lblQtyPrice.SetBounds(200, 46, 108, 24);
            txtQtyPrice = new TextBox();
            txtQtyPrice.SetBounds(12, 44, 180, 24);
            txtQtyPrice.Font = new Font("Tahoma", 12F);
            btnOK = new Button();
            btnOK.Text = "موافق";
            btnOK.SetBounds(164, 84, 88, 30);
            btnOK.Click += btnOK_Click;
            btnCancel = new Button();
            btnCancel.Text = "الغاء";
            btnCancel.SetBounds(68, 84, 88, 30);
            btnCancel.Click += delegate { select = 0; Close(); };
            Controls.AddRange(new Control[] { lblTitle, lblQtyPrice, txtQtyPrice, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(320, 126);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Shown += delegate { select = 0; txtQtyPrice.SelectAll(); txtQtyPrice.Focus(); };
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal v;
            // Parsing follows the current culture. Examples: "2.5" passes; "-1" and "abc" fail;
            // "0" passes only when allowZero is true.
            if (!decimal.TryParse(txtQtyPrice.Text, out v) || v < 0 || (v == 0 && !allowZero))
            {
                // No message is shown. Reselecting the text lets the user overwrite the bad entry
                // at once.
                txtQtyPrice.SelectAll();
                txtQtyPrice.Focus();
                return;
            }
            select = 1;
            Close();
        }
    }
}
