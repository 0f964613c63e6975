using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    /// <summary>
    /// The cost-centre card: one centre at a time, in code order (Coast.get_coast: 0 code, 1 name,
    /// 2 parent, 3 type, 4 English name, 5 tree id, 6 balance), browsed with first / back / next / last
    /// or by typing its number in txtPosition. Opened with mode 1 at position (0-based; txtPosition
    /// shows it from 1). Edit unlocks the names, Save writes them through Coast.update_cost1.
    /// </summary>
    public class frmCostEdit : Form
    {
        public int mode = 0;
        public int position = 0;
        public TextBox txtPosition;
        TextBox txtID, txtCostName, txtEnName, txtType, txtRoot, txtBalance;
        Button btnfirstest, btnBack, btnNext, btnLastest, btnEdit, btnSave, btnExit;
        BL.Coast cst = new BL.Coast();
        DataTable dt = new DataTable();

        public frmCostEdit()
        {
            txtID = field("رمز المركز", 0, 0);
            txtType = field("النوع", 1, 0);
            txtCostName = field("اسم المركز", 0, 1);
            txtEnName = field("الاسم الانكليزي", 1, 1);
            txtRoot = field("المركز الرئيسي", 0, 2);
            txtBalance = field("الرصيد", 1, 2);

            btnfirstest = button("الأول", 612, btnfirstest_Click);
            btnBack = button("السابق", 550, btnBack_Click);
            txtPosition = new TextBox();
            txtPosition.Location = new Point(478, 112);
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

            ClientSize = new Size(680, 152);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            KeyDown += new KeyEventHandler(frmCostEdit_KeyDown);
            Load += new EventHandler(frmCostEdit_Load);
            Name = "frmCostEdit";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "بطاقة مركز كلفة";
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
            b.Location = new Point(x, 110);
            b.Size = new Size(58, 28);
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        private void frmCostEdit_Load(object sender, EventArgs e)
        {
            dt = cst.get_coast();
            if (mode != 1) position = 0;
            go(position);
        }

        void go(int pos)
        {
            txtCostName.ReadOnly = txtEnName.ReadOnly = true;
            btnSave.Enabled = false;
            btnEdit.Enabled = true;
            if (dt.Rows.Count == 0) return;
            position = Math.Max(0, Math.Min(pos, dt.Rows.Count - 1));
            DataRow r = dt.Rows[position];
            txtID.Text = r[0].ToString();
            txtCostName.Text = r[1].ToString();
            txtRoot.Text = r[2].ToString();
            txtType.Text = r[3].ToString();
            txtEnName.Text = r[4].ToString();
            txtBalance.Text = r[6].ToString();
            txtPosition.Text = (position + 1).ToString();
            btnfirstest.Enabled = btnBack.Enabled = position > 0;
            btnNext.Enabled = btnLastest.Enabled = position < dt.Rows.Count - 1;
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
            if (dt.Rows.Count == 0) return;
            txtCostName.ReadOnly = txtEnName.ReadOnly = false;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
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
            if (txtCostName.Text.Trim() == string.Empty)
            {
                message("يجب ادخال اسم المركز\nYou must enter the cost centre name");
                return;
            }
            DataRow r = dt.Rows[position];
            int treeID = Convert.ToInt32(r[5]);
            if (cst.check_name1(txtCostName.Text, treeID).Rows.Count > 0)
            {
                message("اسم المركز مستخدم لمركز اخر\nThe cost centre name is already used");
                return;
            }
            cst.update_cost1(r[0].ToString(), txtCostName.Text, r[3].ToString(), treeID, r[2].ToString(), txtEnName.Text);
            dt = cst.get_coast();
            go(position);
            // The main window's cached cards (the cost centres among them) are reloaded.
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

        private void frmCostEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
