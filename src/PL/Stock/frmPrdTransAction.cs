/*
 * A small right-to-left dialog, built entirely in code, that moves all transactions of a source
 * item onto a target item. The caller fills the read-only source boxes. The target is typed into
 * txtID1 or picked through the shared product search, and its name is looked up whenever the
 * target box loses focus. OK runs that lookup again, asks for confirmation in the shared
 * two-button dialog, calls PrdTransAction and closes with select set to 1. Every other way out
 * leaves select at 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Moves the transactions of one item (the caller fills txtID and txtName) to another item
    /// chosen here (PrdTransAction). PrdTransActionChk gives the target item's row when it exists
    /// and is not the same item. select is 1 after a transfer, and the item card then reloads.
    /// </summary>
    public class frmPrdTransAction : Form
    {
        /// <summary>
        /// The caller reads this after ShowDialog. It becomes 1 only once PrdTransAction has
        /// returned, so it stays 0 on Cancel, when the window is closed, or when the confirmation
        /// is refused.
        /// </summary>
        public int select = 0;
        public TextBox txtID, txtName, txtID1, txtName1;
        Button btnSearch, btnOK, btnCancel;
        Product prd = new Product();

        public frmPrdTransAction()
        {
            Label from = label("نقل حركات المادة", 12);
            txtID = box(300, 12, 120, true);
            txtName = box(12, 12, 280, true);
            Label to = label("إلى المادة", 46);
            txtID1 = box(300, 46, 120, false);
            txtName1 = box(40, 46, 252, true);
            btnSearch = new Button();
            btnSearch.Text = "...";
            btnSearch.Location = new Point(12, 45);
            btnSearch.Size = new Size(26, 24);
            btnSearch.Click += new EventHandler(btnSearch_Click);
            txtID1.Leave += new EventHandler(txtID1_Leave);
            btnOK = new Button();
            btnOK.Text = "نقل";
            btnOK.Location = new Point(430, 84);
            btnOK.Size = new Size(88, 30);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            btnCancel.Text = "الغاء";
            btnCancel.Location = new Point(336, 84);
            btnCancel.Size = new Size(88, 30);
            btnCancel.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { from, txtID, txtName, to, txtID1, txtName1, btnSearch, btnOK, btnCancel });
            ClientSize = new Size(530, 124);
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "نقل حركات مادة";
        }

        /// <summary>
        /// Every label sits at x 430, to the right of the boxes. The 3-pixel offset lines its text
        /// up with a box placed at the same top.
        /// </summary>
        Label label(string text, int top)
        {
            Label l = new Label();
            l.Text = text;
            l.Location = new Point(430, top + 3);
            l.AutoSize = true;
            return l;
        }

        TextBox box(int left, int top, int width, bool readOnly)
        {
            TextBox t = new TextBox();
            t.Location = new Point(left, top);
            t.Width = width;
            t.ReadOnly = readOnly;
            return t;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // frmPrdSearch is one shared instance, so its select value and current row come from
            // this dialog's run. Any select other than 1 leaves the target boxes untouched.
            frmPrdSearch.get_PrdSearch.ShowDialog();
            if (frmPrdSearch.get_PrdSearch.select != 1) return;
            txtID1.Text = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
            txtName1.Text = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
        }

        private void txtID1_Leave(object sender, EventArgs e)
        {
            // The name comes from column 1 of the first returned row. When the check returns no
            // rows, the name box is blanked.
            System.Data.DataTable target = prd.PrdTransActionChk(txtID.Text, txtID1.Text);
            txtName1.Text = target.Rows.Count > 0 ? target.Rows[0][1].ToString() : "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The check runs again here because a target picked through the search button never
            // passes through the Leave lookup.
            if (prd.PrdTransActionChk(txtID.Text, txtID1.Text).Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد مادة أخرى موجودة لنقل الحركات اليها\nChoose another existing item to move the transactions to";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtID1.Focus();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا نقل حركات المادة " + txtName.Text + " الى المادة " + txtName1.Text + " ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select != 1) return;
            // This runs only after the user answered 1 in the confirmation dialog. select is set
            // afterwards, so an exception here leaves it at 0.
            prd.PrdTransAction(txtID.Text, txtID1.Text);
            select = 1;
            Close();
        }
    }
}
