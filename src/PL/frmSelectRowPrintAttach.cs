/*
 * A reusable two-choice prompt for printing attachments. The caller shows it, reads select, and
 * when select is 1 checks which of rdbAll or rdbSelected is checked. Both radio buttons sit
 * directly on the form, so checking one clears the other. The choice made last time is still
 * checked at the next opening.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Asks which rows of a document list have their attachments printed: all rows (rdbAll) or
    /// the selected ones (rdbSelected). OK sets select to 1; Cancel and Escape set it to 0. One
    /// shared instance, through get_SelectRowPrintAttach.
    /// </summary>
    public class frmSelectRowPrintAttach : Form
    {
        /// <summary>
        /// Private, so the only way in is get_SelectRowPrintAttach, which builds a new form when
        /// none exists or the last one was disposed.
        /// </summary>
        static frmSelectRowPrintAttach frm;

        public static frmSelectRowPrintAttach get_SelectRowPrintAttach
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmSelectRowPrintAttach();
                return frm;
            }
        }

        public int select = 0;
        public RadioButton rdbAll, rdbSelected;
        public Button btnOK, btnCancel;

        public frmSelectRowPrintAttach()
        {
            rdbAll = new RadioButton();
            rdbAll.Text = "كل السطور";
            rdbAll.SetBounds(20, 16, 240, 24);
            rdbSelected = new RadioButton();
            rdbSelected.Text = "السطور المحددة فقط";
            rdbSelected.SetBounds(20, 46, 240, 24);
            // "Selected rows" is the default choice only at the first opening.
            rdbSelected.Checked = true;
            btnOK = new Button();
            btnOK.Text = "موافق";
            btnOK.SetBounds(146, 84, 90, 30);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            btnCancel.Text = "الغاء";
            btnCancel.SetBounds(44, 84, 90, 30);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.Add(rdbAll);
            Controls.Add(rdbSelected);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            ClientSize = new Size(280, 126);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            // KeyPreview lets the form see keys before the focused control does.
            KeyDown += new KeyEventHandler(frmSelectRowPrintAttach_KeyDown);
            // The shared instance is shown again and again: each opening starts unconfirmed.
            VisibleChanged += (s, e) => { if (Visible) select = 0; };
            Name = "frmSelectRowPrintAttach";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "طباعة المرفقات";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            select = 1;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Set explicitly, although each opening already starts at 0.
            select = 0;
            Close();
        }

        private void frmSelectRowPrintAttach_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape and Enter go through the buttons' click handlers, so they set select exactly
            // as Cancel and OK do.
            if (e.KeyCode == Keys.Escape) btnCancel.PerformClick();
            if (e.KeyCode == Keys.Return) btnOK.PerformClick();
        }
    }
}
