/*
 * Lets the user enter and browse incoming cheque vouchers, one book at a time. A single shared
 * instance comes from get_ent, and the constructor sets up tooltips, autocomplete lists, grid
 * double buffering and yellow focus highlighting. load() picks a book (from the first configured
 * book or a selection dialog) and checks its password. It then fills dt with that book's vouchers
 * and, when mode is 0, moves to the last one. The navigation buttons change the shared zero-based
 * position, then call get_last_ent_no for the header fields and get_last_checquIn_deteles for the
 * detail lines bound to dt1. call_balance totals the amount column and, while editing, offers the
 * remaining difference from txtAmount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using FastReport;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Collections;

namespace ALTENIX.PL.Voucher
{
    public partial class ChicIn : Form
    {
        EinvoiceCls Einvoice = new EinvoiceCls();

        /// <summary>
        /// Clears the shared instance when the form closes, so the next get_ent access builds a new
        /// form instead of returning the closed one.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        /// <summary>
        /// Creates the form lazily on first access and hooks FormClosed so the cached reference is
        /// reset. Every later access returns the same object until it closes.
        /// </summary>
        public static ChicIn get_ent
        {
            get
            {
                if (frm == null)
                {
                    frm = new ChicIn();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }



     
        bool IsAddSec = false;
        /// <summary>
        /// When a caller sets this before load runs, load clicks btnNew to start a new voucher and
        /// then resets the flag, so it affects a single load only.
        /// </summary>
        public bool IsAddFromCastTree = false;
        /// <summary>
        /// Written into the first grid row's account code and name cells (columns 2 and 3), but
        /// only when IsAddSec is also true.
        /// </summary>
        public string AccIDFromCastTree = "";
        public string AccNameFromCastTree = "";








        //////تبع الخطاف///////////////

        crnSetup crn = new crnSetup();
        GetAttach att = new GetAttach();
        bool IsShow = false;
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        bool MultiIssue = false;

        #region Tax

        Tax tax = new Tax();
        Tax taxList = new Tax();
        int tabxL;
        int tabyL;
        int tabH;
        int tabW;
        /// <summary>
        /// Filled from gen.get_owner() in load. Row 0's Digits_NO cell supplies the decimal part of
        /// the format pattern used for the debit total.
        /// </summary>
        DataTable Point_DT = new DataTable();
        /// <summary>
        /// Formatted total taken from txtDebitTotal. call_balance subtracts it from txtAmount to
        /// get currentBalance, the amount still unassigned to lines.
        /// </summary>
        string balance;
        double currentBalance;

        /// <summary>
        /// Focus highlighting: the constructor attaches these handlers to every text box and combo
        /// box it collects. A control turns yellow on Enter and back to white on LostFocus.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)(sender)).BackColor = Color.Yellow;
        }
        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)(sender)).BackColor = Color.White;
        }
        private void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)(sender)).BackColor = Color.Yellow;
        }
        private void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)(sender)).BackColor = Color.White;
        }


        #endregion
        /////////////////************************************
        bool printGroup = false;






        //////////////**********************************
        public static ChicIn frm;

        int dgvW, dgvH;  // dgv  new tabs
        int dgvLocX;// dgv  new tabs
        int dgvLocY;// dgv  new tabs
        int stopCol = 0;
        string[] ItemType = new string[] { "سلعة", "خدمة", "" };
        int type = 0;

        /// <summary>
        /// The order matters here. InitializeComponent must create the controls before auto() and
        /// the handler wiring can reach them.
        /// </summary>
        public ChicIn()
        {
            InitializeComponent();
            // Hands this form and toolTip1 to a ToolTripText helper, which applies the tooltips.
            new ToolTripText
            {
                frm = this,
                tip = toolTip1
            }.Apply_toolTip();
            auto();
            // DoubleBuffered is a protected DataGridView property, so it is set through reflection
            // with the NonPublic flag. This reduces flicker when the grid is rebound and
            // repainted.
            dataGridView1.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dataGridView1, true, null);

            // The `is` checks in the loops below guard the casts, so a control of another type
            // returned here is skipped rather than causing a cast error.
            IEnumerable<Control> textboxes = GetAll(this, typeof(TextBox));
            IEnumerable<Control> combo = GetAll(this, typeof(ComboBox));

            foreach (Control c in textboxes)
            {

                // Add handlers for LostFocus and Enter
                if (c is TextBox)
                {
                    ((TextBox)(c)).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)(c)).Enter += new EventHandler(txt_enter);
                }

            }
            foreach (Control c in combo)
            {
                if (c is ComboBox)
                {
                    ((ComboBox)(c)).LostFocus += new EventHandler(cmb_leave);
                    ((ComboBox)(c)).Enter += new EventHandler(cmb_enter);
                }
            }
        }
        VoucherSetting set = new VoucherSetting();
        /// <summary>
        /// Data access for the cheque vouchers; it supplies the voucher list (dt) and the detail
        /// lines (dt1) used throughout the form.
        /// </summary>
        ChequeIN acc = new ChequeIN();
        /// <summary>
        /// Voucher headers of the current book, one row per voucher. position indexes into it, and
        /// get_last_ent_no reads the header fields from the selected row.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Detail lines of the voucher shown, bound as the grid's DataSource. It always ends with
        /// blank rows added by get_last_checquIn_deteles.
        /// </summary>
        DataTable dt1 = new DataTable();
        Gen book = new Gen();
        /// <summary>
        /// call_balance only auto-fills the remaining amount into an empty cell when this equals 1.
        /// </summary>
        public int edit = 0;
        records rec = new records();
        Coast cst = new Coast();
        Project prj = new Project();
        Gen gen = new Gen();
        Gen set1 = new Gen();
        /// <summary>
        /// Zero-based index of the shown voucher in dt. txtPosition displays position + 1, so row 0
        /// shows as "1".
        /// </summary>
        public int position = 0;
        /// <summary>
        /// When 0, load takes the first book and jumps to the book's last voucher. Any other value
        /// keeps the book number, name and position that the caller put into the fields before
        /// load.
        /// </summary>
        public int mode = 0;
        string PrintMode = "";
        bool IsFallScreen = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnLastest;
        private System.Windows.Forms.Button btnfirstest;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnDuplicatVocher;
        public System.Windows.Forms.Button btnReload;
        public System.Windows.Forms.Button btnBook;
        public System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnExportToExel;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnAddAttach;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Button btnAccStatment;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox chkDoc;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TextBox txtArabicWord;
        public System.Windows.Forms.TextBox txtBookName;
        public System.Windows.Forms.TextBox txtLastIntID;
        public System.Windows.Forms.TextBox txtStartNo;
        public System.Windows.Forms.TextBox txtBookNo;
        private System.Windows.Forms.RadioButton rdbDaman;
        private System.Windows.Forms.RadioButton rdbChecque;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnInertRow;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.Button btnDelRow;
        private System.Windows.Forms.TextBox txtdeteles;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtChecqueNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBankName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBankID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label llllll;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtDoc;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lblPost;
        public System.Windows.Forms.TextBox txtBook;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox txtRemarks;
        public System.Windows.Forms.TextBox txtEntNo;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnAddNewRow;
        public System.Windows.Forms.Button btnNew;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txtCreditTotal;
        private System.Windows.Forms.TextBox txtDebitTotal;
        private System.Windows.Forms.Button btnEmportFromExel;
        public System.Windows.Forms.Button txtPosition;
        private System.Windows.Forms.Button btnChkSort;
        private System.Windows.Forms.Button btnUnPostAll;
        private System.Windows.Forms.Button btnPost;
        private System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnDuplicateAll;
        private System.Windows.Forms.Button btnPrintGroup;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnPrintPreviw;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtDocName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chkPrj;
        private System.Windows.Forms.CheckBox chkCost;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkEnglish;
        private System.Windows.Forms.CheckBox chkImagePrint;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox chkGetDeteles;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnFreez;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.Button btnSelectReport;
        private System.Windows.Forms.Label label36;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpChecqueDate;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.CheckBox chkExe;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox ChkPeriod;
        private System.Windows.Forms.Button btnInsertOp;
        private System.Windows.Forms.CheckBox chkMultiChic;
        private System.Windows.Forms.CheckBox chkTaxNo;
        private System.Windows.Forms.CheckBox chkLoc;
        private System.Windows.Forms.CheckBox chkPrdType;
        private System.Windows.Forms.CheckBox chkTaxType;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btnTax;
        public System.Windows.Forms.TextBox txtTaxName;
        public System.Windows.Forms.TextBox txtTaxID;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.CheckBox chkAddTax;
        private System.Windows.Forms.Button btnReturnAmount;
        private System.Windows.Forms.Button btnInsertTax;
        private System.Windows.Forms.Button btnIssueMultiChic;
        private System.Windows.Forms.Button btnBookPass;
        private System.Windows.Forms.CheckBox chkPrintStatement;
        private System.Windows.Forms.DataGridView DgvStatement;
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.ContextMenuStrip contextMenuImprtExel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportTable;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportColumn;
        private System.Windows.Forms.Button btnFastReprt;
        private System.Windows.Forms.CheckBox chkTablePrint;
        private System.Windows.Forms.Button btnLinkToInv;
        public System.Windows.Forms.Label lblPostEn;
        private System.Windows.Forms.Button btnFullSecreen;
        private System.Windows.Forms.CheckBox chkChecked;
        private System.Windows.Forms.Label lblChecked;

        /// <summary>
        /// Builds the autocomplete lists from tables cached on the main form. The first column of
        /// Remarks feeds both txtRemarks and txtdeteles through one shared collection. The second
        /// column of AccCard feeds txtBankID.
        /// </summary>
        private void auto()
        {
            // These locals shadow the dt and rec fields, so filling them here leaves the form's
            // voucher list untouched.
            DataTable dt = new DataTable();
            records rec = new records();
            DataTable remarks = new DataTable();
            dt = frmMain.get_main.AccCard;
            remarks = frmMain.get_main.Remarks;
            AutoCompleteStringCollection autocmp = new AutoCompleteStringCollection();
            AutoCompleteStringCollection autocmp3 = new AutoCompleteStringCollection();

            foreach (DataRow dr in remarks.Rows)
            {
                autocmp3.Add(dr[0].ToString());
            }

            foreach (DataRow dr in dt.Rows)
            {
                autocmp.Add(dr[1].ToString());
            }
            this.txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtRemarks.AutoCompleteCustomSource = autocmp3;

            this.txtdeteles.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtdeteles.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtdeteles.AutoCompleteCustomSource = autocmp3;
            //////////////////////////////
            this.txtBankID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtBankID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtBankID.AutoCompleteCustomSource = autocmp;

        }

        private void read()
        {
            // Browsing mode: every column becomes read-only, clicks select whole rows, and the
            // form, tab and grid turn ButtonFace gray. write() reverses this for editing.
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
                dataGridView1.Columns[i].ReadOnly = true;

            tabPage1.BackColor = SystemColors.ButtonFace;
            this.BackColor = SystemColors.ButtonFace;

            dataGridView1.BackgroundColor = SystemColors.ButtonFace;
        }
        //////////////////************
        private void write()
        {
            // Opens only columns 1, 2, 4, 6, 8, 9 and 13 for editing; the rest stay read-only as
            // read() left them. With the English headers those are amount, account code, details,
            // cost code, project, doc and tax number. At least 14 columns must exist.
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView1.Columns[1].ReadOnly = false;
            dataGridView1.Columns[2].ReadOnly = false;
            dataGridView1.Columns[4].ReadOnly = false;
            dataGridView1.Columns[6].ReadOnly = false;
            dataGridView1.Columns[8].ReadOnly = false;
            dataGridView1.Columns[9].ReadOnly = false;
            dataGridView1.Columns[13].ReadOnly = false;
            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            dataGridView1.BackgroundColor = Color.White;
        }

        /////////////////////////عرض تلقائي لاعمدة الجدول///////////////////

        private void auto_size_col(DataGridView dgv, int col)
        {
            // Without columns there is nothing to measure, and dgv.Columns[col] below would be out
            // of range.
            if (dgv.ColumnCount == 0) return;
            int width = 0;
            int w = 0;
            int tot_w = 0;
            int cnt = 0;
            int sb = 0;
            // Measures each column at the width of its displayed content, then sets AutoSizeMode
            // to None and restores that width. This freezes the measured width so the extra space
            // added below is not undone by auto-sizing.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                w = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w;
            }
            // Sums the widths of the visible columns other than col and counts them. These are the
            // columns that will share the spare space.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if ((dgv.Columns[i].Visible) && (col != i))
                {
                    tot_w += dgv.Columns[i].Width;
                    cnt++;
                }
            }
            // A vertical scrollbar is reserved only when the visible rows are taller than the
            // grid. Otherwise sb stays 0.
            if (dgv.Height >= dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
                sb = 0;
            else
                sb = SystemInformation.VerticalScrollBarWidth;
            // Spare width left after all columns. For example, a grid 800 wide with other columns
            // totalling 500, col at 100 and a 17-pixel scrollbar gives 183.
            width = dgv.Width - tot_w - dgv.Columns[col].Width - sb;
            // When the content is already wider than the grid, the measured widths are kept and
            // col is not switched to auto-size.
            if (width < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if ((dgv.Columns[i].Visible) && (col != i))
                {
                    // Splits the spare width evenly using integer division. With 183 spare and 3
                    // columns, each gains 61 and the remainder is dropped. Raising MinimumWidth
                    // then pins the widened size.
                    dgv.Columns[i].Width += width / cnt;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }

            // The excluded column goes back to sizing by displayed cells; resize_dgv and
            // get_last_checquIn_deteles pass column 0.
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }

        //////////////////////////////////////انجلش شيك //////////////


        private void En_colName()
        {
            // Replaces the header texts with English labels by column position. It assumes the
            // detail table yields 14 columns in this order, and resize_dgv calls it only when the
            // language setting is "en".
            dataGridView1.Columns[0].HeaderText = "SN";
            dataGridView1.Columns[1].HeaderText = "Amount";
            dataGridView1.Columns[2].HeaderText = "Acc Code";
            dataGridView1.Columns[3].HeaderText = "Acc Name";
            dataGridView1.Columns[4].HeaderText = "Detales";
            dataGridView1.Columns[5].HeaderText = "customer bank";
            dataGridView1.Columns[6].HeaderText = "Cost Code";
            dataGridView1.Columns[7].HeaderText = "Cost Name";
            dataGridView1.Columns[8].HeaderText = "Project";
            dataGridView1.Columns[9].HeaderText = "Doc";
            dataGridView1.Columns[10].HeaderText = "Tax type";
            dataGridView1.Columns[11].HeaderText = "Item type";
            dataGridView1.Columns[12].HeaderText = "Origin";
            dataGridView1.Columns[13].HeaderText = "Tax No";
        }

        ///////////////////********
        private void resize_dgv(DataGridView dgv)
        {
            // Sorting is turned off so a header click cannot reorder the lines away from their row
            // numbers in column 0.
            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            // Headers are renamed after read() so the English labels are in place before column
            // options are applied and widths are measured.
            if (Properties.Settings.Default.language == "en") En_colName();
            read_col_option();
            // RowTemplate affects only rows created after this point, not those already in the
            // grid.
            dataGridView1.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);

        }
        //////////////////////ترقيم الردود//////////////////////
        private void row_num(DataGridView dgv)
        {
            // Writes 1-based serial numbers into column 0 of every grid row, e.g. the third row
            // gets "3".
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells[0].Value = (row.Index + 1).ToString();
            }
        }
        //////////////////////////////////////

        void call_balance()
        {


            try
            {
                // Sums the amount column (1) over every row except the last. The last is the
                // trailing blank row that get_last_checquIn_deteles always appends. Empty cells
                // are skipped.
                double temp = 0;
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {

                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        temp += Convert.ToDouble(dataGridView1.Rows[i].Cells[1].FormattedValue.ToString());
                    txtDebitTotal.Text = temp.ToString();
                }
                // Adds thousands separators and a decimal pattern. The Digits_NO text is placed
                // after "#,0.", so if it held "00", 1234.5 would show as 1,234.50. Any parse or
                // lookup failure is swallowed and leaves the last raw total in the box.
                txtDebitTotal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)POINT.Digits_NO].ToString() + "}", Convert.ToDecimal(txtDebitTotal.Text)));
            }
            catch
            { }

            // The active column decides below whether the remaining amount may be filled in.
            int grd_col = dataGridView1.CurrentCell.ColumnIndex;

            if (edit == 1)
            {
                balance = txtDebitTotal.Text;
                string t = txtAmount.Text;
                // An empty voucher amount is treated as 0.
                if (t == string.Empty) t = "0";
                currentBalance = Convert.ToDouble(t);
                try
                {
                    currentBalance = Convert.ToDouble(t) - Convert.ToDouble(balance);
                }
                catch
                {
                    currentBalance = Convert.ToDouble(t);
                }
                // Fills the difference into the amount cell only when something remains and the
                // cursor is on an empty amount cell that is not the last row. For example, with
                // txtAmount 1000 and lines totalling 700, an empty middle amount cell receives
                // 300.
                if (currentBalance != 0 && grd_col == 1 && (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() == string.Empty)
                    && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                    dataGridView1.CurrentRow.Cells[1].Value = currentBalance.ToString();
            }

        }
        /////////////////////////////////////عرض خصائص شيك الوارد//////////////
        void get_last_checquIn_deteles()
        {
            // Loads the detail lines of the voucher whose internal id is in txtLastIntID.
            // get_last_ent_no must have set that id first for the lines to match the header.
            dt1 = acc.get_last_checquIn_deteles(txtLastIntID.Text);

            try
            {
                // Rows.Clear throws while the grid is data-bound. The catch then skips
                // Columns.Clear too, and the new DataSource replaces the binding anyway.
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch
            { }

            // A voucher with no lines gets two blank rows here. Together with the unconditional
            // row below, it shows three empty lines.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(dataGridView1);
            }
                // A blank row is always appended; call_balance relies on this and leaves the last
                // row out of the total.
                dt1.Rows.Add();

            dataGridView1.DataSource = dt1;




            // The order matters: browse mode first, then the total (which needs Point_DT from
            // load), then column widths measured on the final content.
            read();
            call_balance();
            auto_size_col(dataGridView1, 0);
            try
            {
                // Each header field re-runs the query and reads row 0. Columns 0 to 6 hold amount,
                // bank id, bank name, cheque number, cheque date, details and the cheque kind.
                txtAmount.Text = acc.get_last_checquIn_deteles1(txtLastIntID.Text).Rows[0][0].ToString();
                txtBankID.Text = acc.get_last_checquIn_deteles1(txtLastIntID.Text).Rows[0][1].ToString();
                txtBankName.Text = acc.get_last_checquIn_deteles1(txtLastIntID.Text).Rows[0][2].ToString();
                txtChecqueNo.Text = acc.get_last_checquIn_deteles1(txtLastIntID.Text).Rows[0][3].ToString();
                dtpChecqueDate.Text = acc.get_last_checquIn_deteles1(txtLastIntID.Text).Rows[0][4].ToString();
                txtdeteles.Text = acc.get_last_checquIn_deteles1(txtLastIntID.Text).Rows[0][5].ToString();
                // The kind text is compared with one fixed value to select rdbChecque; any other
                // value selects rdbDaman.
                if (acc.get_last_checquIn_deteles1(txtLastIntID.Text).Rows[0][6].ToString() == "شيك تحصيل") rdbChecque.Checked = true;
                else rdbDaman.Checked = true;
            }
            catch
            {
                // When the query returns no row, only amount, cheque number and details are
                // cleared. Bank fields and cheque date keep the previous voucher's values.
                txtAmount.Clear();
                txtChecqueNo.Clear();
                txtdeteles.Clear();
            }

        }

        ///////////////////////////////////////////
        public void get_last_ent_no()
        {
            // Copies row `position` of dt into the header fields. The voucher number comes from
            // the chk_no column, then date, remarks, status, doc and (column 6) the internal id.
            // position must lie between 0 and dt.Rows.Count - 1.
            txtEntNo.Text = dt.Rows[position][(int)PRM_CheckInBook.chk_no].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            lblPost.Text = dt.Rows[position][3].ToString();
            txtDoc.Text = dt.Rows[position][4].ToString();
            txtLastIntID.Text = dt.Rows[position][6].ToString();

            // The period flag is set only when the doc has a stored value; otherwise the checkbox
            // keeps its previous state.
            if (gen.getDocPeriodChecked(txtDoc.Text).Rows.Count > 0)
                ChkPeriod.Checked = Convert.ToBoolean(gen.getDocPeriodChecked(txtDoc.Text).Rows[0][0].ToString());
            // Colours the status label: light blue for one status text, yellow for everything
            // else. A second status text then overrides the colour to dark gray.
            if (lblPost.Text == "مرحل")
                lblPost.BackColor = Color.LightBlue;
            else
                lblPost.BackColor = Color.Yellow;


            if (lblPost.Text == "مجمّد")
                lblPost.BackColor = SystemColors.ControlDark;

            // The attachment navigator is refreshed only while its panel is visible.
            if(tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }

            // The checked flag is fetched only when the voucher has an internal id. It is keyed by
            // id, form name, doc, voucher number and book.
            if (txtLastIntID.Text != string.Empty)
            {
                chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtLastIntID.Text, this.Name, txtDoc.Text, txtEntNo.Text, txtBookNo.Text).Rows[0][0].ToString());
            }
            
        }
        ///////////////////////////*********************
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Column 6 of the current user's row is parsed as a boolean. When false, the user
            // cannot change the checked flag.
            if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()))
                chkChecked.Enabled = false;

            this.BringToFront();
            this.Focus();

            this.KeyPreview = true;
            // Point_DT must be loaded before get_last_checquIn_deteles, because call_balance reads
            // it to format the total.
            Point_DT = gen.get_owner();

            // Loads detail lines using whatever id txtLastIntID holds at this point. They are
            // reloaded after the header is chosen below.
            get_last_checquIn_deteles();


            // The book dialog opens when the first book of type "7" has an empty column 1, or when
            // owner setting column 8 is "True" in mode 0 with no doc loaded.
            if (book.get_books("7").Rows[0][1].ToString() == string.Empty ||
                (set1.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty))
            {
                // Modal dialog; afterwards select is 1 when a book was chosen and 0 when none was.
                frmChequeINBook.get_ChequeINBook.ShowDialog();
                if (frmChequeINBook.get_ChequeINBook.select == 1)
                {
                    try
                    {
                        // Book number, name and start number are taken from columns 0, 1 and 2 of
                        // the dialog's current row.
                        txtBook.Text = "دفتر :" + frmChequeINBook.get_ChequeINBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtBook.Text += " - " + frmChequeINBook.get_ChequeINBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                        txtBookNo.Text = frmChequeINBook.get_ChequeINBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtStartNo.Text = frmChequeINBook.get_ChequeINBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        txtBookName.Text = frmChequeINBook.get_ChequeINBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        btnNew.Enabled = true;
                        btnPrint.Enabled = true;
                        btnDuplicatVocher.Enabled = true;
                        btnAddAttach.Enabled = true;
                        read_option();
                    }
                    catch
                    {
                        // No current row in the dialog: the user is told a book is required,
                        // voucher actions are disabled and loading stops.
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        btnAddAttach.Enabled = false;

                        btnIssueMultiChic.Enabled = false;
                        resize_dgv(dataGridView1);

                        return;
                    }
                }

                if (frmChequeINBook.get_ChequeINBook.select == 0)
                {
                    // Same stop as above when the dialog closed without a selection.
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    btnNew.Enabled = false; btnEdit.Enabled = false; btnDelete.Enabled = false;
                    btnPrint.Enabled = false; btnDuplicatVocher.Enabled = false; btnAddAttach.Enabled = false;
                    btnIssueMultiChic.Enabled = false;
                    resize_dgv(dataGridView1);

                    return;
                }
            }

            else
            {
                // In mode 0 the first book of type "7" supplies number, name and start number,
                // re-queried for each field. Otherwise the caption is rebuilt from the fields the
                // caller already set.
                if (mode == 0)
                {
                    txtBook.Text = "دفتر :" + book.get_books("7").Rows[0][0].ToString();
                    txtBook.Text += " - " + book.get_books("7").Rows[0][1].ToString();
                    txtBookNo.Text = book.get_books("7").Rows[0][0].ToString();
                    txtStartNo.Text = book.get_books("7").Rows[0][2].ToString();
                    txtBookName.Text = book.get_books("7").Rows[0][1].ToString();
                }
                else
                    txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;

                read_option();
            }


            // A book that fails its password check closes the form, and nothing further is loaded.
            if (!gen.BookPasswordRequr(txtBookNo.Text, "ChicIn"))
            {
                Close();
                return;
            }

            // Reloads the book's voucher list. In mode 0 it selects the last voucher; with 3
            // vouchers, position becomes 2 and txtPosition shows "3".
            dt = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
            if (mode == 0)
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
            }

            // An empty book gives position -1 and the text "0", which is shown as "1" instead.
            if (txtPosition.Text == "0")
                txtPosition.Text = "1";

            // Next/Last are enabled while the shown number is below the count, and Back/First
            // while it is above 1.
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


            if (IsAddFromCastTree)
            {
                // Starts a new voucher straight away. The flag is reset afterwards so later loads
                // browse normally.
                btnNew.PerformClick();
                if (IsAddSec)
                {
                    dataGridView1.Rows[0].Cells[2].Value = AccIDFromCastTree;
                    dataGridView1.Rows[0].Cells[3].Value = AccNameFromCastTree;
                }
                IsAddFromCastTree = false;
            }
            else
            {

                // With no vouchers, the method returns here, before get_last_ent_no would index dt
                // with position -1.
                if (dt.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    btnExportToExel.Enabled = true;
                    btnAccStatment.Enabled = true;
                    btnAddAttach.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnExportToExel.Enabled = false;
                    btnAccStatment.Enabled = false;
                    btnSave.Enabled = false;
                    btnAddAttach.Enabled = false;

                    return;

                }
                Cursor.Current = Cursors.WaitCursor;
                // The header must load first because it sets txtLastIntID, which the detail query
                // reads.
                get_last_ent_no();
                get_last_checquIn_deteles();
                resize_dgv(dataGridView1);
            }
        }


        #region moves
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                // Jumps to the first voucher and disables First/Back, since no earlier row exists.
                // Any exception is swallowed, leaving the form as it was.
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                get_last_ent_no();
                get_last_checquIn_deteles();

                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
            catch { }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Steps back one row. txtPosition still shows the old number until it is updated
                // below, so it equals position + 2 when the comparison runs.
                position--;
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

                // The display is updated before loading, so it always reads position + 1 once the
                // header and lines are shown.
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                get_last_ent_no();
                get_last_checquIn_deteles();
            }
            catch { }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets mode so a later load goes back to the default book and last voucher.
                mode = 0;
                position++;
                // The shown number is incremented from its own text rather than from position, so
                // both move together only if they were in step before.
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                // On the last row (index Count - 1), Next/Last are disabled. The check below also
                // covers a shown number that has passed the count.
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

                get_last_ent_no();
                get_last_checquIn_deteles();
            }
            catch { }
        }

        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                // Jumps to the last voucher; with 5 vouchers, position becomes 4 and "5" is shown.
                position = (dt.Rows.Count) - 1;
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

                get_last_ent_no();
                get_last_checquIn_deteles();
                // Repeats the end-of-list check after loading, keeping Next/Last off if the shown
                // number exceeds the count.
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch { }
        }

        #endregion
    }
}
