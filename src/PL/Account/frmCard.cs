using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    /// <summary>
    /// Base of the cards that show one row of a list at a time (the account card, the cost-centre
    /// card): labelled fields in two columns, first / back / next / last or a number typed in
    /// txtPosition (shown from 1; position is 0-based), Edit to unlock the editable fields and Save,
    /// New (the card's add wizard) and Delete. Opened with mode 1 the card starts at position, otherwise
    /// at the first row. A card names its list (read_list), shows a row (show_record), saves the row on
    /// screen (save_record), adds one (add_record) and deletes the row on screen (delete_record).
    /// </summary>
    public class frmCard : Form
    {
        public int mode = 0;
        public int position = 0;
        public TextBox txtPosition;
        protected Button btnfirstest, btnBack, btnNext, btnLastest, btnNew, btnDelete, btnEdit, btnSave, btnExit;
        protected TextBox[] editable = new TextBox[0];
        protected DataTable dt = new DataTable();
        readonly int buttonsY;

        protected frmCard(string name, string caption, int buttonsY)
        {
            this.buttonsY = buttonsY;
            btnfirstest = button("الأول", 612, delegate { go(0); });
            btnBack = button("السابق", 550, delegate { go(position - 1); });
            txtPosition = new TextBox();
            txtPosition.Location = new Point(478, buttonsY + 2);
            txtPosition.Size = new Size(66, 24);
            txtPosition.TextAlign = HorizontalAlignment.Center;
            txtPosition.KeyDown += new KeyEventHandler(txtPosition_KeyDown);
            Controls.Add(txtPosition);
            btnNext = button("التالي", 414, delegate { go(position + 1); });
            btnLastest = button("الأخير", 352, delegate { go(dt.Rows.Count - 1); });
            btnNew = button("جديد", 282, delegate { if (!read_only()) add_record(); });
            btnDelete = button("حذف", 214, btnDelete_Click);
            btnEdit = button("تعديل", 146, delegate { if (dt.Rows.Count > 0) set_edit(true); });
            btnSave = button("حفظ", 78, btnSave_Click);
            btnExit = button("خروج", 10, delegate { Close(); });
            btnNew.Width = btnDelete.Width = btnEdit.Width = btnSave.Width = btnExit.Width = 64;

            ClientSize = new Size(680, buttonsY + 42);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            KeyDown += delegate (object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
            Load += delegate { dt = read_list(); position = start_position(); go(position); };
            Name = name;
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = caption;
        }

        protected TextBox field(string caption, int col, int row)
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
            b.Location = new Point(x, buttonsY);
            b.Size = new Size(58, 28);
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        /// <summary>The card's list, read again after each save.</summary>
        protected virtual DataTable read_list() { return new DataTable(); }

        /// <summary>Where the card starts: the given position with mode 1, else the first row.</summary>
        protected virtual int start_position() { return mode != 1 ? 0 : position; }

        protected virtual void show_record(DataRow r) { }

        /// <summary>Checks and writes the row on screen; false when a message stopped it.</summary>
        protected virtual bool save_record(DataRow r) { return false; }

        /// <summary>Adds a card through the card's wizard, then shows it (reload).</summary>
        protected virtual void add_record() { }

        /// <summary>Deletes the row on screen; false when a message stopped it.</summary>
        protected virtual bool delete_record(DataRow r) { return false; }

        protected void set_edit(bool on)
        {
            foreach (TextBox t in editable) t.ReadOnly = !on;
            btnSave.Enabled = on;
            btnEdit.Enabled = !on;
        }

        /// <summary>
        /// Shows the row at pos (kept within the list), locked, and its number in txtPosition.
        /// </summary>
        protected void go(int pos)
        {
            set_edit(false);
            if (dt.Rows.Count == 0) return;
            position = Math.Max(0, Math.Min(pos, dt.Rows.Count - 1));
            show_record(dt.Rows[position]);
            txtPosition.Text = (position + 1).ToString();
            btnfirstest.Enabled = btnBack.Enabled = position > 0;
            btnNext.Enabled = btnLastest.Enabled = position < dt.Rows.Count - 1;
        }

        private void txtPosition_KeyDown(object sender, KeyEventArgs e)
        {
            int n;
            if (e.KeyCode == Keys.Enter && int.TryParse(txtPosition.Text, out n)) go(n - 1);
        }

        /// <summary>
        /// A read-only user (column 4 of the user's row) saves, adds and deletes nothing.
        /// </summary>
        bool read_only()
        {
            if (!Convert.ToBoolean(new BL.Gen().chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
                return false;
            message("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator");
            return true;
        }

        /// <summary>
        /// Reads the list again and shows the row at pos; the main window's cached cards are reloaded,
        /// as after any change to them.
        /// </summary>
        protected void reload(int pos)
        {
            dt = read_list();
            go(pos);
            new BL.Gen().call_Load_card();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0 || read_only()) return;
            if (!save_record(dt.Rows[position])) return;
            reload(position);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0 || read_only()) return;
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلاً حذف البطاقة الحالية ؟\nDelete this card, Yes?";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select != 1) return;
            if (!delete_record(dt.Rows[position])) return;
            reload(position);
        }

        protected void message(string text)
        {
            frmOK.get_Ok.lblText.Text = text;
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
        }
    }
}
