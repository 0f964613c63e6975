/*
 * Edits one stored setting: the default cost centre for a document type and book, and whether it
 * is mandatory. The caller must set voucher and book before showing the form. Load reads the
 * current setting under them, and Save writes back under the same pair. Leaving the code box
 * resolves the code to one exact cost centre or clears it, so only a found code or an empty one
 * reaches Save.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// The default cost centre of a document type (voucher) and book, and whether the document
    /// must have one (getCostSettingInVoucher: code, name, required). A code typed in is
    /// completed with its name as in the documents; Save stores the setting
    /// (UpdateCostSettingInVoucher), which the documents then apply when saved.
    /// </summary>
    public class frmCostSettingInVoucher : Form
    {
        /// <summary>
        /// Both keys must be set before showing, because Load uses whatever they hold.
        /// </summary>
        public string voucher = "";
        public string book = "";
        TextBox txtCostID, txtCostName;
        CheckBox chkForce;
        Gen gen = new Gen();
        Coast cst = new Coast();

        public frmCostSettingInVoucher()
        {
            Label lbl = new Label();
            lbl.Text = "مركز الكلفة";
            lbl.Location = new Point(300, 16);
            lbl.Width = 80;
            txtCostID = new TextBox();
            txtCostID.Location = new Point(212, 12);
            txtCostID.Width = 80;
            txtCostID.Leave += new EventHandler(txtCostID_Leave);
            txtCostName = new TextBox();
            txtCostName.Location = new Point(12, 12);
            txtCostName.Width = 192;
            txtCostName.ReadOnly = true;
            chkForce = new CheckBox();
            chkForce.Text = "مركز الكلفة الزامي";
            chkForce.Location = new Point(212, 44);
            chkForce.AutoSize = true;
            Button btnSave = new Button();
            btnSave.Text = "حفظ";
            btnSave.Location = new Point(150, 76);
            btnSave.Size = new Size(88, 30);
            btnSave.Click += new EventHandler(btnSave_Click);
            ClientSize = new Size(390, 116);
            Controls.AddRange(new Control[] { lbl, txtCostID, txtCostName, chkForce, btnSave });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
            Load += new EventHandler(frmCostSettingInVoucher_Load);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCostSettingInVoucher";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "مركز الكلفة للمستند";
        }

        private void frmCostSettingInVoucher_Load(object sender, EventArgs e)
        {
            DataTable setting = gen.getCostSettingInVoucher(voucher, book);
            // No row means no setting yet, so the boxes stay empty and the tick stays off.
            if (setting.Rows.Count == 0) return;
            txtCostID.Text = setting.Rows[0][0].ToString();
            txtCostName.Text = setting.Rows[0][1].ToString();
            bool force;
            // The required flag is parsed from text. Anything bool.TryParse rejects, such as an
            // empty value or "1", counts as false.
            chkForce.Checked = bool.TryParse(setting.Rows[0][2].ToString(), out force) && force;
        }

        private void txtCostID_Leave(object sender, EventArgs e)
        {
            // The name is cleared first so it never shows a stale match.
            txtCostName.Clear();
            if (txtCostID.Text == string.Empty) return;
            DataTable found = cst.get_coast_search(txtCostID.Text);
            // Only a single match is accepted, and its code replaces what was typed. No match or
            // several matches clear the code.
            if (found.Rows.Count == 1)
            {
                txtCostID.Text = found.Rows[0][0].ToString();
                txtCostName.Text = found.Rows[0][1].ToString();
            }
            else txtCostID.Clear();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves whatever the code box holds, including an empty code, together with the tick.
            gen.UpdateCostSettingInVoucher(voucher, book, txtCostID.Text, chkForce.Checked);
            Close();
        }
    }
}
