/*
 * Runs a Windows Forms screen for stock-out vouchers: a header with accounts, cost center,
 * project, store, rack and document fields, above a grid of line items. Per-book display options
 * are read and saved through a VoucherSetting keyed by txtBookNo. Headers come from the row of dt
 * at position, and detail lines come from StorOut by the header's internal id, then are bound to
 * DGV_voucher. After binding, call_balance recomputes each line amount and the quantity and grand
 * totals, and resize_dgv locks the columns and fits their widths. Focused text boxes and combo
 * boxes turn yellow and go back to white on losing focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using ALTENIX.BL;
using ALTENIX.PL.Stock;

namespace ALTENIX.PL.Stock
{
    public partial class frmStorOut : Form
    {
        int tabxL;
        int tabyL;
        int tabH;
        int tabW;
        int dgvW;
        int dgvH;
        int dgvLocX;
        int dgvLocY;

        int UnitIndex = 0;
      int UnitRdb=0;
      ALTENIX.BL.EinvoiceCls Einvoice = new BL.EinvoiceCls();

        /// <summary>
        /// Wires the form once: tooltips, autocomplete lists, grid double buffering and the
        /// focus-color handlers.
        /// </summary>
        public frmStorOut()
        {
            InitializeComponent();
            ToolTripText t = new ToolTripText() { frm = this, tip = toolTip1 };
            t.Apply_toolTip();
            auto();
            // DoubleBuffered is a protected Control property, so it can only be set on the grid
            // through reflection; buffering reduces flicker while the many cells repaint.
            typeof(Control).GetProperty("DoubleBuffered", 
                BindingFlags.NonPublic | BindingFlags.Instance).SetValue(DGV_voucher, true, null);

            // Both collections are gathered before subscribing, and each handler pair is attached
            // once per control, so constructing the form again does not stack handlers on the same
            // instances.
            IEnumerable<Control> controls_txt = GetAll(this, typeof(TextBox));
            IEnumerable<Control> controls_cmb = GetAll(this, typeof(ComboBox));
            foreach (Control item in controls_txt)
            {
                // The is-check keeps the casts below from yielding null for any item that is not
                // really a TextBox.
                if (item is TextBox)
                {
                    (item as TextBox).LostFocus += new EventHandler(txt_leave);
                    (item as TextBox).Enter += new EventHandler(txt_enter);

                }
            }
            foreach (Control item in controls_cmb)
            {
                if (item is ComboBox)
                {
                    (item as ComboBox).LostFocus += new EventHandler(cmb_leave);
                    (item as ComboBox).Enter += new EventHandler(cmb_enter);

                }
            }
        }

        /// <summary>
        /// Focus highlight: Enter paints yellow and LostFocus paints white, so the yellow marks
        /// only the control currently holding focus.
        /// </summary>
        void txt_enter(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.Yellow;
        }
        void txt_leave(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.White;
        }
        void cmb_enter(object sender, EventArgs e)
        {
            (sender as ComboBox).BackColor = Color.Yellow;
        }
        void cmb_leave(object sender, EventArgs e)
        {
            (sender as ComboBox).BackColor = Color.White;
        }

        /// <summary>
        /// Builds suggest-and-append lists from tables already cached on the main form, so the form
        /// reads no data itself here.
        /// </summary>
        void auto()
        {
            ALTENIX.BL.records rec = new ALTENIX.BL.records();
            DataTable acc = new DataTable();
            DataTable remaks = new DataTable();
            DataTable cost = new DataTable();
            DataTable prj = new DataTable();

            // These are assignments of the cached tables, not copies; the empty tables created
            // just above are discarded.
            acc = frmMain.get_main.AccCard;
            remaks = frmMain.get_main.Remarks;
            cost = frmMain.get_main.CostCard;
            prj = frmMain.get_main.prjCard;


            AutoCompleteStringCollection NameAuto = new AutoCompleteStringCollection();
            AutoCompleteStringCollection remarksAuto = new AutoCompleteStringCollection();
            AutoCompleteStringCollection costAuto = new AutoCompleteStringCollection();
            AutoCompleteStringCollection prjAuto = new AutoCompleteStringCollection();

            foreach (DataRow item in remaks.Rows)
            {
                remarksAuto.Add(item[0].ToString());
            }

            // Account suggestions come from column 1 of AccCard, while remarks and projects use
            // column 0 and cost centers use column 1.
            foreach (DataRow item in acc.Rows)
            {
                NameAuto.Add(item[1].ToString());
            }

            foreach (DataRow item in cost.Rows)
            {
                
                costAuto.Add(item[1].ToString());
                  
            }
            foreach (DataRow item in prj.Rows)
            {
                prjAuto.Add(item[0].ToString());
            }

            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = remarksAuto;

            // Both account boxes share the one NameAuto collection, so they offer the same
            // suggestions.
            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = NameAuto;

            txtAccID1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID1.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID1.AutoCompleteCustomSource = NameAuto;

            txtCostID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCostID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCostID.AutoCompleteCustomSource = costAuto;

            txtPrj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtPrj.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtPrj.AutoCompleteCustomSource = prjAuto;
        }

        /// <summary>
        /// select holds the pricing-method code; "0" means no method radio has been read yet, and
        /// get_selected_rdb or read_option replace it with "1" to "4".
        /// </summary>
        bool IsShow = false;
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        bool printGroup = false;
        int stopCol = 0;
        string select = "0";
        /// <summary>
        /// Point_DT must hold a row with format text in columns 18 and 19 before call_balance runs;
        /// with the empty table it starts with, Rows[0] throws.
        /// </summary>
        DataTable Point_DT = new DataTable();
        bool printed = false;
        VoucherSetting set = new VoucherSetting();
        StorOut acc = new StorOut();
        /// <summary>
        /// dt holds voucher header rows indexed by position; dt1 holds the detail lines bound to
        /// the grid.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        Gen book = new Gen();
        /// <summary>
        /// When edit is 1, call_balance also derives the unit price of the current row from its
        /// amount.
        /// </summary>
        public int edit = 0;
        records rec = new records();
        Coast cst = new Coast();
        Project prj = new Project();
        Gen gen = new Gen();
        frmLoading1 load = new frmLoading1();
        frmGoToRecord getRec = new frmGoToRecord();
        Gen set1 = new Gen();
        Stor str = new Stor();

        /// <summary>
        /// position is the row index into dt that get_last_pruch_no reads; it must be below
        /// dt.Rows.Count.
        /// </summary>
        public int position = 0;
        public int mode = 0;
        int error = 0;
        Product prd = new Product();
        string PrintMode = "";
        bool IsFallScreen = false;

        #region ReadWrite
        /// <summary>
        /// Browse mode: every column is made read-only and a click selects a whole row.
        /// </summary>
        void read()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            for (int i = 0; i < DGV_voucher.Columns.Count; i++)
            {
                DGV_voucher.Columns[i].ReadOnly = true;
            }
        }
        /// <summary>
        /// Edit mode unlocks only columns 1, 4, 5, 6, 7, 8, 9 and 11; the rest keep the read-only
        /// flag that read set, so read must have run first for columns 0, 2, 3 and 10 to stay
        /// locked.
        /// </summary>
        void write()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            DGV_voucher.Columns[1].ReadOnly = false;
            DGV_voucher.Columns[4].ReadOnly = false;
            DGV_voucher.Columns[6].ReadOnly = false;
            DGV_voucher.Columns[7].ReadOnly = false;
            DGV_voucher.Columns[5].ReadOnly = false;
            DGV_voucher.Columns[9].ReadOnly = false;
            DGV_voucher.Columns[8].ReadOnly = false;
            DGV_voucher.Columns[11].ReadOnly = false;
        }
        #endregion

        #region AutoSize
        /// <summary>
        /// Fits all columns to their displayed content, then shares any leftover grid width evenly
        /// among the visible columns other than col, and lets col size itself to its cells.
        /// </summary>
        void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0)
                return;

            int cols = 0, w = 0, c_w = 0, s_w = 0;
            // Switching each column briefly to DisplayedCells measures its content width; setting
            // it back to None with that width freezes the measurement so later steps can add to
            // it.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int width = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = width;
            }
            // Sums the widths of visible columns other than col; cols counts them for the even
            // split below.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    c_w += dgv.Columns[i].Width;
                    cols++;
                }
            }

            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                s_w = 0;
            }
            else
            {
                s_w = SystemInformation.VerticalScrollBarWidth;
            }


            // w is the free space left after the other columns, col itself and s_w; for example a
            // grid 800 wide, others totalling 500, col at 50 and s_w 0 gives w = 250.
            w = dgv.Width - c_w - dgv.Columns[col].Width - s_w;


            // When the columns already overflow the grid, widths stay at their measured values and
            // col is not switched to auto-size.
            if (w < 0)
                return;

            // With cols at 0 this body never runs, so the w / cols division is never reached with
            // a zero divisor.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    // Integer division drops the remainder: w = 250 over 3 columns adds 83 to each
                    // and leaves 1 pixel unused; raising MinimumWidth to the new width stops these
                    // columns from shrinking later.
                    dgv.Columns[i].Width = dgv.Columns[i].Width + w / cols;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }

            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

        }
        /// <summary>
        /// Locks and lays out the grid after a bind: no sorting, all columns read-only,
        /// option-driven visibility, 25-pixel rows, then width fitting around column 0.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            // Sorting is disabled on DGV_voucher itself, whatever grid is passed in, so clicking a
            // header never reorders the lines away from the order of dt1.
            foreach (DataGridViewColumn d in DGV_voucher.Columns)
            {
                d.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // read_col_option runs before auto_size_col because hidden columns are left out of the
            // width sum and the share-out.
            read();
            read_col_option();
            DGV_voucher.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);

        }

        /// <summary>
        /// Writes 1-based line numbers into column 0 as text, so the first row shows "1".
        /// </summary>
        void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow Myrow in dgv.Rows)
            {
                Myrow.Cells[0].Value = (Myrow.Index + 1).ToString();
            }
        }

        #endregion

        /// <summary>
        /// Column visibility follows the option checkboxes: 9 remarks, 5 and 6 the two extra
        /// quantity columns, 10 expiry date, 11 serial number.
        /// </summary>
        void read_col_option()
        {
            if (!chkRemarks.Checked) DGV_voucher.Columns[9].Visible = false; else DGV_voucher.Columns[9].Visible = true;

            if (ChkQty.Checked) DGV_voucher.Columns[5].Visible = true; else DGV_voucher.Columns[5].Visible = false;
            if (ChkQty1.Checked) DGV_voucher.Columns[6].Visible = true; else DGV_voucher.Columns[6].Visible = false;

            if (chkExpiryDate.Checked) DGV_voucher.Columns[10].Visible = true; else DGV_voucher.Columns[10].Visible = false;
            if (chkSN.Checked) DGV_voucher.Columns[11].Visible = true; else DGV_voucher.Columns[11].Visible = false;

        }

        /// <summary>
        /// Both search buttons reuse one shared account search dialog; mode 1 is set before each
        /// showing, and only a select value of 1 copies cells 0 and 1 of its current row into the
        /// second account pair.
        /// </summary>
        private void btnSearch1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID1.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName1.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID1.Focus();
            }
        }

        /// <summary>
        /// Same lookup as btnSearch1_Click, filling the first account pair txtAccID and txtAccName
        /// instead.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID.Focus();
            }
        }







        /// <summary>
        /// Saves the display options for the current book; get_selected_rdb runs first so the
        /// stored method code matches the checked radio.
        /// </summary>
        void set_optons()
        {
            get_selected_rdb();
            set.update_storOut_option(txtBookNo.Text, txtDocName.Text,chkRemarks.Checked.ToString(), ChkQty.Checked, ChkQty1.Checked,select,btnSelectReport.Text,chkExpiryDate.Checked,cmbDefultPrice.Text,chkSN.Checked);
        }



        /// <summary>
        /// Loads the saved options for the current book into the controls, falling back to defaults
        /// for the document name and the default price.
        /// </summary>
        void read_option()
        {
            DataTable dt = new DataTable();
            dt = set.get_StorOut_option(txtBookNo.Text);
            // Any failure, such as no saved row or a cell that is not "True" or "False", stops at
            // that field; fields already assigned keep the new values and the rest keep what they
            // had.
            try
            {
                txtDocName.Text = dt.Rows[0][0].ToString();
                chkRemarks.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
                ChkQty.Checked = Convert.ToBoolean(dt.Rows[0][4].ToString());
                ChkQty1.Checked = Convert.ToBoolean(dt.Rows[0][5].ToString());
                select = dt.Rows[0][6].ToString();
                chkExpiryDate.Checked =  Convert.ToBoolean(dt.Rows[0][8].ToString());
                btnSelectReport.Text = dt.Rows[0][7].ToString();
                cmbDefultPrice.Text = dt.Rows[0][9].ToString();
                chkSN.Checked = Convert.ToBoolean(dt.Rows[0][10].ToString());
                

                // Codes map one to one onto the radios: "1" average, "2" last price, "3" FIFO, "4"
                // LIFO; any other code leaves every radio as it was.
                if (select == "1") rdbAvg.Checked = true;
                if (select == "2") rdbLastPrice.Checked = true;
                if (select == "3") rdbFIFO.Checked = true;
                if (select == "4") rdbLIFO.Checked = true;
            }
            catch { }

            // An empty or blank saved name is replaced with the fixed default document name.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                txtDocName.Text = "اخراج/مواد";
            }
            // When the combo's selected index is 0, the text is replaced with column 8 of the
            // first row of the store settings.
            if (cmbDefultPrice.SelectedIndex == 0) cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();
        }

        /// <summary>
        /// Inverse of the mapping in read_option; with no radio checked, select keeps its previous
        /// value.
        /// </summary>
        void get_selected_rdb()
        {
            if (rdbAvg.Checked) select = "1";
            if (rdbLastPrice.Checked) select = "2";
            if (rdbFIFO.Checked) select = "3";
            if (rdbLIFO.Checked) select = "4";
        }

        #region passing_Data
        /// <summary>
        /// Copies the header row of dt at position into the header controls, sets the status label
        /// color, refreshes attachments and reads the printed and checked flags.
        /// </summary>
        public void get_last_pruch_no()
        {
            // txtLastIntID is filled first because get_last_pruch_deteles and the checked-flag
            // lookup below both key on it.
            txtLastIntID.Text = dt.Rows[position][6].ToString();
            txtEntNo.Text = dt.Rows[position][0].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            lblPost.Text = dt.Rows[position][3].ToString();
            txtDoc.Text = dt.Rows[position][4].ToString();
            txtAccID.Text = dt.Rows[position][8].ToString();
            txtAccID1.Text = dt.Rows[position][9].ToString();
            txtAccName.Text = dt.Rows[position][10].ToString();
            txtAccName1.Text = dt.Rows[position][11].ToString();
            btnStorExport.Text = dt.Rows[position][12].ToString();
            btnRakExport.Text = dt.Rows[position][14].ToString();
            txtVoucherInfo.Text = dt.Rows[position][16].ToString();

            txtCostID.Text = dt.Rows[position][17].ToString();
            txtCostName.Text = dt.Rows[position][18].ToString();

            txtPrj.Text = dt.Rows[position][19].ToString();
            
            
            // The first status text paints the label light blue and anything else yellow; the
            // second status text is tested afterwards, so it overrides the yellow with the dark
            // control color.
            if (lblPost.Text == "مرحل") lblPost.BackColor = Color.LightBlue;
            else lblPost.BackColor = Color.Yellow;
            if (lblPost.Text == "مجمّد") lblPost.BackColor = SystemColors.ControlDark;

            // Attachments for the document are reloaded only while the attachment panel is
            // visible.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }

            // A missing or non-boolean value in column 13 counts as not printed.
            try
            {
                printed = Convert.ToBoolean(dt.Rows[position][13].ToString());
            }
            catch
            {
                printed = false;
            }

            // The checked flag is looked up by internal id, this form's Name, document, entry
            // number and book; with an empty id the checkbox keeps its previous state.
            if (txtLastIntID.Text != string.Empty) chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtLastIntID.Text, Name, txtDoc.Text, txtEntNo.Text, txtBookNo.Text).Rows[0][0].ToString());
        }

        /// <summary>
        /// Rebuilds the grid from the detail lines of the voucher in txtLastIntID, always leaving a
        /// blank row at the end for new input.
        /// </summary>
        public void get_last_pruch_deteles()
        {
            // A failure while clearing is ignored so the reload still rebinds below.
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch { }
            dt1 = acc.get_last_storOut_deteles(txtLastIntID.Text);
            // A voucher with no lines gets two blank rows here plus the one below, so it shows
            // three empty lines; a voucher with lines gets just one.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            // Totals are computed before the layout pass, so the widths fitted below include the
            // recalculated amount text.
            call_balance();
            auto_size_col(DGV_voucher, 0);
            // auto_size_col runs again inside resize_dgv, this time after hidden columns are
            // applied.
            resize_dgv(DGV_voucher);
        }
        #endregion

        #region balance
        /// <summary>
        /// Formatted totals from the last call_balance: quantity, the two extra quantities and the
        /// amount.
        /// </summary>
        string amt1 = "", amt2 = "", amt3 = "", amt4 = "";
        /// <summary>
        /// Recomputes every line amount as quantity (column 4) times price (column 7) and totals
        /// quantity, the extra quantities and amount across rows that have a value in column 1.
        /// </summary>
        void call_balance()
        {
            decimal sum1 = 0, sum2 = 0, sum3 = 0, sum5 = 0;
            if (edit == 1)
            {
                chk_numiric(8);
                // The price is derived only when the amount cell is the one being edited and the
                // quantity is non-zero, which avoids dividing by zero.
                if (DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != string.Empty && edit == 1 && DGV_voucher.CurrentCell.ColumnIndex == 8 && Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) != 0)
                {
                    // Example: amount 100 and quantity 4 give a price of 25.
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString());
                    // The text in Point_DT row 0 column 18 becomes the decimal part of the
                    // pattern; with "00", 1234.5 would show as "1,234.50".
                    DGV_voucher.CurrentRow.Cells[7].Value  = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString())));
                }
            }

            // The last grid row is skipped, being the blank input row.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                try
                {
                    // Rows whose column 1 is empty are left out of all sums.
                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        sum1 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        sum2 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        sum3 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString());
                    // The amount is always rebuilt from quantity and price; after a price was
                    // derived above, rounding can move it, e.g. amount 100 over quantity 3 rounded
                    // to 33.33 returns as 99.99.
                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[8].Value = (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString())).ToString();
                    else
                        DGV_voucher.Rows[i].Cells[8].Value =string.Empty;
                    // Amounts are formatted with the column 19 pattern, and the sum below parses
                    // that formatted text back into a decimal.
                    if (DGV_voucher.Rows[i].Cells[8].Value.ToString() != string.Empty )
                        DGV_voucher.Rows[i].Cells[8].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].Value.ToString())));
                    // A parse failure anywhere in a row is swallowed by the catch, skipping the
                    // rest of that row's sums and amount update.
                    if (DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        sum5 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString());
                }
                catch
                {
                }
            }
            // All four totals use the column 19 decimal pattern; of these only amt1 and amt4 are
            // shown by this method.
            amt1 = String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", sum1);
            amt2 = String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", sum2);
            amt3 = String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", sum3);
            amt4 = String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", sum5);
            // The subtotal is parsed and formatted again, and the grand amount label copies the
            // result.
            txtSubTotal.Text = amt4;

            lblQtyCount.Text = amt1;
            txtSubTotal.Text = (String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(txtSubTotal.Text)));
            lblGrandAmoun.Text = txtSubTotal.Text;

        }

        #endregion

        /// <summary>
        /// A fresh store picker opens each time; only a select value of 1 puts the chosen store
        /// code into the button text.
        /// </summary>
        private void btnStorExport_Click(object sender, EventArgs e)
        {
            frmStor get = new frmStor();
            get.ShowDialog();
            if (get.select == 1)
                btnStorExport.Text = get.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// The rack picker is a shared instance, so its select value can remain from an earlier
        /// showing.
        /// </summary>
        private void btnRakExport_Click(object sender, EventArgs e)
        {
            frmRak.get_Rak.ShowDialog();
            if (frmRak.get_Rak.select == 1)
                btnRakExport.Text = frmRak.get_Rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// Designer-created controls of the form; several are public so other forms can read or set
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSearch1;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox ChkQty1;
        private System.Windows.Forms.CheckBox ChkQty;
        private System.Windows.Forms.Button btnPrintGroup;
        private System.Windows.Forms.CheckBox chkRemarks;
        private System.Windows.Forms.Button btnRakExport;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnChkSort;
        private System.Windows.Forms.Button btnUnPostAll;
        private System.Windows.Forms.Button btnPost;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnGetPrd;
        private System.Windows.Forms.TextBox txtDocName;
        public System.Windows.Forms.TextBox txtAccID1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnAddGroup;
        public System.Windows.Forms.TextBox txtAccName1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnStorExport;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.TextBox txtBookName;
        public System.Windows.Forms.TextBox txtAccName;
        public System.Windows.Forms.TextBox txtLastIntID;
        public System.Windows.Forms.TextBox txtStartNo;
        public System.Windows.Forms.TextBox txtAccID;
        public System.Windows.Forms.TextBox txtBookNo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblGrandAmoun;
        private System.Windows.Forms.Label lblQtyCount;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// txtSubTotal is a Label, so call_balance sets its text directly.
        /// </summary>
        private System.Windows.Forms.Label txtSubTotal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnDuplicateAll;
        private System.Windows.Forms.Button btnAddNewRow;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtDoc;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lblPost;
        public System.Windows.Forms.TextBox txtBook;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtRemarks;
        public System.Windows.Forms.TextBox txtEntNo;
        private System.Windows.Forms.Button btnMoveDown;
        /// <summary>
        /// Line-item grid; columns are addressed by index throughout, 0 the line number, 4
        /// quantity, 7 price, 8 amount.
        /// </summary>
        private System.Windows.Forms.DataGridView DGV_voucher;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnInertRow;
        private System.Windows.Forms.Button btnDelRow;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.Button btnPrintPreviw;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnDuplicatVocher;
        private System.Windows.Forms.Button btnEmportFromExel;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button btnBook;
        public System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnExportToExel;
        public System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Button btnLastest;
        private System.Windows.Forms.Button btnfirstest;
        private System.Windows.Forms.Button btnAddAttach;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnAccStatment;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        public System.Windows.Forms.Button txtPosition;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.Button btnFreez;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.RadioButton rdbLIFO;
        private System.Windows.Forms.RadioButton rdbFIFO;
        private System.Windows.Forms.RadioButton rdbLastPrice;
        private System.Windows.Forms.RadioButton rdbAvg;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lblQtyStock;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox txtVoucherInfo;
        private System.Windows.Forms.Button btnSelectReport;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox chkEnglish;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox grbCost;
        private System.Windows.Forms.TextBox txtCostID;
        private System.Windows.Forms.TextBox txtCostName;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.GroupBox GrbPrj;
        private System.Windows.Forms.TextBox txtPrj;
        private System.Windows.Forms.Button btnSearch4;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.CheckBox chkExpiryDate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Button btnBookPass;
        /// <summary>
        /// tabControl2 is a Panel; its Visible state decides whether get_last_pruch_no refreshes
        /// attachments.
        /// </summary>
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.ToolStripButton btnVewJournal;
        private System.Windows.Forms.ContextMenuStrip contextMenuImprtExel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportTable;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportColumn;
        private System.Windows.Forms.Button btnFastReprt;
        public System.Windows.Forms.ComboBox cmbDefultPrice;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button btnCostSetting;
        private System.Windows.Forms.Button btnFullSecreen;
        private System.Windows.Forms.CheckBox chkChecked;
        private System.Windows.Forms.Label lblChecked;
        private System.Windows.Forms.CheckBox chkSN;
    }
}
