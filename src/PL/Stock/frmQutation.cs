/*
 * Runs the quotation voucher form. A single shared instance is reached through get_wizard and the
 * static frmdely field, and closing that instance clears it. The constructor sets tooltips and
 * autocomplete lists, double-buffers the grid, and makes focused text and combo boxes turn yellow.
 * get_last_pruch_no copies one header row from dt at position into the controls, including
 * txtLastIntID. get_last_pruch_deteles then uses that id to bind the detail rows to DGV_voucher.
 * read, write, resize_dgv and auto_size_col switch the grid between browsing and editing and
 * spread its width across the columns.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO.Compression;
    using System.Linq;
    using System.Media;
    using System.Reflection;
    using BarcodeLib;
    using System.Security.AccessControl;
    using System.Security.Permissions;
    using System.Security.Policy;
    using System.Windows.Forms;
    using System.Drawing.Imaging;

    public partial class frmQutation : Form
    {
        private string Item_orgin = "";
        public int mode = 0;
        /// <summary>
        /// Shared instance handed out by get_wizard; it is set to null again when that form closes.
        /// </summary>
        public static frmQutation frmdely;
        private string taxFactor1;
        private string PorFix1;
        private string PorFix2;
        private string PorFix3;
        private string PorFix4;
        private string PorFix5;
        private string PercentValue1;
        private string PercentValue2;
        private string PercentValue3;
        private string PercentValue4;
        private string PercentValue5;
        private string FixValue1;
        private string FixValue2;
        private string FixValue3;
        private string FixValue4;
        private string FixValue5;
        private string TaxType1;
        private string TaxType2;
        private string TaxType3;
        private string TaxType4;
        private string TaxType5;
        ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        CheckBox chkGetPrj;

                int UnitIndex = 0;
                int UnitRdb = 0;
        Button btnAsmKit;
        ToolTip toolTip1;
        Label label21;
        Label label9;
        Label label22;
        CheckBox chkGetStror;
        TabPage tabPage3;
        CheckBox ChkQty1;
        Label label5;
        CheckBox ChkQty;
        CheckBox chkEnglish;
        Button btnDeleteAll;
        Button btnPrintGroup;
        public ComboBox cmbDefultPrice;
        Label label12;
        CheckBox chkRak;
        CheckBox chkRemarks;
        Label label10;
        Label label20;
        TextBox txtDocName;
        Button btnChkSort;
        Button btnSort;
        Panel panel1;
        Panel panel2;
        Panel panel3;
        Button btnSelectReport;
        Label label36;
        Panel panel5;
        CheckBox chkGetSNo;
                ALTENIX.BL.EinvoiceCls Einvoice = new ALTENIX.BL.EinvoiceCls();
        Button btnOrgin;
        ContextMenuStrip contextMenuStrip2;
        ToolStripMenuItem btnSumCol;
        TabPage tabPage1;
        /// <summary>
        /// Created empty here, so it holds no columns or rows until other code fills it.
        /// </summary>
        DataTable summry = new DataTable();
        Label label32;
        bool IsShow = false;
        Button btnSearch1;
        public TextBox txtSalerName;
        public TextBox txtSalerID;
        Label label19;
        Button btnAddGroup;
        Button btnGetPrd;
        Label label14;
        Label label11;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        public TextBox txtSnum;
        Button btnPrj;
        Label lblPrj;
        Button btnStor;
        Label label18;
        Button btnSearch;
        public TextBox txtAccName;
        public TextBox txtAccID;
        Label txtGenTotal;
        Label label15;
        Label label16;
        Button btnDuplicateAll;
        public TextBox txtBookName;
        Button btnAddNewRow;
        Label label7;
        Label label8;
        public TextBox txtLastIntID;
        public TextBox txtDoc;
        Label label4;
        public TextBox txtBook;
        public TextBox txtStartNo;
        public TextBox txtBookNo;
        Label label3;
        Label label2;
        Label label1;
        public TextBox txtRemarks;
        public TextBox txtEntNo;
        Button btnMoveDown;
        DataGridView DGV_voucher;
        Button btnMoveUp;
        Button btnInertRow;
        Button btnDelRow;
        Button btnDuplicate;
        ContextMenuStrip contextMenuStrip1;
        ToolStripMenuItem toolStripMenuItem1;
        ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        public Button txtPosition;
        TabControl tabControl1;

        /// <summary>
        /// Created empty, like the other DataTable fields, so code that reads it before it is
        /// filled sees zero rows.
        /// </summary>
        DataTable Point_DT = new DataTable();
        private DataTable dtPRJ = new DataTable();

        VoucherSetting set = new VoucherSetting();
        Qutation acc = new Qutation();
        /// <summary>
        /// Header rows of the vouchers; get_last_pruch_no reads the row at index position by fixed
        /// column numbers.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Detail rows of the current voucher; get_last_pruch_deteles replaces it and binds it as
        /// the grid's data source.
        /// </summary>
        DataTable dt1 = new DataTable();
        Gen book = new Gen();
        public int edit = 0;
        records rec = new records();
        Coast cst = new Coast();
        Project prj = new Project();
        Gen gen = new Gen();
        Gen set1 = new Gen();
        Stor str = new Stor();
        Product prd = new Product();
        /// <summary>
        /// Row index into dt used by get_last_pruch_no; it must be inside dt's row range or the
        /// lookup throws.
        /// </summary>
        public int position = 0;


        private int error = 0;
        private DataTable taxDT = new DataTable();
        string amt1 = "", amt2 = "", amt3 = "", amt4 = "", amt5 = "", amt6 = "";

        Label lblRes;
        ToolStripButton btnSwtch;

        /// <summary>
        /// Fixed grid column numbers kept as ints; 1, 4 and 8 are among the columns that write()
        /// opens for editing.
        /// </summary>
        private int PrdID = 1;
        private int Qty = 4;
        private int value = 8;
        private int TaxFaxtor = 9;
        private int TaxAmount1 = 10;
        private int NetWTax1 = 11;
        bool IsFallScreen = false;
        ToolStrip toolStrip2;
        public Button btnBook;
        public Button btnBack;
        Button btnExportToExel;
        public Button btnNew;
        Button btnEdit;
        Button btnSave;
        Button btnDelete;
        Button btnPrint;
        Button btnExit;
        public Button btnNext;
        Button btnEmportFromExel;
        Button btnfirstest;
        Button btnLastest;
        Button btnAddAttach;
        Button btnDuplicatVocher;
        Button button1;
        public Button btnReload;
        Button btnPrintPreviw;
        Button btnAccStatment;
        SaveFileDialog sfd;
        string PrintMode = "";
        CheckBox chkNetWtax;
        CheckBox chkTaxFact;
        CheckBox chkTax;
        Label label29;
        Panel panel4;
        Label label25;
        Label label23;
        Label lblTax5Name;
        Label lblTax4Name;
        Label lblTax3Name;
        Label lblTax2Name;
        Label lblTax1Name;
        CheckBox chkTax5;
        CheckBox chkTax4;
        CheckBox chkTax3;
        CheckBox chkTax2;
        CheckBox chkTax1;
        Label lblTaxAmount;
        Label label17;
        Label lblQtyCount;
        Label label13;
        Button btnTax;
        Button btnRevGood;
        Button btnBookPass;
        public Panel tabControl2;
        private decimal Tax1Amt = 0;
        private decimal Tax2Amt = 0;
        private decimal Tax3Amt = 0;
        private decimal Tax4Amt = 0;
        private decimal Tax5Amt = 0;
        /// <summary>
        /// Starts at the form's creation time and is overwritten from header column 24 whenever a
        /// voucher is loaded.
        /// </summary>
        DateTime DateRevGood = DateTime.Now;
        bool RevGood = false;
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        bool tax1Enable = false;
        bool tax2Enable = false;
        bool tax3Enable = false;
        bool tax4Enable = false;
        bool tax5Enable = false;
        bool printGroup = false;
        int stopCol = 0;
        ContextMenuStrip contextMenuImprtExel;
        ToolStripMenuItem MenuItemImportTable;
        ToolStripMenuItem MenuItemImportColumn;
        Button btnFastReprt;
        Button btnFullSecreen;
        int dgvW;
        int dgvH;
        int dgvLocX;
        int dgvLocY;
        private IContainer components = null;

        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frmdely = null;
        }

        /// <summary>
        /// Creates the form lazily and hooks FormClosed, so after the shared form closes the next
        /// access builds a fresh one instead of returning a disposed form.
        /// </summary>
        public static frmQutation get_wizard
        {
            get
            {
                if (frmQutation.frmdely == null)
                {
                    frmQutation.frmdely = new frmQutation();
                    frmQutation.frmdely.FormClosed += (new FormClosedEventHandler(frmQutation.frm_closed));
                }
                return frmQutation.frmdely;
            }
        }

        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        private void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.Yellow;
        }

        private void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.White;
        }

        int tabxL;
        int tabyL;
        int tabH;
        int tabW;

        /// <summary>
        /// Initialises the designer controls first, because every step below works on them.
        /// </summary>
        public frmQutation()
        {
            InitializeComponent();
              // A form built directly with new becomes the shared instance only when none exists
              // yet, so a second direct instance is not tracked.
              if (frmdely == null)
              {
              frmdely = this;
              FormClosed += new FormClosedEventHandler(frm_closed);
              }
            ToolTripText arr = new ToolTripText();
            arr.frm = this;
            arr.tip = toolTip1;
            arr.Apply_toolTip();
            auto();
            // DoubleBuffered is a protected property, so it is set through reflection to cut
            // flicker when the grid repaints.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DGV_voucher, true, null);
            // GetAll matches the exact type, so controls derived from TextBox or ComboBox get no
            // yellow focus highlight.
            IEnumerable<Control> textBoxes = GetAll(this, typeof(TextBox));
            IEnumerable<Control> comboBoxes = GetAll(this, typeof(ComboBox));
            foreach (Control c in textBoxes)
            {
                Control c1 = c;
                if (c1 is TextBox)
                {
                    ((TextBox)c1).LostFocus += (txt_leave);
                    ((TextBox)c1).Enter += (txt_enter);
                }
            }
            foreach (Control c in comboBoxes)
            {
                Control c1 = c;
                if (c1 is ComboBox)
                {
                    ((ComboBox)c1).LostFocus += (cmb_leave);
                    ((ComboBox)c1).Enter += (cmb_enter);
                }
            }
        }

        /// <summary>
        /// Builds autocomplete lists from tables already loaded on the main form, so no database
        /// query runs here.
        /// </summary>
        private void auto()
        {
            records rec = new records();
            DataTable rmks = new DataTable();
            DataTable acc = new DataTable();
            // Account names come from column 1 of AccCard and remark texts from column 0 of
            // Remarks.
            acc = frmMain.get_main.AccCard;
            rmks = frmMain.get_main.Remarks;

            AutoCompleteStringCollection a = new AutoCompleteStringCollection();
            AutoCompleteStringCollection b = new AutoCompleteStringCollection();

            foreach (DataRow rm in rmks.Rows)
            {
                b.Add(rm[0].ToString());
            }
            foreach (DataRow r in acc.Rows)
            {
                a.Add(r[1].ToString());
            }

            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = b;

            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = a;

            // The salesperson box reuses the same account-name collection as the account box.
            txtSalerID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtSalerID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtSalerID.AutoCompleteCustomSource = a;
        }

        /// <summary>
        /// Browse mode: whole rows are selected and every column is locked.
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
        /// Edit mode unlocks only columns 1, 4 to 8, 12 and 13; all others stay locked from read().
        /// The grid must have at least 14 columns or the indexing throws.
        /// </summary>
        private void write()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            DGV_voucher.Columns[1].ReadOnly = false;
            DGV_voucher.Columns[4].ReadOnly = false;
            DGV_voucher.Columns[5].ReadOnly = false;
            DGV_voucher.Columns[6].ReadOnly = false;
            DGV_voucher.Columns[7].ReadOnly = false;
            DGV_voucher.Columns[8].ReadOnly = false;
            DGV_voucher.Columns[12].ReadOnly = false;
            DGV_voucher.Columns[13].ReadOnly = false;
        }

        private void resize_dgv(DataGridView dgv)
        {
            // Sorting is turned off so that clicking a header cannot reorder rows away from their
            // saved order and the numbers in column 0.
            foreach (DataGridViewColumn dc in DGV_voucher.Columns)
            {
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            read_col_option();
            DGV_voucher.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);
        }

        /// <summary>
        /// Writes a one-based sequence number into column 0 of each row, for example "1", "2", "3".
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                r.Cells[0].Value = (r.Index + 1).ToString();
            }
        }

        /// <summary>
        /// Widens every visible column except col so that they share the unused grid width evenly.
        /// Example: a grid 800 wide, col 0 at 40, other widths 200, 150 and 110 (sum 460), no
        /// scrollbar gives 800-460-40 = 300, so each gains 100 to reach 300, 250 and 210.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0) return;
            int colleft = 0, newcolwidth = 0, colcount = 0,scrollWidth=0;
            // Measures each column at its displayed-content width, then fixes that width so later
            // changes to the cells do not resize it.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int w = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    if (col != i)
                    {
                        colleft = colleft + dgv.Columns[i].Width;
                        colcount += 1;
                    }
                }
            }
            // Space for the vertical scrollbar is kept back only when the visible rows are taller
            // than the grid.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                scrollWidth = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                scrollWidth = 0;
            }
            newcolwidth = dgv.Width - colleft - dgv.Columns[col].Width - scrollWidth;
            // When the content is already wider than the grid, the columns keep their measured
            // widths and col is not switched to auto size.
            if (newcolwidth < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    if (col != i)
                    {
                        dgv.Columns[i].Width = dgv.Columns[i].Width + (newcolwidth / colcount);
                        // Raising the minimum to the new width stops the user from shrinking a
                        // column below its share.
                        dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                    }
                }
            }
            // The excluded column alone keeps sizing itself to its displayed cells.
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }

        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            // Recursively collects the descendants of every child plus the direct children, and
            // keeps those whose runtime type equals type exactly.
            return controls.SelectMany(ctrl => GetAll(ctrl, type)) .Concat(controls) .Where(c => c.GetType() == type);
        }

        public void get_last_pruch_deteles()
        {
            try
            {
                // Any exception from clearing is swallowed; if Rows.Clear throws, Columns.Clear is
                // skipped.
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch
            {
            }
            // Loads the details by the internal id that get_last_pruch_no puts in txtLastIntID, so
            // that method must run first.
            dt1 = acc.get_last_Qotation_deteles(txtLastIntID.Text);
            // An empty voucher gets two blank rows here and one more below, so it shows three
            // empty lines to type into.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add(new object[0]);
                dt1.Rows.Add(new object[0]);
                row_num(DGV_voucher);
            }

            // Every voucher gets one trailing blank row for new entries.
            dt1.Rows.Add(new object[0]);

            DGV_voucher.DataSource = dt1;
            call_balance();
            // The columns are sized once here, and resize_dgv sizes them again after it applies
            // the column options.
            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);
        }

        /// <summary>
        /// Copies header fields from dt's row at position into the controls by fixed column index;
        /// the order of the columns is not the order of the assignments.
        /// </summary>
        public void get_last_pruch_no()
        {
            // The internal id in column 6 is what get_last_pruch_deteles uses to fetch the lines.
            txtLastIntID.Text = dt.Rows[position][6].ToString();
            txtEntNo.Text = dt.Rows[position][0].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            btnPrj.Text = dt.Rows[position][3].ToString();
            txtDoc.Text = dt.Rows[position][4].ToString();
            txtAccID.Text = dt.Rows[position][8].ToString();
            txtAccName.Text = dt.Rows[position][9].ToString();
            txtSnum.Text = dt.Rows[position][11].ToString();
            btnStor.Text = dt.Rows[position][12].ToString();
            Item_orgin = dt.Rows[position][13].ToString();
            // An empty origin value is replaced with "1".
            if (Item_orgin == string.Empty) Item_orgin = "1";
            btnOrgin.Text = dt.Rows[position][17].ToString();
            txtSalerID.Text = dt.Rows[position][14].ToString();
            txtSalerName.Text = dt.Rows[position][15].ToString();

            // Tax flags are stored as text; Convert.ToBoolean accepts only "True" or "False" in
            // any letter case, so any other text throws FormatException.
            chkTax1.Checked = Convert.ToBoolean(dt.Rows[position][19].ToString());
            chkTax2.Checked = Convert.ToBoolean(dt.Rows[position][20].ToString());
            chkTax3.Checked = Convert.ToBoolean(dt.Rows[position][21].ToString());
            chkTax4.Checked = Convert.ToBoolean(dt.Rows[position][22].ToString());
            chkTax5.Checked = Convert.ToBoolean(dt.Rows[position][23].ToString());
            // Convert.ToDateTime throws on an empty or unparsable value in column 24.
            DateRevGood = Convert.ToDateTime(dt.Rows[position][24].ToString());

            // Attachment navigation is refreshed only while that panel is visible, so a hidden
            // panel keeps the previous document.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }

            getPrjColor();
        }
    }




}
