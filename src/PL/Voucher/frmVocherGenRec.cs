/*
 * Edits a table of records. Each record holds a form name, debit and credit captions, a debit and
 * a credit account, and tax, cost and project flags, and VoucherGenRecCLS reads and writes them as
 * sixteen columns. The whole list sits in dt. position is a zero-based index into it, and
 * txtPosition shows that index plus one. The navigation handlers move position, work out again
 * which buttons are enabled, and call SearchRec to copy that row into the controls. Write and Read
 * switch between edit and browse mode and set en to 1 or 0, while New, Duplicate and Edit set mode
 * before Write so that Save knows whether to add or update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using ALTENIX.BL;
using ALTENIX.PL.Voucher;
namespace ALTENIX.PL.Voucher
{
    public partial class frmVocherGenRec : Form
    {
        /// <summary>
        /// Only its chech_admin_user query is used: column 4 of the first row is read as a flag,
        /// and true blocks New, Edit, Duplicate and Delete with a read-only message.
        /// </summary>
        Gen gen = new Gen();
        /// <summary>
        /// Resolves typed account IDs through Search_acc_name, whose column 0 is taken as the
        /// account ID and column 1 as its name.
        /// </summary>
        records rec = new records();
        /// <summary>
        /// Private message box for Save's validation errors; the permission messages use the shared
        /// frmOK.get_Ok instead.
        /// </summary>
        frmOK ok = new frmOK();
        /// <summary>
        /// The full record list; it is loaded again after a save, a delete or a discarded edit, and
        /// every navigation handler indexes it with position.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Confirmation dialog for delete, exit and closing; its select is 1 when the user agrees
        /// and 0 otherwise.
        /// </summary>
        frmTowBtn btn = new frmTowBtn();
        /// <summary>
        /// Go-to-record dialog opened by the position button; its select of 0 means it was
        /// dismissed.
        /// </summary>
        frmGoToRecord getRec = new frmGoToRecord();
        VoucherGenRecCLS genEnt = new VoucherGenRecCLS();
        /// <summary>
        /// 0 while adding a new or duplicated record and 1 while editing; Save reads it to choose
        /// add or update, and it keeps its last value after saving, which Delete also reads.
        /// </summary>
        public int mode = 0;
        /// <summary>
        /// 1 while Write's edit mode is active and 0 after Read; the check-box handlers, the exit
        /// and closing prompts and the arrow keys all test it.
        /// </summary>
        public int en = 0;
        public int add = 0;
        public int select = 0;
        /// <summary>
        /// Zero-based row in dt, so txtPosition normally holds position + 1; moving to the last row
        /// of an empty table leaves it at -1.
        /// </summary>
        public int position = 0;
        //******************************************************************
        public frmVocherGenRec()
        {
            // InitializeComponent must come first so the controls and toolTip1 exist before
            // tooltips are applied and handlers are attached below.
            InitializeComponent();
            ALTENIX.BL.ToolTripText tip_text = new ALTENIX.BL.ToolTripText();
            tip_text.frm = this;
            tip_text.tip = toolTip1;
            tip_text.Apply_toolTip();
            //***********************
            var controls = GetAll(this, typeof(TextBox));
            foreach (Control c in controls)
            {
                if (c is TextBox)
                {
                    ((TextBox)c).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)c).Enter += new EventHandler(txt_enter);
                }
            }
        }
        //*******************************************************************
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }
        //*******************************************************************
        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }
        //*******************************************************************
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            // Only direct children; the recursion below reaches deeper levels, and a control with
            // no children yields an empty sequence.
            var controls = control.Controls.Cast<Control>();

            // Returns each child's descendants first, then the direct children, filtered by exact
            // GetType, so subclasses of the requested type are left out.
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }
        //********************************
        private void Write()
        {
            // Edit mode: the navigation and record buttons go off, so Save and Exit are the only
            // commands left, and position and dt stay as they are until Save or a discarded edit.
            en = 1;
            this.BackColor = Color.White;
            btnNew.Enabled = false;
            btnEdit.Enabled = false;
            btnSearch.Enabled = false;
            btnDelete.Enabled = false;
            btnSave.Enabled = true;
            btnBack.Enabled = false;
            btnfirstest.Enabled = false;
            btnNext.Enabled = false;
            btnLastest.Enabled = false;
            txtPosition.Enabled = false;
            btnDuplicatVocher.Enabled = false;
            //*************
            btnSearchAccID.Enabled = true;
            btnSearchAccID1.Enabled = true;
            txtFormName.Enabled = true;
            txtDebitName.Enabled = true;
            txtCreditName.Enabled = true;
            txtDebitAccID.Enabled = true;
            txtCreditAccID.Enabled = true;
            ChkAplyTax.Enabled = true;
            ChkCostAply.Enabled = true;
            chkprj.Enabled = true;

            // Each group of sub-options is enabled only when its parent box is already checked;
            // otherwise it stays disabled as Read left it, until the box's CheckedChanged handler
            // turns it on.
            if (ChkAplyTax.Checked)
            {
                RdbDebitTax.Enabled = true;
                RdbCreditTax.Enabled = true;
                chkAmountIncTax.Enabled = true;
            }

            if (ChkCostAply.Checked)
            {
                RdbCostDebit.Enabled = true;
                RdbCostCredit.Enabled = true;
            }

            if (chkprj.Checked)
            {
                prjDebit.Enabled = true;
                prjCredit.Enabled = true;
            }
        }
        //*******************************
        private void Read()
        {
            // Read leaves btnEdit and the four navigation buttons alone; each caller sets them
            // afterwards from position and the row count.
            this.BackColor = SystemColors.ButtonFace;
            en = 0;
            btnNew.Enabled = true;
            btnSearch.Enabled = true;
            btnDelete.Enabled = true;
            btnSave.Enabled = false;
            txtPosition.Enabled = true;
            btnDuplicatVocher.Enabled = true;
            //*************
            btnSearchAccID.Enabled = false;
            btnSearchAccID1.Enabled = false;
            txtFormName.Enabled = false;
            txtDebitName.Enabled = false;
            txtCreditName.Enabled = false;
            txtDebitAccID.Enabled = false;
            txtCreditAccID.Enabled = false;
            ChkAplyTax.Enabled = false;
            ChkCostAply.Enabled = false;
            RdbCostCredit.Enabled = false;
            RdbCostDebit.Enabled = false;
            RdbCreditTax.Enabled = false;
            RdbDebitTax.Enabled = false;
            chkAmountIncTax.Enabled = false;
            chkprj.Enabled = false;
            prjDebit.Enabled = false;
            prjCredit.Enabled = false;
        }
        //*******************************
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Permission check: when the flag in column 4 is true, the user is read-only and the
            // handler stops before entering edit mode.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                frmOK.get_Ok.ShowDialog();
                return;
            }
            mode = 0;
            Write();
            // The ID from getLastVoucherGenRecID goes into txtRecID, and Save later passes it to
            // AddVoucherGenRec as the new record's ID.
            txtRecID.Text = genEnt.getLastVoucherGenRecID().Rows[0][0].ToString();
            txtFormName.Focus();
            txtFormName.Clear();
            txtDebitName.Text = "الحساب المدين";
            txtCreditName.Text = "الحساب الدائن";
            txtDebitAccID.Clear();
            txtCreditAccID.Clear();
            txtDebitAccName.Clear();
            txtCreditAccName.Clear();
            // Unchecking raises the CheckedChanged handlers, which disable the tax and cost
            // sub-options; chkprj and the radio choices keep whatever the shown record had.
            ChkAplyTax.Checked = false;
            ChkCostAply.Checked = false;
        }
        //****************************
        private void ChkAplyTax_CheckedChanged(object sender, EventArgs e)
        {
            // The en test matters because SearchRec sets this box while browsing; without it,
            // showing a taxed record would enable the radios in browse mode.
            if (ChkAplyTax.Checked == true && en == 1)
            {
                RdbDebitTax.Enabled = true;
                RdbCreditTax.Enabled = true;
                chkAmountIncTax.Enabled = true;
            }
            // Unchecking disables the choices in either mode, and their checked state is kept, so
            // it is still saved.
            if (ChkAplyTax.Checked == false)
            {
                RdbDebitTax.Enabled = false;
                RdbCreditTax.Enabled = false;
                chkAmountIncTax.Enabled = false;
            }
        }
        //****************************
        private void ChkCostAply_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the tax box: the cost direction radios become usable only in edit mode
            // with the box checked.
            if (ChkCostAply.Checked == true && en == 1)
            {
                RdbCostDebit.Enabled = true;
                RdbCostCredit.Enabled = true;
            }
            if (ChkCostAply.Checked == false)
            {
                RdbCostDebit.Enabled = false;
                RdbCostCredit.Enabled = false;
            }
        }
        //****************************
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // txtRecID keeps the shown record's ID, which Save passes to UpdateVoucherGenRec;
            // Write does not read mode, so setting it afterwards changes nothing.
            Write();
            mode = 1;
            txtFormName.Focus();
        }
        //*******************************
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The three names are checked in order, and the first empty one (after trimming) gets
            // focus and stops the save.
            if (string.IsNullOrEmpty(txtFormName.Text.Trim()))
            {
                ok.lblText.Text = "يجب تحديد اسم النموذج ";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                ok.ShowDialog();
                txtFormName.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtDebitName.Text.Trim()))
            {
                ok.lblText.Text = "يجب تحديد تسمية الحساب المدين ";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                ok.ShowDialog();
                txtDebitName.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtCreditName.Text.Trim()))
            {
                ok.lblText.Text = "يجب تحديد تسمية الحساب الدائن ";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                ok.ShowDialog();
                txtCreditName.Focus();
                return;
            }
            //******************************
            if (mode == 0)
            {
                // In add mode, any row that VoucherGenRecAdd returns for this name counts as a
                // duplicate and stops the save.
                if (genEnt.VoucherGenRecAdd(txtFormName.Text).Rows.Count > 0)
                {
                    ok.lblText.Text = "اسم النموذج موجود بالفعل";
                    ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                    ok.lblText.ForeColor = Color.Red;
                    ok.ShowDialog();
                    txtFormName.Focus();
                    return;
                }
            }
            if (mode == 1)
            {
                // In edit mode the duplicate-name query also receives the current ID; any returned
                // row stops the save.
                if (genEnt.VoucherGenRecAdd1(txtFormName.Text,txtRecID.Text).Rows.Count > 0)
                {
                    ok.lblText.Text = "اسم النموذج موجود بالفعل";
                    ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                    ok.lblText.ForeColor = Color.Red;
                    ok.ShowDialog();
                    txtFormName.Focus();
                    return;
                }
            } 
            // RdbCreditTax and RdbCostCredit are not sent, since SearchRec rebuilds them as the
            // opposite of the debit choice; both project radios are sent because each has its own
            // column.
            if (mode == 0) genEnt.AddVoucherGenRec(txtRecID.Text,txtFormName.Text,txtDebitName.Text,
                txtCreditName.Text,txtDebitAccID.Text,txtCreditAccID.Text,ChkAplyTax.Checked,
                RdbDebitTax.Checked,ChkCostAply.Checked,RdbCostDebit.Checked,chkAmountIncTax.Checked
                ,chkprj.Checked, prjDebit.Checked,prjCredit.Checked);
            if (mode == 1) genEnt.UpdateVoucherGenRec(txtRecID.Text, txtFormName.Text, txtDebitName.Text,
                txtCreditName.Text, txtDebitAccID.Text, txtCreditAccID.Text, ChkAplyTax.Checked,
                RdbDebitTax.Checked, ChkCostAply.Checked, RdbCostDebit.Checked, chkAmountIncTax.Checked,
                chkprj.Checked, prjDebit.Checked, prjCredit.Checked);

            // The list is loaded again before Read, and the navigation checks below then override
            // the enable states that Read set.
            dt = genEnt.getVoucherGenRec();
            Read();
            //************
            if (mode == 0)
            {
                // After an add the view jumps to the last row of the new list, and after an edit
                // position is unchanged. Example: 5 rows after an add give position 4 and "5",
                // with Back and First on and Next and Last off.
                position = dt.Rows.Count - 1;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
            }

            if (position > 0)
            {
                this.btnBack.Enabled = true;
                this.btnfirstest.Enabled = true;
            }
            if (position >= dt.Rows.Count - 1)
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }
            // A shown number above the row count also turns Next and Last off.
            if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }
            //////////
            try
            {
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                // Convert.ToInt32 on the displayed text can throw, so these checks sit in a try
                // whose catch ignores the error.
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
            }
            catch
            {

            }
            //***
            SearchRec();
            ////////////////
            if (txtRecID.Text != string.Empty)
            {
                // Read never re-enables btnEdit, so after a save this is where it comes back, and
                // only when a record is shown.
                btnEdit.Enabled = true;
                btnDuplicatVocher.Enabled = true;
                btnDelete.Enabled = true;
            }
        }
        //*******************************
        private void frmVocherGenRec_Load(object sender, EventArgs e)
        {
            // The list is loaded before anything else, because the position logic and SearchRec
            // below depend on it.
            dt = genEnt.getVoucherGenRec();
            this.BringToFront();
            this.Focus();
            // Lets frmVocherGenRec_KeyDown see keys before the focused control does, which the
            // shortcuts and Enter-to-next-field need.
            this.KeyPreview = true;
            try
            {
                // mode is public and starts at 0, so the form normally opens on the last row.
                // Example: 3 rows give position 2 and "3", so Next stays off (3 < 3 fails) and
                // Back turns on (3 > 1).
                if (mode == 0)
                {
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                }
                // An empty table gives position -1 and the text "0", shown as "1"; SearchRec then
                // takes its empty branch.
                if (txtPosition.Text == "0")
                    txtPosition.Text = "1";
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                //////////
                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // Runs inside the try, so a value in dt that cannot be converted leaves the form
                // showing what was already loaded.
                SearchRec();
            }
            catch { }
            //////////////////
            if (txtRecID.Text == string.Empty)
            {
                // With no record shown there is nothing to edit, delete or copy.
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnDuplicatVocher.Enabled = false;
            }
        }
        //*****************************
        private void SearchRec()
        {
            // An empty list resets the fields to the default captions; position is not read in
            // this branch.
            if (dt.Rows.Count == 0)
            {
                txtRecID.Clear();
                txtFormName.Focus();
                txtFormName.Clear();
                txtDebitName.Text = "الحساب المدين";
                txtCreditName.Text = "الحساب الدائن";
                txtDebitAccID.Clear();
                txtCreditAccID.Clear();
                txtDebitAccName.Clear();
                txtCreditAccName.Clear();
            }
            else
            {
                // When dt has rows, position must be a valid row index. Columns 0 to 7 are the ID,
                // form name, debit caption, credit caption, debit account ID and name, and credit
                // account ID and name.
                txtRecID.Text = dt.Rows[position][0].ToString();
                txtFormName.Text = dt.Rows[position][1].ToString();
                txtDebitName.Text = dt.Rows[position][2].ToString();
                txtCreditName.Text = dt.Rows[position][3].ToString();
                txtDebitAccID.Text = dt.Rows[position][4].ToString();
                txtDebitAccName.Text = dt.Rows[position][5].ToString();
                txtCreditAccID.Text = dt.Rows[position][6].ToString();
                txtCreditAccName.Text = dt.Rows[position][7].ToString();
                // Boolean columns are read through their text, so "True" or "False" convert, while
                // any other text throws a FormatException that only callers with a try/catch
                // absorb.
                ChkAplyTax.Checked = Convert.ToBoolean(dt.Rows[position][8].ToString());
                RdbDebitTax.Checked = Convert.ToBoolean(dt.Rows[position][9].ToString());
                // Column 9 decides both tax radios, with credit as its opposite; column 11 does
                // the same for the cost pair below.
                RdbCreditTax.Checked = !Convert.ToBoolean(dt.Rows[position][9].ToString());
                ChkCostAply.Checked = Convert.ToBoolean(dt.Rows[position][10].ToString());
                RdbCostDebit.Checked = Convert.ToBoolean(dt.Rows[position][11].ToString());
                RdbCostCredit.Checked = !Convert.ToBoolean(dt.Rows[position][11].ToString());
                chkAmountIncTax.Checked = Convert.ToBoolean(dt.Rows[position][12].ToString());
                chkprj.Checked = Convert.ToBoolean(dt.Rows[position][13].ToString());
                // Unlike the tax and cost pairs, each project radio has its own column; both share
                // panel3, so when both columns are false neither radio is checked.
                prjDebit.Checked = Convert.ToBoolean(dt.Rows[position][14].ToString());
                prjCredit.Checked = Convert.ToBoolean(dt.Rows[position][15].ToString());
            }
        }
        //*****************************
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                // txtPosition was just set to "1", so 1 <= 2 always holds and Next and Last are
                // always enabled here.
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                SearchRec();
            }
            catch { }
        }
        //*****************************
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // There is no lower bound check here; the button is disabled at position 0, and
                // the Left key only clicks it while it is enabled.
                position--;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (position == 0)
                {
                    this.btnBack.Enabled = false;
                    this.btnfirstest.Enabled = false;
                }
                // txtPosition now holds position + 1, which is always <= position + 2, so a step
                // back always enables Next and Last.
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                SearchRec();
            }
            catch { }
        }
        //*****************************
        private void txtPosition_Click(object sender, EventArgs e)
        {
            getRec.lblText.Text = "الذهاب الى السجل رقم";
            getRec.lblText.BackColor = SystemColors.ButtonFace;
            getRec.lblText.ForeColor = Color.Black;
            //*************
            getRec.txt.Text = txtPosition.Text;
            getRec.ShowDialog();
            // Dismissing the dialog leaves the position unchanged.
            if (getRec.select == 0) return;
            //********
            txtPosition.Text = getRec.txt.Text;
            try
            {
                // The entered number is clamped to 1 through the row count. Example: with 10 rows,
                // 15 becomes "10" and position 9, with Next off and Back on, and 0 becomes "1" and
                // position 0.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    this.btnBack.Enabled = false;
                    this.btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    this.btnNext.Enabled = true;
                    this.btnLastest.Enabled = true;
                }
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }

                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    this.btnBack.Enabled = true;
                    this.btnfirstest.Enabled = true;
                }
                // Text that is not a number throws before this line, so the catch leaves position
                // unchanged while txtPosition shows the typed text.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                SearchRec();
            }
            catch { }
        }
        //*****************************
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                position++;
                // The shown number is incremented from its own text, not from position, so the two
                // stay in step only while txtPosition holds position + 1.
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0)
                {
                    this.btnBack.Enabled = true;
                    this.btnfirstest.Enabled = true;
                }

                // Example: with 5 rows, moving from position 3 to 4 meets 4 >= 4, so Next and Last
                // turn off.
                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                SearchRec();

                // This check runs after SearchRec, so if SearchRec throws for a row past the end,
                // the catch skips it.
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }
            }
            catch { }
        }
        //*****************************
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                // With rows present this is the final index; for example 7 rows give position 6
                // and the text "7".
                position = dt.Rows.Count - 1;
                txtPosition.Text = (Convert.ToInt32(position) + 1).ToString();
                if (position > 0)
                {
                    this.btnBack.Enabled = true;
                    this.btnfirstest.Enabled = true;
                }

                if (position >= dt.Rows.Count - 1)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }

                SearchRec();

                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }
            }
            catch { }
        }
        //*************************
        private void getAccKey(TextBox txtAccID, TextBox txtAccName)
        {
            try
            {
                // Only the focused box does anything, so KeyDown can call this for both account
                // pairs and only the one being edited changes.
                if (txtAccID.Focused == true)
                {
                    // Exactly one match replaces the typed text with that account's ID from column
                    // 0 and fills its name from column 1; Search_acc_name runs up to three times
                    // here.
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                        return;
                    }
                    // Zero or several matches open the shared account search dialog, prefilled
                    // with the typed text; empty text does nothing at all.
                    if (txtAccID.Text != string.Empty)
                    {
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        // Only a confirmed choice copies the selected grid row's ID and name back;
                        // any exception is swallowed by the catch.
                        if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        }
                    }
                }
            }
            catch { }
        }
        //*****************************
        private void frmVocherGenRec_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter first resolves whichever account box has focus, then moves on.
            if (e.KeyData == Keys.Enter)
            {
                getAccKey(txtDebitAccID, txtDebitAccName);
                getAccKey(txtCreditAccID, txtCreditAccName);
            }
            if (e.KeyData == Keys.Enter)
            {
                // Moves to the next control in tab order; the null check covers no next control.
                // Suppressing the key stops the focused control from also handling Enter. Leaving
                // an account box this way also fires its Leave validation.
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }
            //****************
            if (e.KeyCode == Keys.Escape)
            {
                // Shortcuts go through PerformClick, which clicks only a button that can be
                // selected, so a disabled button's key does nothing.
                btnExit.PerformClick();
            }
            if (e.KeyCode == Keys.F6)
            {
                btnNew.PerformClick();
            }
            if (e.KeyCode == Keys.F7)
            {
                btnEdit.PerformClick();
            }
            if (e.KeyCode == Keys.F8)
            {
                btnSave.PerformClick();
            }
            // The arrow keys step through records only while the matching button is enabled, which
            // Write turns off in edit mode.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }

            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // While browsing, the arrow keys are marked handled after their navigation runs.
            if ((e.KeyCode == Keys.Left && en == 0) || (e.KeyCode == Keys.Right && en == 0))
                e.Handled = true;
        }
        //******************************
        private void frmVocherGenRec_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing in edit mode asks first, and a refusal (select 0) cancels the close; in
            // browse mode the form closes without asking.
            if (en == 1)
            {
                btn.lblText.Text = "هل تريد فعلاً الانسحاب";
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.lblText.ForeColor = Color.Black;
                btn.ShowDialog();
                if (btn.select == 0)
                    e.Cancel = true;
            }
        }

        //*******************************
        private void btnExit_Click(object sender, EventArgs e)
        {
            // In browse mode this closes straight away, and FormClosing sees en 0 so it does not
            // ask again.
            if (en == 0)
                Close();
            if (en == 1)
            {
                btn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.lblText.ForeColor = Color.Black;
                btn.ShowDialog();
                // Confirming discards the edit without closing: the list is loaded again, browse
                // mode returns, and SearchRec refills the controls from the row at position,
                // dropping typed changes and any unsaved new ID.
                if (btn.select == 1)
                {
                    dt = genEnt.getVoucherGenRec();
                    Read();
                    //************
                    if (position > 0)
                    {
                        this.btnBack.Enabled = true;
                        this.btnfirstest.Enabled = true;
                    }

                    if (position >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    //////////
                    try
                    {
                        if (position == 0)
                        {
                            btnBack.Enabled = false;
                            btnfirstest.Enabled = false;
                        }
                        if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                        {
                            btnNext.Enabled = true;
                            btnLastest.Enabled = true;
                        }
                    }
                    catch
                    {

                    }
                    //***
                    SearchRec();
                    ////////////////
                    if (txtRecID.Text != string.Empty)
                    {
                        btnEdit.Enabled = true;
                        btnDuplicatVocher.Enabled = true;
                        btnDelete.Enabled = true;
                    }
                }
            }
        }
        //************
        private void btnSearchAccID_Click(object sender, EventArgs e)
        {
            // A fresh search dialog for each click, unlike getAccKey, which uses the shared
            // get_AccNameSearch instance.
            ALTENIX.PL.Account.frmAccNameSearch name = new ALTENIX.PL.Account.frmAccNameSearch();
            // The typed ID goes into the AccID setting before the dialog opens; an empty box
            // leaves the setting as it was.
            if (txtDebitAccID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtDebitAccID.Text;
            name.ShowDialog();
            try
            {
                if (name.select == 1)
                {
                    // Reads the cells' Value, not FormattedValue as getAccKey does; a missing
                    // current row throws and the catch ignores it.
                    txtDebitAccID.Text = name.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtDebitAccName.Text = name.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch { }
        }
        //************
        private void btnSearchAccID1_Click(object sender, EventArgs e)
        {
            // Credit version of the debit account search button, with the same setting and
            // copy-back steps.
            ALTENIX.PL.Account.frmAccNameSearch name = new ALTENIX.PL.Account.frmAccNameSearch();
            if (txtCreditAccID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtCreditAccID.Text;
            name.ShowDialog();
            try
            {
                if (name.select == 1)
                {
                    txtCreditAccID.Text = name.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCreditAccName.Text = name.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch { }
        }
        //************
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Asks through the shared frmTowBtn instance rather than the form's own btn dialog.
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة بطاقة مماثلة للبطاقة المعروضة ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // Only the ID is replaced, and every other field keeps the shown record's values,
                // so Save adds a copy. The name is unchanged, so the add-mode duplicate check
                // rejects it until the form name is edited.
                mode = 0;
                Write();
                txtRecID.Text = genEnt.getLastVoucherGenRecID().Rows[0][0].ToString();
                txtFormName.Focus();
            }
        }

        ////*******************************
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Same read-only permission check as New and Edit, run before the confirmation.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                frmOK.get_Ok.ShowDialog();
                return;
            }
            btn.lblText.Text = "هل تريد فعلا حذف البطاقة المحددة ؟\nDo you really want to delete the selected card?";
            btn.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            btn.lblText.ForeColor = Color.Red;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                // Delete, reload, then step back one row. With mode 0 the view jumps to the last
                // row instead. With mode 1, left by a saved edit, it shows the row before the
                // deleted one, or the first row: 5 rows at position 2 become 4 rows at position 1.
                genEnt.DeleteVoucherGenRec(txtRecID.Text);
                dt = genEnt.getVoucherGenRec();
                position--;
                if (position < 0) position = 0;
                txtPosition.Text = (position + 1).ToString();
                //************
                if (mode == 0)
                {
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                }
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                //////////
                try
                {
                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                }
                catch
                {

                }
                //***
                SearchRec();
                //////////////
                if (txtRecID.Text == string.Empty)
                {
                    // Example: deleting the only record in mode 0 gives position -1 and the text
                    // "0", SearchRec clears the ID, and these three buttons turn off.
                    btnEdit.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnDelete.Enabled = false;
                }
            }
        }
        //************
        private void txtDebitAccID_Leave(object sender, EventArgs e)
        {
            // An ID that does not name exactly one account clears both the ID and its name; one
            // that does takes that account's ID and name, as Enter does.
            if (rec.Search_acc_name(txtDebitAccID.Text).Rows.Count != 1)
            {
                txtDebitAccID.Clear();
                txtDebitAccName.Clear();
            }
            else
            {
                txtDebitAccName.Text = rec.Search_acc_name(txtDebitAccID.Text).Rows[0][1].ToString();
                txtDebitAccID.Text = rec.Search_acc_name(txtDebitAccID.Text).Rows[0][0].ToString();
            }
        }
        //************
        private void txtCreditAccID_Leave(object sender, EventArgs e)
        {
            // Credit version of the debit account's Leave check: an ID with no single match clears
            // both boxes, and a single match fills the ID and name.
            if (rec.Search_acc_name(txtCreditAccID.Text).Rows.Count != 1)
            {
                txtCreditAccID.Clear();
                txtCreditAccName.Clear();
            }
            else
            {
                txtCreditAccName.Text = rec.Search_acc_name(txtCreditAccID.Text).Rows[0][1].ToString();
                txtCreditAccID.Text = rec.Search_acc_name(txtCreditAccID.Text).Rows[0][0].ToString();
            }
        }
        //*************
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Each search opens a new name-picker dialog; only a confirmed choice (select 1) moves
            // the view.
            frmVoucherGenFormName name = new frmVoucherGenFormName();
            name.ShowDialog();
            try
            {
                if (name.select == 1)
                {
                    // Column 1 of the first row that search_VoucherGenRec_name returns is taken as
                    // a one-based row number in the dt already loaded. Example: "4" gives position
                    // 3. An empty result throws on Rows[0], and the outer catch leaves the view
                    // unchanged.
                    txtPosition.Text = genEnt.search_VoucherGenRec_name(name.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
                    position = Convert.ToInt32(genEnt.search_VoucherGenRec_name(name.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString()) - 1;
                    SearchRec();
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    if (position >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    //////////
                    try
                    {
                        if (position == 0)
                        {
                            btnBack.Enabled = false;
                            btnfirstest.Enabled = false;
                        }
                        if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                        {
                            btnNext.Enabled = true;
                            btnLastest.Enabled = true;
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch { }
        }
        //****************************
        private void chkprj_CheckedChanged(object sender, EventArgs e)
        {
            // The else branch covers both an unchecked box and browse mode, so project choices are
            // enabled only while editing with the box checked.
            if (chkprj.Checked == true && en == 1)
            {
                prjDebit.Enabled = true;
                prjCredit.Enabled = true;
            }
            else 
            {
                prjDebit.Enabled = false;
                prjCredit.Enabled = false;
            }
        }
        //*****************************
    }
}
