/*
 * Shows a small fixed dialog with two mutually exclusive radio buttons and OK and Cancel buttons.
 * Each button sets the public select flag and closes the form, after which the caller reads select
 * and which radio button is checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The settlement's shortage goes to the shortage account (rdbAjez) or to the damaged-goods
    /// account (rdbTalef). select is true when confirmed; cancelling abandons the save.
    /// </summary>
    public class frmInventorySettlementAjez : Form
    {
        /// <summary>
        /// Starts false, so closing the window any way other than OK leaves it false.
        /// </summary>
        public bool select = false;
        public RadioButton rdbAjez, rdbTalef;
        Button btnOK, btnCancel;

        public frmInventorySettlementAjez()
        {
            rdbAjez = new RadioButton();
            rdbAjez.Text = "عجز المخزون";
            rdbAjez.Location = new Point(20, 15);
            rdbAjez.AutoSize = true;
            // Checked by default so that one choice is always made, even if OK is pressed at once.
            rdbAjez.Checked = true;
            rdbTalef = new RadioButton();
            rdbTalef.Text = "تالف المخزون";
            rdbTalef.Location = new Point(20, 45);
            rdbTalef.AutoSize = true;
            btnOK = new Button();
            btnOK.Text = "موافق";
            btnOK.Location = new Point(118, 80);
            btnOK.Size = new Size(88, 30);
            btnOK.Click += delegate { select = true; Close(); };
            btnCancel = new Button();
            btnCancel.Text = "الغاء";
            btnCancel.Location = new Point(24, 80);
            btnCancel.Size = new Size(88, 30);
            btnCancel.Click += delegate { select = false; Close(); };
            Controls.AddRange(new Control[] { rdbAjez, rdbTalef, btnOK, btnCancel });
            // Enter clicks OK and Escape clicks Cancel, so both keys set select through the same
            // handlers.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(230, 122);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            // With RightToLeftLayout the X coordinates are mirrored, so the controls are placed
            // from the right edge.
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "حساب العجز";
        }
    }
}
