/*
 * Runs a sales-order entry screen: it chooses an order book, lists that book's orders, and shows
 * one order's header fields and its lines in a grid. load() picks the book and its options,
 * fetches the order list into dt, then calls get_last_pruch_no to fill the header from row
 * position and get_last_pruch_deteles to bind the order's lines (dt1) to the grid. call_balance
 * turns quantity and price cells into line totals and grand totals using the format patterns in
 * Point_DT, so Point_DT must be loaded first. read() and write() switch the grid between view mode
 * and edit mode. Only one shared instance is kept in the static frmdely.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Reflection;
using ALTENIX.BL;
using CompleteDateTimePicker;
using System.Drawing.Imaging;
#endregion
namespace ALTENIX.PL.Stock
{
    public partial class frmSalesOrder : Form
    {
        #region Controls
        /// <summary>
        /// The fields in this region are the form's controls, created and laid out by
        /// InitializeComponent, which the constructor calls before anything else touches them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label32;
        private Button btnSearch1;
        public TextBox txtSalerName;
        public TextBox txtSalerID;
        private Label label19;
        private Button btnAddGroup;
        private ToolTip toolTip1;
        private Button btnGetPrd;
        private Label label14;
        private Label label11;
        public TextBox txtSnum;
        private Button btnPrj;
        private Label lblPrj;
        private Button btnStor;
        private Label label18;
        private Button btnSearch;
        private Label lblQtyCount;
        public TextBox txtAccName;
        public TextBox txtAccID;
        private Label txtGenTotal;
        private Label label15;
        private Label label16;
        private Button btnDuplicateAll;
        public TextBox txtBookName;
        public Button txtPosition;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Label label9;
        private Label label22;
        public CompleteDateTimePickerControl dtpDate;
        private Button btnAsmKit;
        private Button btnOrgin;
        private Label label13;
        private Button btnAddNewRow;
        private Label label7;
        private Label label8;
        public TextBox txtLastIntID;
        public TextBox txtDoc;
        private Label label4;
        public TextBox txtBook;
        public TextBox txtStartNo;
        public TextBox txtBookNo;
        private Label label3;
        private Label label2;
        private Label label1;
        public TextBox txtRemarks;
        public TextBox txtEntNo;
        private Button btnMoveDown;
        private DataGridView DGV_voucher;
        private Button btnMoveUp;
        private Button btnInertRow;
        private Button btnDelRow;
        private Button btnDuplicate;
        private TabPage tabPage3;
        private CheckBox chkGetStror;
        private Label label21;
        private CheckBox chkGetPrj;
        private CheckBox ChkQty1;
        private Label label5;
        private CheckBox ChkQty;
        private CheckBox chkEnglish;
        private Button btnDeleteAll;
        private Button btnPrintGroup;
        public ComboBox cmbDefultPrice;
        private Label label12;
        private CheckBox chkRak;
        private CheckBox chkRemarks;
        private Label label10;
        private Label label20;
        private TextBox txtDocName;
        private Button btnChkSort;
        private Button btnSort;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Button btnSelectReport;
        private Label label36;
        private Panel panel5;
        private CheckBox chkGetSNo;
        private Label lblRes;
        private ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private SaveFileDialog sfd;
        public Button btnBook;
        public Button btnBack;
        private Button btnExportToExel;
        public Button btnNew;
        private Button btnEdit;
        private Button btnSave;
        private Button btnDelete;
        private Button btnPrint;
        private Button btnExit;
        public Button btnNext;
        private Button btnEmportFromExel;
        private Button btnfirstest;
        private Button btnLastest;
        private Button btnAddAttach;
        private Button btnDuplicatVocher;
        private Button button1;
        public Button btnReload;
        private Button btnPrintPreviw;
        private Button btnAccStatment;
        private ToolStrip toolStrip2;
        private ToolStripButton btnSwtch;
        private ToolStripMenuItem btnSumCol;
        private ContextMenuStrip contextMenuStrip2;
        private Button btnFromQutation;
        private Button btnBookPass;
        public Panel tabControl2;
        private ContextMenuStrip contextMenuImprtExel;
        private ToolStripMenuItem MenuItemImportTable;
        private ToolStripMenuItem MenuItemImportColumn;
        private Button btnFastReprt;
        private Button btnFullSecreen;
        #endregion

        #region global
        int UnitIndex = 0, UnitRdb = 0;
        EinvoiceCls Einvoice = new EinvoiceCls();
        DataTable summry = new DataTable();
        bool IsShow = false;
        /// <summary>
        /// Attachment navigator for the current document; get_last_pruch_no passes it txtDoc and
        /// refreshes it, but only while tabControl2 is visible.
        /// </summary>
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        int tabxL, tabyL, tabH, tabW;
        int QotaionID = 0;
        int dgvW, dgvH, dgvLocX, dgvLocY;
        bool printGroup = false;
        int stopCol = 0;
        string Item_orgin = "";
        string PrintMode = "";
        bool IsFallScreen = false;
        /// <summary>
        /// Clears the shared reference when the form closes, so get_wizard builds a fresh form
        /// instead of handing back a closed one.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frmdely = null;
        }
        /// <summary>
        /// The one shared instance: set either by get_wizard or by the first constructor call made
        /// while it is null.
        /// </summary>
        public static frmSalesOrder frmdely;


        /// <summary>
        /// Creates the form on first use and hooks frm_closed so the reference is dropped again on
        /// close; later calls return the same object.
        /// </summary>
        public static frmSalesOrder get_wizard
        {
            get
            {
                if (frmdely == null)
                {
                    frmdely = new frmSalesOrder();
                    frmdely.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frmdely;
            }
        }

        /// <summary>
        /// InitializeComponent has to run first because every later step reads controls. A form
        /// created with new while no instance exists also becomes the shared instance, so
        /// get_wizard returns it afterwards.
        /// </summary>
        public frmSalesOrder()
        {
            InitializeComponent();
            if (frmdely == null)
            {
                frmdely = this;
                this.FormClosed += new FormClosedEventHandler(frm_closed);
            }
            new ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();
            auto();
            // DoubleBuffered is protected on Control, so reflection with NonPublic flags is the
            // only way to turn it on for the grid from outside; it cuts flicker when the grid
            // repaints.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DGV_voucher, true, null);
            // GetAll compares exact types, so controls derived from TextBox or ComboBox are not
            // collected and get no highlight handlers.
            IEnumerable<Control> textBoxes = GetAll(this, typeof(TextBox));
            IEnumerable<Control> comboBoxes = GetAll(this, typeof(ComboBox));
            foreach (Control ctrl in textBoxes)
            {
                if (ctrl is TextBox)
                {
                    ((TextBox)ctrl).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)ctrl).Enter += new EventHandler(txt_enter);
                }
            }
            foreach (Control ctrl in comboBoxes)
            {
                if (ctrl is ComboBox)
                {
                    ((ComboBox)ctrl).LostFocus += new EventHandler(cmb_leave);
                    ((ComboBox)ctrl).Enter += new EventHandler(cmb_enter);
                }
            }
        }

        /// <summary>
        /// Fills the autocomplete lists from data already held by the main form. Remarks
        /// suggestions come from the first column of its Remarks table and account suggestions from
        /// the second column of AccCard.
        /// </summary>
        private void auto()
        {
            records records = new records();
            DataTable remarks = new DataTable();
            DataTable accCard = new DataTable();
            accCard = frmMain.get_main.AccCard;
            remarks = frmMain.get_main.Remarks;
            AutoCompleteStringCollection accSource = new AutoCompleteStringCollection();
            AutoCompleteStringCollection remarksSource = new AutoCompleteStringCollection();
            foreach (DataRow row in remarks.Rows)
                remarksSource.Add(row[0].ToString());
            foreach (DataRow row in accCard.Rows)
                accSource.Add(row[1].ToString());

            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = remarksSource;
            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = accSource;
            // The salesperson box reuses the account suggestion collection, so both boxes suggest
            // from the same account-card names.
            txtSalerID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtSalerID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtSalerID.AutoCompleteCustomSource = accSource;
        }

        /// <summary>
        /// Walks the control tree recursively. Nested descendants come before each level's direct
        /// children because of the Concat order. Only controls whose runtime type equals type
        /// exactly are kept, so a TextBox inside a Panel is found, but a subclass of TextBox is
        /// not.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            IEnumerable<Control> controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                           .Concat(controls)
                           .Where(c => c.GetType() == type);
        }
        #endregion

        #region Global
        /// <summary>
        /// Enter and LostFocus handlers, wired in the constructor, paint the focused box yellow and
        /// set it to white when focus leaves. White is set regardless of the colour the box had
        /// before.
        /// </summary>
        private void txt_enter(object sender, System.EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            txt.BackColor = Color.Yellow;
        }
        private void txt_leave(object sender, System.EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            txt.BackColor = Color.White;
        }

        private void cmb_enter(object sender, System.EventArgs e)
        {
            ComboBox txt = (ComboBox)sender;
            txt.BackColor = Color.Yellow;
        }

        private void cmb_leave(object sender, System.EventArgs e)
        {
            ComboBox txt = (ComboBox)sender;
            txt.BackColor = Color.White;
        }


        /// <summary>
        /// Owner settings row loaded at the start of load(). call_balance reads Rows[0] columns 18
        /// and 19 as the fractional part of its number formats, so it fails if this is still empty.
        /// </summary>
        DataTable Point_DT = new DataTable();
        DataTable dtPRJ = new DataTable();
        VoucherSetting set = new VoucherSetting();
        /// <summary>
        /// Data access object for sales orders: the order list, order lines, and project lookups
        /// all go through it.
        /// </summary>
        SalesOrder acc = new SalesOrder();
        /// <summary>
        /// dt holds the order list of the current book, indexed by position. dt1 holds the lines of
        /// the shown order and is the grid's data source.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        ALTENIX.BL.Gen book = new ALTENIX.BL.Gen();
        /// <summary>
        /// When 1, call_balance also derives the unit price from a typed line total.
        /// </summary>
        public int edit = 0;
        records rec = new records();
        Coast cst = new Coast();
        ALTENIX.BL.Project prj = new ALTENIX.BL.Project();
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        ALTENIX.BL.Gen set1 = new ALTENIX.BL.Gen();
        ALTENIX.BL.Stor str = new ALTENIX.BL.Stor();
        ALTENIX.BL.Product prd = new Product();

        /// <summary>
        /// position is a zero-based index into dt, and txtPosition shows position + 1. When mode is
        /// 0, load() moves to the last order of the book.
        /// </summary>
        public int position = 0, mode = 0;

        int error = 0;
        /// <summary>
        /// Formatted totals built by call_balance: amt1 through amt3 are the three quantity columns
        /// and amt4 is the money total. Only amt1 and amt4 are put on screen.
        /// </summary>
        string amt1 = "", amt2 = "", amt3 = "", amt4 = "";

        /// <summary>
        /// Reloads the grid with the lines of the order whose internal ID is in txtLastIntID.
        /// </summary>
        public void get_last_pruch_deteles()
        {
            try
            {
                // Rows.Clear raises an exception when the grid is already data-bound; the empty
                // catch lets a reload carry on and rebind below.
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch { }
            dt1 = acc.get_last_SalesOrder_deteles(txtLastIntID.Text);

            // An order with no lines still gets blank rows to type into.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }

            // One extra blank row is always appended, so an order with no lines shows three empty
            // rows and a loaded order ends with one.
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            call_balance();
            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);
        }

        /// <summary>
        /// Copies row position of dt into the header controls by fixed column ordinals. Column 6 is
        /// the internal ID that get_last_pruch_deteles later uses to fetch the lines. A blank
        /// column 13 falls back to "1".
        /// </summary>
        public void get_last_pruch_no()
        {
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
            if (Item_orgin == String.Empty)
                Item_orgin = "1";
            btnOrgin.Text = dt.Rows[position][17].ToString();
            txtSalerID.Text = dt.Rows[position][14].ToString();
            txtSalerName.Text = dt.Rows[position][15].ToString();
            if (tabControl2.Visible == true)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            // Runs last because getPrjColor reads txtAccID and btnPrj, which are set just above.
            getPrjColor();
        }

        /// <summary>
        /// Recomputes line totals and the grand totals from the grid. Column 4 is the main
        /// quantity, 5 and 6 are extra quantities, 7 is the unit price and 8 is the line total. A
        /// row counts only when its column 1 is not empty.
        /// </summary>
        private void call_balance()
        {

            decimal Sum_of_quantity = 0;
            decimal Sum_of_quantity2 = 0;
            decimal Sum_of_quantity3 = 0;
            decimal ALLSum = 0;


            txtGenTotal.Text = "0";
            // In edit mode, when the current cell is the line total, the unit price is worked back
            // from it. For example, a total of 100 over a quantity of 4 gives 25, shown as 25.00
            // when the pattern in Point_DT column 18 is 00. A zero quantity skips this step, so
            // there is no division by zero.
            if (edit == 1)
            {
                chk_numiric(8); //سعر الصنف
                if (DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString() != "" && DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != "" && edit == 1 && DGV_voucher.CurrentCell.ColumnIndex == 8
                    && Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) != 0)
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString());
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString())));
                }
            }

            // Stops one row short of the grid's row count, so the last row is never summed or
            // rewritten.
            for (int loop = 0; loop < DGV_voucher.Rows.Count - 1; loop++)
            {
                // The empty catch drops any row whose cells do not parse as decimals, and it does
                // so partway through the row. Sums already added for that row stay counted.
                try
                {
                    if (DGV_voucher.Rows[loop].Cells[4].FormattedValue.ToString() != "" && DGV_voucher.Rows[loop].Cells[1].FormattedValue.ToString() != "")
                        Sum_of_quantity += Convert.ToDecimal(DGV_voucher.Rows[loop].Cells[4].FormattedValue.ToString());

                    if (DGV_voucher.Rows[loop].Cells[5].FormattedValue.ToString() != "" && DGV_voucher.Rows[loop].Cells[1].FormattedValue.ToString() != "")
                        Sum_of_quantity2 += Convert.ToDecimal(DGV_voucher.Rows[loop].Cells[5].FormattedValue.ToString());

                    if (DGV_voucher.Rows[loop].Cells[6].FormattedValue.ToString() != "" && DGV_voucher.Rows[loop].Cells[1].FormattedValue.ToString() != "")
                        Sum_of_quantity3 += Convert.ToDecimal(DGV_voucher.Rows[loop].Cells[6].FormattedValue.ToString());

                    // The line total is quantity times unit price, formatted with the column-18
                    // pattern. For example, 3 × 12.5 becomes 37.50 with pattern 00. If either
                    // input is missing, an existing total is blanked so stale amounts are not
                    // summed.
                    if (DGV_voucher.Rows[loop].Cells[4].FormattedValue.ToString() != "" && DGV_voucher.Rows[loop].Cells[7].FormattedValue.ToString() != ""
                        && DGV_voucher.Rows[loop].Cells[1].FormattedValue.ToString() != "")//ثمن القطعة + الكمية
                    {
                        DGV_voucher.Rows[loop].Cells[8].Value = (Convert.ToDecimal(DGV_voucher.Rows[loop].Cells[4].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[loop].Cells[7].FormattedValue.ToString())).ToString();
                        DGV_voucher.Rows[loop].Cells[8].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[loop].Cells[8].Value.ToString())));
                    }
                    else if (DGV_voucher.Rows[loop].Cells[8].FormattedValue.ToString() != "")
                        DGV_voucher.Rows[loop].Cells[8].Value = "";
                    if (DGV_voucher.Rows[loop].Cells[8].FormattedValue.ToString() != "" && DGV_voucher.Rows[loop].Cells[1].FormattedValue.ToString() != "")
                        ALLSum += Convert.ToDecimal(DGV_voucher.Rows[loop].Cells[8].FormattedValue.ToString());
                }
                catch
                {

                }
            }
            // Quantities use the pattern in column 19 and money uses the pattern in column 18.
            // With pattern 00, 1234.5 becomes 1,234.50.
            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Sum_of_quantity);
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Sum_of_quantity2);
            amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Sum_of_quantity3);
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", ALLSum);

            txtGenTotal.Text = amt4;
            lblQtyCount.Text = amt1;
            txtGenTotal.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtGenTotal.Text));

        }

        /// <summary>
        /// Maps the option check boxes to column visibility: 9 follows chkRak, 10 follows
        /// chkRemarks, and 5 and 6 follow the two quantity boxes. The grid must already have at
        /// least 11 columns, so this runs only after binding.
        /// </summary>
        private void read_col_option()
        {
            if (chkRak.Checked == false)
                DGV_voucher.Columns[9].Visible = false;
            else
                DGV_voucher.Columns[9].Visible = true;

            if (chkRemarks.Checked == false)
                DGV_voucher.Columns[10].Visible = false;
            else
                DGV_voucher.Columns[10].Visible = true;

            if (ChkQty.Checked == true)
                DGV_voucher.Columns[5].Visible = true;
            else
                DGV_voucher.Columns[5].Visible = false;
            if (ChkQty1.Checked == true)
                DGV_voucher.Columns[6].Visible = true;
            else
                DGV_voucher.Columns[6].Visible = false;
        }


        /// <summary>
        /// Loads the current book's saved options. The local dt hides the field of the same name,
        /// so the order list is untouched.
        /// </summary>
        private void read_option()
        {
            DataTable dt = new DataTable();
            dt = set.get_SalesOrder_option(txtBookNo.Text);
            // A missing row or an unparsable flag stops the assignments at that point. Controls
            // set before the failure keep their new values, and later ones keep their old values.
            try
            {
                txtDocName.Text = dt.Rows[0][0].ToString();
                chkRak.Checked = Convert.ToBoolean(dt.Rows[0][1].ToString());
                chkRemarks.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
                cmbDefultPrice.Text = dt.Rows[0][3].ToString();
                ChkQty.Checked = Convert.ToBoolean(dt.Rows[0][4].ToString());
                ChkQty1.Checked = Convert.ToBoolean(dt.Rows[0][5].ToString());
                chkGetPrj.Checked = Convert.ToBoolean(dt.Rows[0][9].ToString());
                chkGetStror.Checked = Convert.ToBoolean(dt.Rows[0][10].ToString());
                chkGetSNo.Checked = Convert.ToBoolean(dt.Rows[0][11].ToString());
                btnSelectReport.Text = dt.Rows[0][12].ToString();

            }
            catch { }

            // A blank document name falls back to a fixed default label.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                txtDocName.Text = "ط/مبيع";
            }
            // When the price combo is still on its first entry, its text is replaced by the
            // default price type from the store settings.
            if (cmbDefultPrice.SelectedIndex == 0)
                cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();//نوع تسعير الصنف التلقائي
        }

        /// <summary>
        /// Saves the same controls that read_option fills back to the current book. The two rack
        /// and remarks flags are passed as strings, and two empty strings are placed between the
        /// quantity flags and the project flag.
        /// </summary>
        private void set_optons()
        {
            set.updat_SalesOrder_option(txtBookNo.Text, txtDocName.Text, chkRak.Checked.ToString(), chkRemarks.Checked.ToString(),
                      cmbDefultPrice.Text, ChkQty.Checked, ChkQty1.Checked, "", "", chkGetPrj.Checked, chkGetStror.Checked, chkGetSNo.Checked, btnSelectReport.Text);
        }


        /// <summary>
        /// Colours the project label by the status flag of the project named in btnPrj. If that
        /// name matches a known project, all projects are searched; otherwise only the projects
        /// linked to the customer in txtAccID are used.
        /// </summary>
        private void getPrjColor()
        {
            if (acc.get_project_withName(btnPrj.Text).Rows.Count != 0)
            {
                dtPRJ = acc.get_project();
            }
            else
                dtPRJ = acc.GetPrjAndOunerWithPrj(txtAccID.Text, btnPrj.Text);//اذا اسم المشروع غير موجود تجلب مشاريع الزبون                    


            // An empty project name resets the label to the default face colour. A name with no
            // matching row leaves the current colour as it is.
            if (btnPrj.Text == String.Empty)
            {
                lblPrj.BackColor = SystemColors.ButtonFace;
            }
            else
            {
                if (dtPRJ.Rows.Count == 0)
                    return;

                // Single quotes are doubled so the name stays a valid DataTable.Select string
                // literal; for example, O'Brien is matched as 'O''Brien'.
                DataRow[] dr = dtPRJ.Select("المشروع = '" + btnPrj.Text.Replace("'", "''") + "'");
                if (dr.Length == 0)
                    return;
                // The second column of the matched row is read as a boolean: false gives red and
                // true gives lime.
                if (!Convert.ToBoolean(dr[0][1].ToString()))
                    lblPrj.BackColor = Color.Red;
                else
                    lblPrj.BackColor = Color.Lime;
            }
        }

        /// <summary>
        /// Prepares the form for one book. It loads the format settings, binds the price list,
        /// chooses or keeps the book, reads its options, checks the book password, then loads the
        /// order list and shows the order at position. On any path that finds no usable book, no
        /// permission or no orders, the method returns early with editing buttons disabled.
        /// </summary>
        private void load()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Point_DT = gen.get_owner();
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
            this.WindowState = FormWindowState.Maximized;
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";

            // In the simplified edition there are no real books, so the else branch fixes the book
            // fields to "1".
            if (!gen.IsSimpyfiedEddition())
            {
                // The picker is shown when the first book of type "19" has an empty name, or when
                // the owner setting in column 8 is "True" for a fresh screen (mode 0) with no
                // document loaded.
                if (book.get_books("19").Rows[0][1].ToString() == "" || (set1.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty))//no book
                {
                    // ShowDialog blocks until the picker closes; its select field then tells
                    // whether a book was chosen (1) or not (0).
                    frmSalesOrderBook.get_SalesOrderBook.ShowDialog();
                    if (frmSalesOrderBook.get_SalesOrderBook.select == 1)
                    {
                        // Reading the picker's CurrentRow throws when it has no row; the catch
                        // treats that the same as choosing no book.
                        try
                        {
                            txtBook.Text = "دفتر :" + frmSalesOrderBook.get_SalesOrderBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + frmSalesOrderBook.get_SalesOrderBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = frmSalesOrderBook.get_SalesOrderBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frmSalesOrderBook.get_SalesOrderBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = frmSalesOrderBook.get_SalesOrderBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();

                            btnNew.Enabled = true;
                            btnPrint.Enabled = true;
                            btnDuplicatVocher.Enabled = true;
                            get_last_pruch_deteles();
                            resize_dgv(DGV_voucher);
                            read_option();
                            read_col_option();

                        }
                        catch
                        {
                            frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            btnNew.Enabled = false;
                            btnEdit.Enabled = false;
                            btnDelete.Enabled = false;
                            btnPrint.Enabled = false;
                            btnDuplicatVocher.Enabled = false;
                            btnAddAttach.Enabled = false;
                            return;
                        }
                    }
                    if (frmSalesOrderBook.get_SalesOrderBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        btnAddAttach.Enabled = false;
                        return;
                    }
                }
                else
                {
                    // With mode 0 the first listed book is used; otherwise the book number and
                    // name already in the text boxes are kept and only the caption is rebuilt.
                    if (mode == 0)
                    {

                        txtBook.Text = "دفتر :" + book.get_books("19").Rows[0][0].ToString();
                        txtBook.Text += " - " + book.get_books("19").Rows[0][1].ToString();
                        txtBookNo.Text = book.get_books("19").Rows[0][0].ToString();
                        txtStartNo.Text = book.get_books("19").Rows[0][2].ToString();
                        txtBookName.Text = book.get_books("19").Rows[0][1].ToString();
                    }
                    else
                        txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;

                    read_option();

                }
            }
            else
            {
                btnBook.Visible = false;
                txtBookNo.Text = "1";
                txtStartNo.Text = "1";
                txtBookName.Text = "1";
                txtBook.Text = "1";
                read_option();
            }

            // If the book's password check fails, the form closes before any orders are read.
            if (!gen.BookPasswordRequr(txtBookNo.Text, "SalesOrder"))
            {
                this.Close();
                return;
            }         

            // txtBookNo must hold an integer here, or Convert.ToInt32 throws.
            dt = acc.get_last_SalesOrder_no(Convert.ToInt32(txtBookNo.Text));
            if (this.mode == 0)
            {
                // An empty list gives position -1 and a shown position of 0, which the next line
                // raises to 1.
                position = dt.Rows.Count - 1;
                txtPosition.Text = Convert.ToString(position + 1);
            }
            if (txtPosition.Text == "0") txtPosition.Text = "1";
            // Navigation buttons are only switched on here. For example, with 5 orders and
            // position 3, Next and Last are enabled because 3 < 5, and Back and First because 3 >
            // 1.
            if ((Convert.ToInt32(txtPosition.Text)) < dt.Rows.Count)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }
            if (Convert.ToInt32(txtPosition.Text) > 1)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }

            // With no orders the method returns before the header and grid are filled, because
            // get_last_pruch_no would index an empty dt.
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
                btnAddAttach.Enabled = false;
                return;
            }
            get_last_pruch_no();
            get_last_pruch_deteles();
            resize_dgv(DGV_voucher);
            read_col_option();
        }
        #endregion

        #region Gird And Resize
        /// <summary>
        /// Sizes the grid so its visible columns fill the width. The first pass measures each
        /// column at its displayed-content width and then freezes that width. The leftover space is
        /// shared evenly among the visible columns other than col, and col is left to auto-size.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0)
                return;
            int cnt = 0;
            int remain_width = 0;
            int sum_width = 0;
            int Remaining_space = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int w = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
                if (dgv.Columns[i].Visible)
                    if (col != i)
                    {
                        sum_width += dgv.Columns[i].Width;
                        cnt++;

                    }
            // When the rows are taller than the grid, a vertical scroll bar will show, so its
            // width is kept out of the space to share.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                Remaining_space = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                Remaining_space = 0;
            }
            // For example, a grid 800 wide whose other five visible columns total 500, with col at
            // 40 and no scroll bar, leaves 260, so each of the five grows by 52. Integer division
            // drops any remainder. If the columns already overflow, the method stops with the
            // measured widths.
            remain_width = dgv.Width - sum_width - dgv.Columns[col].Width - Remaining_space;
            if (remain_width < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
                if (dgv.Columns[i].Visible)
                    if (col != i)
                    {
                        dgv.Columns[i].Width += remain_width / cnt;
                        // Raising MinimumWidth to the new width keeps these columns from being
                        // shrunk below their share.
                        dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                    }
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }

        /// <summary>
        /// Puts the grid into its standard view state: no column sorting, all cells read-only,
        /// option-driven column visibility, and widths filled with column 0 as the auto-sized
        /// column.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn c in DGV_voucher.Columns)
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            read();
            read_col_option();

            // RowTemplate height applies to rows created after this point; rows that already exist
            // keep their height.
            DGV_voucher.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);
        }
        /// <summary>
        /// Writes a 1-based row number into column 0 of every row, so the first row shows 1.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                r.Cells[0].Value = (r.Index + 1).ToString();
            }
        }
        #endregion

        #region Write - Read Vouchers
        /// <summary>
        /// View mode: whole rows are selected and every column is locked.
        /// </summary>
        private void read()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //عدم السماح بتعديل اي خلية 
            for (int i = 0; i < DGV_voucher.Columns.Count; i++)
            {
                DGV_voucher.Columns[i].ReadOnly = true;
            }
        }
        /// <summary>
        /// Edit mode unlocks only columns 1, 4 to 8 and 10; every other column stays read-only from
        /// read(). RowHeaderSelect allows single cells to be selected, and an editable column 8 is
        /// what lets call_balance work a unit price back from a typed total.
        /// </summary>
        private void write()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            DGV_voucher.Columns[1].ReadOnly = false;
            DGV_voucher.Columns[4].ReadOnly = false;
            DGV_voucher.Columns[5].ReadOnly = false;
            DGV_voucher.Columns[6].ReadOnly = false;
            DGV_voucher.Columns[7].ReadOnly = false;
            DGV_voucher.Columns[10].ReadOnly = false;
            DGV_voucher.Columns[8].ReadOnly = false;
        }
        #endregion


    }
}
