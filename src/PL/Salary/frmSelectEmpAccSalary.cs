/*
 * Builds a fixed dialog with an account code box, a search button that fills the code and the
 * read-only name, and three radio buttons. OK sets select to 1 with no checks, so an empty account
 * is accepted. Escape closes with select at 0, and select is reset to 0 each time the form is
 * shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Salary
{
    /// <summary>
    /// Chooses the employees whose balances the salary payment table lists: the account (and those
    /// under it; empty for every employee) and which balances: debit, credit or not settled.
    /// select is 1 once confirmed.
    /// </summary>
    public class frmSelectEmpAccSalary : Form
    {
        public int select = 0;
        public TextBox txtAccID, txtAccName;
        public RadioButton rdbDebit, rdbCredit, rdbUnClosed;
        Button btnSearch, btnOK;

        public frmSelectEmpAccSalary()
        {
            Label l1 = new Label() { Text = "الحساب", Location = new Point(330, 15), AutoSize = true };
            txtAccID = new TextBox() { Location = new Point(210, 12), Width = 110 };
            btnSearch = new Button() { Text = "...", Location = new Point(175, 11), Size = new Size(30, 24) };
            // The name box is read-only, so its text changes only through the search button.
            txtAccName = new TextBox() { Location = new Point(12, 12), Width = 158, ReadOnly = true };
            rdbDebit = new RadioButton() { Text = "الأرصدة المدينة", Location = new Point(250, 48), AutoSize = true };
            // rdbCredit starts checked, so confirming without a choice asks for credit balances.
            rdbCredit = new RadioButton() { Text = "الأرصدة الدائنة", Location = new Point(130, 48), AutoSize = true, Checked = true };
            rdbUnClosed = new RadioButton() { Text = "غير المسددة", Location = new Point(12, 48), AutoSize = true };
            btnOK = new Button() { Text = "موافق", Location = new Point(150, 84), Size = new Size(88, 30) };
            btnSearch.Click += new EventHandler(btnSearch_Click);
            btnOK.Click += delegate { select = 1; Close(); };
            Controls.AddRange(new Control[] { l1, txtAccID, btnSearch, txtAccName, rdbDebit, rdbCredit, rdbUnClosed, btnOK });
            AcceptButton = btnOK;
            ClientSize = new Size(390, 126);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
            // Resetting select on each showing stops a confirmation from an earlier use carrying
            // over when the same instance is shown again.
            VisibleChanged += delegate { if (Visible) select = 0; };
            MaximizeBox = false; MinimizeBox = false;
            Name = "frmSelectEmpAccSalary";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false; ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "اختيار الموظفين";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The search comes from frmAccNameSearch.get_AccNameSearch, so mode and the cleared
            // search text are set on that instance before it opens. Its current row's cells 0 and
            // 1 become the code and name only when its select is 1; otherwise both boxes keep
            // their text.
            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }
    }
}
