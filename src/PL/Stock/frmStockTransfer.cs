/*
 * Edits and browses stock-transfer vouchers. Header fields come from row `position` of the table
 * dt through get_last_pruch_no. Detail lines are then loaded into DGV_voucher by
 * get_last_pruch_deteles, keyed on the internal ID that the header step leaves in txtLastIntID, so
 * the header must be loaded first. call_balance computes each line amount as column 4 times column
 * 7, formats it with decimal-place patterns from Point_DT and writes the totals to labels.
 * read_option and read_col_option apply per-book settings that decide which grid columns show, and
 * read/write switch the grid between view and edit. Lookup buttons open modal pickers and copy the
 * chosen row back into the header.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;
using FastReport;
using ALTENIX.BL;
using ALTENIX.PL.Account;

namespace ALTENIX.PL.Stock
{
    public partial class frmStockTransfer : Form
    {
        /// <summary>
        /// Every TextBox and ComboBox found under the form gets enter/leave handlers, so focus is
        /// shown by a yellow background.
        /// </summary>
        public frmStockTransfer()
        {
            InitializeComponent();
            BL.ToolTripText st = new BL.ToolTripText();
            st.frm = this;
            st.tip = toolTip1;
            st.Apply_toolTip();      
            // Autocomplete is built from tables cached on frmMain.get_main, so those tables must
            // be loaded before this form is constructed.
            auto();
            // DoubleBuffered is a protected Control property, so reflection is the only way to
            // switch it on for the grid from outside its class; it reduces flicker when the grid
            // redraws.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(DGV_voucher, true, null);
            var t1 = GetAll(this, typeof(TextBox));
            var t2 = GetAll(this, typeof(ComboBox));
            // The loops check each control's type again before casting, so a control of another
            // type returned by GetAll is skipped instead of throwing.
            foreach (var con in t1)
            { if (con is TextBox) { ((TextBox)con).LostFocus += new System.EventHandler(txt_leave); ((TextBox)con).Enter += new System.EventHandler(txt_enter); } }
            foreach (var con in t2)
            { if (con is ComboBox) { ((ComboBox)con).LostFocus += new System.EventHandler(cmb_leave); ((ComboBox)con).Enter += new System.EventHandler(cmb_enter); } }
        }
        int tabxL = 0;
        int tabyL = 0;
        int tabH = 0;
        int tabW = 0;
        int dgvW = 0;
        int dgvH = 0;
        int dgvLocX = 0;
        int dgvLocY = 0;
        int UnitIndex = 0;
        int UnitRdb = 0;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private SaveFileDialog sfd;
        public Button txtPosition;
        private ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private Label label10;
        private ContextMenuStrip contextMenuStrip1;
        private ToolTip toolTip1;
        private ToolStripButton btnSwtch;
        private ToolStrip toolStrip2;
        private BL.EinvoiceCls Einvoice = new BL.EinvoiceCls();
        public bool GoToEdit = false;
        private bool IsShow = false;
        private frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        Label label14;
        private TabPage tabPage1;
        private Button btnStorImport;
        private Label label18;
        private Button btnSearch;
        public TextBox txtBookName;
        public TextBox txtAccName;
        public TextBox txtLastIntID;
        public TextBox txtStartNo;
        public TextBox txtAccID;
        public TextBox txtBookNo;
        private Label label15;
        private Label lblGrandAmoun;
        private Label lblQtyCount;
        private Label label13;
        private Label txtSubTotal;
        private Label label5;
        private Button btnDuplicateAll;
        private Button btnAddNewRow;
        private Label label7;
        private Label label8;
        public TextBox txtDoc;
        private Label label4;
        public Label lblPost;
        public TextBox txtBook;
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
        private TabControl tabControl1;
        private TabPage tabPage3;
        private Button btnDeleteAll;
        private CheckBox ChkQty1;
        private CheckBox ChkQty;
        private Button btnPrintGroup;
        private CheckBox chkRemarks;
        private Button btnChkSort;
        private Button btnUnPostAll;
        private Button btnPost;
        private Label label20;
        private TextBox txtDocName;
        private Button btnSort;
        private Button btnAccStatment;
        public Button btnReload;
        private Button btnLastest;
        private Button btnfirstest;
        private Button btnAddAttach;
        private Button btnDuplicatVocher;
        private Button btnEmportFromExel;
        private Button button1;
        public Button btnBook;
        public Button btnBack;
        private Button btnExportToExel;
        public Button btnNext;
        private Button btnPrintPreviw;
        private Button btnNew;
        private Button btnSave;
        private Button btnDelete;
        private Button btnPrint;
        private Button btnExit;
        private Button btnRakExport;
        private Label label12;
        private Button btnRakImport;
        bool printGroup = false;
        private Label label16;
        private Button btnSearch1;
        public TextBox txtAccName1;
        public TextBox txtAccID1;
        private int stopCol = 0;
        private Label label9;
        private Button btnStorExport;
        private Label label6;
        private Button btnAddGroup;
        private Button btnGetPrd;
        /// <summary>
        /// call_balance reads only row 0 of this table: column 18 holds the decimal-digit pattern
        /// for column 7 values, and column 19 the pattern for amounts and totals. It must hold that
        /// row before call_balance runs, or Rows[0] throws.
        /// </summary>
        DataTable Point_DT = new DataTable();
        private Panel panel1;
        private Panel panel3;
        private Button btnFreez;
        private Label lblRes;
        private Label label17;
        public TextBox txtVoucherInfo;
        bool isLoading = true;
        private Button btnSelectReport;
        private Label label36;
        private Label label11;
        private CheckBox chkEnglish;
        private Panel panel4;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private CheckBox chkExpiryDate;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem btnSumCol;
        private Button btnBookPass;
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.ToolStripButton btnVewJournal;
        private System.Windows.Forms.ContextMenuStrip contextMenuImprtExel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportTable;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportColumn;
        VoucherSetting set = new VoucherSetting();
        private Button btnFastReprt;
        public Button btnEdit;
        /// <summary>
        /// Supplies the detail lines of a voucher, looked up by its internal ID.
        /// </summary>
        STransfer acc = new STransfer();
        /// <summary>
        /// Voucher header rows; get_last_pruch_no reads the row at index position, which must be
        /// within dt.Rows.Count.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Detail rows bound to DGV_voucher; it is replaced on every load.
        /// </summary>
        DataTable dt1 = new DataTable();
        ALTENIX.BL.Gen book = new Gen();
        /// <summary>
        /// When 1, call_balance also back-computes column 7 from column 8 for the row being edited.
        /// </summary>
        public int edit = 0;
        records rec = new records();
        ALTENIX.BL.Coast cst = new ALTENIX.BL.Coast();
        Project prj = new Project();
        private Label label68;
        private TextBox txtCostCenterIDOut;
        private TextBox txtCostCenterNameOut;
        private Button btnSearchCostOut;
        ALTENIX.BL.Gen gen = new Gen();
        ALTENIX.BL.Gen set1 = new Gen();
        BL.Stor str = new Stor();
        public int position = 0;
        public int mode = 0;
        int error = 0;
        private Label label19;
        private TextBox txtCostCenterIDIn;
        private TextBox txtCostCenterNameIn;
        private Button btnSearchCostIn;
        public ComboBox cmbDefultPrice;
        private Label label26;
        private Label label21;
        private CheckBox chkSaveStor;
        private CheckBox chkSN;
        private Panel panel2;
        Product prd = new Product();
        /// <summary>
        /// Formatted totals of columns 4, 5, 6 and 8, in that order, set on each call_balance.
        /// </summary>
        string amt1 = "";
        string amt2 = "";
        string amt3 = "";
        string amt4 = "";
        string PrintMode = "";
        bool IsFallScreen = false;
        private Button btnFullSecreen;
        private CheckBox chkChecked;
        private Label lblChecked;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Highlight on focus; the matching leave handler resets the background to white, not to
        /// whatever colour the control had before.
        /// </summary>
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

        /// <summary>
        /// Builds suggestion lists. The Remarks cache supplies its column 0 to txtRemarks, and
        /// column 1 of the account-card cache feeds both account ID boxes, so both offer the same
        /// entries.
        /// </summary>
        private void auto()
        {
            records rec = new records();
            DataTable dtable = new DataTable();
            DataTable dtable2 = new DataTable();
            dtable2 = frmMain.get_main.AccCard;
            dtable = frmMain.get_main.Remarks;
        
            AutoCompleteStringCollection accNames = new AutoCompleteStringCollection();
            AutoCompleteStringCollection remarksList = new AutoCompleteStringCollection();
            foreach (DataRow s in dtable.Rows)
            {
                remarksList.Add(s[0].ToString());
            }
            foreach (DataRow s in dtable2.Rows)
            {
                accNames.Add(s[1].ToString());
            }

            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = remarksList;

            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = accNames;

            txtAccID1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID1.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID1.AutoCompleteCustomSource = accNames;
        }

        /// <summary>
        /// View mode: every column is made read-only and clicks select whole rows.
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
        /// Edit mode unlocks only columns 1, 4, 5, 6, 7, 8, 9 and 11. The remaining columns keep
        /// the read-only flag read() gave them, so read() must have run at least once for them to
        /// stay locked.
        /// </summary>
        private void write()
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

        /// <summary>
        /// Fills the grid width. Every column is first fixed at its displayed-content width. The
        /// space left over after the visible columns other than col, and a scroll bar if one is
        /// needed, is then split evenly among those columns. col itself goes back to auto-sizing on
        /// its content.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0)
                return;
            int vsb = 0;
            int w = 0;
            int cc = 0;
            int sbw = 0;
            int prew;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // The minimum is dropped to 2 so the content-based measurement below can make a
                // column narrower than an earlier, larger minimum allowed.
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
                // Switching to DisplayedCells and back to None captures the content width and then
                // freezes it, so later steps work with fixed widths.
                prew = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = prew;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    sbw += dgv.Columns[i].Width;
                    cc++;
                }
            }

            // If the visible rows are taller than the grid, a vertical scroll bar will take space,
            // so its system width is reserved.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                vsb = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                vsb = 0;
            }
            // Example: grid 800 wide, five other visible columns totalling 500, col 40 wide,
            // scroll bar 17 gives w = 243; each of the five gains 243 / 5 = 48 by integer division
            // and 3 pixels stay unused.
            w = dgv.Width - sbw - dgv.Columns[col].Width - vsb;
            // Negative w means the columns already overflow the grid, so widths are left as
            // measured.
            if (w < 0)
                return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    dgv.Columns[i].Width += w / cc;
                    // Raising the minimum to the new width stops later layout passes from
                    // shrinking the column below its share.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
            dgv.Columns[col].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
        }

        /// <summary>
        /// Sorting, read-only state and column visibility are applied to DGV_voucher whatever grid
        /// is passed; only the final width pass uses dgv.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn c in DGV_voucher.Columns)
            {
                // Header clicks cannot reorder the rows, so the order of lines stays as loaded or
                // entered.
                c.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            }
            read();

            read_col_option();
            // The template height only affects rows created after this point.
            DGV_voucher.RowTemplate.Height = 25;
            // Widths are recomputed after read_col_option because hidden columns are left out of
            // the share calculation.
            auto_size_col(dgv, 0);
        }

        /// <summary>
        /// Writes a 1-based sequence into column 0 of every row, following the current row order.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells[0].Value = (row.Index + 1).ToString();
            }
        }

        /// <summary>
        /// Visibility mapping: chkRemarks shows column 9, ChkQty column 5, ChkQty1 column 6,
        /// chkExpiryDate column 10 and chkSN column 11.
        /// </summary>
        private void read_col_option()
        {
            if (!chkRemarks.Checked)
                DGV_voucher.Columns[9].Visible = false;
            else
                DGV_voucher.Columns[9].Visible = true;
            if (ChkQty.Checked)
                DGV_voucher.Columns[5].Visible = true;
            else
                DGV_voucher.Columns[5].Visible = false;
            if (ChkQty1.Checked)
                DGV_voucher.Columns[6].Visible = true;
            else
                DGV_voucher.Columns[6].Visible = false;
            if (chkExpiryDate.Checked)
                DGV_voucher.Columns[10].Visible = true;
            else
                DGV_voucher.Columns[10].Visible = false;
            if (chkSN.Checked)
                DGV_voucher.Columns[11].Visible = true;
            else
                DGV_voucher.Columns[11].Visible = false;
        }

        /// <summary>
        /// Saves the option controls under the current book number; read_option reads them back by
        /// position, so column order in storage must match the indexes used there.
        /// </summary>
        private void set_optons()
        {
            set.update_Stransfer_option(txtBookNo.Text, txtDocName.Text, chkRemarks.Checked.ToString(), ChkQty.Checked, ChkQty1.Checked, btnSelectReport.Text, chkExpiryDate.Checked, cmbDefultPrice.Text, chkSaveStor.Checked, chkSN.Checked);
        }

        /// <summary>
        /// Loads the per-book options saved by set_optons for txtBookNo.
        /// </summary>
        private void read_option()
        {
            DataTable dtable = new DataTable();
            dtable = set.get_Stransfer_option(txtBookNo.Text);
            // If no row exists for the book or a value does not convert, the exception stops the
            // remaining assignments. Controls already set keep their new values and the rest keep
            // their previous ones.
            try
            {
                txtDocName.Text = dtable.Rows[0][0].ToString();
                chkRemarks.Checked = Convert.ToBoolean(dtable.Rows[0][2].ToString());
                ChkQty.Checked = Convert.ToBoolean(dtable.Rows[0][4].ToString());
                ChkQty1.Checked = Convert.ToBoolean(dtable.Rows[0][5].ToString());
                btnSelectReport.Text = dtable.Rows[0][6].ToString();
                chkExpiryDate.Checked = Convert.ToBoolean(dtable.Rows[0][7].ToString());
                cmbDefultPrice.Text = dtable.Rows[0][8].ToString();
                chkSaveStor.Checked = Convert.ToBoolean(dtable.Rows[0][9].ToString());
                chkSN.Checked = Convert.ToBoolean(dtable.Rows[0][10].ToString());
            }
            catch
            { }
            // A blank document name falls back to a fixed default text.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                txtDocName.Text = "م/مواد";
            }
            // When the price combo is on its first entry, it is replaced by column 8 of the first
            // store-settings row.
            if (cmbDefultPrice.SelectedIndex == 0) cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();
        }

        /// <summary>
        /// Copies the header of dt row position into the form. Columns 5, 7 and 17 are not read
        /// here. Stores and racks go into button captions, the same captions the lookup buttons
        /// set.
        /// </summary>
        public void get_last_pruch_no()
        {
            // The internal ID is set first because get_last_pruch_deteles and the checked-state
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
            btnStorImport.Text = dt.Rows[position][13].ToString();
            btnRakExport.Text = dt.Rows[position][14].ToString();
            btnRakImport.Text = dt.Rows[position][15].ToString();
            txtVoucherInfo.Text = dt.Rows[position][16].ToString();
            txtCostCenterIDOut.Text = dt.Rows[position][18].ToString();
            txtCostCenterNameOut.Text = dt.Rows[position][19].ToString();
            txtCostCenterIDIn.Text = dt.Rows[position][20].ToString();
            txtCostCenterNameIn.Text = dt.Rows[position][21].ToString();
            // Status colour: one status text gives light blue and any other gives yellow; the
            // second status text then overrides that with dark grey.
            if (lblPost.Text == "مرحل") lblPost.BackColor = Color.LightBlue; else lblPost.BackColor = Color.Yellow;
            if (lblPost.Text == "مجمّد") lblPost.BackColor = SystemColors.ControlDark;
            // Attachments are refreshed only while the attachment panel is showing, so a hidden
            // panel does not trigger the lookup.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            // The checked flag is fetched only when there is an internal ID; the result must have
            // a first cell that Convert.ToBoolean accepts.
            if (txtLastIntID.Text!=string.Empty)
            {
                chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtLastIntID.Text, this.Name,txtDoc.Text,txtEntNo.Text,txtBookNo.Text).Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Reloads the grid for the voucher whose internal ID is in txtLastIntID, so
        /// get_last_pruch_no must have run for the same position first.
        /// </summary>
        public void get_last_pruch_deteles()
        {
            // Clearing rows of a data-bound grid throws InvalidOperationException; the catch lets
            // the new DataSource below replace the old contents anyway.
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch { }
            dt1 = acc.get_last_STransfer_deteles(txtLastIntID.Text);
            // An empty voucher gets two blank rows for input.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }
            // One blank row is always appended, so a voucher with n lines shows n + 1 rows and an
            // empty one shows three.
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            // Totals are computed on the newly bound rows before widths are set, so the amount
            // column is measured with its formatted text.
            call_balance();
            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);
        }

        /// <summary>
        /// Recomputes line amounts and totals from the grid.
        /// </summary>
        private void call_balance()
        {
            decimal s1 = 0;
            decimal s2 = 0;
            decimal s3 = 0;
            decimal s4 = 0;

            // While editing, typing an amount in column 8 back-fills column 7 as amount divided by
            // column 4. Example: amount 150 and column 4 equal to 4 give 37.5; if Point_DT column
            // 18 holds 00 the pattern is #,0.00 and the cell shows 37.50. A zero in column 4 skips
            // this, so there is no division by zero.
            if (edit == 1)
            {
                chk_numiric(8);
                if (DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != string.Empty && edit == 1 && DGV_voucher.CurrentCell.ColumnIndex == 8 && Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) != 0)
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString());
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString()))));
                }
            }
            // The last row is skipped because it is the blank trailing row. A line counts toward
            // totals only when column 1 is filled.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                try
                {
                    // Convert.ToDecimal accepts group separators, so values already formatted as
                    // 1,234.50 parse back correctly on the next pass.
                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) s1 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) s2 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString());

                    if (DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) s3 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString());
                    // Column 8 is always rebuilt as column 4 times column 7 (e.g. 3 × 2.5 = 7.5)
                    // and cleared when either is empty, so a hand-typed amount survives only
                    // through the column 7 it produced above.
                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) DGV_voucher.Rows[i].Cells[8].Value = (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString())).ToString();
                    else DGV_voucher.Rows[i].Cells[8].Value = "";
                    if (DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty) DGV_voucher.Rows[i].Cells[8].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].Value.ToString()))));
                    // The amount is added to the total after it is recomputed above.
                    if (DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) s4 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString());
                }
                catch { }
            }
            // All four totals use the column 19 pattern, including the quantity sums.
            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", s1);
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", s2);
            amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", s3);
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", s4);
            txtSubTotal.Text = amt4;
            lblQtyCount.Text = amt1;
            txtSubTotal.Text = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(txtSubTotal.Text));
            // The grand amount label mirrors the subtotal.
            lblGrandAmoun.Text = txtSubTotal.Text;
        }

        /// <summary>
        /// The account search form is a shared instance; mode 1 is set before it is shown modally.
        /// Its select flag equal to 1 means a row was chosen, and cells 0 and 1 of the current row
        /// become the first account's ID and name.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID.Focus();
            }
        }

        /// <summary>
        /// Same lookup as btnSearch_Click, but fills the second account pair.
        /// </summary>
        private void btnSearch1_Click(object sender, EventArgs e)
        {
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID1.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName1.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID1.Focus();
            }
        }

        /// <summary>
        /// A new store picker is created on each click, and its chosen column 0 becomes the export
        /// store caption, the field get_last_pruch_no fills from dt column 12.
        /// </summary>
        private void btnStorExport_Click(object sender, EventArgs e)
        {
            frmStor frmStor = new frmStor();
            frmStor.ShowDialog();
            if (frmStor.select == 1)
                btnStorExport.Text = frmStor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// Same as the export store lookup, for the import store caption (dt column 13).
        /// </summary>
        private void btnStorImport_Click(object sender, EventArgs e)
        {
            frmStor frmStor = new frmStor();
            frmStor.ShowDialog();
            if (frmStor.select == 1)
                btnStorImport.Text = frmStor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// The rack picker is a shared instance; its chosen column 0 becomes the export rack
        /// caption (dt column 14).
        /// </summary>
        private void btnRakExport_Click(object sender, EventArgs e)
        {
            frmRak.get_Rak.ShowDialog();
            if (frmRak.get_Rak.select == 1)
                btnRakExport.Text = frmRak.get_Rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// Same rack lookup for the import rack caption (dt column 15).
        /// </summary>
        private void btnRakImport_Click(object sender, EventArgs e)
        {
            frmRak.get_Rak.ShowDialog();
            if (frmRak.get_Rak.select == 1)
                btnRakImport.Text = frmRak.get_Rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }
    }
}
