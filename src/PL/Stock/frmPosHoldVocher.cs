/*
 * A confirmation dialog for holding an invoice. The caller sets lblTitle.Text, shows the form, and
 * afterwards reads select and txtRemarks.Text. Only the hold button sets select to 1. Cancel and
 * Escape set it to 0, and the title-bar close box leaves it unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Holding a point-of-sale invoice to finish later: its title (lblTitle) and a remark (txtRemarks).
    /// select is 1 when confirmed.
    /// </summary>
    public class frmPosHoldVocher : Form
    {
        /// <summary>
        /// There is no reset on show: a new instance starts at 0, and a reused one keeps its last
        /// value until a button is pressed.
        /// </summary>
        public int select = 0;
        public Label lblTitle;
        public TextBox txtRemarks;
        Button btnOK, btnCancel;

        public frmPosHoldVocher()
        {
            lblTitle = new Label();
            lblTitle.SetBounds(12, 10, 356, 24);
            // The caller's text is centered and bold as the dialog's heading, while the window
            // caption stays fixed.
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            Label l = new Label();
            l.Text = "ملاحظات";
            l.SetBounds(290, 47, 78, 24);
            txtRemarks = new TextBox();
            txtRemarks.SetBounds(12, 44, 270, 24);
            btnOK = new Button();
            btnOK.Text = "تعليق";
            btnOK.SetBounds(194, 82, 88, 30);
            btnOK.Click += delegate { select = 1; Close(); };
            btnCancel = new Button();
            btnCancel.Text = "الغاء";
            btnCancel.SetBounds(98, 82, 88, 30);
            btnCancel.Click += delegate { select = 0; Close(); };
            Controls.AddRange(new Control[] { lblTitle, l, txtRemarks, btnOK, btnCancel });
            // Enter runs the hold handler even while the single-line remarks box has focus.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(380, 124);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تعليق الفاتورة";
        }
    }
}
