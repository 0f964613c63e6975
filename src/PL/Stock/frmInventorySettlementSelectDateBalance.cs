/*
 * A small modal dialog that asks for one date and records whether it was confirmed. The caller
 * shows it, then reads select and dtpDate.Value after it closes. Both buttons close the form, so
 * select is the only way to tell OK from Cancel. Closing with the title-bar box changes neither
 * field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The date at which the settlement's book quantities are read (dtpDate). select is true when
    /// confirmed; the caller then fills each line's balance at that date.
    /// </summary>
    public class frmInventorySettlementSelectDateBalance : Form
    {
        /// <summary>
        /// Starts false and is changed only by the two buttons, so on a new instance any other way
        /// of closing reads as not confirmed.
        /// </summary>
        public bool select = false;
        public DateTimePicker dtpDate;
        Button btnOK, btnCancel;

        public frmInventorySettlementSelectDateBalance()
        {
            Label lbl = new Label();
            lbl.Text = "الرصيد بتاريخ";
            lbl.Location = new Point(150, 18);
            lbl.AutoSize = true;
            dtpDate = new DateTimePicker();
            dtpDate.Format = DateTimePickerFormat.Short;
            dtpDate.Location = new Point(20, 15);
            dtpDate.Width = 120;
            btnOK = new Button();
            btnOK.Text = "موافق";
            btnOK.Location = new Point(118, 55);
            btnOK.Size = new Size(88, 30);
            // select is written before Close because the caller reads it after ShowDialog returns,
            // and no DialogResult is ever set here.
            btnOK.Click += delegate { select = true; Close(); };
            btnCancel = new Button();
            btnCancel.Text = "الغاء";
            btnCancel.Location = new Point(24, 55);
            btnCancel.Size = new Size(88, 30);
            btnCancel.Click += delegate { select = false; Close(); };
            Controls.AddRange(new Control[] { lbl, dtpDate, btnOK, btnCancel });
            // Enter runs the OK handler and Escape the Cancel handler, so keyboard use sets select
            // the same way the buttons do.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(240, 97);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            // Together with RightToLeftLayout, the X values of the Location settings above are
            // measured from the right edge of the form.
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "رصيد المواد بتاريخ";
        }
    }
}
