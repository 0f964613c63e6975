/*
 * Edits salary-payment sheets. dt is the header list, with column 0 as the sheet id and column 1
 * as its remarks, and position walks through it. dt1 holds the current sheet's lines, bound to
 * dataGridView1 as row number, account code, account name and amount in columns 0 to 3. The flag
 * edit gates most grid handlers, while enable_btn/Disable_btn and write/read switch the buttons
 * and editable columns between edit and browse mode. The grid's last row is never a data line:
 * CellPainting draws it as a footer showing amt1, and call_balance and save both stop before it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
namespace ALTENIX.PL.Salary
{
    public partial class frmSalarPaySetting : Form
    {
        BL.Tree tree = new BL.Tree();
        /// <summary>
        /// Supplies the employee list loaded by btnAsmKit_Click and the per-account balances loaded
        /// by btnCurrentBalance_Click.
        /// </summary>
        BL.Salary sal = new BL.Salary();
        
        /// <summary>
        /// Index of the last column that Enter visits before wrapping to the next row; 0 means no
        /// limit. It is set with Ctrl+S in dataGridView1_PreviewKeyDown and painted by
        /// dataGridView1_DataBindingComplete.
        /// </summary>
        int stopCol = 0;
        /// <summary>
        /// Account lookups used to validate and complete the code column (column 1) of the grid.
        /// </summary>
        BL.records rec = new BL.records();
        BL.Product prd = new BL.Product();
        /// <summary>
        /// 1 while a sheet is being edited and 0 while browsing; most grid and button handlers
        /// return early or do nothing when it is 0.
        /// </summary>
        public int edit = 0;
        BL.Gen gen = new BL.Gen();
        /// <summary>
        /// Header list of all sheets, reloaded after every new, edit, save or delete so that its
        /// row count matches the navigation buttons.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Lines of the sheet shown in the grid; rows added here, not in the grid, because the grid
        /// is data-bound to this table.
        /// </summary>
        DataTable dt1 = new DataTable();
        DataTable SideEntDt = new DataTable();
       
        /// <summary>
        /// Owner settings; Rows[0][18] supplies the decimal part of the amount format, so load must
        /// fill this before call_balance or Decimal_Point run.
        /// </summary>
        DataTable Point_DT = new DataTable();
        /// <summary>
        /// Zero-based index into dt of the shown sheet; txtPosition always displays position + 1.
        /// </summary>
        public int position = 0;
        BL.SalaryPayCls acc = new BL.SalaryPayCls();
        /// <summary>
        /// Formatted total of the amount column, drawn in column 3 of the footer row by
        /// dataGridView1_CellPainting.
        /// </summary>
        string amt1 = "";
        /// <summary>
        /// One dialog instance is reused for every btnAsmKit_Click, so it keeps the last account
        /// and options chosen.
        /// </summary>
        frmSelectEmpAccSalary SelectEmp = new frmSelectEmpAccSalary();
        

        /// <summary>
        /// Recursively returns every descendant of control whose exact runtime type equals type;
        /// subclasses are not matched because GetType() is compared, not tested with is.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            // Grandchildren come first, then the direct children appended by Concat, and the
            // filter runs last over the combined sequence.
            return controls.SelectMany(ctrl => GetAll(ctrl, type)).Concat(controls).Where(c => c.GetType() == type);
        }
        /// <summary>
        /// Shared by all TextBoxes hooked in the constructor: yellow while focused, reset to white
        /// by txt_leave on LostFocus.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.Yellow;
        }
        private void txt_leave(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.White;
        }

        public frmSalarPaySetting()
        {
            InitializeComponent();
           // The braces below only group the two property assignments; Apply_toolTip then runs
           // with the form and this form's ToolTip.
           BL.ToolTripText ToolTip = new BL.ToolTripText();
            {
                ToolTip.frm = this;
                ToolTip.tip = toolTip1;
            }
            ToolTip.Apply_toolTip();

            // DoubleBuffered is protected on Control, so it is set through reflection to reduce
            // flicker while the grid is custom-painted in CellPainting.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dataGridView1, true, null);
            // Only TextBoxes that exist after InitializeComponent get the highlight handlers;
            // editing controls created later by the grid are not included.
            var tbs = GetAll(this, typeof(TextBox));
            foreach (Control tb in tbs)
            {
                if (tb is TextBox)
                {
                    (tb as TextBox).LostFocus += txt_leave;
                    (tb as TextBox).Enter += txt_enter;

                }
            }

        }
        /// <summary>
        /// Browse mode: every column read-only and full-row selection. resize_dgv calls this, so
        /// any edit-mode caller must call write afterwards.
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
        /// Edit mode opens only column 1 (account code) and column 3 (amount); the row number and
        /// account name stay read-only. The grid must have at least four columns here.
        /// </summary>
        private void write()
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView1.Columns[1].ReadOnly = false;
            dataGridView1.Columns[3].ReadOnly = false;
        }
        /// <summary>
        /// Fits column col to its displayed content and spreads the leftover grid width equally
        /// over the other visible columns, which also keep that width as their minimum.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0)
                return;
            int cols_width = 0;
            int col_width = 0;
            int width = 0;
            int i1 = 0;
            int k = 0;
            // Freezes each column at its DisplayedCells width by reading it and switching
            // AutoSizeMode back to None with that width set explicitly.
            for (k = 0; k <= dgv.Columns.Count - 1; k += 1)
            {
                dgv.Columns[k].MinimumWidth = 2;

                dgv.Columns[k].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

                int width1 = dgv.Columns[k].Width;
                dgv.Columns[k].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[k].Width = width1;
            }
            // Sums the widths of the visible columns other than col and counts them in i1 for the
            // equal split below.
            for (k = 0; k <= dgv.Columns.Count - 1; k += 1)
            {
                if (dgv.Columns[k].Visible && col != k)
                {
                    cols_width += dgv.Columns[k].Width;
                    i1 += 1;
                }
            }
            // A vertical scrollbar is only expected when the visible rows are taller than the
            // grid, so its width is only reserved then.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                width = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                width = 0;
            }
            // Worked case: grid 1000 wide, column 0 at 40, three other visible columns summing
            // 600, no scrollbar: 1000 - 600 - 40 = 360 extra, so each of the three grows by 120.
            col_width = dgv.Width - cols_width - dgv.Columns[col].Width - width;
            // When the content is already wider than the grid, columns keep their content widths
            // and nothing is distributed.
            if (col_width < 0)
                return;
            // The division only runs inside the visible-column test, so it is never reached when
            // i1 is 0; integer division drops the remainder pixels.
            for (k = 0; k <= dgv.Columns.Count - 1; k += 1)
            {
                if (dgv.Columns[k].Visible && col != k)
                {
                    dgv.Columns[k].Width = dgv.Columns[k].Width + col_width / i1;
                    dgv.Columns[k].MinimumWidth = dgv.Columns[k].Width;
                }
            }
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }
        /// <summary>
        /// Disables sorting, returns the grid to read-only browse mode and resizes column 0.
        /// Sorting stays off because the row order on screen is the order in which save writes the
        /// lines.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            // Iterates dataGridView1 itself, whatever grid is passed in as dgv.
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            dataGridView1.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);
        }
        /// <summary>
        /// Writes the 1-based row index as text into column 0 of every row, the footer row
        /// included; call it again after any insert, delete or move.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells[0].Value = (row.Index + 1).ToString();
            }
        }
        /// <summary>
        /// Reloads the lines of the sheet whose id is in txtID from acc and rebinds the grid,
        /// always ending with one extra blank row that serves as the footer.
        /// </summary>
        public void get_last_pruch_deteles()
        {
            // Rows.Clear is not allowed on a data-bound grid, so failures here are swallowed;
            // rebinding to dt1 below replaces the rows anyway.
            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch
            {
            }
            dt1 = acc.get_last_SalaryPayDetales(txtID.Text);
            // An empty sheet still gets two blank rows, so with the footer it shows three rows and
            // two usable lines.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(dataGridView1);
            }
            // This trailing row is the footer painted with the total; call_balance and save both
            // stop before it.
            dt1.Rows.Add();
            dataGridView1.DataSource = dt1;
            call_balance();
            auto_size_col(dataGridView1, 0);
            // resize_dgv leaves every column read-only, which is the browse-mode state this method
            // is used for.
            resize_dgv(dataGridView1);
        }
        /// <summary>
        /// Copies id and remarks of dt's row at position into the header boxes; position must
        /// already be a valid index, and nothing changes when dt is empty.
        /// </summary>
        public void get_last_pruch_no()
        {
            if (dt.Rows.Count > 0)
            {

                txtID.Text = dt.Rows[position][0].ToString();

                txtRemarks.Text = dt.Rows[position][1].ToString();


            }
        }

        /// <summary>
        /// Sums column 3 over every row except the footer, counting only rows whose account code
        /// and amount are both non-empty, and stores the formatted result in amt1.
        /// </summary>
        private void call_balance()
        {
            decimal bal = 0;
            for (int i = 0; i <= dataGridView1.Rows.Count - 2; i++)
            {
                try
                {
                    // Convert.ToDecimal accepts thousands separators, so amounts already formatted
                    // by Decimal_Point still count; text that fails to parse is skipped by the
                    // empty catch.
                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        bal += Convert.ToDecimal(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());
                }
                catch
                { }
            }
            // With "00" in column 18 the format is "#,0.00", so a total of 1234.5 becomes
            // "1,234.50".
            amt1 = String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", bal);
        }

        /// <summary>
        /// Loads owner settings and the header list, selects the last sheet and sets the navigation
        /// and action buttons to match; it runs on Shown and on reload outside edit mode.
        /// </summary>
        private void load()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            Point_DT = gen.get_owner();

            BringToFront();
            Focus();
            // KeyPreview lets frmSalarPaySetting_KeyDown see the F-key shortcuts before the
            // focused control does.
            this.KeyPreview = true;
           WindowState = FormWindowState.Maximized;
            dt = acc.get_last_SalaryPayNo_no();
            

            // Starts at the newest sheet: with 5 headers position is 4 and txtPosition shows 5.
            position = dt.Rows.Count - 1;

            txtPosition.Text = (position + 1).ToString();
            // With no headers position is -1 and the display would read 0, so it is shown as 1
            // instead.
            if (txtPosition.Text == "0")
                txtPosition.Text = "1";
            if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }
            if (Convert.ToInt32(txtPosition.Text) > 1)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }
            // Without any header there is nothing to edit, delete, print or copy, so the method
            // stops before loading a sheet.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                return;
            }
            // The header fields must be filled first because get_last_pruch_deteles reads the id
            // from txtID.
            get_last_pruch_no();
            get_last_pruch_deteles();
            resize_dgv(dataGridView1);
        }

        /// <summary>
        /// Jumps to the first sheet; Next and Last are enabled unconditionally because the
        /// comparison 1 &lt;= 2 always holds.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// position is decremented before txtPosition is updated, so the test compares the old
        /// display (position + 2) with itself and Next/Last are always enabled. Errors, including
        /// stepping below 0, are swallowed.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position += -1;
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }

                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// position and the displayed number are advanced separately and stay in step only because
        /// both start in step.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                position += 1;

                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // With 5 headers, reaching position 4 disables Next and Last.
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
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves to dt's last row and sets the buttons for that end of the list.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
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
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks for a record number through the shared go-to dialog and clamps the answer into
        /// 1..dt.Rows.Count before loading that sheet.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
                    
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = (txtPosition.Text);
            frmGoToRecord.get_GoToRecord.ShowDialog();
            
            // select stays 0 when the dialog is cancelled, leaving the current sheet untouched.
            if (frmGoToRecord.get_GoToRecord.select == 0)
                return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;

            // Non-numeric input makes Convert.ToInt32 throw; the catch then leaves position and
            // the grid as they were.
            try
            {
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                // Example with 5 headers: typing 9 becomes 5, disables Next/Last and loads
                // position 4.
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Edit-mode state: row tools and Save are on, while navigation, New, Edit, Delete, Print
        /// and copy are off; the white background marks the mode.
        /// </summary>
        private void enable_btn()
        {
            btnAsmKit.Enabled = true;
          btnCurrentBalance.Enabled= true;
          btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false;
            txtRemarks.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            btnNew.Enabled = false;
            btnDelete.Enabled = false;
            btnDelRow.Enabled = true;
            btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            txtPosition.Enabled = false;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            btnAddNewRow.Enabled = true;
            BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            btnDuplicatVocher.Enabled = false;
            dataGridView1.BackgroundColor = Color.White;
        }

        /// <summary>
        /// Browse-mode state of the action buttons; navigation buttons are not touched, so callers
        /// set them afterwards from position and dt.
        /// </summary>
        private void Disable_btn()
        {
            btnAsmKit.Enabled = false;
            btnCurrentBalance.Enabled= false;
            btnDuplicateAll.Enabled = false;
            btnReload.Enabled = true;
            txtRemarks.Enabled = false;
            btnSave.Enabled = false;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;
            txtPosition.Enabled = true;
            btnEdit.Enabled = true;
            btnDelRow.Enabled = false;
            btnDuplicate.Enabled = false;
            btnInertRow.Enabled = false;
            btnPrint.Enabled = true;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnAddNewRow.Enabled = false;
            tabPage1.BackColor = SystemColors.ButtonFace;
            btnDuplicatVocher.Enabled = true;
            BackColor = SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = SystemColors.ButtonFace;
        }
        /// <summary>
        /// Switches the shown sheet into edit mode after the permission check.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Column 4 of the user's row is read as a boolean; true means read-only access and
            // blocks editing.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {

                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog(); return;

            }
            // A grid with no rows gets ten blank lines so there is something to type into.
            if (dataGridView1.Rows.Count == 0)
            {
                for (int i = 0; i <= 10 - 1; i++)
                   
                    dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
            }
            dt = acc.get_last_SalaryPayNo_no();
            // resize_dgv makes every column read-only, so write must follow it to reopen columns 1
            // and 3.
            resize_dgv(dataGridView1);
            row_num(dataGridView1);
            edit = 1;
            enable_btn();
            write();
            
        }

        /// <summary>
        /// In edit mode this discards changes after confirmation and reloads the sheet from acc; in
        /// browse mode it closes the form.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                // select 1 is the confirming answer of the two-button dialog.
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = acc.get_last_SalaryPayNo_no();
                    read();
                    Disable_btn();
                    // The sheet is reloaded from the stored data, so unsaved grid changes are
                    // lost.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    // These two tests overlap at equality and the second wins. With 5 headers,
                    // display 4 enables Next/Last and display 5 disables them.
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    edit = 0;

                }
                else
                {
                }
            }
            else
                Close();
        }

        /// <summary>
        /// Refreshes owner settings and, only outside edit mode, reloads the list; in edit mode the
        /// navigation buttons simply stay disabled.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            Point_DT = gen.get_owner();
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            if (edit == 0)
                load();
            tabControl1.SelectedIndex = 0;
            auto_size_col(dataGridView1, 0);
        }

        /// <summary>
        /// Re-fits the columns whenever the form gains focus.
        /// </summary>
        private void frmStandardProdection_Enter(object sender, System.EventArgs e)
        {
            auto_size_col(dataGridView1, 0);
        }
        /// <summary>
        /// Closing during edit mode needs confirmation; any other answer cancels the close.
        /// </summary>
        private void frmStandardProdection_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                    edit = 0;
                ;
            };
        }

        /// <summary>
        /// In edit mode, clicking the row-number column switches to full-row selection for the row
        /// tools, and any other column switches back to cell editing.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = 0;
            try
            {
                col = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            { }
            if (col == 0 && edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }
        /// <summary>
        /// Account picker for the code column, also reached with F12; the footer row is excluded.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.RowCount == 0)
                return;
            int selectedRow = dataGridView1.CurrentCell.RowIndex;
            if (e.RowIndex == -1)
                return;
            if (e.ColumnIndex == 1 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
                // The current code is handed over through the AccID setting so the picker can
                // start from it.
                if (dataGridView1.Rows[selectedRow].Cells[1].FormattedValue.ToString()!= string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = dataGridView1.Rows[selectedRow].Cells[1].FormattedValue.ToString();
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    try
                    {
                        dataGridView1.NotifyCurrentCellDirty(true);
                        dataGridView1.EndEdit();
                        // Column 0 of the picker's current row is taken as the code and column 1
                        // as the name; focus then jumps to the amount column.
                        dataGridView1.Rows[selectedRow].Cells[1].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        dataGridView1.Rows[selectedRow].Cells[2].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        dataGridView1.CurrentCell = dataGridView1[3, selectedRow];
                        auto_size_col(dataGridView1, 0);
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Only in edit mode: renumbers rows and refreshes the footer total after each committed
        /// edit.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0)
                return;
            row_num(dataGridView1);
            call_balance();
        }

        /// <summary>
        /// Rewrites the current row's cell as a grouped number using the decimal pattern in
        /// Point_DT column col; empty or non-numeric cells are left as they are.
        /// </summary>
        private void Decimal_Point(int cell, int col, DataGridView dgv)
        {
            dgv.EndEdit();
            if (dgv.CurrentRow.Cells[cell].FormattedValue.ToString() == string.Empty)
                return;
            decimal x;
            // Only the test uses TryParse; the conversion below reads Value rather than
            // FormattedValue.
            bool isNumeric = decimal.TryParse(dgv.CurrentRow.Cells[cell].FormattedValue.ToString(), out x);
            if (isNumeric)
                dgv.CurrentRow.Cells[cell].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(dgv.CurrentRow.Cells[cell].Value.ToString())));
        }

        /// <summary>
        /// Highlights the current cell and its header in edit mode; CellLeave resets the colours.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            
            int col = dataGridView1.CurrentCell.ColumnIndex;
            if (col != 0 && edit == 1)
            {
                DataGridViewColumn currentColumn = dataGridView1.Columns[col];
                currentColumn.HeaderCell.Style.BackColor = Color.Orange;
                currentColumn.HeaderCell.Style.ForeColor = Color.Blue;
                dataGridView1.CurrentCell.Style.BackColor = Color.Yellow;
                dataGridView1.CurrentCell.Style.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Shows each cell's value as its tooltip; a null value throws and the catch leaves the
        /// tooltip unchanged.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell currentCell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                currentCell.ToolTipText = e.Value.ToString();
            }
            catch
            {
            }
        }
        /// <summary>
        /// On leaving a cell: commit the edit, reset highlights, format and check the amount, and
        /// validate the account code. These checks run whether or not edit mode is on.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Moving focus to the grid ends the editing control so EndEdit can commit the typed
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
                    DataGridViewColumn currentColumn = dataGridView1.Columns[col];
                    currentColumn.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    dataGridView1.CurrentCell.Style.BackColor = Color.White;
                    currentColumn.HeaderCell.Style.ForeColor = Color.Black;
                    dataGridView1.CurrentCell.Style.ForeColor = Color.Black;
                }
                if (edit == 1)
                {
                   // Column 3 is formatted with the decimal pattern from Point_DT column 18.
                   Decimal_Point(3, 18, dataGridView1);
                }
            }
            catch
            {
            }
            // Dropping every per-cell style leaves only the column default styles, so the Ctrl+S
            // orange marking survives while the highlight does not.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                {
                    if (dataGridView1.Rows[i].Cells[j].HasStyle)
                    {
                        dataGridView1.Rows[i].Cells[j].Style = null;
                    }
                }
            }
            // Single quotes are doubled to keep the DataTable.Select expression valid; a code not
            // found in the cached account table clears both code and name.
            if (frmMain.get_main.AccCard.Select("الرمز = '" + dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                dataGridView1.CurrentRow.Cells[1].Value = "";
                dataGridView1.CurrentRow.Cells[2].Value = "";
            }

            if (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                // Column 2 of the account lookup must equal the account-type text in this
                // comparison; otherwise a message is shown and the code and name are cleared.
                if (rec.searach_acc_by_ID(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString(),"").Rows[0][2].ToString() != "حساب تفصيلي")
                {
                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString() + " ليست من نوع حساب عام تفصيلي ";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    dataGridView1.CurrentRow.Cells[1].Value = "";
                    dataGridView1.CurrentRow.Cells[2].Value = "";
                }
            }


            // Non-numeric amounts are blanked before the total is recomputed, so call_balance only
            // sees numbers or empty cells.
            chk_numiric(3, dataGridView1);
            call_balance();
        }
        /// <summary>
        /// Clears the cell when its formatted text is not a decimal; grouped values such as
        /// "1,234.50" parse and are kept.
        /// </summary>
        private void chk_numiric(int cell, DataGridView dgv)
        {
            dgv.EndEdit();
            decimal x;
            bool isNumeric = decimal.TryParse(dgv.CurrentRow.Cells[cell].FormattedValue.ToString(), out x);
            if (!isNumeric)
                dgv.CurrentRow.Cells[cell].Value = "";
        }

        /// <summary>
        /// Right-click shows the row menu on the row-number column in edit mode with full-row
        /// selection, and the column-sum menu on any other column.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int col = 0;
            try
            {
                col = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            { }
            // The row menu items call the row buttons through PerformClick, so they only act while
            // those buttons are enabled.
            if (e.Button == MouseButtons.Right && edit == 1 && col == 0 && dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            if (dataGridView1.Rows.Count == 0) return;
            // The sum menu is not limited to edit mode.
            if (e.Button == MouseButtons.Right && col != 0)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Owner-draws headers, the row-number column and the footer row; e.Handled stops the
        /// default painting for those cells, and any exception falls back to it.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush cellForeColorBrush = new SolidBrush(Color.Black);
                // Despite its name, selectedRow holds the current cell's column index; when there
                // is no current cell this throws and none of the custom drawing happens.
                int selectedRow = dataGridView1.CurrentCell.ColumnIndex;
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                int x;
                int y = e.CellBounds.Y;
                int dey;
                dey = 5;
                x = e.CellBounds.X;
                int w = e.CellBounds.Width;
                int h = e.CellBounds.Height;
                // Text is drawn 5 pixels lower than the cell top to centre it visually.
                RectangleF r = new RectangleF(x, y + dey, w, h);
                Pen p = new Pen(dataGridView1.GridColor, 1);
                for (int i = 0; i <= dataGridView1.ColumnCount - 1; i++)
                {

                    // Header cells: the current column gets the selected background and blue text,
                    // but only in edit mode.
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font cellFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        if (i == selectedRow && edit == 1)
                            cellForeColorBrush = new SolidBrush(Color.Blue);
                        else
                            cellForeColorBrush = new SolidBrush(Color.Black);
                        if (i == selectedRow && edit == 1)
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, cellFont, cellForeColorBrush, r, sf);
                        e.Graphics.DrawRectangle(p, x, y, w, h);
                        e.Handled = true;
                        cellForeColorBrush.Dispose();
                    }
                }
                for (int j = 0; j <= dataGridView1.RowCount - 1; j++)
                {
                    // Column 0 of every row is drawn like a header cell showing the row number
                    // written by row_num.
                    if (e.RowIndex == j && e.ColumnIndex == 0)
                    {
                        Font cellFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush verticalCell = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Rows[j].Cells[0].Value.ToString(), cellFont, verticalCell, e.CellBounds, sf);
                        e.Handled = true;
                        verticalCell.Dispose();
                    }
                }
                for (int i = 0; i <= dataGridView1.ColumnCount - 1; i++)
                {
                    // The last row is the footer: column 3 shows amt1 and column 1 a fixed label,
                    // while other cells show only the background.
                    if (e.RowIndex == dataGridView1.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font cellFont1 = new Font("Times New Roman", 11, FontStyle.Bold);
                        SolidBrush cell = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (i == 3)
                            e.Graphics.DrawString(amt1, cellFont1, cell, r, sf);
                        if (i == 1)
                            e.Graphics.DrawString("مجـــاميــع", cellFont1, cell, r, sf);
                        e.Graphics.DrawRectangle(p, x, y, w, h);
                        e.Handled = true;
                        cell.Dispose();
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the column search window for the double-clicked header, replacing any instance
        /// already open.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch get_col = new frmColumnsSearch();
                // Columns 4 to 7 are treated as numeric by the search window.
                switch (col)
                {
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        {
                            get_col.isNum = true;
                            break;
                        }
                }
                // Read-only columns set enable_replace to 1 on the search window.
                if (dataGridView1.Columns[col].ReadOnly)
                    get_col.enable_replace = 1;
                get_col.lblColName.Text = dataGridView1.Columns[col].Name;
                get_col.dgv = this.dataGridView1;
                if (dataGridView1.CurrentCell != null) get_col.selectedRow = dataGridView1.CurrentCell.RowIndex;
                get_col.col = dataGridView1.Columns[e.ColumnIndex].Index;
                // The lookup by form name finds only an earlier window; the new one is not shown
                // until afterwards.
                Form frm = System.Windows.Forms.Application.OpenForms["frmColumnsSearch"];
                if (frm != null)
                {
                    frm.Close();
                }
                get_col.Show(this);
            }
        }

        /// <summary>
        /// Runs each time the grid shows an editing control and sets key handling and autocomplete
        /// for that cell.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                var control = e.Control as DataGridViewTextBoxEditingControl;
                // The editing control is reused between cells, so removing before adding keeps
                // exactly one subscription.
                control.PreviewKeyDown -= dataGridView1_PreviewKeyDown;
                control.PreviewKeyDown += dataGridView1_PreviewKeyDown;
            }
            // This local dt hides the header-list field; column 1 of the account-name table fills
            // the suggestion list.
            DataTable dt = new DataTable();
            dt = rec.get_acc_name();
            var currentData = new AutoCompleteStringCollection();
            foreach (DataRow row in dt.Rows)
            {
                currentData.Add(row[1].ToString());
            }

            // Suggestions apply only to the code column; other columns explicitly turn
            // autocomplete off because they share the same editing control.
            if (dataGridView1.CurrentCell.ColumnIndex == 1)
            {
                var autoText = e.Control as TextBox;
                if (autoText != null)
                {
                    autoText.AutoCompleteMode = AutoCompleteMode.Suggest;
                    autoText.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    autoText.AutoCompleteCustomSource = currentData;
                }
            }
            else
            {

                var other = e.Control as TextBox;
                if (other != null)
                {
                    other.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }


        /// <summary>
        /// Edit-mode keyboard handling for the grid and its editing control: shortcuts, code
        /// completion on Enter, the Ctrl+S stop column and Enter navigation.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0)
            {
                return;
            }

            int row;
            int rowOfgroup;
            int col;
            try
            {
                row = dataGridView1.CurrentCell.RowIndex;
                rowOfgroup = dataGridView1.CurrentCell.RowIndex;
                col = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
                row = 0;
                rowOfgroup = 0;
                col = 0;
            }
            // F12 reuses the double-click account picker for the current cell.
            if (e.KeyCode == Keys.F12)
            {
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
            if (e.KeyCode == Keys. Return)
                dataGridView1.EndEdit();

            // Enter in the code column resolves the typed text: a unique match fills code and
            // name, and anything else opens the picker pre-filled with that text.
            if (e.KeyCode == Keys.Return && col == 1 && edit == 1 && dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                dataGridView1.EndEdit();
                // A single matching row gives the name from column 1 and the canonical code from
                // column 0.
                if (rec.Search_acc_name(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    dataGridView1.CurrentRow.Cells[2].Value = rec.Search_acc_name(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                    dataGridView1.CurrentRow.Cells[1].Value = rec.Search_acc_name(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    row_num(dataGridView1);
                    auto_size_col(dataGridView1, 0);
                }
                else
                {
                    if (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        // rowOfgroup was captured before the dialog opens, so the result is
                        // written to the row the user was on.
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            dataGridView1.Rows[rowOfgroup].Cells[1].Value =  ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[rowOfgroup].Cells[2].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            row_num(dataGridView1);
                            auto_size_col(dataGridView1, 0);
                        }
                    }
                }
            }

            // Ctrl+S makes the current column the stop column and paints the columns after it
            // orange as skipped by Enter.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = dataGridView1.CurrentCell.ColumnIndex;
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int i = stopCol + 1; i < dataGridView1.ColumnCount ; i++)
                        dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    stopCol = 0;
                }
            }
            // Enter moves right across visible columns and wraps to column 1 of the next row after
            // the stop column; the footer row is excluded.
            if (e.KeyData == Keys.Return && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();
                int i;
                int endCol;
                // endCol is one past the last column Enter visits. With 4 columns and no stop
                // column it is 4, so Enter in column 3 wraps; with stopCol 1 it is 2, so Enter in
                // the code column goes straight to the next row's code.
                if (stopCol == 0)
                    endCol = dataGridView1.ColumnCount;
                else
                    endCol = (stopCol + 1);
                int col1 = dataGridView1.CurrentCell.ColumnIndex;
                int row1 = dataGridView1.CurrentCell.RowIndex;
                int lastrow = dataGridView1.CurrentCell.RowIndex;
                // Hidden columns after the current one are skipped before the final step to the
                // next column.
                if (col1 < endCol - 1)
                {
                    for (i = col1; i <= dataGridView1.ColumnCount - 2; i++)
                        if (!dataGridView1.Columns[col1+1].Visible)
                    {
                        col1++;
                    }
                    col1++;
                }
                else
                {
                    col1 = 1;
                    row1 = row1 + 1;
                };
                // When the target row is the footer, a row is added to dt1 first so the footer
                // stays last and the target becomes an editable line.
                if (row1 == dataGridView1.RowCount - 1)
                {
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);
                }
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[col1, row1];
                }
                catch
                {
                    // If the target cell cannot be set, a row is added if needed and the cursor
                    // moves to column 1 of the following row.
                    if (lastrow == dataGridView1.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        dataGridView1.DataSource = dt1;
                        row_num(dataGridView1);
                    }
                    dataGridView1.CurrentCell = dataGridView1[1, row1 + 1];
                }

            }
            if (e.KeyCode == Keys.Return | e.KeyCode == Keys.Return)
            {
                dataGridView1.EndEdit();
            }
        }

        /// <summary>
        /// The Delete key never removes rows; deletion goes only through btnDelRow with
        /// confirmation.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Appends a row to dt1; the old blank footer becomes the new line and the appended row
        /// becomes the footer. Example: 5 rows become 6 and the cursor moves to row index 4.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.Rows.Count - 2];
                row_num(dataGridView1);
                call_balance();
                dataGridView1.Focus();
            }

        }

        /// <summary>
        /// Removes the selected rows after confirmation, never the footer; a grid holding only the
        /// footer is left alone.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 1)
                return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0)
            {
            }
            else
            {
                try
                {
                    // Removing a bound grid row also removes its dt1 row.
                    foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                    {
                        if (row.Index == dataGridView1.Rows.Count - 1)
                        {
                        }
                        else
                            dataGridView1.Rows.Remove(row);
                    }
                    row_num(dataGridView1);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Copies into the current cell the nearest non-empty value above it in the same column;
        /// for the code column the name is copied too.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int y = dataGridView1.CurrentCell.RowIndex;
                    int x = dataGridView1.CurrentCell.ColumnIndex;
                    // Example: row 0 holds A, row 1 is empty, current row 2: y drops to 1 and the
                    // copy comes from row 0. When every cell above is empty the index reaches -1,
                    // throws and nothing is copied.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {

                        if (dataGridView1.Rows[y - 1].Cells[x].Value.ToString() == string.Empty)
                            y = y - 1;
                    }
                    dataGridView1.CurrentRow.Cells[x].Value = dataGridView1.Rows[y - 1].Cells[x].Value;
                    if (x == 1)
                    {
                        dataGridView1.CurrentRow.Cells[x].Value = dataGridView1.Rows[y - 1].Cells[x].Value;
                        dataGridView1.CurrentRow.Cells[x+1].Value = dataGridView1.Rows[y - 1].Cells[x + 1].Value;
                    }
                }

            }
            catch
            {
            };
        }
        /// <summary>
        /// Inserts a blank line at the cursor by appending a row and shifting the values below down
        /// one row.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                int  insert_cur_row = dataGridView1.CurrentCell.RowIndex;
                // Example: rows 0 to 3 with the footer at 3 and cursor on 1: row 4 takes row 3,
                // row 3 takes row 2, row 2 takes row 1, then row 1 is blanked. Values move as
                // formatted text.
                for (int i = dataGridView1.RowCount-1 ; i > insert_cur_row; i -= 1)
                {
                    for (int j = 0; j < dataGridView1.Columns.Count; j += 1)
                    {

                        dataGridView1.Rows[i].Cells[j].Value = dataGridView1.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }
                // Column 0 is skipped here because row_num rewrites it right after.
                for (int i = 1; i < dataGridView1.Columns.Count; i++)
                {
                    dataGridView1.Rows[insert_cur_row].Cells[i].Value = "";
                }
                row_num(dataGridView1);
            }
        }
        /// <summary>
        /// Copies the current cell's value into the same column of every row below it, down to and
        /// including the last row.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int selectedRow = dataGridView1.CurrentCell.RowIndex;
            int selectedColumn = dataGridView1.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int i = selectedRow + 1; i < dataGridView1.RowCount; i++)
                        dataGridView1.Rows[i].Cells[selectedColumn].Value = dataGridView1.Rows[selectedRow].Cells[selectedColumn].Value;
                }
            }
            catch
            {
            };
        }

        /// <summary>
        /// Swaps the selected row with the one above in edit mode, then renumbers; errors such as
        /// no selected row are swallowed.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_up();
                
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
                if (edit == 1)
                    row_down();
                
                row_num(dataGridView1);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Works on SelectedRows[0], so it needs full-row selection, which clicking column 0 sets;
        /// the first row cannot move up.
        /// </summary>
        private void row_up()

        {

            if (dataGridView1.SelectedRows[0].Index != 0)

            {

                // Values are swapped column by column, including column 0, which row_num renumbers
                // afterwards.
                for (int col = 0; col < dataGridView1.Columns.Count   ; col++)

                {

                    object backup = dataGridView1[col, dataGridView1.SelectedRows[0].Index].Value;

                    dataGridView1[col, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[col, dataGridView1.SelectedRows[0].Index - 1].Value;

                    dataGridView1[col, dataGridView1.SelectedRows[0].Index - 1].Value = backup;

                }

                int sel_row = dataGridView1.SelectedRows[0].Index;

                dataGridView1.ClearSelection();

                dataGridView1.Rows[sel_row - 1].Selected = true;

            }

        }

       
        /// <summary>
        /// Mirror of row_up; the selection then follows the moved row.
        /// </summary>
        private void row_down()

        {

            // Stops at the row above the footer so the footer row is never swapped.
            if (dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count-2 )

            {

                for (int col = 0; col < dataGridView1.Columns.Count  ; col++)

                {

                    object backup = dataGridView1[col, dataGridView1.SelectedRows[0].Index].Value;

                    dataGridView1[col, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[col, dataGridView1.SelectedRows[0].Index + 1].Value;

                    dataGridView1[col, dataGridView1.SelectedRows[0].Index + 1].Value = backup ;

                }

                int sel_row = dataGridView1.SelectedRows[0].Index;

                dataGridView1.ClearSelection();

                dataGridView1.Rows[sel_row + 1].Selected = true;

            }

       }

        /// <summary>
        /// Starts a new sheet after the permission check: takes a new id, registers it through
        /// acc.Add_SalaryPay_no and opens ten blank lines in edit mode.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {

                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog(); return;

            }
                edit = 1;
                // The new id comes from row 0, column 0 of acc.get_last_SalaryPay_ID and is
                // registered before any line is saved.
                txtID.Text = acc.get_last_SalaryPay_ID().Rows[0][0].ToString();
                acc.Add_SalaryPay_no(txtID.Text);
                txtRemarks.Clear();
                try
                {
                    dataGridView1.Rows.Clear();
                    dataGridView1.Columns.Clear();
                }
                catch
                {
                    
                }
                dataGridView1.DataSource = null;
                dt = acc.get_last_SalaryPayNo_no();
                dt1 = acc.get_last_SalaryPayDetales(txtID.Text);
                // Ten blank rows; the tenth serves as the footer, leaving nine usable lines.
                for (int i = 0; i <= 10 - 1; i++)
                    dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                resize_dgv(dataGridView1);
                row_num(dataGridView1);
                try
                {
                    // The new sheet is shown as the last position in the reloaded header list.
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch
                {
                    txtPosition.Text = "1";
                }
                write();
                call_balance();
                enable_btn();

        }

        /// <summary>
        /// DoEvents lets the form finish painting before the slower load runs.
        /// </summary>
        private void frmStandardProdection_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            load();
            auto_size_col(dataGridView1, 0);
        }

        /// <summary>
        /// Each context-menu item forwards to its button, so it inherits that button's enabled
        /// state and edit checks.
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
        /// The total is refreshed first so save works from the current values.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
                call_balance();
                call_save(); 
        }

        /// <summary>
        /// Runs save while the loading dialog is shown; the worker only marshals save back to the
        /// UI thread with Invoke.
        /// </summary>
        public void call_save()
        {
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += worker_DoWork;
            worker.RunWorkerAsync();
            // ShowDialog keeps the message loop running, so the invoked save can run; save closes
            // this dialog at its end, which lets ShowDialog return.
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();

        }
        #region tread_backgroundworker
        /// <summary>
        /// Invoke blocks the worker until the UI thread has run the delegate.
        /// </summary>
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(delegate()
           {
               frmLoading1.get_loading.Update();
               save();
           }));
        }
        #endregion
        /// <summary>
        /// Writes header remarks, deletes the stored lines, re-adds every non-empty line in grid
        /// order, then reloads the sheet and returns to browse mode.
        /// </summary>
        private void save()
        {
            // The progress maximum excludes the footer row, matching the loop bound below.
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            
                acc.update_SalaryPayNo_no(txtID.Text,  txtRemarks.Text);
                // The old lines are deleted first, so the loop's adds fully replace the stored
                // sheet.
                acc.Delete_SalarPayNo_update(txtID.Text);
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                { 
                   try
                   {
                       // Rows without an account code are skipped, and a failing line is skipped
                       // while progress continues.
                       if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty )
                        acc.Add_SalaryPayDetales(txtID.Text, dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());
                   }catch
                   { }
                    
                    
                    frmLoading1.get_loading.progressBar1.Value = i + 1;
                    frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                    frmLoading1.get_loading.Update();
                }
            // position is recomputed from txtPosition, which btnNew_Click and
            // btnDuplicatVocher_Click set to the new sheet.
            dt = acc.get_last_SalaryPayNo_no();
            position = Convert.ToInt32(txtPosition.Text) - 1;
            get_last_pruch_no();
            get_last_pruch_deteles();
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            edit = 0;

            read();
            Disable_btn();

            if (position > 0)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }
            // The same overlapping Next/Last tests as in btnExit_Click; the second wins at
            // equality.
            if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }
            if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }
            if (position == 0)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }
            frmLoading1.get_loading.Close();
        }
        

        /// <summary>
        /// Deletes the shown sheet after the permission check and confirmation, then shows the
        /// previous sheet.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {

                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف البطاقة الحالية";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // The sheet is removed by the id in txtID; gen.update_all_balance runs after the
                // removal.
                acc.Delete_SalaryPayNo(txtID.Text);

                position += -1;
                txtPosition.Text = (position + 1).ToString();

              
                gen.update_all_balance();
                dt = acc.get_last_SalaryPayNo_no();
                // Deleting the first sheet leaves position at -1, which moves to 0 if any sheets
                // remain.
                if (position < 0 && dt.Rows.Count > 0)
                {
                    position = 0;
                    txtPosition.Text = "1";
                }
                
                // No sheets left: show 1 and disable Edit, Delete and Print.
                if (Convert.ToInt32(txtPosition.Text) <= 0)
                {
                    txtPosition.Text = "1";
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                }
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                try
                {
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch
                {
                    
                }
                
            };
        }

        /// <summary>
        /// Rebinding recreates the column styles, so the Ctrl+S orange marking is painted again
        /// whenever stopCol is set.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0)
                return;
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
            try
            {
                for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++)
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange; 
            }
            catch
            {
                stopCol = 0;
            }

        }

        /// <summary>
        /// Passes the grid to BL.Gen.col_sum, the action behind the column-sum menu item.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            BL.Gen la = new BL.Gen();
            la.col_sum(dataGridView1);
        }

        /// <summary>
        /// Creates a new sheet id and enters edit mode with the current lines still in the grid, so
        /// saving writes them under the new id.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {

                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog(); return;

            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة بطاقة مماثلة للبطاقة المعروضة ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // The new id is registered at once, as in btnNew_Click; position itself is set
                // later by save from txtPosition.
                txtID.Text = (acc.get_last_SalaryPay_ID().Rows[0][0].ToString());
                acc.Add_SalaryPay_no(txtID.Text);
                dt = acc.get_last_SalaryPayNo_no();
               
                try
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch
                {
                    txtPosition.Text = "1";
                }
                edit = 1;
                write();

                enable_btn();
            };
        }

        /// <summary>
        /// Printing only works in browse mode on a grid with rows; the form name goes to the print
        /// routine.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            if (edit == 1)
                return;
            ALTENIX.BL.PrintDGV.Print_DataGridView(this.dataGridView1, "", this.Name);
        }

        
        /// <summary>
        /// Form-level shortcuts, seen first because KeyPreview is on. Enter moves focus outside the
        /// grid and is suppressed inside it, where the grid's PreviewKeyDown handles Enter.
        /// </summary>
        private void frmSalarPaySetting_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return && !dataGridView1.Focused)
            {
                Control nextControl = this.GetNextControl(this.ActiveControl, true);
                if (nextControl != null)
                    nextControl.Focus();
                e.SuppressKeyPress = true;
            }
            if (e.KeyData == Keys.Return && dataGridView1.Focused)
                e.SuppressKeyPress = true;
            // Shortcuts go through PerformClick, so a shortcut for a disabled button does nothing.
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
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // Outside edit mode the arrow keys are consumed once any record navigation has been
            // triggered.
            if ((e.KeyCode == Keys.Left && edit == 0) || (e.KeyCode == Keys.Right && edit == 0))
                e.Handled = true;
        }

        /// <summary>
        /// Replaces the grid's lines with the employee list chosen in the selection dialog: code,
        /// name and amount go into columns 1 to 3, followed by a footer row.
        /// </summary>
        private void btnAsmKit_Click(object sender, EventArgs e)
        {
            DataTable dt=new DataTable();
            SelectEmp.ShowDialog();
            if (SelectEmp.select == 1)
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                string SearchText = SelectEmp.txtAccID.Text;
                // The account text and the three radio states of the dialog are passed as the
                // query options.
                dt = sal.get_emp_salarPay_list(SearchText , SelectEmp.rdbDebit.Checked ,SelectEmp.rdbCredit.Checked ,SelectEmp.rdbUnClosed.Checked);
                // Clearing dt1's rows keeps its columns, so the grid columns survive the
                // rebinding.
                dt1.Rows.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt1.Rows.Add();
                    dt1.Rows[i][1] = dt.Rows[i][0].ToString();
                    dt1.Rows[i][2] = dt.Rows[i][1].ToString();
                    dt1.Rows[i][3] = dt.Rows[i][2].ToString();

                }
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                row_num(dataGridView1);
                resize_dgv(dataGridView1);
                call_balance();
                // write is called after resize_dgv because resize_dgv left every column read-only.
                write();
            }
            
        }

        /// <summary>
        /// Fills each line's amount from the first cell returned for its account code; amt1 is not
        /// recomputed here, so the footer updates on the next call_balance.
        /// </summary>
        private void btnCurrentBalance_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty )
                dataGridView1.Rows[i].Cells[3].Value = sal.get_emp_salarPay_Balance(dataGridView1.Rows[i].Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
            }
        }
    }
}
