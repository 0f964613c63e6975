/*
 * Runs a Windows Forms cash voucher screen: a header of text boxes and a DataGridView of entry
 * lines, kept in step with DataTables from the business layer. get_last_cach_no fills the header
 * from the dt row at position, and get_last_cash_deteles binds the lines and calls call_balance to
 * total the debit (column 1) and credit (column 2) amounts. read_option and set_option load and
 * save per-book settings, and read_col_option turns those settings into column visibility. read,
 * write and Disable_btn switch between browsing and editing. auto_size_col then spreads the spare
 * grid width over the visible columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    public partial class chash : Form
    {

        private int tabxL;
        private int tabyL;
        private int tabH;
        private int tabW;
        private int dgvW;
        private int dgvH;
        private int dgvLocX;
        private int dgvLocY;

        private System.ComponentModel.IContainer components = null;
        private Button btnLastest;
        private ToolTip toolTip1;
        private Button btnfirstest;
        private Button btnAddAttach;
        private Button button1;
        public Button btnReload;
        public Button btnBack;
        private Button btnExportToExel;
        public Button btnNext;
        private Button btnNew;
        private Button btnEdit;
        private Button btnSave;
        private Button btnPrint;
        private Button btnExit;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private Button btnAddNewRow;
        private Button btnMoveDown;
        private Button btnMoveUp;
        private Button btnInertRow;
        private Button btnDelRow;
        private Button btnDuplicate;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private DataGridView dataGridView1;
        private TabPage tabPage3;
        private TextBox txtLastCachID;
        public Label lblPost;
        private Button btnSearch;
        private TextBox txtAccName;
        private TextBox txtAccID;
        private Label label1;
        private Label label7;
        private Label label8;
        public TextBox txtDoc;
        private Label label3;
        private Label label2;
        private Label label4;
        public TextBox txtRemarks;
        public TextBox txtEntNo;
        private Label label11;
        private Label label9;
        private TextBox txtNo;
        private Label label6;
        private TextBox txtDocName;
        private Label label5;
        private CheckBox chkDoc;
        private CheckBox chkCost;
        private CheckBox chkPrj;
        private Label label10;
        private TextBox txtCreditTotal;
        private TextBox txtDebitTotal;
        private Label label14;
        public Button txtPosition;
        private Button btnDelete;
        private Button btnDuplicateAll;
        private Button btnEmportFromExel;
        private ToolStrip toolStrip2;
        private ToolStripButton btnSwtch;
        private Button btnInsertTax;
        private Label label15;
        private TextBox txtTax;
        private Label label13;
        private Button btnTax;
        public TextBox txtTaxName;
        public TextBox txtTaxID;
        private Button btnPrintPreviw;
        private Label lblBalance;
        private RadioButton rdbOp;
        private TextBox txtOp;
        private RadioButton rdbDay;
        private CheckBox chkTaxNo;
        private CheckBox chkLoc;
        private CheckBox chkPrdType;
        private CheckBox chkTaxType;
        private Label label16;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Button btnReturnAmount;
        private Label lblRes;
        private Button btnCellCopy;
        private Label label12;
        private Panel panel5;
        private Label label17;
        private TextBox txtStartNo;
        private CheckBox chkAddTax;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem btnSumCol;
        private Button btnDuplicatVocher;
        private Label label18;
        private Panel panel7;
        private CheckBox ChkPeriod;
        public TextBox txtBookNo;
        private Label label19;
        public TextBox txtBook;
        public Button btnBook;
        private Label label21;
        private Button btnSearch1;
        public TextBox txtCashName;
        public TextBox txtCashID;
        private Panel panel6;
        private CheckBox chkCrn;
        private Button btnBookPass;
        public Panel tabControl2;
        private ContextMenuStrip contextMenuImprtExel;
        private ToolStripMenuItem MenuItemImportTable;
        private ToolStripMenuItem MenuItemImportColumn;
        private Button btnFastReprt;
        private Button btnFullSecreen;
        private CheckBox chkChecked;
        private Label lblChecked;

        /// <summary>
        /// The fields below are created with the form and live as long as it does.
        /// </summary>
        private EinvoiceCls Einvoice = new EinvoiceCls();
        bool IsShow = false;
        private frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        /// <summary>
        /// Its use is not shown here.
        /// </summary>
        private DataTable CashDocDt = new DataTable();
        private frmRemarks Remarks = new frmRemarks();
        private crnSetup crn = new crnSetup();
        private frmCurrencyList crnList = new frmCurrencyList();
        /// <summary>
        /// While true, get_last_cach_no leaves txtBook as it is instead of overwriting it from the
        /// loaded row.
        /// </summary>
        bool BookChange = false;
        #region void Controle Back Color
        /// <summary>
        /// The constructor attaches this to every TextBox it finds, so the focused box turns
        /// yellow; txt_leave turns it back to white on LostFocus.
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
        /// This is the ComboBox version of the yellow focus highlight, hooked up the same way in
        /// the constructor.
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


        /// <summary>
        /// Row 0, column 18 holds the decimal-digit pattern placed after "0." in every amount
        /// format. For example, "00" gives "{0:#,0.00}", so 1234.5 shows as "1,234.50" where the
        /// culture groups with commas. The table must have a row before call_balance runs, or
        /// Rows[0] throws.
        /// </summary>
        DataTable Point_DT = new DataTable();
       int stopCol = 0;
        private bool isLoading = true;
        Tax tax = new Tax();
        string PrintMode = "";
        VoucherSetting set = new VoucherSetting();

        #region Declear variables
        cach acc = new cach();
        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        Gen book = new Gen();
        /// <summary>
        /// call_balance converts currency amounts only when this equals 1.
        /// </summary>
        public int edit = 0;
        records rec = new records();
        Coast cst = new Coast();
        Project prj = new Project();
        Gen gen = new Gen();
        Gen set1 = new Gen();
        /// <summary>
        /// This is the row index into dt that get_last_cach_no reads. It must be below
        /// dt.Rows.Count.
        /// </summary>
        public int position = 0;
        public int mode = 0;
        public int i = 0;
        Tax taxList = new Tax();
        /// <summary>
        ///  ItemType == [0](سلعة) [1](خدمة) [2]('blanck)
        /// </summary>
     
        string[] ItemType = new string[] { "سلعة", "خدمة", "" };
        int type = 0;
        bool IsFallScreen = false;
        #endregion

        /// <summary>
        /// InitializeComponent must run first, because everything after it, including the tooltips
        /// and autocomplete sources, works on the controls it creates.
        /// </summary>
        public chash()
        {   
            InitializeComponent();
            ToolTripText TT = new ToolTripText();
            TT.frm = this;
            TT.tip = toolTip1;
            TT.Apply_toolTip();
            auto();
            // DoubleBuffered is a protected property of Control, so it can only be switched on
            // from outside through reflection. The grid then draws off-screen before showing,
            // which reduces flicker when many cells change.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
            // Text boxes and combo boxes are collected separately so each kind gets its own enter
            // and leave handlers.
            IEnumerable<System.Windows.Forms.Control> allText = GetAll(this, typeof(System.Windows.Forms.TextBox));
            IEnumerable<System.Windows.Forms.Control> allcmb = GetAll(this, typeof(System.Windows.Forms.ComboBox));

            foreach (Control control in allText)
            {
                // The type test keeps the cast below from throwing even if the collection holds
                // other controls.
                if (control is TextBox)
                {
                    ((TextBox)control).LostFocus += new System.EventHandler(txt_leave);
                    ((TextBox)control).Enter += new System.EventHandler(txt_enter);
                }

            }

            foreach (Control control in allcmb)
            {
                if (control is ComboBox)
                {
                    ((ComboBox)control).LostFocus += new System.EventHandler(cmb_leave);
                    ((ComboBox)control).Enter += new System.EventHandler(cmb_enter);
                }

            }
        }
        /// <summary>
        /// Builds two suggestion lists. Column 0 of the main form's Remarks table feeds the remarks
        /// box. Column 1 of its AccCard table feeds the account, tax and cash ID boxes. Empty cells
        /// add empty strings, because DBNull converts to "".
        /// </summary>
        private void auto()
        {
            System.Data.DataTable dtt = new DataTable();
            System.Data.DataTable dd = new DataTable();

            dd = frmMain.get_main.AccCard;
            dtt = frmMain.get_main.Remarks;
            AutoCompleteStringCollection txts = new AutoCompleteStringCollection();
            AutoCompleteStringCollection cmb = new AutoCompleteStringCollection();
            // Each remark row adds one suggestion, and duplicates are kept as they are.
            foreach (DataRow dr in dtt.Rows)
            {
                txts.Add(dr[0].ToString());
            }

            foreach (DataRow dr in dd.Rows)
            {
                cmb.Add(dr[1].ToString());
            }

            this.txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtRemarks.AutoCompleteCustomSource = txts;

            this.txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            // One collection object serves as the source for all three ID boxes, so a change to it
            // shows up in all of them.
            this.txtAccID.AutoCompleteCustomSource = cmb;

            this.txtTaxID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtTaxID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtTaxID.AutoCompleteCustomSource = cmb;

            this.txtCashID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtCashID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtCashID.AutoCompleteCustomSource = cmb;

        }
        /// <summary>
        /// Browse mode: whole rows are selected, every column is locked, and the backgrounds turn
        /// grey. write is the reverse.
        /// </summary>
        void read()
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].ReadOnly = true;
            }
            tabPage1.BackColor = SystemColors.ButtonFace;
            this.BackColor = SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = SystemColors.ButtonFace;
        }

        /// <summary>
        /// Unlocks only columns 1, 2, 3, 5, 7, 9, 13, 15, 16 and 17; the rest stay as read left
        /// them. Column 0 holds the row number from row_num and is never unlocked. The grid must
        /// have at least 18 columns, or Columns[17] throws.
        /// </summary>
        void write()
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView1.Columns[1].ReadOnly = false;
            dataGridView1.Columns[2].ReadOnly = false;
            dataGridView1.Columns[3].ReadOnly = false;
            dataGridView1.Columns[5].ReadOnly = false;
            dataGridView1.Columns[7].ReadOnly = false;
            dataGridView1.Columns[9].ReadOnly = false;
            dataGridView1.Columns[13].ReadOnly = false;
            dataGridView1.Columns[15].ReadOnly = false;
            dataGridView1.Columns[16].ReadOnly = false;
            dataGridView1.Columns[17].ReadOnly = false;
            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            dataGridView1.BackgroundColor = Color.White;
        }

        /// <summary>
        /// Sizes columns in two passes. First every column is measured by its displayed cells and
        /// frozen at that width. Then the spare width is split evenly among the visible columns
        /// other than col. Example: an 800 px grid with five other visible columns totalling 500
        /// px, col at 40 px and no scrollbar gives 260 px spare, so each column gains 52 px.
        /// </summary>
        void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0) return;
            int vscroll_w = 0;
            int aloc_w = 0;
            int tot_w = 0;
            int col_sum = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // MinimumWidth is reset to 2 first, so the measured width can come out smaller
                // than a minimum raised by an earlier call.
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int ww = dgv.Columns[i].Width;
                // Switching back to None and writing the measured width again makes that width a
                // fixed value that the later passes can add to.
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = ww;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                    if (col != i)
                    {
                        col_sum += dgv.Columns[i].Width;
                        tot_w++;
                    }
            }
            // Only the combined height of the visible rows is compared with the control's height,
            // and the column header is not counted. The scrollbar width is reserved only when the
            // rows overflow.
            if (dgv.Height < (dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible)))
                vscroll_w = SystemInformation.VerticalScrollBarWidth;
            else
                vscroll_w = 0;
            aloc_w = dgv.Width - col_sum - dgv.Columns[col].Width - vscroll_w;
            // If the columns are already wider than the grid, nothing is spread and the frozen
            // widths from the first pass stay.
            if (aloc_w < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                    if (col != i)
                    {
                        // The spare width is split with integer division, so a remainder is left
                        // unused. For example, 263 px over five columns gives each 52 px and
                        // leaves 3 px over.
                        dgv.Columns[i].Width = dgv.Columns[i].Width + aloc_w / (tot_w);
                        // Raising the minimum to the new width stops later layout changes from
                        // shrinking these columns below their share.
                        dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                    }
            }
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }

        /// <summary>
        /// Order matters here. read locks the grid, then read_col_option hides columns before
        /// auto_size_col runs, so hidden columns get no share of the spare width. Column 0 is the
        /// column left out of the spreading.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            // The loop makes dataGridView1's columns non-sortable, which keeps clicks on a header
            // from re-sorting the grid.
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            dgv.Columns[0].DefaultCellStyle.BackColor = SystemColors.ButtonFace;
            dgv.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            read_col_option();
            auto_size_col(dgv, 0);
        }
        /// <summary>
        /// Maps each option checkbox to grid columns. chkPrj, chkCost and chkDoc hide their columns
        /// (9; 7 and 8; 6) when checked. chkTaxType, chkPrdType, chkLoc and chkTaxNo show columns
        /// 10 to 13 when checked. chkCrn shows the four currency columns 14 to 17.
        /// </summary>
        void read_col_option()
        {
            if (chkPrj.Checked == true)
                dataGridView1.Columns[9].Visible = false;
            else
                dataGridView1.Columns[9].Visible = true;

            if (chkCost.Checked == true)
            {
                dataGridView1.Columns[7].Visible = false;
                dataGridView1.Columns[8].Visible = false;
            }

            else
            {

                dataGridView1.Columns[7].Visible = true;
                dataGridView1.Columns[8].Visible = true;
            }

            if (chkDoc.Checked == true)
                dataGridView1.Columns[6].Visible = false;
            else
                dataGridView1.Columns[6].Visible = true;

            if (chkTaxType.Checked == false)
            {
                this.dataGridView1.Columns[10].Visible = false;
            }
            else
            {
                this.dataGridView1.Columns[10].Visible = true;
            }


            if (chkPrdType.Checked == false)
            {
                this.dataGridView1.Columns[11].Visible = false;
            }
            else
            {
                this.dataGridView1.Columns[11].Visible = true;
            }


            if (chkLoc.Checked == false)
            {
                this.dataGridView1.Columns[12].Visible = false;
            }
            else
            {
                this.dataGridView1.Columns[12].Visible = true;
            }

            if (chkTaxNo.Checked == false)
            {
                this.dataGridView1.Columns[13].Visible = false;
            }
            else
            {
                this.dataGridView1.Columns[13].Visible = true;
            }

            if (chkCrn.Checked == true)
            {
                this.dataGridView1.Columns[14].Visible = true;
                this.dataGridView1.Columns[15].Visible = true;
                this.dataGridView1.Columns[16].Visible = true;
                this.dataGridView1.Columns[17].Visible = true;
            }
            else
            {
                this.dataGridView1.Columns[14].Visible = false;
                this.dataGridView1.Columns[15].Visible = false;
                this.dataGridView1.Columns[16].Visible = false;
                this.dataGridView1.Columns[17].Visible = false;
            }

        }
        /// <summary>
        /// Writes each row's 1-based index as text into column 0. For example, the third row gets
        /// "3".
        /// </summary>
        void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow dgvr in dgv.Rows)
            {
                dgvr.Cells[0].Value = (dgvr.Index + 1).ToString();
            }
        }
        /// <summary>
        /// Copies the dt row at position into the header. Column 0 is the voucher id, 1 the entry
        /// number, 2 the document, 3 the date, 4 the remarks, 8 the posting status, 10 and 11 the
        /// account id and name, and 12 the book.
        /// </summary>
        void get_last_cach_no()
        {
            txtEntNo.Text = dt.Rows[position][1].ToString();
            dtpDate.Text = dt.Rows[position][3].ToString();
            txtRemarks.Text = dt.Rows[position][4].ToString();
            txtDoc.Text = dt.Rows[position][2].ToString();
            txtLastCachID.Text = dt.Rows[position][0].ToString();
            lblPost.Text = dt.Rows[position][8].ToString();
            txtAccID.Text = dt.Rows[position][10].ToString();
            txtAccName.Text = dt.Rows[position][11].ToString();

            if (!BookChange)
                txtBook.Text = dt.Rows[position][12].ToString();
            // The status label is light blue when its text matches one fixed status value and
            // yellow for any other text.
            if (lblPost.Text == "مرحل")
                this.lblPost.BackColor = Color.LightBlue;
            else
                this.lblPost.BackColor = Color.Yellow;

            // The attachment navigator is refreshed only while tabControl2 is visible, so a hidden
            // attachment panel costs no lookup.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.isCash = true;
                DocNovigatAttach.Doc = txtLastCachID.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            // The first cell returned must read "True" or "False"; any other text makes
            // Convert.ToBoolean throw. An empty voucher id skips the lookup and leaves chkChecked
            // as it was.
            if (txtLastCachID.Text != string.Empty)
                chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtLastCachID.Text, this.Name, txtDoc.Text, txtEntNo.Text, txtBookNo.Text).Rows[0][0].ToString());

        }
        /// <summary>
        /// Recomputes the totals and returns 0 when both debit and credit come to zero, otherwise
        /// 1. The result says whether any amount exists, not whether the voucher balances. The last
        /// grid row is treated as the trailing blank row: it is cleared and left out of the sums.
        /// </summary>
        double call_balance()
        {
            double s = 0, d = 0, b = 0;
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = "";
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = "";
            if (edit == 1)
            {
                try
                {
                    // In edit mode, if the currency code in column 14 has an equivalence entry,
                    // the current row's local amount is derived from column 15 multiplied by
                    // column 16 (debit) or column 17 (credit). The opposite side is cleared.
                    if (crn.getCurrencyEq(dataGridView1.CurrentRow.Cells[14].Value.ToString()).Rows.Count > 0)
                    {
                        if (dataGridView1.CurrentRow.Cells[15].Value.ToString() != string.Empty && dataGridView1.CurrentRow.Cells[16].Value.ToString() != string.Empty)
                        {
                            dataGridView1.CurrentRow.Cells[1].Value = Convert.ToDouble(dataGridView1.CurrentRow.Cells[15].Value.ToString()) * Convert.ToDouble(dataGridView1.CurrentRow.Cells[16].Value.ToString());
                            dataGridView1.CurrentRow.Cells[2].Value = "";
                            dataGridView1.CurrentRow.Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDouble(dataGridView1.CurrentRow.Cells[1].Value.ToString()))));


                            Decimal_Point(16);
                        }

                        // Both branches can run. If column 16 and column 17 are both filled, this
                        // branch runs last, so the row ends up with a credit and an empty debit.
                        if (dataGridView1.CurrentRow.Cells[15].Value.ToString() != string.Empty && dataGridView1.CurrentRow.Cells[17].Value.ToString() != string.Empty)
                        {
                            dataGridView1.CurrentRow.Cells[2].Value = Convert.ToDouble(dataGridView1.CurrentRow.Cells[17].Value.ToString()) * Convert.ToDouble(dataGridView1.CurrentRow.Cells[15].Value.ToString());
                            dataGridView1.CurrentRow.Cells[1].Value = "";
                            dataGridView1.CurrentRow.Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDouble(dataGridView1.CurrentRow.Cells[2].Value.ToString()))));

                            Decimal_Point(17);
                            

                        }
                    }
                }
                catch
                {
                }
            }
            try
            {
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    double cellVal;
                    // double.TryParse uses NumberStyles.Float | AllowThousands with the current
                    // culture by default, so grouped text such as "1,234.50" parses as 1234.5.
                    // Text that is not a number is skipped instead of counted.
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty && double.TryParse(dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(), out cellVal))
                        d += cellVal;
                    if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty && double.TryParse(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString(), out cellVal))
                        s += cellVal;
                }

            }
            catch
            {
            }
            // The sums are first written as plain text, then read back with Convert.ToDecimal and
            // formatted with Point_DT's digit pattern. Both steps use the current culture, so they
            // agree with each other.
            txtCreditTotal.Text = s.ToString();
            txtDebitTotal.Text = d.ToString();
            txtCreditTotal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDecimal(txtCreditTotal.Text))));
            txtDebitTotal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDecimal(txtDebitTotal.Text))));
            b = d - s;
            if (d == 0 && s == 0)
                return 0;
            else
                return 1;
        }
        /// <summary>
        /// Reloads the lines of the voucher in txtLastCachID. The rows and columns are cleared
        /// first; errors there are ignored, because a data-bound grid throws on Rows.Clear.
        /// </summary>
        public void get_last_cash_deteles()
        {
            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch
            {
            }
            dt1 = acc.get_last_cash_deteles(txtLastCachID.Text);
            // An empty voucher gets two blank lines so editing can start. row_num runs here,
            // before the table is bound, so it works on the grid as it stands at that moment.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(dataGridView1);
            }
            // One extra row is always added. call_balance treats it as the trailing blank row, and
            // it guarantees the grid is not empty when call_balance indexes its last row.
            dt1.Rows.Add();
            dataGridView1.DataSource = dt1;
            call_balance();
            auto_size_col(dataGridView1, 0);
            // The period checkbox follows the document in the first line's column 6. The lookup
            // runs once to test for a row and again to read it.
            if (dataGridView1.Rows.Count > 0)
                if (gen.getDocPeriodChecked(dataGridView1.Rows[0].Cells[6].FormattedValue.ToString()).Rows.Count > 0)
                    ChkPeriod.Checked = Convert.ToBoolean(gen.getDocPeriodChecked(dataGridView1.Rows[0].Cells[6].FormattedValue.ToString()).Rows[0][0].ToString());
        }
        /// <summary>
        /// Empty document and book numbers default to "1" before saving. The controls are passed to
        /// update_cash_option in a fixed order. A failure inside the try is swallowed, so the user
        /// gets no message.
        /// </summary>
        void set_option()
        {
            try
            {
                if (txtNo.Text == string.Empty)
                    txtNo.Text = "1";
                if (txtBookNo.Text == string.Empty)
                    txtBookNo.Text = "1";
                set.update_cash_option(txtDocName.Text, txtNo.Text, chkCost.Checked, chkPrj.Checked, chkDoc.Checked, txtTaxID.Text, txtTax.Text,
                                        rdbDay.Checked, txtOp.Text, chkTaxType.Checked, chkPrdType.Checked, chkLoc.Checked, chkTaxNo.Checked,
                                        txtStartNo.Text, chkAddTax.Checked, txtCashID.Text, txtBookNo.Text, chkCrn.Checked);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads the settings of the book in txtBookNo. The local dt hides the field of the same
        /// name, so the loaded header rows stay untouched.
        /// </summary>
        void read_option()
        {
            DataTable dt = new DataTable();
            dt = set.get_chash_option(txtBookNo.Text);
            try
            {
                txtNo.Text = dt.Rows[0][2].ToString();
                txtDocName.Text = dt.Rows[0][1].ToString();
                chkCost.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
                chkPrj.Checked = Convert.ToBoolean(dt.Rows[0][4].ToString());
                chkDoc.Checked = Convert.ToBoolean(dt.Rows[0][5].ToString());
                txtTaxID.Text = dt.Rows[0][6].ToString();
                txtTaxName.Text = dt.Rows[0][7].ToString();
                txtTax.Text = dt.Rows[0][8].ToString();
                // Column 9 picks the numbering mode. True means daily numbering, with txtNo
                // enabled. False means the other mode, with txtOp and txtStartNo enabled instead.
                rdbDay.Checked = Convert.ToBoolean(dt.Rows[0][9].ToString());
                rdbOp.Checked = !Convert.ToBoolean(dt.Rows[0][9].ToString());
                txtOp.Text = dt.Rows[0][10].ToString();
                chkTaxType.Checked = Convert.ToBoolean(dt.Rows[0][11].ToString());
                chkPrdType.Checked = Convert.ToBoolean(dt.Rows[0][12].ToString());
                chkLoc.Checked = Convert.ToBoolean(dt.Rows[0][13].ToString());
                chkTaxNo.Checked = Convert.ToBoolean(dt.Rows[0][14].ToString());
                txtStartNo.Text = dt.Rows[0][15].ToString();
                chkAddTax.Checked = Convert.ToBoolean(dt.Rows[0][16].ToString());
                txtCashID.Text = dt.Rows[0][17].ToString();
                txtCashName.Text = dt.Rows[0][18].ToString();
                chkCrn.Checked = Convert.ToBoolean(dt.Rows[0][19].ToString());
                if (rdbDay.Checked == true)
                {
                    rdbOp.Checked = false;
                    txtNo.Enabled = true;
                    txtOp.Enabled = false;
                    txtStartNo.Enabled = false;
                }


                if (rdbOp.Checked == true)
                {
                    rdbDay.Checked = false;
                    txtOp.Enabled = true;
                    txtStartNo.Enabled = true;
                    txtNo.Enabled = false;
                }
            }
            catch
            {
            }

            // A blank document name, including one left by a failed load, falls back to a fixed
            // default title.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()) == true)
            {
                txtDocName.Text = "يومية الصندوق";
            }
            
        }
        #region Disable_btn
        /// <summary>
        /// Puts the form into browse mode. It first calls update_all_balance, then passes the first
        /// line's document (column 6), the date and the period flag to DocPeriodAcive, and calls
        /// DocRes with false for the current voucher. After that it locks the editing controls and
        /// enables navigation, new, edit, delete, print and export.
        /// </summary>
        void Disable_btn()
        {
            Gen gensl = new Gen();
            gensl.update_all_balance();
            if (dataGridView1.Rows.Count > 0)
                gensl.DocPeriodAcive(dataGridView1.Rows[0].Cells[6].FormattedValue.ToString(), dtpDate.Value, ChkPeriod.Checked);


            // Disable all control
            #region Disable All Control
            #region btnDuplicatVocher
            btnDuplicatVocher.Enabled = true;
            #endregion
            #region lblRes
            lblRes.Visible = false;
            gensl.DocRes(txtLastCachID.Text, "Cash", false);
            #endregion
            #region btnCellCopy
            btnCellCopy.Enabled = false;
            #endregion

            lblBalance.Visible = false;
            btnInsertTax.Enabled = false;
            btnDuplicateAll.Enabled = false;
            btnReturnAmount.Enabled = false;
            btnReload.Enabled = true;
            txtEntNo.Enabled = false;
            txtRemarks.Enabled = false;
            dtpDate.Enabled = false;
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
            btnExportToExel.Enabled = true;
            btnEmportFromExel.Enabled = false;
            txtAccID.Enabled = false;
            btnSearch.Enabled = false;
            btnBook.Enabled = true;
            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage3.BackColor = SystemColors.ButtonFace;
            this.BackColor = SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = SystemColors.ButtonFace;

            // Only Buttons placed directly on tabPage3 are re-enabled; buttons nested inside a
            // panel on that page are not reached by this loop.
            foreach (Control g in tabPage3.Controls)
            {
                if (g is Button)
                    g.Enabled = true;

            }
        }
        #endregion

        #endregion
    }
}
