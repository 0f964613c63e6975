/*
 * Runs the opening-entry editing screen: a grid of debit and credit lines with optional cost,
 * project, item, stock and second-currency columns, loaded from and saved through the entvoucher
 * object `acc`. On Shown, load() reads the number-format settings into Point_DT and binds the rows
 * table dt1 with one extra trailing row, which CellPainting draws as the totals row. The shared
 * `edit` flag switches between read mode (read() and Disable_btn) and edit mode (btnEdit_Click,
 * then enable_btn and write()); many grid and button handlers do nothing unless it is 1. Cell
 * edits pass through CellEndEdit and CellLeave into chk_numiric, Decimal_Point and call_balance,
 * which write the totals into the text boxes read by the painter, save() and printing. Saving
 * rewrites every stored line from the grid, validates the rows, and posts only after call_balance
 * returns zero and the user confirms.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using ALTENIX.PL.Account;
using ALTENIX.PL.Stock;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using ALTENIX.PL;


namespace ALTENIX.PL.Voucher
{
    public partial class frmOpenEntry : Form
    {
        /// <summary>
        /// Runs after the designer build. It applies tooltip text through ToolTripText, fills the
        /// remarks autocomplete, enables double buffering on the grid, and hooks yellow/white focus
        /// highlighting onto every TextBox and ComboBox anywhere in the form's control tree,
        /// including those on both tab pages and inside the panels.
        /// </summary>
        public frmOpenEntry()
        {
            InitializeComponent();
            new ALTENIX.BL.ToolTripText
            {
                frm = this,
                tip = toolTip1
            }.Apply_toolTip();
            auto();
            // DoubleBuffered is a protected member of Control, so it can only be set from outside
            // through reflection; CellPainting redraws header, serial and totals cells with images
            // on every paint, and buffering keeps that repaint from flickering.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(DGV_voucher, true, null);
            // GetAll compares the exact runtime type, so cmbs receives only TextBox controls and
            // texts only ComboBox controls, whatever the variable names suggest; controls derived
            // from those types are not returned.
            IEnumerable<Control> cmbs = GetAll(this, typeof(TextBox));
            IEnumerable<Control> texts = GetAll(this, typeof(ComboBox));

            // Enter paints the box yellow and LostFocus paints it white again. This is why the
            // designer's white BackColor on the read-only total boxes and the remarks box matches
            // their unfocused state.
            foreach (Control ctrl in cmbs)
            {
                if (ctrl is TextBox)
                {
                    ((TextBox)ctrl).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)ctrl).Enter += new EventHandler(txt_enter);
                }
            }

            // Same highlighting for combo boxes, which on this form means the default-price
            // selector on the options tab.
            foreach (Control ctrl in texts)
            {
                if (ctrl is ComboBox)
                {
                    ((ComboBox)ctrl).LostFocus += new EventHandler(cmb_leave);
                    ((ComboBox)ctrl).Enter += new EventHandler(cmb_enter);
                }
            }
        }
        /// <summary>
        /// Builds the remarks autocomplete from column 0 of the Remarks table held by the main
        /// form. SuggestAppend with a custom source makes txtRemarks offer and complete previously
        /// used texts. An empty table gives no suggestions and no error.
        /// </summary>
        void auto()
        {
            ALTENIX.BL.records rec = new BL.records();
            DataTable dt = new DataTable();
            dt = frmMain.get_main.Remarks;


            AutoCompleteStringCollection acl = new AutoCompleteStringCollection();
            foreach (DataRow dr in dt.Rows)
            {
                // A DBNull cell converts to an empty string and is added as an empty suggestion
                // rather than being skipped.
                acl.Add(dr[0].ToString());
            }
            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = acl;
        }
        /// <summary>
        /// Focus highlight handler for text boxes, attached only in the constructor; the cast
        /// assumes nothing but a TextBox is ever wired to it.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            TextBox txt;
            txt = (TextBox)sender;
            txt.BackColor = Color.Yellow;
        }
        private void txt_leave(object sender, EventArgs e)
        {
            TextBox txt;
            txt = (TextBox)sender;
            txt.BackColor = Color.White;
        }
        /// <summary>
        /// Focus highlight handler for combo boxes; like txt_enter it relies on being attached only
        /// to ComboBox controls.
        /// </summary>
        private void cmb_enter(object sender, EventArgs e)
        {
            ComboBox cmb;
            cmb = (ComboBox)sender;
            cmb.BackColor = Color.Yellow;
        }
        private void cmb_leave(object sender, EventArgs e)
        {
            ComboBox cmb;
            cmb = (ComboBox)sender;
            cmb.BackColor = Color.White;
        }
        /// <summary>
        /// Current unit position of the row's item. It is filled by ref through FNgetUnitIndex or
        /// from product search column 3, then handed to FNgetPrdUnits and get_Price_For_Multi_Units
        /// to choose which unit is applied. Several handlers share it, so its value is whatever the
        /// last one left.
        /// </summary>
        int UnitIndex = 0;
        /// <summary>
        /// Second value returned by FNgetUnitIndex; only the unit-cycling branch of CellDoubleClick
        /// reads it, comparing it with 1 to 5 to decide how far the unit index may advance before
        /// wrapping.
        /// </summary>
        int UnitRdb = 0;
        ALTENIX.BL.EinvoiceCls Einvoice = new ALTENIX.BL.EinvoiceCls();
        ALTENIX.BL.SpecInstall Spec = new ALTENIX.BL.SpecInstall();
        ALTENIX.BL.crnSetup crn = new ALTENIX.BL.crnSetup();
        /// <summary>
        /// One currency list form kept for the life of this form and reused for every double-click
        /// on the currency column, so its last selection stays in its grid between uses.
        /// </summary>
        frmCurrencyList crnList = new frmCurrencyList();
        /// <summary>
        /// Filled from gen.get_owner() at the start of load(). Row 0 column 18 holds the text
        /// appended after "#,0." when formatting money cells, column 19 the same for quantity and
        /// price cells, and column 14 decides whether printing is offered after a posted save.
        /// Every formatting call indexes Rows[0], so it must be loaded before call_balance or
        /// Decimal_Point run.
        /// </summary>
        DataTable Point_DT = new DataTable();
        ALTENIX.BL.Tax tax = new ALTENIX.BL.Tax();
        /// <summary>
        /// Holds either "print" or "prevew", exactly as print() and PrintFastReport() compare it.
        /// btnPrint_Click and call_save set "print", btnPrintPreviw_Click sets "prevew"; with the
        /// initial empty value neither output branch runs.
        /// </summary>
        string PrintMode = "";
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        ALTENIX.BL.Gen set1 = new ALTENIX.BL.Gen();
        ALTENIX.BL.Stor str = new ALTENIX.BL.Stor();
        /// <summary>
        /// Read-mode grid: whole-row selection and every column locked. Edit mode is restored by
        /// write(), which unlocks columns one by one, so anything calling read() during editing
        /// must call write() afterwards.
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
        /// Unlocks only the columns the user types into, using the layout from En_colName: debit,
        /// credit, account code, details, cost code, project, item code, the three quantities,
        /// price, Rak and the two second-currency amounts. Names, unit, total, warehouse, currency
        /// and its value stay locked because lookups and call_balance fill them. The grid must have
        /// at least 24 columns or this throws.
        /// </summary>
        private void write()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            DGV_voucher.Columns[1].ReadOnly = false;
            DGV_voucher.Columns[2].ReadOnly = false;
            DGV_voucher.Columns[3].ReadOnly = false;
            DGV_voucher.Columns[5].ReadOnly = false;
            DGV_voucher.Columns[7].ReadOnly = false;
            DGV_voucher.Columns[9].ReadOnly = false;
            DGV_voucher.Columns[10].ReadOnly = false;
            DGV_voucher.Columns[13].ReadOnly = false;
            DGV_voucher.Columns[14].ReadOnly = false;
            DGV_voucher.Columns[15].ReadOnly = false;
            DGV_voucher.Columns[16].ReadOnly = false;
            DGV_voucher.Columns[18].ReadOnly = false;
            DGV_voucher.Columns[22].ReadOnly = false;
            DGV_voucher.Columns[23].ReadOnly = false;
        }
        /// <summary>
        /// Spreads spare grid width over the visible columns other than `col`, then lets `col` size
        /// to its content. It first measures each column at its displayed-content width and freezes
        /// that width, sums the other visible columns, and removes the vertical scroll bar's width
        /// when the rows are taller than the grid. Example: grid 1000 px, six other visible columns
        /// totalling 700 px, column 0 at 40 px, no scroll bar: 1000 − 700 − 40 = 260, each of the
        /// six gains 260 / 6 = 43 px, and the 2 px remainder is left unused.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            // A grid with no columns yet, for instance right after Columns.Clear() in
            // get_open_ent, would make Columns[col] throw below.
            if (dgv.ColumnCount == 0) return;
            int clmncount = 0;
            int sizecol = 0;
            int sumsize = 0;
            int sbw = 0;

            // Switching each column to DisplayedCells and straight back to None records its
            // content width as a fixed width. Setting MinimumWidth to 2 first lets a column shrink
            // below the minimum set on the previous pass.
            for (int i = 0; i < dgv.Columns.Count; ++i)
            {
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode =
                    DataGridViewAutoSizeColumnMode.DisplayedCells;
                int w1 = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode =
                    DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w1;
            }
            // Only visible columns other than `col` count toward the sum and the share, so the
            // options that hide columns change how wide every remaining column becomes.
            for (int j = 0; j < dgv.Columns.Count; ++j)
            {

                if ((dgv.Columns[j].Visible == true) && !(col.Equals(j)))
                {
                    sumsize = sumsize + dgv.Columns[j].Width;
                    clmncount = clmncount + 1;
                }
            }

            // When the visible rows fit inside the grid height no scroll bar appears and its width
            // is not reserved; otherwise the system scroll-bar width is kept free so the last
            // column is not covered.
            if (dgv.Height >= dgv.Rows.GetRowsHeight
                (DataGridViewElementStates.Visible))
            {
                sbw = 0;

            }
            else
            {
                sbw = SystemInformation.VerticalScrollBarWidth;
            }
            sizecol = dgv.Width - sumsize - dgv.Columns[col].Width - sbw;

            // A negative remainder means the content already needs more room than the grid has;
            // the columns keep their measured widths and the grid scrolls horizontally.
            if (sizecol < 0)
                return;
            // clmncount can be zero only when no column other than `col` is visible, and then this
            // loop's condition is never true, so the division below never runs with a zero
            // divisor.
            for (int j = 0; j < dgv.Columns.Count; ++j)
            {
                if ((dgv.Columns[j].Visible == true) && !(col.Equals(j)))
                {
                    // Integer division drops the remainder. The new width also becomes the
                    // minimum, so the column cannot be dragged or auto-sized narrower until the
                    // next call lowers the minimum to 2 again.
                    dgv.Columns[j].Width = dgv.Columns[j].Width +
                        (sizecol / clmncount);
                    dgv.Columns[j].MinimumWidth = dgv.Columns[j].Width;
                }
            }

            // `col` is left auto-sizing to its displayed cells, so the serial column grows as row
            // numbers get longer.
            dgv.Columns[col].AutoSizeMode =
                DataGridViewAutoSizeColumnMode.DisplayedCells;

        }

        /// <summary>
        /// Replaces header texts by index when the language setting is "en". The index-to-meaning
        /// map here (0 serial, 1 debit, 2 credit, 3 account code, through 23 second-currency
        /// credit) is the column layout that every other method in this form addresses by number.
        /// </summary>
        private void En_colName()
        {
            DGV_voucher.Columns[0].HeaderText = "SN";
            DGV_voucher.Columns[1].HeaderText = "Debit";
            DGV_voucher.Columns[2].HeaderText = "Credit";
            DGV_voucher.Columns[3].HeaderText = "Acc Code";
            DGV_voucher.Columns[4].HeaderText = "Acc Name";
            DGV_voucher.Columns[5].HeaderText = "Detales";
            DGV_voucher.Columns[6].HeaderText = "Doc";
            DGV_voucher.Columns[7].HeaderText = "Cost Code";
            DGV_voucher.Columns[8].HeaderText = "Cost Name";
            DGV_voucher.Columns[9].HeaderText = "Project";
            DGV_voucher.Columns[10].HeaderText = "Item code";
            DGV_voucher.Columns[11].HeaderText = "Item name";
            DGV_voucher.Columns[12].HeaderText = "Unit";
            DGV_voucher.Columns[13].HeaderText = "Qty1";
            DGV_voucher.Columns[14].HeaderText = "Qty2";
            DGV_voucher.Columns[15].HeaderText = "Qty3";
            DGV_voucher.Columns[16].HeaderText = "Price";
            DGV_voucher.Columns[17].HeaderText = "Total";
            DGV_voucher.Columns[18].HeaderText = "Rak";
            DGV_voucher.Columns[19].HeaderText = "Warehouse";
            DGV_voucher.Columns[20].HeaderText = "Currency";
            DGV_voucher.Columns[21].HeaderText = "Crn Value";
            DGV_voucher.Columns[22].HeaderText = "Crn debit";
            DGV_voucher.Columns[23].HeaderText = "Crn credit";
        }
        /// <summary>
        /// Runs after each rebind or import. The column loop works on DGV_voucher whatever grid is
        /// passed, while auto_size_col gets `dgv`. It turns off sorting, since sorting would move
        /// the trailing totals row and break the serial numbers, then locks the grid through
        /// read(), applies English headers, reapplies option visibility and sizes the columns.
        /// Because of read(), edit paths call write() after it.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn col in DGV_voucher.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            if (ALTENIX.Properties.Settings.Default.language == "en") En_colName();
            read_col_option();
            DGV_voucher.RowTemplate.Height = 25;

            auto_size_col(dgv, 0);
        }
        /// <summary>
        /// Writes 1-based serial numbers into column 0 of every row, the trailing totals row
        /// included, although CellPainting later paints over that cell. It has to run again after
        /// any insert, delete, move or rebind, or the numbers drift from the row order.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells[0].Value = (row.Index + 1).ToString();
            }
        }
        /// <summary>
        /// Recomputes the totals and returns the base-currency balance, debit minus credit, rounded
        /// to 2 places. In edit mode it first converts the current row's second-currency amount
        /// into the base amount. It then sums debit, credit and both second-currency columns over
        /// every row except the last, refreshes each row's Total as Qty1 × Price, and writes the
        /// totals and balances into the text boxes. save() and post_entry treat a return value of 0
        /// as balanced.
        /// </summary>
        private double call_balance()
        {
            double debit, credit, tot1;
            double debit1 = 0d, credit1 = 0d;

            debit = 0d;
            credit = 0d;

            // The last row is the totals row. Blanking its debit and credit keeps stray values out
            // of it; the summing loop below stops before it in any case, and CellPainting draws
            // the totals text there.
            DGV_voucher.Rows[DGV_voucher.Rows.Count - 1].Cells[1].Value = "";
            DGV_voucher.Rows[DGV_voucher.Rows.Count - 1].Cells[2].Value = "";
            // Conversion applies only while editing, and only to the current row. Any missing cell
            // value or unparsable number drops out through the empty catch, leaving the base
            // amounts as they were.
            if (edit == 1)
            {
                try
                {
                    // A currency code counts only when getCurrencyEq returns at least one row for
                    // it.
                    if (crn.getCurrencyEq(DGV_voucher.CurrentRow.Cells[20].Value.ToString()).Rows.Count > 0)
                    {
                        // Base debit = second-currency debit × currency value. Example: 100 in the
                        // second-currency debit with a currency value of 3.75 gives a debit of
                        // 375, formatted with the money pattern, and the credit is cleared.
                        if (DGV_voucher.CurrentRow.Cells[22].Value.ToString() != string.Empty &&
                            DGV_voucher.CurrentRow.Cells[21].Value.ToString() != string.Empty)
                        {
                            DGV_voucher.CurrentRow.Cells[1].Value = Convert.ToDouble(DGV_voucher.CurrentRow.Cells[22].Value.ToString()) * Convert.ToDouble(DGV_voucher.CurrentRow.Cells[21].Value.ToString());
                            DGV_voucher.CurrentRow.Cells[2].Value = "";
                            DGV_voucher.CurrentRow.Cells[1].Value = Convert.ToString(string.Format(("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}"), Convert.ToDouble(DGV_voucher.CurrentRow.Cells[1].Value.ToString())));
                            Decimal_Point(22, 18);
                        }
                        // Runs after the debit branch. When both second-currency amounts are
                        // filled, this branch clears the debit just set, so the credit conversion
                        // is the one that remains.
                        if (DGV_voucher.CurrentRow.Cells[23].Value.ToString() != string.Empty &&
                            DGV_voucher.CurrentRow.Cells[21].Value.ToString() != string.Empty)
                        {
                            DGV_voucher.CurrentRow.Cells[2].Value = Convert.ToDouble(DGV_voucher.CurrentRow.Cells[23].Value.ToString()) * Convert.ToDouble(DGV_voucher.CurrentRow.Cells[21].Value.ToString());
                            DGV_voucher.CurrentRow.Cells[1].Value = "";
                            DGV_voucher.CurrentRow.Cells[2].Value = Convert.ToString(string.Format(("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}"), Convert.ToDouble(DGV_voucher.CurrentRow.Cells[2].Value.ToString())));
                            Decimal_Point(23, 18);
                        }
                    }
                }
                catch { }
            }
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                try
                {
                    ////////// في حال كانت الخلية فارغة نستثني من عملية الجمع////////
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        debit = debit + Convert.ToDouble(DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString());

                    if (DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                        credit = credit + Convert.ToDouble(DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString());

                    if (DGV_voucher.Rows[i].Cells[22].FormattedValue.ToString() != string.Empty)
                        debit1 = debit1 + Convert.ToDouble(DGV_voucher.Rows[i].Cells[22].FormattedValue.ToString());

                    if (DGV_voucher.Rows[i].Cells[23].FormattedValue.ToString() != string.Empty)
                        credit1 = credit1 + Convert.ToDouble(DGV_voucher.Rows[i].Cells[23].FormattedValue.ToString());

                    // Total is refreshed only when both Qty1 and Price hold text. Example: Qty1
                    // "4" and Price "2.5" give 10, formatted with the money pattern; if either is
                    // blank the Total cell is emptied.
                    if (DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString() != string.Empty &&
                        DGV_voucher.Rows[i].Cells[16].FormattedValue.ToString() != string.Empty)
                    {
                        DGV_voucher.Rows[i].Cells[17].Value =
                            Convert.ToDouble(DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString()) * Convert.ToDouble(DGV_voucher.Rows[i].Cells[16].FormattedValue.ToString());
                        DGV_voucher.Rows[i].Cells[17].Value = Convert.ToString(string.Format(("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}"), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[17].Value.ToString())));
                    }
                    else
                        DGV_voucher.Rows[i].Cells[17].Value = "";
                }
                catch
                {
                }

            }
            // The totals are first written as plain numbers and then re-read to apply the money
            // format, which adds group separators.
            txtCreditTotal.Text = credit.ToString();
            txtDebitTotal.Text = debit.ToString();
            txtCreditTotal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(txtCreditTotal.Text)));
            txtDebitTotal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(txtDebitTotal.Text)));
            // txtBalance shows the base balance rounded to 3 places and txtBalance1 the
            // second-currency balance. These unformatted texts are what txtCloseBalance_Click
            // parses back with Convert.ToDecimal.
            tot1 = debit - credit;
            double tot2 = debit1 - credit1;
            txtBalance.Text = Math.Round(tot1, 3).ToString();
            txtBalance1.Text = Math.Round(tot2, 3).ToString();
            try
            {
                // A negative Total on the current row moves to the credit cell as a positive
                // amount and a positive Total moves to the debit cell. This runs after the totals
                // were written, so the moved amount appears in the totals on the next
                // call_balance.
                if (DGV_voucher.CurrentRow.Cells[17].Value.ToString() != string.Empty)
                {
                    if (Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[17].Value.ToString()) < 0)
                    {
                        DGV_voucher.CurrentRow.Cells[2].Value = ((Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[17].Value.ToString())) * -1).ToString();
                        DGV_voucher.CurrentRow.Cells[1].Value = "";
                    }
                    if (Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[17].Value.ToString()) > 0)
                    {
                        DGV_voucher.CurrentRow.Cells[1].Value = DGV_voucher.CurrentRow.Cells[17].Value.ToString();
                        DGV_voucher.CurrentRow.Cells[2].Value = "";
                    }
                }
            }
            catch { }
            // The totals are formatted again after the current-row adjustment, this time parsing
            // through Convert.ToDecimal.
            txtCreditTotal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtCreditTotal.Text)));
            txtDebitTotal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtDebitTotal.Text)));
            // The returned value is rounded to 2 places while txtBalance keeps 3. Example: debits
            // 1000.004 and credits 1000 return 0, so the entry counts as balanced although 0.004
            // is displayed.
            return System.Math.Round(tot1, 2);
        }

        /// <summary>
        /// Maps the option check boxes to column visibility. chkPrj, chkCost and chkDoc hide their
        /// columns when checked, while chkOrdCard, chkStor, chkUnit, ChkQty, ChkQty3, chkRak and
        /// chkCrn show theirs when checked. Columns 1 to 5 are never hidden here. Hidden columns
        /// are left out of auto_size_col's width sharing, skipped by Return navigation, and not
        /// offered by the column import.
        /// </summary>
        private void read_col_option()
        {
            if (chkPrj.Checked == true) DGV_voucher.Columns[9].Visible = false; else DGV_voucher.Columns[9].Visible = true;
            if (chkCost.Checked == true) { DGV_voucher.Columns[7].Visible = false; DGV_voucher.Columns[8].Visible = false; } else { DGV_voucher.Columns[7].Visible = true; DGV_voucher.Columns[8].Visible = true; }
            if (chkDoc.Checked == true) DGV_voucher.Columns[6].Visible = false; else DGV_voucher.Columns[6].Visible = true;
            // chkOrdCard controls item code, item name, Qty1, Price and Total together; unit, Qty2
            // and Qty3 have their own boxes.
            if (chkOrdCard.Checked == false)
            {
                DGV_voucher.Columns[10].Visible = false;
                DGV_voucher.Columns[11].Visible = false;
                DGV_voucher.Columns[13].Visible = false;
                DGV_voucher.Columns[16].Visible = false;
                DGV_voucher.Columns[17].Visible = false;
            }
            else
            {
                DGV_voucher.Columns[10].Visible = true;
                DGV_voucher.Columns[11].Visible = true;
                DGV_voucher.Columns[13].Visible = true;
                DGV_voucher.Columns[16].Visible = true;
                DGV_voucher.Columns[17].Visible = true;
            }

            if (chkStor.Checked == false) { DGV_voucher.Columns[19].Visible = false; } else { DGV_voucher.Columns[19].Visible = true; }
            if (chkUnit.Checked == false) { DGV_voucher.Columns[12].Visible = false; } else { DGV_voucher.Columns[12].Visible = true; }
            if (ChkQty.Checked == false) { DGV_voucher.Columns[14].Visible = false; } else { DGV_voucher.Columns[14].Visible = true; }
            if (ChkQty3.Checked == false) { DGV_voucher.Columns[15].Visible = false; } else { DGV_voucher.Columns[15].Visible = true; }
            if (chkRak.Checked == false) { DGV_voucher.Columns[18].Visible = false; } else { DGV_voucher.Columns[18].Visible = true; }
            // The four second-currency columns appear or disappear together. read_option forces
            // chkCrn off when the CRN permission is missing, which keeps them hidden.
            if (chkCrn.Checked == true)
            {
                DGV_voucher.Columns[20].Visible = true;
                DGV_voucher.Columns[21].Visible = true;
                DGV_voucher.Columns[22].Visible = true;
                DGV_voucher.Columns[23].Visible = true;
            }
            else
            {
                DGV_voucher.Columns[20].Visible = false;
                DGV_voucher.Columns[21].Visible = false;
                DGV_voucher.Columns[22].Visible = false;
                DGV_voucher.Columns[23].Visible = false;
            }
        }
        /// <summary>
        /// Fills the header fields from acc.get_open_ent_no() row 0: column 1 is the date text,
        /// column 2 the remarks and column 3 the posting status. An empty date falls back to
        /// January 1 of the picker's current year. The query is re-run for each field, and a result
        /// with no rows throws at Rows[0].
        /// </summary>
        public void get_last_ent_no()
        {
            // The stored date is assigned as text, so the picker parses it in its own dd/MM/yyyy
            // format.
            if (acc.get_open_ent_no().Rows[0][1].ToString() == string.Empty) { dtpDate.Value = new DateTime(dtpDate.Value.Year, 1, 1); } else dtpDate.Text = acc.get_open_ent_no().Rows[0][1].ToString();
            txtRemarks.Text = acc.get_open_ent_no().Rows[0][2].ToString();
            lblPost.Text = acc.get_open_ent_no().Rows[0][3].ToString();
            // The posted status, the value lblPost_TextChanged maps to "Posted", colours the label
            // light blue and anything else yellow; lblPost_BackColorChanged copies the colour to
            // the English label.
            if (lblPost.Text == "مرحل") lblPost.BackColor = Color.LightBlue; else lblPost.BackColor = Color.Yellow;
        }
        /// <summary>
        /// Rebinds the grid from acc.get_open_entry(), so the columns come from that table's
        /// schema. An empty result gets two blank rows to type into, and every result then gets one
        /// more row that serves as the totals row. Example: a stored entry of 5 lines binds 6 rows;
        /// an empty one binds 3. call_balance and auto_size_col then refresh the totals and widths.
        /// </summary>
        public void get_open_ent()
        {
            try
            {
                // Rows.Clear throws while the grid is bound to a data source, which it is after
                // the first load; the empty catch lets the method go on, and the new DataSource
                // replaces the rows anyway.
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch
            {
            }
            // dt1 is replaced by the freshly queried table, so rows added or edited in the
            // previous table are gone.
            dt1 = acc.get_open_entry();
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }
            // This added row becomes the totals row. Every later add-row path appends to dt1 in
            // the same way, so the last row stays a blank totals placeholder.
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;

            call_balance();
            auto_size_col(DGV_voucher, 0);
        }
        /// <summary>
        /// Restores the option check boxes and the default-price text from
        /// set.get_open_ent_option() row 0, columns 0 to 10 in the order set_optons writes them. A
        /// missing row or an unparsable value stops the remaining assignments without a message,
        /// leaving those already made in place.
        /// </summary>
        private void read_option()
        {
            DataTable dt = new DataTable();
            dt = set.get_open_ent_option();
            try
            {
                // Convert.ToBoolean accepts the "True"/"False" text that set_optons stores through
                // Convert.ToString(bool).
                chkCost.Checked = Convert.ToBoolean(dt.Rows[0][0].ToString());
                chkPrj.Checked = Convert.ToBoolean(dt.Rows[0][1].ToString());
                chkDoc.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
                chkOrdCard.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
                chkStor.Checked = Convert.ToBoolean(dt.Rows[0][4].ToString());
                ChkQty.Checked = Convert.ToBoolean(dt.Rows[0][5].ToString());
                chkUnit.Checked = Convert.ToBoolean(dt.Rows[0][6].ToString());
                cmbDefultPrice.Text = dt.Rows[0][7].ToString();
                chkRak.Checked = Convert.ToBoolean(dt.Rows[0][8].ToString());
                ChkQty3.Checked = Convert.ToBoolean(dt.Rows[0][9].ToString());
                chkCrn.Checked = Convert.ToBoolean(dt.Rows[0][10].ToString());
            }
            catch
            {
            }
            // Without the CRN permission the currency option is unchecked and hidden, so
            // read_col_option keeps columns 20 to 23 hidden whatever was stored.
            if (!Spec.CRNPermission())
            {
                chkCrn.Checked = false;
                chkCrn.Visible = false;
            }
        }
        /// <summary>
        /// Stores the eleven option values in the order read_option reads them back. It runs on
        /// every close attempt and every reload, so the next load shows the same columns and
        /// default price.
        /// </summary>
        private void set_optons()
        {
            set.update_open_ent_option(Convert.ToString(chkCost.Checked), Convert.ToString(chkPrj.Checked), Convert.ToString(chkDoc.Checked), Convert.ToString(chkOrdCard.Checked), Convert.ToString(chkStor.Checked), Convert.ToString(ChkQty.Checked), Convert.ToString(chkUnit.Checked), cmbDefultPrice.Text, Convert.ToString(chkRak.Checked), ChkQty3.Checked,chkCrn.Checked);
        }

        ALTENIX.BL.VoucherSetting set = new ALTENIX.BL.VoucherSetting();
        /// <summary>
        /// Full refresh; the order matters. Point_DT is loaded first because get_open_ent's
        /// call_balance formats with it. The price combo is bound before read_option sets its text,
        /// read_option runs before read_col_option so visibility follows the stored options, and
        /// resize_dgv ends in read mode with columns sized.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.BringToFront();
            this.Focus();
            // KeyPreview lets frmOpenEntry_KeyDown see F7, F8, F9, F10, Escape and Return before
            // the focused control handles them.
            this.KeyPreview = true;
            this.WindowState = FormWindowState.Maximized;
            // Must precede get_open_ent, whose call_balance reads Point_DT.Rows[0].
            Point_DT = gen.get_owner();
            cmbDefultPrice.DataSource = str.get_price_name();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";
            // get_open_ent rebinds the grid, so the column options below are applied to the new
            // columns.
            get_open_ent();
            get_last_ent_no();
            read_option();
            read_col_option();
            read();
            resize_dgv(DGV_voucher);
        }
        /// <summary>
        /// Data object for the opening entry: it loads the header and lines, updates the header,
        /// deletes and re-adds lines, and sets the posting status of both the header and the lines.
        /// </summary>
        ALTENIX.BL.entvoucher acc = new BL.entvoucher();
        DataTable dt = new DataTable();
        /// <summary>
        /// The rows table bound to the grid. Add-row paths append to it and reassign DataSource;
        /// get_open_ent, the previous-year import and the table import replace it completely; tax
        /// processing deletes rows from it.
        /// </summary>
        DataTable dt1 = new DataTable();

        ALTENIX.BL.Gen book = new BL.Gen();
        /// <summary>
        /// One yes/no prompt form reused for every confirmation here. Callers set lblText, show it
        /// and read `select`, where 1 means the user agreed.
        /// </summary>
        frmTowBtn btn = new frmTowBtn();
        /// <summary>
        /// 0 means read mode and 1 edit mode. Within this form it becomes 1 only in btnEdit_Click
        /// and returns to 0 after a completed save, a confirmed exit or a confirmed close.
        /// </summary>
        public int edit = 0;
        private void btnSave_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.DonglePermmision dgb = new ALTENIX.BL.DonglePermmision();
            // A true result from chk_OP_Count ends the click before anything is written.
            if (dgb.chk_OP_Count(dtpDate.Value)) { return; }
            call_save();
        }
        /// <summary>
        /// Runs save() through a BackgroundWorker while the loading form is shown modally.
        /// ShowDialog blocks here until the loading form closes, either at the end of save's
        /// validation or in worker_DoWork's error handler. If owner setting column 14 is true and
        /// the entry ended up posted, printing is offered through the printer-selection dialog.
        /// </summary>
        public void call_save()
        {
            BackgroundWorker w = null;

            w = new BackgroundWorker();
            w.DoWork += new DoWorkEventHandler(worker_DoWork);
            // The worker starts before ShowDialog; its Invoke call is carried out by the message
            // loop that ShowDialog runs.
            w.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
            // This check reads lblPost after save finished, so only an entry that post_entry
            // actually posted leads to the print offer.
            if (Convert.ToBoolean(Point_DT.Rows[0][14].ToString()) && lblPost.Text == "مرحل")
            {
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1) callPrint();
            }
        }
        /// <summary>
        /// The delegate is marshalled to the UI thread with Invoke because save() reads and writes
        /// grid cells and form controls, so the saving itself runs on the UI thread and the worker
        /// thread waits for it. An exception escaping save closes the loading form if it is visible
        /// and shows the message in frmOK.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(delegate
            {

                frmLoading1.get_loading.Update();
                try { save(); }
                catch (Exception ex)
                {
                    if (frmLoading1.get_loading.Visible) frmLoading1.get_loading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }));
        }
        /// <summary>
        /// Writes the whole grid back: updates the header, deletes the stored lines under the fixed
        /// operation name, and inserts one line for each non-zero credit and one for each non-zero
        /// debit. It then validates accounts and amounts, closes the loading form, and either
        /// reports an imbalance or posts and reloads. The validity check and row errors can end it
        /// early, after the lines have already been rewritten.
        /// </summary>
        private void save()
        {
            DataTable crdv = new DataTable();

            string cardvalid = "";
            // cardvalid is captured before the lines are deleted, so CalCardValidate later
            // receives the journal value from before this save; the query runs twice when it
            // returns rows.
            if (gen.getCurrentJournalVocherOP("القيد الافتتاحي").Rows.Count > 0) cardvalid = gen.getCurrentJournalVocherOP("القيد الافتتاحي").Rows[0][0].ToString();
            int costcol = 0;
            int prjcol = 0;
            string strdetdit = "";
            string strCostCode = "";
            string strProject = "";
            string strOpCode = "";
            string crcreditDeatailes = "";
            string strCreditValue = "";
            string strdebitDeatailes = "";
            string strdebitAccount = "";
            // found becomes 1 on any row error and blocks posting. nco and noprice become 1 when
            // the user declines further warnings, which silences later messages of that kind while
            // found is still set.
            int found = 0, nco = 0, noprice = 0;
            // The existing operation code is reused when one exists under the fixed operation
            // name; otherwise the value returned by get_last_op() is used.
            if (set1.Chech_op_exist("القيد الافتتاحي").Rows.Count > 0) strOpCode = set1.Chech_op_exist("القيد الافتتاحي").Rows[0][0].ToString(); else strOpCode = set1.get_last_op().Rows[0][0].ToString();
            acc.update_open_ent(dtpDate.Value, txtRemarks.Text, lblPost.Text);
            // Every save rebuilds the lines from the grid, so a row removed from the grid
            // disappears from storage and an unchanged row is written again.
            acc.delete_ent_for_update("القيد الافتتاحي");

            // Looks for a row whose credit equals the credit total; its account code is stored as
            // the counter-account of every debit line. Example: a single credit row of 5,000.00
            // against a credit total of 5,000.00 selects that row's account. With several matches
            // the last one wins, and with none the value stays empty.
            for (int i = 0; i < DGV_voucher.RowCount; i++)
            {

                if (DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                {
                    if (Convert.ToDouble(DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString()) == Convert.ToDouble(txtCreditTotal.Text))
                    {
                        crcreditDeatailes = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                    }
                }
            }
            // Mirror of the credit search: an account whose debit equals the debit total becomes
            // the counter-account of every credit line.
            for (int i = 0; i < DGV_voucher.RowCount; i++)
            {

                if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    if (Convert.ToDouble(DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString()) == Convert.ToDouble(txtDebitTotal.Text))
                    {
                        strdebitAccount = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                    }
                }
            }

            // Finds the cost and project columns by their bound column names. Column 0 is the
            // serial, so an index of 0 also stands for "not found", and that value is then not
            // read.
            for (int i = 0; i < DGV_voucher.Columns.Count; i++)
            {
                if (DGV_voucher.Columns[i].Name == "ر/مـ/ الكلفة") costcol = i;
                if (DGV_voucher.Columns[i].Name == "المشروع") prjcol = i;
            }
            // The progress maximum equals the number of entry rows, the grid rows minus the totals
            // row.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            // Stops before the totals row. Each row is in its own try, so one bad row does not
            // stop the rest from being written.
            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
            {
                try
                {
                    // Blank details take the header remarks, and the value is written back into
                    // the grid so a later print shows the same text.
                    if (DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString().Trim() == string.Empty)
                        DGV_voucher.Rows[i].Cells[5].Value = txtRemarks.Text;
                    strdetdit = DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                    strCreditValue = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();
                    strdebitDeatailes = DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                    if (costcol != 0) strCostCode = DGV_voucher.Rows[i].Cells[costcol].FormattedValue.ToString();
                    if (prjcol != 0) strProject = DGV_voucher.Rows[i].Cells[prjcol].FormattedValue.ToString();
                    strdetdit.Trim();
                    strCreditValue.Trim();
                    strdebitDeatailes.Trim();
                    // Empty amounts become "0" so the conversions below do not throw; a row with
                    // neither amount inserts nothing. A row holding both a debit and a credit
                    // inserts two lines.
                    if (strdetdit == string.Empty) strdetdit = "0";
                    if (strCreditValue == string.Empty) strCreditValue = "0";

                    //////////////////صف الاستحقاق///////////////////////
                    if (Convert.ToDouble(strCreditValue) != 0)
                    {
                        // Credit line: account code, zero debit, the credit amount and the
                        // details, followed by the operation name, date and current status, cost
                        // and project, the debit counter-account, then item, unit, warehouse,
                        // price, the three quantities, operation code, Rak and the four currency
                        // cells passed by position.
                        acc.add_ent_deteles(Convert.ToString(DGV_voucher.Rows[i].Cells[3].Value.ToString()), 0, Convert.ToDouble(strCreditValue), strdebitDeatailes, "القيد الافتتاحي", dtpDate.Value, lblPost.Text, "", "", "no", strCostCode, strProject, strdebitAccount, DGV_voucher.Rows[i].Cells[10].Value.ToString(), DGV_voucher.Rows[i].Cells[12].Value.ToString(), DGV_voucher.Rows[i].Cells[19].Value.ToString(), DGV_voucher.Rows[i].Cells[16].Value.ToString(), DGV_voucher.Rows[i].Cells[13].Value.ToString(), DGV_voucher.Rows[i].Cells[14].Value.ToString(), DGV_voucher.Rows[i].Cells[15].Value.ToString(), "", strOpCode, DGV_voucher.Rows[i].Cells[18].Value.ToString(), "", "", "", "", "", "", DGV_voucher.Rows[i].Cells[20].Value.ToString(), DGV_voucher.Rows[i].Cells[21].Value.ToString(), DGV_voucher.Rows[i].Cells[22].Value.ToString(), DGV_voucher.Rows[i].Cells[23].Value.ToString(), "");
                    }
                    ////////////////الصف المدين//////////////////////////
                    if (Convert.ToDouble(strdetdit) != 0)
                    {
                        // Debit line with the same argument layout, carrying the credit
                        // counter-account found earlier.
                        acc.add_ent_deteles(Convert.ToString(DGV_voucher.Rows[i].Cells[3].Value.ToString()), Convert.ToDouble(strdetdit), 0, strdebitDeatailes, "القيد الافتتاحي", dtpDate.Value, lblPost.Text, "", "", "no", strCostCode, strProject, crcreditDeatailes, DGV_voucher.Rows[i].Cells[10].Value.ToString(), DGV_voucher.Rows[i].Cells[12].Value.ToString(), DGV_voucher.Rows[i].Cells[19].Value.ToString(), DGV_voucher.Rows[i].Cells[16].Value.ToString(), DGV_voucher.Rows[i].Cells[13].Value.ToString(), DGV_voucher.Rows[i].Cells[14].Value.ToString(), DGV_voucher.Rows[i].Cells[15].Value.ToString(), "", strOpCode, DGV_voucher.Rows[i].Cells[18].Value.ToString(), "", "", "", "", "", "", DGV_voucher.Rows[i].Cells[20].Value.ToString(), DGV_voucher.Rows[i].Cells[21].Value.ToString(), DGV_voucher.Rows[i].Cells[22].Value.ToString(), DGV_voucher.Rows[i].Cells[23].Value.ToString(), "");
                    }

                    frmLoading1.get_loading.progressBar1.Value = i;
                    frmLoading1.get_loading.lblCounter.Text = (i).ToString();
                    frmLoading1.get_loading.Update();
                }
                catch
                {
                    // The first failing row shows its 1-based number; declining the follow-up
                    // prompt suppresses the message for later failures. Failures still mark the
                    // header and lines with the not-posted status and set found, which prevents
                    // posting at the end.
                    if (nco == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1);
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        btn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        btn.lblText.BackColor = SystemColors.ButtonFace;
                        btn.ShowDialog();
                        if (btn.select != 1) nco = 1;
                    }
                    acc.post_open_ent("غير مرحل", dtpDate.Value);
                    acc.post_ent_deteles("القيد الافتتاحي", "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = System.Drawing.Color.Yellow;
                    found = 1;

                }
            }
            // The second pass checks consistency over the entry rows only and uses the same
            // progress form, reset for the new stage.
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.lblProcess.Text = "التأكد من صلاحية البطاقات";
            frmLoading1.get_loading.Update();
           
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();

                try
                {
                    // The account is filled but both amounts are empty. This test reads the raw
                    // cell values, while the insert pass read the formatted text.
                    if (DGV_voucher.Rows[i].Cells[1].Value.ToString() == string.Empty && DGV_voucher.Rows[i].Cells[2].Value.ToString() == string.Empty && DGV_voucher.Rows[i].Cells[3].Value.ToString() != string.Empty)
                    {
                        found = 1;
                        if (noprice == 0)
                        {
                            frmOK.get_Ok.lblText.Text = "لا يوجد أي قيمة في السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();

                            btn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                            btn.lblText.BackColor = SystemColors.ButtonFace;
                            btn.ShowDialog();
                            if (btn.select != 1) noprice = 1;
                        }
                    }
                    // An amount is present but no account code. Both checks share noprice, so
                    // declining more warnings after either one silences both.
                    if ((DGV_voucher.Rows[i].Cells[1].Value.ToString() != string.Empty || DGV_voucher.Rows[i].Cells[2].Value.ToString() != string.Empty) && DGV_voucher.Rows[i].Cells[3].Value.ToString() == string.Empty)
                    {
                        found = 1;
                        if (noprice == 0)
                        {
                            frmOK.get_Ok.lblText.Text = "لم يتم تحديد بطاقة الحساب في السطر رقم " + (i + 1).ToString();

                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();

                            btn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                            btn.lblText.BackColor = SystemColors.ButtonFace;
                            btn.ShowDialog();
                            if (btn.select != 1) noprice = 1;
                        }
                    }
                }
                catch
                {
                }


            }
            // Closing the loading form here lets the modal ShowDialog in call_save return once the
            // rest of save finishes.
            frmLoading1.get_loading.Close();
            // A true result from CalCardValidate ends the save without posting or reloading; the
            // grid stays in edit mode with the lines already written.
            if (gen.CalCardValidate("القيد الافتتاحي", cardvalid)) return;
            // A row error ends the save with the form still in edit mode so the rows can be
            // corrected; the stored lines already carry the not-posted status.
            if (found == 1) return;
            // Counts rows that have a credit. With none, neither branch below posts and the form
            // simply reloads into read mode.
            int INVcounter = 0;
            for (int i = 0; i < DGV_voucher.Rows.Count; i++)
            {
                if (DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                {
                    INVcounter++;
                }
            }
            // An unbalanced entry with credit rows shows the imbalance message and keeps edit mode
            // without reloading.
            if (call_balance() != 0 && txtDebitTotal.Text != string.Empty && txtCreditTotal.Text != string.Empty && found == 0 && INVcounter > 0)
            {
                frmOK.get_Ok.lblText.Text = "سند القيد غير متوازن بالعملة الأساسية";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Only a balanced entry reaches post_entry, which asks before posting; the reload
                // and the return to read mode that follow happen in both cases.
                if (call_balance() == 0 && txtDebitTotal.Text != string.Empty && txtCreditTotal.Text != string.Empty && found == 0 && INVcounter > 0)
                {
                    post_entry();
                }
                // Reloading rereads the lines and status from storage, so the grid shows what was
                // saved and not the edited values.
                get_open_ent();
                get_last_ent_no();
                edit = 0;
                read();
                Disable_btn();
            }
        }
        /// <summary>
        /// Read-mode state of the controls: editing buttons off, Edit, Print and Export on, the
        /// remarks box and date locked, grey backgrounds. It also calls update_all_balance on a new
        /// Gen object. enable_btn is its mirror, and the two are always used with read() and
        /// write() respectively.
        /// </summary>
        private void Disable_btn()
        {
            ALTENIX.BL.Gen GN = new BL.Gen();
            GN.update_all_balance();
            lblTaxPros.Visible = false;
            btnTaxPros.Enabled = false;
            btnImportEnt.Enabled = false;
            btnDuplicateAll.Enabled = false;
            txtRemarks.Enabled = false;
            dtpDate.Enabled = false;
            btnSave.Enabled = false;
            btnEdit.Enabled = true;
            txtCloseBalance.Enabled = false;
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
            tabPage2.BackColor = SystemColors.ButtonFace;
            this.BackColor = SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = SystemColors.ButtonFace;
        }
        /// <summary>
        /// Returns 1 to block posting and 0 to allow it. The user must hold the flag in
        /// chech_admin_user row 0 column 3. A date before today needs confirmation, and so does a
        /// date outside the range given by get_co_name row 0 columns 1 and 2. If either
        /// confirmation was given and get_admin_option row 0 column 1 is false, posting is refused
        /// anyway.
        /// </summary>
        private int chk_date_validate()
        {
            ALTENIX.BL.Gen GN = new BL.Gen();
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            bool ch1 = false, ch2 = false;
            // The date string of now converts back to today at midnight, so only an earlier
            // calendar day counts as previous; any time on today's date passes.
            if (dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
            {
                btn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                btn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                btn.ShowDialog();
                if (btn.select != 1) return 1;
                ch1 = true;
            }
            // The start of the period is compared with the full picker value, the end with its
            // date part only, so the last day of the period is accepted at any time of day.
            if (dtpDate.Value < Convert.ToDateTime(GN.get_co_name().Rows[0][1].ToString()) ||
                dtpDate.Value.Date > Convert.ToDateTime(GN.get_co_name().Rows[0][2].ToString()))
            {
                btn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                btn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                btn.ShowDialog();
                if (btn.select != 1) return 1;
                ch2 = true;
            }
            // Example: a date from yesterday that the user confirms, with that admin option false,
            // is refused here even though the user agreed.
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) && (ch1 || ch2))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Posts only when call_balance returns 0 and neither total text is "0". After confirmation
        /// and chk_date_validate, the header and lines are marked posted; declining marks both not
        /// posted. When the date validation fails it returns without changing either.
        /// </summary>
        private void post_entry()
        {

            call_balance();
            // call_balance runs again inside the condition, so the totals are recomputed once more
            // before the checks.
            if (call_balance() == 0 && txtDebitTotal.Text != "0" && txtCreditTotal.Text != "0")
            {
                btn.lblText.ForeColor = Color.Black;
                btn.lblText.Text = "ترحيل القيد الافتتاحي ؟";
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.ShowDialog();
                if (btn.select == 1)
                {
                    // On a failed validation the status written during save stays as it was.
                    if (chk_date_validate() == 1) return;
                    acc.post_open_ent("مرحل", dtpDate.Value);
                    acc.post_ent_deteles("القيد الافتتاحي", "مرحل");
                    lblPost.Text = "مرحل";
                    lblPost.BackColor = Color.LightBlue;
                }
                else
                {
                    // Declining the prompt writes the not-posted status to the header and lines,
                    // even if a row error had already done so.
                    acc.post_open_ent("غير مرحل", dtpDate.Value);
                    acc.post_ent_deteles("القيد الافتتاحي", "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                }
            }

        }
        /// <summary>
        /// In edit mode a click on the serial column switches to whole-row selection, which the
        /// move and delete actions need because they use SelectedRows and which the row context
        /// menu requires. A click on any other column switches back to cell selection so the cell
        /// can be edited.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = 0;
            try
            {
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }
            // With no current cell the empty catch leaves col at 0, so the grid switches to row
            // selection.
            if (col == 0 && edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }

        }

        /// <summary>
        /// Opens the lookup that belongs to the double-clicked column: account, cost centre,
        /// project, item, unit cycling, price, warehouse, Rak or currency. It acts only in edit
        /// mode and never on the totals row. F12 in PreviewKeyDown calls it with the current cell,
        /// so keyboard and mouse share these lookups.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_voucher.RowCount == 0) return;
            // The target row is taken from the current cell rather than from e, so the F12 path
            // and the mouse path fill the same row.
            int r = DGV_voucher.CurrentCell.RowIndex;
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                // The search forms are shared singletons. mode is set and the search text cleared
                // before each use, and the current code is placed in the AccID setting before the
                // dialog opens.
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
                if (DGV_voucher.Rows[r].Cells[3].FormattedValue.ToString() != string.Empty) ALTENIX.Properties.Settings.Default.AccID = DGV_voucher.Rows[r].Cells[3].FormattedValue.ToString();
                PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    try
                    {
                        // Marking the cell dirty and calling EndEdit commits any edit in progress,
                        // so the editing control does not write its text over the values assigned
                        // below.
                        DGV_voucher.NotifyCurrentCellDirty(true);
                        DGV_voucher.EndEdit();
                        DGV_voucher.Rows[r].Cells[3].Value = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        DGV_voucher.Rows[r].Cells[4].Value = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        // When get_prj_Acc_in_Dely_in returns exactly one row for the chosen
                        // account, its column 1 fills the project cell; more than one row leads to
                        // the message and an optional pick from the project search.
                        if (acc.get_prj_Acc_in_Dely_in(PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count == 1) DGV_voucher.Rows[r].Cells[9].Value = acc.get_prj_Acc_in_Dely_in(PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
                        // The cursor moves on to the details column after an account is chosen.
                        DGV_voucher.CurrentCell = DGV_voucher[5, r];
                        if (acc.get_prj_Acc_in_Dely_in(PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count > 1)
                        {
                            frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                            frmOK.get_Ok.lblText.ForeColor = Color.Black;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                            
                            frmOK.get_Ok.ShowDialog();
                            btn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                            btn.lblText.BackColor = SystemColors.ButtonFace;
                            btn.ShowDialog();
                            // DialogResult.OK has the value 1 and an enum's GetHashCode returns
                            // its underlying value, so this is the same test as select == 1.
                            if (btn.select == System.Windows.Forms.DialogResult.OK.GetHashCode())
                            {
                                ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                                try
                                {
                                    if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                                    {
                                        DGV_voucher.NotifyCurrentCellDirty(true);
                                        DGV_voucher.EndEdit();
                                        DGV_voucher.Rows[r].Cells[9].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                        auto_size_col(DGV_voucher, 0);
                                    }
                                }
                                catch
                                { }
                            }
                            
                        }
                        auto_size_col(DGV_voucher, 0);
                    }
                    catch
                    { }
                }
            }
            // Cost-centre pick: code and name go to columns 7 and 8, then the cursor moves to the
            // project column.
            if (e.ColumnIndex == 7 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                try
                {
                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
                    PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                    if (PL.Account.frmSearchCoast.get_Coast.select == 1)
                    {
                        DGV_voucher.NotifyCurrentCellDirty(true);
                        DGV_voucher.EndEdit();
                        DGV_voucher.Rows[r].Cells[7].Value = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        DGV_voucher.Rows[r].Cells[8].Value = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.CurrentCell = DGV_voucher[9, r];
                    }
                }
                catch
                { }
            }
            // Project pick stores the project name, which CellLeave later checks against the main
            // form's project table.
            if (e.ColumnIndex == 9 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                try
                {
                    if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                    {
                        DGV_voucher.NotifyCurrentCellDirty(true);
                        DGV_voucher.EndEdit();
                        DGV_voucher.Rows[r].Cells[9].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                        auto_size_col(DGV_voucher, 0);
                    }
                }
                catch
                { }
            }
            // Item pick: code and name are filled, a blank Qty1 becomes 1, and FNgetPrdUnits with
            // unit index 1 fills the unit and the quantity columns 12 to 15 for the first unit;
            // the cursor then lands on Qty1.
            if (e.ColumnIndex == 10 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                try
                {
                    if (DGV_voucher.Rows[r].Cells[10].FormattedValue.ToString() != string.Empty) ALTENIX.Properties.Settings.Default.PrdID = DGV_voucher.Rows[r].Cells[10].FormattedValue.ToString();
                    ALTENIX.PL.frmPrdSearch.get_PrdSearch.ShowDialog();
                    if (ALTENIX.PL.frmPrdSearch.get_PrdSearch.select == 1)
                    {
                        DGV_voucher.NotifyCurrentCellDirty(true);
                        DGV_voucher.EndEdit();
                        DGV_voucher.Rows[r].Cells[10].Value = ALTENIX.PL.frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        DGV_voucher.Rows[r].Cells[11].Value = ALTENIX.PL.frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        if (DGV_voucher.Rows[r].Cells[13].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[r].Cells[13].Value = "1";
                        str.FNgetPrdUnits(DGV_voucher.Rows[r].Cells[10].Value.ToString(), 1, DGV_voucher.Rows[r].Cells[13].FormattedValue.ToString(), DGV_voucher, r, 12, 13, 14, 15, 1);
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.CurrentCell = DGV_voucher[13, r];
                    }
                }
                catch { }
            }
            // Each double-click on the unit column moves to the item's next unit. FNgetUnitIndex
            // returns the current position; unless UnitRdb is 1 the position goes up by one and
            // wraps to 1 past 2 units (UnitRdb 2 or 4) or past 3 (UnitRdb 3 or 5). Example:
            // UnitRdb 3 at position 3 goes to 4, which wraps to 1. With UnitRdb 1 the position
            // stays put.
            if (e.ColumnIndex == 12 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                str.FNgetUnitIndex(DGV_voucher.Rows[r].Cells[12].Value.ToString(), 
                    DGV_voucher.Rows[r].Cells[10].Value.ToString(), ref UnitIndex, ref UnitRdb);
                if (UnitRdb != 1) UnitIndex++;
                if ((UnitRdb == 2 || UnitRdb == 4) && UnitIndex > 2) UnitIndex = 1;
                if ((UnitRdb == 3 || UnitRdb == 5) && UnitIndex > 3) UnitIndex = 1;
                str.FNgetPrdUnits(DGV_voucher.Rows[r].Cells[10].Value.ToString(), UnitIndex, DGV_voucher.Rows[r].Cells[13].Value.ToString(),
                DGV_voucher, r, 12, 13, 14, 15, 1);
                // Quantities are formatted with the quantity pattern from Point_DT column 19, then
                // call_balance refreshes Total and the totals.
                Decimal_Point(13, 19);
                Decimal_Point(14, 19);
                Decimal_Point(15, 19);
                call_balance();
                auto_size_col(DGV_voucher, 0);
            }
            // Price selection needs an item code on the row; the selected price is written after
            // committing any edit, and Total follows through call_balance.
            if (e.ColumnIndex == 16 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty)
            {
                frmSelectPrice.get_SelectPrice.PrdCode = DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString();
                frmSelectPrice.get_SelectPrice.ShowDialog();
                if (frmSelectPrice.get_SelectPrice.select == 1)
                {
                    DGV_voucher.EndEdit();
                    DGV_voucher.CurrentRow.Cells[16].Value = frmSelectPrice.get_SelectPrice.selectedPrice;
                }
                call_balance();
                auto_size_col(DGV_voucher, 0);
            }
            // Warehouse and Rak picks also need an item code, and they write the code from column
            // 0 of the list's current row.
            if (e.ColumnIndex == 19 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty)
            {
                ALTENIX.PL.frmStor.get_Stor.ShowDialog();
                if (ALTENIX.PL.frmStor.get_Stor.select == 1) DGV_voucher.CurrentRow.Cells[19].Value = ALTENIX.PL.frmStor.get_Stor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            }
            if (e.ColumnIndex == 18 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty)
            {
                ALTENIX.PL.frmRak.get_Rak.ShowDialog();
                if (ALTENIX.PL.frmRak.get_Rak.select == 1) DGV_voucher.CurrentRow.Cells[18].Value = ALTENIX.PL.frmRak.get_Rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            }
            // Currency pick: the code goes to column 20 and the currency value to column 21 (list
            // column 2). call_balance then converts any second-currency amount already present,
            // and the cursor moves to the second-currency debit.
            if (e.ColumnIndex == 20 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                crnList.ShowDialog();
                if (crnList.select == 1)
                {
                    DGV_voucher.CurrentRow.Cells[20].Value = crnList.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    DGV_voucher.CurrentRow.Cells[21].Value = crnList.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                    call_balance();
                    DGV_voucher.CurrentCell = DGV_voucher[22, r];
                    auto_size_col(DGV_voucher, 0);
                }
            }
        }
        
        /// <summary>
        /// Works only in edit mode. A quantity edit in column 13, 14 or 15 sends qty = 1, 2 or 3,
        /// so FNgetPrdUnits recomputes the other quantities from the edited one for the row's
        /// current unit. Any edit then renumbers the rows, recomputes totals, formats Qty2, Qty3
        /// and Price, and resizes the columns.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0) return;
            int col = DGV_voucher.CurrentCell.ColumnIndex;
            int row = DGV_voucher.CurrentCell.RowIndex;
            bool UnitQty;
            if (edit == 1 && (col == 13 || col == 14 || col == 15)) UnitQty = true; else UnitQty = false;
            if (UnitQty)
            {
                int qty = 0;
                if (col == 13) qty = 1;
                if (col == 14) qty = 2;
                if (col == 15) qty = 3;
                str.FNgetUnitIndex(DGV_voucher.Rows[row].Cells[12].Value.ToString(), DGV_voucher.Rows[row].Cells[10].Value.ToString(), ref UnitIndex, ref UnitRdb);
                // A non-numeric quantity is blanked before FNgetPrdUnits reads the cell.
                chk_numiric(col);
                str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[10].Value.ToString(), UnitIndex, DGV_voucher.Rows[row].Cells[col].Value.ToString(), DGV_voucher, row, 12, 13, 14, 15, qty);
            }

            row_num(DGV_voucher);
            call_balance();
            if (edit == 1)
            {
                Decimal_Point(14, 19);
                Decimal_Point(15, 19);
                Decimal_Point(16, 19);
            }
            auto_size_col(DGV_voucher, 0);
        }
        /// <summary>
        /// Highlights the entered cell and its header in edit mode; CellLeave removes both
        /// highlights. The header colour shows only where CellPainting does not take over, and
        /// CellPainting draws the current column's header with a separate image and blue text.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
                int col = DGV_voucher.CurrentCell.ColumnIndex;
                int row = DGV_voucher.CurrentCell.RowIndex;
                if (col != 0 && edit == 1)
                {
	                DataGridViewColumn NewCol = DGV_voucher.Columns[col];
	                NewCol.HeaderCell.Style.BackColor = Color.Orange;
	                NewCol.HeaderCell.Style.ForeColor = Color.Blue;
	                DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
	                DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
                }
        }
        /// <summary>
        /// Runs while the left cell is still current. It commits the edit, clears the highlights
        /// and formats the numeric cells of that row. It then blanks account, item, cost and
        /// project codes that do not exist in the main form's cached tables, blanks non-numeric
        /// amounts, fills the default price for a new item and recalculates the totals.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Moving focus to the grid ends editing in the editing control before EndEdit commits
            // the value.
            if (DGV_voucher.IsCurrentCellInEditMode)
            {
                DGV_voucher.Focus();
            }
            try
            {
                DGV_voucher.EndEdit();
                int col = DGV_voucher.CurrentCell.ColumnIndex;
                int row = DGV_voucher.CurrentCell.RowIndex;
                if (col != 0)
                {
                    DataGridViewColumn NewCol = DGV_voucher.Columns[col];
                    NewCol.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                    NewCol.HeaderCell.Style.ForeColor = Color.Black;
                    DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                }
                // Money cells (debit, credit and the three currency cells) use the pattern from
                // column 18, and quantity and price cells the pattern from column 19.
                if (edit == 1)
                {
                    Decimal_Point(1, 18);
                    Decimal_Point(2, 18);
                    Decimal_Point(13, 19);
                    Decimal_Point(14, 19);
                    Decimal_Point(15, 19);
                    Decimal_Point(16, 19);
                    Decimal_Point(21, 18);
                    Decimal_Point(22, 18);
                    Decimal_Point(23, 18);
                }
            }
            catch { }
            ////// لمسح اللون في حال ترك الخلية ///////
            for (int i = 0; i < DGV_voucher.RowCount; i++)
            {
                for (int x = 0; x < DGV_voucher.ColumnCount; x++)
                {
                    // Reading Style creates a style object for a cell that has none, so HasStyle
                    // is checked first and only cells that really carry a style are reset. This
                    // also removes the yellow from CellEnter.
                    if (DGV_voucher.Rows[i].Cells[x].HasStyle)
                    {
                        DGV_voucher.Rows[i].Cells[x].Style = null;
                    }
                }
            }
            // SqlText doubles apostrophes so a typed code cannot end the quoted literal of the
            // DataTable filter. An unknown account code clears both the code and the name.
            if (frmMain.get_main.AccCard.Select("الرمز = '" + SqlText(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()) + "'").Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[3].Value = "";
                DGV_voucher.CurrentRow.Cells[4].Value = "";
            }
            // An unknown item code clears everything that depends on the item: code, name, unit,
            // the three quantities, price and total.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + SqlText(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()) + "'").Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[10].Value = "";
                DGV_voucher.CurrentRow.Cells[11].Value = "";
                DGV_voucher.CurrentRow.Cells[12].Value = "";
                DGV_voucher.CurrentRow.Cells[13].Value = "";
                DGV_voucher.CurrentRow.Cells[14].Value = "";
                DGV_voucher.CurrentRow.Cells[15].Value = "";
                DGV_voucher.CurrentRow.Cells[16].Value = "";
                DGV_voucher.CurrentRow.Cells[17].Value = "";
            }
            if (frmMain.get_main.CostCard.Select("[رمز مركز الكلفة] = '" + SqlText(DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString()) + "'").Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[7].Value = "";
                DGV_voucher.CurrentRow.Cells[8].Value = "";
            }
            // A project passes when the cell equals a stored name either exactly or with "#"
            // appended. Example: stored "A1" accepts both "A1" and "A1#".
            if (frmMain.get_main.prjCard.Select("[اسم المشروع] = '" + SqlText(DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString()) + "'").Length == 0 &&
                frmMain.get_main.prjCard.Select("[اسم المشروع]+'#' = '" + SqlText(DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString()) + "'").Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[9].Value = "";
            }
            // Non-numeric text in any amount, quantity, price or currency cell is blanked so
            // call_balance and save() can convert what remains.
            chk_numiric(1);
            chk_numiric(2);
            chk_numiric(13);
            chk_numiric(14);
            chk_numiric(15);
            chk_numiric(16);
            chk_numiric(21);
            chk_numiric(22);
            chk_numiric(23);
            // Only when the item column is left with a code and no price. The first entry of the
            // price combo never supplies a default, and entry n reads column n − 1 of
            // get_Price_For_Multi_Units for unit 1. Example: the third entry, index 2, reads
            // column 1.
            if (edit == 1 && e.ColumnIndex == 10)
            {
                if (DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[16].FormattedValue.ToString() == string.Empty && cmbDefultPrice.SelectedIndex != 0)
                {
                    DGV_voucher.CurrentRow.Cells[16].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString(),1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                }
            }
            call_balance();
        }
        /// <summary>
        /// Commits the edit, then blanks the current row's cell if its displayed text does not
        /// parse as Decimal under the current culture. The default number style allows group
        /// separators, so text already formatted by Decimal_Point, such as "1,234.50", is kept.
        /// </summary>
        private void chk_numiric(int cell)
        {
            DGV_voucher.EndEdit();
            Decimal Qty;
            bool IsQty = Decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out Qty);
            if (IsQty == false) DGV_voucher.CurrentRow.Cells[cell].Value = "";
        }
        /// <summary>
        /// Formats one cell of the current row with the pattern in Point_DT row 0 column `col`; the
        /// second parameter selects a Point_DT column, not a grid column. Example: a pattern "000"
        /// turns "1234.5" into "1,234.500". Text that does not parse is left untouched.
        /// </summary>
        private void Decimal_Point(int cell,int col)
        {
            DGV_voucher.EndEdit();
            Decimal decimlvalue;
            bool IsDc = Decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out decimlvalue);
            if (IsDc == true)
                DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format(("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}"), Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));
        }
        /// <summary>
        /// Draws three kinds of cell itself: headers with a background image (blue text and another
        /// image for the current column in edit mode), serial cells with the row number, and the
        /// totals row with the debit total, the credit total and a label in the details column. Any
        /// exception, for instance with no current cell, leaves the cell to the grid's default
        /// painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush brushb = new SolidBrush(Color.Black);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                int col = DGV_voucher.CurrentCell.ColumnIndex;
                int startX;
                int startY = e.CellBounds.Y;
                startX = e.CellBounds.X;
                int cellWidth = e.CellBounds.Width; int cellHeight = e.CellBounds.Height;
                // StringFormat centres only horizontally, so the text rectangle is moved 5 px down
                // to sit roughly in the middle of the cell's height.
                RectangleF rect = new RectangleF(startX, startY + 5, cellWidth, cellHeight);
                Pen p = new Pen(DGV_voucher.GridColor, 1);
                // These loops only find the index that matches the cell being painted; at most one
                // iteration draws in each loop.
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font colfont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        if (i == col && edit == 1) brushb = new SolidBrush(System.Drawing.Color.Blue); else brushb = new SolidBrush(System.Drawing.Color.Black);
                        if (i == col && edit == 1) e.Graphics.DrawImage(Properties.Resources.selectedColumn, e.CellBounds); else e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, colfont, brushb, rect, format);
                        e.Graphics.DrawRectangle(p, startX, startY, cellWidth, cellHeight);
                        e.Handled = true;
                        brushb.Dispose();
                    }
                }
                // The serial text comes from the value row_num wrote; a row without a value throws
                // here and falls back to default painting.
                for (int i = 0; i < DGV_voucher.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font rowsnfont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush rowsnbrush = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Rows[i].Cells[0].Value.ToString(), rowsnfont, rowsnbrush, e.CellBounds, format);
                        e.Handled = true;
                        rowsnbrush.Dispose();
                    }
                }
                // The totals row is drawn after the serial loop, so its background image also
                // covers the totals row's serial number.
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font rowsnfont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush rowsnbrush = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (i == 1) e.Graphics.DrawString(txtDebitTotal.Text, rowsnfont, rowsnbrush, rect, format);
                        if (i == 2) e.Graphics.DrawString(txtCreditTotal.Text, rowsnfont, rowsnbrush, rect, format);
                        if (i == 5) e.Graphics.DrawString("مجـــاميــع", rowsnfont, rowsnbrush, rect, format);
                        e.Graphics.DrawRectangle(p, startX, startY, cellWidth, cellHeight);
                        e.Handled = true;
                        rowsnbrush.Dispose();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens the column search form for the double-clicked header without blocking the form.
        /// Numeric columns set isNum, and a read-only column sets enable_replace to 1; in read mode
        /// every column is read-only. An already open instance is closed first, so only one is open
        /// at a time.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = DGV_voucher.Columns[e.ColumnIndex].Index;
                frmColumnsSearch sr1 = new frmColumnsSearch();
                switch (col)
                {
                    case 1:
                    case 2:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 21:
                    case 22:
                    case 23:
                        sr1.isNum = true;
                        break;
                }
                if (DGV_voucher.Columns[col].ReadOnly == true) sr1.enable_replace = 1;
                sr1.lblColName.Text = DGV_voucher.Columns[col].HeaderText;
                sr1.dgv = DGV_voucher;
                if (DGV_voucher.CurrentCell != null) sr1.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                sr1.col = DGV_voucher.Columns[e.ColumnIndex].Index;
                var win = Application.OpenForms["frmColumnsSearch"];
                if (win != null) { win.Close(); }
                sr1.Show(this);
            }
        }
        /// <summary>
        /// The grid reuses one editing TextBox for all text cells. Removing the PreviewKeyDown
        /// handler before adding it keeps the handler from being attached twice, and the removal
        /// works because a new delegate for the same method and target compares equal. The
        /// autocomplete list is also rebuilt for each column, because the same control would
        /// otherwise keep the previous column's list.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl dtxb = e.Control as DataGridViewTextBoxEditingControl;
                dtxb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                dtxb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }
            // Each edit start in details, account, cost or project runs a new query for the
            // suggestion list.
            DataTable dt = new DataTable();
            if (DGV_voucher.CurrentCell.ColumnIndex == 5) dt = rec.get_remarks();
            if (DGV_voucher.CurrentCell.ColumnIndex == 3) dt = rec.get_acc_name();
            if (DGV_voucher.CurrentCell.ColumnIndex == 7) dt = cst.get_coast();
            if (DGV_voucher.CurrentCell.ColumnIndex == 9) dt = prj.get_all_prj_gen();
            AutoCompleteStringCollection acl = new AutoCompleteStringCollection();
            foreach (DataRow dr in dt.Rows)
            {
                if (DGV_voucher.CurrentCell.ColumnIndex == 5) acl.Add(dr[0].ToString());
                if (DGV_voucher.CurrentCell.ColumnIndex == 3) acl.Add(dr[1].ToString());
                if (DGV_voucher.CurrentCell.ColumnIndex == 7) acl.Add(dr[1].ToString());
                if (DGV_voucher.CurrentCell.ColumnIndex == 9) acl.Add(dr[0].ToString());
            }
            
            // Details and project suggestions come from column 0 of their tables, account and cost
            // suggestions from column 1. Every other column turns autocomplete off.
            if (DGV_voucher.CurrentCell.ColumnIndex == 5 || DGV_voucher.CurrentCell.ColumnIndex == 3 || DGV_voucher.CurrentCell.ColumnIndex == 7 || DGV_voucher.CurrentCell.ColumnIndex == 9)
            {
                TextBox autoText = e.Control as TextBox;
                if (autoText != null)
                {
                    autoText.AutoCompleteMode = AutoCompleteMode.Suggest;
                    autoText.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    autoText.AutoCompleteCustomSource = acl;
                }
            }
            else
            {
                TextBox autoText = e.Control as TextBox;
                if (autoText != null)
                {
                    autoText.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }
        ALTENIX.BL.Product prd = new ALTENIX.BL.Product();
        ALTENIX.BL.records rec = new ALTENIX.BL.records();
        ALTENIX.BL.Coast cst = new ALTENIX.BL.Coast();
        ALTENIX.BL.Project prj = new ALTENIX.BL.Project();
        /// <summary>
        /// Key handling for both the grid and its editing TextBox, in edit mode only. F12 runs the
        /// double-click lookup, F4, F5, Insert and F3 press the delete, duplicate, insert and
        /// close-balance buttons, F10 on the account column searches accounts, Return resolves
        /// typed codes and moves the cursor, and Ctrl+S sets the column after which Return wraps to
        /// the next row.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) return;
            string oldExpiryDate = "";
            // Holds the item code text as it was when the key arrived. The item lookups compare
            // with it and refill units and default price only when the code actually changed.
            oldExpiryDate=DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString();
            int row,rw, col;
            try
            {
                row = DGV_voucher.CurrentCell.RowIndex;
                rw = DGV_voucher.CurrentCell.RowIndex;
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                row = 0;
                rw = 0;
                col = 0;
            }
            if (e.KeyCode == Keys.F12)
            {                
                dataGridView1_CellDoubleClick(DGV_voucher, new DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
            }
            if (e.KeyCode == Keys.F4)
            {
                btnDelRow.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                btnDuplicate.PerformClick();
            }
            if (e.KeyCode == Keys.Insert)
            {
                btnInertRow.PerformClick();
            }
            if (e.KeyCode == Keys.F3)
            {
                txtCloseBalance.PerformClick();
            }
            if (e.KeyCode == Keys.Return) DGV_voucher.EndEdit();
            // Return in the debit column with a value jumps straight to the credit column of the
            // same row.
            if (e.KeyCode == Keys.Return && col == 1 && edit == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                DGV_voucher.CurrentCell = DGV_voucher[2, rw];
            }
            if (e.KeyCode == Keys.F10 && col == 3 && edit == 1)
            {
                DGV_voucher.EndEdit();
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    DGV_voucher.Rows[rw].Cells[3].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    DGV_voucher.Rows[rw].Cells[4].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                    DGV_voucher.CurrentCell = DGV_voucher[4, rw];
                }
            }
            // Return on a typed item code: exactly one match from search_get_prd fills the name
            // and the stored code and takes the unit index from column 3. A code with zero or
            // several matches opens the product search prefilled with the typed text.
            if (e.KeyCode == Keys.Return && col == 10 && edit == 1 && DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty)
                {
                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()).Rows[0][3].ToString());
                    DGV_voucher.CurrentRow.Cells[11].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[10].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()).Rows[0][0].ToString();
                    if (DGV_voucher.Rows[rw].Cells[13].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[rw].Cells[13].Value = "1";
                    // A blank Qty1 defaults to 1, and units and the default price are recalculated
                    // only if the code differs from the one held before the key.
                    if (DGV_voucher.Rows[rw].Cells[10].FormattedValue.ToString() != oldExpiryDate) str.FNgetPrdUnits(DGV_voucher.Rows[rw].Cells[10].Value.ToString(), UnitIndex, DGV_voucher.Rows[rw].Cells[13].FormattedValue.ToString(), DGV_voucher, rw, 12, 13, 14, 15, 1);
                    if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[rw].Cells[10].FormattedValue.ToString() != oldExpiryDate)
                    {
                        DGV_voucher.Rows[rw].Cells[16].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString(),UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }
                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                    DGV_voucher.CurrentCell = DGV_voucher[11, rw];
                }
                else
                {
                    if (DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty)
                    {
                        ALTENIX.PL.frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString();
                        ALTENIX.PL.frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (ALTENIX.PL.frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            DGV_voucher.Rows[rw].Cells[10].Value = ALTENIX.PL.frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[rw].Cells[11].Value = ALTENIX.PL.frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (DGV_voucher.Rows[rw].Cells[13].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[rw].Cells[13].Value = "1";
                            str.FNgetPrdUnits(DGV_voucher.Rows[rw].Cells[10].Value.ToString(), 1, DGV_voucher.Rows[rw].Cells[13].FormattedValue.ToString(), DGV_voucher, rw, 12, 13, 14, 15, 1);
                            if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[rw].Cells[10].FormattedValue.ToString() != oldExpiryDate)
                            {
                                DGV_voucher.Rows[rw].Cells[16].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString(),1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                            }
                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[11, rw];
                        }
                    }
                }
            }
            // Return on a typed account code: a single match from Search_acc_name fills the name
            // and the stored code and applies the one-project or several-projects rule; otherwise
            // the account search opens prefilled.
            if (e.KeyCode == Keys.Return && col == 3 && edit == 1 && DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                if (rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    DGV_voucher.CurrentRow.Cells[4].Value = rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[3].Value = rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString();
                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                    if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString()).Rows.Count == 1) DGV_voucher.Rows[rw].Cells[9].Value = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString()).Rows[0][1].ToString();
                    if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString()).Rows.Count > 1)
                    {
                        frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                        frmOK.get_Ok.lblText.ForeColor = Color.Black;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                        frmOK.get_Ok.ShowDialog();
                        btn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                        btn.lblText.BackColor = SystemColors.ButtonFace;
                        btn.ShowDialog();
                        if (btn.select == System.Windows.Forms.DialogResult.OK.GetHashCode())
                        {
                            ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                            try
                            {
                                if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                                {
                                    DGV_voucher.NotifyCurrentCellDirty(true);
                                    DGV_voucher.EndEdit();
                                    DGV_voucher.Rows[rw].Cells[9].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                    auto_size_col(DGV_voucher, 0);
                                }
                            }
                            catch
                            { }
                        }
                        
                    }
                }
                else
                {
                    if (DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                        PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString();
                        PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            DGV_voucher.Rows[rw].Cells[3].Value = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[rw].Cells[4].Value = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (acc.get_prj_Acc_in_Dely_in(PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count == 1) DGV_voucher.Rows[rw].Cells[9].Value = acc.get_prj_Acc_in_Dely_in(PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
                            if (acc.get_prj_Acc_in_Dely_in(PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count > 1)
                            {
                                frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                                frmOK.get_Ok.ShowDialog();
                                btn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                                btn.lblText.BackColor = SystemColors.ButtonFace;
                                btn.ShowDialog();
                                if (btn.select == System.Windows.Forms.DialogResult.OK.GetHashCode())
                                {
                                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                                    try
                                    {
                                        if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                                        {
                                            DGV_voucher.NotifyCurrentCellDirty(true);
                                            DGV_voucher.EndEdit();
                                            DGV_voucher.Rows[rw].Cells[9].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                            auto_size_col(DGV_voucher, 0);
                                        }
                                    }
                                    catch
                                    { }
                                }
                            }
                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                        }
                    }
                }

            }

            // Return on a typed cost code: a single match from get_coast_search fills code and
            // name; otherwise the cost search opens with the typed text.
            if (e.KeyCode == Keys.Return && col == 7 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                if (cst.get_coast_search(DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() != string.Empty)
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = cst.get_coast_search(DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString()).Rows[0][0].ToString();
                    DGV_voucher.CurrentRow.Cells[8].Value = cst.get_coast_search(DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString()).Rows[0][1].ToString();
                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                }
                else
                {
                    PL.Account.frmSearchCoast.get_Coast.mode = 1;
                    PL.Account.frmSearchCoast.get_Coast.txtSearch.Text = DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString();
                    PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                    if (PL.Account.frmSearchCoast.get_Coast.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[7].Value = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        DGV_voucher.CurrentRow.Cells[8].Value = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        row_num(DGV_voucher);
                        auto_size_col(DGV_voucher, 0);
                    }
                }
            }
            // Return on a typed project: a single match from get_all_prj_gen_search replaces the
            // text with the stored name; otherwise the project search opens.
            if (e.KeyCode == Keys.Return && col == 9 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                if (prj.get_all_prj_gen_search(DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString() != string.Empty)
                {
                    if (DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString() != string.Empty)
                    {
                        DGV_voucher.CurrentRow.Cells[9].Value = prj.get_all_prj_gen_search(DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString()).Rows[0][0].ToString();
                        row_num(DGV_voucher);
                        auto_size_col(DGV_voucher, 0);
                    }
                }
                else
                {
                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString();
                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                    if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[9].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                        row_num(DGV_voucher);
                        auto_size_col(DGV_voucher, 0);
                    }
                }
            }
            int i, j;
            // Ctrl+S records the current column as stopCol and shades every column after it
            // orange. If the current column is the last one, nothing is shaded and Return wraps
            // only at the end of the row.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {

                stopCol = DGV_voucher.CurrentCell.ColumnIndex;
                for (i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (j = stopCol + 1; j < DGV_voucher.ColumnCount; j++)

                        DGV_voucher.Columns[j].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    stopCol = 0;
                }
            }

            // Return navigation within the entry rows: it moves right over hidden columns and
            // wraps to column 1 of the next row after stopCol, or after the last column when
            // stopCol is 0. Reaching the totals row appends a row first, so the cursor always
            // lands on an entry row.
            if (e.KeyData == Keys.Return && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                DGV_voucher.EndEdit();
                int COUNT = 0;
                // Example: stopCol 5 gives COUNT 6. From column 3 the cursor moves right; from
                // column 5 it wraps to column 1 of the next row.
                if (stopCol == 0) COUNT = DGV_voucher.ColumnCount; else COUNT = stopCol + 1;

                int jj = DGV_voucher.CurrentCell.ColumnIndex;
                int ii = DGV_voucher.CurrentCell.RowIndex;
                int startRow = DGV_voucher.CurrentCell.RowIndex;
                if (jj < COUNT - 1)
                {
                    // Skips runs of hidden columns: with column 6 hidden and column 7 visible, a
                    // Return in column 5 lands in column 7.
                    for (j = jj; j < DGV_voucher.ColumnCount - 1; j++)
                        if (DGV_voucher.Columns[jj + 1].Visible == false)
                        {
                            jj++;
                        }
                    jj++;
                }
                else
                {
                    jj = 1;
                    ii++;
                }

                // The row below is the totals row, so a row is appended to dt1 and the grid
                // rebound; the old totals row becomes the next entry row.
                if (ii == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }
                try
                {
                    DGV_voucher.CurrentCell = DGV_voucher[jj, ii];
                }
                catch
                {
                    // If the target cell cannot become current, for instance because it is hidden,
                    // the cursor goes to column 1 of the row after that, adding a row first when
                    // it started on the last entry row.
                    if (startRow == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }

                    DGV_voucher.CurrentCell = DGV_voucher[1, ii + 1];
                }
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                DGV_voucher.EndEdit();
            }
        }

        /// <summary>
        /// Entering edit mode after the guards: UserCmdMsg("5", 3) or Einvoice.EnableEdit returning
        /// true ends the click, and the flag in chech_admin_user row 0 column 4 refuses with a
        /// read-only message. A posted entry must first be un-posted, which needs the flag in
        /// column 3, and declining ends the click.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("5",3)) return;
            if (Einvoice.EnableEdit(lblPost.Text)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {                
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                btn.lblText.Text = "الغاء ترحيل القيد الافتتاحي";
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.lblText.ForeColor = Color.Black;
                btn.ShowDialog();
                if (btn.select == 1)
                {
                    // Un-posting writes the not-posted status to the header and every line at
                    // once, before any edit is saved.
                    if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][3].ToString()))
                    {
                        frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    
                    acc.post_open_ent("غير مرحل", dtpDate.Value);
                    acc.post_ent_deteles("القيد الافتتاحي", "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                }
                else
                {
                    return;
                }
            }
            // An empty grid gets ten blank rows to edit.
            if (DGV_voucher.Rows.Count == 0)
            {
                for (int i = 0; i < 10; i++) dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
            }
            // resize_dgv ends by calling read(), so write() has to come after it, as it does at
            // the end of this method.
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            edit = 1;
            enable_btn();
            write();

        }
        /// <summary>
        /// Edit-mode state of the controls, mirroring Disable_btn: editing buttons on, Edit, Print
        /// and Export off, white backgrounds as the visual sign of edit mode. It first selects the
        /// first tab because the grid and the editing buttons are on it.
        /// </summary>
        private void enable_btn()
        {
            if (tabControl1.SelectedIndex != 0) tabControl1.SelectedIndex = 0;
            ALTENIX.BL.Gen gen = new BL.Gen();
            gen.update_all_balance();
            lblTaxPros.Visible = true;
            btnTaxPros.Enabled = true; 
            btnImportEnt.Enabled = true;
            btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false;
            txtRemarks.Enabled = true;
            dtpDate.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            txtCloseBalance.Enabled = true;
            btnDelRow.Enabled = true;
            btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;
            btnAddNewRow.Enabled = true;
            btnEmportFromExel.Enabled = true;
            btnExportToExel.Enabled = false;
            this.BackColor = System.Drawing.Color.White;
            tabPage1.BackColor = System.Drawing.Color.White;
            tabPage2.BackColor = System.Drawing.Color.White;
            DGV_voucher.BackgroundColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// Receives keys first because KeyPreview is set in load(). Return is suppressed and focus
        /// ends on the grid; F9 adds a row, F10 prints, Escape exits, F7 edits and F8 saves. In
        /// read mode Left and Right are marked handled.
        /// </summary>
        private void frmOpenEntry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
                DGV_voucher.Focus();
            }
            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }
            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnExit.PerformClick();
            }
            if (e.KeyCode == Keys.F7)
            {
                btnEdit.PerformClick();
            }
            if (e.KeyCode == Keys.F8)
            {
                btnSave.PerformClick();
            }
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0) e.Handled = true;


        }
        /// <summary>
        /// In edit mode Exit asks before discarding. Agreeing returns to read mode without
        /// reloading, so the unsaved values stay on screen until the next load. Outside edit mode
        /// it closes the form, which runs frmOpenEntry_FormClosing.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                btn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                btn.lblText.ForeColor = Color.Black;
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.ShowDialog();
                if (btn.select == 1)
                {
                    edit = 0;
                    read();
                    Disable_btn();
                }
                else
                {

                }
            }
            else Close();
        }
        /// <summary>
        /// The options are stored first, even when the close is then cancelled. In edit mode the
        /// user must confirm leaving without saving, or the close is cancelled.
        /// </summary>
        private void frmOpenEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
            if (edit == 1)
            {
                btn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                btn.lblText.ForeColor = Color.Black;
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.ShowDialog();
                if (btn.select != 1)
                {
                    e.Cancel = true;
                }
                else
                {
                    edit = 0;
                }
            }
        }
        /// <summary>
        /// Sets each cell's tooltip to its value text. A null value throws and is swallowed, so
        /// that cell's tooltip is left as it was.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }
        /// <summary>
        /// Right-click on the serial column in edit mode with row selection shows the row menu
        /// (delete, insert, move up, move down); right-click on any other column shows the column
        /// menu with the sum item, in either mode.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int col = 0;
            try
            {
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }
            if (e.Button == MouseButtons.Right && edit == 1 && col == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            if (DGV_voucher.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right && col != 0)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }
        /// <summary>
        /// F3 fills the current row with the amount that balances the entry. Both amounts are set
        /// to 0 and the totals recomputed; a negative balance then becomes the debit and a positive
        /// one the credit. Example: other rows debit 1,000 and credit 700 give a balance of 300, so
        /// this row gets credit 300 and the balance becomes 0. A zero balance leaves both cells at
        /// "0".
        /// </summary>
        private void txtCloseBalance_Click(object sender, EventArgs e)
        {
            int r = 0;
            try
            {
                r = DGV_voucher.CurrentCell.RowIndex;
                if (edit == 1) DGV_voucher.Rows[r].Cells[1].Value = "0";
                if (edit == 1) DGV_voucher.Rows[r].Cells[2].Value = "0";
                call_balance();
                if (edit == 1)
                {
                    call_balance();
                    if (Convert.ToDecimal(txtBalance.Text) < 0)
                    {
                        DGV_voucher.Rows[r].Cells[2].Value = "";
                        DGV_voucher.Rows[r].Cells[1].Value = (Convert.ToDecimal(txtBalance.Text) * -1).ToString();

                    }
                    if (Convert.ToDecimal(txtBalance.Text) > 0)
                    {
                        DGV_voucher.Rows[r].Cells[1].Value = "";
                        DGV_voucher.Rows[r].Cells[2].Value = (txtBalance.Text);
                    }
                    call_balance();
                }
            }
            catch { }
            // The same balancing on the second-currency debit and credit, using the
            // second-currency balance from txtBalance1.
            try
            {
                r = DGV_voucher.CurrentCell.RowIndex;
                if (edit == 1) DGV_voucher.Rows[r].Cells[22].Value = "0";
                if (edit == 1) DGV_voucher.Rows[r].Cells[23].Value = "0";
                call_balance();
                if (edit == 1)
                {
                    call_balance();
                    if (Convert.ToDecimal(txtBalance1.Text) < 0)
                    {
                        DGV_voucher.Rows[r].Cells[23].Value = "";
                        DGV_voucher.Rows[r].Cells[22].Value = (Convert.ToDecimal(txtBalance1.Text) * -1).ToString();

                    }
                    if (Convert.ToDecimal(txtBalance1.Text) > 0)
                    {
                        DGV_voucher.Rows[r].Cells[22].Value = "";
                        DGV_voucher.Rows[r].Cells[23].Value = (txtBalance1.Text);
                    }
                    call_balance();
                }
            }
            catch { }
        }
        /// <summary>
        /// Deletion by the Delete key is always cancelled, so rows are removed only through
        /// btnDelRow, which asks for confirmation and keeps the totals row.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }
        /// <summary>
        /// The options are stored first. In read mode everything reloads; in edit mode only column
        /// visibility is reapplied, so unsaved rows survive a reload.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            set_optons();
            if (edit == 0) load(); else read_col_option();
            tabControl1.SelectedIndex = 0;
            auto_size_col(DGV_voucher, 0);
        }
        /// <summary>
        /// Swaps the selected row's values, column by column, with the row above and moves the
        /// selection up with it. It needs row selection, because with no selected row
        /// SelectedRows[0] throws and the caller's catch ignores the press. The first row does not
        /// move.
        /// </summary>
        private void row_up()
        {
            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    var value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value = value;
                }
                int index = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[index - 1].Selected = true;
            }
        }
        /// <summary>
        /// Mirror of row_up; the stop at Rows.Count − 2 keeps the last entry row from being swapped
        /// with the totals row.
        /// </summary>
        private void row_down()
        {
            if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    var value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value = value;
                }
                int index = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[index + 1].Selected = true;
            }
        }
        /// <summary>
        /// Moves only in edit mode, renumbers afterwards, and swallows the failure when no row is
        /// selected.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down();
                row_num(DGV_voucher);
            }
            catch { }
        }
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_up();
                row_num(DGV_voucher);
            }
            catch { }
        }
        /// <summary>
        /// Inserts a blank row above the current one. A row is appended to dt1, values are shifted
        /// down one row from the bottom to the current row as formatted text, and the current row
        /// is cleared except its serial. Example: entries 0 to 2 plus totals row 3 with the cursor
        /// on row 1 give old row 1 on row 2, old row 2 on row 3, a blank row 1 and a new blank
        /// totals row 4.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                int index = DGV_voucher.CurrentCell.RowIndex;
                for (int i = DGV_voucher.RowCount - 1; i > index; i--)
                {
                    for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                    {
                        DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }
                for (int i = 1; i < DGV_voucher.Columns.Count; i++)
                {
                    DGV_voucher.Rows[index].Cells[i].Value = "";
                }
                row_num(DGV_voucher);
            }
        }
        /// <summary>
        /// Copies the current cell's value down to every later entry row in the same column, in
        /// edit mode only and never from the serial column. Account code and account name are
        /// copied as a pair, and the totals row is not touched.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int index = DGV_voucher.CurrentCell.RowIndex;
            int col = DGV_voucher.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 0 || col == 0) return;
                for (int i = index + 1; i < DGV_voucher.RowCount - 1; i++) DGV_voucher.Rows[i].Cells[col].Value = DGV_voucher.Rows[index].Cells[col].Value;

                if (col == 3)
                    for (int i = index + 1; i < DGV_voucher.RowCount - 1; i++)
                    {
                        DGV_voucher.Rows[i].Cells[col].Value = DGV_voucher.Rows[index].Cells[col].Value;
                        DGV_voucher.Rows[i].Cells[col + 1].Value = DGV_voucher.Rows[index].Cells[col + 1].Value;
                    }
                if (col == 4)
                    for (int i = index + 1; i < DGV_voucher.RowCount - 1; i++)
                    {
                        DGV_voucher.Rows[i].Cells[col].Value = DGV_voucher.Rows[index].Cells[col].Value;
                        DGV_voucher.Rows[i].Cells[col - 1].Value = DGV_voucher.Rows[index].Cells[col - 1].Value;
                    }

            }
            catch { }
        }
        /// <summary>
        /// F5 copies into the current cell the value of the nearest earlier row that is not empty
        /// in that column. Example: current row 4, rows 3 and 2 empty, row 1 filled, so row 1's
        /// value is copied. Account code and name, and cost code and name, are copied as pairs.
        /// With no filled earlier row the index runs past the top and the catch leaves the cell
        /// unchanged.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int index = DGV_voucher.CurrentCell.RowIndex;
                    int col = DGV_voucher.CurrentCell.ColumnIndex;
                    for (int i = 0; i < DGV_voucher.Rows.Count; i++)
                    {
                        if (DGV_voucher.Rows[index - 1].Cells[col].Value.ToString() == string.Empty) index--;
                    }
                    DGV_voucher.CurrentRow.Cells[col].Value = DGV_voucher.Rows[index - 1].Cells[col].Value;
                    if (col == 3)
                    {
                        DGV_voucher.CurrentRow.Cells[col].Value = DGV_voucher.Rows[index - 1].Cells[col].Value;
                        DGV_voucher.CurrentRow.Cells[col + 1].Value = DGV_voucher.Rows[index - 1].Cells[col + 1].Value;
                    }
                    if (col == 4)
                    {
                        DGV_voucher.CurrentRow.Cells[col].Value = DGV_voucher.Rows[index - 1].Cells[col].Value;
                        DGV_voucher.CurrentRow.Cells[col - 1].Value = DGV_voucher.Rows[index - 1].Cells[col - 1].Value;
                    }
                    if (col == 7)
                    {
                        DGV_voucher.CurrentRow.Cells[col].Value = DGV_voucher.Rows[index - 1].Cells[col].Value;
                        DGV_voucher.CurrentRow.Cells[col + 1].Value = DGV_voucher.Rows[index - 1].Cells[col + 1].Value;
                    }
                    if (col == 8)
                    {
                        DGV_voucher.CurrentRow.Cells[col].Value = DGV_voucher.Rows[index - 1].Cells[col].Value;
                        DGV_voucher.CurrentRow.Cells[col - 1].Value = DGV_voucher.Rows[index - 1].Cells[col - 1].Value;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Deletes the selected rows after confirmation, keeping the totals row. A grid holding
        /// only the totals row is left alone, and only a `select` of 0 cancels. On the bound grid,
        /// removing a row also removes it from dt1.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (DGV_voucher.Rows.Count == 1) return;
            btn.lblText.Text = "الغاء سطر /اسطر ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 0)
            {

            }
            else
            {
                try
                {
                    foreach (DataGridViewRow r in DGV_voucher.SelectedRows)
                    {
                        if (r.Index == DGV_voucher.Rows.Count - 1)
                        {
                        }
                        else
                            DGV_voucher.Rows.Remove(r);
                    }
                    row_num(DGV_voucher);
                }
                catch { }
            }
        }
        /// <summary>
        /// Appends a row to dt1. The new row becomes the totals row and the former totals row, now
        /// second-to-last, becomes an entry row that receives the cursor in its debit cell.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
                row_num(DGV_voucher);
                call_balance();
            }
        }
        /// <summary>
        /// The four row-menu items press the matching buttons, so they follow the same edit-mode
        /// and confirmation rules.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            btnDelRow.PerformClick();
        }
        private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnInertRow.PerformClick();
        }
        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveUp.PerformClick();
        }
        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveDown.PerformClick();
        }
        /// <summary>
        /// The import menu opens relative to the button, offering a whole-table import or a
        /// single-column import.
        /// </summary>
        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            contextMenuImprtExel.Show(btnEmportFromExel, new Point(btnEmportFromExel.Width, btnEmportFromExel.Width));
        }
        /// <summary>
        /// The export form receives the grid itself and the window title.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmExportToExel ee = new frmExportToExel();
            ee.dgv = DGV_voucher;
            ee.titl = this.Text;
            ee.ShowDialog();
        }
        #region print
        /// <summary>
        /// Printing is refused for a not-posted entry when get_admin_option row 0 column 2 is
        /// false. Otherwise getFastReportRpt row 0 column 0 decides the engine: false prints
        /// through Access on a background worker behind the loading form, true runs PrintFastReport
        /// directly and reports any failure.
        /// </summary>
        public void callPrint()
        {
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text=="غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                BackgroundWorker w = null;

                w = new BackgroundWorker();
                w.DoWork += new DoWorkEventHandler(Print_DoWork);
                w.RunWorkerAsync();
                // ShowDialog throws if the form is already visible, so the shared loading form is
                // hidden first in case an earlier use left it shown.
                frmLoading1.get_loading.Visible = false;
                frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();
            }
            else
            {
                try
                {
                    PrintFastReport();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Like worker_DoWork, the print work is sent to the UI thread with Invoke, and the loading
        /// form is closed afterwards whether or not print() failed, which releases ShowDialog in
        /// callPrint.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(delegate
            {
                try
                {
                    print();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                frmLoading1.get_loading.Close();
            }));
        }
        /// <summary>
        /// Print asks for printer and copies first and goes on only when `select` is 1; preview
        /// skips that dialog.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1) callPrint();
        }
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            PrintMode = "prevew";
            callPrint();
        }
        /// <summary>
        /// Doubles single quotes so a value stays inside a quoted SQL or DataTable-filter literal,
        /// for example it's becomes it''s; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        /// <summary>
        /// Access-based printing: clears the Print table, writes one row per entry row with grid
        /// columns 0 to 19 in F1 to F20, then the date, both totals and cardvalid. It then opens
        /// the report named in get_report() row 25 column 1 from the report database set in
        /// reportDir, printing the chosen number of copies or showing a preview.
        /// </summary>
        private void print()
        {
            string cardvalid = "";
            if (gen.getCurrentJournalVocherOP("القيد الافتتاحي").Rows.Count > 0) cardvalid = gen.getCurrentJournalVocherOP("القيد الافتتاحي").Rows[0][0].ToString();

            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();

            frmLoading1.get_loading.Update();
            // The Access application is started before the connection opens, so the failure path
            // below has to quit it.
            Microsoft.Office.Interop.Access.Application appobj = new Microsoft.Office.Interop.Access.Application();
            ALTENIX.BL.Gen gn = new BL.Gen();
            string report = gn.get_report().Rows[25][1].ToString();
            ALTENIX.DAL.DataAccessLayer1 connection = new DAL.DataAccessLayer1();
            gn.add_owner_to_rep();
            
            try
            {
                connection.open();
            }
            catch
            {
                appobj.CloseCurrentDatabase();
                appobj.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                appobj = null;
                return;
            }
            // Clearing the table first means the report shows only this entry's rows; the totals
            // row is left out by the loop bound.
            connection.ExecuteCommand("DELETE FROM Print");
            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
            {

                connection.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,F23,f80)" +
"VALUES('" + SqlText(DGV_voucher.Rows[i].Cells[0].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[1].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[5].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[7].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[8].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[9].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[10].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[11].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[12].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[13].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[14].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[15].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[16].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[17].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[18].Value.ToString()) + "','" +
SqlText(DGV_voucher.Rows[i].Cells[19].Value.ToString()) + "','" +
SqlText(dtpDate.Text) + "','" +
SqlText(txtDebitTotal.Text) + "','" +
SqlText(txtCreditTotal.Text) + "','" +
SqlText(cardvalid) + "')");
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            connection.close();


            if (PrintMode == "print")
            {

                appobj.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                appobj.DoCmd.OpenReport(report, Microsoft.Office.Interop.Access.AcView.acViewPreview, System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, System.Type.Missing);
                appobj.Visible = false;
                try
                {
                    // The copy count comes from the printer dialog; an unparsable count or a print
                    // error is swallowed, and Access is closed either way.
                    for (int j = 0; j < System.Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); j++)
                        appobj.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, System.Type.Missing, System.Type.Missing,
                            Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, System.Type.Missing, System.Type.Missing);
                }
                catch
                {
                }
                appobj.CloseCurrentDatabase();
                appobj.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                appobj = null;
            }
            else
            {
                // In preview mode Access is left open, visible and maximised for the user to
                // close.
                appobj.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                appobj.Visible = true;
                appobj.DoCmd.OpenReport(report, Microsoft.Office.Interop.Access.AcView.acViewPreview, System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, System.Type.Missing);
                appobj.DoCmd.Maximize();
            }
        }
        #endregion


        /// <summary>
        /// The column widths are recomputed when the form is entered and whenever a row is left, to
        /// follow size changes and content edits.
        /// </summary>
        private void frmOpenEntry_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }
        /// <summary>
        /// Walks the control tree recursively, returning descendants before direct children, and
        /// keeps only controls whose runtime type equals `type` exactly. The result is a deferred
        /// query that runs when it is enumerated.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }
        /// <summary>
        /// True until the first Shown has completed, so the extra sizing pass below happens once.
        /// </summary>
        Boolean isLoading = true;
        private void frmOpenEntry_Shown(object sender, EventArgs e)
        {
            
            // Lets the form finish painting before the long load blocks the UI thread.
            Application.DoEvents();
            load();
            if(isLoading)auto_size_col(DGV_voucher, 0);
            isLoading = false;
            dateTextValidate(dtpDate);
            TabControl tb = new TabControl();
            // Without the permission in getUserSecureCmdPermission("5") row 0 column 5, the
            // options tab is moved into a TabControl that is never added to the form, which takes
            // the tab out of view while its check boxes keep their values.
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("5").Rows[0][5].ToString()))
            {
                tabPage2.Parent = tb;
                tabControl1.Refresh();

            }
        }
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            // A date shown blank or as all zeros in the picker's dd/MM/yyyy format is replaced by
            // the current date and time.
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty) dtp.Value = System.DateTime.Now;
        }
        /// <summary>
        /// 0 means no Ctrl+S stop column is set; PreviewKeyDown sets it and DataBindingComplete
        /// reads it.
        /// </summary>
        int stopCol = 0;
        /// <summary>
        /// Each rebind, such as appending a row, raises this event, and the orange shading after
        /// stopCol is reapplied to match it.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol != 0)
            {
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int j = stopCol + 1; j < DGV_voucher.ColumnCount; j++)

                        DGV_voucher.Columns[j].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch { stopCol = 0; }
            }
        }
        /// <summary>
        /// Imports the opening entry through frmImportopenEnt with EntType "OpenEnt". On selection
        /// dt1 is replaced by the returned table, padded like get_open_ent with a trailing totals
        /// row, then options, balance and sizing are applied. It ends with write() because
        /// resize_dgv locked the grid.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmImportopenEnt frm = new frmImportopenEnt();
            frm.lblSubject.Text= "جلب القيد الافتتاحي من السنة السابقة";
            frm.lblTitle.Text = "جلب القيد الختامي من قاعدة البيانات السابقة المحددة في اعدادات البرنامج وتركيبه كقيد افتتاحي للسنة الحالية";
            frm.EntType = "OpenEnt";
            frm.ShowDialog();
            if (frm.selected == 1)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    // As in get_open_ent, clearing a bound grid's rows throws, and the catch lets
                    // the import continue.
                    DGV_voucher.Rows.Clear();
                    DGV_voucher.Columns.Clear();
                }
                catch
                {
                }
                try
                {
                    dt1.Rows.Clear();
                    dt1.Columns.Clear();
                }
                catch
                {
                }
                // The imported table replaces dt1; the old table was emptied just before, so
                // nothing from it survives.
                dt1 = frm.dtOpenEnt;
                if (dt1.Rows.Count == 0)
                {
                    dt1.Rows.Add();
                    dt1.Rows.Add();
                    row_num(DGV_voucher);
                }
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                read_option();
                read_col_option();
                call_balance();
                auto_size_col(DGV_voucher, 0);
                resize_dgv(DGV_voucher);
                call_balance();
                row_num(DGV_voucher);
                write();
            }
        }

        /// <summary>
        /// Replaces the tax rows. The tax account comes from get_Tax_option_in_tax_list row 0, and
        /// an empty account stops with a message. After frmTaxProcess is confirmed, every row with
        /// that account is deleted and new debit and/or credit rows with the tax account's code and
        /// name are added for the non-zero amounts it returned.
        /// </summary>
        private void btnTaxPros_Click(object sender, EventArgs e)
        {
            string AccCode = tax.get_Tax_option_in_tax_list().Rows[0][0].ToString();

            if (AccCode == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "حساب الضريبة في القيود غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmTaxProcess frm = new frmTaxProcess();
                frm.EntDate = dtpDate.Value;
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // Looping from the end keeps the indexes valid, because Delete removes a row
                    // in the Added state at once. AcceptChanges then removes the rows that were
                    // only marked as deleted.
                    for (int i = dt1.Rows.Count - 1; i >= 0; i--)
                    {
                       System.Data.DataRow row = dt1.Rows[i];
                       if  (row["رمز الحساب"].ToString() == AccCode)
                         row.Delete();
                    }
                    dt1.AcceptChanges();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                    if (Convert.ToDecimal(frm.txtDebit.Text) != 0)
                    {
                        // btnAddNewRow turns the current totals row into an entry row, so
                        // Rows.Count − 2 is the row just added. It adds only in edit mode, and
                        // this button is enabled only in edit mode.
                        btnAddNewRow.PerformClick();
                        DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].Value = frm.txtDebit.Text;
                        DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[3].Value = tax.get_Tax_option_in_tax_list().Rows[0][0].ToString();
                        DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[4].Value = tax.get_Tax_option_in_tax_list().Rows[0][1].ToString();
                    }
                    if (Convert.ToDecimal(frm.txtCredit.Text) != 0)
                    {
                        btnAddNewRow.PerformClick();
                        DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[2].Value = frm.txtCredit.Text;
                        DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[3].Value = tax.get_Tax_option_in_tax_list().Rows[0][0].ToString();
                        DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[4].Value = tax.get_Tax_option_in_tax_list().Rows[0][1].ToString();
                    }
                    call_balance();
                }
            }
        }


        /// <summary>
        /// The column menu's sum is left to Gen.col_sum, which receives the whole grid.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen chk = new ALTENIX.BL.Gen();
            chk.col_sum(DGV_voucher);
        }

        /// <summary>
        /// Whole-table Excel import. dt1 is copied into an untyped table with the same number of
        /// columns, the dialog grid is bound to it and emptied so it starts with the columns only,
        /// and the numeric, account, item, cost and project column indexes are passed in. On
        /// confirmation the returned table replaces dt1, gets a totals row, loses its fully empty
        /// rows, and has debit and credit shown in the "n" format.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            DataTable CopyedDT = new System.Data.DataTable();
            CopyedDT.Columns.Clear();
            for (int i = 0; i < dt1.Columns.Count; i++)
                CopyedDT.Columns.Add();
            foreach (DataRow r in dt1.Rows)
            {
                CopyedDT.Rows.Add(r.ItemArray);
            }
            try
            {
                frmImportFromExel fre = new frmImportFromExel();
                fre.dataGridView1.DataSource = CopyedDT;
                fre.colCount = dt1.Columns.Count;
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    fre.col[i] = DGV_voucher.Columns[i].HeaderText;
                }
                // Removing the rows from the dialog grid also removes them from CopyedDT, so the
                // dialog keeps only the column layout.
                for (int i = fre.dataGridView1.Rows.Count - 1; i >= 0; i--)
                {
                    fre.dataGridView1.Rows.RemoveAt(i);
                }
                fre.num[0] = 1;
                fre.num[1] = 2;
                fre.num[2] = 13;
                fre.num[3] = 15;
                fre.num[4] = 16;
                fre.num[5] = 21;
                fre.num[6] = 22;
                fre.num[7] = 23;
                fre.num[8] = 28;
                fre.num[9] = 29;
                fre.AccID = 3;
                fre.prdID = 10;
                fre.Cost = 7;
                fre.Prj = 9;
                fre.ShowDialog();
                if (fre.select == 1)
                {
                    dt1 = fre.dt;
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    // A row counts as empty only if every cell is null or empty text; after
                    // RemoveAt the index steps back so the row that moved up is checked too. The
                    // totals row is excluded by the loop bound.
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        bool isEmpty = true;
                        for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                        {
                            var Celval = DGV_voucher.Rows[i].Cells[j].Value;
                            if (Celval != null && Celval.ToString().Length > 0)
                            {
                                isEmpty = false;
                                break;
                            }
                        }

                        if (isEmpty)
                        {
                            DGV_voucher.Rows.RemoveAt(i--);
                        }
                    }
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                    row_num(DGV_voucher);
                    // The "n" format gives the culture's default decimals here, not the Point_DT
                    // pattern; later edits in these cells reformat them through Decimal_Point.
                    for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
                    {
                        if(DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) DGV_voucher.Rows[i].Cells[1].Value = Convert.ToString(string.Format("{0:n}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[1].Value.ToString()))); 
                        if(DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty) DGV_voucher.Rows[i].Cells[2].Value = Convert.ToString(string.Format("{0:n}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[2].Value.ToString()))); 
                    }
                            
            
                }
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Single-column Excel import. The dialog lists every visible column except the serial as
        /// "index-header", gets the grid and dt1 to fill, and on success the form renumbers,
        /// resizes, unlocks through write() and recalculates.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            frmImportSpecColExcel fm = new frmImportSpecColExcel();
            fm.num[0] = 1;
            fm.num[1] = 2;
            fm.num[2] = 13;
            fm.num[3] = 15;
            fm.num[4] = 16;
            fm.num[5] = 21;
            fm.num[6] = 22;
            fm.num[7] = 23;
            fm.num[8] = 28;
            fm.num[9] = 29;
            fm.AccID = 3;
            fm.prdID = 10;
            fm.Cost = 7;
            fm.Prj = 9;
            for (int i = 1; i < DGV_voucher.Columns.Count; i++)
            {
                if(DGV_voucher.Columns[i].Visible==true)fm.ListColTrg.Items.Add(DGV_voucher.Columns[i].Index+"-"+DGV_voucher.Columns[i].HeaderText);
            }
            // Columns 1 to 5 are never hidden by read_col_option, so the list always has entries
            // and index 0 is valid.
            fm.ListColTrg.SelectedIndex = 0;
            fm.dgv = DGV_voucher;
            fm.dt1 = dt1;
            fm.ShowDialog();
            if (fm.select)
            {
                Cursor.Current = Cursors.WaitCursor;
                row_num(DGV_voucher);
                resize_dgv(DGV_voucher);
                write();
                call_balance();
            }
        }

        /// <summary>
        /// Opens the template chooser for the "OpeningEntry" voucher with book "1".
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            frmFastReportVoucher frp = new frmFastReportVoucher();
            frp.voucher = "OpeningEntry";
            frp.book = "1";
            frp.RptNum1 = true;
            frp.lblRbtTitle1.Text = "القيد الافتتاحي";
            frp.ShowDialog();
        }

        /// <summary>
        /// FastReport printing. The company logo bytes from get_logo are written to logo.png, and a
        /// flat table with one row per entry row is built, repeating the company header, date,
        /// remarks, totals and journal number on every row. That table is registered as ALTENIX for
        /// the template named by getFastReportVoucher, then printed with the chosen copies or shown
        /// in the preview form.
        /// </summary>
        private void PrintFastReport()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.Data.DataTable CoTable = new System.Data.DataTable();
            CoTable = gen.get_owner();
            FastReport.Report FrRpt = new FastReport.Report();
            System.Data.DataTable GenTable = new System.Data.DataTable();
            System.Data.DataTable logo = new System.Data.DataTable();
            logo = gen.get_logo();
            string path = "";
            try
            {
                // Any old logo file is deleted first, so a company without a logo does not show
                // the previous image; a failure to delete is ignored.
                if (System.IO.File.Exists("logo.png")) System.IO.File.Delete("logo.png");

            }
            catch
            {
            }
            try
            {
                if (logo.Rows[0][0] != System.DBNull.Value)
                {
                    byte[] image = (byte[])logo.Rows[0][0];
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(image);
                    System.IO.FileStream fs = new System.IO.FileStream("logo.png", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    ms.WriteTo(fs);
                    fs.Close();
                    ms.Close();

                }
            }
            catch
            {
            }
            try
            {
                // The logo is written relative to the current directory while the report receives
                // a path under the application's base directory; the two point to the same file
                // when the program runs from its base directory.
                path = (AppDomain.CurrentDomain.BaseDirectory + "\\logo.png");
            }
            catch { }
            string entryno = "";
            if (gen.getCurrentJournalVocherOP("القيد الافتتاحي").Rows.Count > 0) entryno = gen.getCurrentJournalVocherOP("القيد الافتتاحي").Rows[0][0].ToString();
            string qrcodeim = gen.generateVoucherBarcode("القيد الافتتاحي").Rows[0][0].ToString();
            GenTable.Rows.Clear();
            GenTable.Columns.Clear();
            // These column names are the field names the report files read from the data source
            // registered as ALTENIX; renaming one breaks every template that uses it.
            GenTable.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(System.String));
            GenTable.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(System.String));
            GenTable.Columns.Add("التلفون Tel", typeof(System.String));
            GenTable.Columns.Add("الفاكس Fax", typeof(System.String));
            GenTable.Columns.Add("العنوان عربي Adress Arabic", typeof(System.String));
            GenTable.Columns.Add("العنوان انجليزي Adress Engilish", typeof(System.String));
            GenTable.Columns.Add("صندوق البريد PoBox", typeof(System.String));
            GenTable.Columns.Add("الرقم الضريبي Tax No", typeof(System.String));
            GenTable.Columns.Add("شعار المنشأة Logo", typeof(System.String));
            GenTable.Columns.Add("المستخدم الحالي Current user", typeof(System.String));
            GenTable.Columns.Add("التاريخ Date", typeof(System.String));
            GenTable.Columns.Add("رقم قيد اليومية Journal entry number", typeof(System.String));
            GenTable.Columns.Add("ملاخظات Remarks", typeof(System.String));
            GenTable.Columns.Add("مجموع مدين Debit Total", typeof(System.String));
            GenTable.Columns.Add("مجموع دائن Credit Total", typeof(System.String));
            GenTable.Columns.Add("مدين Debit", typeof(System.String));
            GenTable.Columns.Add("دائن Credit", typeof(System.String));
            GenTable.Columns.Add("رمز الحساب AccID", typeof(System.String));
            GenTable.Columns.Add("اسم الحساب AccName", typeof(System.String));
            GenTable.Columns.Add("بيان القيد المالي details", typeof(System.String));
            GenTable.Columns.Add("المستند Document", typeof(System.String));
            GenTable.Columns.Add("رمز مركز الكلفة Cost Center ID", typeof(System.String));
            GenTable.Columns.Add("اسم مركز الكلفة Cost Center Name", typeof(System.String));
            GenTable.Columns.Add("المشروع Project", typeof(System.String));
            GenTable.Columns.Add("رمز المادة PrdID", typeof(System.String));
            GenTable.Columns.Add("اسم المادة PrdName", typeof(System.String));
            GenTable.Columns.Add("الوحدة Unit", typeof(System.String));
            GenTable.Columns.Add("كمية1 Qty1", typeof(System.String));
            GenTable.Columns.Add("كمية2 Qty2", typeof(System.String));
            GenTable.Columns.Add("كمية3 Qty3", typeof(System.String));
            GenTable.Columns.Add("السعر Price", typeof(System.String));
            GenTable.Columns.Add("القيمة Total", typeof(System.String));
            GenTable.Columns.Add("الرف Rack", typeof(System.String));
            GenTable.Columns.Add("المستودع Warehouse", typeof(System.String));
            GenTable.Columns.Add("العملة Currency", typeof(System.String));
            GenTable.Columns.Add("التعادل CurrencyEQ", typeof(System.String));
            GenTable.Columns.Add("مدين عملة ثانية Debit Currency", typeof(System.String));
            GenTable.Columns.Add("دائن عملة ثانية Credit Currency", typeof(System.String));

            // The loop stops before the totals row, and each field copies the grid cell's
            // displayed text, so the amounts appear in the report as formatted on screen.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                GenTable.Rows.Add();
                GenTable.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = CoTable.Rows[0][0].ToString();
                GenTable.Rows[i]["اسم المنشأة انجليزي Company Name English"] = CoTable.Rows[0][1].ToString();
                GenTable.Rows[i]["التلفون Tel"] = CoTable.Rows[0][2].ToString();
                GenTable.Rows[i]["الفاكس Fax"] = CoTable.Rows[0][3].ToString();
                GenTable.Rows[i]["العنوان عربي Adress Arabic"] = CoTable.Rows[0][4].ToString();
                GenTable.Rows[i]["العنوان انجليزي Adress Engilish"] = CoTable.Rows[0][5].ToString();
                GenTable.Rows[i]["صندوق البريد PoBox"] = CoTable.Rows[0][6].ToString();
                GenTable.Rows[i]["الرقم الضريبي Tax No"] = CoTable.Rows[0][15].ToString();
                GenTable.Rows[i]["شعار المنشأة Logo"] = path;
                GenTable.Rows[i]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
                GenTable.Rows[i]["ملاخظات Remarks"] = txtRemarks.Text;
                GenTable.Rows[i]["التاريخ Date"] = dtpDate.Text;
                GenTable.Rows[i]["رقم قيد اليومية Journal entry number"] = entryno;
                GenTable.Rows[i]["مجموع مدين Debit Total"] = txtDebitTotal.Text;
                GenTable.Rows[i]["مجموع دائن Credit Total"] = txtCreditTotal.Text;
                GenTable.Rows[i]["مدين Debit"] = DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                GenTable.Rows[i]["دائن Credit"] = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();
                GenTable.Rows[i]["رمز الحساب AccID"] = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                GenTable.Rows[i]["اسم الحساب AccName"] = DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                GenTable.Rows[i]["بيان القيد المالي details"] = DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                GenTable.Rows[i]["المستند Document"] = DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();
                GenTable.Rows[i]["رمز مركز الكلفة Cost Center ID"] = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                GenTable.Rows[i]["اسم مركز الكلفة Cost Center Name"] = DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString();
                GenTable.Rows[i]["المشروع Project"] = DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();
                GenTable.Rows[i]["رمز المادة PrdID"] = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                GenTable.Rows[i]["اسم المادة PrdName"] = DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString();
                GenTable.Rows[i]["الوحدة Unit"] = DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString();
                GenTable.Rows[i]["كمية1 Qty1"] = DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString();
                GenTable.Rows[i]["كمية2 Qty2"] = DGV_voucher.Rows[i].Cells[14].FormattedValue.ToString();
                GenTable.Rows[i]["كمية3 Qty3"] = DGV_voucher.Rows[i].Cells[15].FormattedValue.ToString();
                GenTable.Rows[i]["السعر Price"] = DGV_voucher.Rows[i].Cells[16].FormattedValue.ToString();
                GenTable.Rows[i]["القيمة Total"] = DGV_voucher.Rows[i].Cells[17].FormattedValue.ToString();
                GenTable.Rows[i]["الرف Rack"] = DGV_voucher.Rows[i].Cells[18].FormattedValue.ToString();
                GenTable.Rows[i]["المستودع Warehouse"] = DGV_voucher.Rows[i].Cells[19].FormattedValue.ToString();
                GenTable.Rows[i]["العملة Currency"] = DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString();
                GenTable.Rows[i]["التعادل CurrencyEQ"] = DGV_voucher.Rows[i].Cells[21].FormattedValue.ToString();
                GenTable.Rows[i]["مدين عملة ثانية Debit Currency"] = DGV_voucher.Rows[i].Cells[22].FormattedValue.ToString();
                GenTable.Rows[i]["دائن عملة ثانية Credit Currency"] = DGV_voucher.Rows[i].Cells[23].FormattedValue.ToString();
            }
            FrRpt.Load(System.AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("OpeningEntry", "1").Rows[0][0].ToString());
            // The name ALTENIX is the data source name that the template's fields refer to,
            // alongside the column names above.
            FrRpt.RegisterData(GenTable, "ALTENIX");
            FrRpt.PrintSettings.ShowDialog = false;
            // "print" sends the report straight to the printer with the copy count from the
            // printer dialog; "prevew" turns the print dialog back on and prepares the report into
            // the preview form, which stays open on its own.
            if (PrintMode == "print")
            {
                FrRpt.PrintSettings.Copies = System.Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                FrRpt.Print();
            }
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew frp = new frmFastReportPrintPrevew();
                FrRpt.PrintSettings.ShowDialog = true;
                FrRpt.Preview = frp.preview1;
                FrRpt.Prepare();
                FrRpt.ShowPrepared();

                frp.Show();

            }
        }

        /// <summary>
        /// Keeps the English status label in step with the three status values; any other text
        /// leaves the English label unchanged.
        /// </summary>
        private void lblPost_TextChanged(object sender, EventArgs e)
        {
            if (lblPost.Text == "مرحل") lblPostEn.Text = "Posted";
            if (lblPost.Text == "غير مرحل") lblPostEn.Text = "Not Posted";
            if (lblPost.Text == "مجمّد") lblPostEn.Text = "Frozen";
        }

        /// <summary>
        /// Posting code colours only lblPost; this copies the colour so the English label always
        /// matches.
        /// </summary>
        private void lblPost_BackColorChanged(object sender, EventArgs e)
        {
            lblPostEn.BackColor = lblPost.BackColor;
        }

        /// <summary>
        /// Runs before Shown, so the English status label is visible only under the "en" language
        /// setting.
        /// </summary>
        private void frmOpenEntry_Load(object sender, EventArgs e)
        {
            if (ALTENIX.Properties.Settings.Default.language == "en") lblPostEn.Visible = true; else lblPostEn.Visible = false;
        }

        /// <summary>
        /// Full-screen toggle state: the grid's size and position are saved before docking so they
        /// can be restored exactly, because Dock.Fill discards the designer layout.
        /// </summary>
        bool IsFallScreen = false;
        int dgvW, dgvH, dgvLocX, dgvLocY;
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (IsFallScreen == false)
            {
                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;
                // Fill docks the grid inside its parent, the first tab page; BringToFront puts it
                // above the sibling buttons and labels there.
                DGV_voucher.Dock = DockStyle.Fill;
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = global::ALTENIX.Properties.Resources.window_no_full_screen_icon;

            }
            else
            {
                // Undocking comes first so the saved size and location can then be applied.
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new Size(dgvW, dgvH);
                DGV_voucher.Location = new Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = global::ALTENIX.Properties.Resources.window_full_screen_icon;
            }
        }
        
    }   

}
