/*
 * Shows the cheque's current bank account, read on Load for Doc, takes a new account number and
 * passes it with Doc and the old account to Update_AccBank. The caller must set Doc before showing
 * the dialog, because Load reads it then. Afterwards, select tells the caller whether the change
 * was saved.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// Moves the bank side of cheque document Doc to another account: shows the bank account the
    /// cheque is on now, takes the new account number and saves it. select is 1 once saved.
    /// </summary>
    public class frmUpdateBankAcc : Form
    {
        /// <summary>
        /// Stays 0 on Cancel or when the window is closed, and becomes 1 only after Update_AccBank
        /// has run.
        /// </summary>
        public int select = 0;
        public string Doc;
        public TextBox txtAccID;
        Label lblOld, lblOldAcc, lblNew, lblNewName;
        Button btnOK, btnCancel;
        ALTENIX.BL.AccStatment acc = new ALTENIX.BL.AccStatment();
        /// <summary>
        /// Filled from the first row that Load reads; it keeps "" when the document has no row, and
        /// that value goes to Update_AccBank.
        /// </summary>
        string oldAccID = "";

        public frmUpdateBankAcc()
        {
            lblOld = new Label { Text = "حساب البنك الحالي", Location = new Point(250, 16), Size = new Size(120, 22) };
            lblOldAcc = new Label { Location = new Point(12, 14), Size = new Size(230, 24), BorderStyle = BorderStyle.Fixed3D };
            lblNew = new Label { Text = "رقم حساب البنك الجديد", Location = new Point(250, 50), Size = new Size(120, 22) };
            txtAccID = new TextBox { Location = new Point(132, 48), Size = new Size(110, 22) };
            lblNewName = new Label { Location = new Point(12, 48), Size = new Size(114, 24) };
            btnOK = new Button { Text = "حفظ", Location = new Point(196, 86), Size = new Size(88, 30) };
            btnCancel = new Button { Text = "الغاء", Location = new Point(100, 86), Size = new Size(88, 30) };
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += delegate { select = 0; Close(); };
            // The name only shows the user which account they typed; saving checks nothing but
            // that the number is not blank.
            txtAccID.Leave += delegate { lblNewName.Text = AccName(txtAccID.Text); };
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(384, 128);
            Controls.AddRange(new Control[] { lblOld, lblOldAcc, lblNew, txtAccID, lblNewName, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmUpdateBankAcc";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تعديل حساب البنك للشيك";
            Load += delegate
            {
                DataTable dt = acc.get_Acc_chic_update_bank(Doc);
                // With no row, the current-account box stays empty and oldAccID keeps its initial
                // value.
                if (dt.Rows.Count == 0) return;
                oldAccID = dt.Rows[0][0].ToString();
                lblOldAcc.Text = oldAccID + " - " + dt.Rows[0][1].ToString();
            };
        }

        /// <summary>The name of account AccID from the main window's cached cards ("" when unknown).</summary>
        static string AccName(string AccID)
        {
            // Compares column 0 exactly with the untrimmed text, and the first match wins. For
            // example, " 1101" shows no name, but is saved as "1101".
            foreach (DataRow r in frmMain.get_main.AccCard.Rows)
                if (r[0].ToString() == AccID) return r[1].ToString();
            return "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Blank or all-space input shows the shared message box and keeps the dialog open,
            // with select unchanged.
            if (txtAccID.Text.Trim() == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد رقم الحساب";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtAccID.Focus();
                return;
            }
            // Saves the trimmed number, the same value the blank check tested.
            acc.Update_AccBank(txtAccID.Text.Trim(), Doc, oldAccID);
            select = 1;
            Close();
        }
    }
}
