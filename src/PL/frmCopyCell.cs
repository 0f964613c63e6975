/*
 * Builds the copy-cell dialog in code and reports the user's choice only through select. The
 * constructor lays out the controls and wires OK, Cancel and a form-level key handler. Every path
 * closes the form, so the caller reads select and txt after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Copies a document line's cell to another line: lblText says what is copied, the user types
    /// the target line number (1-based) in txt. OK or Enter sets select to 1; Cancel and Escape
    /// leave it 0. The caller does the copying.
    /// </summary>
    public class frmCopyCell : Form
    {
        /// <summary>
        /// Only btnOK_Click sets 1. Cancel sets 0, while Escape and the close box leave the value
        /// unchanged.
        /// </summary>
        public int select = 0;
        public Label lblText;
        public TextBox txt;
        public Button btnOK, btnCancel;

        public frmCopyCell()
        {
            lblText = new Label();
            lblText.BorderStyle = BorderStyle.Fixed3D;
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            lblText.SetBounds(12, 12, 296, 40);
            txt = new TextBox();
            txt.SetBounds(110, 62, 100, 24);
            txt.TextAlign = HorizontalAlignment.Center;
            btnOK = new Button();
            btnOK.Text = "موافق";
            btnOK.SetBounds(166, 98, 90, 30);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            btnCancel.Text = "الغاء";
            btnCancel.SetBounds(64, 98, 90, 30);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.Add(lblText);
            Controls.Add(txt);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            ClientSize = new Size(320, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // KeyPreview lets the form see Return and Escape before the text box does.
            KeyPreview = true;
            KeyDown += new KeyEventHandler(frmCopyCell_KeyDown);
            Name = "frmCopyCell";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "نسخ الخلية";
            // Focus starts in txt so the number can be typed at once.
            ActiveControl = txt;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            select = 1;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            select = 0;
            Close();
        }

        private void frmCopyCell_KeyDown(object sender, KeyEventArgs e)
        {
            // Return goes through PerformClick, so it takes exactly the same path as clicking OK.
            if (e.KeyCode == Keys.Return) btnOK.PerformClick();
            // Escape closes without touching select.
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
