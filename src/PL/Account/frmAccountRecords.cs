using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    /// <summary>
    /// The account card: one account of the chart at a time, in code order (records.Search_acc_record),
    /// browsed with first / back / next / last or by typing its number in txtPosition. Opened with
    /// mode 1 at position (0-based; txtPosition shows it from 1), or on account ID (goToEdit 1: the
    /// new account of the add wizard, ready to edit). Edit unlocks the fields, Save writes them back
    /// through records.Update_record, the account's other fields unchanged.
    /// </summary>
    public class frmAccountRecords : Form
    {
        public int mode = 0;
        public int position = 0;
        public int goToEdit = 0;
        public string ID = "";
        public TextBox txtPosition;
        TextBox txtID, txtAccName, txtEnName, txtType, txtRoot, txtNature, txtAccCat, txtTel, txtEmail, txtAddress,
            txtTaxNo, txtBankNo, txtRemarks, txtBalance;
        Button btnfirstest, btnBack, btnNext, btnLastest, btnEdit, btnSave, btnExit;
        TextBox[] editable;
        BL.records acc = new BL.records();
        DataTable dt = new DataTable();

        public frmAccountRecords()
        {
            txtID = field("رمز الحساب", 0, 0);
            txtType = field("النوع", 1, 0);
            txtAccName = field("اسم الحساب", 0, 1);
            txtEnName = field("الاسم الانكليزي", 1, 1);
            txtRoot = field("الحساب الرئيسي", 0, 2);
            txtBalance = field("الرصيد", 1, 2);
            txtNature = field("طبيعة الحساب", 0, 3);
            txtAccCat = field("التصنيف", 1, 3);
            txtTel = field("الهاتف", 0, 4);
            txtEmail = field("البريد الالكتروني", 1, 4);
            txtAddress = field("العنوان", 0, 5);
            txtTaxNo = field("الرقم الضريبي", 1, 5);
            txtBankNo = field("رقم الحساب البنكي", 0, 6);
            txtRemarks = field("ملاحظات", 1, 6);
            editable = new TextBox[] { txtAccName, txtEnName, txtNature, txtAccCat, txtTel, txtEmail, txtAddress, txtTaxNo, txtBankNo, txtRemarks };

            btnfirstest = button("الأول", 612, btnfirstest_Click);
            btnBack = button("السابق", 550, btnBack_Click);
            txtPosition = new TextBox();
            txtPosition.Location = new Point(478, 222);
            txtPosition.Size = new Size(66, 24);
            txtPosition.TextAlign = HorizontalAlignment.Center;
            txtPosition.KeyDown += new KeyEventHandler(txtPosition_KeyDown);
            Controls.Add(txtPosition);
            btnNext = button("التالي", 414, btnNext_Click);
            btnLastest = button("الأخير", 352, btnLastest_Click);
            btnEdit = button("تعديل", 175, btnEdit_Click);
            btnSave = button("حفظ", 95, btnSave_Click);
            btnExit = button("خروج", 15, btnExit_Click);
            btnEdit.Width = btnSave.Width = btnExit.Width = 74;

            ClientSize = new Size(680, 262);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            KeyDown += new KeyEventHandler(frmAccountRecords_KeyDown);
            Load += new EventHandler(frmAccountRecords_Load);
            Name = "frmAccountRecords";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "بطاقة حساب";
        }

        TextBox field(string caption, int col, int row)
        {
            Label l = new Label();
            l.Text = caption;
            l.Location = new Point(557 - col * 335, 14 + row * 30);
            l.Size = new Size(110, 22);
            TextBox t = new TextBox();
            t.Location = new Point(350 - col * 335, 12 + row * 30);
            t.Size = new Size(200, 24);
            t.ReadOnly = true;
            Controls.Add(l);
            Controls.Add(t);
            return t;
        }

        Button button(string caption, int x, EventHandler click)
        {
            Button b = new Button();
            b.Text = caption;
            b.Location = new Point(x, 220);
            b.Size = new Size(58, 28);
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        private void frmAccountRecords_Load(object sender, EventArgs e)
        {
            dt = acc.Search_acc_record();
            if (ID != string.Empty)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                    if (dt.Rows[i]["AccID"].ToString() == ID) position = i;
            }
            else if (mode != 1) position = 0;
            show_record();
            set_edit(goToEdit == 1);
        }

        /// <summary>
        /// Shows the account at position (kept within the list) and its number in txtPosition.
        /// </summary>
        void show_record()
        {
            if (dt.Rows.Count == 0) return;
            position = Math.Max(0, Math.Min(position, dt.Rows.Count - 1));
            DataRow r = dt.Rows[position];
            txtID.Text = r["AccID"].ToString();
            txtAccName.Text = r["AccName"].ToString();
            txtEnName.Text = r["EnName"].ToString();
            txtType.Text = r["Type"].ToString();
            txtRoot.Text = r["AccRoot"].ToString();
            txtNature.Text = r["Nature"].ToString();
            txtAccCat.Text = r["AccCat"].ToString();
            txtTel.Text = r["Tel"].ToString();
            txtEmail.Text = r["Email"].ToString();
            txtAddress.Text = r["Adrees"].ToString();
            txtTaxNo.Text = r["TaxNo"].ToString();
            txtBankNo.Text = r["BankNo"].ToString();
            txtRemarks.Text = r["Remarks"].ToString();
            txtBalance.Text = r["Balance"].ToString();
            txtPosition.Text = (position + 1).ToString();
            btnfirstest.Enabled = btnBack.Enabled = position > 0;
            btnNext.Enabled = btnLastest.Enabled = position < dt.Rows.Count - 1;
        }

        void set_edit(bool on)
        {
            foreach (TextBox t in editable) t.ReadOnly = !on;
            btnSave.Enabled = on;
            btnEdit.Enabled = !on;
        }

        void go(int pos)
        {
            position = pos;
            show_record();
            set_edit(false);
        }

        private void btnfirstest_Click(object sender, EventArgs e) { go(0); }
        private void btnBack_Click(object sender, EventArgs e) { go(position - 1); }
        private void btnNext_Click(object sender, EventArgs e) { go(position + 1); }
        private void btnLastest_Click(object sender, EventArgs e) { go(dt.Rows.Count - 1); }

        private void txtPosition_KeyDown(object sender, KeyEventArgs e)
        {
            int n;
            if (e.KeyCode == Keys.Enter && int.TryParse(txtPosition.Text, out n)) go(n - 1);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count > 0) set_edit(true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            BL.Gen gen = new BL.Gen();
            // A read-only user (column 4 of the user's row) saves nothing.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                message("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator");
                return;
            }
            if (txtAccName.Text.Trim() == string.Empty)
            {
                message("يجب ادخال اسم الحساب\nYou must enter the account name");
                return;
            }
            DataRow r = dt.Rows[position];
            int treeID = Convert.ToInt32(r["TreeID"]);
            if (acc.check_accname_to_update(txtAccName.Text, treeID).Rows.Count > 0)
            {
                message("اسم الحساب مستخدم لحساب اخر\nThe account name is already used");
                return;
            }
            acc.Update_record(r["AccID"].ToString(), txtAccName.Text, r["Type"].ToString(), r["Closing"].ToString(),
                txtAccCat.Text, txtNature.Text, txtRemarks.Text, txtTel.Text, txtEmail.Text, txtAddress.Text, treeID,
                r["AccRoot"].ToString(), r["NextFinal"].ToString(), r["chkAlarm"].ToString(), r["AccID"].ToString(),
                txtBankNo.Text, r["BankNo1"].ToString(), txtTaxNo.Text, txtEnName.Text,
                r["IncludeTax"] != DBNull.Value && Convert.ToBoolean(r["IncludeTax"]),
                r["DebitLimt"].ToString(), r["CreditLimt"].ToString(), r["AccGroup"].ToString(), r["AccBarcode"].ToString(),
                r["AccBarcode1"].ToString(), r["StatementRpt"].ToString(), r["SalesRpt"].ToString(), r["PurshasRpt"].ToString(),
                r["DueDayValue"].ToString(), r["Remarks2"].ToString(), r["StatementRptFS"].ToString(), r["SalesRptFS"].ToString(),
                r["PurshasRptFS"].ToString(), r["Beneficiary"].ToString());
            dt = acc.Search_acc_record();
            go(position);
            // The main window's cached account card is reloaded, as after any change to the accounts.
            gen.call_Load_card();
        }

        void message(string text)
        {
            frmOK.get_Ok.lblText.Text = text;
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
        }

        private void btnExit_Click(object sender, EventArgs e) { Close(); }

        private void frmAccountRecords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
