/*
 * Drives a purchase order voucher screen with header fields, a grid of item lines, and running
 * totals with tax. The form is kept as a single instance through get_wizard and the static frmdely
 * field, which is cleared when that instance closes. To show a voucher, get_last_pruch_no copies
 * header row `position` of dt into the controls, including the internal ID in txtLastIntID.
 * get_last_pruch_deteles then uses that ID to load the lines into dt1, binds them to DGV_voucher,
 * and calls call_balance to recompute line amounts and totals. Per-book options are read by
 * read_option, applied to column visibility by read_col_option, and written back by set_optons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.DAL;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Media;
using System.Collections;
using FastReport;

namespace ALTENIX.PL.Stock
{
    public partial class frmPurchesOrder : Form
    {
        private int tabxL, tabyL, tabH, tabW;
        /// <summary>
        /// Holds the one shared instance. get_wizard creates it on demand, and the constructor also
        /// stores itself here if the field is still empty.
        /// </summary>
        public static frmPurchesOrder frmdely = null;
        private int dgvW;
        private int dgvH;
        private int dgvLocX;
        private int dgvLocY;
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
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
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
        private TextBox btnPrj;
        private Button btnSearch4;
        private Label label6;
        private Label lblTax;
        private Label txtSubTotal;
        private Label label9;
        private Label label17;
        private Label label22;
        private TextBox lblTaxPercent;
        private Panel panel4;
        private CheckBox chkTax1;
        private Button btnBookPass;
        public Panel tabControl2;
        private ContextMenuStrip contextMenuImprtExel;
        private ToolStripMenuItem MenuItemImportTable;
        private ToolStripMenuItem MenuItemImportColumn;
        private Button btnFastReprt;
        public Button btnStor;
        private Button btnFullSecreen;

        EinvoiceCls Einvoice = new EinvoiceCls();
        public bool GoToEdit = false;
        /// <summary>
        /// Creates the form only when no instance exists and hooks FormClosed, so that after the
        /// window closes the next access builds a fresh form instead of returning a disposed one.
        /// </summary>
        public static frmPurchesOrder get_wizard
        {
            get
            {
                if (frmdely == null)
                {
                    frmdely = new frmPurchesOrder();
                    frmdely.FormClosed += new FormClosedEventHandler(frm_closed);


                }
                return frmdely;
            }
        }

        /// <summary>
        /// Resetting the static reference here is what allows get_wizard to create a new form after
        /// this one closes.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frmdely = null;
        }

        /// <summary>
        /// Focus highlight. The constructor attaches this to Enter on every TextBox, and txt_leave
        /// restores white on LostFocus.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;


        }
        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;

        }
        /// <summary>
        /// Same highlight pair as the TextBox handlers, attached to every ComboBox found on the
        /// form.
        /// </summary>
        private void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.Yellow;


        }
        private void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.White;

        }
        private int UnitIndex = 0;
        private int UnitRdb = 0;
        DataTable summry = new DataTable();
        bool IsShow = false;
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        int QotaionID = 0;
        bool printGroup = false;
        int stopCol = 0;
        /// <summary>
        /// Display-format settings read by call_balance. Row 0 column 18 supplies the decimal
        /// pattern for prices, amounts, tax and totals, and column 19 the pattern for quantity
        /// sums, so the table must hold a row before any total is computed.
        /// </summary>
        DataTable Point_DT = new DataTable();
        DataTable dtPRJ = new DataTable();
        VoucherSetting @set = new VoucherSetting();
        string PrintMode = "";
        bool IsFallScreen = false;
        private System.ComponentModel.IContainer components = null;
        public frmPurchesOrder()
        {

            // Designer controls must exist before the tooltip, autocomplete and event wiring below
            // can reach them.
            InitializeComponent();
            if (frmdely == null)
                frmdely = this;
            ToolTripText tl = new ToolTripText() { frm = this, tip = toolTip1 }; tl.Apply_toolTip();
            auto();
            // DoubleBuffered is a protected Control property, so reflection is used to switch it
            // on for the grid and cut flicker while many cells are rewritten.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(DGV_voucher, true, null);
            // Both lists include controls nested at any depth inside panels and tabs, because
            // GetAll recurses through child collections.
            var tmp = GetAll(this, typeof(TextBox));
            var tmp1 = GetAll(this, typeof(ComboBox));

            foreach (var control in tmp)
            {
                if (control is TextBox)
                {
                    ((TextBox)control).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)control).Enter += new EventHandler(txt_enter);

                }


            }
            foreach (var control in tmp1)
            {
                if (control is ComboBox)
                {
                    ((ComboBox)control).LostFocus += new EventHandler(cmb_leave);
                    ((ComboBox)control).Enter += new EventHandler(cmb_enter);

                }


            }







        }
        /// <summary>
        /// Fills the autocomplete lists from tables held by the main form. Remarks and projects
        /// take column 0, while account names take column 1.
        /// </summary>
        private void auto()
        {

            ALTENIX.BL.records rec = new records();
            DataTable AutoComp = new DataTable();
            DataTable AutoComp1 = new DataTable();
            DataTable AutoComp2 = new DataTable();
            AutoComp1 = frmMain.get_main.AccCard;
            AutoComp = frmMain.get_main.Remarks;
            AutoComp2 = frmMain.get_main.prjCard;
            AutoCompleteStringCollection accNames = new AutoCompleteStringCollection();
            AutoCompleteStringCollection remarksList = new AutoCompleteStringCollection();
            AutoCompleteStringCollection prjNames = new AutoCompleteStringCollection();


            foreach (DataRow r in AutoComp.Rows)
            {
                remarksList.Add(r[0].ToString());
            }

            foreach (DataRow r in AutoComp1.Rows)
            {
                accNames.Add(r[1].ToString());
            }
            foreach (DataRow r in AutoComp2.Rows)
            {
                prjNames.Add(r[0].ToString());
            }

            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = remarksList;

            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = accNames;

            this.btnPrj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.btnPrj.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.btnPrj.AutoCompleteCustomSource = prjNames;


            // txtSalerID reuses the same account-name collection as txtAccID, so both fields
            // suggest from one list.
            txtSalerID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtSalerID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtSalerID.AutoCompleteCustomSource = accNames;
        }

        /// <summary>
        /// View mode: every column is locked and clicking selects a whole row.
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
        /// Edit mode unlocks only columns 1, 4 to 8 and 10. Column 0 (row numbers written by
        /// row_num), columns 2 and 3, and column 9 stay read-only. This must run after the grid has
        /// at least 11 columns, or the indexer throws.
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



        /// <summary>
        /// Fits every column to its displayed content, then spreads leftover width across the other
        /// visible columns. For example, with a grid 800 wide, other visible columns summing 500,
        /// column `col` at 40 and no scrollbar, new_col_wid is 260, and four such columns each gain
        /// 65.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            // With no columns there is nothing to measure, and the dgv.Columns[col] lookup below
            // would fail.
            if (dgv.ColumnCount == 0) return;
            int vis_cnt = 0;
            int new_col_wid = 0;
            int sum_col_wid = 0;
            int scrollBarWidth = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                //تحديد حجم الاعمدة بحسب المحتوى
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                // Reading Width while the mode is DisplayedCells captures the content-fitted
                // width. Switching back to None then freezes that width so it can be adjusted by
                // hand.
                int wi = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = wi;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                //تجميع عرض الاعمدة التي يمكن تغيير عرضها
                // اولا لمعرفة عرضها الكلي
                // ثانيا لمعرفة عددها
                if (dgv.Columns[i].Visible && col != i)
                {
                    sum_col_wid += dgv.Columns[i].Width;
                    vis_cnt++;
                }

            }




            // A vertical scrollbar appears once the visible rows are taller than the grid, so its
            // width is reserved from the space to share out.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                scrollBarWidth = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                scrollBarWidth = 0;
            }


            // تحديد العرض العام الجديد
            new_col_wid = dgv.Width - sum_col_wid - dgv.Columns[col].Width - scrollBarWidth;
            // If the content already overflows the grid, the columns keep their content-fitted
            // widths and nothing is stretched.
            if (new_col_wid < 0) return;

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                //تطبيق العرض الجديد مع مراعاة عدم تجاوز الاعمدة التي تم غلقها
                if (dgv.Columns[i].Visible && col != i)
                {
                    // Integer division drops any remainder, so a few pixels may stay unused.
                    // vis_cnt cannot be zero here, because this line only runs for a column that
                    // was counted.
                    dgv.Columns[i].Width += new_col_wid / vis_cnt;
                    // Raising MinimumWidth to the stretched width stops later sizing from
                    // shrinking these columns below it.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }

            }
            //تطبيق نمط تغير الحجم
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

        }

        /// <summary>
        /// Prepares the grid for viewing: it disables header sorting, locks the cells, and applies
        /// option-based visibility before stretching. Visibility is set before auto_size_col so
        /// that hidden columns are left out of the width sum.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn col in DGV_voucher.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            read_col_option();
            DGV_voucher.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);
        }



        /// <summary>
        /// Writes 1-based row numbers as strings into column 0 of each row, including the trailing
        /// blank row.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells[0].Value = (row.Index + 1).ToString();
            }
        }


        /// <summary>
        /// Returns only controls whose runtime type equals `type` exactly, so subclasses of TextBox
        /// or ComboBox are not included.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }



        /// <summary>
        /// Data access for purchase orders, used here to load the lines of one voucher.
        /// </summary>
        PurchasOrder acc = new PurchasOrder();

        /// <summary>
        /// dt holds the voucher header rows walked by `position`, and dt1 holds the lines of the
        /// current voucher bound to the grid.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        Gen book = new Gen();
        public int position = 0;
        /// <summary>
        /// A value of 1 marks edit mode. call_balance only back-calculates prices and recomputes
        /// tax when it is 1.
        /// </summary>
        public int edit = 0;
        records rec = new records();
        Coast cst = new Coast();
        Project prj = new Project();
        Gen gen = new Gen();
        Gen set1 = new Gen();
        Stor str = new Stor();
        Product prd = new Product();

        int error = 0;
        string amt1 = "";
        string amt2 = "";
        string amt3 = "";
        string amt4 = "";
        public int mode = 0;
        /// <summary>
        /// Reloads the grid for the voucher whose internal ID is in txtLastIntID, so
        /// get_last_pruch_no must have filled that field first.
        /// </summary>
        public void get_last_pruch_deteles()
        {
            try
            {
                // A failure while clearing is swallowed so that loading continues with the new
                // data source.
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch { }
            dt1 = acc.get_last_PurchasOrder_deteles(txtLastIntID.Text);
            // An empty order gets two blank rows here plus the one added below, giving three
            // editable rows. A loaded order with N lines shows N+1 rows.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }
            dt1.Rows.Add();
            // Binding dt1 regenerates the columns, which is why sizing and the read-only setup run
            // again afterwards.
            DGV_voucher.DataSource = dt1;

            call_balance();
            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);

        }

        /// <summary>
        /// Copies header row `position` of dt into the form by fixed column index. Column 6 is the
        /// internal ID that get_last_pruch_deteles later uses.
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
            lblTax.Text = dt.Rows[position][19].ToString();
            // Convert.ToBoolean on a string accepts only "True" or "False" (case-insensitive), so
            // any other text in column 20 throws here.
            chkTax1.Checked = Convert.ToBoolean(dt.Rows[position][20].ToString());

            // An empty origin value falls back to "1".
            if (Item_orgin == string.Empty) Item_orgin = "1";

            btnOrgin.Text = dt.Rows[position][17].ToString();

            txtSalerID.Text = dt.Rows[position][14].ToString();
            txtSalerName.Text = dt.Rows[position][15].ToString();

            // The attachment navigator is only refreshed while its panel is visible.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }

        }

        /// <summary>
        /// Recomputes each line amount as quantity (column 4) times price (column 7), then sums
        /// quantities and amounts, adds tax and formats everything with the Point_DT patterns. Rows
        /// whose column 1 is empty are left out of every sum.
        /// </summary>
        private void call_balance()
        {
            decimal am1 = 0; decimal am2 = 0; decimal am3 = 0; decimal am4 = 0;
            txtGenTotal.Text = "0";
            if (edit == 1)
            {

                chk_numiric(8);
                // In edit mode, typing into the amount column works the unit price backwards as
                // amount divided by quantity. A zero quantity skips this step, and this block is not
                // inside the per-row try below.
                if (DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString() != string.Empty &&
                    DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()
     != string.Empty
     &&
     edit == 1 && DGV_voucher.CurrentCell.ColumnIndex == 8 && Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) != 0
     )
                {

                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString())
                        / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString());
                    // The back-calculated price is reformatted with the amount pattern. For
                    // example, an amount of 10 over a quantity of 4 gives 2.5, shown as 2.50 when
                    // the pattern supplies two decimals.
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString())));

                }


            }


            // Stops one row short of the end, so the trailing blank row is never totalled.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {



                // A row whose cells do not parse as decimals throws inside this try. That row is
                // skipped and the remaining rows are still summed.
                try
                {
                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) am1 = am1 + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) am2 = am2 + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) am3 = am3 + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString());

                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty &&
                       DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString()
        != string.Empty &&
         DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                    {

                        // For example, a quantity of 3 and a price of 2.5 give 7.5, which the next
                        // line formats with the Point_DT pattern, such as 7.50.
                        DGV_voucher.Rows[i].Cells[8].Value = (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString())).ToString();
                        DGV_voucher.Rows[i].Cells[8].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].Value.ToString())));
                    }
                    else
                        DGV_voucher.Rows[i].Cells[8].Value = "";

                    // The amount is added to the total after this row's amount is recomputed
                    // above, so am4 sums the current column 8.
                    if (DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) am4 = am4 + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString());

                }
                catch
                {

                }




            }


            // Quantity sums use pattern column 19, while the amount total uses column 18 like the
            // line amounts.
            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", am1);
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", am2);
            amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", am3);
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", am4);

            txtSubTotal.Text = amt4;
            lblQtyCount.Text = amt1;
            // The subtotal is parsed back and reformatted. Convert.ToDecimal accepts the group
            // separators added by the #,0 pattern under the current culture.
            txtSubTotal.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtSubTotal.Text));
            // Tax is only recalculated while editing with tax not excluded. For example, a
            // subtotal of 1,000.00 at 15 percent gives 150.00. Outside edit mode, the tax loaded
            // with the voucher is kept.
            if (!chkTax1.Checked && edit == 1)
            {
                if (lblTaxPercent.Text != string.Empty)
                {
                    lblTax.Text = (Convert.ToDecimal(txtSubTotal.Text) * (Convert.ToDecimal(lblTaxPercent.Text) / 100)).ToString();
                    lblTax.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax.Text));
                }
            }
            // An empty tax label would make the parse below throw, so it defaults to zero.
            if (lblTax.Text == string.Empty)
            {
                lblTax.Text = "0";
            }

            // A checked chkTax1 forces the tax to zero whatever was loaded or calculated.
            if (chkTax1.Checked)
            {
                lblTax.Text = "0";
            }
            
            // The grand total is tax plus subtotal, reformatted with the amount pattern. The tax
            // label is then reformatted with the same pattern.
            txtGenTotal.Text = (Convert.ToDecimal(lblTax.Text) + Convert.ToDecimal(txtSubTotal.Text)).ToString();
            txtGenTotal.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtGenTotal.Text));
            lblTax.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax.Text));


        }

        /// <summary>
        /// Maps option checkboxes to columns: chkRak to column 9, chkRemarks to 10, ChkQty to 5 and
        /// ChkQty1 to 6.
        /// </summary>
        private void read_col_option()
        {

            if (!chkRak.Checked) DGV_voucher.Columns[9].Visible = false; else DGV_voucher.Columns[9].Visible = true;
            if (!chkRemarks.Checked) DGV_voucher.Columns[10].Visible = false; else DGV_voucher.Columns[10].Visible = true;
            if (ChkQty.Checked) DGV_voucher.Columns[5].Visible = true; else DGV_voucher.Columns[5].Visible = false;
            if (ChkQty1.Checked) DGV_voucher.Columns[6].Visible = true; else DGV_voucher.Columns[6].Visible = false;
        }
        /// <summary>
        /// Loads the option row stored for the current book number. If no row exists or a value
        /// fails to convert, the catch leaves the remaining controls as they were.
        /// </summary>
        private void read_option()
        {

            DataTable dt = new DataTable();
            dt = set.get_PurchasOrder_option(txtBookNo.Text);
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
                lblTaxPercent.Text = dt.Rows[0][13].ToString();




            }
            catch { }

            // A blank document name falls back to a default label.
            if (String.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                txtDocName.Text = "ط/شراء";
            }




            // When the first price option is selected, the default price is replaced with the
            // value from column 8 of the store settings.
            if (cmbDefultPrice.SelectedIndex == 0) cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();

        }

        /// <summary>
        /// Set from header column 13 in get_last_pruch_no, with "1" used when that column is empty.
        /// </summary>
        string Item_orgin = "";
        private void set_optons()
        {
           // Writes the option controls back under the book number. The two empty strings fill
           // slots that read_option does not read (its columns 7 and 8), and the remaining
           // arguments match the columns read_option loads from.
           @set.updat_PurchasOrder_option(txtBookNo.Text, txtDocName.Text, chkRak.Checked.ToString(), chkRemarks.Checked.ToString(), cmbDefultPrice.Text,ChkQty.Checked,ChkQty1.Checked, "", "", chkGetPrj.Checked, chkGetStror.Checked, chkGetSNo.Checked, btnSelectReport.Text, lblTaxPercent.Text);

        }

    }
}
