/*
 * A Windows Forms voucher screen, derived from VoucherGridForm, that shows item lines in
 * DGV_voucher and side entries in dataGridView1, with tax, currency and print state kept in
 * fields. The static get_purches property hands out one shared instance. The constructor fills
 * autocomplete lists from tables cached on the main form, turns on grid double buffering and hooks
 * focus colouring on every text box and combo box. get_last_pruch_deteles loads the lines for the
 * number in txtLastIntID into dt1 and the side entries into dt2, binds them, then calls
 * resize_dgv, which locks every cell through read() and fits the columns to the grid width.
 * write() unlocks chosen columns by index for editing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ALTENIX.BL;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Mail;
using System.ComponentModel;
using System.Reflection;
using System.Data.SqlClient;
using ZedGraph;
using FastReport;
using System.Timers;
using Greensoft.TlvLib;

namespace ALTENIX.PL.Stock
{
    public partial class frmPruchVoucher : VoucherGridForm
    {
        #region InitializeComponent
        /// <summary>
        /// Layout and unit-choice values kept per form instance; in this class part they hold only
        /// their starting values.
        /// </summary>
        int tabxL;
        int tabyL;
        int tabH;
        int tabW;
        int UnitIndex = 0;
        int UnitRdb = 0;
        /// <summary>
        /// Helper objects created with the form, so each instance has its own Einvoice, summry
        /// table and Spec object.
        /// </summary>
        EinvoiceCls Einvoice = new EinvoiceCls();
        DataTable summry = new DataTable();
        SpecInstall Spec = new SpecInstall();
        #endregion
        #region Access Textbox
        /// <summary>
        /// Flag and attachment-navigation form created once per voucher form instance, so they last
        /// as long as the form.
        /// </summary>
        bool IsShow = false;
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        #endregion
        #region Tax Value
        /// <summary>
        /// Tax state in five slots, grouped by the number suffix 1 to 5 across the amount, PorFix,
        /// PercentValue, FixValue and TaxType groups. The amounts are decimal, but TaxZeroAmt is a
        /// double, so combining them needs an explicit conversion.
        /// </summary>
        decimal Tax1Amt = 0;
        decimal Tax2Amt = 0;
        decimal Tax3Amt = 0;
        decimal Tax4Amt = 0;
        decimal Tax5Amt = 0;
        double TaxZeroAmt=0;
        Tax taxList = new Tax();
        string PorFix1 = "";
        string PorFix2 = "";
        string PorFix3 = "";
        string PorFix4 = "";
        string PorFix5 = "";
        string PercentValue1 = "";
        string PercentValue2 = "";
        string PercentValue3 = "";
        string PercentValue4 = "";
        string PercentValue5 = "";
        string FixValue1 = "";
        string FixValue2 = "";
        string FixValue3 = "";
        string FixValue4 = "";
        string FixValue5 = "";
        string TaxType1 = "";
        string TaxType2 = "";
        string TaxType3 = "";
        string TaxType4 = "";
        string TaxType5 = "";
        /// <summary>
        /// Tax id strings for slots 2 to 5; the slot 1 id, taxID1, is declared further down next to
        /// the tax enable flags.
        /// </summary>
        string taxID2 = "";
        string taxID3 = "";
        string taxID4 = "";
        string taxID5 = "";
        string taxFactor1 = "";

        /// <summary>
        /// Shared instance returned by get_purches. The constructor also stores the first form
        /// built here when the field is still null.
        /// </summary>
        public static frmPruchVoucher frm;
        /// <summary>
        /// Handler for FormClosed on the shared instance. Setting the field back to null makes the
        /// next get_purches call build a new form instead of returning a disposed one.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
         /// <summary>
         /// Lazy accessor: it creates the form only when no instance is stored and subscribes
         /// frm_closed at that moment. Repeated calls return the same open form.
         /// </summary>
         public static frmPruchVoucher get_purches
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmPruchVoucher();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }
        /// <summary>
        /// Saved grid size and location, set to zero when the form is created.
        /// </summary>
        int dgvW = 0;
        int dgvH = 0;
        int dgvLocX = 0;
        int dgvLocY = 0;
        #endregion


        #region TxtBoxStyle
        /// <summary>
        /// Sets English header text by column position 0 to 20, so the grid must have at least 21
        /// columns. The positions match the index fields further down, for example 7 is Price1 and
        /// 17 is Remarks, so moving a column means updating both places.
        /// </summary>
        private void En_colName()
        {
            DGV_voucher.Columns[0].HeaderText = "SN";
            DGV_voucher.Columns[1].HeaderText = "Code";
            DGV_voucher.Columns[2].HeaderText = "Name";
            DGV_voucher.Columns[3].HeaderText = "Unit";
            DGV_voucher.Columns[4].HeaderText = "Qty1";
            DGV_voucher.Columns[5].HeaderText = "Qty2";
            DGV_voucher.Columns[6].HeaderText = "Qty3";
            DGV_voucher.Columns[7].HeaderText = "Price";
            DGV_voucher.Columns[8].HeaderText = "Amount";
            DGV_voucher.Columns[9].HeaderText = "Descount";
            DGV_voucher.Columns[10].HeaderText = "Tax Factor";
            DGV_voucher.Columns[11].HeaderText = "Tax Amount";
            DGV_voucher.Columns[12].HeaderText = "Tax value";
            DGV_voucher.Columns[13].HeaderText = "D No";
            DGV_voucher.Columns[14].HeaderText = "Date";
            DGV_voucher.Columns[15].HeaderText = "Project";
            DGV_voucher.Columns[16].HeaderText = "Rak";
            DGV_voucher.Columns[17].HeaderText = "Remarks";
            DGV_voucher.Columns[18].HeaderText = "Warehouse";
            DGV_voucher.Columns[19].HeaderText = "Expiry Date";
            DGV_voucher.Columns[20].HeaderText = "Serial Number";
        }
        /// <summary>
        /// Focus colouring. The constructor attaches this handler only to TextBox controls, so the
        /// cast holds. Enter paints yellow and txt_leave paints white again on LostFocus.
        /// </summary>
        private void txt_enter(object sender,EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }
        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }
        /// <summary>
        /// Same focus colouring for ComboBox controls, wired in the constructor after the TextBox
        /// loop.
        /// </summary>
        private void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.Yellow;
        }
        private void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.White;
        }
        #endregion
        #region Global variable
        /// <summary>
        /// Currency, cash-payment and account-id state. The two helper forms are created once with
        /// this form and reused.
        /// </summary>
        frmCurrencyList crnList = new frmCurrencyList();
        frmCashPay CashPay = new frmCashPay();
        string CrnEq = "";
        crnSetup crn = new crnSetup();
        string DefultCrn = "";
        string cashPay = "";
        string CashAccID = "";

        string CashRet = "";
        string CashDes = "";
        #endregion
        /// <summary>
        /// Three item-type labels, two in Arabic and one empty string.
        /// </summary>
        string[] ItemType = { "سلعة", "خدمة", "" };
        int type = 0;
        Tax tax = new Tax();
        DataTable taxDT = new DataTable();
        /// <summary>
        /// Key string stored for column ordering, next to the tables that hold column names and
        /// order.
        /// </summary>
        string VoucherColOrder = "Purshas";
        DataTable ColNameDT = new DataTable();
        DataTable ColOrderDT = new DataTable();
        bool IsFallScreen = false;
        /// <summary>
        /// Running zero-rate tax total kept as a double, separate from the decimal slot amounts
        /// above.
        /// </summary>
        double taxZeroTotal = 0;
        public bool brunchInv = true;
        bool printGroup = false;
        int stopCol = 0;
        public string Item_orgin = "";
        /// <summary>
        /// Builds the designer controls first, because every later step uses DGV_voucher,
        /// dataGridView1, toolTip1 and the text boxes that InitializeComponent creates.
        /// </summary>
        public frmPruchVoucher()
        {
            {
                InitializeComponent();
                // A form built directly with new also becomes the shared instance when none is
                // stored yet, so get_purches returns it. FormClosed is not subscribed on this
                // path.
                if (frm == null)
                    frm = this;
                #region Toolstrip
                // Applies tooltip texts to this form's controls through the ToolTripText helper,
                // which needs both the form and the ToolTip set before Apply_toolTip runs.
                ToolTripText toolStrip = new ToolTripText();
                toolStrip.frm = this;
                toolStrip.tip = toolTip1;
                toolStrip.Apply_toolTip();
                #endregion
                //قواعد بيانات الاوتوكمبليت
                auto();
                // DoubleBuffered is a non-public instance property of DataGridView, so reflection
                // with NonPublic and Instance flags is the only way to set it from outside.
                // Buffering cuts redraw flicker on both grids.
                typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(DGV_voucher, true, null);
                typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
                // GetAll returns the controls of the given type across the form. The is checks
                // below keep the casts valid even if other types come back.
                IEnumerable<Control> controls = GetAll(this, typeof(TextBox));
                IEnumerable<Control> cmb = GetAll(this, typeof(ComboBox));
              
                // Every text box gets Enter and LostFocus handlers. A control added after the
                // constructor runs gets no highlighting unless it is wired in the same way.
                foreach (Control control in controls)
                {
                    if (control is TextBox)
                    {
                        ((TextBox)control).LostFocus+=new EventHandler(txt_leave);
                        ((TextBox)control).Enter+=new EventHandler(txt_enter);
                    }
                }
                foreach (Control control in cmb)
                {
                    if (control is ComboBox)
                    {
                        ((ComboBox)control).LostFocus+=new EventHandler(cmb_leave);
                        ((ComboBox)control).Enter+=new EventHandler(cmb_enter);
                    }
                }
            }
        }
        /// <summary>
        /// Fills autocomplete suggestions from two tables already loaded on the main form, so no
        /// database call is made here. frmMain.get_main must be available before this form is
        /// built.
        /// </summary>
        void auto()
        {
            records rec = new records();
            DataTable acc1 = new DataTable();
            // This local DataTable named Remarks hides the int field Remarks, the column index,
            // for the rest of this method.
            DataTable Remarks = new DataTable();
            acc1 = frmMain.get_main.AccCard;
            Remarks = frmMain.get_main.Remarks;



            AutoCompleteStringCollection remarksList = new AutoCompleteStringCollection();
            AutoCompleteStringCollection accNames = new AutoCompleteStringCollection();

            DataRow row;
            // Remark suggestions come from column 0 of each row. A null cell turns into an empty
            // string through ToString on DBNull.
            foreach (object item in Remarks.Rows)
            {
                row = (DataRow)item;
                remarksList.Add(row[0].ToString());
            }
            // Account suggestions come from column 1 of the account card table, so the lists offer
            // names, not values from column 0.
            foreach (object item in acc1.Rows)
            {
                row = (DataRow)item;
                accNames.Add(row[1].ToString());
            }
            // txtRemarks and txtDetles share one remarks collection. Adding to it changes the
            // suggestions in both boxes.
            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = remarksList;

            txtDetles.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtDetles.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtDetles.AutoCompleteCustomSource = remarksList;

            // All five account boxes (account, cash, sales, discount and txtRDescounID) share the
            // same name collection built above.
            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = accNames;

            txtCashID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCashID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCashID.AutoCompleteCustomSource = accNames;

            txtSalesID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtSalesID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtSalesID.AutoCompleteCustomSource = accNames;

            txtDescounID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtDescounID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtDescounID.AutoCompleteCustomSource = accNames;

            txtRDescounID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRDescounID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRDescounID.AutoCompleteCustomSource = accNames;
        }
        /// <summary>
        /// View mode: full-row selection and every column read-only in both grids. resize_dgv calls
        /// this for both grids whichever grid it is given.
        /// </summary>
        void read()
        {
           
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < DGV_voucher.Columns.Count; i++)
            {
                DGV_voucher.Columns[i].ReadOnly = true;
            }
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].ReadOnly = true;
            }
        }
        /// <summary>
        /// Edit mode: row-header selection so single cells can be selected, then only chosen
        /// columns are unlocked. Run it after read(), since it never locks anything again.
        /// </summary>
        void write()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            DGV_voucher.Columns[PrdID].ReadOnly = false;
            DGV_voucher.Columns[Qty1].ReadOnly = false;
            DGV_voucher.Columns[Qty3].ReadOnly = false;
            DGV_voucher.Columns[Price1].ReadOnly = false;
            DGV_voucher.Columns[Qty2].ReadOnly = false;
            DGV_voucher.Columns[Remarks].ReadOnly = false;
            DGV_voucher.Columns[DelyNo].ReadOnly = false;
            DGV_voucher.Columns[DelyDate].ReadOnly = false;
            DGV_voucher.Columns[CasrPrj].ReadOnly = false;
            DGV_voucher.Columns[RowDescount1].ReadOnly = false;
            // Literal positions mixed with the index fields. Index 8 is the same column as the
            // field value (8). Index 21 needs at least 22 columns, one more than En_colName names.
            DGV_voucher.Columns[8].ReadOnly = false;
            DGV_voucher.Columns[20].ReadOnly = false;
            DGV_voucher.Columns[21].ReadOnly = false;
            // Side-entry grid columns unlocked by fixed positions 1, 2, 3, 5, 9, 12 and 13. The
            // other columns stay read-only from read().
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView1.Columns[1].ReadOnly = false;
            dataGridView1.Columns[2].ReadOnly = false;
            dataGridView1.Columns[3].ReadOnly = false;
            dataGridView1.Columns[5].ReadOnly = false;
            dataGridView1.Columns[9].ReadOnly = false;
            dataGridView1.Columns[12].ReadOnly = false;
            dataGridView1.Columns[13].ReadOnly = false;
        }
        /// <summary>
        /// Fits the visible columns to the grid width and leaves column col sizing itself to its
        /// content. Returns at once when the grid has no columns.
        /// </summary>
        void auto_size_col(DataGridView dgv,int col)
        {
            if (dgv.ColumnCount == 0)
                return;
            int visivleColCount = 0;
            int cellswidth = 0;
            int dgvRemainWidth = 0;
            int scrollBarWidth = 0;
            // Measures each column at its displayed-cell width, then switches the mode to None
            // while keeping that width. The widths are then fixed numbers that the steps below can
            // add to. MinimumWidth is lowered to 2 first so narrow content is not held wider.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int w = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w;
            }
            // Adds up the widths and the count of visible columns other than col. Hidden columns
            // take no part in the sharing.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col !=i)
                {
                    cellswidth += dgv.Columns[i].Width;
                    visivleColCount++;
                }
            }
            // If the visible rows are taller than the grid, a vertical scrollbar shows, so its
            // system width is held back from the space to share.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                scrollBarWidth = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                scrollBarWidth = 0;
            }
            // Worked example: grid 800 wide, other visible columns 450 in total over 3 columns,
            // col 50 wide, no scrollbar, gives 800 - 450 - 50 - 0 = 300 spare pixels.
            dgvRemainWidth = dgv.Width - cellswidth - dgv.Columns[col].Width - scrollBarWidth;
            // When the content is already wider than the grid, the columns stay at their measured
            // widths and col is left in None mode.
            if (dgvRemainWidth < 0)
                return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    // Integer share of the spare space. In the example each of the 3 columns gets
                    // 300 / 3 = 100 more, and any remainder pixels are dropped. The new width also
                    // becomes the minimum, so the user cannot drag a column narrower.
                    dgv.Columns[i].Width += dgvRemainWidth / visivleColCount; 
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
            // Column col goes back to content-based sizing, so it alone follows later changes to
            // its cell text.
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

        }
        /// <summary>
        /// Prepares a grid for display. Header clicks no longer sort, so rows keep the order they
        /// were loaded and numbered in.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Locks both grids, applies read_col_option and sets a 25-pixel row template, which
            // affects rows created after this call, then fits the widths with column 0 as the
            // content-sized column.
            read();
            read_col_option();
            dgv.RowTemplate.Height = 25;
            auto_size_col(dgv,0);
        }
        /// <summary>
        /// Writes a 1-based row number as text into cell 0 of every row, including the new-row
        /// placeholder when the grid shows one. The rows at indexes 0, 1 and 2 get "1", "2" and
        /// "3".
        /// </summary>
        void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                r.Cells[0].Value = (r.Index + 1).ToString();
            }
        }
        #region Acc
        /// <summary>
        /// Data-access and settings objects, plus the tables that hold the loaded item lines (dt1)
        /// for binding.
        /// </summary>
        Pruch acc = new Pruch();
        VoucherSetting set = new VoucherSetting();
        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        /// <summary>
        /// Reloads both grids for the voucher number in txtLastIntID, binding fresh tables and then
        /// fitting and locking the grids.
        /// </summary>
        public void get_last_pruch_deteles()
        {
            // When DGV_voucher is data-bound, Rows.Clear throws. The empty catch then skips
            // Columns.Clear, and the new DataSource below replaces the rows and columns.
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch { }
            dt1 = acc.get_last_pruch_deteles(txtLastIntID.Text);
            // When no lines come back, two blank rows are added. row_num runs before the new
            // binding, so it numbers the rows the grid holds at that moment.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }
            // One more blank row is always added, so an empty voucher shows three blank rows and a
            // loaded voucher shows its lines plus one blank row for entry.
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
        try
        {
            // A failed side-entry query is swallowed, and dt2 keeps whatever table it held before
            // this call.
            dt2 = acc.getPurshaseSideEntry(txtLastIntID.Text);
        }
        catch { }
            // Same padding as for the lines: two blank rows when there are no entries, then one
            // more in every case.
            if (dt2.Rows.Count == 0)
        {
            dt2.Rows.Add();
            dt2.Rows.Add();
            row_num(dataGridView1);
        }
            dt2.Rows.Add();
            dataGridView1.DataSource = dt2;

            // The side-entry grid is fitted and prepared before call_balance runs, and the line
            // grid after it. resize_dgv also runs auto_size_col, so each grid is measured twice.
            auto_size_col(dataGridView1, 0);
            resize_dgv(dataGridView1);
            call_balance();
            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);
        }
        #endregion
        /// <summary>
        /// Shared helpers and the public edit, position and mode values that other code can read or
        /// set on this form.
        /// </summary>
        Gen book = new Gen();
        public int edit = 0;
        records rec = new records();
        Coast cst = new Coast();
        Project prj = new Project();
        Gen gen = new Gen();
        Gen set1 = new Gen();
        Stor str = new Stor();
        public int position = 0;
        public int mode = 0;
        int error = 0;
        Product prd = new Product();
        #region Print
        /// <summary>
        /// Print mode and seven amount strings, all starting empty.
        /// </summary>
        string PrintMode = "";
        string amt1 = "";
        string amt2 = "";
        string amt3 = "";
        string amt4 = "";
        string amt5 = "";
        string amt6 = "";
        string amt7 = "";
        #endregion

        /// <summary>
        /// Per-slot tax enable flags for slots 1 to 5, plus the slot 1 tax id and the RDescValue
        /// amount.
        /// </summary>
        bool tax1Enable = false;
        bool tax2Enable = false;
        bool tax3Enable = false;
        bool tax4Enable = false;
        bool tax5Enable = false;
        string taxID1 = "";
        bool TaxTotal = true;
        double RDescValue = 0;

        /// <summary>
        /// Column index map for DGV_voucher. The values match the header positions in En_colName (1
        /// Code, 3 Unit, 4 to 6 Qty, 7 Price, 8 Amount, 9 Descount, 10 to 12 tax, 13 and 14
        /// delivery, 15 Project, 16 Rak, 17 Remarks), and write() unlocks columns through them.
        /// </summary>
        int PrdID = 1;
        int Unit = 3;
        int Qty1 = 4;
        int Qty2 = 5;
        int Qty3 = 6;
        int Price1 = 7;

        int value = 8;
        int RowDescount1 = 9;
        int TaxFaxtor = 10;
        int TaxAmount1 = 11;
        int NetWTax1 = 12;
        int DelyNo = 13;
        int DelyDate = 14;
        int CasrPrj = 15;
        int Rak = 16;
        int Remarks = 17;

        /// <summary>
        /// Side-entry table bound to dataGridView1 by get_last_pruch_deteles. It starts as an empty
        /// table, so the Rows.Count check there is valid even when the query throws.
        /// </summary>
        DataTable dt2 = new DataTable();
        DataTable Point_DT = new DataTable();
        /// <summary>
        /// Starts true when the form is created, and printed starts false.
        /// </summary>
        bool isLoading = true;
        bool printed = false;

        #region Controls
        /// <summary>
        /// Container for designer components, and the designer-created control fields. Controls
        /// declared public can be reached from other classes through the instance.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnLastest;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnfirstest;
        private System.Windows.Forms.Button btnAddAttach;
        private System.Windows.Forms.Button btnDuplicatVocher;
        private System.Windows.Forms.Button btnEmportFromExel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnChkSort;
        public System.Windows.Forms.Button btnReload;
        public System.Windows.Forms.Button btnBook;
        public System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnExportToExel;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnUnPostAll;
        private System.Windows.Forms.Button btnDuplicateAll;
        private System.Windows.Forms.Button btnAddNewRow;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnInertRow;
        private System.Windows.Forms.Button btnDelRow;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.Button btnPost;
        private System.Windows.Forms.Button btnSort;
        public System.Windows.Forms.TextBox txtBookName;
        public System.Windows.Forms.TextBox txtLastIntID;
        public System.Windows.Forms.TextBox txtStartNo;
        public System.Windows.Forms.TextBox txtBookNo;
        private System.Windows.Forms.SaveFileDialog sfd;
        /// <summary>
        /// Despite the txt prefix, txtPosition is a Button.
        /// </summary>
        public System.Windows.Forms.Button txtPosition;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Button btnAccStatment;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtDoc;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lblPost;
        public System.Windows.Forms.TextBox txtBook;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtRemarks;
        public System.Windows.Forms.TextBox txtEntNo;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtDocName;
        private System.Windows.Forms.Label lblGrandAmoun;
        private System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.TextBox txtAccName;
        public System.Windows.Forms.TextBox txtAccID;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbPayWay;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnPrintGroup;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.Button btnPrintPreviw;
        private System.Windows.Forms.Button btnTax;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.Button btnGetPrd;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button btnSelectReport;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox chkEnglish;
        private System.Windows.Forms.TextBox txtDetles3;
        private System.Windows.Forms.TextBox txtRDescounName;
        private System.Windows.Forms.TextBox txtRDescounID;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button btnSearch4;
        private System.Windows.Forms.TextBox txtDetles2;
        private System.Windows.Forms.TextBox txtDetles1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtDetles;
        private System.Windows.Forms.TextBox txtDescounName;
        private System.Windows.Forms.TextBox txtDescounID;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtSalesName;
        private System.Windows.Forms.TextBox txtSalesID;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtCashName;
        private System.Windows.Forms.TextBox txtCashID;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.Button btnSearch1;
        private System.Windows.Forms.Label lblDescountTotal;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblTax5Value;
        private System.Windows.Forms.Label lblTax4Value;
        private System.Windows.Forms.Label lblTax3Value;
        private System.Windows.Forms.Label lblTax2Value;
        private System.Windows.Forms.Label lblTax1Value;
        private System.Windows.Forms.Label lblTax5Name;
        private System.Windows.Forms.Label lblTax4Name;
        private System.Windows.Forms.Label lblTax3Name;
        private System.Windows.Forms.Label lblTax2Name;
        private System.Windows.Forms.Label lblTax1Name;
        private System.Windows.Forms.CheckBox chkTax5;
        private System.Windows.Forms.CheckBox chkTax4;
        private System.Windows.Forms.CheckBox chkTax3;
        private System.Windows.Forms.CheckBox chkTax2;
        private System.Windows.Forms.CheckBox chkTax1;
        private System.Windows.Forms.Label lblTaxAmount;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblQtyCount;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// txtGenTotal and txtSubTotal are Labels despite their prefix, so they have no TextBox
        /// events and this form's focus colouring is not wired to them.
        /// </summary>
        private System.Windows.Forms.Label txtGenTotal;
        private System.Windows.Forms.Label txtSubTotal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtRound;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox txtVoucherInfo;
        private System.Windows.Forms.CheckBox chkNetWtax;
        private System.Windows.Forms.CheckBox chkTaxFact;
        private System.Windows.Forms.CheckBox chkCastPrj;
        private System.Windows.Forms.CheckBox chkTax;
        private System.Windows.Forms.CheckBox chkDelyNo;
        private System.Windows.Forms.CheckBox ChkQty1;
        private System.Windows.Forms.CheckBox chkDelyDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox ChkQty;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.CheckBox chkRemarks;
        private System.Windows.Forms.CheckBox chkRak;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblQtyStock;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnFreez;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.CheckBox chkStor;
        private System.Windows.Forms.Button btnAsmKit;
        /// <summary>
        /// The date field uses a CompleteDateTimePicker control, not the standard DateTimePicker,
        /// so its members follow that control's API.
        /// </summary>
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        public System.Windows.Forms.Label lblPostEn;
        private System.Windows.Forms.ComboBox cmbPayWayEn;
        private System.Windows.Forms.CheckBox chkExpiryDate;
        public System.Windows.Forms.Button btnNew;
        public System.Windows.Forms.Button btnSave;
        public System.Windows.Forms.DataGridView DGV_voucher;
        public System.Windows.Forms.Button btnOrgin;
        public System.Windows.Forms.Button btnStor;
        public System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.CheckBox ChkPeriod;
        private System.Windows.Forms.CheckBox chkSN;
        private System.Windows.Forms.Button btnAddPrdSerial;
        private System.Windows.Forms.Button btnColOrder;
        private System.Windows.Forms.Button btnColRename;
        private System.Windows.Forms.ToolStripButton btnVewJournal;
        private System.Windows.Forms.Button btnAmtIncTax;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button btnCash;
        private System.Windows.Forms.CheckBox chkVeiwPayMoth;
        private System.Windows.Forms.TextBox txtCrnEq;
        private System.Windows.Forms.Label lblEqu;
        private System.Windows.Forms.Button btnCrn;
        private System.Windows.Forms.Label lblCrnName;
        private System.Windows.Forms.Label lblcashPayVale;
        private System.Windows.Forms.Label lblcashPayName;
        private System.Windows.Forms.CheckBox chkOtherCrn;
        /// <summary>
        /// lblRDescount is a TextBox, so the constructor's TextBox loop also wires its focus
        /// colouring.
        /// </summary>
        public System.Windows.Forms.TextBox lblRDescount;
        private System.Windows.Forms.Button btnImportFrmOther;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabControl tabControl4;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        /// <summary>
        /// Grid for side entries, bound to dt2. write() unlocks columns in it by fixed position.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnDuplicateAll1;
        private System.Windows.Forms.Button btnMoveDown1;
        private System.Windows.Forms.Button btnMoveUp1;
        private System.Windows.Forms.Button btnCloseBalanceTable;
        private System.Windows.Forms.Button btnInertRow1;
        private System.Windows.Forms.Button btnDelRow1;
        private System.Windows.Forms.Button btnDuplicate1;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox txtCreditTotal1;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox txtDebitTotal1;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Button btnReturnAmount;
        private System.Windows.Forms.Button btnInsertTax;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.TextBox txtTaxName;
        public System.Windows.Forms.TextBox txtTaxID;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.CheckBox chkAddTax;
        private System.Windows.Forms.CheckBox chkTaxNo;
        private System.Windows.Forms.CheckBox chkLoc;
        private System.Windows.Forms.CheckBox chkPrdType;
        private System.Windows.Forms.CheckBox chkTaxType;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.CheckBox chkCrn;
        private System.Windows.Forms.Button btnExportToExel1;
        private System.Windows.Forms.Button btnPrint1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Button btnLoadFactor;
        private System.Windows.Forms.Button btnCellCopy;
        private System.Windows.Forms.Button btnBookPass;
        private System.Windows.Forms.CheckBox chkDescEffect;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.RadioButton rdbDescEffectValue;
        private System.Windows.Forms.RadioButton rdbDescEffectQty;
        /// <summary>
        /// tabControl2 is a public Panel, not a TabControl, so it has no tab pages.
        /// </summary>
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.Button btnSerachPrj;
        private System.Windows.Forms.ContextMenuStrip contextMenuImprtExel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportTable;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportColumn;
        private System.Windows.Forms.Button btnFastReprt;
        private System.Windows.Forms.Button btnPervEX;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox txtCostCenterID;
        private System.Windows.Forms.TextBox txtCostCenterName;
        private System.Windows.Forms.Button btnSearchCost;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.CheckBox chkSaveStor;
        private System.Windows.Forms.Panel panel15;
        public System.Windows.Forms.ComboBox cmbDefultPrice;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Button btnCostSetting;
        private System.Windows.Forms.CheckBox chkPartNum;
        private System.Windows.Forms.Button btnFullSecreen;
        private System.Windows.Forms.CheckBox chkChecked;
        private System.Windows.Forms.Label lblChecked;
        private System.Windows.Forms.CheckBox chkSaveCast;
        #endregion

    }
}
