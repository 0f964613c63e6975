/*
 * Runs a stock-in voucher screen over the vouchers of one book. dt holds the book's voucher
 * headers, position indexes it, and dt1 holds the shown voucher's lines, bound to DGV_voucher.
 * load chooses the book, reads its options and shows the last voucher; the navigation handlers
 * move position and reload the header and lines through get_last_pruch_no, then
 * get_last_pruch_deteles. btnNew_Click and btnEdit_Click set edit to 1, reserve the voucher
 * through enable_btn and unlock grid columns through write, while Disable_btn and read return to
 * browsing. call_balance formats with digit patterns from Point_DT, so Point_DT must be loaded
 * before any lines are shown.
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
    public partial class frmStorIn : Form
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
      /// <summary>
      /// Used twice here: btnEdit_Click stops when EnableEdit returns true for the status text, and
      /// btnNew_Click takes its entry number from LastDocSerial when IsDocStartFromOne is true.
      /// </summary>
      ALTENIX.BL.EinvoiceCls Einvoice = new BL.EinvoiceCls();

        public frmStorIn()
        {
            InitializeComponent();
            // Applies tooltips to this form's controls through toolTip1, before the focus handlers
            // below are attached.
            ToolTripText t = new ToolTripText() { frm = this, tip = toolTip1 };
            t.Apply_toolTip();
            // auto reads tables held by frmMain.get_main, so the main form must already exist when
            // this form is constructed.
            auto();
            // DoubleBuffered is a protected Control property, so it can only be set through
            // reflection from outside the grid's own class; double buffering cuts flicker while
            // the grid repaints rows and columns.
            typeof(Control).GetProperty("DoubleBuffered", 
                BindingFlags.NonPublic | BindingFlags.Instance).SetValue(DGV_voucher, true, null);

            // Each text box and combo box turns yellow on Enter and white on LostFocus. The
            // handlers cast sender back to TextBox or ComboBox, so the is checks keep them off
            // controls of any other type.
            IEnumerable<Control> controls_txt = GetAll(this, typeof(TextBox));
            IEnumerable<Control> controls_cmb = GetAll(this, typeof(ComboBox));
            foreach (Control item in controls_txt)
            {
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
        /// Shared by every text box wired in the constructor; the matching reset to white is tied
        /// to LostFocus, not Leave.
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
        /// Builds the autocomplete lists once, at construction, from the main form's cached tables.
        /// Entries added to those tables later don't appear here until the form is created again.
        /// </summary>
        void auto()
        {
            ALTENIX.BL.records rec = new ALTENIX.BL.records();
            DataTable acc = new DataTable();
            DataTable remaks = new DataTable();
            DataTable cost = new DataTable();
            DataTable prj = new DataTable();

            // Column choices below: remarks and projects take column 0, accounts and cost centres
            // take column 1.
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

            // Only column 1 of AccCard goes into the account suggestions, so typed suggestions are
            // column-1 values while the search buttons write column 0 of the search grid.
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

            // txtAccID and txtAccID1 share the single NameAuto collection, so both offer the same
            // suggestions.
            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = NameAuto;

            txtAccID1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID1.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID1.AutoCompleteCustomSource = NameAuto;

            txtCostCenterID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCostCenterID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCostCenterID.AutoCompleteCustomSource = costAuto;

            txtPrj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtPrj.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtPrj.AutoCompleteCustomSource = prjAuto;
        }

        bool IsShow = false;
        /// <summary>
        /// Attachment navigator for the current voucher; it is pointed at txtDoc and refreshed only
        /// while tabControl2 is visible.
        /// </summary>
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        bool printGroup = false;
        int stopCol = 0;
        /// <summary>
        /// Costing method code kept as text: "1" average, "2" last price, "3" FIFO, "4" LIFO,
        /// matching the four radio buttons. read_option loads it from the book options and
        /// get_selected_rdb writes it back.
        /// </summary>
        string select = "0";
        /// <summary>
        /// Owner settings row from gen.get_owner. Columns 18 and 19 are appended after "#,0." in
        /// format strings, giving the decimal places of prices and of amounts.
        /// </summary>
        DataTable Point_DT = new DataTable();
        /// <summary>
        /// Printed flag of the shown voucher, read from header column 13; an empty or non-boolean
        /// value gives false.
        /// </summary>
        bool printed = false;
        VoucherSetting set = new VoucherSetting();
        StorIn acc = new StorIn();
        /// <summary>
        /// Headers of every voucher in the current book, from get_last_StorInNo. Reloaded whenever
        /// the book changes, a voucher is added or editing starts or ends.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Lines of the shown voucher; the grid is bound to this table, so grid edits land in it.
        /// </summary>
        DataTable dt1 = new DataTable();
        Gen book = new Gen();
        /// <summary>
        /// 1 while a voucher is being created or edited, 0 while browsing. call_balance only
        /// derives prices when it is 1, and btnExit_Click asks before dropping edits.
        /// </summary>
        public int edit = 0;
        records rec = new records();
        Coast cst = new Coast();
        Project prj = new Project();
        Gen gen = new Gen();
        frmGoToRecord getRec = new frmGoToRecord();
        Gen set1 = new Gen();
        Stor str = new Stor();

        /// <summary>
        /// Zero-based row of dt on screen; txtPosition shows position + 1. An empty book leaves it
        /// at -1 after load.
        /// </summary>
        public int position = 0;
        /// <summary>
        /// With 0, load may show the book chooser, takes the first book of kind "13" and jumps to
        /// the last voucher. With any other value load keeps the caller's txtBookNo, txtBookName,
        /// txtPosition and position as they are. btnNext_Click resets it to 0.
        /// </summary>
        public int mode = 0;
        int error = 0;
        Product prd = new Product();
        string PrintMode = "";
        bool IsFallScreen = false;

        #region ReadWrite
        /// <summary>
        /// Browse state: whole rows are selected and every column is read-only. write relies on
        /// this having run first.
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
        /// Unlocks only columns 1, 4, 5, 6, 7, 8, 9 and 11; column 0 (row number) and columns 2, 3
        /// and 10 stay read-only from read. The grid needs at least 12 columns or the indexing
        /// throws.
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
        /// Sizes the columns so they fill the grid width. Every column is first frozen at its
        /// content width, then the spare width is shared among the visible columns other than col,
        /// and col is left to size itself by its displayed cells.
        /// </summary>
        void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0)
                return;

            int cols = 0, w = 0, c_w = 0, s_w = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // MinimumWidth is dropped to 2 before measuring because the sharing step below
                // raises it; without this reset, widths from an earlier call would act as floors
                // and columns could never shrink back to their content.
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int width = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = width;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    c_w += dgv.Columns[i].Width;
                    cols++;
                }
            }

            // s_w is either 0 or the system's vertical scroll bar width, chosen by comparing the
            // grid height with the total height of its visible rows, and it is held back from the
            // spare width.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                s_w = 0;
            }
            else
            {
                s_w = SystemInformation.VerticalScrollBarWidth;
            }


            // Spare width left after the other visible columns, column col and s_w. Example: grid
            // 1000 wide, four other visible columns totalling 600, col 100 wide and s_w 0 give w =
            // 300.
            w = dgv.Width - c_w - dgv.Columns[col].Width - s_w;


            // When the columns already overflow the grid, nothing is spread and the content widths
            // stay.
            if (w < 0)
                return;

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    // Integer division: w = 300 over 4 columns adds 75 each, while w = 301 over 3
                    // columns adds 100 each and leaves 1 pixel unused. When no other column is
                    // visible cols is 0, but this line is never reached, so there is no division
                    // by zero.
                    dgv.Columns[i].Width = dgv.Columns[i].Width + w / cols;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }

            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

        }
        /// <summary>
        /// The sort, lock and visibility steps act on DGV_voucher itself; only the final width pass
        /// uses dgv. Visibility is set before the width pass, so hidden columns get no share of the
        /// spare width.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn d in DGV_voucher.Columns)
            {
                // Header clicks can't reorder the lines, so row order on screen stays the order of
                // dt1.
                d.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            read_col_option();
            DGV_voucher.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);

        }

        /// <summary>
        /// Writes 1-based row numbers as text into column 0 of every row in the grid's Rows
        /// collection.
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
        /// Column visibility follows the book options: 9 remarks, 5 and 6 the two extra quantities,
        /// 10 expiry date, 11 serial number. The columns must already exist, and auto_size_col
        /// depends on this being run first.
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
        /// Uses the shared account search dialog in mode 1; select == 1 means a row was chosen. Its
        /// cell 0 goes to the code box and cell 1 to the name box. btnSearch_Click below is the
        /// same for txtAccID and txtAccName.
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
        /// Saves the options of the book in txtBookNo. get_selected_rdb runs first so select
        /// matches the radio buttons. The remarks flag is passed as text, the other flags as
        /// booleans.
        /// </summary>
        void set_optons()
        {
            get_selected_rdb();
            set.update_StorIn_option(txtBookNo.Text, txtDocName.Text,chkRemarks.Checked.ToString(), ChkQty.Checked, ChkQty1.Checked,btnSelectReport.Text,chkExpiryDate.Checked,cmbDefultPrice.Text,chkSN.Checked);
        }



        /// <summary>
        /// The local dt hides the field dt, so reading options never touches the voucher list.
        /// Option columns: 0 document name, 2 remarks, 4 and 5 the quantity flags, 6 costing
        /// method, 7 report text, 8 expiry, 9 default price, 10 serial number.
        /// </summary>
        void read_option()
        {
            DataTable dt = new DataTable();
            dt = set.get_StorIn_option(txtBookNo.Text);
            // With no option row, or a value Convert.ToBoolean rejects, the exception is
            // swallowed. Fields assigned before the failing one keep their new values and the rest
            // keep what they held.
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
                

                // Only "1" to "4" check a radio button; any other value leaves the radios as they
                // were.
                if (select == "1") rdbAvg.Checked = true;
                if (select == "2") rdbLastPrice.Checked = true;
                if (select == "3") rdbFIFO.Checked = true;
                if (select == "4") rdbLIFO.Checked = true;
            }
            catch { }

            // An empty document name falls back to the default name, since btnNew_Click refuses to
            // create a voucher without one.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                txtDocName.Text = "ادخال/مواد";
            }
            // When the combo is on its first entry, the text is replaced by column 8 of the store
            // settings.
            if (cmbDefultPrice.SelectedIndex == 0) cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();
        }

        /// <summary>
        /// When no radio button is checked, select keeps its previous value.
        /// </summary>
        void get_selected_rdb()
        {
            if (rdbAvg.Checked) select = "1";
            if (rdbLastPrice.Checked) select = "2";
            if (rdbFIFO.Checked) select = "3";
            if (rdbLIFO.Checked) select = "4";
        }

        #region passing_Data
        public void get_last_pruch_no()
        {
            // position must be a valid row index of dt. Columns 5, 7, 15 and 17 are not read here.
            txtLastIntID.Text = dt.Rows[position][6].ToString();
            // Header columns: 0 entry number, 1 date, 2 remarks, 3 status, 4 document code, 6
            // internal id, 8 and 9 account codes, 10 and 11 account names, 12 store, 14 rak, 16
            // voucher info, 18 and 19 cost centre, 20 project.
            txtEntNo.Text = dt.Rows[position][0].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            lblPost.Text = dt.Rows[position][3].ToString();
            txtDoc.Text = dt.Rows[position][4].ToString();
            txtAccID.Text = dt.Rows[position][8].ToString();
            txtAccID1.Text = dt.Rows[position][9].ToString();
            txtAccName.Text = dt.Rows[position][10].ToString();
            txtAccName1.Text = dt.Rows[position][11].ToString();
            btnStorImport.Text = dt.Rows[position][12].ToString();
            btnRakImport.Text = dt.Rows[position][14].ToString();
            txtVoucherInfo.Text = dt.Rows[position][16].ToString();

            txtCostCenterID.Text = dt.Rows[position][18].ToString();
            txtCostCenterName.Text = dt.Rows[position][19].ToString();

            txtPrj.Text = dt.Rows[position][20].ToString();
            
            
            // Posted vouchers show light blue and all others yellow; the frozen check comes after,
            // so its dark colour wins over the yellow.
            if (lblPost.Text == "مرحل") lblPost.BackColor = Color.LightBlue;
            else lblPost.BackColor = Color.Yellow;
            if (lblPost.Text == "مجمّد") lblPost.BackColor = SystemColors.ControlDark;

            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }

            try
            {
                printed = Convert.ToBoolean(dt.Rows[position][13].ToString());
            }
            catch
            {
                printed = false;
            }

            // The checked flag comes from a fresh gen.getVocherChecked query keyed by this form's
            // Name, the document code, entry number and book. With an empty internal id,
            // chkChecked keeps its previous state.
            if (txtLastIntID.Text != string.Empty) chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtLastIntID.Text, Name, txtDoc.Text, txtEntNo.Text, txtBookNo.Text).Rows[0][0].ToString());
        }

        /// <summary>
        /// Reloads the lines of the voucher whose internal id is in txtLastIntID, so
        /// get_last_pruch_no must run first when moving to another voucher.
        /// </summary>
        public void get_last_pruch_deteles()
        {
            try
            {
                // Rows.Clear throws while the grid is data-bound, so the try lets the columns
                // still be cleared, or both steps be skipped, without stopping the reload.
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch { }
            dt1 = acc.get_last_StorIn_deteles(txtLastIntID.Text);
            // A voucher without lines gets two blank rows here and a third below. A voucher with n
            // lines shows n + 1 rows, so the trailing blank row that call_balance skips is never a
            // real line.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            // Totals are recomputed straight away, so the labels match the voucher now shown.
            call_balance();
            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);
        }
        #endregion

        #region balance
        /// <summary>
        /// Formatted totals: amt1 from column 4, amt2 from column 5, amt3 from column 6 and amt4
        /// from column 8 amounts. Only amt1 and amt4 reach labels here.
        /// </summary>
        string amt1 = "", amt2 = "", amt3 = "", amt4 = "";
        /// <summary>
        /// Recomputes line amounts and the voucher totals from the grid text. In edit mode it first
        /// derives a unit price from a typed amount; then, for every row but the last, it sets
        /// amount = quantity × price and adds up the columns.
        /// </summary>
        void call_balance()
        {
            decimal sum1 = 0, sum2 = 0, sum3 = 0, sum5 = 0;
            if (edit == 1)
            {
                chk_numiric(8);
                // Only when the amount cell (column 8) is current, both amount and quantity
                // (column 4) are filled and quantity isn't 0. Example: amount 100 and quantity 8
                // give price 12.5, shown as "12.50" when column 18 of Point_DT is "00".
                if (DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != string.Empty && edit == 1 && DGV_voucher.CurrentCell.ColumnIndex == 8 && Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) != 0)
                {
                    // This step needs a current row, so call_balance mustn't run in edit mode on a
                    // grid without one.
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString());
                    DGV_voucher.CurrentRow.Cells[7].Value  = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString())));
                }
            }

            // Rows.Count - 1 skips the last grid row, the trailing blank row
            // get_last_pruch_deteles adds. A row whose column 1 is empty adds nothing to any sum,
            // and its amount is blanked.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                // A cell that doesn't parse as a decimal ends only that row's steps; sums from
                // earlier rows and rows after it still count.
                try
                {
                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        sum1 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        sum2 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        sum3 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString());
                    // The amount is rebuilt from the rounded price. Example with two decimals:
                    // amount 100 over quantity 3 gives price 33.33, and the amount then becomes 3
                    // × 33.33 = 99.99.
                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[8].Value = (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString())).ToString();
                    else
                        DGV_voucher.Rows[i].Cells[8].Value =string.Empty;
                    // Amounts use the column 19 pattern; with "00", 1234.5 shows as "1,234.50".
                    if (DGV_voucher.Rows[i].Cells[8].Value.ToString() != string.Empty )
                        DGV_voucher.Rows[i].Cells[8].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].Value.ToString())));
                    if (DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        sum5 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString());
                }
                catch
                {
                }
            }
            // Every total uses the same amount pattern as the line amounts, column 19 of Point_DT.
            amt1 = String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", sum1);
            amt2 = String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", sum2);
            amt3 = String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", sum3);
            amt4 = String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", sum5);
            txtSubTotal.Text = amt4;

            lblQtyCount.Text = amt1;
            // The amount total is parsed back from its own formatted text and formatted again, and
            // the grand total label copies the result.
            txtSubTotal.Text = (String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(txtSubTotal.Text)));
            lblGrandAmoun.Text = txtSubTotal.Text;

        }

        #endregion

        /// <summary>
        /// A new store picker is made on each click; the picked code (cell 0) goes into the
        /// button's text, which is saved as the voucher's store and read back from header column
        /// 12.
        /// </summary>
        private void btnStorImport_Click(object sender, EventArgs e)
        {
            frmStor get = new frmStor();
            get.ShowDialog();
            if (get.select == 1)
                btnStorImport.Text = get.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// Same as the store picker, but with the shared rak picker; the button text is saved and
        /// read back as header column 14.
        /// </summary>
        private void btnRakImport_Click(object sender, EventArgs e)
        {
            frmRak.get_Rak.ShowDialog();
            if (frmRak.get_Rak.select == 1)
                btnRakImport.Text = frmRak.get_Rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSearch1;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox ChkQty1;
        private System.Windows.Forms.CheckBox ChkQty;
        private System.Windows.Forms.Button btnPrintGroup;
        private System.Windows.Forms.CheckBox chkRemarks;
        private System.Windows.Forms.Button btnRakImport;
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
        private System.Windows.Forms.Button btnStorImport;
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
        private System.Windows.Forms.TextBox txtCostCenterID;
        private System.Windows.Forms.TextBox txtCostCenterName;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.GroupBox GrbPrj;
        private System.Windows.Forms.TextBox txtPrj;
        private System.Windows.Forms.Button btnSearch4;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.CheckBox chkExpiryDate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Button btnBookPass;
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
    
        /// <summary>
        /// Returns the form to browsing. It refreshes balances, clears this voucher's reservation
        /// (DocRes with false, the reverse of enable_btn), locks header entry, enables browse,
        /// print and post actions and turns the background grey. Navigation buttons are left for
        /// the caller to set.
        /// </summary>
        void Disable_btn()
        {
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            gen.update_all_balance();
            txtVoucherInfo.Enabled = false;
            lblRes.Visible = false;
            lblQtyStock.Visible = false;
            gen.DocRes(txtLastIntID.Text, "StorIn", false);
            btnSearch3.Enabled = false;
            btnSearch4.Enabled = false;
            txtCostCenterID.Enabled = false;
            txtPrj.Enabled = false;
            btnFreez.Enabled = true;
            btnAddGroup.Enabled = false;

            btnStorImport.Enabled = false;
            btnRakImport.Enabled = false;
            btnDeleteAll.Enabled = true;
            txtAccID.Enabled = false;
            txtAccID1.Enabled = false;
            btnSearch.Enabled = false;
            btnSearch1.Enabled = false;
            btnDuplicateAll.Enabled = false;
            btnReload.Enabled = true;
            btnDuplicatVocher.Enabled = true;
            txtEntNo.Enabled = false;
            txtRemarks.Enabled = false;
            dtpDate.Enabled = false;
            btnSave.Enabled = false;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;
            txtPosition.Enabled = true;
            btnEdit.Enabled = true;
            btnBook.Enabled = true;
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
            tabPage3.BackColor = SystemColors.ButtonFace;
            this.BackColor = SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = SystemColors.ButtonFace;
            btnSort.Enabled = true;
            btnChkSort.Enabled = true;
            btnPost.Enabled = true;
            btnUnPostAll.Enabled = true;
            btnPrintGroup.Enabled = true;

        }

        // The stock-in book chooser (book kind "13", between the transfer's 12 and the stock-out's 14).
        frmStorInBook storInBook = new frmStorInBook();
        /// <summary>
        /// Sets up the form for one book: permissions, number patterns and price names, book
        /// choice, book options, then the book's voucher list. On a non-empty book it shows the
        /// voucher at position.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Column 6 of the user's admin row controls who may tick a voucher as checked;
            // btnEdit_Click uses the same column to guard checked vouchers.
            if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()))
                chkChecked.Enabled = false;

            // Point_DT is loaded before any lines are shown, since call_balance formats with it.
            Point_DT = gen.get_owner();
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";


            BringToFront();
            Focus();
            KeyPreview = true;

            WindowState = FormWindowState.Maximized;

            if (!gen.IsSimpyfiedEddition())
            {
                // && binds tighter than ||, so the chooser opens when the first book of kind "13"
                // has an empty name, or when owner column 8 is "True" while mode is 0 and no
                // document is loaded.
                if ((book.get_books("13").Rows[0][1].ToString() == string.Empty) || (set1.get_owner().Rows[0][8].ToString() == "True") && mode == 0 && txtDoc.Text == string.Empty)
                {
                    storInBook.ShowDialog();
                    if (storInBook.select == 1)
                    {
                        // Any exception while reading the chosen row, such as no current row,
                        // shows the "choose or create a book" message, disables the record buttons
                        // and ends load.
                        try
                        {
                            txtBook.Text = "دفتر :" + storInBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + storInBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = storInBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = storInBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = storInBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            btnNew.Enabled = true;
                            btnPrint.Enabled = true;
                            btnDuplicatVocher.Enabled = true;
                            btnAddAttach.Enabled = true;
                            get_last_pruch_deteles();
                            resize_dgv(DGV_voucher);
                            read_option();
                            read_col_option();
                        }
                        catch
                        {
                            frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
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

                    // Closing the chooser without a choice also ends load with the record buttons
                    // disabled.
                    if (storInBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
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
                    // In mode 0 the first book of kind "13" is taken; otherwise the book fields
                    // set by the caller are kept and only the caption is rebuilt.
                    if (mode == 0)
                    {
                        txtBook.Text = "دفتر :" + book.get_books("13").Rows[0][0].ToString();
                        txtBook.Text += " - " + book.get_books("13").Rows[0][1].ToString();
                        txtBookNo.Text = book.get_books("13").Rows[0][0].ToString();
                        txtStartNo.Text = book.get_books("13").Rows[0][2].ToString();
                        txtBookName.Text = book.get_books("13").Rows[0][1].ToString();
                    }
                    else
                        txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;


                    read_option();
                }
            }
            else
            {
                // The simplified edition always works on book "1" and hides the book button.
                btnBook.Visible = false;

                txtBookNo.Text = "1";
                txtStartNo.Text = "1";
                txtBookName.Text = "1";
                txtBook.Text = "1";

                read_option();
            }
             

            // When the book password check fails, the form closes before any voucher is loaded.
            if (!gen.BookPasswordRequr(txtBookNo.Text,"StorIn" ))
            {
                Close();
                return;
            }

            // Convert.ToInt32 throws if txtBookNo isn't numeric.
            dt = acc.get_last_StorInNo(Convert.ToInt32(txtBookNo.Text));
            if (mode == 0)
            {
                // Mode 0 jumps to the last voucher: 5 vouchers give position 4 and txtPosition
                // "5". An empty book gives position -1 and txtPosition "0", which is shown as "1"
                // below.
                position = dt.Rows.Count - 1;
                txtPosition.Text = Convert.ToString(position + 1);
            }

            if (txtPosition.Text == "0")
                txtPosition.Text = "1";

            // With 5 vouchers, Next and Last are enabled at positions 1 to 4 and stay off at 5.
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

            // An empty book returns here, before get_last_pruch_no reads a row position can't
            // index.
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

        /// <summary>
        /// While editing, it asks before dropping the edits; a yes reloads the voucher list, locks
        /// the grid, calls Disable_btn and resets the navigation buttons from txtPosition. When not
        /// editing, the form just closes.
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
                    dt = acc.get_last_StorInNo(Convert.ToInt32(txtBookNo.Text));
                    read();
                    Disable_btn();
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                  
                    // With 5 vouchers: txtPosition 3 enables Next and Last; at 4 both checks hold
                    // and the later one leaves them enabled; at 5 only the first holds, so they
                    // stay off.
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    { btnNext.Enabled = false; btnLastest.Enabled = false; }
                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    { btnNext.Enabled = true; btnLastest.Enabled = true; }

                    if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
                    edit = 0;
                }
                else
                {
                }
            }
            else Close();
        }

        /// <summary>
        /// Saves the current options first, so checkbox changes survive the reload. In browse mode
        /// load re-runs and re-enables navigation; while editing only column visibility is
        /// refreshed.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            Point_DT = gen.get_owner();
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            set_optons();
            // Only read_col_option belongs to the else; the tab switch and the width pass on the
            // next line run in both cases.
            if (edit == 0) load(); else read_col_option(); tabControl1.SelectedIndex = 0;
            auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// Shows the first voucher. An empty book makes get_last_pruch_no throw, and the catch
        /// leaves the screen as it was.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToString(position + 1);
                // Here txtPosition is "1" and position + 2 is 2, so Next and Last are enabled
                // whatever the voucher count.
                if (Convert.ToInt32(txtPosition.Text) <= (position + 2))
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

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;

                // txtPosition still holds the old number at this check. Example: moving back from
                // voucher 4 makes position 2, and 4 <= 4 enables Next and Last.
                if (Convert.ToInt32(txtPosition.Text) <= (position + 2))
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }

                txtPosition.Text = Convert.ToString(position + 1);
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Go-to dialog: the typed number is clamped to 1 and the voucher count, then position is
        /// set from it. With 5 vouchers, 9 becomes 5 with Next and Last off, and 0 becomes 1 with
        /// Back and First off.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {

            getRec.lblText.Text = "الذهاب الى السجل رقم";
            getRec.lblText.BackColor = SystemColors.ButtonFace;
            getRec.lblText.ForeColor = Color.Black;
            getRec.txt.Text = txtPosition.Text;

            getRec.ShowDialog();
            if (getRec.select == 0)
                return;
            txtPosition.Text = getRec.txt.Text;
            // Text that isn't a number makes Convert.ToInt32 throw; the catch keeps position
            // unchanged while txtPosition shows the typed text.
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
                if (!(Convert.ToInt32(txtPosition.Text) < dt.Rows.Count))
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
        /// Moves one voucher on and leaves mode at 0. With 5 vouchers, stepping from position 3 to
        /// 4 makes 4 &gt;= 4, which disables Next and Last.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;

                position++;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();

                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (position >= (dt.Rows.Count - 1))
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
        /// Jumps to the last row of dt; for an empty book position is -1, and the header read
        /// throws into the catch.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = Convert.ToString(position + 1);
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (position >= (dt.Rows.Count - 1))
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
        /// The export form gets the grid itself and the form caption as its title.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel form = new frmExportToExel();
            form.dgv = DGV_voucher;
            form.titl = this.Text;
            form.ShowDialog();
        }

        /// <summary>
        /// Edit guards run in order: command permission, the e-invoice status check, read-only
        /// users, a reservation by another machine, checked vouchers without admin column 6, frozen
        /// vouchers. A posted voucher can only be edited after unposting it, which needs admin
        /// column 3.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("22", 3))
                return;
            if (Einvoice.EnableEdit(lblPost.Text))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" +
                                            "\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (gen.ChkDocRes(txtLastIntID.Text, "StorIn").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "StorIn").Rows[0][0];
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\nDelete Doument Posting";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;

                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()))
                    {
                        frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;

                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    // Unposting resets the journal lines, the header and both line sets (flags "0"
                    // and "1"), all looked up by the document code in txtDoc.
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_StorIn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_StorIn_deteles(txtDoc.Text, "غير مرحل", "0");
                    acc.post_StorIn_deteles(txtDoc.Text, "غير مرحل", "1");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;

                }
                else return;
            }

            // An empty grid gets 10 blank rows to type into.
            if (DGV_voucher.Rows.Count == 0)
            {
                for (int i = 0; i < 10; i++)
                    dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
            }
            dt = acc.get_last_StorInNo(Convert.ToInt32(txtBookNo.Text));
            // resize_dgv runs read, which locks every column, so write has to come after it to
            // unlock the editable ones.
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            edit = 1;
            // enable_btn reserves the voucher for this machine; btnEdit_Click of another machine
            // then stops at the ChkDocRes check.
            enable_btn();

            write();
        }

        /// <summary>
        /// Creates a voucher in the current book. It passes the same guards as editing plus a
        /// non-empty document name, stores a header straight away, then opens a grid of blank rows
        /// in edit mode.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {


            if (gen.UserCmdMsg("22", 2))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" +
                                            "\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }


            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح" +
                                            "\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Owner column 12 set to true resets the date to today for each new voucher.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
                dtpDate.Value = DateTime.Now;

            edit = 1;
            printed = false;
            lblPost.Text = "غير مرحل";
            lblPost.BackColor = Color.Yellow;
            // The new internal id comes from get_last_StorIn_ID.
            txtLastIntID.Text = acc.get_last_StorIn_ID().Rows[0][0].ToString();
            // get_storIn_no gives the next entry number of the book. When that number is 1, the
            // book's start number is used instead: a start number of "100" makes the entry 100,
            // while a returned 37 stays 37.
            if (Convert.ToInt32(acc.get_storIn_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                txtEntNo.Text = acc.get_storIn_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
            else txtEntNo.Text = txtStartNo.Text;

            if (Einvoice.IsDocStartFromOne())
                txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);

            // The document code is document name + book number + "/" + entry number. For example,
            // "SI", book 2 and entry 15 give "SI2/15". The unpost calls in btnEdit_Click look
            // records up by this code.
            txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
            // The header is inserted before any lines exist, so the reload of dt below already
            // counts the new voucher and txtPosition becomes the voucher count.
            acc.add_StorIn_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
            chkChecked.Checked = false;
            txtRemarks.Clear();
            // Remarks, project, cost centre, store and rak are cleared; the account boxes keep
            // their values and go into the header update below.
            txtPrj.Clear(); txtCostCenterID.Clear(); txtCostCenterName.Clear();
            btnStorImport.Text = ""; btnRakImport.Text = "";

            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();

            }
            catch { }

            DGV_voucher.DataSource = null;

            dt = acc.get_last_StorInNo(Convert.ToInt32(txtBookNo.Text));
            // Lines are queried for the new internal id and then padded with 10 blank rows.
            dt1 = acc.get_last_StorIn_deteles(txtLastIntID.Text);
            for (int i = 0; i < 10; i++)
                dt1.Rows.Add();

            DGV_voucher.DataSource = dt1;
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            write();
            try
            {
                txtPosition.Text = dt.Rows.Count.ToString();
            }
            catch
            {
                txtPosition.Text = "1";
            }

            // edit is already 1 and the grid is bound, so the price step in call_balance has a
            // current row to read.
            call_balance();
            enable_btn();
            // Stores the header fields now on screen, including both account codes, the store, the
            // rak and the voucher info, under the new document code.
            acc.update_storIn_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, txtAccID.Text, txtAccID1.Text, "", btnStorImport.Text, "", btnRakImport.Text, "1", txtVoucherInfo.Text);
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }

        }

        /// <summary>
        /// Switches to another book through a separate chooser instance; the book's password is
        /// checked before any field changes.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmStorInBook frm = new frmStorInBook();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                try
                {
                    if (!gen.BookPasswordRequr(frm.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "StorIn"))
                    {
                        return;
                    }
                    txtBook.Text = "دفتر :" + frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                    txtBookNo.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = frm.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                 
                    txtBookName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                    btnNew.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    btnAddAttach.Enabled = true;

                    // The voucher list is reloaded for the new book before positions are worked
                    // out below.
                    dt = acc.get_last_StorInNo(Convert.ToInt32(txtBookNo.Text));
                    get_last_pruch_deteles();
                    read_option();
                    read_col_option();
                }
                catch
                {

                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    frm.ShowDialog();

                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnAddAttach.Enabled = false;

                }
            }
            try
            {
                if (frm.select == 1)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;


                    // Moves to the last voucher of the new book, with the same button rules as
                    // load: 5 vouchers give position 4 and Back and First on, Next and Last off.
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = Convert.ToString(position + 1);
                    if (txtPosition.Text == "0")
                        txtPosition.Text = "1";

                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;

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
                    get_last_pruch_no();
                    get_last_pruch_deteles();

                }
            }
            catch
            {
            }

            // An empty book clears the header fields and shows two blank lines marked unposted,
            // with the record buttons disabled.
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

                txtRemarks.Clear();

                txtAccID.Clear();
                txtAccName.Clear();

                txtAccID1.Clear();
                txtAccName1.Clear();

                btnStorImport.Text = "";
                btnRakImport.Text = "";

                dt1.Rows.Clear();
                dt1.Rows.Add();
                dt1.Rows.Add();

                call_balance();
                DGV_voucher.DataSource = dt1;
                lblPost.BackColor = Color.Yellow;
                lblPost.Text = "غير مرحل";
                txtEntNo.Clear();

            }
        }


        /// <summary>
        /// Puts the form into editing: forces the first tab, refreshes balances, reserves the
        /// voucher for this machine and names it in lblRes, unlocks header entry and disables
        /// browsing, navigation, print and post. Grid columns are unlocked separately by write.
        /// </summary>
        void enable_btn()
        {
            if (tabControl1.SelectedIndex != 0)
                tabControl1.SelectedIndex = 0;
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            gen.update_all_balance();
            txtVoucherInfo.Enabled = true;
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;
            gen.DocRes(txtLastIntID.Text, "StorIn", true);
            btnSearch3.Enabled = true;
            btnSearch4.Enabled = true;
            txtCostCenterID.Enabled = true;
            txtPrj.Enabled = true;
            btnFreez.Enabled = false;
            btnAddGroup.Enabled = true;
            btnStorImport.Enabled = true;
            btnRakImport.Enabled = true;
            btnDeleteAll.Enabled = false;
            txtAccID.Enabled = true;
            txtAccID1.Enabled = true;
            btnSearch.Enabled = true;
            btnSearch1.Enabled = true;
            btnAddAttach.Enabled = true;
            btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false;
            btnDuplicatVocher.Enabled = false;
            txtRemarks.Enabled = true;
            dtpDate.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            btnNew.Enabled = false;
            btnBook.Enabled = false;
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
            btnEmportFromExel.Enabled = true;
            btnExportToExel.Enabled = false;
            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage3.BackColor = Color.White;

            DGV_voucher.BackgroundColor = Color.White;
            btnSort.Enabled = false;
            btnChkSort.Enabled = false;
            btnPost.Enabled = false;
            btnUnPostAll.Enabled = false;
            btnPrintGroup.Enabled = false;
        }
}
}
