/*
 * Shows a small modal dialog that asks for a percentage range. cmbOp chooses between, at or above,
 * or at or below, and txtFrom and txtTo hold the bounds. The caller reads these controls after the
 * dialog closes, and select tells it whether OK passed validation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// Range of percentages a customer-percentage chart shows: between From and To (cmbOp 0), at
    /// or above From (1), at or below From (2). select is 1 when the user confirms, 0 otherwise.
    /// </summary>
    public class frmSelectCurveRange : Form
    {
        public ComboBox cmbOp;
        public TextBox txtFrom;
        public TextBox txtTo;
        public int select = 0;

        public frmSelectCurveRange()
        {
            cmbOp = new ComboBox();
            txtFrom = new TextBox();
            txtTo = new TextBox();
            Label lblOp = new Label(), lblFrom = new Label(), lblTo = new Label();
            Button btnOK = new Button(), btnCancel = new Button();
            cmbOp.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOp.Items.AddRange(new object[] { "بين", "أكبر من أو يساوي", "أصغر من أو يساوي" });
            // "Between" is the default, so both boxes start enabled, holding 0 and 100.
            cmbOp.SelectedIndex = 0;
            lblOp.Text = "الشرط"; lblFrom.Text = "من %"; lblTo.Text = "الى %";
            lblOp.Location = new Point(200, 18); cmbOp.Location = new Point(20, 15);
            lblFrom.Location = new Point(200, 52); txtFrom.Location = new Point(20, 49);
            lblTo.Location = new Point(200, 86); txtTo.Location = new Point(20, 83);
            cmbOp.Size = txtFrom.Size = txtTo.Size = new Size(170, 24);
            lblOp.Size = lblFrom.Size = lblTo.Size = new Size(80, 22);
            txtFrom.Text = "0"; txtTo.Text = "100";
            btnOK.Text = "موافق"; btnCancel.Text = "الغاء";
            btnOK.Location = new Point(150, 122); btnCancel.Location = new Point(20, 122);
            btnOK.Size = btnCancel.Size = new Size(110, 28);
            // Only "between" needs an upper bound, so txtTo is enabled for index 0 alone. A
            // disabled box keeps its text.
            cmbOp.SelectedIndexChanged += delegate { txtTo.Enabled = cmbOp.SelectedIndex == 0; };
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += delegate { select = 0; Close(); };
            Controls.AddRange(new Control[] { lblOp, cmbOp, lblFrom, txtFrom, lblTo, txtTo, btnOK, btnCancel });
            // Enter runs the OK check, and Esc runs the cancel handler that sets select back to 0.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(300, 166);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = "مجال الرسم البياني";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double d;
            // From must parse as a number in every mode, and To only in mode 0; d is just a
            // scratch output. Examples: From "abc", or mode 0 with To empty, keeps the dialog open
            // with focus on From.
            if (!double.TryParse(txtFrom.Text, out d) || (cmbOp.SelectedIndex == 0 && !double.TryParse(txtTo.Text, out d)))
            {
                txtFrom.Focus();
                return;
            }
            select = 1;
            Close();
        }
    }
}
