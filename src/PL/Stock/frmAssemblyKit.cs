/*
 * Runs an editable form for kit cards, each made of a header record and a grid of detail lines.
 * The list of headers sits in dt and is indexed by position; get_last_pruch_no copies the header
 * at that position into the text boxes, and get_last_pruch_deteles rebinds the grid to dt1 for
 * that id. The grid always keeps one extra last row, which call_balance skips and CellPainting
 * draws as the totals row. The field edit (1 while editing, 0 while browsing) gates most grid
 * handlers, and enable_btn/write and Disable_btn/read switch the controls between the two modes.
 * Saving goes through a BackgroundWorker that marshals back to the UI thread. It rewrites the
 * header, replaces every detail line and reloads the record. load must run first, because
 * Point_DT, which it fills, supplies the digits used by every number format in the grid.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ALTENIX.PL.Stock
{
    public partial class frmAssemblyKit : Form
    {
        /// <summary>
        /// Business object used for unit and price lookups: FNgetPrdUnits, FNgetUnitIndex,
        /// get_Price_For_Multi_Units and get_storSetting.
        /// </summary>
        private ALTENIX.BL.Stor str = new ALTENIX.BL.Stor();
        /// <summary>
        /// FNgetUnitIndex fills UnitIndex and UnitRdb through ref parameters. stopCol is the column
        /// set with Ctrl+S after which Enter wraps to the next row; 0 means no stop column, so
        /// Enter wraps after the last column.
        /// </summary>
        private int UnitIndex = 0, UnitRdb = 0, stopCol = 0;
        private ALTENIX.BL.Product prd = new ALTENIX.BL.Product();
        /// <summary>
        /// One go-to-record dialog is reused for every call, so its label and text are set again
        /// before each ShowDialog.
        /// </summary>
        private frmGoToRecord getRec = new frmGoToRecord();
        /// <summary>
        /// 1 while a card is being edited or created, 0 while browsing; set by btnEdit/btnNew and
        /// cleared by save, exit or a confirmed close.
        /// </summary>
        public int edit = 0;
        private ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        /// <summary>
        /// Header list from get_last_Assembly_kt_no: column 0 is the id, 1 the name and 2 the
        /// remarks; position indexes its rows.
        /// </summary>
        private DataTable dt = new DataTable();
        /// <summary>
        /// Data source of the grid; its last row is the totals row, so adding a row to dt1 turns
        /// the previous last row into an ordinary line.
        /// </summary>
        private DataTable dt1 = new DataTable();
        /// <summary>
        /// Owner row from get_owner; columns 18 and 19 of its first row are pasted into the format
        /// patterns, so this table must be filled before call_balance or Decimal_Point runs.
        /// </summary>
        private DataTable Point_DT = new DataTable();
        /// <summary>
        /// Zero-based index into dt; txtPosition shows position + 1.
        /// </summary>
        public int position = 0;
        private ALTENIX.BL.AssemblyKit acc = new ALTENIX.BL.AssemblyKit();
        /// <summary>
        /// Formatted column totals filled by call_balance and drawn by CellPainting under columns
        /// 4, 5, 6 and 8 of the last row.
        /// </summary>
        private string amt1 = "", amt2 = "", amt3 = "", amt4 = "";
        /// <summary>
        /// Full-screen toggle state, plus the grid size and location saved when entering it so they
        /// can be restored.
        /// </summary>
        private bool IsFallScreen = false;
        private int dgvW, dgvH, dgvLocX, dgvLocY;

        #region            Contractor
        /// <summary>
        /// Applies the tooltip texts, switches on double buffering for the grid, and hooks every
        /// TextBox on the form so it turns yellow on Enter and white on LostFocus.
        /// </summary>
        public frmAssemblyKit()
        {
            InitializeComponent();
            new ALTENIX.BL.ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();

            // DoubleBuffered is non-public on DataGridView, so it is set through reflection; this
            // reduces flicker from the custom drawing in CellPainting.
            typeof(DataGridView).GetProperty("DoubleBuffered", 
                   System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(DGV_voucher, true, null);

            // GetAll matches the exact type, so controls derived from TextBox are not hooked.
            IEnumerable<Control> col = GetAll(this, typeof(TextBox));

            foreach (Control item in col)
            {
                if (item is System.Windows.Forms.TextBox)
                {
                    ((TextBox)item).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)item).Enter += new EventHandler(txt_enter);
                }
            }
        }
        #endregion

        #region          Routenes

        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = System.Drawing.Color.Yellow;
        }
        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// Recursively collects every descendant of control whose runtime type equals type exactly.
        /// Each level contributes the matches from its children's subtrees plus its own direct
        /// children; a subclass of the requested type is not returned.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Browse mode for the grid: whole-row selection and every column read-only.
        /// </summary>
        private void read()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            for (int i = 0; i < DGV_voucher.Columns.Count; i++)
            {
                DGV_voucher.Columns[i].ReadOnly = true;
            }
        }

        /// <summary>
        /// Opens only columns 1, 4, 5, 6 and 7 for typing. Column 3 changes by double-click cycling
        /// and column 8 is computed by call_balance. The grid must already be bound with at least
        /// eight columns, and resize_dgv calls read, so write must come after it.
        /// </summary>
        private void write()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

            DGV_voucher.Columns[1].ReadOnly = false;
            DGV_voucher.Columns[4].ReadOnly = false;
            DGV_voucher.Columns[5].ReadOnly = false;
            DGV_voucher.Columns[6].ReadOnly = false;
            DGV_voucher.Columns[7].ReadOnly = false;
        }

        /// <summary>
        /// Measures every column at its displayed-cell width and freezes that width. The space left
        /// over after the other visible columns, column col and a scrollbar allowance is then
        /// shared equally among the visible columns other than col. Example: grid width 1000, six
        /// other columns totalling 600, col 40 wide, scrollbar 17, gives 343 spare; integer
        /// division adds 57 to each column and the remaining 1 pixel is unused.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            // A grid with no columns is left untouched.
            if (dgv.ColumnCount == 0) return;
            int x = 0, n = 0, colsWidth = 0, WidthAvg = 0, dgvScrollBarWidth = 0;

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Switching to DisplayedCells and back to None fixes each column at the width its
                // visible content needs.
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int width = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = width;
            }

            for (int i = 0; i < dgv.Columns.Count; i++)
                if (dgv.Columns[i].Visible && col != i)
                {
                    colsWidth += dgv.Columns[i].Width;
                    x++;
                }

            // The scrollbar allowance is zero when the visible rows are taller than the grid, and
            // the system scrollbar width otherwise.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
                dgvScrollBarWidth = 0;
            else dgvScrollBarWidth = SystemInformation.VerticalScrollBarWidth;

            WidthAvg = dgv.Width - colsWidth - dgv.Columns[col].Width - dgvScrollBarWidth;
            // If the columns already overflow the grid, the measured widths are kept as they are.
            if (WidthAvg < 0) return;

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    dgv.Columns[i].Width += WidthAvg / x;
                    // The grid uses Fill column sizing from the designer, so raising MinimumWidth
                    // to the new width stops Fill from shrinking these columns again.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }

            // The excluded column, column 0 in every call here, goes back to sizing from its
            // displayed cells.
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

        }

        /// <summary>
        /// Turns off sorting, because a sort would move the totals row away from the end and break
        /// the row numbers. It then makes every column read-only through read and resizes. The
        /// first two steps act on DGV_voucher directly; dgv is passed only to auto_size_col.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn column in DGV_voucher.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            read();

            DGV_voucher.RowTemplate.Height = 25;

            this.auto_size_col(dgv, 0);

        }

        /// <summary>
        /// Writes the one-based row number as text into column 0 of every row, the totals row
        /// included; it must run again after any row is added, removed, inserted or moved.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {

                row.Cells[0].Value = (row.Index + 1).ToString();

            }
        }

        /// <summary>
        /// Reloads the detail lines for the id in txtID, in the current language setting, and
        /// rebinds the grid with a trailing totals row. Rows.Clear throws while the grid is
        /// data-bound, and the empty catch then skips Columns.Clear as well; the new DataSource
        /// replaces the rows either way.
        /// </summary>
        public void get_last_pruch_deteles()
        {
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch { }

            // txtID must already hold the current header id, which is why callers run
            // get_last_pruch_no first.
            dt1 = acc.get_last_assembly_kit_deteles(txtID.Text, Properties.Settings.Default.language);

            // التأكد من وجود سطر واحد على الأقل في الجدول. في حالة لم يوجد عدد اسطر كافي يقوم البرنامج بتزويد الجدول 
            //هذا السطر يضمن عدم تكرار البرنامج مما يؤدي الى خطأ cast  في حالة تفريغ الجدول
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add(); dt1.Rows.Add();
                this.row_num(this.DGV_voucher);
            }

            // The extra trailing row is the totals row that call_balance skips and CellPainting
            // draws over.
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;

            // Totals are computed before sizing, so the first repaint already shows them.
            this.call_balance();

            this.auto_size_col(DGV_voucher, 0);

            this.resize_dgv(DGV_voucher);

        }
        /// <summary>
        /// Copies columns 0 to 2 of the header at position into the id, name and remarks boxes. An
        /// empty dt leaves the boxes unchanged; a position outside dt throws, which the navigation
        /// handlers catch.
        /// </summary>
        public void get_last_pruch_no()
        {
            if (dt.Rows.Count > 0)
            {
                txtID.Text = dt.Rows[position][0].ToString();
                txtName.Text = dt.Rows[position][1].ToString();
                txtRemarks.Text = dt.Rows[position][2].ToString();
            }
        }

        /// <summary>
        /// Sums columns 4, 5 and 6 over every row except the last, counting only rows that have a
        /// code in column 1. It writes column 4 times column 7 into column 8 and sums that as well.
        /// Example: with "00" in the owner's column 19, a row with 2 in column 4 and "1,500.00" in
        /// column 7 gets "3,000.00" in column 8. Convert.ToDecimal uses NumberStyles.Number, so
        /// text already formatted with group separators parses back.
        /// </summary>
        private void call_balance()
        {
            // These locals shadow the string fields of the same names; the fields are assigned
            // through this at the end.
            decimal amt1 = 0, amt2 = 0, amt3 = 0, amt4 = 0;

            for (int row = 0; row < DGV_voucher.Rows.Count - 1; row++) //(-1) لانه سطر اضافي
            {
                try
                {
                    if (DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != string.Empty)
                        amt1 += Convert.ToDecimal(DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString());
                    if (DGV_voucher.Rows[row].Cells[5].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != string.Empty)
                        amt2 += Convert.ToDecimal(DGV_voucher.Rows[row].Cells[5].FormattedValue.ToString());
                    if (DGV_voucher.Rows[row].Cells[6].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != string.Empty)
                        amt3 += Convert.ToDecimal(DGV_voucher.Rows[row].Cells[6].FormattedValue.ToString());
                    if (DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[row].Cells[7].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[row].Cells[8].Value = (Convert.ToDecimal(DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[row].Cells[7].FormattedValue.ToString())).ToString();
                    else DGV_voucher.Rows[row].Cells[8].Value = "";

                    // When column 8 is blank, Convert.ToDecimal throws, the catch skips the rest
                    // of the row, and the row adds nothing to amt4.
                    DGV_voucher.Rows[row].Cells[8].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[row].Cells[8].Value.ToString())));
                    if (DGV_voucher.Rows[row].Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != string.Empty)
                        amt4 += Convert.ToDecimal(DGV_voucher.Rows[row].Cells[8].FormattedValue.ToString());
                }
                catch { }
            }
            // The text from the owner's column 19 is placed after the decimal point of the
            // pattern, so it sets the fractional digits shown; the column 8 total uses column 18
            // instead.
            this.amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", amt1);
            this.amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", amt2);
            this.amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", amt3);
            this.amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", amt4);
        }

        /// <summary>
        /// Prepares the form: owner settings, price list, the header list with position on the last
        /// record, the navigation buttons, and then the last record itself. It returns early when
        /// there are no records, leaving Edit, Delete and Print off and the grid unbound.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;

            Point_DT = gen.get_owner();
            this.BringToFront();
            this.Focus();
            // KeyPreview lets frmAssemblyKit_KeyDown see the function keys before the focused
            // control does.
            KeyPreview = true;
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";
            // Index 0 of this list is treated elsewhere as "no default price" (price lookups use
            // SelectedIndex - 1). When it is selected, the stored setting from column 8 of
            // get_storSetting picks the entry whose text matches.
            if (cmbDefultPrice.SelectedIndex == 0) cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();

            WindowState = FormWindowState.Maximized;

            dt = acc.get_last_Assembly_kt_no();
            // With no records, position becomes -1 and the shown position 0, which the next check
            // replaces with 1.
            position = dt.Rows.Count - 1;
            txtPosition.Text = (position + 1).ToString();

            if (Convert.ToInt32(txtPosition.Text) == 0) txtPosition.Text = "1";

            // Next and Last are enabled only when the shown position is below the record count.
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

            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                return;
            }

            // The header is loaded first because the detail query reads txtID.
            this.get_last_pruch_no();
            this.get_last_pruch_deteles();

            // Leaves every column read-only for browsing.
            this.resize_dgv(DGV_voucher);
        }

        #endregion

        #region      الحركة بين السجلات
        /// <summary>
        /// Jumps to the first record. The check compares 1 with 2 and is always true, so Next and
        /// Last are enabled whenever this runs; First and Back are turned off once the record is
        /// loaded.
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
            catch { }
        }

        /// <summary>
        /// Steps back one record. txtPosition still shows the old position, which equals the new
        /// position + 2, so the first check always enables Next and Last. Reaching index 0 disables
        /// Back and First.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;
                if(Convert.ToInt32(txtPosition.Text)<=position+2)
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
                this.get_last_pruch_deteles();
            }
            catch { }

        }

        /// <summary>
        /// Steps forward one record and increments the shown number separately. Next and Last are
        /// turned off at the last index or past the record count; Back and First are turned on.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                position++;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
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
                this.get_last_pruch_no();
                this.get_last_pruch_deteles();
            }
            catch { }

        }

        /// <summary>
        /// Jumps to the last row of dt and disables Next and Last. With an empty dt, position
        /// becomes -1, and the loading calls throw into the catch.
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
                this.get_last_pruch_no();
                this.get_last_pruch_deteles();

                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Asks for a record number and clamps it to 1..record count before loading. Example: 5
        /// records and an entry of 9 gives shown position 5, Next and Last off, Back and First on,
        /// and position 4. A select of 0 from the dialog means cancel.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            getRec.lblText.Text = "الذهاب الى السجل رقم";

            getRec.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            getRec.lblText.ForeColor = System.Drawing.Color.Black;
            getRec.txt.Text = txtPosition.Text;
            getRec.ShowDialog();

            if (getRec.select == 0) return;

            txtPosition.Text = getRec.txt.Text;

            // Text that is not a number makes Convert.ToInt32 throw; the catch leaves the typed
            // text shown and loads nothing.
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
                this.get_last_pruch_deteles();
            }
            catch (Exception ex) { ex.ToString(); }
        }

        #endregion

        /// <summary>
        /// Switches the controls to editing: row tools and text boxes on, navigation, New, Edit,
        /// Delete and Print off, and a white background as the visual cue.
        /// </summary>
        private void enable_btn()
        {
            btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false;
            txtRemarks.Enabled = true;
            txtName.Enabled = true;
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
            BackColor = System.Drawing.Color.White;
            tabPage1.BackColor = System.Drawing.Color.White;
            tabPage3.BackColor = System.Drawing.Color.White;
            DGV_voucher.BackgroundColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Switches the controls back to browsing. It does not set Next, Back, First or Last, so
        /// each caller recomputes those from the position afterwards.
        /// </summary>
        private void Disable_btn()
        {
            btnDuplicateAll.Enabled = false;
            btnReload.Enabled = true;
            txtName.Enabled = false;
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
            tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            BackColor = System.Drawing.SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = System.Drawing.SystemColors.ButtonFace;

        }

        /// <summary>
        /// Blocks users whose row from chech_admin_user has true in column 4, showing the read-only
        /// message. Otherwise it enters edit mode on the current card.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // A grid with no rows, as after load found no records, gets ten blank rows so lines
            // can be typed.
            if (DGV_voucher.Rows.Count == 0)
            {
                for (int i = 0; i < 10; i++) dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
            }

            dt = acc.get_last_Assembly_kt_no();
            // resize_dgv makes every column read-only, so write must come after it to reopen the
            // editable columns.
            resize_dgv(DGV_voucher);
            this.row_num(DGV_voucher);
            edit = 1;
            this.enable_btn();
            this.write();
        }

        #region    خروج ووضع الأساسي

        /// <summary>
        /// While editing, asks for confirmation. On yes it refreshes the header list, switches back
        /// to browsing and recomputes the navigation buttons, without reloading the grid. While
        /// browsing, it closes the form.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();

                if (frmTowBtn.get_TowBtn.select != 1) return;

                dt = acc.get_last_Assembly_kt_no();

                this.read();

                this.Disable_btn();
                position = Convert.ToInt32(txtPosition.Text) - 1;

                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // Example with 5 records: shown 3 gives Next on (3 <= 4); shown 4 first turns Next
                // off (4 >= 4) and then back on (4 <= 4); shown 5 leaves it off.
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
            else Close();

        }

        /// <summary>
        /// Refreshes the owner settings and turns navigation off. It reloads everything only while
        /// browsing, because load re-enables the navigation; in edit mode the navigation stays off.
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
            this.auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// Recomputes column widths whenever the form gets focus.
        /// </summary>
        private void frmAssemblyKit_Enter(object sender, EventArgs e)
        {
            this.auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// While editing, a close is cancelled unless the user confirms; a confirmed close clears
        /// edit so the prompt is not shown again.
        /// </summary>
        private void frmAssemblyKit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();

                if (frmTowBtn.get_TowBtn.select != 1) e.Cancel = true;

                else edit = 0;
            }
        }

        /// <summary>
        /// Form-level shortcuts, which rely on KeyPreview set in load. Enter is swallowed so it
        /// does not trigger default handling. The function keys forward to buttons, and
        /// PerformClick does nothing on a disabled button, so each shortcut follows its button's
        /// current state.
        /// </summary>
        private void frmAssemblyKit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.F9)//اضافة سطر جديد
            {
                btnAddNewRow.PerformClick();
            }

            //خروج
            if (e.KeyCode == Keys.Escape)
            {
                btnExit.PerformClick();
            }
            //جديد
            if (e.KeyCode == Keys.F6)
            {
                btnNew.PerformClick();
            }
            if (e.KeyCode == Keys.F7)//تعديل
            {
                btnEdit.PerformClick();
            }
            if (e.KeyCode == Keys.F8)//حفظ
            {
                btnSave.PerformClick();
            }

            if (e.KeyCode == Keys.F10)//طباعة
            {
                btnPrint.PerformClick();
            }
            if (e.KeyCode == Keys.Right && btnNext.Enabled)/*التالي*/
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)/*السابق*/
            {
                btnBack.PerformClick();
            }

            // Left and Right are marked handled while browsing, after they have been used for
            // record navigation above.
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0) e.Handled = true;

        }
        #endregion

        #region     جدول البيانات
        /// <summary>
        /// While editing, clicking column 0 switches to whole-row selection, which row moves,
        /// deletion and the context menu use. Any other column switches to RowHeaderSelect so
        /// single cells can be edited. A missing current cell counts as column 0.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = 0;
            try
            {
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }
            if (col == 0 && edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }

            

        }

        /// <summary>
        /// Handles double-clicks on columns 1, 7 and 3 while editing, never on the totals row.
        /// PreviewKeyDown calls this handler for F12 with the current cell's coordinates.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            if (DGV_voucher.RowCount == 0) return;

            int row = DGV_voucher.CurrentCell.RowIndex;

            if (e.RowIndex != -1)
            {
                //بحث واختيار الصنف من جدول المواد
                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    try
                    {
                        // PrdID is updated only when the row has a code, so an empty row leaves
                        // the previous value in the setting.
                        if (DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != string.Empty) Properties.Settings.Default.PrdID = DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();

                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {//prd
                            // Commits any pending cell edit before the row's cells are overwritten
                            // with the chosen product.
                            DGV_voucher.NotifyCurrentCellDirty(true); DGV_voucher.EndEdit();

                            DGV_voucher.Rows[row].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();

                            DGV_voucher.Rows[row].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                            if (DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[row].Cells[4].Value = "1";

                            // Unit index 1, the row's quantity from column 4 and a last argument
                            // of 1 fill columns 3 to 6; the current cell then moves to column 4
                            // for the quantity.
                            str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString(), DGV_voucher, row, 3, 4, 5, 6, 1);
                            auto_size_col(DGV_voucher, 0);

                            DGV_voucher.CurrentCell = DGV_voucher[4, row];
                        }//prd
                    }
                    catch{ }
                }
                // Opens the price picker for the row's product code; the totals are recomputed
                // even when the picker is cancelled.
                if (e.ColumnIndex == 7 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    frmSelectPrice.get_SelectPrice.PrdCode = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmSelectPrice.get_SelectPrice.ShowDialog();
                    if (frmSelectPrice.get_SelectPrice.select == 1)
                    {
                        DGV_voucher.EndEdit();

                        DGV_voucher.CurrentRow.Cells[7].Value = frmSelectPrice.get_SelectPrice.selectedPrice;
                    }
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }

                // Cycles the row's unit. If UnitRdb is 1 the index stays put. Otherwise it
                // advances, wrapping after 2 when UnitRdb is 2 or 4 and after 3 when it is 3 or 5.
                // Example: UnitRdb 3 and index 3 becomes 4, then wraps to 1. Columns 3 to 6 are
                // then refilled with the quantity from column 4 and reformatted with the owner's
                // column 19 digits.
                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    str.FNgetUnitIndex(DGV_voucher.Rows[row].Cells[3].Value.ToString(), DGV_voucher.Rows[row].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                    if (UnitRdb != 1) UnitIndex++;

                    if ((UnitRdb == 2 || UnitRdb == 4) && UnitIndex > 2) UnitIndex = 1;
                    if ((UnitRdb == 3 || UnitRdb == 5) && UnitIndex > 3) UnitIndex = 1;

                    str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[row].Cells[4].Value.ToString(), DGV_voucher, row, 3, 4, 5, 6, 1);
                    Decimal_Point(4, 19); Decimal_Point(5, 19); Decimal_Point(6, 19);
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }
            }
        }

        /// <summary>
        /// After typing in column 4, 5 or 6, refills that row's unit columns. The last argument to
        /// FNgetPrdUnits is 1, 2 or 3 for the edited column 4, 5 or 6, the column whose value is
        /// passed in. Renumbering, totals and formatting follow for every edited column.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if (edit == 0) return;
            int currentCol = DGV_voucher.CurrentCell.ColumnIndex;
            int row = DGV_voucher.CurrentCell.RowIndex;
            bool t;
            if (edit == 1)
                t = (currentCol == 4 || currentCol == 5 || currentCol == 6);
            else
                t = false;

            if (t)
            {
                int price = 0;
                if (currentCol == 4) price = 1;
                if (currentCol == 5) price = 2;
                if (currentCol == 6) price = 3;

                str.FNgetUnitIndex(DGV_voucher.Rows[row].Cells[3].Value.ToString(), DGV_voucher.Rows[row].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                // Non-numeric text is blanked before it is passed on as the value.
                chk_numiric(currentCol);
                str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[row].Cells[currentCol].Value.ToString(), DGV_voucher, row, 3, 4, 5, 6, price);
            }
            this.row_num(DGV_voucher);

            call_balance();
            if (edit == 1) { Decimal_Point(4, 19); Decimal_Point(5, 19); Decimal_Point(6, 19); }
        }

        /// <summary>
        /// Reformats one cell of the current row using the digit text from the owner's column col.
        /// Example: "1234.5" with "00" becomes "1,234.50". Text that does not parse as a decimal is
        /// left as it is.
        /// </summary>
        private void Decimal_Point(int cell, int col)
        {
            DGV_voucher.EndEdit();

            decimal n;
            bool isNumeric = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out n);

            if (isNumeric)
                DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));
        }

        /// <summary>
        /// While editing, highlights the entered cell and its column header; column 0 is skipped.
        /// CellLeave clears these colours.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int column = DGV_voucher.CurrentCell.ColumnIndex;
            if (column != 0 && edit == 1)
            {
                DataGridViewColumn newColumn = DGV_voucher.Columns[column];
                {
                    newColumn.HeaderCell.Style.BackColor = Color.Orange;
                    newColumn.HeaderCell.Style.ForeColor = Color.Blue;
                    DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                    DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
                }
            }
        }

        /// <summary>
        /// Shows each cell's formatted value as its tooltip; a null value throws into the catch and
        /// leaves the tooltip unchanged.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Runs when the current cell is left. It commits the edit, clears the highlight colours
        /// and formats columns 4 to 7. It then clears every styled cell, blanks an unknown product
        /// code, blanks non-numeric quantities and prices, fills a default price when leaving
        /// column 1, and recomputes the totals.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Moves focus from the editing control back to the grid before EndEdit commits the
            // value.
            if (DGV_voucher.IsCurrentCellInEditMode)
            {
                DGV_voucher.Focus();
            }

            DGV_voucher.EndEdit();

            try
            {
                int cell = DGV_voucher.CurrentCell.ColumnIndex;
                int row = DGV_voucher.CurrentCell.RowIndex;

                if (cell != 0)
                {
                    DataGridViewColumn dGVCol = DGV_voucher.Columns[cell];
                    {
                        dGVCol.HeaderCell.Style.BackColor = System.Drawing.SystemColors.ButtonFace;
                        DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                        dGVCol.HeaderCell.Style.ForeColor = Color.Black;
                        DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                    }
                }

                if (edit == 1)
                {
                    this.Decimal_Point(4, 19);
                    this.Decimal_Point(5, 19);
                    this.Decimal_Point(6, 19);
                    // Column 7 uses the owner's column 18 digits, while quantities in columns 4 to
                    // 6 use column 19.
                    this.Decimal_Point(7, 18);
                }
            }
            catch { }

            // Resetting every cell style removes the CellEnter highlight wherever it was left; the
            // cost grows with rows times columns.
            for (int r = 0; r < DGV_voucher.RowCount; ++r)
            {
                for (int c = 0; c < DGV_voucher.ColumnCount; ++c)
                {
                    if (DGV_voucher.Rows[r].Cells[c].HasStyle)
                    {
                        DGV_voucher.Rows[r].Cells[c].Style = null;
                    }
                }
            }

            // This check also runs while browsing. A code with no match in search_get_prd1 blanks
            // the code, name and unit of the current row.
            if (prd.search_get_prd1(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 0)
            {
                DGV_voucher.CurrentRow.Cells[1].Value = "";
                DGV_voucher.CurrentRow.Cells[2].Value = "";
                DGV_voucher.CurrentRow.Cells[3].Value = "";
            }

            chk_numiric(4); chk_numiric(5); chk_numiric(6); chk_numiric(7); chk_numiric(8);

            if(edit==1 && e.ColumnIndex==1)
            {
                if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() == string.Empty && cmbDefultPrice.SelectedIndex > 0)
                {
                    // Default price entry n reads column n - 1 of the unit-1 price row; for
                    // example, the second list entry (index 1) reads column 0.
                    DGV_voucher.CurrentRow.Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                }
            }

            call_balance();

        }

        /// <summary>
        /// Blanks the given cell of the current row when its formatted text does not parse as a
        /// decimal; empty cells stay empty.
        /// </summary>
        private void chk_numiric(int cell)
        {
            DGV_voucher.EndEdit();

            decimal n;
            bool isNumeric = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out n);

            if (!isNumeric)
                DGV_voucher.CurrentRow.Cells[cell].Value = "";
        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int col = 0;
            try
            {
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }
            // The context menu appears only while editing, in column 0 and in whole-row mode, the
            // mode set by CellClick on column 0.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && edit == 1 && col == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Draws three kinds of cells itself: column headers, with the current column highlighted
        /// while editing; the row-number column; and the last row as a totals row. Any exception,
        /// such as there being no current cell, is swallowed before e.Handled is set, so that cell
        /// falls back to default painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush brush = new SolidBrush(System.Drawing.Color.Black);
                int col = DGV_voucher.CurrentCell.ColumnIndex;

                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                int x, y = e.CellBounds.Y; x = e.CellBounds.X;
                int w = e.CellBounds.Width, h = e.CellBounds.Height;

                // Header and totals text is drawn 5 pixels below the top of the cell.
                RectangleF textHeaderRectangle = new RectangleF(x, y + 5, w, h);

                Pen p = new Pen(DGV_voucher.GridColor, 1);

                for (int i = 0; i < DGV_voucher.ColumnCount; ++i)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        System.Drawing.Font f = new System.Drawing.Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        if (i == col && edit == 1) brush = new SolidBrush(Color.Blue); else brush = new SolidBrush(Color.Black);

                        if (i == col && edit == 1) e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, f, brush, textHeaderRectangle, strFormat);
                        e.Graphics.DrawRectangle(p, x, y, w, h);

                        e.Handled = true;
                        brush.Dispose();
                    }
                }

                for (int i = 0; i < DGV_voucher.RowCount; ++i)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        System.Drawing.Font f = new System.Drawing.Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush b = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Rows[i].Cells[0].Value.ToString(), f, b, e.CellBounds, strFormat);
                        e.Handled = true;
                        b.Dispose();
                    }
                }

                for (int i = 0; i < DGV_voucher.ColumnCount; ++i)
                {
                    // This pass runs after the row-number pass, so column 0 of the last row is
                    // drawn over as part of the totals row.
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        System.Drawing.Font f = new System.Drawing.Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush b = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                        if (i == 4) e.Graphics.DrawString(amt1, f, b, textHeaderRectangle, strFormat);

                        if (i == 5) e.Graphics.DrawString(amt2, f, b, textHeaderRectangle, strFormat);

                        if (i == 6) e.Graphics.DrawString(amt3, f, b, textHeaderRectangle, strFormat);

                        if (i == 8) e.Graphics.DrawString(amt4, f, b, textHeaderRectangle, strFormat);

                        if (i == 1) e.Graphics.DrawString("مجـــاميــع", f, b, textHeaderRectangle, strFormat);

                        e.Graphics.DrawRectangle(p, x, y, w, h);

                        e.Handled = true;
                        b.Dispose();
                    }
                }

            }
            catch { }

        }

        //عند النقعر المزدوح على اسم العمود يتم فتح نافذة الشاشة السريعة
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Opens the column search window for the double-clicked header, passing the grid, the
            // column and the current row. Columns 4 to 7 are flagged as numeric and read-only
            // columns set enable_replace. Any open copy found by name in Application.OpenForms is
            // closed first, so only one stays open.
            if (e.RowIndex == -1)
            {
                int DGVcol = DGV_voucher.Columns[e.ColumnIndex].Index;
                frmColumnsSearch fr = new frmColumnsSearch();
                if (DGVcol == 4 || DGVcol == 5 || DGVcol == 6 || DGVcol == 7)
                    fr.isNum = true;

                if (DGV_voucher.Columns[DGVcol].ReadOnly) fr.enable_replace = 1;

                fr.lblColName.Text = DGV_voucher.Columns[DGVcol].Name;

                fr.dgv = DGV_voucher;
                if (DGV_voucher.CurrentCell != null) fr.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                fr.col = DGV_voucher.Columns[e.ColumnIndex].Index;

                Form frmCS = Application.OpenForms["frmColumnsSearch"];
                if (frmCS != null) frmCS.Close();
                fr.Show(this);
            }
        }

        //القوائم المنسدلة والجداول
        private void dataGridView1_EditingControlShowing(
        object sender,
        DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;

                // Remove an existing event-handler, if present, to avoid 
                // adding multiple handlers when the editing control is reused.
                tb.PreviewKeyDown -=
                    new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);

                // Add the event handler. 
                tb.PreviewKeyDown +=
                    new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }

            // The whole product list is queried each time a cell editor opens, and column 1 of
            // each result becomes a suggestion.
            DataTable dt = new DataTable();
            dt = prd.search_get_prd("");

            System.Windows.Forms.AutoCompleteStringCollection items = new System.Windows.Forms.AutoCompleteStringCollection();

            foreach (DataRow row in dt.Rows)
            {
                items.Add(row[1].ToString());
            }

            // The editing TextBox is shared by all columns, so suggestions are turned on only for
            // column 1 and explicitly turned off for the others.
            TextBox autoText;

            // Reference the TextBox control.
            if (DGV_voucher.CurrentCell.ColumnIndex == 1)
            {
                autoText = e.Control as TextBox;

                if (autoText != null)
                {
                    autoText.AutoCompleteMode = AutoCompleteMode.Suggest;
                    autoText.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    autoText.AutoCompleteCustomSource = items;
                }

            }
            else
            {
                autoText = e.Control as TextBox;
                if (autoText != null)
                {
                    autoText.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }

        /// <summary>
        /// Keyboard handling while editing. It is attached to the grid and, through
        /// EditingControlShowing, to its editing TextBox. It maps F12, F4, F5 and Insert to their
        /// actions, resolves a typed product code on Enter in column 1, marks a stop column with
        /// Ctrl+S, and moves to the next cell on Enter.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(System.Object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) return;

            string prdtext = "";
            // The code as it was before resolution; units and default price are refilled only when
            // the resolved code differs from it.
            prdtext = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();

            int Currentrow, row, cell;
            try
            {
                Currentrow = DGV_voucher.CurrentCell.RowIndex;
                row = DGV_voucher.CurrentCell.RowIndex;
                cell = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                // With no current cell, the row and column are taken as 0.
                Currentrow = 0; row = 0; cell = 0;
            }

            if (e.KeyCode == Keys.F12)
            {
                dataGridView1_CellDoubleClick(DGV_voucher, new DataGridViewCellEventArgs(
                   DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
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

            if (e.KeyCode == Keys.Return)
                DGV_voucher.EndEdit();

            if (e.KeyCode == Keys.Return && cell == 1 && edit == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();

                // Exactly one match fills the name and the canonical code and takes the unit index
                // from column 3 of the match. Anything else opens the search dialog seeded with
                // the typed text.
                if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][3].ToString());
                    DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[1].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();

                    if (DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString() == string.Empty ) DGV_voucher.Rows[row].Cells[4].Value = "1";
                    if (DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != prdtext) str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString(), DGV_voucher, row, 3, 4, 5, 6, 1);
                    if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != prdtext)
                    {
                        DGV_voucher.Rows[row].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }    
                    this.row_num(DGV_voucher);
                    this.auto_size_col(DGV_voucher, 0);

                    // After a resolution, the cursor moves to the unit column of the same row.
                    DGV_voucher.CurrentCell = DGV_voucher[3, row];
                }
                else
                {
                    if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();

                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {//prd

                            DGV_voucher.Rows[row].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();

                            DGV_voucher.Rows[row].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                            if (DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[row].Cells[4].Value = "1";
                            // A product chosen in the dialog always starts at unit index 1, and
                            // its default price is read for unit 1.
                            str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString(), DGV_voucher, row, 3, 4, 5, 6, 1);
                            if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != prdtext)
                            {
                                DGV_voucher.Rows[row].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                            }
                            this.row_num(DGV_voucher);
                            this.auto_size_col(DGV_voucher, 0);

                            DGV_voucher.CurrentCell = DGV_voucher[3, row];
                        }//prd
                    }
                }
            }

            // Ctrl+S makes the current column the stop column and paints the columns after it
            // orange as a cue. DataBindingComplete repaints them after every rebind.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }

                try
                {
                    for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++) DGV_voucher.Columns[i].DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
                }
                catch { stopCol = 0; }

            }

            //set to next row
            if (e.KeyData == (Keys.Return) && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                DGV_voucher.EndEdit();

                // Example with 9 columns: with no stop column, Enter in column 8 wraps to column 1
                // of the next row. With stopCol 4, Enter in column 2 moves to column 3, and in
                // column 4 it wraps. The inner loop steps over hidden columns.
                int c = 0;
                if (stopCol == 0) c = DGV_voucher.ColumnCount; else c = stopCol + 1;

                int col = DGV_voucher.CurrentCell.ColumnIndex;
                int rowindex = DGV_voucher.CurrentCell.RowIndex;
                int rowC = DGV_voucher.CurrentCell.RowIndex;
                if (col < c-1)
                {
                    for (int i = col; i < DGV_voucher.ColumnCount-1; i++) if (!DGV_voucher.Columns[col+1].Visible) col++;
                    col++;
                }
                else
                {
                    col = 1;
                    rowindex++;
                }

                // Stepping onto the totals row appends a row to dt1, so the row just reached
                // becomes an ordinary line and a new totals row follows it.
                if (rowindex == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }

                // If the target cell cannot be made current, the cursor falls back to column 1 of
                // the following row, adding a row first when the move started on the
                // second-to-last row.
                try
                {
                    DGV_voucher.CurrentCell= DGV_voucher[col, rowindex];
                }
                catch
                {
                    if (rowC == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, rowindex + 1];
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                DGV_voucher.EndEdit();
            }
        }

        /// <summary>
        /// The Delete key never removes rows; deletion goes only through btnDelRow and its
        /// confirmation.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Appends a row to dt1, puts the cursor in column 1 of the former totals row, now the last
        /// editable line, and renumbers.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if(edit ==1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
                row_num(DGV_voucher);
                call_balance();
                DGV_voucher.Focus();
            }
        }

        /// <summary>
        /// Removes the selected rows after confirmation, always keeping the totals row, and stops
        /// when that is the only row. Editing state is enforced only by the button being enabled,
        /// and F4 arrives here only in edit mode. AcceptChanges then commits the removals in dt1.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (DGV_voucher.Rows.Count == 1) return;
            frmTowBtn.get_TowBtn.lblText.Text = ("الغاء سطر /اسطر ؟");

            frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();

            if (frmTowBtn.get_TowBtn.select == 0) { return; }
            try
            {
                foreach (DataGridViewRow item in DGV_voucher.SelectedRows)
                {
                    if (item.Index == DGV_voucher.Rows.Count - 1)
                    {
                        ;
                    }
                    else DGV_voucher.Rows.Remove(item);
                }
                row_num(DGV_voucher);
            }
            catch { }
            (DGV_voucher.DataSource as DataTable).AcceptChanges();
        }

        /// <summary>
        /// Copies the current cell's value from the nearest row above that has a non-empty value in
        /// the same column; for column 1 the name in column 2 is copied with it. Example: current
        /// row 5, rows 4 and 3 empty and row 2 holding "10" gives c = 3 and copies "10" from row 2.
        /// On row 0 the lookup of row -1 throws and nothing is copied.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int c = DGV_voucher.CurrentCell.RowIndex, i = DGV_voucher.CurrentCell.ColumnIndex;

                    for (int r = 0; r < DGV_voucher.Rows.Count; r++)
                    {
                        if (DGV_voucher.Rows[c - 1].Cells[i].Value.ToString() == string.Empty) c = c - 1;
                    }

                    DGV_voucher.CurrentRow.Cells[i].Value = DGV_voucher.Rows[c - 1].Cells[i].Value;

                    if (i == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[i].Value = DGV_voucher.Rows[c - 1].Cells[i].Value;
                        DGV_voucher.CurrentRow.Cells[i + 1].Value = DGV_voucher.Rows[c - 1].Cells[i + 1].Value;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Appends a row, shifts every row below the current one down by one, copying formatted
        /// text, and blanks columns 1 onward of the current row, which becomes the inserted line.
        /// The copied cells hold text rather than their earlier values.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if(edit==1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                int crow = DGV_voucher.CurrentCell.RowIndex;
                for (int i = DGV_voucher.RowCount - 1; i > crow; --i)
                {
                    for (int x = 0; x < DGV_voucher.Columns.Count; x++)
                    {
                        DGV_voucher.Rows[i].Cells[x].Value = DGV_voucher.Rows[i - 1].Cells[x].FormattedValue.ToString();
                    }
                }

                for (int i = 1; i < DGV_voucher.Columns.Count; i++)
                {
                    DGV_voucher.Rows[crow].Cells[i].Value = "";
                }
                this.row_num(DGV_voucher);
            }
        }

        /// <summary>
        /// Copies the current cell's value into the same column of every row below it, the totals
        /// row included.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int crow = DGV_voucher.CurrentCell.RowIndex;
            int ccell = DGV_voucher.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int i = crow + 1; i < DGV_voucher.RowCount; i++)
                        DGV_voucher.Rows[i].Cells[ccell].Value = DGV_voucher.Rows[crow].Cells[ccell].Value;
                }
            }
            catch { }

        }

        /// <summary>
        /// Rows move only while editing, but the row numbers are rewritten on every click.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_up();
                row_num(DGV_voucher);
            }
            catch { }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down();
                row_num(DGV_voucher);
            }
            catch { }
        }

        /// <summary>
        /// Swaps every cell of the first selected row with the row above, then selects the moved
        /// row. With no row selected, SelectedRows[0] throws into the caller's catch; the top row
        /// stays put.
        /// </summary>
        private void row_up()
        {
            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    Object value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value = value;
                }
                int tRow = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[tRow - 1].Selected = true;
            }

        }

        /// <summary>
        /// Stops at the second-to-last row, so a line is never swapped with the totals row.
        /// </summary>
        private void row_down()
        {
            if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    Object value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value = value;
                }
                int tRow = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[tRow + 1].Selected = true;
            }

        }

        #region     صفحة البطاقة
        /// <summary>
        /// Requires true in column 59 of the user's menu permissions. It opens the stock record
        /// form in mode 1 at the current row's product: column 1 of the lookup by id is shown as
        /// the record number and, minus one, used as the position. An empty or unknown code throws
        /// into the catch and nothing opens.
        /// </summary>
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gn = new ALTENIX.BL.Gen();
            DataTable dt = new DataTable();
            dt = gn.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][59].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmStockRecord frm = new frmStockRecord();
                try
                {
                    frm.mode = 1;
                    frm.txtPosition.Text = prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                    frm.position = Convert.ToInt32(prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                    frm.ShowDialog();
                }
                catch { }

            }
           
           
        }

        /// <summary>
        /// Creates a card after the same read-only check as Edit. The header row is inserted at
        /// once with the next id, before any save. The grid is rebuilt with ten blank rows (nine
        /// lines plus the totals row), and the shown position is set to the new record count, which
        /// save later turns back into position.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            edit = 1;

            txtID.Text = acc.get_last_Assembly_Kit_ID().Rows[0][0].ToString();

            acc.Add_assembly_kit_no(txtID.Text);

            txtRemarks.Clear();
            txtName.Clear();

            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch { }

            // Unbinding after the clears leaves the grid empty before dt1 is rebound.
            DGV_voucher.DataSource = null;

            dt = acc.get_last_Assembly_kt_no();

            dt1 = acc.get_last_assembly_kit_deteles(txtID.Text, Properties.Settings.Default.language);

            for (int i = 0; i < 10; i++) dt1.Rows.Add();

            DGV_voucher.DataSource = dt1;
            resize_dgv(DGV_voucher);

            this.row_num(DGV_voucher);
            // write comes after resize_dgv, which made every column read-only.
            this.write();
            try
            {
                txtPosition.Text = dt.Rows.Count.ToString();
            }
            catch { txtPosition.Text = "1"; }

            call_balance();

            enable_btn();

        }
        #endregion
        /// <summary>
        /// The data is loaded when the form is first shown, after layout, so the first column
        /// sizing uses the real grid width.
        /// </summary>
        private void frmAssemblyKit_Shown(object sender, EventArgs e)
        {
            load();
            this.auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// The context menu items forward to the row buttons, so they follow the same edit checks
        /// and confirmations.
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

        #endregion

        #region حفظ وحذف وطباعة

        /// <summary>
        /// اجراء الحفظ
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            // Recomputes line products and totals before the lines are written.
            call_balance();

            call_save();

        }
        /// <summary>
        /// The worker's DoWork immediately invokes save on the UI thread, while ShowDialog keeps
        /// the loading window modal here until save closes it. The completion handler acts only on
        /// an error: it closes the loading window and shows the message.
        /// </summary>
        public void call_save()
        {

            BackgroundWorker bw = null;
            bw = new BackgroundWorker();

            bw.DoWork += new DoWorkEventHandler(worker_DoWork);
            bw.RunWorkerCompleted += (s, ev) =>
            {
                if (ev.Error == null) return;
                frmLoading1.get_loading.Close();
                frmOK.get_Ok.lblText.Text = ev.Error.Message;
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            };
            
            bw.RunWorkerAsync();
                    frmLoading1.get_loading.ShowDialog();
                    frmLoading1.get_loading.Update();

        }
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                frmLoading1.get_loading.Update();
                save();

            }));

        }
        /// <summary>
        /// Sets the progress bar to the number of lines, excluding the totals row (11 grid rows
        /// give a maximum of 10). It updates the header and deletes the card's stored lines, then
        /// re-adds every line that has a code. The stored fields are columns 1, 3, 4, 5, 6 and 7 as
        /// formatted text; the name in column 2 and the product in column 8 are not passed.
        /// </summary>
        private void save()
        {
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();

                acc.update_assembly_kit_no(txtID.Text, txtName.Text, txtRemarks.Text);

                acc.Delete_Assembly_kit_update(txtID.Text);

                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {
                    try
                    {
                        if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                            acc.Add_assembly_kit_deteles(txtID.Text,
                            DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString(),
                            DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(),
                            DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString());
                    }
                    catch { }
                    frmLoading1.get_loading.progressBar1.Value = i + 1;
                    frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                    frmLoading1.get_loading.Update();
                }
                dt = acc.get_last_Assembly_kt_no();

                gen.updateUnitIndexInTable(txtID.Text);
                // The position comes from the shown number, which btnNew set to the new record
                // count, so a new card reloads as the last record.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                this.get_last_pruch_no();
                this.get_last_pruch_deteles();

                if (acc.get_last_assembly_kit_deteles(txtID.Text, Properties.Settings.Default.language).Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                }
                edit = 0;
                read();

                this.Disable_btn();

            // Navigation buttons are recomputed with the same rules as btnExit.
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
            // Closing the loading window ends the ShowDialog call in call_save.
            frmLoading1.get_loading.Close();
        }

        /// <summary>
        /// اجراء الحذف
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {

            // After the read-only check and a confirmation, deletes the card by id, refreshes the
            // balances and header list, steps back one record and reloads. Example: deleting the
            // first of 3 records gives position -1, which is clamped to 0 and shown as 1. Deleting
            // the only record leaves a shown position of 1 with Edit, Delete and Print off.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف البطاقة الحالية";

            frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();

            // After a delete the view steps back one record. If the last remaining record was
            // deleted, the shown position is held at 1 and edit, delete and print are disabled.
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                acc.Delete_assembly_kit(txtID.Text);

                position--;
                txtPosition.Text = (position + 1).ToString();

                gen.update_all_balance();

                dt = acc.get_last_Assembly_kt_no();

                if (position < 0 && dt.Rows.Count > 0)
                {
                    position = 0;
                    txtPosition.Text = "1";
                }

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

                // Loading may fail when no record remains at the position; the catch keeps the
                // form open.
                try
                {
                    this.get_last_pruch_no();
                    this.get_last_pruch_deteles();
                }
                catch { }

            }
        }

        /// <summary>
        /// اجراء الطباعة
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the grid with the kit name and the form's Name; an empty grid prints nothing.
            if (DGV_voucher.Rows.Count == 0) { return; }
            ALTENIX.BL.PrintDGV.Print_DataGridView(DGV_voucher, txtName.Text, Name);
        }

        #endregion

        /// <summary>
        /// Rebinding dt1 after a row is added resets column styles, so the orange cue for the
        /// columns after the stop column is painted again here; with no stop column, nothing
        /// changes.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0) return;
            for (int i = 0; i < DGV_voucher.ColumnCount; i++)
            {
                DGV_voucher.Columns[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }

            try
            {
                for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++) DGV_voucher.Columns[i].DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
            }
            catch { stopCol = 0; }
        }

        /// <summary>
        /// Shows the context menu for right-clicks anywhere on the grid while editing with column 0
        /// current, without the selection-mode check that CellMouseClick uses.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int col = 0;
            try
            {
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }
            if (e.Button == System.Windows.Forms.MouseButtons.Right && edit == 1 && col == 0)
            {
                contextMenuStrip1.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Toggles the grid between its designed bounds and filling its parent tab page. The size
        /// and location are saved before docking and restored after undocking, and the tooltip and
        /// icon switch with the state.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (IsFallScreen == false)
            {

                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;

                DGV_voucher.Dock = DockStyle.Fill;
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;

                DGV_voucher.Size = new Size(dgvW, dgvH);
                DGV_voucher.Location = new Point(dgvLocX, dgvLocY);

                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_full_screen_icon;
            }

        }
    }
}
