/*
 * A modal choice between two pricing sources, returned through select and the checked radio
 * button. The caller shows the form; when select is 1 it tests rdbAvg.Checked or
 * rdbLastPrice.Checked. Both radio buttons sit directly on the form, so checking one clears the
 * other, and exactly one is always checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Asks how a document's item lines are priced again: at the average cost (rdbAvg) or at the
    /// last purchase price (rdbLastPrice). select is 1 when confirmed; the caller then prices every line.
    /// </summary>
    public class frmItemsRePricing : Form
    {
        /// <summary>
        /// An int rather than a bool: 1 after OK, 0 after Cancel. Closing from the title bar leaves
        /// the last value as it was.
        /// </summary>
        public int select = 0;
        public RadioButton rdbAvg, rdbLastPrice;
        Button btnOK, btnCancel;

        public frmItemsRePricing()
        {
            rdbAvg = new RadioButton();
            rdbAvg.Text = "متوسط التكلفة";
            rdbAvg.Location = new Point(20, 15);
            rdbAvg.AutoSize = true;
            // Average cost is preselected, so pressing Enter straight away confirms average-cost
            // pricing.
            rdbAvg.Checked = true;
            rdbLastPrice = new RadioButton();
            rdbLastPrice.Text = "آخر سعر شراء";
            rdbLastPrice.Location = new Point(20, 45);
            rdbLastPrice.AutoSize = true;
            btnOK = new Button();
            btnOK.Text = "موافق";
            btnOK.Location = new Point(118, 80);
            btnOK.Size = new Size(88, 30);
            // select is set before Close because the caller reads it after ShowDialog returns, and
            // no DialogResult is set.
            btnOK.Click += delegate { select = 1; Close(); };
            btnCancel = new Button();
            btnCancel.Text = "الغاء";
            btnCancel.Location = new Point(24, 80);
            btnCancel.Size = new Size(88, 30);
            btnCancel.Click += delegate { select = 0; Close(); };
            Controls.AddRange(new Control[] { rdbAvg, rdbLastPrice, btnOK, btnCancel });
            // Enter and Escape run the same handlers as the buttons, so select is set the same way
            // from the keyboard.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(230, 122);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "اعادة تسعير المواد";
        }
    }
}
