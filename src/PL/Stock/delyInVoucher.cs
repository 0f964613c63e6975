/*
 * A Windows Forms screen for a delivery voucher that hands out one shared instance through a
 * static accessor, highlights the focused text box or combo box, and fills auto-complete lists
 * from tables held by the main form. Header fields come from the row at position in dt, and detail
 * lines come from acc.get_last_dely_deteles into DGV_voucher. After loading, call_balance
 * recomputes line amounts and totals using decimal patterns from Point_DT. Per-book options are
 * loaded by read_option and saved by set_optons, and read_col_option turns them into column
 * visibility. read locks the grid for browsing and write unlocks the editable columns.
 */
using ALTENIX.BL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class delyInVoucher : Form

    {
        int tabxL;
        int tabyL;
        int tabH;
        int tabW;
        /// <summary>
        /// The shared instance returned by get_wizard. The constructor sets it when it is empty,
        /// and frm_closed clears it so that the next request builds a new form.
        /// </summary>
        static public delyInVoucher frmdely;

        int dgvW;
        int dgvH;
        int dgvLocX;
        int dgvLocY;

        private System.ComponentModel.IContainer components = null;
        private Button btnEmportFromExel;
        private ToolTip toolTip1;
        private Button btnfirstest;
        private Button btnLastest;
        private Button btnAddAttach;
        private Button btnDuplicatVocher;
        private Button button1;
        public Button btnReload;
        public Button btnBook;
        public Button btnBack;
        private Button btnExportToExel;
        public Button btnNext;
        public Button btnNew;
        private Button btnEdit;
        private Button btnSave;
        private Button btnDelete;
        private Button btnPrint;
        private Button btnExit;
        private Button btnDuplicateAll;
        private Button btnAddNewRow;
        private Button btnMoveDown;
        private Button btnMoveUp;
        private Button btnInertRow;
        private Button btnDelRow;
        private Button btnDuplicate;
        private Button btnChkSort;
        private Button btnSort;
        public ComboBox cmbDefultPrice;
        private Label label12;
        private Button btnAccStatment;
        private SaveFileDialog sfd;
        public TextBox txtBookName;
        public TextBox txtLastIntID;
        public TextBox txtStartNo;
        public TextBox txtBookNo;
        public Button txtPosition;
        private ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ContextMenuStrip contextMenuStrip1;
        private CheckBox chkRak;
        private TextBox txtDocName;
        private Button btnStor;
        private Label label18;
        private TabPage tabPage1;
        private Button btnSearch;
        public TextBox txtAccName;
        public TextBox txtAccID;
        private Label label15;
        private Label lblQtyCount;
        private Label label13;
        private Label txtGenTotal;
        private Label label16;
        private Label label7;
        private Label label8;
        public TextBox txtDoc;
        private Label label4;
        public TextBox txtBook;
        private Label label3;
        private Label label2;
        private Label label1;
        public TextBox txtRemarks;
        public TextBox txtEntNo;
        private DataGridView DGV_voucher;
        private TabControl tabControl1;
        private TabPage tabPage3;
        private CheckBox chkRemarks;
        private Label label10;
        private Label label20;
        private Label label11;
        public TextBox txtSnum;
        private Button btnPrj;
        private Label lblPrj;
        private Button btnPrintGroup;
        private ToolStrip toolStrip2;
        private ToolStripButton btnSwtch;
        private CheckBox ChkQty1;
        private CheckBox ChkQty;
        private Label label14;
        private Button btnDeleteAll;
        private Label label5;
        private CheckBox chkEnglish;
        private Button btnAddGroup;
        private Button btnGetPrd;
        public ComboBox cmbRefPrice;
        private Label label6;
        private Button btnPrdSearch;
        public TextBox txtPrdName;
        public TextBox txtPrdID;
        private Label label17;
        private Button btnInsertService;
        private Button btnSearch1;
        public TextBox txtSalerName;
        public TextBox txtSalerID;
        private Label label19;
        private CheckBox chkGetStror;
        private Label label21;
        private CheckBox chkGetPrj;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Button btnAddAttachGroup;
        private CheckBox chkChecked;
        private CheckBox chkGetSNo;
        private Button btnSelectReport;
        private Label label36;
        private Button btnPrintPreviw;
        private Button btnOrgin;
        private Label label32;
        private Label lblRes;
        private Button btnAsmKit;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private Label label9;
        private Label label22;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem btnSumCol;
        private Button btnFromQutation;
        private Label lblChecked;
        private Button btnInsertOp;
        private Button btnBookPass;
        public Panel tabControl2;
        private Button btnSerachPrj;
        private ContextMenuStrip contextMenuImprtExel;
        private ToolStripMenuItem MenuItemImportTable;
        private ToolStripMenuItem MenuItemImportColumn;
        private Button btnFastReprt;
        private Button btnFullSecreen;

        /// <summary>
        /// Runs when the shared form closes. Clearing frmdely stops get_wizard from handing back
        /// the closed window.
        /// </summary>
        static void frm_closed(object sender, FormClosedEventArgs e)

        {
            frmdely = null;
        }

        /// <summary>
        /// Creates the form on first use and hooks frm_closed. Every request before closing gets
        /// the same window, and a request after closing gets a new one.
        /// </summary>
        public static delyInVoucher get_wizard
        {
            get
            {
                if (frmdely == null)
                {
                    frmdely = new delyInVoucher();

                    // The close handler is attached only here, when get_wizard creates the
                    // instance.
                    frmdely.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frmdely;
            }
        }
        int UnitIndex = 0;
        int UnitRdb = 0;

        ALTENIX.BL.EinvoiceCls Einvoice = new ALTENIX.BL.EinvoiceCls();

        public bool IsAddFromCastTree = false;
        public string AccIDFromCastTree = "";
        public string AccNameFromCastTree = "";

        /// <summary>
        /// Shared Enter handler that the constructor wires to every TextBox. The cast assumes the
        /// sender is a TextBox.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)

        {
            ((TextBox)(sender)).BackColor = Color.Yellow;
        }
        /// <summary>
        /// Runs on LostFocus and restores white, so only the box that has focus stays yellow.
        /// </summary>
        private void txt_leave(object sender, EventArgs e)

        {
            ((TextBox)(sender)).BackColor = Color.White;
        }
        /// <summary>
        /// Same highlighting as txt_enter, but for combo boxes.
        /// </summary>
        private void cmb_enter(object sender, EventArgs e)

        {
            ((ComboBox)(sender)).BackColor = Color.Yellow;
        }
        private void cmb_leave(object sender, EventArgs e)

        {
            ((ComboBox)(sender)).BackColor = Color.White;
        }
        bool IsAddSec = false;
        DataTable summry = new DataTable();

        bool IsShow = false;
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        int SalesOrderID = 0;
        bool printGroup = false;
        int stopCol = 0;
        string Item_orgin = "";
        /// <summary>
        /// Settings table read by call_balance. Column 18 of its first row is the decimal pattern
        /// for grid columns 7 and 8 and the general total, and column 19 is the pattern for the
        /// sums of grid columns 4 to 6. That first row must exist before any total is computed.
        /// </summary>
        DataTable Point_DT = new DataTable();
        DataTable dtPRJ = new DataTable();
        VoucherSetting set = new VoucherSetting();
        DelyOrder acc = new DelyOrder();
        /// <summary>
        /// Voucher header table; get_last_pruch_no reads the row at position from it.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Detail-line table that get_last_pruch_deteles binds to the grid.
        /// </summary>
        DataTable dt1 = new DataTable();
        Gen book = new Gen();
        /// <summary>
        /// When set to 1, call_balance also recalculates column 7 of the current row from columns 8
        /// and 4.
        /// </summary>
        public int edit = 0;
        records rec = new records();
        ALTENIX.BL.Coast cst = new ALTENIX.BL.Coast();
        Project prj = new Project();
        Gen gen = new Gen();
        Gen set1 = new Gen();
        Stor str = new Stor();
        Product prd = new Product();

        /// <summary>
        /// Row index into dt used by get_last_pruch_no.
        /// </summary>
        public int position = 0;
        public int mode = 0;
        int error = 0;
        string amt1 = "";
        string amt2 = "";
        string amt3 = "";
        string amt4 = "";
        string PrintMode = "";
        bool IsFallScreen = false;
        public delyInVoucher()

        {
            InitializeComponent();

            // A form created directly also registers itself as the shared instance, but this path
            // does not attach frm_closed.
            if (frmdely == null) frmdely = this;

            ToolTripText T = new ToolTripText();
            T.frm = this; T.tip = toolTip1;
            T.Apply_toolTip();

            // Runs after InitializeComponent because it sets properties on controls that
            // InitializeComponent creates.
            auto();

            // DoubleBuffered is protected on Control, so reflection is used to switch it on for
            // the grid and reduce flicker while it redraws.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.DGV_voucher, true, null);

            // The is checks in the loops below guard each cast, whatever GetAll returns.
            IEnumerable<Control> Textall = this.GetAll(this, typeof(TextBox));
            IEnumerable<Control> comboall = this.GetAll(this, typeof(ComboBox));

            foreach (Control item in Textall)
            {
                if (item is TextBox)
                {
                    ((TextBox)item).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)item).Enter += new EventHandler(txt_enter);
                }
            }
            foreach (Control item in comboall)
            {
                if (item is ComboBox)
                {
                    ((ComboBox)item).LostFocus += new EventHandler(cmb_leave);
                    ((ComboBox)item).Enter += new EventHandler(cmb_enter);
                }
            }
        }

        /// <summary>
        /// Builds two auto-complete lists. Column 0 of the main form's Remarks table feeds
        /// txtRemarks. Column 1 of AccCard feeds both txtAccID and txtSalerID, which share one
        /// collection object.
        /// </summary>
        private void auto()
        {
            records rec = new records();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            // These locals shadow the fields of the same names, so the form's own dt and dt1 are
            // not changed here.
            dt1 = frmMain.get_main.AccCard;
            dt = frmMain.get_main.Remarks;

            AutoCompleteStringCollection coll = new AutoCompleteStringCollection();
            AutoCompleteStringCollection coll1 = new AutoCompleteStringCollection();

            foreach (DataRow row in dt.Rows)
            {
                coll1.Add(row[0].ToString());
            }

            foreach (DataRow row in dt1.Rows)
            {
                coll.Add(row[1].ToString());
            }
            //البيان 
            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = coll1;
            //الحساب
            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = coll;
            //المندوب 
            txtSalerID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtSalerID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtSalerID.AutoCompleteCustomSource = coll;
        }

        /// <summary>
        /// Locks every column and switches to full-row selection for browsing.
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
        /// Unlocks only columns 1, 4 to 8, 10 and 11. Column 0, column 2, column 3, column 9 and
        /// any column above 11 keep their current ReadOnly state, which is locked after read has
        /// run.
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
            DGV_voucher.Columns[11].ReadOnly = false;
            DGV_voucher.Columns[8].ReadOnly = false;
        }

        /// <summary>
        /// Fits the columns to the grid width. Each column first takes its content width. The spare
        /// width is then shared among the visible columns other than col, and col goes back to
        /// content sizing. Example: a grid 800 wide, four other visible columns totalling 500, col
        /// 100 wide and no scroll bar reserve gives W = 200, so each of the four grows by 50.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0)
                return;
            int totalWidth = 0;
            int W = 0;
            int W1 = 0;
            int DGVHW = 0;
            int col_vis = 0;

            // Measuring with DisplayedCells and then switching to None fixes each width at its
            // content size, so the widths can be set by hand below.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int width = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = width;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                    if (col != i)
                    {
                        totalWidth += dgv.Columns[i].Width;
                        col_vis++;
                    }
            }

            // The scroll bar width is reserved only when the total height of the visible rows fits
            // inside the grid height. When the rows are taller, nothing is reserved.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                DGVHW = 0;
            }
            else
            {
                DGVHW = SystemInformation.VerticalScrollBarWidth;
            }

            W = dgv.Width - totalWidth - dgv.Columns[col].Width - DGVHW;

            // With no spare room, the widths stay at their content size.
            if (W < 0)
                return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)

                    if (col != i)
                    {
                        // The division only runs for columns counted in col_vis, so it never
                        // divides by zero. Integer division drops any remainder.
                        dgv.Columns[i].Width = dgv.Columns[i].Width + (W / col_vis);
                        // Raising the minimum to the new width keeps the user from shrinking the
                        // column below its share.
                        dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                    }
            }
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }

        /// <summary>
        /// Prepares the grid for display. Sorting and locking act on DGV_voucher whatever grid is
        /// passed, while the final sizing uses dgv. Header sorting is disabled so rows keep the
        /// order they were entered in.
        /// </summary>
        private void resize_dgv(DataGridView dgv)

        {
            foreach (DataGridViewColumn column in this.DGV_voucher.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            read_col_option();

            // RowTemplate height applies to rows created after this point.
            DGV_voucher.RowTemplate.Height = 25;
            // Column 12 is always hidden, whatever the options say.
            DGV_voucher.Columns[12].Visible = false;
            auto_size_col(dgv, 0);

        }

        /// <summary>
        /// Writes 1-based row numbers into column 0 of each row.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells[0].Value = (row.Index + 1).ToString();
            }
        }

        /// <summary>
        /// Reloads the grid with the detail lines of the voucher whose id is in txtLastIntID.
        /// </summary>
        public void get_last_pruch_deteles()
        {
            // Errors while clearing are ignored, so a grid that is already bound does not stop the
            // reload.
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch
            { }

            dt1 = acc.get_last_dely_deteles(txtLastIntID.Text);
            // An empty result gets two blank rows here plus the one added below, which gives three
            // lines to fill in.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }

            // A trailing blank row is always appended. call_balance's loop stops one row before
            // the end of the grid.
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            // Totals are computed before sizing so that the recomputed amounts are measured.
            call_balance();


            auto_size_col(DGV_voucher, 0);
            // resize_dgv sizes the columns again after read_col_option may have changed which
            // columns are visible.
            resize_dgv(DGV_voucher);
        }

        /// <summary>
        /// Copies header fields from row position of dt into the controls by fixed column index, so
        /// dt must have this column layout.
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
            // Column 19 must hold integer text, because Convert.ToInt32 throws on an empty string.
            SalesOrderID = Convert.ToInt32(dt.Rows[position][19].ToString()); 

            Item_orgin = dt.Rows[position][13].ToString();
            // An empty origin value defaults to "1".
            if (Item_orgin == string.Empty) Item_orgin = "1";

            btnOrgin.Text = dt.Rows[position][17].ToString();
            txtSalerID.Text = dt.Rows[position][14].ToString();
            txtSalerName.Text = dt.Rows[position][15].ToString();

            // Attachments are refreshed only while the attachment panel is visible.
            if (tabControl2.Visible == true)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            // Column 16 counts as unchecked when it is empty or "False" and as checked for any
            // other text, which shows green.
            if (dt.Rows[position][16].ToString() == string.Empty || dt.Rows[position][16].ToString() == "False")
            {
                chkChecked.Checked = false;
                chkChecked.BackColor = Color.Transparent;
            }
            else
            {
                chkChecked.Checked = true;
                chkChecked.BackColor = Color.Green;
            }

            // Runs last because it reads btnPrj and txtAccID, which are set above.
            getPrjColor();


        }

        /// <summary>
        /// Recomputes line amounts and the totals from the grid. Results go to txtGenTotal (sum of
        /// column 8) and lblQtyCount (sum of column 4), and formatted sums are kept in amt1 to
        /// amt4.
        /// </summary>
        private void call_balance()
        {
            decimal dec = 0;
            decimal dec1 = 0;
            decimal dec2 = 0;
            decimal dec3 = 0;

            txtGenTotal.Text = "0";
            // While editing, if the current cell is in column 8, columns 8 and 4 are filled and
            // column 4 is not zero, then column 7 becomes column 8 divided by column 4. Example:
            // 150 / 3 gives 50, which is then formatted with the column 18 pattern.
            if (edit == 1)
            {
                chk_numiric(8);
                if (DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != string.Empty && edit == 1 && DGV_voucher.CurrentCell.ColumnIndex == 8 && Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) != 0)
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString());
                    // The format is "#,0." followed by the Point_DT pattern. If the pattern were
                    // "00", 1234.5 would show as 1,234.50.
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString())));
                }
            }

            // Rows with an empty column 1 are left out of every sum. Column 8 is added to the sum
            // before it is rewritten for the same row, so the sum uses the row's previous column 8
            // value.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                // A parse error in a row is swallowed. The sums already added for that row stay,
                // and the loop goes on to the next row.
                try
                {
                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) dec += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) dec1 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) dec2 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) dec3 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        // Column 8 becomes column 4 times column 7 when both are filled, and is
                        // blanked otherwise. Example: 3 × 50 gives 150.
                        DGV_voucher.Rows[i].Cells[8].Value = (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString())).ToString();
                        DGV_voucher.Rows[i].Cells[8].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].Value.ToString())));
                    }

                    else DGV_voucher.Rows[i].Cells[8].Value = ("");
                }
                catch { }
            }

            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", dec);
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", dec1);
            amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", dec2);
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", dec3);

            txtGenTotal.Text = amt4;
            lblQtyCount.Text = amt1;
            // Parses the formatted total back and formats it again with the same column 18
            // pattern.
            txtGenTotal.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtGenTotal.Text)); 

        }


        /// <summary>
        /// القراءة الخاصة بالخيارات 
        /// </summary>
        private void read_col_option()
        {
            // Column 9 follows chkRak, column 10 follows chkRemarks, column 5 follows ChkQty and
            // column 6 follows ChkQty1.
            if (chkRak.Checked == false) DGV_voucher.Columns[9].Visible = false;
            else DGV_voucher.Columns[9].Visible = true;

            if (chkRemarks.Checked == false) DGV_voucher.Columns[10].Visible = false;
            else DGV_voucher.Columns[10].Visible = true;

            if (ChkQty.Checked == true) DGV_voucher.Columns[5].Visible = true;
            else DGV_voucher.Columns[5].Visible = false;

            if (ChkQty1.Checked == true) DGV_voucher.Columns[6].Visible = true;
            else DGV_voucher.Columns[6].Visible = false;



        }



        /// <summary>
        /// Loads the saved options for the book number in txtBookNo. Fields 0 to 12 of the first
        /// row are read in order. Any failure, including a missing row, silently stops the rest and
        /// leaves the remaining controls as they were.
        /// </summary>
        private void read_option()
        {
            DataTable dtRead = new DataTable();
            dtRead = set.get_dely_option(txtBookNo.Text);
            try
            {
                //Doc Name           
                txtDocName.Text = dtRead.Rows[0][0].ToString();
                //Rak           
                chkRak.Checked = Convert.ToBoolean(dtRead.Rows[0][1].ToString());
                //Remarks           
                chkRemarks.Checked = Convert.ToBoolean(dtRead.Rows[0][2].ToString());
                //cmb Refrence Price           
                cmbDefultPrice.Text = dtRead.Rows[0][3].ToString();
                //Qty           
                ChkQty.Checked = Convert.ToBoolean(dtRead.Rows[0][4].ToString());
                //Qty2           
                ChkQty1.Checked = Convert.ToBoolean(dtRead.Rows[0][5].ToString());
                //cmb Refrence Price           
                cmbRefPrice.Text = dtRead.Rows[0][6].ToString();
                //Prd ID           
                txtPrdID.Text = dtRead.Rows[0][7].ToString();
                //Prd Name           
                txtPrdName.Text = dtRead.Rows[0][8].ToString();
                //get prj           
                chkGetPrj.Checked = Convert.ToBoolean(dtRead.Rows[0][9].ToString());
                //get Stor           
                chkGetStror.Checked = Convert.ToBoolean(dtRead.Rows[0][10].ToString());
                //Get Auto SNO           
                chkGetSNo.Checked = Convert.ToBoolean(dtRead.Rows[0][11].ToString());
                //Print mode           
                btnSelectReport.Text = dtRead.Rows[0][12].ToString();
            }
            catch { }

            // A blank document name falls back to a fixed default label.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                txtDocName.Text = "س/تسليم";
            }

            // A price combo left on its first entry is replaced with column 8 of the first
            // store-settings row, which is queried separately for each combo.
            if (cmbDefultPrice.SelectedIndex == 0) cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();
            if (cmbRefPrice.SelectedIndex == 0) cmbRefPrice.Text = str.get_storSetting().Rows[0][8].ToString(); 

        }

        /// <summary>
        /// Saves the option controls for the book in the order read_option reads them. txtPrdName
        /// is not passed. Rak and Remarks go as text, while the other check boxes go as booleans.
        /// </summary>
        private void set_optons()
        {
            set.updat_dlly_option(txtBookNo.Text, txtDocName.Text, chkRak.Checked.ToString(), chkRemarks.Checked.ToString(), cmbDefultPrice.Text, ChkQty.Checked, ChkQty1.Checked, cmbRefPrice.Text, txtPrdID.Text, chkGetPrj.Checked, chkGetStror.Checked, chkGetSNo.Checked, btnSelectReport.Text);
        }

        /// <summary>
        /// Colours lblPrj for the project named in btnPrj. If a project with that name exists, the
        /// full project list is searched; otherwise the account's projects matching that name are
        /// searched. The matched row's second column gives red when false and lime otherwise. An
        /// empty name gives the default button colour.
        /// </summary>
        private void getPrjColor()
        {
            if (acc.get_project_withName(btnPrj.Text).Rows.Count != 0)
            {
                dtPRJ = acc.get_project();
            }
            else
                dtPRJ = acc.GetPrjAndOunerWithPrj(txtAccID.Text, btnPrj.Text);

            if (btnPrj.Text == string.Empty)
            {
                lblPrj.BackColor = SystemColors.ButtonFace;
            }
            else
            {
                // With no project rows, the label keeps its current colour.
                if (dtPRJ.Rows.Count == 0) return;
                // Single quotes are doubled so that a name containing one does not break the
                // DataTable.Select filter.
                DataRow[] foundRows = dtPRJ.Select("المشروع = '" + btnPrj.Text.Replace("'", "''") + "'");
                if (Convert.ToBoolean(foundRows[0][1].ToString()) == false)
                    lblPrj.BackColor = Color.Red;
                else
                    lblPrj.BackColor = Color.Lime;
            }
        }

    }
}
