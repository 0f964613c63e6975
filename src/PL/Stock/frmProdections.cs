/*
 * Runs a production voucher screen with two item grids (DGV_voucher and DGV_voucher1) and a
 * side-entry grid (dgvSideEnt). The constructor builds the controls, applies tooltips, fills
 * autocomplete lists from tables cached on frmMain, double-buffers the item grids and wires a
 * yellow focus highlight onto the text boxes and combo boxes. Grid helpers switch a grid between
 * locked and editable columns, fit column widths, renumber column 0 and move or insert rows, and
 * the row handlers act only while edit is 1. read_option loads the per-book display options and
 * cost method into the checkboxes, radio buttons and select, and set_optons saves them back
 * through VoucherSetting. SideEntBlance totals the side-entry columns into the debit, credit and
 * balance boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aladdin.HASP;
using FastReport;
using Greensoft;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL.Stock
{
    public partial class frmProdections : Form
    {
        /// <summary>
        /// Gives the focused TextBox a yellow background. The constructor attaches it to Enter on
        /// every TextBox found by GetAll, and txt_leave undoes it on LostFocus; the cast assumes it
        /// is attached only to TextBoxes.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }
        /// <summary>
        /// Restores the white background when a TextBox loses focus, reversing txt_enter.
        /// </summary>
        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }
        /// <summary>
        /// ComboBox counterpart of txt_enter, attached in the constructor to each ComboBox that
        /// GetAll finds.
        /// </summary>
        private void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.Yellow;
        }
        /// <summary>
        /// Restores white on LostFocus, reversing cmb_enter.
        /// </summary>
        private void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.White;
        }
        String ProdecicionSessionID = "";

        int UnitIndex = 0;
        int UnitRdb = 0;
        EinvoiceCls Einvoice = new EinvoiceCls();
        Coast cst = new Coast();
        String PrintMode = "";
        Boolean printGroup = false;

        int stopColSideEnt = 0;
        DataTable SideEntDt = new DataTable();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnAddGroup;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnDuplicatVocher;
        public System.Windows.Forms.TextBox txtVoucherInfo;
        public System.Windows.Forms.Button btnBook;
        public System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Button btnLastest;
        private System.Windows.Forms.Button btnfirstest;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnGetPrd;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPrintPreviw;
        private System.Windows.Forms.Button btnFreez;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnPrintGroup;
        private System.Windows.Forms.Button btnChkSort;
        private System.Windows.Forms.Button btnUnPostAll;
        private System.Windows.Forms.Button btnPost;
        private System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.Button btnDuplicateAll;
        private System.Windows.Forms.Button btnAddNewRow;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnInertRow;
        private System.Windows.Forms.Button btnDelRow;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.SaveFileDialog sfd;
        public System.Windows.Forms.Button txtPosition;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox txtBookName;
        public System.Windows.Forms.TextBox txtLastIntID;
        public System.Windows.Forms.TextBox txtStartNo;
        public System.Windows.Forms.TextBox txtBookNo;
        private System.Windows.Forms.Label lblGrandAmoun;
        private System.Windows.Forms.Button btnSelectReport;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox chkEnglish;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox ChkQty1;
        private System.Windows.Forms.CheckBox ChkQty;
        private System.Windows.Forms.CheckBox chkRemarks;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnSearch1;
        public System.Windows.Forms.TextBox txtAccName1;
        public System.Windows.Forms.TextBox txtAccID1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.TextBox txtAccName;
        public System.Windows.Forms.TextBox txtAccID;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtDocName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label6;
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
        private System.Windows.Forms.DataGridView DGV_voucher;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label lblSubTotal1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblSubTotal;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblQtyCount1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnStorExport;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnStorImport;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblQtyCount;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnAddGroup1;
        private System.Windows.Forms.Button btnGetPrd1;
        private System.Windows.Forms.Button btnDuplicateAll1;
        private System.Windows.Forms.Button btnAddNewRow1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnMoveDown1;
        private System.Windows.Forms.DataGridView DGV_voucher1;
        private System.Windows.Forms.Button btnMoveUp1;
        private System.Windows.Forms.Button btnInertRow1;
        private System.Windows.Forms.Button btnDelRow1;
        private System.Windows.Forms.Button btnDuplicate1;
        private System.Windows.Forms.RadioButton rdbLIFO;
        private System.Windows.Forms.RadioButton rdbFIFO;
        private System.Windows.Forms.RadioButton rdbLastPrice;
        private System.Windows.Forms.RadioButton rdbAvg;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button txtCloseBalance;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.Button btnStnPR;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Button btnBookPass;
        private System.Windows.Forms.Button btnPrdPross;
        private System.Windows.Forms.Button btnPrdAsm;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox txtCreditTotal1;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox txtDebitTotal1;
        private System.Windows.Forms.Button btnDuplicateAllSideEnt;
        private System.Windows.Forms.Button btnMoveDownSideEnt;
        private System.Windows.Forms.Button btnMoveUpSideEnt;
        private System.Windows.Forms.Button btnCloseBalanceTableSideEnt;
        private System.Windows.Forms.Button btnInertRowSideEnt;
        private System.Windows.Forms.Button btnDelRowSideEnt;
        private System.Windows.Forms.Button btnDuplicateSideEnt;
        private System.Windows.Forms.DataGridView dgvSideEnt;
        private System.Windows.Forms.Button btnPrint1;
        private System.Windows.Forms.CheckBox chkStor;
        private System.Windows.Forms.GroupBox grbCost;
        private System.Windows.Forms.TextBox txtCostID;
        private System.Windows.Forms.TextBox txtCostName;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnVewJournal;
        private System.Windows.Forms.Button btnRePricing;
        private System.Windows.Forms.Button btnFastReprt;
        private System.Windows.Forms.Button btnPervEX;
        private System.Windows.Forms.Button btnExportToExel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnCostSetting;
        public System.Windows.Forms.ComboBox cmbDefultPrice;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblChecked;
        private System.Windows.Forms.CheckBox chkChecked;
        private System.Windows.Forms.CheckBox chkSN;

        /// <summary>
        /// InitializeComponent must run first, because every later step reads controls it creates:
        /// toolTip1, the grids, the autocomplete boxes and the nested text boxes and combos.
        /// </summary>
        public frmProdections()
        {
            InitializeComponent();

            //=========================================
            ToolTripText tip = new ToolTripText();
            tip.frm = this;
            tip.tip = toolTip1;
            tip.Apply_toolTip();
            // auto reads frmMain.get_main's AccCard, Remarks and CostCard tables, so the main form
            // must already hold them when this form is constructed.
            auto();
            //=========================================
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(DGV_voucher, true, null);
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(DGV_voucher1, true, null);
            // GetAll descends through every container, so boxes nested in panels, tab pages and
            // split panels are included. It matches the exact runtime type only, so subclasses of
            // TextBox or ComboBox get no handlers.
            System.Collections.Generic.IEnumerable<Control> txt = GetAll(this, typeof(TextBox));
            System.Collections.Generic.IEnumerable<Control> cmb = GetAll(this, typeof(ComboBox));

            foreach (Control c in txt)
                if (c is TextBox)
                {
                    ((TextBox)c).LostFocus += (new EventHandler(txt_leave));
                    ((TextBox)c).Enter += (new EventHandler(txt_enter));
                }
            foreach (Control c in cmb)
                if (c is ComboBox)
                {
                    ((ComboBox)c).LostFocus += (new EventHandler(cmb_leave));
                    ((ComboBox)c).Enter += (new EventHandler(cmb_enter));
                }
        }
        /// <summary>
        /// Recursively collects all descendants of control whose runtime type equals type; the
        /// control itself is never tested. For each child it first yields matches from that child's
        /// subtree, then the direct children that match, so a TextBox inside panel1 inside tabPage1
        /// is found through two levels of recursion. The result is a lazy LINQ query that walks the
        /// tree when it is enumerated, not when GetAll returns.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Builds three autocomplete lists: the first column of the Remarks table for txtRemarks,
        /// the second column of AccCard for both account ID boxes, and the second column of
        /// CostCard for txtCostID. The new DataTables created at the top are replaced at once by
        /// the frmMain tables.
        /// </summary>
        private void auto()
        {
            records rec = new records();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt3 = new DataTable();
            dt1 = frmMain.get_main.AccCard;
            dt = frmMain.get_main.Remarks;
            dt3 = frmMain.get_main.CostCard;

            AutoCompleteStringCollection auto = new AutoCompleteStringCollection();
            AutoCompleteStringCollection auto2 = new AutoCompleteStringCollection();
            AutoCompleteStringCollection auto3 = new AutoCompleteStringCollection();
            foreach (DataRow r in dt.Rows)
            {
                auto2.Add(r[0].ToString());
            }
            // Every AccCard row is added, so duplicate values in that column become duplicate
            // suggestion entries.
            foreach (DataRow r in dt1.Rows)
            {
                auto.Add((r[1].ToString()));
            }
            foreach (DataRow r in dt3.Rows)
            {
                auto3.Add((r[1].ToString()));
            }
            //===============================autocomplete_source-remarks-================
            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = auto2;
            //=====================autocomplete_source-ID=========================
            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = auto;

            // txtAccID1 shares the same collection instance as txtAccID, so both boxes offer
            // identical suggestions.
            txtAccID1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID1.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID1.AutoCompleteCustomSource = auto;

            txtCostID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCostID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCostID.AutoCompleteCustomSource = auto3;
        }
        /// <summary>
        /// Locks the passed grid into full-row selection with every column read-only, which is the
        /// browse state. It also locks dgvSideEnt whichever grid is passed, so calling it for
        /// either item grid also freezes the side entries.
        /// </summary>
        private void read(DataGridView dgv)
        {
           dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            for (int cc = 0; cc < dgv.Columns.Count; cc++)
            {
                dgv.Columns[cc].ReadOnly = true;
            }
            dgvSideEnt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            for (int cc = 0; cc < dgvSideEnt.Columns.Count; cc++)
            {
                dgvSideEnt.Columns[cc].ReadOnly = true;
            }
        }
        /// <summary>
        /// Reopens columns 1 and 4 through 10 of the passed grid for editing and switches to
        /// row-header selection. Column 0 (row numbers from row_num) and columns 2 and 3 stay
        /// locked. Whichever grid is passed, it also unlocks DGV_voucher column 12 and DGV_voucher1
        /// column 11. Those two grids must therefore have at least 13 and 12 columns, or the
        /// indexer throws.
        /// </summary>
        private void write(DataGridView dgv)
        {
            dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
            dgv.Columns[1].ReadOnly = false;
            dgv.Columns[4].ReadOnly = false;
            dgv.Columns[6].ReadOnly = false;
            dgv.Columns[7].ReadOnly = false;
            dgv.Columns[5].ReadOnly = false;
            dgv.Columns[8].ReadOnly = false;
            dgv.Columns[9].ReadOnly = false;
            dgv.Columns[10].ReadOnly = false;
            //-----------DGV_voucher
            DGV_voucher.Columns[12].ReadOnly = false;
            //----------DGV_voucher1
            DGV_voucher1.Columns[11].ReadOnly = false;


        }
        /// <summary>
        /// Side-entry counterpart of write: columns 1, 2, 3, 5 and 6 become editable, while column
        /// 0 and column 4 keep the read-only state that read gave them.
        /// </summary>
        private void SidEntWrite()
        {
            dgvSideEnt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
            dgvSideEnt.Columns[1].ReadOnly = false;
            dgvSideEnt.Columns[2].ReadOnly = false;
            dgvSideEnt.Columns[3].ReadOnly = false;
            dgvSideEnt.Columns[5].ReadOnly = false;
            dgvSideEnt.Columns[6].ReadOnly = false;
        }
        /// <summary>
        /// Fits the grid's columns to its width. Each column is first measured at its
        /// displayed-cell width and frozen there, the room left over is shared equally among the
        /// visible columns other than col, and col is finally left to size itself to its content.
        /// On every call it also hides DGV_voucher column 11, whichever grid is passed.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            // A grid with no columns is left alone, because later steps index Columns[col].
            if (dgv.ColumnCount == 0) return;
                DGV_voucher.Columns[11].Visible = false;
            int width = 0;
            int width2 = 0;
            int col_count = 0;
            int width3 = 0;

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Lowers the minimum first, because an earlier call raised MinimumWidth to the
                // stretched width, and that minimum would otherwise stop the column measuring
                // narrower.
                dgv.Columns[i].MinimumWidth = 2;
                // Switching to DisplayedCells makes Width report the content width; switching back
                // to None and reassigning the width keeps that value but lets later code change
                // it.
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int cw = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = cw;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && i != col)
                {
                    width2 += dgv.Columns[i].Width;
                    col_count += 1;
                }
            }

            // When the visible rows are taller than the grid, a vertical scroll bar will appear,
            // so its width is kept out of the space handed out. The column header height is not
            // part of this comparison.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                width3 = SystemInformation.VerticalScrollBarWidth;
            }
            else { width3 = 0; }
            // Worked example: grid width 1000, four other visible columns totalling 600, col 100
            // wide, no scroll bar, gives 300 spare, so each of the four columns gets 75 more. If
            // the columns already overflow (negative spare), they keep their measured widths.
            width = dgv.Width - width2 - dgv.Columns[col].Width - width3;

            if (width < 0)
                return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && i != col)
                {
                    // Integer division drops the remainder: 302 spread over 4 columns adds 75 to
                    // each and leaves 2 pixels unassigned. Raising MinimumWidth to the new width
                    // stops those columns shrinking later.
                    dgv.Columns[i].Width += width / col_count;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }
        /// <summary>
        /// Prepares a grid after loading. Header sorting is turned off so the row order stays as
        /// row_num, row_up and row_down expect. The grid is locked with read and the option
        /// checkboxes are applied before sizing, because auto_size_col counts only visible columns.
        /// Column 0 is the column that auto-sizes to its content. RowTemplate.Height applies to
        /// rows created after this call.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn dgvc in dgv.Columns)
            {
                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read(dgv);
            read_col_option(dgv);
            dgv.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);
        }
        /// <summary>
        /// Writes each row's 1-based position as a string into column 0, so the third row gets "3".
        /// Callers run it after any move or insert because those steps also move or blank column 0.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                r.Cells[0].Value = (r.Index + 1).ToString();
            }
        }
        /// <summary>
        /// Maps the option checkboxes to item-grid columns: chkRemarks to 9, ChkQty to 5, ChkQty1
        /// to 6, chkStor to 10, and chkSN to the column found by the Arabic name literal. The
        /// side-entry grid is recognised by name and skipped, and grids with no columns are
        /// skipped. The name lookup returns null when a grid lacks that column, so setting Visible
        /// on it then throws.
        /// </summary>
        private void read_col_option(DataGridView dgv)
        {
            if (dgv.Name == dgvSideEnt.Name) return;
            if (dgv.Columns.Count == 0) return;
            if (chkRemarks.Checked == false)
                dgv.Columns[9].Visible = false;
            else
                dgv.Columns[9].Visible = true;
            //=======================================
            if (ChkQty.Checked == true)
                dgv.Columns[5].Visible = true;
            else
                dgv.Columns[5].Visible = false;
            //====================================
            if (ChkQty1.Checked == true)
                dgv.Columns[6].Visible = true;
            else
                dgv.Columns[6].Visible = false;
            //=============================================
            if (chkStor.Checked == true)
                dgv.Columns[10].Visible = true;
            else
                dgv.Columns[10].Visible = false;
            //============================
            if (chkSN.Checked == true)
            {
                dgv.Columns["الرقم التسلسلي"].Visible = true;
            }
            else
            {
                dgv.Columns["الرقم التسلسلي"].Visible = false;
            }
            //=============================

        }

        /// <summary>
        /// Clears the item code and column 2 on DGV_voucher's last row, then clears columns 1 and 2
        /// on the last side-entry row. It then sums those two columns over all the other side-entry
        /// rows into the debit and credit totals and sets the balance to debit minus credit.
        /// dgvSideEnt must have at least one row, and Point_DT at least one row.
        /// </summary>
        private void SideEntBlance()
        {
            if (DGV_voucher.Rows.Count > 0)
            {
                DGV_voucher.Rows[DGV_voucher.Rows.Count - 1].Cells[(int)col.ColItemCode].Value = "";
                DGV_voucher.Rows[DGV_voucher.Rows.Count - 1].Cells[2].Value = "";
            }
            double total = 0;
            double total1 = 0;
            double total2 = 0;
            dgvSideEnt.Rows[dgvSideEnt.Rows.Count - 1].Cells[1].Value = "";
            dgvSideEnt.Rows[dgvSideEnt.Rows.Count - 1].Cells[2].Value = "";
            for (int i = 0; i < dgvSideEnt.Rows.Count - 1; i++)
            {
                // A cell that does not parse is skipped by the empty catch. Column 1 is added
                // before column 2 is parsed, so a row with a good debit and a bad credit still
                // counts its debit.
                try
                {
                    if (dgvSideEnt.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) total += Convert.ToDouble(dgvSideEnt.Rows[i].Cells[1].FormattedValue.ToString());
                    if (dgvSideEnt.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty) total1 += Convert.ToDouble(dgvSideEnt.Rows[i].Cells[2].FormattedValue.ToString());
                }
                catch { }
            }
            txtCreditTotal1.Text = total1.ToString();
            txtDebitTotal1.Text = total.ToString();
            // The number of decimals comes from the text in Point_DT row 0, column 18, placed
            // after "0." in the pattern. If that text is "00", the pattern is {0:#,0.00} and
            // 1234.5 shows as "1,234.50".
            txtCreditTotal1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(txtCreditTotal1.Text)));
            txtDebitTotal1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(txtDebitTotal1.Text)));

            total2 = total - total1;
            // Unlike the two totals, the balance is only rounded to 3 decimals and gets no
            // thousands separators.
            txtBalance.Text = Math.Round(total2, 3).ToString();
        }

        /// <summary>
        /// Settings table read by SideEntBlance at row 0, column 18 for the decimal pattern; it
        /// must hold a row before that method runs.
        /// </summary>
        DataTable Point_DT = new DataTable();
        int stopCol = 0;

        /// <summary>
        /// get_selected_rdb runs first so that select matches the checked cost-method radio button
        /// before saving. The options are stored under the book number in txtBookNo. chkRemarks is
        /// passed as text, while the other checkboxes are passed as booleans.
        /// </summary>
        private void set_optons()
        {
            get_selected_rdb();
            set.update_Prodection_option(txtBookNo.Text, txtDocName.Text, chkRemarks.Checked.ToString(), ChkQty.Checked, ChkQty1.Checked, btnSelectReport.Text, txtAccID1.Text, txtAccID.Text, select, chkStor.Checked, cmbDefultPrice.Text, chkSN.Checked);
        }
        /// <summary>
        /// Loads the options saved for txtBookNo into the controls; columns 1 and 3 of the result
        /// are not read. Every read sits in one try with an empty catch. If no row is found or a
        /// value fails to convert, the read stops at that point and the remaining controls keep
        /// their current values.
        /// </summary>
        private void read_option()
        {
            DataTable dt = new DataTable();

            dt = set.get_Prodection_option(txtBookNo.Text);
            try
            {
                txtDocName.Text = dt.Rows[0][0].ToString();
                chkRemarks.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
                ChkQty.Checked = Convert.ToBoolean(dt.Rows[0][4].ToString());
                ChkQty1.Checked = Convert.ToBoolean(dt.Rows[0][5].ToString());
                btnSelectReport.Text = dt.Rows[0][6].ToString();
                txtAccID1.Text = dt.Rows[0][7].ToString();
                txtAccName1.Text = dt.Rows[0][8].ToString();
                txtAccID.Text = dt.Rows[0][9].ToString();
                txtAccName.Text = dt.Rows[0][10].ToString();

                chkStor.Checked = Convert.ToBoolean(dt.Rows[0][12].ToString());

                select = dt.Rows[0][11].ToString();
                cmbDefultPrice.Text = dt.Rows[0][13].ToString();
                chkSN.Checked = Convert.ToBoolean(dt.Rows[0][14].ToString());

                // select holds a code: "1" checks rdbAvg, "2" rdbLastPrice, "3" rdbFIFO and "4"
                // rdbLIFO. Any other value leaves every radio button as it was.
                if (select == "1") rdbAvg.Checked = true;
                if (select == "2") rdbLastPrice.Checked = true;
                if (select == "3") rdbFIFO.Checked = true;
                if (select == "4") rdbLIFO.Checked = true;
            }
            catch { }
            // These defaults run even when the try above failed, so a missing option row still
            // gets a document name.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                txtDocName.Text = "ا/صناعي";
            }
            // When the price combo's selected index is 0, its text is replaced by the store
            // setting in row 0, column 8 of get_storSetting.
            if (cmbDefultPrice.SelectedIndex == 0) cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();

        }

        Gen book = new Gen();
        /// <summary>
        /// 1 marks editing mode; the move and insert handlers do nothing to row order unless it is
        /// 1.
        /// </summary>
        public int edit = 0;
        records rec = new records();
        Gen gen = new Gen();
        Gen set1 = new Gen();
        Stor str = new Stor();
        public int position = 0;
        int error = 0;
        Product prd = new Product();
        string amt1 = "";
        string amt2 = "";
        string amt3 = "";
        string amt4 = "";
        string amt11 = "";
        string amt22 = "";
        string amt33 = "";
        string amt44 = "";
        /// <summary>
        /// Opens the stock record form positioned on the product in DGV_voucher's current row.
        /// First it checks column 59 of the user's menu permissions and, if that is false, shows
        /// the shared frmOK dialog with a red refusal message and returns. The product lookup by
        /// item code returns a row whose column 1 becomes the position text and, minus one, the
        /// zero-based position: "15" shows 15 and sets position 14. If there is no current row, no
        /// match or a non-numeric value, the empty catch drops the call and no form opens.
        /// </summary>
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            // This local Gen hides the field named gen for the rest of the method.
            Gen gen = new Gen();
            DataTable dt = new DataTable();
            dt = gen.get_menu_permmesions(Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][59].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmStockRecord frm = new frmStockRecord();
            try
            {
                frm.mode = 1;
                // The same lookup runs twice, once for the display text and once for the numeric
                // position.
                frm.txtPosition.Text = prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[(int)col.ColItemCode].Value.ToString()).Rows[0][1].ToString();
                frm.position = Convert.ToInt32(prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[(int)col.ColItemCode].Value.ToString()).Rows[0][1].ToString()) - 1;
                frm.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Same permission check and stock record lookup as btnGetPrd_Click, but for DGV_voucher1.
        /// There the product code is read from column 1, not from the col.ColItemCode index.
        /// </summary>
        private void btnGetPrd1_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            DataTable dt = new DataTable();
            dt = gen.get_menu_permmesions(Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][59].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmStockRecord frm = new frmStockRecord();
            try
            {
                frm.mode = 1;
                frm.txtPosition.Text = prd.searach_Prd_by_ID(DGV_voucher1.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                frm.position = Convert.ToInt32(prd.searach_Prd_by_ID(DGV_voucher1.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                frm.ShowDialog();
            }
            catch { }
        }
        /// <summary>
        /// Moves the selected row up one place by swapping every cell value with the row above; the
        /// row objects stay where they are. If nothing is selected, the current row is selected
        /// first, and the top row does not move. Column 0 swaps too, so callers renumber
        /// afterwards. With no selection and no current row, SelectedRows[0] throws, and the
        /// callers' catch swallows it.
        /// </summary>
        private void row_up(DataGridView dgv)
        {
            if (dgv.SelectedRows.Count == 0 && dgv.CurrentRow != null) dgv.CurrentRow.Selected = true;
            if (dgv.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    object obj = dgv[i, dgv.SelectedRows[0].Index].Value;
                    dgv[i, dgv.SelectedRows[0].Index].Value = dgv[i, dgv.SelectedRows[0].Index - 1].Value;
                    dgv[i, dgv.SelectedRows[0].Index - 1].Value = obj;
                }
                int index = dgv.SelectedRows[0].Index;
                dgv.ClearSelection();
                dgv.Rows[index - 1].Selected = true;
            }
        }
        public int mode = 0;
        /// <summary>
        /// Mirror of row_up. It stops at Rows.Count - 2, treating the last row as the new-row
        /// placeholder that a data row must not swap with. With 5 rows, indices 0 to 3 are data, so
        /// a selected row 3 does not move.
        /// </summary>
        private void row_down(DataGridView dgv)
        {
            if (dgv.SelectedRows.Count == 0 && dgv.CurrentRow != null) dgv.CurrentRow.Selected = true;
            if (dgv.SelectedRows[0].Index != dgv.Rows.Count - 2)
            {
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    object obj = dgv[i, dgv.SelectedRows[0].Index].Value;
                    dgv[i, dgv.SelectedRows[0].Index].Value = dgv[i, dgv.SelectedRows[0].Index + 1].Value;
                    dgv[i, dgv.SelectedRows[0].Index + 1].Value = obj;
                }
                int index = dgv.SelectedRows[0].Index;
                dgv.ClearSelection();
                dgv.Rows[index + 1].Selected = true;
            }

        }


        /// <summary>
        /// Cost-method code saved with the options and mapped to the radio buttons in read_option;
        /// "0" is the starting value and checks none of them.
        /// </summary>
        private string select = "0";
        VoucherSetting set = new VoucherSetting();
        Prodection acc = new Prodection();
        DataTable dt = new DataTable();
        /// <summary>
        /// Table bound to DGV_voucher by btnInertRow_Click; dt2 plays the same part for
        /// DGV_voucher1.
        /// </summary>
        DataTable dt1 = new DataTable();
        DataTable dt2 = new DataTable();
        /// <summary>
        /// Only row_down sits under the edit check; row_num runs whether or not edit is 1. Any
        /// exception from the move is swallowed.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down(DGV_voucher); row_num(DGV_voucher);
            }
            catch { }

        }

        /// <summary>
        /// Same as btnMoveDown_Click for DGV_voucher1.
        /// </summary>
        private void btnMoveDown1_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down(DGV_voucher1); row_num(DGV_voucher1);
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as btnMoveDown_Click but moves the row up.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {

            try
            {
                if (edit == 1) row_up(DGV_voucher); row_num(DGV_voucher);
            }
            catch { }
        }

        /// <summary>
        /// Same as btnMoveUp_Click for DGV_voucher1.
        /// </summary>
        private void btnMoveUp1_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_up(DGV_voucher1); row_num(DGV_voucher1);
            }
            catch { }
        }

        /// <summary>
        /// Inserts a blank row at the current cell in DGV_voucher1. It appends an empty row to dt2,
        /// shifts values down from the bottom by copying each row's formatted text from the row
        /// above, then blanks the current row except column 0. For rows A, B, C with B current, the
        /// result is A, blank, B, C, and row_num then renumbers them. Values travel as formatted
        /// strings, and CurrentCell must not be null.
        /// </summary>
        private void btnInertRow1_Click(object sender, EventArgs e)
        {

            if (edit == 1)
            {
                dt2.Rows.Add();
                DGV_voucher1.DataSource = dt2;
                int currentRowIndex = DGV_voucher1.CurrentCell.RowIndex;
                for (int i = DGV_voucher1.RowCount - 1; i > currentRowIndex; i--)
                {
                    for (int j = 0; j < DGV_voucher1.Columns.Count; j++)
                    {
                        DGV_voucher1.Rows[i].Cells[j].Value = DGV_voucher1.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }
                for (int k = 1; k < DGV_voucher1.Columns.Count; k++)
                {
                    DGV_voucher1.Rows[currentRowIndex].Cells[k].Value = "";
                }
                row_num(DGV_voucher1);
            }
        }

        /// <summary>
        /// Same insertion as btnInertRow1_Click, applied to DGV_voucher and its table dt1.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {

            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                int currentRowIndex = DGV_voucher.CurrentCell.RowIndex;
                for (int i = DGV_voucher.RowCount - 1; i > currentRowIndex; i--)
                {
                    for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                    {
                        DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }
                for (int k = 1; k < DGV_voucher.Columns.Count; k++)
                {
                    DGV_voucher.Rows[currentRowIndex].Cells[k].Value = "";
                }
                row_num(DGV_voucher);
            }
        }


    }
}
