/*
 * Edits, saves, posts and prints the single opening-stock record: a header with date, remarks and
 * posted status, plus one grid line per product with unit, three quantities, price, value, rack,
 * store, expiry, serial, cost centre and part number. get_open_ent loads the lines into dt1 and
 * always appends one extra row, which CellPainting draws as the totals row, so most loops stop at
 * Rows.Count - 1. The form starts locked; btnEdit_Click sets edit to 1 and unlocks columns, and
 * save writes every line back, checks values, may post, then relocks and reloads. Cell events keep
 * values, totals and number formats current through call_balance and the digit settings in
 * Point_DT. Printing goes through an Access report fed by a Print table or through FastReport,
 * chosen by a program setting.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using ALTENIX.BL;

#endregion

namespace ALTENIX.PL.Stock
{
    public partial class frmOpenStock : Form
    {
        #region readonly-type declarations

        /// <summary>
        /// Used only by btnEdit_Click, where EnableEdit can refuse editing for the current posted
        /// status.
        /// </summary>
        private ALTENIX.BL.EinvoiceCls Einvoice = new BL.EinvoiceCls();
        /// <summary>
        /// Cost-centre lookup used when Enter is pressed on a code in column 14.
        /// </summary>
        private Coast cst = new Coast();
        /// <summary>
        /// Either print or prevew; set by btnPrint_Click, call_save and btnPrintPreviw_Click, and
        /// read by print and PrintFastReport to choose between printing and previewing.
        /// </summary>
        private string PrintMode = "";
        /// <summary>
        /// Last column that Enter visits before wrapping to the next row, set with Ctrl+S; 0 means
        /// no stop column.
        /// </summary>
        private int stopCol = 0;
        /// <summary>
        /// True until the first Shown event has finished its extra column sizing.
        /// </summary>
        private bool isLoading = true;
        /// <summary>
        /// Owner settings from gen.get_owner. Row 0 column 18 holds the fractional format for
        /// amounts and column 19 the one for quantities; column 14 enables the print offer after
        /// saving.
        /// </summary>
        private DataTable Point_DT = new DataTable();
        /// <summary>
        /// Table bound to DGV_voucher, read by column position: 0 line number, 1 product code, 2
        /// name, 3 unit, 4 to 6 quantities, 7 price, 8 value, 9 rack, 10 store, 11 line remarks, 12
        /// expiry, 13 serial, 14 and 15 cost-centre code and name, 16 part number. Its last row is
        /// the totals row.
        /// </summary>
        private DataTable dt1 = new DataTable();
        /// <summary>
        /// Business layer for the opening-stock header, its lines, the stored options and posting.
        /// </summary>
        private OpenStock acc = new BL.OpenStock();
        /// <summary>
        /// Store helper for unit conversion, unit positions, multi-unit prices, part numbers and
        /// store settings.
        /// </summary>
        private Stor str = new Stor();
        /// <summary>
        /// Set to 1 by save or check_error when any line failed; reset at the start of save and
        /// checked before posting.
        /// </summary>
        private int error = 0;
        private Gen gen = new ALTENIX.BL.Gen();
        /// <summary>
        /// A second Gen instance, used by save for the journal number lookups.
        /// </summary>
        private Gen set1 = new ALTENIX.BL.Gen();
        private Product prd = new ALTENIX.BL.Product();

        #endregion

        #region varible-type declarations

        /// <summary>
        /// Formatted totals over lines that have a product code: amt1, amt2 and amt3 sum quantity
        /// columns 4, 5 and 6, amt4 sums the value column 8. call_balance rewrites them,
        /// CellPainting draws them in the totals row, and amt4 decides whether posting is
        /// attempted.
        /// </summary>
        private string amt1 = "";
        private string amt2 = "";
        private string amt3 = "";
        private string amt4 = "";
        /// <summary>
        /// 0 while the record is locked, 1 while editing; set by btnEdit_Click and cleared by save,
        /// btnExit_Click and FormClosing. Almost every grid handler checks it before changing
        /// cells.
        /// </summary>
        public int edit = 0;
        /// <summary>
        /// Grid size and position saved by btnFullSecreen_Click before docking, used to restore it
        /// afterwards.
        /// </summary>
        private int dgvW;
        private int dgvH;
        private int dgvLocX;
        private int dgvLocY;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls, applies tooltips, loads remarks suggestions, turns on grid double
        /// buffering and hooks the yellow focus highlight onto every TextBox and ComboBox in the
        /// control tree. Data loading is left to frmOpenStock_Shown.
        /// </summary>
        public frmOpenStock()
        {
            InitializeComponent();
            ToolTripText TT = new ToolTripText();
            TT.frm = this;
            TT.tip = toolTip1;
            TT.Apply_toolTip();
            auto();
            // DoubleBuffered is protected on Control, so it is set through reflection; this
            // reduces flicker while CellPainting draws images into headers, number cells and the
            // totals row.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(DGV_voucher, true, null);



            // GetAll matches exact types, so controls derived from TextBox or ComboBox are not
            // collected and the is-checks below always pass.
            IEnumerable<Control> allTxt = GetAll(this, typeof(TextBox));
            IEnumerable<Control> allCMB = GetAll(this, typeof(ComboBox));
            foreach (Control c in allTxt) if (c is TextBox) { ((TextBox)c).LostFocus += new EventHandler(txt_leave); ((TextBox)c).Enter += new EventHandler(txt_enter); }
            foreach (Control c in allCMB) if (c is ComboBox) { ((ComboBox)c).LostFocus += new EventHandler(cmb_leave); ((ComboBox)c).Enter += new EventHandler(cmb_enter); }
        }
        /// <summary>
        /// Output slots for Stor.FNgetUnitIndex: the unit position currently shown in column 3 and
        /// the product's unit kind, which the unit cycling in CellDoubleClick uses to wrap around.
        /// </summary>
        private int UnitIndex = 0;
        private int UnitRdb = 0;

        #endregion
        /// <summary>
        /// True while the grid is docked to fill the form; toggled by btnFullSecreen_Click.
        /// </summary>
        private bool IsFallScreen = false;

        #region Methods

        /// <summary>
        /// Focus highlight: entered text boxes turn yellow and txt_leave sets them back to white on
        /// LostFocus; the ComboBox pair below does the same.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)(sender)).BackColor = Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        private void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)(sender)).BackColor = Color.Yellow;
        }

        private void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.White;
        }

        /// <summary>
        /// Fills the suggest-append list of txtRemarks from the first column of the main form's
        /// shared Remarks table; an empty table simply gives no suggestions.
        /// </summary>
        private void auto()
        {
            records acc = new BL.records();
            DataTable dt = new DataTable();
            dt = frmMain.get_main.Remarks;

            AutoCompleteStringCollection MyCollection1 = new AutoCompleteStringCollection();
            foreach (DataRow row in dt.Rows)
                MyCollection1.Add(row[0].ToString());



            this.txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtRemarks.AutoCompleteCustomSource = MyCollection1;

        }

        /// <summary>
        /// Sizes every column to its displayed content, then spreads leftover grid width evenly
        /// over the visible columns other than col and makes those widths their new minimums,
        /// leaving col to auto-size. Every caller passes 0, the line-number column. Returns at once
        /// when the grid has no columns.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0)
                return;

            Int32 sc_width = 0;
            Int32 frm_width = 0;
            int tot_col = 0;
            int sc = 0;

            // Each column auto-sizes to its displayed cells just long enough to measure a width,
            // then is switched back to None at that width so later edits do not resize it.
            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                dgv.Columns[c].MinimumWidth = 2;
                dgv.Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

                Int32 w = dgv.Columns[c].Width;
                dgv.Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[c].Width = w;
            }


            // frm_width sums the widths of visible columns except col; tot_col counts them and is
            // the divisor below.
            for (int c = 0; c < dgv.Columns.Count; c++)
                if (dgv.Columns[c].Visible && col != c)
                {
                    frm_width += dgv.Columns[c].Width;
                    tot_col++;
                }


            // Room for the vertical scrollbar is reserved only when the visible rows are taller
            // than the grid.
            if (dgv.Height >= dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
                sc = 0;
            else
                sc = SystemInformation.VerticalScrollBarWidth;

            // Leftover width: a grid of 1000 with other visible columns totalling 600, col at 50
            // and no scrollbar leaves 350, so each of 5 other columns grows by 70. A negative
            // result leaves the measured widths.
            sc_width = dgv.Width - frm_width - dgv.Columns[col].Width - sc;
            if (sc_width >= 0)
            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                if (dgv.Columns[c].Visible && col != c)
                {
                    // Integer division drops the remainder, so up to tot_col - 1 pixels stay
                    // unused; raising MinimumWidth keeps the column from later being made narrower
                    // than this.
                    dgv.Columns[c].Width += sc_width / tot_col;
                    dgv.Columns[c].MinimumWidth = dgv.Columns[c].Width;

                }
            }
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            // Sorting is off for all columns, so grid row order stays the DataTable order that
            // btnAddGroup and the Enter handler index into, and the last row stays the totals row.
            foreach (DataGridViewColumn dgvcol in dgv.Columns)
            {
                dgvcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

        }

        /// <summary>
        /// Unlocks the user-typed columns for editing mode: product code, the three quantities,
        /// price, rack, store, line remarks, serial and cost-centre code. Name, unit, value,
        /// expiry, cost-centre name and part number stay read-only and are filled by lookups,
        /// dialogs or call_balance. RowHeaderSelect lets single cells be selected.
        /// </summary>
        private void write()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            DGV_voucher.Columns[1].ReadOnly = false;
            DGV_voucher.Columns[4].ReadOnly = false;
            DGV_voucher.Columns[5].ReadOnly = false;
            DGV_voucher.Columns[6].ReadOnly = false;
            DGV_voucher.Columns[7].ReadOnly = false;
            DGV_voucher.Columns[9].ReadOnly = false;
            DGV_voucher.Columns[10].ReadOnly = false;
            DGV_voucher.Columns[11].ReadOnly = false;
            DGV_voucher.Columns[13].ReadOnly = false;
            DGV_voucher.Columns[14].ReadOnly = false;
        }

        /// <summary>
        /// Puts the buttons into editing mode: save, row, import and bulk-add buttons on, edit,
        /// print and export off, white backgrounds as a visual cue. It sets neither edit nor column
        /// read-only flags; btnEdit_Click pairs it with write.
        /// </summary>
        private void enable_btn()
        {
            Gen acc = new Gen();
            acc.update_all_balance();
            btnImportEnt.Enabled = true;
            btnAddGroup.Enabled = true;
            btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false;
            txtRemarks.Enabled = true;
            dtpDate.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            btnDelRow.Enabled = true;
            btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;
            btnAddNewRow.Enabled = true;
            btnEmportFromExel.Enabled = true;
            btnExportToExel.Enabled = false;
            BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage2.BackColor = Color.White;
            DGV_voucher.BackgroundColor = Color.White;
        }

        /// <summary>
        /// Reverse of enable_btn for the locked state, with grey backgrounds; callers pair it with
        /// read and edit = 0.
        /// </summary>
        private void Disable_btn()
        {
            Gen acc = new Gen();
            acc.update_all_balance();
            btnImportEnt.Enabled = false;
            btnAddGroup.Enabled = false;
            btnDuplicateAll.Enabled = false;
            txtRemarks.Enabled = false;
            dtpDate.Enabled = false;
            btnSave.Enabled = false;
            btnEdit.Enabled = true;
            btnDelRow.Enabled = false;
            btnDuplicate.Enabled = false;
            btnInertRow.Enabled = false;
            btnPrint.Enabled = true;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnAddNewRow.Enabled = false;
            btnExportToExel.Enabled = true;
            btnEmportFromExel.Enabled = false;
            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage2.BackColor = SystemColors.ButtonFace;
            BackColor = SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = SystemColors.ButtonFace;
        }

        /// <summary>
        /// Locks every grid column and returns to whole-row selection for browsing.
        /// </summary>
        private void read()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int c = 0; c < DGV_voucher.Columns.Count; c++)
            {
                DGV_voucher.Columns[c].ReadOnly = true;
            }
        }
        /// <summary>
        /// Writes 1-based numbers as text into column 0 of every row, totals row included.
        /// CellPainting draws column 0 from this value, so it has to run again after rows are
        /// added, removed or moved.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            // this routine num  rows 
            foreach (DataGridViewRow d in dgv.Rows)
                d.Cells[0].Value = (d.Index + 1).ToString();
        }

        /// <summary>
        /// Full refresh from the database. Point_DT is read first because call_balance, reached
        /// through get_open_ent, formats numbers with its digit settings; read_option runs before
        /// read_col_option because column visibility comes from the checkboxes it sets.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            Point_DT = gen.get_owner();    // get no of point from set data base
            // The price-name list fills cmbDefultPrice; its selected index later picks which price
            // column is copied into new lines.
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";
            this.BringToFront();
            Focus();
            // KeyPreview lets frmOpenStock_KeyDown see the function keys before the focused
            // control does.
            KeyPreview = true;
            WindowState = FormWindowState.Maximized;
            get_open_ent();
            get_last_ent_no();
            auto_size_col(DGV_voucher, 0);
            read();
            read_option();
            read_col_option();

        }
        /// <summary>
        /// Columns 4 to 14 of the first row from get_open_Stock_no each drive one option control. A
        /// missing row or failing conversion leaves the remaining controls unchanged because the
        /// catch is empty. Afterwards, if the price combo is on its first entry, its text is
        /// replaced with column 8 of the store settings.
        /// </summary>
        private void read_option()
        {
            //this routine read option from dataBase
            DataTable dt = new DataTable();
            dt = acc.get_open_Stock_no();
            try
            {
                chkStor.Checked =                       Convert.ToBoolean(dt.Rows[0][4].ToString());  // chk storage
                ChkQty.Checked =                        Convert.ToBoolean(dt.Rows[0][5].ToString());
                chkRak.Checked =                        Convert.ToBoolean(dt.Rows[0][6].ToString());  
                chkRemarks.Checked =                    Convert.ToBoolean(dt.Rows[0][7].ToString());  
                chkUnit.Checked =                       Convert.ToBoolean(dt.Rows[0][8].ToString());  
                ChkQty1.Checked =                       Convert.ToBoolean(dt.Rows[0][9].ToString());
                chkExpiryDate.Checked =                 Convert.ToBoolean(dt.Rows[0][10].ToString()); 
                chkSN.Checked =                         Convert.ToBoolean(dt.Rows[0][11].ToString()); 
                chkCost.Checked =                       Convert.ToBoolean(dt.Rows[0][12].ToString()); 
                cmbDefultPrice.Text =                                     dt.Rows[0][13].ToString();
                chkPartNum.Checked =                    Convert.ToBoolean(dt.Rows[0][14].ToString()); // partNumber
            }
            catch
            {

            }
            //if price point = first price from setting
            if (cmbDefultPrice.SelectedIndex == 0) cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();
        }

        /// <summary>
        /// Columns 1, 2 and 3 of the header row hold date, remarks and posted status; at least one
        /// header row has to exist.
        /// </summary>
        public void  get_last_ent_no()
        {
            //this routine load voucher selected
            //since the voucher has not been selected from serarch form
            //this routine load last voucher and get no voucher

            DataTable dt = new DataTable();
            dt = acc.get_open_Stock_no();
            // With no saved date the picker is set to 1 January of the year it currently holds.
            if (dt.Rows[0][1].ToString() == string.Empty)
            {
                dtpDate.Value = new DateTime(dtpDate.Value.Year, 1, 1);
            }
            else dtpDate.Text = dt.Rows[0][1].ToString();
            txtRemarks.Text = dt.Rows[0][2].ToString();
            lblPost.Text = dt.Rows[0][3].ToString();
            // Light blue marks a posted record and yellow anything else; this same label text is
            // tested before editing, printing and posting.
            if (lblPost.Text == "مرحل")
                lblPost.BackColor = Color.LightBlue;
            else

                lblPost.BackColor = Color.Yellow;
        }

        /// <summary>
        /// dt1 is replaced by a fresh detail table and rebound, then totals and column widths are
        /// recalculated.
        /// </summary>
        public void get_open_ent()
        {
            // this routine get all details of voucher no from database &fill datatable
            try
            {
                // Columns are cleared so the new table's schema regenerates them; Rows.Clear on a
                // data-bound grid throws, hence the empty catch.
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();

            }
            catch { }
            dt1 = acc.get_stock_open_detels();
            // With no saved lines, two blank lines are added so there is somewhere to type.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }
            // One extra row is always appended as the totals row: 5 saved lines give 6 grid rows,
            // and loops ending at Rows.Count - 1 skip it.
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            call_balance();
            auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// Totals are recalculated first so amt4 reflects the current cells when save decides
        /// whether to post.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            call_balance();
            call_save();

        }
        /// <summary>
        /// Runs save under the modal loading dialog, then, when column 14 of the owner settings is
        /// true and the record ended up posted, offers to print it at once.
        /// </summary>
        public void call_save()
        {
            // The worker only marshals save back onto the UI thread through Invoke, so the work
            // runs inside the message loop of the loading dialog shown next; ShowDialog returns
            // once save or the error handler closes that dialog.
            System.ComponentModel.BackgroundWorker save = null;
            save = new System.ComponentModel.BackgroundWorker();
            save.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            save.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
            // Reached only after the loading dialog closes, so lblPost already shows the outcome
            // of save.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل")
            {
                PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1)
                callPrint();
            }
        }

        /// <summary>
        /// Runs on a pool thread but invokes all its work onto the UI thread because save touches
        /// controls. An exception from save closes the loading dialog and shows the message in red.
        /// </summary>
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
            {
                frmLoading1.get_loading.Update();
                try { save(); }
                catch (Exception ex)
                {
                    frmLoading1.get_loading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }));
        }

        /// <summary>
        /// Gate before posting: returns 1 to abort and 0 to proceed. The user needs the posting
        /// right in column 5 of their admin-user row. A date before today or outside the financial
        /// period must each be confirmed, and even a confirmed one is refused unless column 1 of
        /// the admin options allows it.
        /// </summary>
        private int chk_date_validate()
        {
            ALTENIX.BL.Gen acc = new Gen();

            if (!(Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString())))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            else
            {
                bool d = false;
                bool t = false;
                // Today's short date converted back gives midnight, so any earlier date counts as
                // previous while any time today does not; d records that the user accepted it.
                if (dtpDate.Value < Convert.ToDateTime(System.DateTime.Now.ToShortDateString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1)
                        return 1;
                    d = true;
                }
                // The period comes from columns 1 and 2 of get_co_name. The lower bound compares
                // the full value, the upper bound only the date part, so the last day is accepted
                // at any time of day.
                if (dtpDate.Value < Convert.ToDateTime(acc.get_co_name().Rows[0][1].ToString()) || dtpDate.Value.Date > Convert.ToDateTime(acc.get_co_name().Rows[0][2].ToString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1)
                        return 1;
                    t = true;
                }

                // Both confirmations are asked first, then a single permission check refuses
                // either one.
                if (!(Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString())) && (d || t))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// this routine posts the opening balances
        /// </summary>
        private void post_entry()
        {
            // Totals are recomputed so the non-zero check uses the current value sum; a zero total
            // leaves the posted status as it is.
            call_balance();
            if (Convert.ToDecimal(amt4) != 0)    
            
                {
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.Text ="ترحيل أرصدة البداية ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                // Yes posts the header and the opening-balance entries; any other answer marks
                // both unposted.
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // Date validation runs after the confirmation; an abort returns without
                    // changing the status.
                    if (chk_date_validate() == 1) return;
                    acc.post_open_Stock("مرحل");
                    acc.post_ent_deteles("الأرصدة الافتتاحية", "مرحل");
                    lblPost.Text = "مرحل";
                    lblPost.BackColor = Color.LightBlue;
                }

                else
                {
                    acc.post_open_Stock("غير مرحل");
                    acc.post_ent_deteles("القيد الافتتاحي", "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                }

                }   //END OF  if (Convert.ToDecimal(amt4) != 0)

        }
        /// <summary>
        /// Finds the journal number, deletes the existing opening-balance entries, updates the
        /// header, then inserts one detail per line that has a product code. Insert failures and
        /// lines without a value set error and mark the record unposted; only an error-free,
        /// validated save with a non-zero total reaches posting. Ends by locking the form and
        /// reloading from the database.
        /// </summary>
        private void save()
        {
            string jv_no = "";
            int process = 0;
            error = 0;
            // Reuses the journal number of an existing opening-balance operation, otherwise takes
            // the one from get_last_op, so saving again keeps the same number.
            if ((set1.Chech_op_exist("الأرصدة الافتتاحية").Rows.Count) != 0)
                jv_no = set1.Chech_op_exist("الأرصدة الافتتاحية").Rows[0][0].ToString();
            else
                jv_no = set1.get_last_op().Rows[0][0].ToString();
            // Old entries are deleted before reinserting, so lines removed from the grid disappear
            // from the database; a line whose insert throws is skipped while the others continue.
            acc.delete_ent_for_update(Convert.ToString("الأرصدة الافتتاحية"));
            acc.update_open_Stock(dtpDate.Value, txtRemarks.Text, lblPost.Text);
            // Progress counts data lines only, without the totals row.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (Convert.ToInt32(DGV_voucher.Rows.Count) - 1).ToString();
            frmLoading1.get_loading.Update();
            for (int c = 0; c < DGV_voucher.Rows.Count - 1; c++)
            {
                try
                {
                    // Lines without a product code are skipped but still advance the progress bar.
                    if (DGV_voucher.Rows[c].Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        // Arguments follow the business layer's order, not grid order: code, unit,
                        // store, three quantities, price, rack, date, operation name, line
                        // remarks, journal number, expiry, serial, cost-centre code.
                        acc.add_open_stock_deteles(
                            Convert.ToString(DGV_voucher.Rows[c].Cells[1].FormattedValue.ToString()), Convert.ToString(DGV_voucher.Rows[c].Cells[3].FormattedValue.ToString()), Convert.ToString(DGV_voucher.Rows[c].Cells[10].FormattedValue.ToString()),
                            Convert.ToString(DGV_voucher.Rows[c].Cells[4].FormattedValue.ToString()), Convert.ToString(DGV_voucher.Rows[c].Cells[5].FormattedValue.ToString()), Convert.ToString(DGV_voucher.Rows[c].Cells[6].FormattedValue.ToString()),
                            Convert.ToString(DGV_voucher.Rows[c].Cells[7].FormattedValue.ToString()), Convert.ToString(DGV_voucher.Rows[c].Cells[9].FormattedValue.ToString()), dtpDate.Value,
                            Convert.ToString("الأرصدة الافتتاحية"),
                            Convert.ToString(DGV_voucher.Rows[c].Cells[11].FormattedValue.ToString()), jv_no, DGV_voucher.Rows[c].Cells[12].FormattedValue.ToString(), DGV_voucher.Rows[c].Cells[13].FormattedValue.ToString(), DGV_voucher.Rows[c].Cells[14].FormattedValue.ToString()
                            );
                    }
                    frmLoading1.get_loading.progressBar1.Value = c + 1;
                    frmLoading1.get_loading.lblCounter.Text = (c + 1).ToString();
                    frmLoading1.get_loading.Update();
                }
                catch
                {
                    // The user is warned about the first failing line and asked whether to keep
                    // being warned; answering no sets process so later failures are silent. Every
                    // failure still marks the record unposted and sets error.
                    if (process == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (c + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();

                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                            process = 1;


                    }

                    acc.post_open_Stock("غير مرحل");
                    acc.post_ent_deteles(Convert.ToString("الأرصدة الافتتاحية"), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    error = 1;

                }

            }

            // Values and totals are refreshed from the grid before check_error reads column 8.
            call_balance();

            
            // check_error can also set error, so a line with a code but no value blocks posting as
            // well.
            check_error();

            // Closing the loading dialog here ends the ShowDialog in call_save; the early returns
            // below happen after it.
            frmLoading1.get_loading.Close();
            // Posting process 
            if (gen.CalCardValidate("الأرصدة الافتتاحية", "")) return;
            // CalCardValidate returning true, or any line error, stops before posting and leaves
            // the form in editing mode with the grid as typed.
            if (error == 1) return;
            // Posting is offered only when the total value is non-zero.
            if (Convert.ToDecimal(amt4) != 0) {  post_entry(); }
            // Back to read-only mode and a reload, so grid and header show what was stored.
            Disable_btn();
            read();
            edit = 0;
            get_open_ent();
            get_last_ent_no();
        }

        /// <summary>
        /// Sets error and shows one message for each line that has a product code but an empty
        /// value in column 8; call_balance leaves column 8 empty when quantity or price is missing.
        /// </summary>
        private void check_error()
        {
            for (int c = 0; c < (DGV_voucher.Rows.Count - 1); c++)
            {
                if (DGV_voucher.Rows[c].Cells[8].FormattedValue.ToString() == string.Empty &&
                    DGV_voucher.Rows[c].Cells[1].FormattedValue.ToString()!=string.Empty)
                 
                {
                    error = 1;
                    frmOK.get_Ok.lblText.Text = "لا يوجد قيمة عند السطر " + (c + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Switches to editing after several gates: UserCmdMsg and EnableEdit can cancel outright,
        /// column 4 of the admin-user row marks a read-only user, and a posted record must first be
        /// unposted, which needs column 3 of that row. Then the grid is padded if empty, numbered
        /// and unlocked.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("11",3)) return;
            if (Einvoice.EnableEdit(lblPost.Text)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Editing a posted record requires unposting it first; declining returns with the
                // record untouched.
                if (lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل الأرصدة الافتتاحية";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        if (!(Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString())))
                        {
                            frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }
                        // Header and opening-balance entries are both unposted before editing
                        // starts.
                        acc.post_open_Stock("غير مرحل");
                        acc.post_ent_deteles(Convert.ToString("الأرصدة الافتتاحية"), "غير مرحل");
                        lblPost.Text = "غير مرحل";
                        lblPost.BackColor = Color.Yellow;
                    }
                    else return;
                }


                // An empty grid gets ten blank rows to type into.
                if (DGV_voucher.Rows.Count == 0)
                {
                    for (int c = 0; c < 10; c++)
                        dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                }
                auto_size_col(DGV_voucher, 0);
                row_num(DGV_voucher);
                // edit = 1 turns on the editing branches of the grid handlers, then buttons and
                // columns are unlocked.
                edit = 1;
                enable_btn();
                write();
            }
        }

        /// <summary>
        /// In editing mode opens the lookup that belongs to the double-clicked column: product
        /// search, cost-centre search, unit cycling, rack, price list, store, expiry-date picker or
        /// serial search. Each branch skips the totals row. F12 in dataGridView1_PreviewKeyDown
        /// routes here too.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_voucher.RowCount == 0)
                return;
            // The row comes from CurrentCell, not from e, so F12 and the mouse both act on the
            // current row.
            int rowindex = DGV_voucher.CurrentCell.RowIndex;

            if (e.RowIndex != -1)
            {

                // Precondition shared by the branches: edit is 1 and the current row is not the
                // totals row.
                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    try
                    {
                        // An existing code is handed to the product search through the PrdID
                        // setting.
                        if (DGV_voucher.Rows[rowindex].Cells[1].FormattedValue.ToString() != string.Empty)
                            Properties.Settings.Default.PrdID = DGV_voucher.Rows[rowindex].Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            // Marking the cell dirty and ending the edit commits pending typing
                            // before the values are overwritten.
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[rowindex].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[rowindex].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (DGV_voucher.Rows[rowindex].Cells[4].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[rowindex].Cells[4].Value = "1";
                            // Fills unit and quantity columns 3 to 6 for unit position 1 from the
                            // quantity in column 4; a new line first gets quantity 1.
                            str.FNgetPrdUnits(DGV_voucher.Rows[rowindex].Cells[1].Value.ToString(), 1,
                                DGV_voucher.Rows[rowindex].Cells[4].FormattedValue.ToString(),
                               DGV_voucher, rowindex, 3, 4, 5, 6, 1);
                            auto_size_col(DGV_voucher, 0);
                            // Focus jumps to the first quantity so it can be typed next.
                            DGV_voucher.CurrentCell = DGV_voucher[4, rowindex];
                        }
                    }
                    catch
                    { }
                }
                // Cost-centre code and name go into columns 14 and 15; mode 1 is set on the shared
                // search form before it is shown.
                if (e.ColumnIndex == 14 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    try
                    {
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;

                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                        if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                        {
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[rowindex].Cells[14].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[rowindex].Cells[15].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[15, rowindex];
                        }
                    }
                    catch { }
                }
                // Each double-click on the unit moves the line to the product's next unit and
                // recalculates the quantities in that unit.
                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    str.FNgetUnitIndex(DGV_voucher.Rows[rowindex].Cells[3].Value.ToString(), DGV_voucher.Rows[rowindex].Cells[1].Value.ToString(),
                        ref UnitIndex, ref UnitRdb);
                    // Kind 1 never advances. Kinds 2 and 4 wrap after position 2, kinds 3 and 5
                    // after 3: kind 3 at position 3 goes to 4 and wraps to 1.
                    if (UnitRdb != 1) UnitIndex++;
                    if ((UnitRdb == 2 || UnitRdb == 4) && UnitIndex > 2) UnitIndex = 1;
                    if ((UnitRdb == 3 || UnitRdb == 5) && UnitIndex > 3) UnitIndex = 1;

                    // Quantity column 4 is kept and the other quantity columns are recomputed for
                    // the new unit, then reformatted with the quantity digits in column 19 of
                    // Point_DT.
                    str.FNgetPrdUnits(DGV_voucher.Rows[rowindex].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[rowindex].Cells[4].Value.ToString(),
                        DGV_voucher, rowindex, 3, 4, 5, 6, 1);
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }
                if (e.ColumnIndex == 9 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    frmRak.get_Rak.ShowDialog();
                    if (frmRak.get_Rak.select == 1)
                        DGV_voucher.CurrentRow.Cells[9].Value = frmRak.get_Rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();

                }
                // The product's price list fills column 7; totals are recalculated even when the
                // dialog is cancelled.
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
                if (e.ColumnIndex == 10 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {

                    frmStor.get_Stor.ShowDialog();
                    if (frmStor.get_Stor.select == 1)
                        DGV_voucher.CurrentRow.Cells[10].Value = frmStor.get_Stor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();

                }
                // A new picker is created each time, and the chosen value goes into the read-only
                // expiry column 12.
                if (e.ColumnIndex == 12 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {

                    ALTENIX.PL.frmSelectDate find_open_date = new ALTENIX.PL.frmSelectDate();
                    find_open_date.ShowDialog();
                    if (find_open_date.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[12].Value = find_open_date.dtpDate.Value;
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
                // The serial comes from column 2 of the serial search grid.
                if (e.ColumnIndex == 13 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmSearchPrdSerial fs = new frmSearchPrdSerial();
                    fs.ShowDialog();
                    if (fs.select)
                    {
                        DGV_voucher.CurrentRow.Cells[13].Value = fs.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
            }
        }
        /// <summary>
        /// Recomputes each line's value as quantity 1 times price, then sums quantities 1, 2, 3 and
        /// values over lines with a product code into amt1 to amt4 and the two total labels. A line
        /// whose text does not convert skips the rest of that line only.
        /// </summary>
        private void call_balance()
        {
            int col = DGV_voucher.CurrentCell.ColumnIndex;
            amt1 = "0";
            amt2 = "0";
            amt3 = "0";
            amt4 = "0";
            decimal M = 0;
            decimal N = 0;
            decimal O = 0;
            decimal J = 0;
            // The totals row is left out.
            for (int z = 0; z < DGV_voucher.Rows.Count - 1; z++)
            {
                try
                {

                    // Column 8 is summed before it is recomputed below, so J takes each line's
                    // value as it stood before this pass; the next call sees the new values.
                    if (DGV_voucher.Rows[z].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[z].Cells[1].FormattedValue.ToString() != string.Empty) M += Convert.ToDecimal(DGV_voucher.Rows[z].Cells[4].FormattedValue.ToString());
                    if (DGV_voucher.Rows[z].Cells[5].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[z].Cells[1].FormattedValue.ToString() != string.Empty) N += Convert.ToDecimal(DGV_voucher.Rows[z].Cells[5].FormattedValue.ToString());
                    if (DGV_voucher.Rows[z].Cells[6].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[z].Cells[1].FormattedValue.ToString() != string.Empty) O += Convert.ToDecimal(DGV_voucher.Rows[z].Cells[6].FormattedValue.ToString());
                    if (DGV_voucher.Rows[z].Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[z].Cells[1].FormattedValue.ToString() != string.Empty) J += Convert.ToDecimal(DGV_voucher.Rows[z].Cells[8].FormattedValue.ToString());

                    // Value = quantity in column 4 × price: 3 × 2.5 gives 7.5. A line missing
                    // either, or without a product code, gets an empty value.
                    if (DGV_voucher.Rows[z].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[z].Cells[7].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[z].Cells[1].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[z].Cells[8].Value = (Convert.ToDecimal(DGV_voucher.Rows[z].Cells[4].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[z].Cells[7].FormattedValue.ToString())).ToString();
                    else
                        DGV_voucher.Rows[z].Cells[8].Value = "";

                    // The value is parsed again and formatted with thousands separators and the
                    // amount digits from column 18 of Point_DT.
                    if (DGV_voucher.Rows[z].Cells[8].FormattedValue.ToString() != string.Empty)

                        DGV_voucher.Rows[z].Cells[8].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[z].Cells[8].Value.ToString())));
                }
                catch { }

            }
            // Column 19 of Point_DT gives the fractional format for quantities and column 18 for
            // amounts; the text is placed after #,0. so if it held 00, 1234.5 would show as
            // 1,234.50.
            amt1 = (string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", M));
            amt2 = (string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", N));
            amt3 = (string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", O));
            amt4 = (string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", J));

            // Only total value and first-quantity total have labels; the other totals appear only
            // in the painted totals row.
            txtAmount.Text = amt4;
            lblQtyCount.Text = amt1;

        }
        /// <summary>
        /// Paints three kinds of cells and marks them handled: column headers on a background
        /// image, with the current column in blue on its own image while editing; column 0 cells
        /// with the line number; and every cell of the last row as the totals row, showing amt1,
        /// amt2, amt3 and amt4 under columns 4, 5, 6 and 8 and a caption under column 1. Exceptions
        /// are swallowed.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                int tt = DGV_voucher.CurrentCell.ColumnIndex;
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                int cellx; int celly = e.CellBounds.Y; cellx = e.CellBounds.X;
                int cellwidth = e.CellBounds.Width; int cellheight = e.CellBounds.Height;
                RectangleF rec = new RectangleF(Convert.ToSingle(cellx), Convert.ToSingle(celly + 5), Convert.ToSingle(cellwidth), Convert.ToSingle(cellheight));
                Pen gridLinePen = new Pen(DGV_voucher.GridColor, 1);
                // These loops only compare e against each index; each painting call handles one
                // cell.
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {

                        Font headerFont = new Font("Times New Roman", 11, FontStyle.Bold,
                                                  GraphicsUnit.Point);

                        if (i == tt && edit == 1)
                            brush = new SolidBrush(Color.Blue);

                        else
                            brush = new SolidBrush(Color.Black);

                        if (i == tt && edit == 1)
                            e.Graphics.DrawImage(Properties.Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText,
                        headerFont, brush, rec, format);
                        e.Graphics.DrawRectangle(gridLinePen, cellx, celly, cellwidth, cellheight);
                        e.Handled = true;
                        brush.Dispose();
                    }

                }

                // Line-number cells; the totals row also matches here but is painted over by the
                // loop below.
                for (int i = 0; i < DGV_voucher.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {


                        Font rowhead = new Font("Times New Roman", 11, FontStyle.Bold,
                                              GraphicsUnit.Point);
                        SolidBrush forcolor = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Rows[i].Cells[0].Value.ToString(),
                         rowhead, forcolor, e.CellBounds, format);
                        e.Handled = true;
                        forcolor.Dispose();
                    }

                }
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font fonttot = new Font("Times New Roman", 11, FontStyle.Bold,
                                            GraphicsUnit.Point);
                        SolidBrush fcolortotal = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        // rec starts 5 pixels below the cell top, so totals text sits a little
                        // lower than the top edge.
                        if (i == 4)
                            e.Graphics.DrawString(amt1,
                         fonttot, fcolortotal, rec, format);
                        if (i == 5)
                            e.Graphics.DrawString(amt2,
                         fonttot, fcolortotal, rec, format);
                        if (i == 6)
                            e.Graphics.DrawString(amt3,
                         fonttot, fcolortotal, rec, format);
                        if (i == 8)
                            e.Graphics.DrawString(amt4,
                         fonttot, fcolortotal, rec, format);
                        if (i == 1)
                            e.Graphics.DrawString("مجـــاميــع",
                         fonttot, fcolortotal, rec, format);
                        e.Graphics.DrawRectangle(gridLinePen, cellx, celly, cellwidth, cellheight);
                        e.Handled = true;
                        fcolortotal.Dispose();
                    }


                }
            }

            catch
            { }


        }



        /// <summary>
        /// While editing, a click in column 0 switches to whole-row selection so the row menu and
        /// row moves act on full rows; any other column switches back to cell selection.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int val = 0;
            try
            {
                val = DGV_voucher.CurrentCell.ColumnIndex;

            }
            catch { }

            if (val == 0 && edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
                if (edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        /// <summary>
        /// After a quantity edit, converts the typed amount into the product's other units, then
        /// renumbers, retotals and reformats the quantities. Ignored while locked.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0) return;
            int colindex = DGV_voucher.CurrentCell.ColumnIndex;
            int rowindex = DGV_voucher.CurrentCell.RowIndex;

            // flag is false only when one of the quantity columns 4, 5 or 6 was edited.
            bool flag = edit == 1 && (colindex == 4 || colindex == 5 || colindex == 6) ? false : true;
            if (!flag)
            {
                int val = 0;
                // val tells FNgetPrdUnits which quantity was typed: 1 for column 4, 2 for column
                // 5, 3 for column 6.
                if (colindex == 4) val = 1;


                if (colindex == 5) val = 2;

                if (colindex == 6) val = 3;
                // The unit position shown in column 3 is looked up first so conversion starts from
                // it; chk_numiric clears non-numeric input before converting.
                str.FNgetUnitIndex(DGV_voucher.Rows[rowindex].Cells[3].Value.ToString(), DGV_voucher.Rows[rowindex].Cells[1].Value.ToString(),
                    ref UnitIndex, ref UnitRdb);
                chk_numiric(colindex);
                str.FNgetPrdUnits(DGV_voucher.Rows[rowindex].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[rowindex].Cells[colindex].Value.ToString(),
                    DGV_voucher, rowindex, 3, 4, 5, 6, val);
            }
            row_num(DGV_voucher);
            call_balance();
            if (edit == 1)
            {
                Decimal_Point(4, 19);
                Decimal_Point(5, 19);
                Decimal_Point(6, 19);

            }
        }

        /// <summary>
        /// Highlights the entered cell and its header while editing; dataGridView1_CellLeave undoes
        /// it.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int colindex = DGV_voucher.CurrentCell.ColumnIndex;
            int rowindex = DGV_voucher.CurrentCell.RowIndex;
            if (colindex != 0 && edit == 1)
            {
                DataGridViewColumn column = DGV_voucher.Columns[colindex];
                column.HeaderCell.Style.BackColor = Color.Orange;
                column.HeaderCell.Style.ForeColor = Color.Blue;
                DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
            }


        }

        /// <summary>
        /// Shows each cell's value as its tooltip; null values throw inside the try and simply get
        /// none.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];


                cell.ToolTipText = e.Value.ToString();

            }
            catch
            { }

        }

        /// <summary>
        /// On leaving any cell: commits the edit, resets highlights, reformats quantities and
        /// price, clears unknown product and cost-centre codes, empties non-numeric quantities and
        /// price, fills default price and part number for a new code, and retotals.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

            if (DGV_voucher.IsCurrentCellInEditMode)
            {
                DGV_voucher.Focus();

            }
            // The typed value is committed before it is checked below.
            DGV_voucher.EndEdit();
            try
            {
                int colindex = DGV_voucher.CurrentCell.ColumnIndex;
                int rowindex = DGV_voucher.CurrentCell.RowIndex;
                if (colindex != 0)
                {
                    DataGridViewColumn column = DGV_voucher.Columns[colindex];
                    column.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                    column.HeaderCell.Style.ForeColor = Color.Black;
                    DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                }
                // Quantities use the digits from column 19 of Point_DT, price column 7 uses column
                // 18.
                if (edit == 1)
                {
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    Decimal_Point(7, 18);
                }

            }
            catch
            {
            }

            // Every per-cell style is reset, which also removes the yellow and blue from
            // dataGridView1_CellEnter; this walks all rows times all columns on each cell leave.
            for (int i = 0; i < DGV_voucher.RowCount; i++)
            {
                for (int j = 0; j < DGV_voucher.ColumnCount; j++)
                    if (DGV_voucher.Rows[i].Cells[j].HasStyle)
                    {
                        DGV_voucher.Rows[i].Cells[j].Style = null;
                    }
            }

            // A code that search_get_prd1 does not find clears code, name and unit.
            if (prd.search_get_prd1(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 0)
            {
                DGV_voucher.CurrentRow.Cells[1].Value = string.Empty;
                DGV_voucher.CurrentRow.Cells[2].Value = string.Empty;
                DGV_voucher.CurrentRow.Cells[3].Value = string.Empty;
            }

            // Cost-centre codes are checked against the main form's cached CostCard table, with
            // SqlText doubling any apostrophe inside the quoted filter literal; an unknown code
            // clears code and name.
            if (frmMain.get_main.CostCard.Select("[رمز مركز الكلفة] = '" + SqlText(DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString()) + "'").Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[14].Value = string.Empty;
                DGV_voucher.CurrentRow.Cells[15].Value = string.Empty;
            }
            // Quantities and price that do not parse as decimals are emptied.
            chk_numiric(4);
            chk_numiric(5);
            chk_numiric(6);
            chk_numiric(7);
            // Index 0 of cmbDefultPrice means no default price; index k copies column k - 1 of the
            // product's price row, so index 2 takes column 1. An existing price is not replaced.
            if (edit == 1 && e.ColumnIndex == 1 && cmbDefultPrice.SelectedIndex != 0)
            {
                if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() == string.Empty && cmbDefultPrice.SelectedIndex != 0)
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();

                }
            }
            // Column 16 gets the part number for the current code.
            if (edit == 1 && e.ColumnIndex == 1)
                str.ApplyPartNum(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), DGV_voucher, 16);
            call_balance();
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL or DataTable filter literal, so O'Neil
        /// becomes O''Neil; null gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Empties the current row's cell when its formatted text does not parse as a decimal;
        /// empty stays empty. Thousands separators are accepted, so already formatted numbers
        /// survive.
        /// </summary>
        private void chk_numiric(int cell)
        {
            DGV_voucher.EndEdit();

            decimal n;
            bool isNumeric = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out n);
            if (!(isNumeric))
                DGV_voucher.CurrentRow.Cells[cell].Value = string.Empty;

        }
        /// <summary>
        /// Reformats a parseable cell of the current row with thousands separators and the
        /// fractional format from column col of Point_DT; other text is left as it is.
        /// </summary>
        private void Decimal_Point(int cell, int col)
        {
            DGV_voucher.EndEdit();
            Decimal n;
            bool isNumeric = Decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out n);
            if (isNumeric)
                DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));

        }
        /// <summary>
        /// Opens the column search-and-replace form for a double-clicked header, passing whether
        /// the column is numeric, whether it is read-only, the current row and the grid itself.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = DGV_voucher.Columns[e.ColumnIndex].Index;
                frmColumnsSearch find = new frmColumnsSearch();
                if (col == 4 || col == 5 || col == 6 || col == 7)
                    find.isNum = true;

                // enable_replace is set to 1 for read-only columns.
                if (DGV_voucher.Columns[col].ReadOnly)
                    find.enable_replace = 1;

                find.lblColName.Text = DGV_voucher.Columns[col].Name;
                find.dgv = DGV_voucher;
                if (DGV_voucher.CurrentCell != null) find.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                find.col = DGV_voucher.Columns[e.ColumnIndex].Index;
                // An instance already open is found by name and closed, so only one is shown,
                // modeless and owned by this form.
                Form frm = Application.OpenForms["frmColumnsSearch"];
                if (frm != null)
                    frm.Close();
                find.Show(this);
            }
        }

        /// <summary>
        /// Prepares each editor as it appears: makes the grid's key handler also see keys typed
        /// inside the editor, and gives product-code cells a suggestion list.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {

                DataGridViewTextBoxEditingControl control = e.Control as DataGridViewTextBoxEditingControl;

                // Removing before adding keeps exactly one subscription, because the grid reuses
                // the same editing control for many cells.
                control.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                control.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);

            }

            DataTable dt = new DataTable();

            #region initialize functions on textboxes

            // The product table is fetched each time an editor appears, and its column 1 feeds the
            // suggestions.
            dt = prd.get_prd();
            AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
            foreach (DataRow row in dt.Rows)
            {
                acsc.Add(row[1].ToString());

            }
            if (DGV_voucher.CurrentCell.ColumnIndex == 1)
            {
                TextBox editControl = e.Control as TextBox;
                if (editControl != null)
                {
                    editControl.AutoCompleteMode = AutoCompleteMode.Suggest;
                    editControl.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    editControl.AutoCompleteCustomSource = acsc;
                }


            }
            else
            {
                // The editing control is shared, so suggestions are switched off again for every
                // column except 1.
                TextBox editControl = e.Control as TextBox;
                if (editControl != null)
                {
                    editControl.AutoCompleteMode = AutoCompleteMode.None;


                }

            }
            #endregion


        }

        /// <summary>
        /// Key handling while editing: F12 opens the column lookup, F4, F5 and Insert press the
        /// delete, duplicate and insert buttons, Enter resolves product codes in column 1 and
        /// cost-centre codes in column 14, Ctrl+S sets the stop column, and Enter moves to the next
        /// visible cell, wrapping to column 1 of the next row and adding rows as needed.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) return;
            // The code before any lookup is kept so units and default price are recalculated only
            // when Enter actually changed the product.
            String tmpprdCurrentID = "";
            tmpprdCurrentID = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
            int curr_row, Currow, curr_col;
            try
            {
                curr_row = DGV_voucher.CurrentCell.RowIndex;
                Currow = DGV_voucher.CurrentCell.RowIndex;
                curr_col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                // Without a current cell every position falls back to 0.
                curr_row = 0;
                Currow = 0;
                curr_col = 0;
            }



            // F12 reuses the double-click lookup for the current cell.
            if (e.KeyCode == Keys.F12)
            {
                dataGridView1_CellDoubleClick(DGV_voucher, new DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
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
            // Enter commits the pending edit before the checks below read the cell.
            if (e.KeyCode == Keys.Return)
                DGV_voucher.EndEdit();
            // Enter on a typed product code: a single match fills the line directly, otherwise the
            // product search opens with the text prefilled.
            if (e.KeyCode == Keys.Return && curr_col == 1 && edit == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    // UnitIndex comes from column 3 of the matched product row and is used for the
                    // unit fill and the default price.
                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][3].ToString());

                    DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[1].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    if (DGV_voucher.Rows[curr_row].Cells[4].FormattedValue.ToString() == string.Empty)
                        DGV_voucher.Rows[curr_row].Cells[4].Value = "1";
                    // Only a changed code refills units, so pressing Enter again on the same
                    // product keeps edited quantities.
                    if (DGV_voucher.Rows[curr_row].Cells[1].FormattedValue.ToString() != tmpprdCurrentID)
                    str.FNgetPrdUnits(DGV_voucher.Rows[curr_row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[curr_row].Cells[4].FormattedValue.ToString(), DGV_voucher, curr_row, 3, 4, 5, 6, 1);

                    if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[curr_row].Cells[1].FormattedValue.ToString() != tmpprdCurrentID)
                    {
                        DGV_voucher.Rows[curr_row].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }
                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                    DGV_voucher.CurrentCell = DGV_voucher[3, curr_row];
                }

                else
                {
                    // No single match: the search opens with the typed text, and a pick fills
                    // code, name, quantity 1 and the first unit.
                    if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            DGV_voucher.Rows[curr_row].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[curr_row].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (DGV_voucher.Rows[curr_row].Cells[4].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[curr_row].Cells[4].Value = "1";
                            str.FNgetPrdUnits(DGV_voucher.Rows[curr_row].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[curr_row].Cells[4].FormattedValue.ToString(),
                                DGV_voucher, curr_row, 3, 4, 5, 6, 1);
                            if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[curr_row].Cells[1].FormattedValue.ToString() != tmpprdCurrentID)
                            {
                                DGV_voucher.Rows[curr_row].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                            }
                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[3, curr_row];
                        }
                    }
                }
            }
            ///////search cost centers
            if (e.KeyCode == Keys.Return && curr_col == 14 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString() != string.Empty)
            {
                // Enter on a cost-centre code in column 14 outside the totals row: one match fills
                // code and name, otherwise the cost-centre search opens prefilled.
                DGV_voucher.EndEdit();
                if (cst.get_coast_search(DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString() != string.Empty)
                {
                    DGV_voucher.CurrentRow.Cells[14].Value = cst.get_coast_search(DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString()).Rows[0][0].ToString();
                    DGV_voucher.CurrentRow.Cells[15].Value = cst.get_coast_search(DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString()).Rows[0][1].ToString();

                    row_num(DGV_voucher);

                    auto_size_col(DGV_voucher, 0);
                }

                else
                {
                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.txtSearch.Text = DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString();
                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                    if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[14].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        DGV_voucher.CurrentRow.Cells[15].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();


                        row_num(DGV_voucher);

                        auto_size_col(DGV_voucher, 0);
                    }
                }
            }

            // Ctrl+S makes the current column the last one Enter visits: columns after it turn
            // orange, and dataGridView1_DataBindingComplete repaints that shading after rebinding.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;

                for (int c = 0; c < DGV_voucher.ColumnCount; c++)
                {
                    DGV_voucher.Columns[c].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int c = stopCol + 1; c < DGV_voucher.ColumnCount; c++)
                        DGV_voucher.Columns[c].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    stopCol = 0;
                }

            }
            // Enter navigation, not on the totals row. cc is one past the last column to visit:
            // stop column + 1, or the column count when there is no stop. With stopCol 7, cc is 8
            // and Enter in column 7 wraps to column 1 of the next row.
            if (e.KeyData == Keys.Return && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                DGV_voucher.EndEdit();
                int cc;
                if (stopCol == 0)
                    cc = DGV_voucher.ColumnCount;
                else
                    cc = stopCol + 1;
                int colindex = DGV_voucher.CurrentCell.ColumnIndex;
                curr_row = DGV_voucher.CurrentCell.RowIndex;
                int curr_row1 = DGV_voucher.CurrentCell.RowIndex;

                curr_col = DGV_voucher.CurrentCell.ColumnIndex;
                // Moves right past hidden columns: from column 4 with 5 and 6 hidden, curr_col
                // becomes 6 inside the loop and 7 after the final step.
                if (curr_col < (cc - 1))

                {
                    for (int i = colindex; i < DGV_voucher.ColumnCount - 1; i++)
                        if (!DGV_voucher.Columns[curr_col + 1].Visible)
                        {
                            curr_col++;

                        }
                    curr_col++;
                }
                else
                {
                    // Past the last column: back to column 1 of the next row.
                    curr_col = 1;
                    curr_row++;
                }
                // Landing on the totals row adds a DataTable row, so a blank line appears and the
                // totals row moves down.
                if (curr_row == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }
                // If the target cell cannot become current, such as a hidden column, the caret
                // goes to column 1 of the following row, adding a row when leaving the last data
                // line.
                try
                {
                    DGV_voucher.CurrentCell = DGV_voucher[curr_col, curr_row];
                }
                catch
                {
                    if (curr_row1 == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, curr_row + 1];
                }
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                DGV_voucher.EndEdit();
            }

        }

        /// <summary>
        /// KeyPreview makes this see keys first. Enter moves focus on and back to the grid and
        /// suppresses the key; F7, F8, F9, F10 and Escape press edit, save, new row, print and
        /// exit, and PerformClick does nothing on a disabled button, so these keys follow button
        /// state. Left and Right are swallowed while locked.
        /// </summary>
        private void frmOpenStock_KeyDown(object sender, KeyEventArgs e)
        {


            if (e.KeyData == Keys.Return)
            {
                GetNextControl(ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
                DGV_voucher.Focus();
            }

            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
            }
            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnExit.PerformClick();
            }
            if (e.KeyCode == Keys.F7)
            {
                btnEdit.PerformClick();
            }
            if (e.KeyCode == Keys.F8)
            {
                btnSave.PerformClick();
            }
            if ((e.KeyCode == Keys.Left && edit == 0) || (e.KeyCode == Keys.Right && edit == 0))
                e.Handled = true;

        }

        #region botton

        /// <summary>
        /// Adds a blank line while editing. The new DataTable row becomes the last grid row and so
        /// the new totals row; the old totals row becomes the blank line, and the caret moves to
        /// its product column.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
                row_num(DGV_voucher);
                call_balance();
            }


        }

        /// <summary>
        /// Deletes the selected rows after confirmation; this is the only deletion path because
        /// dataGridView1_UserDeletingRow cancels the Delete key.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            // A grid holding only the totals row has nothing to delete.
            if (DGV_voucher.Rows.Count == 1)
                return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0) { }
            else
            {
                try
                {
                    // Each selected row except the totals row is removed and the rest renumbered;
                    // AcceptChanges afterwards commits the deletions in the bound DataTable.
                    foreach (DataGridViewRow r in DGV_voucher.SelectedRows)
                    {
                        if (r.Index == DGV_voucher.Rows.Count - 1)
                        {
                        }
                        else
                            DGV_voucher.Rows.Remove(r);
                    }
                    row_num(DGV_voucher);
                }
                catch
                { }
                (DGV_voucher.DataSource as DataTable).AcceptChanges();
            }
        }

        /// <summary>
        /// Copies the nearest non-empty value above into the current cell of the same column while
        /// editing; for the product code the name in column 2 comes along. Errors, such as running
        /// past the first row, are swallowed.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int rindex = DGV_voucher.CurrentCell.RowIndex;
                    int cindex = DGV_voucher.CurrentCell.ColumnIndex;
                    // rindex walks up while the cell above it is empty: from row 5 with rows 4 and
                    // 3 empty and row 2 holding A, it stops at 3 and row 2's A is copied.
                    for (int i = 0; i < DGV_voucher.Rows.Count; i++)
                    {
                        if (DGV_voucher.Rows[rindex - 1].Cells[cindex].Value.ToString() == string.Empty)
                            rindex = rindex - 1;
                    }
                    DGV_voucher.CurrentRow.Cells[cindex].Value = DGV_voucher.Rows[rindex - 1].Cells[cindex].Value;
                    if (cindex == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[cindex].Value = DGV_voucher.Rows[rindex - 1].Cells[cindex].Value;
                        DGV_voucher.CurrentRow.Cells[cindex + 1].Value = DGV_voucher.Rows[rindex - 1].Cells[cindex + 1].Value;
                    }
                }

            }
            catch
            {
            }

        }
        /// <summary>
        /// Copies the current cell's value into the same column of every later row while editing.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int rindex = DGV_voucher.CurrentCell.RowIndex;
            int cindex = DGV_voucher.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int x = rindex + 1; x < DGV_voucher.RowCount; x++)
                        DGV_voucher.Rows[x].Cells[cindex].Value = DGV_voucher.Rows[rindex].Cells[cindex].Value;
                }
                else
                    return;
            }

            catch
            { }
        }
        /// <summary>
        /// Inserts a blank line at the current row while editing: a row is added at the end, rows
        /// below the cursor shift down by one, and the current row is blanked except its number.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                int currow = DGV_voucher.CurrentCell.RowIndex;



                // Copying runs bottom-up so no row is overwritten before it has been copied;
                // values move as formatted text.
                for (int i = DGV_voucher.RowCount - 1; i > currow; i--)
                {

                    for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                    {
                        DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }

                // Column 0 is skipped here and restored by row_num.
                for (int x = 1; x < DGV_voucher.Columns.Count; x++)
                {
                    DGV_voucher.Rows[currow].Cells[x].Value = "";

                }
                row_num(DGV_voucher);
            }

        }
        /// <summary>
        /// Row moves act only while editing and swallow errors, such as there being no selected
        /// row.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_up();
                row_num(DGV_voucher);

            }
            catch { }

        }
        private void btnMoveDown_Click(object sender, EventArgs e)
        {

            try
            {
                if (edit == 1)
                    row_down();
                row_num(DGV_voucher);
            }
            catch { }

        }
        /// <summary>
        /// Swaps every cell of the first selected row with the row above and keeps the selection on
        /// the moved row; the first row does not move.
        /// </summary>
        private void row_up()
        {
            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                object obj;
                for (int a = 0; a < DGV_voucher.Columns.Count; a++)
                {
                    obj = DGV_voucher[a, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[a, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[a, DGV_voucher.SelectedRows[0].Index - 1].Value;
                    DGV_voucher[a, DGV_voucher.SelectedRows[0].Index - 1].Value = obj;
                }
                int index = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[index - 1].Selected = true;
            }

        }
        /// <summary>
        /// Swaps with the row below, except for the last data line, so that line does not swap with
        /// the totals row.
        /// </summary>
        private void row_down()
        {
            if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2)
            {
                object obj;
                for (int a = 0; a < DGV_voucher.Columns.Count; a++)
                {
                    obj = DGV_voucher[a, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[a, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[a, DGV_voucher.SelectedRows[0].Index + 1].Value;
                    DGV_voucher[a, DGV_voucher.SelectedRows[0].Index + 1].Value = obj;
                }
                int index = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[index + 1].Selected = true;
            }

        }



        /// <summary>
        /// Right-click menus: the row menu for delete, insert and move while editing in column 0
        /// with whole-row selection, and the column-sum menu on any other column, even while
        /// locked.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int val = 0;
            try
            {
                val = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }

            if (e.Button == MouseButtons.Right && edit == 1 && val == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            if (DGV_voucher.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right && val != 0)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// The row menu items reuse the buttons, so their edit checks and confirmations apply.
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
        /// While editing, Escape or Exit asks to discard changes and then only relocks the form,
        /// leaving the edited grid on screen; while locked it closes the form.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    read();
                    Disable_btn();
                    edit = 0;

                }
                else { }
            }
            else
                Close();
        }

        /// <summary>
        /// Options are saved on every close attempt, even one then cancelled; unsaved edits need
        /// confirmation.
        /// </summary>
        private void frmOpenStock_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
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
            }
        }

        /// <summary>
        /// Stores the option checkboxes and the default price name through the business layer;
        /// read_option reads them back on the next load.
        /// </summary>
        private void set_optons()
        {
            acc.update_open_Stock_option(chkStor.Checked, ChkQty.Checked, chkUnit.Checked, chkRemarks.Checked, chkRak.Checked, ChkQty1.Checked,chkExpiryDate.Checked,chkSN.Checked, chkCost.Checked, cmbDefultPrice.Text,chkPartNum.Checked);
        }
        /// <summary>
        /// Rereads the digit settings and saves options; a locked form reloads completely, an
        /// editing form only reapplies column visibility so typed lines are kept. Returns to the
        /// main tab.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            Point_DT = gen.get_owner();
            set_optons();
            if (edit == 0)
                load();
            else
                read_col_option();
            tabControl1.SelectedIndex = 0;
            auto_size_col(DGV_voucher, 0);
        }
        /// <summary>
        /// Shows or hides optional columns from the checkboxes: 5 and 6 extra quantities, 9 rack,
        /// 10 store, 11 line remarks, 3 unit, 12 expiry, 13 serial, 14 and 15 cost centre together,
        /// 16 part number. Columns 1, 2, 4, 7 and 8 are not touched.
        /// </summary>
        private void read_col_option()
        {

            if (ChkQty.Checked)
                DGV_voucher.Columns[5].Visible = true;
            else DGV_voucher.Columns[5].Visible = false;

            if (ChkQty1.Checked)
                DGV_voucher.Columns[6].Visible = true;
            else DGV_voucher.Columns[6].Visible = false;

            if (chkRak.Checked)
                DGV_voucher.Columns[9].Visible = true;
            else DGV_voucher.Columns[9].Visible = false;

            if (chkRemarks.Checked)
                DGV_voucher.Columns[11].Visible = true;
            else DGV_voucher.Columns[11].Visible = false;

            if (chkStor.Checked)
                DGV_voucher.Columns[10].Visible = true;
            else DGV_voucher.Columns[10].Visible = false;

            if (chkUnit.Checked)
                DGV_voucher.Columns[3].Visible = true;
            else DGV_voucher.Columns[3].Visible = false;

            if (chkExpiryDate.Checked)

                DGV_voucher.Columns[12].Visible = true;
            else DGV_voucher.Columns[12].Visible = false;

            if (chkSN.Checked)
                DGV_voucher.Columns[13].Visible = true;
            else
                DGV_voucher.Columns[13].Visible = false;
            if (chkCost.Checked)
                {
                    DGV_voucher.Columns[14].Visible =
                    DGV_voucher.Columns[15].Visible = true;
                }
            else
            {
                DGV_voucher.Columns[14].Visible =
                DGV_voucher.Columns[15].Visible = false;
            }
            if (chkPartNum.Checked)
                DGV_voucher.Columns[16].Visible = true;
            else
                DGV_voucher.Columns[16].Visible = false;
        }
        /// <summary>
        /// Recursively collects every descendant whose runtime type is exactly type; derived types
        /// do not match.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            // Deeper descendants come before the direct children in the result.
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }
        /// <summary>
        /// Shows the table or column import menu beside the button; the offset uses the button
        /// width for both coordinates.
        /// </summary>
        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            contextMenuImprtExel.Show(this.btnEmportFromExel, new System.Drawing.Point(this.btnEmportFromExel.Width, this.btnEmportFromExel.Width));
        }

        /// <summary>
        /// Hands the grid and the form title to the Excel export form.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            frmExportToExel frm = new frmExportToExel();
            frm.dgv = DGV_voucher;
            frm.titl = Text;
            frm.ShowDialog();

        }

        /// <summary>
        /// Cancels grid-level row deletion so rows are removed only through btnDelRow_Click.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// The initial load happens once the form is shown, not in the constructor. Then a blank or
        /// zero date becomes today, and the options tab is hidden when column 5 of the permission
        /// row for command 11 is false.
        /// </summary>
        private void frmOpenStock_Shown(object sender, EventArgs e)
        {
            // DoEvents lets the form paint before the load starts.
            Application.DoEvents();
            load();
            if (isLoading)
                auto_size_col(DGV_voucher, 0);
            isLoading = false;
            dateTextValidate(dtpDate);
            TabControl tab=new TabControl();
            
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("11").Rows[0][5].ToString())) 
            {
                // Moving the options page onto a TabControl that is never added to the form takes
                // it out of view while its checkboxes keep driving the options.
                tabPage2.Parent = tab;
                tabControl1.Refresh();
            }

        }
        /// <summary>
        /// Replaces a blank or all-zero date text with the current date and time.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty) dtp.Value = System.DateTime.Now;
        }

        /// <summary>
        /// Column widths are rebalanced whenever the current row is left.
        /// </summary>
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(DGV_voucher, 0);

        }

        /// <summary>
        /// Opens the stock card of the current line's product after checking column 59 of the menu
        /// permissions. Lookup failures, such as an empty code, are swallowed.
        /// </summary>
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            Gen a = new Gen();
            DataTable dtpermAuth =
                        a.get_menu_permmesions(Properties.Settings.Default.User);

            if (!Convert.ToBoolean(dtpermAuth.Rows[0][59].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            frmStockRecord frm = new frmStockRecord();
            try
            {
                frm.mode =1;
                frm.txtPosition.Text = prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                // Column 1 of searach_Prd_by_ID is a 1-based position and the card form wants a
                // 0-based one, so 15 becomes 14.
                frm.position = Convert.ToInt32(prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                frm.ShowDialog();
            }
            catch { }
        }
        /// <summary>
        /// Same as Decimal_Point but for a given row, used while bulk-adding lines that are not
        /// current.
        /// </summary>
        private void Decimal_Point_AddGrp(int cell, int col, int row)
        {

            DGV_voucher.EndEdit();
            Decimal n;
            bool isNumeric = Decimal.TryParse(DGV_voucher.Rows[row].Cells[cell].FormattedValue.ToString(), out n);
            if (isNumeric)
                DGV_voucher.Rows[row].Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[row].Cells[cell].Value.ToString())));

        }

        /// <summary>
        /// Bulk-adds the products checked in frmLoadStockGrp: blank lines are removed first, then
        /// each product is written into the blank line before the totals row with quantity 1, first
        /// unit, optional default price and formatted numbers, and a row is added after each so a
        /// blank line and the totals row remain at the end.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {

            int rw = 0;
            frmLoadStockGrp find = new frmLoadStockGrp();
            find.ShowDialog();
            if (find.select != 1)
                return;

            Cursor.Current = Cursors.WaitCursor;
            // Selection is rebuilt to exactly the rows without a product code.
            foreach (DataGridViewRow r in DGV_voucher.Rows)
            {
                r.Selected = false;
            }
            foreach (DataGridViewRow r in DGV_voucher.Rows)
            {
                if (r.Cells[1].FormattedValue.ToString() == string.Empty)
                    r.Selected = true;
            }
            // Those rows are removed except the totals row, and AcceptChanges commits the
            // deletions.
            foreach (DataGridViewRow r in DGV_voucher.SelectedRows)
            {
                if (r.Index == DGV_voucher.Rows.Count - 1)
                {
                }
                else
                    DGV_voucher.Rows.Remove(r);
            }
            (DGV_voucher.DataSource as DataTable).AcceptChanges();
            // Guarantees a blank line before the totals row: one more row when only the totals row
            // is left, or when the last data line already holds a product.
            if (dt1.Rows.Count == 1)
                dt1.Rows.Add();
            if (DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty)
                dt1.Rows.Add();
            // rw indexes the DataTable and the grid alike, which holds because sorting is off and
            // the deletions were just accepted.
            rw = DGV_voucher.Rows.Count - 2;
            for (int y = 0; y < find.dataGridView1.Rows.Count; y++)
            {
                // Column 0 of the picker grid is its check box; columns 1 and 2 give code and
                // name.
                if (Convert.ToBoolean(find.dataGridView1.Rows[y].Cells[0].FormattedValue.ToString()))
                {
                    dt1.Rows[rw][1] = find.dataGridView1.Rows[y].Cells[1].FormattedValue.ToString();
                    dt1.Rows[rw][2] = find.dataGridView1.Rows[y].Cells[2].FormattedValue.ToString();
                    dt1.Rows[rw][4] = "1";
                    str.FNgetPrdUnits(DGV_voucher.Rows[rw].Cells[1].Value.ToString(),
                        1,
                        DGV_voucher.Rows[rw].Cells[4].FormattedValue.ToString(),
                        DGV_voucher, rw, 3, 4, 5, 6, 1);
                    if (cmbDefultPrice.SelectedIndex != 0)
                    {
                        DGV_voucher.Rows[rw].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.Rows[rw].Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }
                    Decimal_Point_AddGrp(4, 19, rw);
                    Decimal_Point_AddGrp(5, 19, rw);
                    Decimal_Point_AddGrp(6, 19, rw);
                    Decimal_Point_AddGrp(7, 18, rw);
                    rw++;
                    dt1.Rows.Add();
                }
            }

            row_num(DGV_voucher);
            call_balance();
            DGV_voucher.Focus();
        }

        /// <summary>
        /// Column widths are rebalanced whenever focus enters the form.
        /// </summary>
        private void frmOpenStock_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// Printing first asks for printer and copies and prints only on confirmation.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1)
                callPrint();
        }


        /// <summary>
        /// Unposted records print only when column 2 of the admin options allows it. Column 0 of
        /// getFastReportRpt picks the engine: false uses the Access report through print, true uses
        /// PrintFastReport, with a message when either fails. PrintMode chooses print or preview in
        /// both.
        /// </summary>
        public void callPrint()
        {
            if (!(Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString())) && lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
                {
                    System.ComponentModel.BackgroundWorker Print = null;
                    Print = new System.ComponentModel.BackgroundWorker();
                    Print.DoWork += new System.ComponentModel.DoWorkEventHandler(Print_DoWork);
                    Print.RunWorkerAsync();
                    // The loading form stays hidden; Print_DoWork runs print on the UI thread
                    // within its message loop and closes it.
                    frmLoading1.get_loading.Visible = false;
                    frmLoading1.get_loading.ShowDialog();
                    frmLoading1.get_loading.Update();
                }
                else
                {try { PrintFastReport(); }
                catch
                    {
                        frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                                    }
               

            }
        }

        /// <summary>
        /// Marshals print onto the UI thread, reports a failure, and always closes the loading
        /// dialog so the ShowDialog in callPrint returns.
        /// </summary>
        public void Print_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
            {
                try { print();}
                catch 
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog(); 
                }
                frmLoading1.get_loading.Close();
            }));
        }

        /// <summary>
        /// Access path: copies every data line into the Print table of the report database, then
        /// opens the report named in row 32, column 1 of get_report. Printing sends the chosen
        /// number of copies and quits Access; preview leaves Access visible and maximised.
        /// </summary>
        private void print()
        {
            string report_path = "";
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (Convert.ToInt32(DGV_voucher.Rows.Count) - 1).ToString();
            frmLoading1.get_loading.Update();


            // Access is started before the connection is tried, so a failed open has to quit it
            // again.
            Microsoft.Office.Interop.Access.Application acApp =
 new Microsoft.Office.Interop.Access.Application();
            ALTENIX.BL.Gen gen = new Gen();
            report_path = gen.get_report().Rows[32][1].ToString();
            ALTENIX.DAL.DataAccessLayer1 conn = new ALTENIX.DAL.DataAccessLayer1();
            gen.add_owner_to_rep();
            try
            {
                conn.open();
            }
            catch
            {
                acApp.CloseCurrentDatabase();
                acApp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                acApp = null;
                return;
            }
            // The Print table is emptied first so it holds only this record's lines.
            conn.ExecuteCommand("DELETE FROM Print");

            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)

            {

                // F1 to F12 take grid columns 0 to 11, the store as its formatted value, and F13
                // to F16 the header date, remarks, total value and total quantity repeated on
                // every line; each text passes through SqlText.
                conn.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16)VALUES('" + SqlText(DGV_voucher.Rows[i].Cells[0].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[1].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[5].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[7].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[8].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[9].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[11].Value.ToString()) + "','" + SqlText(dtpDate.Text) + "','" + SqlText(txtRemarks.Text) + "','" + SqlText(txtAmount.Text) + "','" + SqlText(lblQtyCount.Text) + "')");
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }






            conn.close();
            // Printing opens the report in a hidden preview and prints it once per copy from the
            // printer dialog; a copy count that does not convert stops printing without a message.
            if (PrintMode == "print")
            {
                acApp.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                acApp.DoCmd.OpenReport(report_path, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                acApp.Visible = false;

             
                try
                {
                    for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                        acApp.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                }
                catch { }
                acApp.CloseCurrentDatabase();
                acApp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                acApp = null;
            }
            else
            {
                // Preview keeps Access open and visible; it is not quit here.
                acApp.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                acApp.Visible = true;
                acApp.DoCmd.OpenReport(report_path, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
             acApp.DoCmd.Maximize();
            }
        }

        /// <summary>
        /// Preview goes straight to callPrint without the printer dialog.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            PrintMode = "prevew";
            callPrint();
        }
        #endregion

        /// <summary>
        /// Reapplies the orange shading after the columns following the stop column whenever the
        /// grid is rebound; does nothing when no stop column is set.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0) return;
            for (int c = 0; c < DGV_voucher.ColumnCount; c++)
            {
                DGV_voucher.Columns[c].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int c = stopCol + 1; c < DGV_voucher.ColumnCount; c++)
                    DGV_voucher.Columns[c].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                stopCol = 0;
            }

        }

        /// <summary>
        /// Replaces the grid with balances brought from the previous year's database. The dialog's
        /// table becomes dt1, padded like get_open_ent with a totals row, and the grid stays
        /// editable; nothing is stored until the user saves.
        /// </summary>
        private void btnImportEnt_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Voucher.frmImportopenEnt find = new ALTENIX.PL.Voucher.frmImportopenEnt();
            find.lblSubject.Text = "جلب أرصدة المواد من السنة السابقة";
            find.lblTitle.Text = "جلب أرصدة المواد من قاعدة البيانات السابقة المحددة في اعدادات البرنامج الى السنة الحالية";
            find.EntType = "OpenInv";
            find.chkManualPrice.Visible = false;
            find.btnMunulaPriicing.Visible = false;
            find.ShowDialog();
            if (find.selected == 1)
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    // Old columns and rows are cleared so the imported table's schema builds the
                    // columns afresh.
                    DGV_voucher.Rows.Clear();
                    DGV_voucher.Columns.Clear();
                }
                catch { }
                try
                {
                    dt1.Rows.Clear();
                    dt1.Columns.Clear();
                }
                catch { }
                dt1 = find.dtOpenInventory;
                // An empty import gets two blank lines, and one more row is always added as the
                // totals row.
                if (dt1.Rows.Count == 0)
                {
                    dt1.Rows.Add();
                    dt1.Rows.Add();
                    row_num(DGV_voucher);
                }
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                read_option();
                read_col_option();
                call_balance();
                auto_size_col(DGV_voucher, 0);
                call_balance();
                row_num(DGV_voucher);
                write();
            }
        }

        /// <summary>
        /// Imports a whole table from Excel: a copy of dt1 and the grid headers give the import
        /// form its target layout, the result replaces dt1, gains a totals row, and loses every
        /// line whose cells are all empty. Failures show a message.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            // The copy has the same column count but default column names, so the import form
            // works on its own table rather than dt1.
            DataTable dt1_copy = new DataTable();

            dt1_copy.Columns.Clear();
            for (int i = 0; i < dt1.Columns.Count; i++)
                dt1_copy.Columns.Add();

            foreach (DataRow row in dt1.Rows)
            {
                dt1_copy.Rows.Add(row.ItemArray);
            }

            try
            {
                frmImportFromExel frm = new frmImportFromExel();
                frm.dataGridView1.DataSource = dt1_copy;
                frm.colCount = dt1.Columns.Count;
                for (int c = 0; c < DGV_voucher.Columns.Count; c++)
                {
                    frm.col[c] = DGV_voucher.Columns[c].HeaderText;
                }
                // RemoveAt(rr--) deletes while stepping back one because each removal shifts the
                // next row into the same index; this empties the form's grid and leaves its
                // columns.
                for (int rr = 0; rr < frm.dataGridView1.Rows.Count; rr++)
                {
                    frm.dataGridView1.Rows.RemoveAt(rr--);
                }
                frm.num[0] = 4;
                frm.num[2] = 5;
                frm.num[3] = 6;
                frm.num[4] = 7;
                frm.AccID = 0;
                frm.prdID = 1;
                frm.Cost = 0;
                frm.Prj = 0;
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    // The returned table becomes the bound data, with an extra row as totals row.
                    dt1 = frm.dt;
                    dt1.Rows.Add();

                    DGV_voucher.DataSource = dt1;

                    // Same RemoveAt(rr--) pattern for blank lines; the last row is not examined.
                    for (int rr = 0; rr < DGV_voucher.Rows.Count - 1; rr++)
                    {
                        bool empty = true;
                        for (int colNo = 0; colNo < DGV_voucher.Columns.Count; colNo++)
                        {
                            object val = DGV_voucher.Rows[rr].Cells[colNo].Value;
                            if (val != null && val.ToString().Length > 0)
                            {
                                empty = false;
                                break;
                            }
                        }
                        if (empty)
                        {
                            DGV_voucher.Rows.RemoveAt(rr--);

                        }
                    }



                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                    row_num(DGV_voucher);

                }
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

        }

        /// <summary>
        /// Imports one Excel column into a chosen grid column. The target list shows visible
        /// columns except 0 as index-header, such as 7 followed by the price header; the form
        /// writes into the grid and dt1 directly, after which lines are renumbered, unlocked and
        /// retotalled.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            frmImportSpecColExcel frm = new frmImportSpecColExcel();
            frm.num[0] = 4;
            frm.num[2] = 5;
            frm.num[3] = 6;
            frm.num[4] = 7;
            frm.AccID = 0;
            frm.prdID = 1;
            frm.Cost = 0;
            frm.Prj = 0;
            for (int rr = 1; rr < DGV_voucher.Columns.Count; rr++)
            {
                if (DGV_voucher.Columns[rr].Visible)
                    frm.ListColTrg.Items.Add(DGV_voucher.Columns[rr].Index.ToString() + "-" + DGV_voucher.Columns[rr].HeaderText);
            }
            // Expects at least one visible column besides column 0.
            frm.ListColTrg.SelectedIndex = 0;

            frm.dgv = DGV_voucher;
            frm.dt1 = dt1;
            frm.ShowDialog();
            if (frm.select)
            {
                Cursor.Current = Cursors.WaitCursor;
                row_num(DGV_voucher);
                write();
                call_balance();

            }


        }

        /// <summary>
        /// Sums the selected rows of the current column through Gen.col_sum.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen acc = new Gen();
            acc.col_sum(DGV_voucher);
        }



        /// <summary>
        /// Opens the FastReport layout selector for voucher OpenStock, book 1.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            frmFastReportVoucher frm = new frmFastReportVoucher();
            frm.voucher = "OpenStock";
            frm.book = "1";
            frm.RptNum1 = true;//show second radio button
            frm.lblRbtTitle1.Text = "أرصدة البداية";

            frm.ShowDialog();
        }
        /// <summary>
        /// FastReport path: writes the logo from the database to logo.png, converts the total value
        /// to words in the interface language, builds a flat table with one row per data line that
        /// repeats company and header fields, registers it as ALTENIX in the report file chosen for
        /// OpenStock book 1, then prints or previews according to PrintMode.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dtcom = new DataTable();
            dtcom = gen.get_owner();
            FastReport.Report report1 = new FastReport.Report();
            DataTable dt2 = new DataTable();
            DataTable logo = new DataTable();
            logo = gen.get_logo();
            string appStartPath = "";

            try
            {
                // Any earlier logo file is removed so a company without a logo does not reuse it.
                if (File.Exists("logo.png")) File.Delete("logo.png");
            }
            catch { }
            /////////////// logo
            try
            {
                // Column 0 of get_logo holds the image bytes; DBNull means no logo.
                if (logo.Rows[0][0] != DBNull.Value)
                {
                    Byte[] data1 = (Byte[])logo.Rows[0][0];
                    MemoryStream mem = new MemoryStream(data1);
                    FileStream fs = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    mem.WriteTo(fs);
                    fs.Close();
                    mem.Close();
                }
            }
            catch { }
            try
            {
                appStartPath = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";// this gives the base directory
            }
            catch { }
            ///////////////////
            DataTable dt4 = new DataTable();

            string louts = "";
            string loutsEng = "";
            ALTENIX.DAL.DataAccessLayer1 conn = new ALTENIX.DAL.DataAccessLayer1();

            List<CurrencyInfo> currencies = new List<CurrencyInfo>();
            currencies.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            try
            {
                // The amount is parsed from the formatted label; a failure leaves the words empty.
                ToWord conv1 = new ToWord(Convert.ToDecimal(txtAmount.Text), currencies[0]);

                if (Properties.Settings.Default.language == "ar")
                    louts = conv1.ConvertToArabic();
                else
                    louts = conv1.ConvertToEnglish();
            }
            catch { }

            dt2.Rows.Clear();
            dt2.Columns.Clear();
            // Report layouts refer to these column names, so they have to match the ones used in
            // the report files.
            dt2.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            dt2.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            dt2.Columns.Add("التلفون Tel", typeof(string));
            dt2.Columns.Add("الفاكس Fax", typeof(string));
            dt2.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            dt2.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            dt2.Columns.Add("صندوق البريد PoBox", typeof(string));
            dt2.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            dt2.Columns.Add("شعار المنشأة Logo", typeof(string));
            dt2.Columns.Add("المستخدم الحالي Current user", typeof(string));
            dt2.Columns.Add("التاريخ Date", typeof(string));
            dt2.Columns.Add("التفقيط Spotting", typeof(string));
            dt2.Columns.Add("ملاحظات Remarks", typeof(string));
            dt2.Columns.Add("المجموع Gen Total", typeof(string));
            dt2.Columns.Add("مجموع كمي Qty Total", typeof(string));



            dt2.Columns.Add("رمز المادة PrdID", typeof(string));
            dt2.Columns.Add("اسم المادة PrdName", typeof(string));
            dt2.Columns.Add("اسم المادة انجليزي PrdName English", typeof(string));
            dt2.Columns.Add("الوحدة Unit", typeof(string));
            dt2.Columns.Add("كمية1 Qty1", typeof(string));
            dt2.Columns.Add("كمية2 Qty2", typeof(string));
            dt2.Columns.Add("كمية3 Qty3", typeof(string));
            dt2.Columns.Add("السعر Price", typeof(string));
            dt2.Columns.Add("القيمة Total", typeof(string));
            dt2.Columns.Add("الرف Rack", typeof(string));
            dt2.Columns.Add("المستودع Warehouse", typeof(string));
            dt2.Columns.Add("ملاحظات1 Remarks1", typeof(string));
            dt2.Columns.Add("تاريخ انتهاء الصلاحية Expiration date", typeof(string));
            dt2.Columns.Add("الرقم التسلسلي Serial Number", typeof(string));
            dt2.Columns.Add("رمز مركز الكلفة Cost Center ID", typeof(string));
            dt2.Columns.Add("اسم مركز الكلفة Cost Center Name", typeof(string));
            dt2.Columns.Add("رقم القطعة Part Number", typeof(string));
            // One report row per data line, totals row excluded; grid row i fills report row i.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)

            {

                dt2.Rows.Add();
                dt2.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = dtcom.Rows[0][0].ToString();
                dt2.Rows[i]["اسم المنشأة انجليزي Company Name English"] = dtcom.Rows[0][1].ToString();
                dt2.Rows[i]["التلفون Tel"] = dtcom.Rows[0][2].ToString();
                dt2.Rows[i]["الفاكس Fax"] = dtcom.Rows[0][3].ToString();
                dt2.Rows[i]["العنوان عربي Adress Arabic"] = dtcom.Rows[0][4].ToString();
                dt2.Rows[i]["العنوان انجليزي Adress Engilish"] = dtcom.Rows[0][5].ToString();
                dt2.Rows[i]["صندوق البريد PoBox"] = dtcom.Rows[0][6].ToString();
                dt2.Rows[i]["الرقم الضريبي Tax No"] = dtcom.Rows[0][15].ToString();
                dt2.Rows[i]["شعار المنشأة Logo"] = appStartPath;
                dt2.Rows[i]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;
                dt2.Rows[i]["التاريخ Date"] = dtpDate.Text;
                dt2.Rows[i]["ملاحظات Remarks"] = txtRemarks.Text;
                dt2.Rows[i]["التفقيط Spotting"] = louts;
                dt2.Rows[i]["مجموع كمي Qty Total"] = lblQtyCount.Text;
                dt2.Rows[i]["المجموع Gen Total"] = txtAmount.Text;

                dt2.Rows[i]["رمز المادة PrdID"] = DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                dt2.Rows[i]["اسم المادة PrdName"] = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();
                loutsEng = "";
                // English product name comes from getPrdEnamePrint; a product without one gets an
                // empty string.
                dt4 = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                if (dt4.Rows.Count > 0) loutsEng = dt4.Rows[0][0].ToString();

                dt2.Rows[i]["اسم المادة انجليزي PrdName English"] = loutsEng;
                dt2.Rows[i]["الوحدة Unit"] = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                dt2.Rows[i]["كمية1 Qty1"] = DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                dt2.Rows[i]["كمية2 Qty2"] = DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                dt2.Rows[i]["كمية3 Qty3"] = DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();
                dt2.Rows[i]["السعر Price"] = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                dt2.Rows[i]["القيمة Total"] = DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString();
                dt2.Rows[i]["الرف Rack"] = DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();
                dt2.Rows[i]["المستودع Warehouse"] = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                dt2.Rows[i]["ملاحظات1 Remarks1"] = DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString();
                dt2.Rows[i]["تاريخ انتهاء الصلاحية Expiration date"] = DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString();
                dt2.Rows[i]["الرقم التسلسلي Serial Number"] = DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString();
                dt2.Rows[i]["رمز مركز الكلفة Cost Center ID"] = DGV_voucher.Rows[i].Cells[14].FormattedValue.ToString();
                dt2.Rows[i]["اسم مركز الكلفة Cost Center Name"] = DGV_voucher.Rows[i].Cells[15].FormattedValue.ToString();
                dt2.Rows[i]["رقم القطعة Part Number"] = DGV_voucher.Rows[i].Cells[16].FormattedValue.ToString();
            }



            // The report file name comes from the FastReport settings for OpenStock book 1, under
            // the FastReport folder next to the executable.
            report1.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("OpenStock", "1").Rows[0][0].ToString());
            report1.RegisterData(dt2, "ALTENIX");

            report1.PrintSettings.ShowDialog = false;
            // print sends the copies from the printer dialog without showing a dialog; prevew
            // prepares the report into a separate preview form with the print dialog enabled
            // there.
            if (PrintMode == "print")
            {
                report1.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                report1.Print();
            }
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew frm = new frmFastReportPrintPrevew();
                report1.PrintSettings.ShowDialog = true;

                report1.Preview = frm.preview1;
                report1.Prepare();
                report1.ShowPrepared();
                frm.Show();
            }
            
        }

        /// <summary>
        /// Toggles a full-screen grid: the first click stores size and position and docks the grid
        /// to fill, the second undocks it and restores them.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (!IsFallScreen)
            {
                // Bounds are saved before docking because docking overwrites them.
                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;
                DGV_voucher.Dock = DockStyle.Fill;
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image=Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new System.Drawing.Size(dgvW, dgvH);
                DGV_voucher.Location = new System.Drawing.Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = Properties.Resources.window_full_screen_icon;
            }


        }

        #endregion

    }

}
