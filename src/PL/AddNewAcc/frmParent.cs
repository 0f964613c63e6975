/*
 * Runs a three-step wizard that adds a new account under a parent account. Each step is a
 * borderless form hosted in pnlContent, and the int top indexes the frm array: frm1 at 0, frm3 at
 * 1, frm2 at 2. Next and Back move top, and the click handlers skip step 1 when the children grid
 * in frm3 comes back empty. Entering step 2 proposes a code from the chosen parent; moving past it
 * validates, saves through BL.records and can open the new record for editing. Results stay in
 * public fields for the caller, and the close handlers clear the static references of all four
 * forms so get_wizard builds fresh ones.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ALTENIX.PL.AddNewAcc
{
    public partial class frmParent : Form
    {
        public frmParent()
        {
            // Field initialisers run before this body, so frm already holds its three forms and
            // count is 3; Next treats any top at or past count as the save step.
            count = frm.Count();
            InitializeComponent();
            // Only the first instance built claims frm5, including the one get_wizard builds
            // through this constructor.
            if (frm5 == null)
                frm5 = this;
        }

        #region singelton

        public static frmParent frm5;
        private static void frm_closed(object sender, FormClosedEventArgs e) { frm5 = null; }
        /// <summary>
        /// Returns the shared wizard, creating it when none exists; the FormClosed hook and the
        /// close handlers below reset frm5 so a closed form is not handed out again.
        /// </summary>
        public static frmParent get_wizard
        {
            get
            {
                if (frm5 == null)
                {
                    frm5 = new frmParent();
                    frm5.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm5;
            }
        }

        #endregion

        public int count;
        /// <summary>
        /// Put into frm2's name box on reaching step 2 when that box is empty.
        /// </summary>
        public string NewAccName = "";
        private string AccType = "";
        /// <summary>
        /// select, GotoEdit, search and txtID are filled after a successful save so the caller can
        /// read what was added.
        /// </summary>
        public int select = 0;
        public int GotoEdit = 0;
        /// <summary>
        /// When non-zero, the wizard does not open frmAccountRecords itself after saving.
        /// </summary>
        public int FromAccRecord = 0;
        public string search = "";
        public string txtID = "";
        ALTENIX.BL.Gen gen = new BL.Gen();
        public string ID = "";
        public string name = "";
        public string type = "";
        public string cat = "";
        public string nature = "";
        /// <summary>
        /// final, cat, nature and AccGroup pass through to Update_add_record; an empty final is
        /// sent as "0".
        /// </summary>
        public string final = "";
        public string AccGroup = "";
        private string AccID = "";
        frmOK ok = new frmOK();
        ALTENIX.BL.records acc = new BL.records();
        /// <summary>
        /// Steps in display order: index 0 is frm1, 1 is frm3, 2 is frm2.
        /// </summary>
        Form[] frm = new Form[] { new frm1(), new frm3(), new frm2() };
        /// <summary>
        /// Current step index; stays -1 until Load calls Next for the first time.
        /// </summary>
        public int top = -1;

        /// <summary>
        /// Restyles the children grid after each rebind with centred bold headers and no column
        /// sorting. Under the en setting it sets English captions on the first two columns, so the
        /// grid needs at least two.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col.HeaderCell.Style.Font = new Font("Arial", 15F, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            foreach (DataGridViewColumn col in dgv.Columns)
                col.SortMode = DataGridViewColumnSortMode.NotSortable;

            if (Properties.Settings.Default.language == "en")
            {
                dgv.Columns[0].HeaderText = "Code";
                dgv.Columns[1].HeaderText = "Name";
            }
        }

        /// <summary>
        /// TopLevel must be false before a form can be added as a child control, and the panel is
        /// cleared so only the current step shows. An exception, such as top outside 0 to 2, is
        /// ignored and leaves the panel as it was.
        /// </summary>
        private void LoadNewForm()
        {
            try
            {
                frm[top].TopLevel = false;
                pnlContent.Controls.Clear();
                pnlContent.Controls.Add(frm[top]);
                frm[top].Show();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Back is disabled on step 0, and on steps 0 and 1 the Next caption changes from Append
        /// back to Next.
        /// </summary>
        private void Back()
        {
            top--;
            if (top <= -1) return;

            btnBack.Enabled = true;
            btnNext.Enabled = true;
            LoadNewForm();
            if (top - 1 <= -1) btnBack.Enabled = false;
            if (top >= count) btnNext.Enabled = false;
            if (top == 0 || top == 1)
            {
                if (Properties.Settings.Default.language == "ar") btnNext.Text = "<<التالي";
                if (Properties.Settings.Default.language == "en") btnNext.Text = "<<Next";
            }
        }

        /// <summary>
        /// Uses this form's own frmOK instance, not frmOK.get_Ok, and waits modally until it
        /// closes.
        /// </summary>
        private void show_error(string text)
        {
            ok.lblText.Text = text;
            ok.lblText.ForeColor = Color.Red;
            ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            ok.ShowDialog();
        }

        /// <summary>
        /// Reaching step 2 picks the parent and proposes a code. Moving past the last step
        /// validates frm2 and saves; a failed check sets top back to 2 so the next click tries the
        /// save again.
        /// </summary>
        private void Next()
        {
            top++;
            if (top == 2)
            {
                // The parent is the selected child row, unless chk1 is ticked or there are no
                // children; in those cases it is the code typed in frm1.
                if (frm3.get_wizard.dataGridView1.RowCount > 0)
                {
                    if (!frm3.get_wizard.chk1.Checked) AccID = frm3.get_wizard.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    if (frm3.get_wizard.chk1.Checked) AccID = frm1.get_wizard.txtAcc.Text;
                }
                else AccID = frm1.get_wizard.txtAcc.Text;

                if (Properties.Settings.Default.language == "ar") btnNext.Text = "اضافة";
                if (Properties.Settings.Default.language == "en") btnNext.Text = "Append";

                // An empty parent is treated as "0", and the code box is cleared so the lines
                // below refill it.
                if (AccID == string.Empty)
                {
                    AccID = "0";
                    frm2.get_wizard.txtID.Clear();
                }
                // A lookup failure, such as an empty result table, is ignored and leaves the boxes
                // as they already are.
                try
                {
                    if (frm2.get_wizard.txtAccName.Text == string.Empty) frm2.get_wizard.txtAccName.Text = NewAccName;
                    frm2.get_wizard.txtCheckRoot.Text = acc.search_acc_root(AccID).Rows[0][0].ToString();
                    frm2.get_wizard.txtLastID.Text = acc.check_Parent1(frm2.get_wizard.txtCheckRoot.Text).Rows[0][0].ToString();
                    // A parent without rows from check_Parent gets its code plus 001, so 12 gives
                    // 12001. Otherwise the value check_Parent1 put in txtLastID is incremented as
                    // a decimal, so 12004 gives 12005.
                    if (acc.check_Parent(frm2.get_wizard.txtCheckRoot.Text).Rows.Count == 0)
                        frm2.get_wizard.txtID.Text = AccID + "001";
                    if (acc.check_Parent(frm2.get_wizard.txtCheckRoot.Text).Rows.Count > 0)
                        frm2.get_wizard.txtID.Text = Convert.ToString(Convert.ToDecimal(frm2.get_wizard.txtLastID.Text) + 1);
                }
                catch
                {
                }
            }

            // top is 3 after a normal click, or 4 when btnNext_Click also skipped over an empty
            // grid; both values reach the save.
            if (top >= count)
            {
                // A missing name or code shows a message and returns top to 2 without saving.
                if (string.IsNullOrEmpty(frm2.get_wizard.txtAccName.Text.Trim()))
                {
                    show_error("يجب تحديد اسم الحساب \nThe name of the Account must be specified");
                    frm2.get_wizard.txtAccName.Focus();
                    top = 2;
                    return;
                }
                if (string.IsNullOrEmpty(frm2.get_wizard.txtID.Text.Trim()))
                {
                    show_error("يجب تحديد رمز الحساب \nThe code of the Account must be specified");
                    frm2.get_wizard.txtAccName.Focus();
                    top = 2;
                    return;
                }
                // With no account type chosen, nothing is saved and top returns to 2 without a
                // message.
                if (frm2.get_wizard.cmbAccType.Text != "")
                {
                    if (frm1.get_wizard.txtAcc.Text == "") frm1.get_wizard.txtAcc.Text = "0";
                    // English combo texts are turned into the Arabic type strings passed to
                    // add_new_acc, and under ar the combo text is passed as it is. Any other
                    // English text leaves AccType as it was.
                    if (Properties.Settings.Default.language == "en")
                    {
                        if (frm2.get_wizard.cmbAccType.Text == "General Account") AccType = "حساب عام رئيسي";
                        if (frm2.get_wizard.cmbAccType.Text == "Detailed Account") AccType = "حساب تفصيلي";
                    }
                    if (Properties.Settings.Default.language == "ar") AccType = frm2.get_wizard.cmbAccType.Text;

                    acc.add_new_acc(frm2.get_wizard.txtID.Text, frm2.get_wizard.txtAccName.Text, AccType, AccID, frm2.get_wizard.txtAccName.Text);
                    // Saved: the code and the name are no longer checked as the focus leaves them while the
                    // wizard closes (under Mono each check's message moved the focus to the other box, whose
                    // check found the account just saved, without end).
                    frm2.get_wizard.txtID.CausesValidation = frm2.get_wizard.txtAccName.CausesValidation = false;
                    if (final == string.Empty) final = "0";
                    acc.Update_add_record(AccType, final, cat, nature, frm2.get_wizard.txtID.Text, AccGroup);
                    gen.call_Load_card();

                    if (frm2.get_wizard.ChkGotoEdit.Checked) GotoEdit = 1;
                    search = frm2.get_wizard.txtAccName.Text;
                    txtID = frm2.get_wizard.txtID.Text;
                    select = 1;

                    // When FromAccRecord is 0 and ChkGotoEdit is ticked, column 8 of the user's
                    // menu permissions decides whether the record opens for editing. Without that
                    // permission the wizard closes after the message, and the account stays saved.
                    if (FromAccRecord == 0 && frm2.get_wizard.ChkGotoEdit.Checked)
                    {
                        DataTable perm = gen.get_menu_permmesions(Properties.Settings.Default.User);
                        if (!Convert.ToBoolean(perm.Rows[0][8].ToString()))
                        {
                            frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            Close();
                            return;
                        }
                        PL.Account.frmAccountRecords records = new PL.Account.frmAccountRecords();
                        records.goToEdit = 1;
                        records.ID = frm2.get_wizard.txtID.Text;
                        select = 1;
                        // Modal, so the wizard closes only after the record form does.
                        records.ShowDialog();
                    }
                    Close();
                }
                else top = 2;
            }
            else
            {
                btnBack.Enabled = true;
                btnNext.Enabled = true;
                LoadNewForm();
                if (top == count) btnBack.Enabled = false;
            }
            // Step 0 never offers Back.
            if (top <= 0) btnBack.Enabled = false;
        }

        /// <summary>
        /// Next moves top from -1 to 0 and hosts frm1. KeyPreview lets this form see key presses
        /// before the focused control, which frmParent_KeyDown uses for Escape.
        /// </summary>
        private void frmParent_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            KeyPreview = true;
            select = 0;
            GotoEdit = 0;
            Next();
            // The default empty ID is not "0", so unless a caller sets ID this writes empty
            // strings into frm1.
            if (ID != "0")
            {
                frm1.get_wizard.lblAcc.Text = name;
                frm1.get_wizard.txtAcc.Text = ID;
            }
        }

        /// <summary>
        /// Rebinds frm3's grid to the children of the code typed in frm1, then restyles it.
        /// </summary>
        private void load_children()
        {
            frm3.get_wizard.dataGridView1.DataSource = null;
            frm3.get_wizard.dataGridView1.DataSource = acc.get_child(frm1.get_wizard.txtAcc.Text);
            resize_dgv(frm3.get_wizard.dataGridView1);
        }

        /// <summary>
        /// From step 0 the children are reloaded first. An empty grid bumps top once more so Next
        /// skips frm3: 0 becomes 1 here and 2 in Next. On the last step the same bump turns 2 into
        /// 3, which Next raises to 4.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (top == 0) load_children();
            }
            catch
            {
            }
            if (frm3.get_wizard.dataGridView1.RowCount == 0) top++;
            Next();
        }

        /// <summary>
        /// Mirrors btnNext_Click: from step 1 the children are reloaded, and with an empty grid top
        /// drops twice, for example from 2 to 0, skipping frm3.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                if (top == 1) load_children();
            }
            catch
            {
            }
            if (frm3.get_wizard.dataGridView1.RowCount == 0) top--;
            Back();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region mouse enter&leave
        private void btnNext_MouseEnter(object sender, EventArgs e)
        {
            btnNext.BackgroundImage = Properties.Resources.yes4;
        }

        private void btnNext_MouseLeave(object sender, EventArgs e)
        {
            btnNext.BackgroundImage = Properties.Resources.yes3;
        }

        private void btnBack_MouseEnter(object sender, EventArgs e)
        {
            btnBack.BackgroundImage = Properties.Resources.yes4;
        }

        private void btnBack_MouseLeave(object sender, EventArgs e)
        {
            btnBack.BackgroundImage = Properties.Resources.yes3;
        }

        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = Properties.Resources.yes4;
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = Properties.Resources.yes3;
        }
        #endregion

        /// <summary>
        /// Clears the static references of all four wizard forms so each get_wizard builds a new
        /// form next time.
        /// </summary>
        private void frmParent_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm1.frm = null;
            frm2.frm = null;
            frm3.frm = null;
            frm5 = null;
        }

        private void frmParent_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the wizard from any step, and nothing is saved.
            if (e.KeyCode == Keys.Escape) Close();
        }

        /// <summary>
        /// Same reset as frmParent_FormClosing, run again once the form has closed.
        /// </summary>
        private void frmParent_FormClosed(object sender, FormClosedEventArgs e)
        {
            frm1.frm = null;
            frm2.frm = null;
            frm3.frm = null;
            frm5 = null;
        }
    }
}
