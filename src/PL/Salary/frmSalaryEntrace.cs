/*
 * Drives a form for entering work-attendance cards, each made of a header (ID, date, remarks) and
 * a grid of detail rows. The header comes from the card list in dt, indexed by position, and the
 * rows are bound to dt1; all reads and writes go through the business-layer Salary object. The
 * form has two states held in edit. In view mode (0) the grid is read-only and the navigation
 * buttons step position through dt, reloading header and rows. New, Edit and Duplicate set edit to
 * 1, unlock columns 1, 3-6, 9 and 12, and swap the button set through enable_btn. Save rewrites
 * the card, then runs two check queries whose results (HourDt, ActionDT) decide whether the form
 * returns to view mode or stays in edit mode, where exit and closing offer to drop the card.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using Greensoft.TlvLib;

namespace ALTENIX.PL.Salary
{
    public partial class frmSalaryEntrace : Form
    {
        #region *************************************** Varible ***********************************
        /// <summary>
        /// Grid size and location saved by the full-screen toggle before docking, and put back when
        /// it is turned off.
        /// </summary>
        int dgvW, dgvH, dgvLocX, dgvLocY;
        /// <summary>
        /// rec validates and looks up accounts and projects for grid cells; prj supplies project
        /// lists and single-project searches for column 6.
        /// </summary>
        ALTENIX.BL.records rec = new ALTENIX.BL.records();
        ALTENIX.BL.Project prj = new ALTENIX.BL.Project();
        
        /// <summary>
        /// 0 for view mode, 1 while a card is being created or changed; nearly every grid and
        /// button handler checks it, and btnExit and FormClosing prompt when it is 1.
        /// </summary>
        public int edit = 0;
        /// <summary>
        /// gen serves permission checks, owner and company settings and the balance update after
        /// deletions; sal does every card read and write.
        /// </summary>
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        ALTENIX.BL.Salary sal = new ALTENIX.BL.Salary();
        /// <summary>
        /// One row per card header, with column 0 ID, 1 date and 2 remarks; position indexes into
        /// it, and it is reloaded after each change so counts stay current.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Detail rows of the shown card, bound to the grid; new grid rows are made by dt1.Rows.Add
        /// followed by rebinding the same table.
        /// </summary>
        DataTable dt1 = new DataTable();
        /// <summary>
        /// Results of the two check queries run after save and again in btnExit; any row in either
        /// keeps save from returning to view mode and makes exit and closing offer to drop the
        /// card.
        /// </summary>
        DataTable HourDt = new DataTable();
        DataTable ActionDT = new DataTable();
        /// <summary>
        /// Zero-based index of the displayed card in dt; txtPosition shows position + 1, e.g.
        /// position 4 shows "5".
        /// </summary>
        public int position = 0;
        /// <summary>
        /// When 0, load jumps to the last card; any other value keeps the position a caller set
        /// before the form was shown.
        /// </summary>
        public int mode = 0;
        bool IsFallScreen = false;
        /// <summary>
        /// When set before the form is shown, Shown clicks Edit right after loading.
        /// </summary>
        public bool GoToEdit = false;
        /// <summary>
        /// Deduction types cycled through column 8 by double-click; refreshed by load and
        /// btnReload.
        /// </summary>
        DataTable DesDT = new DataTable();
        /// <summary>
        /// Last column reached by Enter navigation, set with Ctrl+S; 0 means the whole row, and
        /// columns after it are painted orange.
        /// </summary>
        int stopCol = 0;
        #endregion

        #region  ************************** Events ***********************
        /// <summary>
        /// Builds the controls, applies tooltips through the helper, turns on grid double buffering
        /// and hooks the focus highlight on text boxes.
        /// </summary>
        public frmSalaryEntrace()
        {
            InitializeComponent();
            ALTENIX.BL.ToolTripText ToolTip = new ALTENIX.BL.ToolTripText();
            ToolTip.frm = this;
            ToolTip.tip = toolTip1;
            ToolTip.Apply_toolTip();
            // DoubleBuffered is a protected member of Control, so it is set through reflection;
            // the grid does heavy custom painting in CellPainting.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
            // GetAll matches the exact runtime type, so only plain TextBox controls get the
            // highlight handlers, which here are txtID and txtRemarks; grid editing controls are a
            // derived type and are created later.
            var controls = GetAll(this, typeof (TextBox));
            foreach (Control c in controls)
            {
                if (c is TextBox)
                {
                    c.LostFocus += new EventHandler(txt_leave);
                    c.Enter += new EventHandler(txt_enter);
                }
            }
        }

        /// <summary>
        /// Labels cycled through column 7 by double-click; the fifth entry is empty, so the cycle
        /// also passes through a cleared cell. Save blanks columns 3-6 and 12 of any row that has a
        /// label here.
        /// </summary>
        string[] ItemType = { "غياب", "غياب مأجور", "اجازة", "عطلة رسمية","" };
        /// <summary>
        /// Cycle counters for column 7 and column 8; they start at -1 so the first double-click
        /// picks index 0, and they are shared by all rows.
        /// </summary>
        int type = -1;
        int type1 = -1;

        /// <summary>
        /// View-mode grid setup: whole-row selection and every column locked. resize_dgv calls
        /// this, so code that calls resize_dgv in edit mode must call write afterwards.
        /// </summary>
        private void read()
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].ReadOnly = true;
            }
        }
        /// <summary>
        /// Unlocks only the columns typed directly: 1 (account code), 3, 4, 5, 6, 9 and 12. Columns
        /// 0, 2, 7, 8, 10 and 11 stay locked and are filled by pickers, cycling or code. Needs at
        /// least 13 bound columns.
        /// </summary>
        private void write()
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView1.Columns[1].ReadOnly = false;
            dataGridView1.Columns[3].ReadOnly = false;
            dataGridView1.Columns[4].ReadOnly = false;
            dataGridView1.Columns[5].ReadOnly = false;
            dataGridView1.Columns[6].ReadOnly = false;
            dataGridView1.Columns[9].ReadOnly = false;
            dataGridView1.Columns[12].ReadOnly = false;
        }

        /// <summary>
        /// Fits every column to its displayed content, then spreads the remaining grid width over
        /// the visible columns other than col, and finally lets col auto-size.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0) return;

            int count = 0, colW = 0, dgvW = 0, sum = 0, vscroll = 0;

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                // Measuring with DisplayedCells and switching back to None freezes each column at
                // its content width, so the manual widths set below are kept.
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int w = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w;
            }

            // Sums the widths of the visible columns other than col and counts them, for the share
            // computed below.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    sum += dgv.Columns[i].Width;
                    count++;
                }
            }
            // vscroll is 0 when the visible rows are taller than the grid and the system
            // scroll-bar width otherwise.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                vscroll = 0;
            }
            else
            {
                vscroll = SystemInformation.VerticalScrollBarWidth;
            }
            // Free width: e.g. a 1344-wide grid, col 0 at 30, twelve other columns summing 900 and
            // a scroll-bar width of 17 give 1344 - 900 - 30 - 17 = 397.
            colW = dgv.Width - sum - dgv.Columns[col].Width - vscroll;

            // When content is already wider than the grid, the measured widths stay as they are.
            if (colW < 0) return;

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    // Integer share, so 397 over 12 columns adds 33 each and the leftover pixel is
                    // dropped; raising MinimumWidth stops col's auto-size from shrinking these
                    // columns again.
                    dgv.Columns[i].Width += colW / count;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }
        /// <summary>
        /// Common reset after rebinding: unsortable columns, read-only view layout through read,
        /// fixed row height and width fitting. The sort loop always acts on dataGridView1 whatever
        /// grid is passed.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {

            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                // Without sorting, row order keeps matching the numbers in column 0 and the order
                // in which rows are moved and saved.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            read();
            dataGridView1.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);

        }
        /// <summary>
        /// Writes 1-based numbers into column 0; needed after every add, insert, removal or swap
        /// because column 0 is moved along with the other values.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                r.Cells[0].Value = (r.Index + 1).ToString();
            }
        }

        /// <summary>
        /// Reloads the grid for the card in txtID: clears it, loads the detail rows into dt1,
        /// appends the trailing blank row, rebinds and returns to the read-only layout.
        /// </summary>
        public void get_last_pruch_deteles()
        {
            // Clearing the rows of a data-bound grid throws; the empty catch ignores that and the
            // rebinding below replaces the contents anyway.
            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch
            {
            }
            dt1 = sal.get_last_Salary_deteles(txtID.Text);
            // A card without rows gets two blank rows plus the trailing one added below, three
            // rows in all.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(dataGridView1);
            }

            // Trailing blank row: save, the pickers, row_down, row deletion and CellPainting treat
            // the last grid row as a placeholder and leave it out.
            dt1.Rows.Add();
            dataGridView1.DataSource = dt1;
            auto_size_col(dataGridView1, 0);
            resize_dgv(dataGridView1);
        }
        /// <summary>
        /// Copies the header of the card at position into the header fields; does nothing when dt
        /// is empty, and a position outside dt throws, which callers catch.
        /// </summary>
        public void get_last_pruch_no()
        {
            if (dt.Rows.Count > 0)
            {
                txtID.Text = dt.Rows[position][0].ToString();
                dtpDate.Text = dt.Rows[position][1].ToString();
                txtRemarks.Text = dt.Rows[position][2].ToString();
            }
        }

        #region  ********************************* دوال ********************

        /// <summary>
        /// First-show and reload path: fetches deduction types and the card list, chooses position,
        /// sets navigation buttons and shows the card.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.BringToFront();
            this.Focus();
            // KeyPreview lets frmSalaryEntrace_KeyDown see function keys before the focused
            // control does.
            KeyPreview = true;
            this.WindowState = FormWindowState.Maximized;
            DesDT = sal.getSalaryDescount_type();
            dt = sal.get_last_Salary_no();
            // With 5 cards, mode 0 gives position 4 and "5"; with no cards position becomes -1 and
            // the text "0", corrected on the next line.
            if (mode == 0)
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
            }
            if (txtPosition.Text == "0") txtPosition.Text = "1";
            // Next and Last only when cards follow the shown one, Back and First only past the
            // first; nothing is disabled here, so btnReload disables all four before calling.
            if (System.Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
            {
                btnNext.Enabled = true; btnLastest.Enabled = true;
            }
            if (System.Convert.ToInt32(txtPosition.Text) > 1)
            {
                btnBack.Enabled = true; btnfirstest.Enabled = true;
            }
            // With no cards the method returns before loading header or rows, leaving the grid as
            // it was.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true; btnDelete.Enabled = true; btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false; btnDelete.Enabled = false; btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                return;
            }
            get_last_pruch_no();
            get_last_pruch_deteles();
            resize_dgv(dataGridView1);
        }

        /// <summary>
        /// Jumps to the first card. The test here is always true (1 &lt;= 2), so Next and Last are
        /// enabled even when there is a single card.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = System.Convert.ToInt32(position + 1).ToString();
                if (System.Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true; btnLastest.Enabled = true;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
            }
            catch { }
        }
        /// <summary>
        /// Steps back one card. While txtPosition matches position, its old number equals the new
        /// position + 2, so Next and Last are re-enabled on each step; e.g. "4" at position 3
        /// becomes position 2, and 4 &lt;= 4.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;
                if (System.Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true; btnLastest.Enabled = true;
                }
                if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }

                txtPosition.Text = System.Convert.ToInt32(position + 1).ToString();

                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }
        /// <summary>
        /// Steps forward; position and text are both incremented, and Next and Last are disabled
        /// once position reaches the last index, e.g. from 3 to 4 with 5 cards.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                position++;
                txtPosition.Text = (System.Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                if (position >= dt.Rows.Count - 1) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                if (System.Convert.ToInt32(txtPosition.Text) > dt.Rows.Count) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }
        /// <summary>
        /// Jumps to the last card; position becomes Count - 1 and Back and First are enabled when
        /// there is more than one card.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
                if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                if (position >= dt.Rows.Count - 1) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (System.Convert.ToInt32(txtPosition.Text) > dt.Rows.Count) { btnNext.Enabled = false; btnLastest.Enabled = false; }
            }
            catch { }
        }
        /// <summary>
        /// The position button opens the shared go-to dialog prefilled with the current number;
        /// select 0 means the dialog was cancelled.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            ALTENIX.PL.frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            ALTENIX.PL.frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            ALTENIX.PL.frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            ALTENIX.PL.frmGoToRecord.get_GoToRecord.ShowDialog();
            if (ALTENIX.PL.frmGoToRecord.get_GoToRecord.select == 0) return;
            txtPosition.Text = ALTENIX.PL.frmGoToRecord.get_GoToRecord.txt.Text;
            try
            {
                // Clamps the entered number to 1..count: with 5 cards, entering 9 gives "5", Next
                // and Last off, Back and First on, position 4; entering 0 gives "1". Non-numeric
                // text makes Convert throw, and the empty catch leaves position unchanged while
                // the button shows the typed text.
                if (System.Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false; btnfirstest.Enabled = false; txtPosition.Text = "1";
                }
                if (System.Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true; btnLastest.Enabled = true;
                }
                if (System.Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    btnNext.Enabled = false; btnLastest.Enabled = false;
                }
                if (System.Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true; btnfirstest.Enabled = true;
                }
                position = System.Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }

        /// <summary>
        /// Attached in the constructor only to TextBox controls, so the cast finds a TextBox.
        /// </summary>
        void txt_enter(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.Yellow;
        }
        void txt_leave(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.White;
        }

        /// <summary>
        /// Recursively collects every control below control whose runtime type equals type;
        /// descendants of deeper levels come before direct children, and derived types are not
        /// matched.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Puts the buttons into edit mode: enables row tools and header fields, disables
        /// navigation, New, Edit, Delete and card duplication, and whitens backgrounds as a visual
        /// cue. Column locks are left to write.
        /// </summary>
        private void enable_btn()
        {
            btnInsertOneEmp.Enabled = true;
            btnGetAcc.Enabled = true;
            btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false;
            txtRemarks.Enabled = true;
            dtpDate.Enabled = true;
            btnSave.Enabled = true; btnEdit.Enabled = false; btnNew.Enabled = false;btnDuplicatVocher.Enabled = false;
            btnDelete.Enabled = false; btnDelRow.Enabled = true; btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true; 
            btnNext.Enabled = false; btnBack.Enabled = false; txtPosition.Enabled = false;

            btnMoveUp.Enabled = true; btnMoveDown.Enabled = true;
            btnLastest.Enabled = false; btnfirstest.Enabled = false;
            btnAddNewRow.Enabled = true;
            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage3.BackColor = Color.White;
            dtpDate.Focus();
            dataGridView1.BackgroundColor = Color.White;
        }
        /// <summary>
        /// Returns the buttons to view mode; Edit, Delete, Print and card duplication are enabled
        /// whatever the card count, and Next, Back, First and Last are left for the caller to set
        /// from position.
        /// </summary>
        private void Disable_btn()
        {
            btnInsertOneEmp.Enabled = false;
            btnDuplicateAll.Enabled = false; btnGetAcc.Enabled = false;
            btnReload.Enabled = true;

            dtpDate.Enabled = false; txtRemarks.Enabled = false;
            btnDuplicatVocher.Enabled = true;
            btnSave.Enabled = false; btnNew.Enabled = true; btnDelete.Enabled = true;
            txtPosition.Enabled = true;
            btnEdit.Enabled = true; btnDelRow.Enabled = false; btnDuplicate.Enabled = false;
            btnInertRow.Enabled = false; 
            btnPrint.Enabled = true;

            btnMoveUp.Enabled = false; btnMoveDown.Enabled = false;
            btnAddNewRow.Enabled = false;
            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage3.BackColor = SystemColors.ButtonFace;
            this.BackColor = SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = SystemColors.ButtonFace;
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // UserCmdMsg with command "28" and action 3 returning true stops editing; New uses
            // action 2 and Delete action 4 with the same command.
            if (gen.UserCmdMsg("28",3))
            {
                return;
            }
            bool ok;
            // Column 4 of the current user's row, when true, blocks changes with the read-only
            // message; Rows[0] expects the user to be found.
            DataTable dtAdmin = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User);
            ok = System.Convert.ToBoolean(dtAdmin.Rows[0][4].ToString());
            if (ok)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            // With no grid rows at all, ten blank rows are bound so there is something to type
            // into.
            if (dataGridView1.Rows.Count == 0)
            {
                for (int i = 0; i < 10; i++) dt1.Rows.Add();
                dataGridView1.DataSource = dt1;

            }
            // dt is refreshed so navigation after the edit ends sees the current card count.
            dt = sal.get_last_Salary_no();
            // resize_dgv locks every column through read, so write has to come after it; in the
            // reverse order the grid would stay read-only.
            resize_dgv(dataGridView1);
            row_num(dataGridView1);
            edit = 1;
            enable_btn();
            write();
        }
        /// <summary>
        /// Escape reaches this through KeyDown. Three outcomes: check errors offer to drop the
        /// card, edit mode offers to discard changes, otherwise the form closes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {

            // The checks are rerun for the current header date and card ID before deciding, not
            // taken from the last save.
            HourDt = sal.checkHourCountSalary(dtpDate.Value);
           ActionDT = sal.checkActionSalaryCount(txtID.Text);
           if (HourDt.Rows.Count > 0 || ActionDT.Rows.Count > 0)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يوجد اخطاء في البطاقة";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "سأقوم بتجاهل حفظ هذه البطاقة متابعة الانسحاب؟";
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                // select 1 means confirmed: the form returns to view mode and the card with the
                // current ID is deleted, with the same position steps as btnDelete_Click.
                if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = sal.get_last_Salary_no();
                    read();
                    Disable_btn();
                    position = System.Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                    // Both tests hold when the displayed number equals Count - 1, and then the
                    // second leaves Next and Last enabled.
                    if (System.Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                    if (System.Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1) { btnNext.Enabled = true; btnLastest.Enabled = true; }
                    if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
                    edit = 0;
                    // Deleting by txtID removes the card created by New or duplication as well,
                    // since those store the header as soon as they start.
                    sal.Delete_Salary(txtID.Text);
                    position--;
                    txtPosition.Text = (position + 1).ToString();
                    // gen.update_all_balance runs after the removal, as it does after every card
                    // deletion in this form.
                    gen.update_all_balance();
                    dt = sal.get_last_Salary_no();
                    // Deleting the first card leaves position -1 and the text "0", so both are
                    // reset to the first card.
                    if (System.Convert.ToInt32(txtPosition.Text) <= 0)
                    {
                        txtPosition.Text = "1";
                        position = 0;
                        if (dt.Rows.Count == 0) { btnEdit.Enabled = false; btnDelete.Enabled = false; btnPrint.Enabled = false; }
                    }
                    if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                    if (System.Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                    if (System.Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1) { btnNext.Enabled = true; btnLastest.Enabled = true; }
                    if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
                    try
                    {
                        // Loading is wrapped because with no cards left position points outside
                        // dt.
                        get_last_pruch_no();
                        get_last_pruch_deteles();
                    }
                    catch { }
                }
                else
                {
                }
            }
            else
            if (edit == 1)
            {
                // Without errors but in edit mode, confirming returns to view mode and reloads
                // the card as saved.
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;

                ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();

                if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                {
                    // Confirming drops unsaved grid changes by reloading the card list and the
                    // card at the displayed number from the database.
                    dt = sal.get_last_Salary_no();
                    read();
                    Disable_btn();
                    position = System.Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                    if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                    if (System.Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                    if (System.Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1) { btnNext.Enabled = true; btnLastest.Enabled = true; }
                    if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
                    edit = 0;
                }
                else
                {
                }
            }
            else this.Close();
        }
        /// <summary>
        /// Refreshes the deduction types; in edit mode nothing else reloads, so unsaved rows
        /// survive, while in view mode load re-enables navigation from position.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            DesDT = sal.getSalaryDescount_type();
            btnNext.Enabled = false; btnBack.Enabled = false; btnLastest.Enabled = false; btnfirstest.Enabled = false;
            // load keeps the current card only when mode is not 0; with mode 0 it jumps to the
            // last card.
            if (edit == 0) load();
            tabControl1.SelectedIndex = 0;
            auto_size_col(dataGridView1, 0);
          

        }
        /// <summary>
        /// Columns are re-fitted whenever the form becomes active.
        /// </summary>
        private void frmSalaryEntrace_Enter(object sender, EventArgs e)
        {
            auto_size_col(dataGridView1, 0);
        }
        /// <summary>
        /// Guards every closing path, the title-bar close included. HourDt and ActionDT are used as
        /// left by the last save or btnExit, without rerunning the checks.
        /// </summary>
        private void frmSalaryEntrace_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (HourDt.Rows.Count > 0 || ActionDT.Rows.Count > 0)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يوجد اخطاء في البطاقة";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "سأقوم بتجاهل حفظ هذه البطاقة متابعة الانسحاب؟";
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                { // close without save
                    // Deleting the card and rerunning the checks resets HourDt and ActionDT for
                    // the deleted card; edit is already 0, so the prompt below is skipped.
                    edit = 0;
                    sal.Delete_Salary(txtID.Text);
                    HourDt = sal.checkHourCountSalary(dtpDate.Value);
                    ActionDT = sal.checkActionSalaryCount(txtID.Text);
                }
                else
                {
                    // Declining cancels the close and keeps the card open for correction.
                    e.Cancel = true;
                    return;
                }
                 
            }
            // Unsaved edits without check errors: the close goes ahead only after confirmation.
            if (edit == 1)
            {
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                {
                    edit = 0;
                }
                else
                {
                    e.Cancel = true;
                }

            }
        }
        /// <summary>
        /// Form-level shortcuts; they work because load turns on KeyPreview.
        /// </summary>
        private void frmSalaryEntrace_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter outside the grid moves focus like Tab through the tab order, and suppressing
            // the key stops the default handling.
            if (e.KeyData == Keys.Return && !dataGridView1.Focused)
            {
                Control nextControl = this.GetNextControl(this.ActiveControl, true);
                if (nextControl != null)
                    nextControl.Focus();
                e.SuppressKeyPress = true;
            }
            // Enter inside the grid is only suppressed here; dataGridView1_PreviewKeyDown does the
            // cell-to-cell moves.
            if (e.KeyData == Keys.Return && dataGridView1.Focused)
                e.SuppressKeyPress = true;

            // Shortcuts go through PerformClick, which does nothing on a disabled button, so each
            // key follows the enabled state set by enable_btn and Disable_btn.
            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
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
            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
            }
            // Arrows step through cards only while Next or Back is enabled, which enable_btn
            // prevents in edit mode; in view mode the arrows are then marked handled so the
            // focused control does not act on them too.
            if (e.KeyCode == Keys.Right && btnNext.Enabled == true)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled == true)
            {
                btnBack.PerformClick();
            }
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0) e.Handled = true;
        }
        #endregion

        #region ******************** dataGridView1 ********************

        /// <summary>
        /// In edit mode, clicking column 0 (row numbers) switches to whole-row selection so rows
        /// can be picked for deleting and moving; any other column returns to cell selection for
        /// typing.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = 0;
            try
            {
                // Without a current cell col stays 0.
                col = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { }
            if (col == 0 && edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
                if (edit == 1)
                {
                    dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                }
        }
        /// <summary>
        /// Highlights the header and cell being entered in edit mode; CellLeave puts the colours
        /// back.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int col = dataGridView1.CurrentCell.ColumnIndex;
            if (col != 0 && edit == 1)
            {
                DataGridViewColumn column = dataGridView1.Columns[col];
                column.HeaderCell.Style.BackColor = Color.Orange;
                column.HeaderCell.Style.ForeColor = Color.Blue;
                dataGridView1.CurrentCell.Style.BackColor = Color.Yellow;
                dataGridView1.CurrentCell.Style.ForeColor = Color.Blue;
            }
        }
        /// <summary>
        /// The tooltip shows the cell's full text, useful when the column is narrow; a null value
        /// throws and the catch leaves the tooltip unchanged.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }
        /// <summary>
        /// Runs on every cell exit: commits the edit, resets colours, then validates the current
        /// row's account code, project, account kind and numeric columns, clearing what fails.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Focusing the grid pulls focus out of the editing control before EndEdit commits its
            // text.
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();
            }
            dataGridView1.EndEdit();

            try
            {
                int col = dataGridView1.CurrentCell.ColumnIndex;
                int row = dataGridView1.CurrentCell.RowIndex;

                if (col != 0)
                {
                    DataGridViewColumn column = dataGridView1.Columns[col];
                    column.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    dataGridView1.CurrentCell.Style.BackColor = Color.White;
                    column.HeaderCell.Style.ForeColor = Color.Black;
                    dataGridView1.CurrentCell.Style.ForeColor = Color.Black;
                }
            }
            catch
            {
            }
            // Drops the per-cell style of every cell, removing any highlight left by CellEnter;
            // the cost grows with rows times columns on each cell exit.
            for (int i = 0; i < dataGridView1.RowCount; i++)
                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                {
                    if (dataGridView1.Rows[i].Cells[j].HasStyle)
                    {
                        dataGridView1.Rows[i].Cells[j].Style = null;
                    }
                }
            // The code must exist in the shared AccCard table; single quotes are doubled so the
            // typed text stays a literal inside the filter expression. When it is not found, code
            // and name are both cleared.
            if (ALTENIX.PL.frmMain.get_main.AccCard.Select("الرمز = '" + dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                dataGridView1.CurrentRow.Cells[1].Value = "";
                dataGridView1.CurrentRow.Cells[2].Value = "";
            }
            // Project text in column 6 is kept only when get_prj_in_voucher returns rows for it.
            if (rec.get_prj_in_voucher(dataGridView1.CurrentRow.Cells[6].FormattedValue.ToString()).Rows.Count == 0)
            {
                dataGridView1.CurrentRow.Cells[6].Value = "";
            }
            if (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                // A remaining code is kept only when column 2 of its searach_acc_by_ID row holds
                // the detail-account label; otherwise code and name are cleared.
                if (rec.searach_acc_by_ID(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString(), "").Rows[0][2].ToString() != "حساب تفصيلي")
                {
                    dataGridView1.CurrentRow.Cells[1].Value = "";
                    dataGridView1.CurrentRow.Cells[2].Value = "";

                }
            }
            // =============== if is string not add =====================

            chk_numiric(3);
            // Columns 3, 4, 5 and 12 must parse as numbers, otherwise they are cleared.
            chk_numiric(4);
            chk_numiric(5);
            chk_numiric(12);
        }
        /// <summary>
        /// Commits, then tests the current row's cell with decimal.TryParse in the current culture:
        /// "12.5" is kept, "abc" becomes empty, and empty text stays empty.
        /// </summary>
        private void chk_numiric(int cell)
        {
            dataGridView1.EndEdit();
            decimal dd;
            var temp = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out dd);
            if (!temp) dataGridView1.CurrentRow.Cells[cell].Value = string.Empty;
        }
        /// <summary>
        /// Right-click offers the row menu only in edit mode, on column 0, with the whole-row
        /// selection that CellClick sets there.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int col = 0;
            try
            {
                col = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { }
            if (e.Button == MouseButtons.Right && edit == 1 && col == 0 && dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
        }
        /// <summary>
        /// Custom drawing with e.Handled set to skip default painting: headers over background
        /// images (the current column gets its own image in edit mode), column 0 as row numbers on
        /// the header background, and the trailing row as blank header background. Any exception,
        /// such as no current cell, skips the custom drawing and the grid paints normally.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush TextBrush = new SolidBrush(Color.Black);

                // The current column decides which header gets the selected image and blue text.
                int col = dataGridView1.CurrentCell.ColumnIndex;
                StringFormat stringF = new StringFormat();
                stringF.Alignment = StringAlignment.Center;
                int X = e.CellBounds.X;
                int y = e.CellBounds.Y;
                int Width = e.CellBounds.Width;
                int Height = e.CellBounds.Height;
                // Header text is drawn 5 pixels below the cell top, centred across the cell.
                RectangleF recF = new RectangleF(X, y + 5, Width, Height);
                Pen p = new Pen(dataGridView1.GridColor, 1);

                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    // RowIndex below 0 marks the header row.
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font Fon = new System.Drawing.Font("Times New Roman", 11.0f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                        if (i == col && edit == 1)
                            TextBrush = new SolidBrush(Color.Blue);
                        else TextBrush = new SolidBrush(Color.Black);

                        if (i == col && edit == 1)
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, Fon, TextBrush, recF, stringF);
                        e.Graphics.DrawRectangle(p, X, y, Width, Height);
                        e.Handled = true;
                        TextBrush.Dispose();
                    }
                }
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font Fon = new System.Drawing.Font("Times New Roman", 11.0f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                        TextBrush = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        // The number comes from row_num; a null value throws here before e.Handled
                        // is set, so the cell falls back to default painting.
                        e.Graphics.DrawString(dataGridView1.Rows[i].Cells[0].Value.ToString(), Fon, TextBrush, e.CellBounds, stringF);
                        e.Handled = true;
                        TextBrush.Dispose();
                    }
                }
                // The trailing row is drawn last, so the number painted by the previous loop in
                // its column 0 is covered by the blank background.
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    if (e.RowIndex == dataGridView1.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font Fon = new System.Drawing.Font("Times New Roman", 11.0f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                        TextBrush = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawRectangle(p, X, y, Width, Height);
                        e.Handled = true;
                        TextBrush.Dispose();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens the column search tool for the double-clicked header, passing the grid, the column
        /// and the selected row.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int Index = dataGridView1.Columns[e.ColumnIndex].Index;
                ALTENIX.PL.frmColumnsSearch frm = new ALTENIX.PL.frmColumnsSearch();
                // Columns 3, 4 and 5 are flagged as numeric for the tool.
                if (Index == 3 || Index == 4 || Index == 5)
                    frm.isNum = true;
                // enable_replace is 1 for locked columns; in view mode every column is locked.
                if (dataGridView1.Columns[Index].ReadOnly) frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[Index].Name;
                frm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = (dataGridView1.Columns[e.ColumnIndex].Index);
                // Any open instance is closed by name first, so one column tool is open at a time;
                // it is shown modeless with this form as owner.
                Form f = Application.OpenForms["frmColumnsSearch"];
                if (f != null) f.Close();
                frm.Show(this);

            }
        }
        /// <summary>
        /// Cancelling stops the Delete key from removing rows; removal goes through btnDelRow with
        /// confirmation, and Rows.Remove there does not raise this event.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// The new row is appended at the bottom, so the previous trailing row becomes Count - 2
        /// and gets the cursor in column 1: e.g. 5 rows become 6 and the cursor lands on row 4.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = this.dt1;
                dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.Rows.Count - 2];
                row_num(dataGridView1);
                dataGridView1.Focus();
            }
        }
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            // With only the trailing row left there is nothing to delete.
            if (dataGridView1.Rows.Count == 1) return;
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
            if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 0)
            {
            }
            else
            {
                try
                {
                    // Works on SelectedRows, which holds rows under whole-row selection (after a
                    // click on column 0); the trailing row is skipped even when selected.
                    foreach (DataGridViewRow dr in dataGridView1.SelectedRows)
                    {
                        if (dr.Index == dataGridView1.Rows.Count - 1)
                        {

                        }
                        else
                            dataGridView1.Rows.Remove(dr);

                    }
                    row_num(dataGridView1);
                }
                catch { }
            }
        }
        /// <summary>
        /// Copies into the current cell the nearest non-empty value above it in the same column;
        /// only in edit mode.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int row = dataGridView1.CurrentCell.RowIndex;
                    int col = dataGridView1.CurrentCell.ColumnIndex;

                    // Walks row upward while the cell above is empty: current row 5 with rows 4
                    // and 3 empty and row 2 holding 8 ends with row 3, and Rows[2] is copied.
                    // Running past the top makes Rows[-1] throw, and the catch leaves the cell
                    // unchanged.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        if (dataGridView1.Rows[row - 1].Cells[col].Value.ToString() == string.Empty) row--;
                    }
                    dataGridView1.CurrentRow.Cells[col].Value = dataGridView1.Rows[row - 1].Cells[col].Value;
                    // For the account code, column 2 (name) is copied too so code and name stay a
                    // pair.
                    if (col == 1)
                    {
                        dataGridView1.CurrentRow.Cells[col].Value = dataGridView1.Rows[row - 1].Cells[col].Value;
                        dataGridView1.CurrentRow.Cells[col + 1].Value = dataGridView1.Rows[row - 1].Cells[col + 1].Value;
                    }
                }
            }
            catch { }

        }
        /// <summary>
        /// Inserts a blank row above the current one by appending a row to dt1 and shifting values
        /// down.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = this.dt1;
                int current_row = dataGridView1.CurrentCell.RowIndex;

                // Copies bottom-up so each row is read before it is overwritten: with 7 rows and
                // the cursor on row 2, rows 5→6, 4→5, 3→4 and 2→3 are copied, then row 2 is
                // cleared. Values move as formatted text.
                for (int i = dataGridView1.RowCount - 1; i > current_row; i--)
                {
                    for (int cc = 0; cc < dataGridView1.Columns.Count; cc++)
                    {
                        dataGridView1.Rows[i].Cells[cc].Value = dataGridView1.Rows[i - 1].Cells[cc].FormattedValue.ToString();

                    }
                }
                // Column 0 is skipped because row_num rewrites it.
                for (int i = 1; i < dataGridView1.Columns.Count; i++)
                {
                    dataGridView1.Rows[current_row].Cells[i].Value = "";
                }
                row_num(dataGridView1);
            }
        }
        /// <summary>
        /// Copies the current cell's value into the same column of every row below it, the trailing
        /// row included; only in edit mode.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int row = dataGridView1.CurrentCell.RowIndex;
            int col = dataGridView1.CurrentCell.ColumnIndex;
            try
            {

                if (edit == 1)
                {
                    for (int i = row + 1; i < dataGridView1.RowCount; i++)
                        dataGridView1.Rows[i].Cells[col].Value = dataGridView1.Rows[row].Cells[col].Value;
                }
            }
            catch
            {
            }
        }
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_up();
                // row_num also runs outside edit mode, where it rewrites the same numbers.
                row_num(dataGridView1);
            }
            catch
            {
            }
        }
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down();
                row_num(dataGridView1);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Swaps every column of the selected row with the row above, then moves the selection so
        /// repeated clicks keep moving the same row; the first row does not move. Without a
        /// selected row the index throws and the caller's catch ignores it.
        /// </summary>
        private void row_up()
        {
            if (dataGridView1.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    object obj = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value = obj;
                }
                int row = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[row - 1].Selected = true;
            }
        }

        private void row_down()
        {
            // Stops at Count - 2 so the trailing row is never swapped into the data.
            if (dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 2)
            {
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    object obj = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value = obj;
                }
                int row = dataGridView1.SelectedRows[0].Index;

                dataGridView1.ClearSelection();
                dataGridView1.Rows[row + 1].Selected = true;
            }
        }
        #endregion
        /// <summary>
        /// Starts a new card: permission checks, a new ID stored at once with Add_Salary_no, a
        /// blank grid and edit mode.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("28",2))
            {
                return;
            }
            bool ok;
            DataTable dtAdmin = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User);
            ok = System.Convert.ToBoolean(dtAdmin.Rows[0][4].ToString());
            if (ok)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            edit = 1;

            // Column 12 of the owner settings row, when true, sets the date to today; otherwise
            // the date of the previously shown card stays.
            if (System.Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
            {
                dtpDate.Value = DateTime.Now;
            }
           
                // The next ID comes from get_last_Salary_ID and the header is stored immediately,
                // so the card exists before any save; exit and closing with check errors delete it
                // by this ID.
                txtID.Text = sal.get_last_Salary_ID().Rows[0][0].ToString();
                sal.Add_Salary_no(txtID.Text);
            
            txtRemarks.Clear();

            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch { }
            // The grid is unbound before the new detail table is loaded.
            this.dataGridView1.DataSource = null;

            // The reloaded list already contains the new header.
            dt = sal.get_last_Salary_no();
            dt1 = sal.get_last_Salary_deteles(txtID.Text);
            // Ten blank rows for input; the last of them serves as the trailing row that save
            // leaves out.
            for (int i = 0; i < 10; i++) dt1.Rows.Add();
            dataGridView1.DataSource = this.dt1;
            resize_dgv(dataGridView1);
            row_num(dataGridView1);

            // write comes after resize_dgv, whose read call locks every column.
            write();
            try
            {
                // txtPosition is set to the card count, treating the new card as the last one;
                // position is not changed here, and save and btnExit recompute it from
                // txtPosition.
                txtPosition.Text = dt.Rows.Count.ToString();
            }
            catch
            {
                txtPosition.Text = "1";
            }
            enable_btn();
        }
        /// <summary>
        /// First show: load the last card, fit columns, fill a blank date, optionally enter edit
        /// mode, and hide the options tab without permission.
        /// </summary>
        private void frmSalaryEntrace_Shown(object sender, EventArgs e)
        {
            load();
            auto_size_col(dataGridView1, 0);
            dateTextValidate(dtpDate);
            if (GoToEdit)
                btnEdit.PerformClick();
            TabControl tbc = new TabControl();
            // When column 5 of the permission row for command "28" is false, the options tab is
            // moved into an unused TabControl, which takes it out of tabControl1.
            if (!System.Convert.ToBoolean(gen.getUserSecureCmdPermission("28").Rows[0][5].ToString()))
            {
                tabPage3.Parent = tbc;
                tabControl1.Refresh();
            }
        }
        /// <summary>
        /// Sets the current date when the picker's text is empty or the all-zero date pattern.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {

            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }
        /// <summary>
        /// Each context item forwards to its button through PerformClick, so it acts only while
        /// that button is enabled, i.e. in edit mode.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            btnDelRow.PerformClick();
        }
        private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnInertRow.PerformClick();
        }
        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveUp.PerformClick();
        }
        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveDown.PerformClick();
        }
        /// <summary>
        /// Checks operation limits and licence state before starting the save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            
            ALTENIX.BL.DonglePermmision cls = new ALTENIX.BL.DonglePermmision();
            // temp is the latest row date in column 10; empty or unparsable cells count as the
            // header date. With the header on day 1 and rows dated day 5 and blank, temp is day 5.
            DateTime temp = dataGridView1.Rows.Cast<DataGridViewRow>().Max(r => { DateTime dateCell; return DateTime.TryParse( r.Cells[10].Value.ToString(),out dateCell) ? dateCell : dtpDate.Value; });
            // chk_OP_Count gets the later of the header date and temp; true ends the click here
            // with no further message from this method.
            if (temp < dtpDate.Value)
            {

                if (cls.chk_OP_Count(dtpDate.Value)) return;
            }
            else
            {
                if (cls.chk_OP_Count(temp)) return;
            }
            // More than 30 from getSalaryIDCount without Salary() blocks the save: with trial()
            // true the first message appears, otherwise the second. At 30 or below, or with
            // Salary() true, the save runs; e.g. 31, false, true gives the first message.
            if (!cls.Salary() && cls.trial() && Convert.ToInt32(cls.getSalaryIDCount().Rows[0][0]) > 30)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text =
                        "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else if (Convert.ToInt32(cls.getSalaryIDCount().Rows[0][0]) > 30 && !cls.Salary())
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text =
                        "عدد العمليات تجاوز الحد المسموح به في النسحة التجريبية يرجى ترخيص النسخة لديكم لتتمكن من تنفيذ هذا الاجراء";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else call_save();
        }

        /// <summary>
        /// save touches controls, so the worker only posts it back to the UI thread with Invoke.
        /// ShowDialog blocks here and pumps messages, so the posted save runs while the loading
        /// dialog is open, and save closes the dialog at the end, letting ShowDialog return.
        /// </summary>
        public void call_save()
        {
            System.ComponentModel.BackgroundWorker backgroundWorker1 = null;
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            backgroundWorker1.DoWork += worker_DoWork;
            backgroundWorker1.RunWorkerAsync();
            ALTENIX.PL.frmLoading1.get_loading.ShowDialog();
            ALTENIX.PL.frmLoading1.get_loading.Update();
        }
        /// <summary>
        /// Invoke blocks the worker thread until save has finished on the UI thread.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker) (() =>
            {
                ALTENIX.PL.frmLoading1.get_loading.Update();
                save();
            }));
        }

        /// <summary>
        /// Writes the header and rows, then runs the checks; with problems the form stays in edit
        /// mode, otherwise it returns to view mode on the saved card.
        /// </summary>
        private void save()
        {
            // Progress counts rows without the trailing one.
            ALTENIX.PL.frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            ALTENIX.PL.frmLoading1.get_loading.progressBar1.Value = 0;
            ALTENIX.PL.frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            ALTENIX.PL.frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString();
            ALTENIX.PL.frmLoading1.get_loading.Update();
            // The header is updated first, and Delete_Salary_update runs before the loop adds the
            // rows back one by one.
            sal.update_Salary_no(txtID.Text, dtpDate.Value, txtRemarks.Text);
            sal.Delete_Salary_update(txtID.Text);
            // Count - 1 leaves out the trailing row.
            for (int Vou = 0; Vou < dataGridView1.Rows.Count - 1; Vou++)
            {
                // A row with a status label in column 7 is stored with columns 3-6 and 12 blank.
                if (dataGridView1.Rows[Vou].Cells[7].FormattedValue.ToString() != string.Empty)
                {
                    dataGridView1.Rows[Vou].Cells[3].Value = "";
                    dataGridView1.Rows[Vou].Cells[4].Value = "";
                    dataGridView1.Rows[Vou].Cells[5].Value = "";
                    dataGridView1.Rows[Vou].Cells[6].Value = "";
                    dataGridView1.Rows[Vou].Cells[12].Value = "";
                }
                // Columns 8 and 9 are stored only as a pair: a deduction type without a value in
                // column 9, or the reverse, stores both empty.
                if (dataGridView1.Rows[Vou].Cells[8].FormattedValue.ToString() == string.Empty ||
                    dataGridView1.Rows[Vou].Cells[9].FormattedValue.ToString() == string.Empty)
                {
                    dataGridView1.Rows[Vou].Cells[8].Value = "";
                    dataGridView1.Rows[Vou].Cells[9].Value = "";
                }
                // A row without its own date takes the header date.
                if (dataGridView1.Rows[Vou].Cells[10].FormattedValue.ToString() == string.Empty)
                    dataGridView1.Rows[Vou].Cells[10].Value = dtpDate.Value;
                try
                {

                    // Only rows with an account code are sent, in the argument order 1, 3, 4, 5,
                    // 6, 10, 7, 8, 9, 11, 12; the empty catch lets a failing row be skipped while
                    // the rest are still written.
                    if (dataGridView1.Rows[Vou].Cells[1].FormattedValue.ToString() != string.Empty)
                        sal.Add_Salary_deteles(txtID.Text, dataGridView1.Rows[Vou].Cells[1].FormattedValue.ToString(),
                            dataGridView1.Rows[Vou].Cells[3].FormattedValue.ToString(),
                            dataGridView1.Rows[Vou].Cells[4].FormattedValue.ToString(),
                            dataGridView1.Rows[Vou].Cells[5].FormattedValue.ToString(),
                            dataGridView1.Rows[Vou].Cells[6].FormattedValue.ToString(),
                            dataGridView1.Rows[Vou].Cells[10].FormattedValue.ToString(),
                            dataGridView1.Rows[Vou].Cells[7].FormattedValue.ToString(),
                            dataGridView1.Rows[Vou].Cells[8].FormattedValue.ToString(),
                            dataGridView1.Rows[Vou].Cells[9].FormattedValue.ToString(),
                            dataGridView1.Rows[Vou].Cells[11].FormattedValue.ToString(),
                            dataGridView1.Rows[Vou].Cells[12].FormattedValue.ToString());

                }
                catch { }

                ALTENIX.PL.frmLoading1.get_loading.progressBar1.Value = Vou + 1;
                ALTENIX.PL.frmLoading1.get_loading.lblCounter.Text = (Vou + 1).ToString();
                ALTENIX.PL.frmLoading1.get_loading.Update();


            }
            
                // Checks run on the stored card: HourDt by header date, ActionDT by card ID.
                HourDt = sal.checkHourCountSalary(dtpDate.Value);
                ActionDT = sal.checkActionSalaryCount(txtID.Text);
                // One modal message per HourDt row, built from column 0 (employee) and column 1
                // (date).
                for (int i = 0; i < HourDt.Rows.Count; i++)
                {
                    ALTENIX.PL.frmOK.get_Ok.lblText.Text = "عدد ساعات الدوام الأساسية للموظف " + HourDt.Rows[i][0].ToString() +
                                                       " اكبر من عدد ساعات الدوام اليومي في تاريخ " +
                                                       HourDt.Rows[i][1].ToString();
                    ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                }
                for (int i = 0; i < ActionDT.Rows.Count; i++)
                {
                    // Column 2 picks the message: "1" and "2" each have their own text, and any
                    // other value reuses the text of the previous message.
                    if (ActionDT.Rows[i][2].ToString() == "1")
                        ALTENIX.PL.frmOK.get_Ok.lblText.Text = "حالة دوام الموظف " + ActionDT.Rows[i][1].ToString() + " مكررة في تاريخ  " + ActionDT.Rows[i][0].ToString();
                    if (ActionDT.Rows[i][2].ToString() == "2")
                        ALTENIX.PL.frmOK.get_Ok.lblText.Text = "حالة دوام الموظف " + ActionDT.Rows[i][1].ToString() + "   غير مقبولة في تاريخ   " + ActionDT.Rows[i][0].ToString();
                    ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                }
                // With problems the loading dialog closes and the form stays in edit mode with the
                // card stored as written; exit and closing then offer to delete it.
                if (HourDt.Rows.Count > 0 || ActionDT.Rows.Count > 0)
                {
                    ALTENIX.PL.frmLoading1.get_loading.Close();
                }
                else
                {
                   
                    // Success: reload the list and the card at the displayed number and return to
                    // view mode; New and duplication have set txtPosition to the card count, so
                    // position points at the new card.
                    dt = sal.get_last_Salary_no();
                    position = System.Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                    if (sal.get_last_Salary_deteles(txtID.Text).Rows.Count > 0)
                    {
                        btnEdit.Enabled = true; btnDelete.Enabled = true;
                    }
                    edit = 0;
                    read();
                    Disable_btn();



                    if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                    if (System.Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                    if (System.Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1) { btnNext.Enabled = true; btnLastest.Enabled = true; }
                    if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
                    ALTENIX.PL.frmLoading1.get_loading.Close();

                }
        }

        /// <summary>
        /// Per-column pickers, also reached through F12 in PreviewKeyDown; each needs edit mode and
        /// a row other than the trailing one, and several tests can match in one call.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.RowCount == 0) return;
            int current_row = dataGridView1.CurrentCell.RowIndex;
            if (e.RowIndex != -1)
            {

                if (e.ColumnIndex == 1 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    // The shared account search opens in mode 1, with the AccID setting holding
                    // the current code when there is one.
                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
                    if (dataGridView1.Rows[current_row].Cells[1].FormattedValue.ToString() != string.Empty)
                        ALTENIX.Properties.Settings.Default.AccID = dataGridView1.Rows[current_row].Cells[1].FormattedValue.ToString();
                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                    if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        try
                        {
                            // The open edit is marked dirty and committed before the picked code
                            // and name are written into the row.
                            dataGridView1.NotifyCurrentCellDirty(true);
                            dataGridView1.EndEdit();
                            dataGridView1.Rows[current_row].Cells[1].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[current_row].Cells[2].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            // After picking an account the cursor moves on to column 3.
                            dataGridView1.CurrentCell = dataGridView1[3, current_row];

                            auto_size_col(dataGridView1, 0);
                        }
                        catch { }
                    }
                }
                if (e.ColumnIndex == 10 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    ALTENIX.PL.frmSelectDate.get_SelectDate.lblDate.Text = "تاريخ دوام";
                    ALTENIX.PL.frmSelectDate.get_SelectDate.ShowDialog();
                    if (ALTENIX.PL.frmSelectDate.get_SelectDate.select == 1)
                    {
                        // Going through the short date string drops the time part of the picked
                        // value.
                        dataGridView1.CurrentRow.Cells[10].Value =  Convert.ToDateTime(ALTENIX.PL.frmSelectDate.get_SelectDate.dtpDate.Value.ToShortDateString());
                    auto_size_col(dataGridView1, 0);
                    }
                }
                if (e.ColumnIndex == 11 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {

                    ALTENIX.PL.frmWorkTybe.get_WorkTybe.ShowDialog();
                    if (ALTENIX.PL.frmWorkTybe.get_WorkTybe.select == 1)
                    {
                        dataGridView1.CurrentRow.Cells[11].Value = ALTENIX.PL.frmWorkTybe.get_WorkTybe.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        auto_size_col(dataGridView1, 0);
                    }
                }
                if (e.ColumnIndex == 6 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {

                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                    try
                    {
                        if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            dataGridView1.NotifyCurrentCellDirty(true);
                            dataGridView1.EndEdit();
                            dataGridView1.Rows[current_row].Cells[6].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                            auto_size_col(dataGridView1, 0);
                        }
                    }
                    catch { }
                }
                // Double-clicking column 3 or 4 of a row with a code and both columns empty fills
                // each with half of column 2 of the salary setting row: 8 gives "4" and "4", 7
                // gives "3.5" in the current culture.
                if ((e.ColumnIndex == 3 || e.ColumnIndex == 4)
                    && (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty
                    && dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() == string.Empty
                    && dataGridView1.CurrentRow.Cells[4].FormattedValue.ToString() == string.Empty
                    && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1) && edit == 1
                   )
                {
                    double salarySetting = 0;
                    salarySetting = Convert.ToDouble(sal.get_salarySetting().Rows[0][2].ToString());
                    dataGridView1.CurrentRow.Cells[3].Value = (salarySetting / 2).ToString();
                    dataGridView1.CurrentRow.Cells[4].Value = (salarySetting / 2).ToString();
                    dataGridView1.EndEdit();
                }
                if (e.ColumnIndex == 7 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && edit == 1)
                {
                    // The counter is shared by all rows, so the next label depends on the last
                    // double-click anywhere: after index 2 on one row, another row gets index 3,
                    // and after index 4 (the empty entry) it wraps to 0.
                    type++;
                    if (type > 4) type = 0;
                    dataGridView1.CurrentRow.Cells[7].Value =ItemType[type].ToString();
                }
                if (e.ColumnIndex == 8 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && edit == 1)
                {
                    // Cycles the deduction types and then an empty cell: with three types,
                    // successive double-clicks give types 0, 1, 2, an empty cell, then 0 again.
                    if (DesDT.Rows.Count == 0) return;
                    type1++;
                    if (type1 >= DesDT.Rows.Count)
                    {
                        type1 = -1;
                        dataGridView1.CurrentRow.Cells[8].Value = "";
                        return;
                    }
                    dataGridView1.CurrentRow.Cells[8].Value = DesDT.Rows[type1][0].ToString();
                }
            }
        }
        /// <summary>
        /// Wires keys and autocomplete onto the editing text box each time a cell goes into edit.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            TextBox tb;

            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                tb = e.Control as DataGridViewTextBoxEditingControl;

                // The grid reuses one editing control, so the handler is removed before it is
                // added, which keeps it from firing twice per key; it lets keys typed inside a
                // cell reach the same logic as grid keys.
                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }

            //================ prj ========

            DataTable dt = new DataTable();
            // The suggestion list is reloaded from the database on each edit start: project names
            // (column 0) for column 6, account names (column 1 of get_acc_name) for column 1. This
            // local dt hides the card list field.
            if (dataGridView1.CurrentCell.ColumnIndex == 6) dt = prj.get_all_prj_gen();
            if (dataGridView1.CurrentCell.ColumnIndex == 1) dt = rec.get_acc_name();
            AutoCompleteStringCollection MyCollection = new AutoCompleteStringCollection();
            foreach (DataRow schoolRow in dt.Rows)
            {
                if (dataGridView1.CurrentCell.ColumnIndex == 6) MyCollection.Add(schoolRow[0].ToString());
                if (dataGridView1.CurrentCell.ColumnIndex == 1) MyCollection.Add(schoolRow[1].ToString());
            }

            // Other columns turn suggestions off, since the reused editing control would otherwise
            // keep the previous list.
            if (dataGridView1.CurrentCell.ColumnIndex == 6 || dataGridView1.CurrentCell.ColumnIndex == 1)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.Suggest;
                    tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    tb.AutoCompleteCustomSource = MyCollection;
                }
            }
            else
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.None;
                }
            }

        }
        /// <summary>
        /// Edit-mode keys from both the grid and its editing control; in view mode nothing happens.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) return;
            int row, lorow = 0, hirow = 0, col = 0;

            try
            {
                // Without a current cell, row and column fall back to 0.
                row = dataGridView1.CurrentCell.RowIndex;
                lorow = dataGridView1.CurrentCell.RowIndex;
                col = dataGridView1.CurrentCell.ColumnIndex;

            }
            catch
            {
                row = 0;
                lorow = 0;
                col = 0;
            }
            // Column 5 is widened to fit the current row's text by raising its minimum width.
            if (dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString() != string.Empty) dataGridView1.Columns[5].MinimumWidth = TextRenderer.MeasureText(dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString(), dataGridView1.Font).Width;
            if (e.KeyCode == Keys.F12)
            {
                // F12 runs the same pickers as a double-click on the current cell.
                dataGridView1_CellDoubleClick(dataGridView1, new DataGridViewCellEventArgs(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentRow.Index));

            }
            if (e.KeyCode == Keys.F4)
            {
                btnDelRow.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                btnDuplicate.PerformClick();
            }
            if (e.KeyCode == Keys.Insert)
            {
                btnInertRow.PerformClick();
            }
            // Enter commits the edit before the lookups below read FormattedValue.
            if (e.KeyCode == Keys.Return) dataGridView1.EndEdit();
            // Enter on column 1 treats the text as an account name: with exactly one match, name
            // and code are filled in; otherwise the account search opens prefilled with the typed
            // text.
            if (e.KeyCode == Keys.Return && col == 1 && edit == 1 && dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                dataGridView1.EndEdit();
                if (rec.Search_acc_name(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    // The name is written first because it is looked up from the typed text; once
                    // the next line replaces that text with the code, the same search would use
                    // the code instead.
                    dataGridView1.CurrentRow.Cells[2].Value = rec.Search_acc_name(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                    dataGridView1.CurrentRow.Cells[1].Value = rec.Search_acc_name(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    row_num(dataGridView1);
                    auto_size_col(dataGridView1, 0);

                }
                else
                {
                    if (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            dataGridView1.Rows[row].Cells[1].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[row].Cells[2].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                            row_num(dataGridView1);
                            auto_size_col(dataGridView1, 0);
                        }

                    }
                }
            }
            // Same resolution for the project in column 6: a single match is replaced by column 0
            // of the search result, otherwise the project search opens prefilled.
            if (e.KeyCode == Keys.Return && col == 6 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && dataGridView1.CurrentRow.Cells[6].FormattedValue.ToString() != string.Empty)
            {
                dataGridView1.EndEdit();
                if (prj.get_all_prj_gen_search(dataGridView1.CurrentRow.Cells[6].FormattedValue.ToString()).Rows.Count == 1 && dataGridView1.CurrentRow.Cells[6].FormattedValue.ToString() != string.Empty)
                {
                    dataGridView1.CurrentRow.Cells[6].Value = prj.get_all_prj_gen_search(dataGridView1.CurrentRow.Cells[6].FormattedValue.ToString()).Rows[0][0].ToString();
                    row_num(dataGridView1);
                    auto_size_col(dataGridView1, 0);

                }
                else
                {
                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.txtSearch.Text = dataGridView1.CurrentRow.Cells[6].FormattedValue.ToString();
                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                    if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                    {
                        dataGridView1.CurrentRow.Cells[6].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                        row_num(dataGridView1);
                        auto_size_col(dataGridView1, 0);

                    }
                }
            }
            // Ctrl+S makes the current column the stop column: all columns are reset to white and
            // those after it turn orange, e.g. stopCol 5 paints columns 6 onwards.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = dataGridView1.CurrentCell.ColumnIndex;
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++) dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;

                }
                catch
                {
                    stopCol = 0;
                }
            }
            // Enter moves right up to column lastCol - 1, then wraps to column 1 of the next row:
            // with stopCol 5, lastCol is 6, so column 4 goes to 5 and column 5 wraps; with stopCol
            // 0 and 13 columns the wrap happens from column 12.
            if (e.KeyData == Keys.Return && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();
                int lastCol = 0;
                if (stopCol == 0) lastCol = dataGridView1.ColumnCount;
                else lastCol = stopCol + 1;
                int currentCell = dataGridView1.CurrentCell.ColumnIndex;
                int currentRow = dataGridView1.CurrentCell.RowIndex;

                int currentRow1 = dataGridView1.CurrentCell.RowIndex;

                if (currentCell < lastCol - 1)
                {
                    // Hidden columns are skipped: from column 2 with column 3 hidden and 4
                    // visible, currentCell steps to 3 and the increment after the loop makes it 4.
                    for (int i = currentCell; i < dataGridView1.ColumnCount - 1; i++)
                        if (dataGridView1.Columns[currentCell + 1].Visible == false)
                        {
                            currentCell++;
                        }
                    currentCell++;
                }
                else
                {
                    currentCell = 1;
                    currentRow++;
                }
                // Moving onto the trailing row appends a row, so a blank trailing row stays below
                // the cursor.
                if (currentRow == dataGridView1.RowCount - 1)
                {
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);
                }
                try
                {
                    // If setting the target cell throws, the catch moves to column 1 of the next
                    // row, first appending a row when the cursor came from row Count - 2.
                    dataGridView1.CurrentCell = dataGridView1[currentCell, currentRow];
                }
                catch
                {
                    if (currentRow1 == dataGridView1.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        dataGridView1.DataSource = dt1;
                        row_num(dataGridView1);
                    }
                    dataGridView1.CurrentCell = dataGridView1[1, currentRow + 1];
                }
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                dataGridView1.EndEdit();
            }
        }
        /// <summary>
        /// Same menu as dataGridView1_CellMouseClick, without the selection-mode condition.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int col = 0;
            try
            {
                col = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { }
            if (e.Button == MouseButtons.Right && edit == 1 && col == 0)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
        }
        #endregion

        /// <summary>
        /// Deletes the whole card by ID, then shows the previous one. After the first card is
        /// deleted, txtPosition reaches 0 and is reset to 1, and Edit, Delete and Print are
        /// disabled once no card is left.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletion uses action 4 for command "28".
            if (gen.UserCmdMsg("28",4))
            {
                return;
            }
            bool ok;
            DataTable dtAdmin = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User);
            ok = System.Convert.ToBoolean(dtAdmin.Rows[0][4].ToString());
            if (ok)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            // On confirmation the card is deleted and position steps back: with 5 cards, deleting
            // position 2 leaves position 1, text "2" and 4 cards, showing the card before the
            // deleted one.
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف البطاقة الحالية";
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
            if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
            {
                sal.Delete_Salary(txtID.Text);

                position--;
                txtPosition.Text = (position + 1).ToString();
                // Runs after each card deletion, before the list is reloaded.
                gen.update_all_balance();
                dt = sal.get_last_Salary_no();
                if (System.Convert.ToInt32(txtPosition.Text) <= 0)
                {
                    txtPosition.Text = "1";
                    position = 0;
                    if (dt.Rows.Count == 0) { btnEdit.Enabled = false; btnDelete.Enabled = false; btnPrint.Enabled = false; }
                }
                if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                if (System.Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                if (System.Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1) { btnNext.Enabled = true; btnLastest.Enabled = true; }
                if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }

                try
                {
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch { }

            }
        }
        /// <summary>
        /// Duplicates the shown card: the grid rows and remarks stay, a new ID is taken and stored,
        /// so saving writes the displayed rows under the new ID. Only the read-only check applies
        /// here, not UserCmdMsg.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            bool ok;
            DataTable dtAdmin = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User);
            ok = System.Convert.ToBoolean(dtAdmin.Rows[0][4].ToString());
            if (ok)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة بطاقة دوام مماثلة للبطاقة المعروضة؟";
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
            if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
            {
                edit = 1;
                // No resize_dgv follows, so the columns unlocked by write stay writable.
                write();
                enable_btn();
                // Same owner setting as New: column 12 true resets the date to today.
                if (System.Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
                txtID.Text = sal.get_last_Salary_ID().Rows[0][0].ToString();

                sal.Add_Salary_no(txtID.Text);
                dt = sal.get_last_Salary_no();
                // The new header is treated as the last card, so position and text point at the
                // end of the reloaded list.
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();

            }
        }

        /// <summary>
        /// Fills consecutive rows with the employees chosen in the selection dialog, starting at
        /// the first row without an account code.
        /// </summary>
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmSelectEmpAcc f = new ALTENIX.PL.frmSelectEmpAcc();
            f.ShowDialog();
            int currentRow = 0;
            if (f.select == 1 && f.dt.Rows.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                // One row is added first so the search range (up to Count - 2) includes the former
                // trailing row.
                dt1.Rows.Add();
                dataGridView1.DataSource = this.dt1;
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty)
                    {
                        currentRow = i;
                        break;
                    }
                }
                // Each employee adds a row and then fills currentRow, keeping blank rows below the
                // filled ones: with rows 0-1 filled, 2 blank and 3 trailing, the first add gives 5
                // rows, filling starts at row 2, and two employees fill rows 2 and 3 in a grid of
                // 7 rows.
                for (int i = 0; i < f.dt.Rows.Count; i++)
                {
                    dt1.Rows.Add();
                    dataGridView1.DataSource = this.dt1;
                    dataGridView1.Rows[currentRow].Cells[1].Value = f.dt.Rows[i][0].ToString();
                    dataGridView1.Rows[currentRow].Cells[2].Value = f.dt.Rows[i][1].ToString();
                    currentRow++;
                }
                auto_size_col(dataGridView1, 0);
                row_num(dataGridView1);
                dataGridView1.Focus();
            }
        }

        /// <summary>
        /// Replaces the grid with one employee across days of a chosen month, either the whole
        /// month or a day range.
        /// </summary>
        private void btnInsertOneEmp_Click(object sender, EventArgs e)
        {
            string AccCode = "";
            string AccName = "";
            ALTENIX.PL.Salary.frmSeectMonth frm = new frmSeectMonth();
            int mon = 0;
            int month = 0;

            // The account is picked first, then the month dialog opens with day selection.
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                frm.selDay = true;
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    // Whole month: the year comes from the date in column 1 of get_co_name, and
                    // after one leading row is added, each day adds a row and fills row i from day
                    // 1. Month 2 of a leap year fills rows 0-28 and leaves dt1 with 30 rows, the
                    // last one trailing.
                    if (frm.rdbAll.Checked)
                    {
                        mon = System.Convert.ToInt32(frm.txtMonth.Text);
                        AccCode = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        AccName = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                        dt1.Rows.Clear();
                        dt1.Rows.Add();
                        month = DateTime.DaysInMonth(System.DateTime.Parse(gen.get_co_name().Rows[0][1].ToString()).Year, mon);
                        DateTime dd = new DateTime(System.DateTime.Parse(gen.get_co_name().Rows[0][1].ToString()).Year, mon, 1);
                        for (int i = 0; i < month; i++)
                        {
                            dt1.Rows.Add();
                            dataGridView1.DataSource = this.dt1;
                            dataGridView1.Rows[i].Cells[1].Value = AccCode;
                            dataGridView1.Rows[i].Cells[2].Value = AccName;
                            dataGridView1.Rows[i].Cells[10].Value = dd.AddDays(i);  
                        }
                    }
                    else
                    {
                        int k = 0;
                        mon = System.Convert.ToInt32(frm.txtMonth.Text);
                        AccCode = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        AccName = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                        month = DateTime.DaysInMonth(System.DateTime.Parse(gen.get_co_name().Rows[0][1].ToString()).Year, mon);
                        DateTime dd = new DateTime(System.DateTime.Parse(gen.get_co_name().Rows[0][1].ToString()).Year, mon, 1);
                        // The range must lie within the month, with From not after To and From
                        // above 0; otherwise the method returns before the grid is cleared.
                        if (System.Convert.ToInt32(frm.txtToo.Text) > month || System.Convert.ToInt32(frm.txtFrom.Text) > month) return;
                        if (System.Convert.ToInt32(frm.txtFrom.Text) > System.Convert.ToInt32(frm.txtToo.Text)) return;
                        if (System.Convert.ToInt32(frm.txtFrom.Text) <= 0) return;

                        dt1.Rows.Clear();
                        dt1.Rows.Add();

                        // i is the zero-based day offset: From 10 and To 12 give i = 9, 10, 11,
                        // filling rows 0-2 with days 10-12.
                        for (int i = System.Convert.ToInt32(frm.txtFrom.Text)-1; i < System.Convert.ToInt32(frm.txtToo.Text); i++)
                        {
                            dt1.Rows.Add();
                            dataGridView1.DataSource = this.dt1;
                            dataGridView1.Rows[k].Cells[1].Value = AccCode;
                            dataGridView1.Rows[k].Cells[2].Value = AccName;
                            dataGridView1.Rows[k].Cells[10].Value = dd.AddDays(i);  
                            k++;
                        }
                    }

                    row_num(dataGridView1);
                    dataGridView1.Focus();
                }
            }
        }

        /// <summary>
        /// Toggles the grid between its designer bounds and filling tabPage1.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (!IsFallScreen)
            {
                // The bounds are saved before docking because a filled dock overrides them.
                dgvW = dataGridView1.Width;
                dgvH = dataGridView1.Height;
                dgvLocX = dataGridView1.Location.X;
                dgvLocY = dataGridView1.Location.Y;
                dataGridView1.Dock = DockStyle.Fill;
                // BringToFront lifts the grid above the buttons and labels of tabPage1 while it
                // fills the page.
                dataGridView1.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                // Dock is set back to None before the saved size and location are applied, since a
                // filled dock would override them.
                dataGridView1.Dock = DockStyle.None;
                IsFallScreen = false;
                dataGridView1.Size = new Size(dgvW, dgvH);
                dataGridView1.Location = new Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_full_screen_icon;
            }

        }

    }
}
