/*
 * Shows a per-item monthly quantity table fetched from the stock-statement layer, with a
 * search-options form embedded beside the grid. A single shared instance is exposed through
 * get_statment and the static frm field, which are cleared again when the form closes. When the
 * form is shown, load() fills the five key labels and hosts the search form. The reload button
 * then runs a BackgroundWorker that pushes the cost-list choices, runs the query with every search
 * field plus the five key buttons, and marshals the binding back to the UI thread. The resulting
 * DataTable dt is also read by the two chart buttons and the product-movement button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALTENIX.BL;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// Search panel on the left (splitContainer1.Panel1), toolbar and result grid on the right;
    /// layout is built in InitializeComponent.
    /// </summary>
    public class frmItemMonthlyQty_in : Form
    {
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnAccStatment;
        private System.Windows.Forms.Button btnExportToExel;
        private System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ToolStripButton btnColleps;
        private System.Windows.Forms.Button btnFalg;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.ToolStripButton btnExpandAll;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTabName5;
        private System.Windows.Forms.Label lblTabName4;
        private System.Windows.Forms.Label lblTabName3;
        private System.Windows.Forms.Label lblTabName2;
        private System.Windows.Forms.Label lblTabName1;
        private System.Windows.Forms.Button btnKey1;
        private System.Windows.Forms.Button btnKey2;
        private System.Windows.Forms.Button btnKey3;
        private System.Windows.Forms.Button btnKey4;
        private System.Windows.Forms.Button btnKey5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblAcc;
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Button btnDrawPieCurve;
        private System.Windows.Forms.Button btnShowCurve;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only attached by get_statment; clearing frm makes the next get_statment call build a
        /// fresh form instead of returning a disposed one.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        /// <summary>
        /// Shared instance; also claimed by the constructor when empty, and cleared by both
        /// FormClosing and frm_closed.
        /// </summary>
        public static frmItemMonthlyQty_in frm;
        /// <summary>
        /// Lazily creates the form on first use and reuses it until it closes.
        /// </summary>
        public static frmItemMonthlyQty_in get_statment
        {
            get
            {

                if (frm == null)
                {
                    frm = new frmItemMonthlyQty_in();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }
        private ALTENIX.BL.Gen gen = new BL.Gen();
        private ALTENIX.BL.Stor str1 = new BL.Stor();
        /// <summary>
        /// Per-key multi-select flags, set by the matching btnKeyN_Click and passed to the query
        /// with the button texts.
        /// </summary>
        bool Tab1Sel = false, Tab2Sel = false, Tab3Sel = false, Tab4Sel = false, Tab5Sel = false;
        private ALTENIX.BL.StockStatment str = new BL.StockStatment();
        /// <summary>
        /// True while the search panel is expanded; btnSwtch_Click flips it together with
        /// Panel1Collapsed.
        /// </summary>
        private bool IsShow = true;
        /// <summary>
        /// Passed unchanged as the first query argument; load() resets it to "0".
        /// </summary>
        private string select = "0";
        /// <summary>
        /// Result of the last query; the chart buttons read its last row, so it must match what the
        /// grid shows.
        /// </summary>
        private DataTable dt = new DataTable();
        private AccStatment acc = new AccStatment();
        /// <summary>
        /// Search-options form hosted inside tabControl2; its field values feed the query and are
        /// copied to the product-movement form.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();
        public frmItemMonthlyQty_in()
        {
            InitializeComponent();
            // Registers a directly constructed form as the shared instance too, unless one already
            // exists.
            if (frm == null)
                frm = this;
            new ToolTripText
            {
                frm = this,
                tip = toolTip1
            }.Apply_toolTip();
            // DoubleBuffered is protected on Control, so reflection is used to switch it on for
            // the grid and reduce repaint flicker.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
        }
        /// <summary>
        /// Freezes each column's current width, then spreads the leftover horizontal space equally
        /// over the visible columns. Example: grid 800 px wide, visible columns 500, row headers
        /// 41, rows taller than the grid so a 17 px scroll bar is counted: 800-500-41-17 = 242 px,
        /// and 4 visible columns each gain 60 (integer division drops 2 px).
        /// </summary>
        void auto_col(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;
            int visible_col = 0;
            int main_with = 0;
            int col_main_width = 0;
            int scroll = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Drops any minimum raised by an earlier pass so the widths captured below are not
                // held up by it.
                dgv.Columns[i].MinimumWidth = 2;
                // Reads the width produced by the grid's ColumnHeader auto-size mode before
                // turning auto-sizing off, so the column keeps that width.
                int col_width = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = col_width;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    col_main_width += dgv.Columns[i].Width;
                    visible_col++;
                }
            }
            // The scroll-bar width is reserved only when the visible rows are taller than the
            // grid.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                scroll = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                scroll = 0;
            }
            main_with = dgv.Width - col_main_width - dgv.RowHeadersWidth - scroll;
            // When the columns already overflow, widths are left as frozen above and nothing is
            // added.
            if (main_with < 0)
                return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    dgv.Columns[i].Width += (main_with / visible_col);
                    // Raising the minimum to the new width stops the column from being narrowed
                    // below its share.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
        }
        /// <summary>
        /// Disabling sorting keeps rows in query order, which the last-row painting and the chart
        /// buttons depend on; then widths are recomputed.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            auto_col(dgv);
        }
        /// <summary>
        /// Opens the category picker for key 1. The picker is set up through the static
        /// frmKeyCat.get_key and shown as a dialog, and the label gets column 0 of the key-name
        /// row. Keys 2 to 5 below repeat this with their own key number and column index.
        /// </summary>
        private void btnKey1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat cat = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("1");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][0].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "1";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            cat.ShowDialog();
            try
            {
                // select == 1 means a choice was confirmed; otherwise the button text and flag
                // stay as they were.
                if (cat.select == 1)
                {
                    // Single choice puts the first cell of the picked row on the button;
                    // multi-check puts a fixed caption there instead.
                    if (cat.chkMultiChk.Checked == false)
                        btnKey1.Text = cat.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey1.Text = "تحديد جماعي";
                    Tab1Sel = cat.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        private void btnKey2_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat cat = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("2");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][1].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "2";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            cat.ShowDialog();
            try
            {
                if (cat.select == 1)
                {
                    if (cat.chkMultiChk.Checked == false)
                        btnKey2.Text = cat.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey2.Text = "تحديد جماعي";
                    Tab2Sel = cat.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        private void btnKey3_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat cat = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("3");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][2].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "3";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            cat.ShowDialog();
            try
            {
                if (cat.select == 1)
                {
                    if (cat.chkMultiChk.Checked == false)
                        btnKey3.Text = cat.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey3.Text = "تحديد جماعي";
                    Tab3Sel = cat.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        private void btnKey4_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat cat = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("4");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][3].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "4";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            cat.ShowDialog();
            try
            {
                if (cat.select == 1)
                {
                    if (cat.chkMultiChk.Checked == false)
                        btnKey4.Text = cat.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey4.Text = "تحديد جماعي";
                    Tab4Sel = cat.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        private void btnKey5_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat cat = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("5");
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][4].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "5";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            cat.ShowDialog();
            try
            {
                if (cat.select == 1)
                {
                    if (cat.chkMultiChk.Checked == false)
                        btnKey5.Text = cat.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey5.Text = "تحديد جماعي";
                    Tab5Sel = cat.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        /// <summary>
        /// Runs once from Shown; the five label texts come from columns 0 to 4 of row 0 of
        /// get_key_name, the same columns the key buttons use.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            // تحميل خيارات البحث
            DataTable tbl = new DataTable();
            tbl = str1.get_key_name();
            lblTabName1.Text = tbl.Rows[0][0].ToString();
            lblTabName2.Text = tbl.Rows[0][1].ToString();
            lblTabName3.Text = tbl.Rows[0][2].ToString();
            lblTabName4.Text = tbl.Rows[0][3].ToString();
            lblTabName5.Text = tbl.Rows[0][4].ToString();

            // The search form must stop being top-level before it can be added as a child control
            // of tabControl2.
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            // Gives the embedded search form a reference to the reload button.
            search.btn = button4;
            tabControl2.Controls.Add(search);
            search.Show();
            this.BringToFront();
            this.Focus();
            // Lets the form see keys pressed in child controls, so Escape in KeyDown closes it
            // from anywhere.
            this.KeyPreview = true;
            select = "0";
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            // Export is skipped on an empty grid.
            if (dataGridView1.Rows.Count == 0)
                return;
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel frm = new frmExportToExel();
            frm.dgv = dataGridView1;
            frm.titl = this.Text;
            frm.ShowDialog();
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            // Prints the grid with lblAcc's text as the title and the form's Name passed as the
            // third argument.
            BL.PrintDGV.Print_DataGridView(dataGridView1, lblAcc.Text, this.Name);
        }
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            Gen g = new Gen();
            DataTable d = new DataTable();
            d = g.get_menu_permmesions(Properties.Settings.Default.User);
            // Permission comes from column 96 of the current user's row in the menu-permission
            // table; a false value shows a bilingual message and stops here.
            if (Convert.ToBoolean(d.Rows[0][96].ToString()) == false)
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (dataGridView1.Rows.Count == 0)
                return;

            // Focus is given to the grid before its CurrentRow is read below.
            dataGridView1.Focus();

            // Opens the product-movement MDI child for the selected row. Both branches fill it the
            // same way; the else branch first closes the existing one so only a single instance is
            // kept in frmMain.
            if (frmMain.get_main.prdActoin == null)
            {
                frmMain.get_main.prdActoin = new frmPrdAcion();
                // Clears the static frmSearchOption.frm before the new form's search fields are
                // filled.
                frmSearchOption.frm = null;
                frmMain.get_main.prdActoin.stat = 0;
                // Product id and name come from the formatted values of cells 0 and 1 of the
                // current row.
                frmMain.get_main.prdActoin.PrdID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.prdActoin.PrdName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;
                // تمرير معلومات خيارات البحث
                frmMain.get_main.prdActoin.search.txtAccName.Text = search.txtAccName.Text;
                frmMain.get_main.prdActoin.search.txtAccID.Text = search.txtAccID.Text;
                frmMain.get_main.prdActoin.search.txtOpMin.Text = search.txtOpMin.Text;
                frmMain.get_main.prdActoin.search.txtOpMax.Text = search.txtOpMax.Text;
                frmMain.get_main.prdActoin.search.chkSp.Checked = search.chkSp.Checked;
                frmMain.get_main.prdActoin.search.DtpSpFrom.Value = search.DtpSpFrom.Value;
                frmMain.get_main.prdActoin.search.DtpSpTo.Value = search.DtpSpTo.Value;
                frmMain.get_main.prdActoin.search.chkDate.Checked = search.chkDate.Checked;
                frmMain.get_main.prdActoin.search.dtpDate.Value = search.dtpDate.Value;
                frmMain.get_main.prdActoin.search.txtMonth.Text = search.txtMonth.Text;
                frmMain.get_main.prdActoin.search.txtDoc.Text = search.txtDoc.Text;
                frmMain.get_main.prdActoin.search.txtDeteles.Text = search.txtDeteles.Text;
                frmMain.get_main.prdActoin.search.txtAccBook.Text = search.txtAccBook.Text;
                frmMain.get_main.prdActoin.search.txtStockBook.Text = search.txtStockBook.Text;
                frmMain.get_main.prdActoin.search.txtTel.Text = search.txtTel.Text;
                frmMain.get_main.prdActoin.search.txtDebit.Text = search.txtDebit.Text;
                frmMain.get_main.prdActoin.search.txtCredit.Text = search.txtCredit.Text;
                frmMain.get_main.prdActoin.search.txtPrdID.Text = search.txtPrdID.Text;
                frmMain.get_main.prdActoin.search.txtPrdName.Text = search.txtPrdName.Text;
                frmMain.get_main.prdActoin.search.txtStor.Text = search.txtStor.Text;
                frmMain.get_main.prdActoin.search.txtRak.Text = search.txtRak.Text;
                frmMain.get_main.prdActoin.search.txtPrj.Text = search.txtPrj.Text;
                frmMain.get_main.prdActoin.search.txtAccID1.Text = search.txtAccID1.Text;
                frmMain.get_main.prdActoin.search.txtAccName1.Text = search.txtAccName1.Text;
                frmMain.get_main.prdActoin.search.txtPrdID1.Text = search.txtPrdID1.Text;
                frmMain.get_main.prdActoin.search.txtPrdName1.Text = search.txtPrdName1.Text;
                frmMain.get_main.prdActoin.search.txtDeteles1.Text = search.txtDeteles1.Text;
                frmMain.get_main.prdActoin.Show();
            }
            else
            {
                // The old child is closed before a new one replaces it in
                // frmMain.get_main.prdActoin.
                frmMain.get_main.prdActoin.Close();
                frmMain.get_main.prdActoin = new frmPrdAcion();
                frmSearchOption.frm = null;
                frmMain.get_main.prdActoin.stat = 0;
                frmMain.get_main.prdActoin.PrdID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.prdActoin.PrdName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;
                // تمرير معلومات خيارات البحث
                frmMain.get_main.prdActoin.search.txtAccName.Text = search.txtAccName.Text;
                frmMain.get_main.prdActoin.search.txtAccID.Text = search.txtAccID.Text;
                frmMain.get_main.prdActoin.search.txtOpMin.Text = search.txtOpMin.Text;
                frmMain.get_main.prdActoin.search.txtOpMax.Text = search.txtOpMax.Text;
                frmMain.get_main.prdActoin.search.chkSp.Checked = search.chkSp.Checked;
                frmMain.get_main.prdActoin.search.DtpSpFrom.Value = search.DtpSpFrom.Value;
                frmMain.get_main.prdActoin.search.DtpSpTo.Value = search.DtpSpTo.Value;
                frmMain.get_main.prdActoin.search.chkDate.Checked = search.chkDate.Checked;
                frmMain.get_main.prdActoin.search.dtpDate.Value = search.dtpDate.Value;
                frmMain.get_main.prdActoin.search.txtMonth.Text = search.txtMonth.Text;
                frmMain.get_main.prdActoin.search.txtDoc.Text = search.txtDoc.Text;
                frmMain.get_main.prdActoin.search.txtDeteles.Text = search.txtDeteles.Text;
                frmMain.get_main.prdActoin.search.txtAccBook.Text = search.txtAccBook.Text;
                frmMain.get_main.prdActoin.search.txtStockBook.Text = search.txtStockBook.Text;
                frmMain.get_main.prdActoin.search.txtTel.Text = search.txtTel.Text;
                frmMain.get_main.prdActoin.search.txtDebit.Text = search.txtDebit.Text;
                frmMain.get_main.prdActoin.search.txtCredit.Text = search.txtCredit.Text;
                frmMain.get_main.prdActoin.search.txtPrdID.Text = search.txtPrdID.Text;
                frmMain.get_main.prdActoin.search.txtPrdName.Text = search.txtPrdName.Text;
                frmMain.get_main.prdActoin.search.txtStor.Text = search.txtStor.Text;
                frmMain.get_main.prdActoin.search.txtRak.Text = search.txtRak.Text;
                frmMain.get_main.prdActoin.search.txtPrj.Text = search.txtPrj.Text;
                frmMain.get_main.prdActoin.search.txtAccID1.Text = search.txtAccID1.Text;
                frmMain.get_main.prdActoin.search.txtAccName1.Text = search.txtAccName1.Text;
                frmMain.get_main.prdActoin.search.txtPrdID1.Text = search.txtPrdID1.Text;
                frmMain.get_main.prdActoin.search.txtPrdName1.Text = search.txtPrdName1.Text;
                frmMain.get_main.prdActoin.search.txtDeteles1.Text = search.txtDeteles1.Text;
                frmMain.get_main.prdActoin.Show();
            }
        }
        /// <summary>
        /// Reload handler, also handed to the search form as its btn.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            // When column 26 of the owner row is true, the operation range is reset to the full
            // min/max from get_max_min_op.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][26].ToString()))
            {
                search.txtOpMin.Text = gen.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = gen.get_max_min_op().Rows[0][1].ToString();
            }
            // The warning button is shown only when the chosen operation range differs from the
            // full range.
            if (search.txtOpMin.Text == gen.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == gen.get_max_min_op().Rows[0][1].ToString())
                btnFalg.Visible = false;
            else
                btnFalg.Visible = true;
            // When column 11 of the owner row is "True", the search panel is collapsed before
            // loading, but only if it is currently visible.
            if (gen.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible == true)
                btnSwtch.PerformClick();
            tabControl1.SelectedIndex = 0;
            call_laod_acc_statment();
        }
        /// <summary>
        /// RunWorkerAsync must come before ShowDialog, because the modal loading dialog blocks this
        /// method until closed. Its message loop still processes the worker's Invoke, and
        /// load_acc_statment closes the dialog when it finishes.
        /// </summary>
        void call_laod_acc_statment()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += (s, ev) =>
            {
                // On failure the completed handler closes the loading dialog, which the worker
                // never reached, and shows the exception message.
                if (ev.Error != null)
                {
                    frmLoading.get_frmLoading.Close();
                    frmOK.get_Ok.lblText.Text = ev.Error.Message;
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            };
            worker.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();
        }
        /// <summary>
        /// Runs on the worker thread: cost-list selections are sent first, then the query reads
        /// them.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            updat_selected_cost();
            load_acc_statment();
        }
        void updat_selected_cost()
        {
            // Each row of the search form's dataGridView3 sends its first two cell texts; a null
            // cell value throws and ends up in RunWorkerCompleted's Error.
            for (int i = 0; i < search.dataGridView3.RowCount; i++)
            {
                acc.update_selected_cost_list(search.dataGridView3.Rows[i].Cells[0].Value.ToString(), search.dataGridView3.Rows[i].Cells[1].Value.ToString());
            }
        }
        void load_acc_statment()
        {
            // Passes the search fields, the five key button texts and their multi-select flags to
            // Item_monthly_movment_qty_in and keeps the table in dt.
            dt = str.Item_monthly_movment_qty_in(select, search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value, search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text, search.txtRak.Text, btnKey1.Text, btnKey2.Text, btnKey3.Text, btnKey4.Text, btnKey5.Text, Tab1Sel, Tab2Sel, Tab3Sel, Tab4Sel, Tab5Sel, search.txtStockBook.Text);

            // Binding and sizing touch controls, so they are marshalled to the UI thread; the
            // worker waits until this finishes.
            this.Invoke((MethodInvoker)delegate
            {
                dataGridView1.DataSource = dt;
                // Finds the longest cell text in each column; ties keep the first one found.
                // Example: values "7", "120", "35" give "120". A table with no rows gives "" for
                // every column.
                var lst = Enumerable.Range(0, dt.Columns.Count)
                        .Select(col => dt.AsEnumerable().Select(row => row[col].ToString())
                        .OfType<string>()
                        .Aggregate("", (output, next) => next.Length > output.Length ? next : output))
                        .ToList();
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // Minimum width becomes the pixel width of the longest text in the grid font;
                    // all-empty columns keep their minimum.
                    if (lst[i].Length != 0)
                        dataGridView1.Columns[i].MinimumWidth = (TextRenderer.MeasureText(lst[i].ToString(), dataGridView1.Font).Width);
                }
                resize_dgv(dataGridView1);
                // Closing the loading dialog releases the ShowDialog call in
                // call_laod_acc_statment.
                frmLoading.get_frmLoading.Close();
            });
        }
        /// <summary>
        /// Collapses or restores the search panel and swaps the button image and tooltip; columns
        /// are re-spread right after the change so they follow the new grid width.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (IsShow)
            {
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = ALTENIX.Properties.Resources.Show;
                resize_dgv(dataGridView1);
                IsShow = false;
                tabControl2.Visible = false;
            }
            else
            {
                splitContainer1.Panel1Collapsed = false;
                resize_dgv(dataGridView1);
                IsShow = true;
                btnSwtch.ToolTipText = "اخفاء خيارات البحث";
                btnSwtch.Image = ALTENIX.Properties.Resources.Hide;
                tabControl2.Visible = true;
            }
        }
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            search.expand_all();
        }
        private void btnColleps_Click(object sender, EventArgs e)
        {
            search.eclops_all();
        }
        /// <summary>
        /// Re-spreads columns whenever the form gains focus, since the grid width may have changed.
        /// </summary>
        private void frmItemMonthlyQty_in_Enter(object sender, EventArgs e)
        {
            auto_col(dataGridView1);
        }
        private void frmItemMonthlyQty_in_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
        }
        private void frmItemMonthlyQty_in_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
        }
        /// <summary>
        /// Shown rather than the constructor, so the search host and grid have their final sizes
        /// when load() and auto_col run.
        /// </summary>
        private void frmItemMonthlyQty_in_Shown(object sender, EventArgs e)
        {
            load();
            auto_col(dataGridView1);
        }
        /// <summary>
        /// Each cell's tooltip is its display value's text.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell dgvc = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            dgvc.ToolTipText = e.Value.ToString();
        }
        /// <summary>
        /// Owner-draws the column headers, row headers and the last row with the header background
        /// image. Header text is drawn in a rectangle shifted 5 px down, and every drawn cell sets
        /// Handled so the default painting is skipped.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat stringFormat1 = new StringFormat();
            stringFormat1.Trimming = StringTrimming.Word;
            stringFormat1.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            stringFormat1.Alignment = StringAlignment.Center;
            SolidBrush fontBrush = new SolidBrush(Color.Black);
            int x, y;
            y = e.CellBounds.Y;
            x = e.CellBounds.X;
            int w = e.CellBounds.Width;
            int h = e.CellBounds.Height;
            RectangleF rf = new RectangleF(x, y + 5, w, h);
            Pen p = new Pen(dataGridView1.GridColor, 1);
            // column header
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                // The loop only matches when i equals the column index, so it acts as a direct
                // check; i == -1 is the top-left corner, which gets background and border but no
                // text.
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font fo = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(this.dataGridView1.Columns[i].HeaderText, fo, fontBrush, rf, stringFormat1);
                    e.Graphics.DrawRectangle(p, x, y, w, h);
                    e.Handled = true;
                    fontBrush.Dispose();
                }
            }
            // row header
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                // Row headers show a 1-based row number, e.g. row index 0 shows "1".
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font fo = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush fo1 = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), fo, fo1, e.CellBounds, stringFormat1);
                    e.Handled = true;
                    fo1.Dispose();
                }
            }
            // The last row is drawn like a header. With no rows, Count-1 is -1, so header cells
            // also enter here, and reading Rows[-1] throws into the empty catch.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                Font fo = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush fo1 = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                try
                {
                    e.Graphics.DrawString(this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), fo, fontBrush, rf, stringFormat1);
                }
                catch { }
                e.Graphics.DrawRectangle(p, x, y, w, h);
                e.Handled = true;
                fo1.Dispose();

            }
        }
        /// <summary>
        /// Opens a column search window for the double-clicked header, passing the grid, column
        /// index and name, and the current row when one exists.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int c = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch search = new frmColumnsSearch();
                // Read-only columns get enable_replace set to 1.
                if (dataGridView1.Columns[c].ReadOnly)
                    search.enable_replace = 1;
                search.lblColName.Text = dataGridView1.Columns[c].Name;
                search.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null)
                    if (dataGridView1.CurrentCell != null) search.selectedRow = dataGridView1.CurrentCell.RowIndex;
                search.col = dataGridView1.Columns[e.ColumnIndex].Index;
                // Any open column search window, found by its form name, is closed first so only
                // one stays open.
                Form fr = Application.OpenForms["frmColumnsSearch"];
                if (fr != null)
                    fr.Close();
                search.Show(this);
            }
        }
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            gen.col_sum(dataGridView1);
        }
        /// <summary>
        /// The context menu holding the column-sum item appears at the cursor on right-click,
        /// except on an empty grid.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Builds a chart with isPie set to true from dt's last row, starting at column 3, using
        /// the grid's header texts as names. Only non-empty values above zero are added. Example:
        /// last-row values "", "12", "0" in columns 3 to 5 add only 12, so ArraySize is 1.
        /// </summary>
        private void btnShowCurve_Click(object sender, EventArgs e)
        {
            frmCurve cu = new frmCurve();
            int rows_count = dt.Rows.Count;
            int col_count = dt.Columns.Count;
            cu.TitleText = lblAcc.Text;
            cu.XAxisTitleText = "الكمية";
            cu.YAxisTitleText = "الأشهر";
            cu.isPie = true;
            // Titles are set before this check, but on an empty table the chart is never shown.
            if (rows_count == 0)
                return;
            cu.isPercent = false;
            cu.ArraySize = 0;
            for (int i = 3; i < col_count; i++)
            {
                if (dt.Rows[rows_count - 1][i].ToString() != string.Empty)
                {
                    if (Convert.ToDouble(dt.Rows[rows_count - 1][i].ToString()) > 0)
                    {
                        cu.Value.Add(Convert.ToDouble(dt.Rows[rows_count - 1][i].ToString()));
                        cu.names.Add(dataGridView1.Columns[i].HeaderText);
                        cu.ArraySize++;
                    }
                }
            }
            cu.Show();
        }

        /// <summary>
        /// Same data selection as btnShowCurve_Click, differing only in isPie being false.
        /// </summary>
        private void btnDrawPieCurve_Click(object sender, EventArgs e)
        {
            frmCurve cu = new frmCurve();
            int rows_count = dt.Rows.Count;
            int col_count = dt.Columns.Count;
            cu.TitleText = lblAcc.Text;
            cu.XAxisTitleText = "الكمية";
            cu.YAxisTitleText = "الأشهر";
            cu.isPie = false;
            if (rows_count == 0)
                return;
            cu.isPercent = false;
            cu.ArraySize = 0;
            for (int i = 3; i < col_count; i++)
            {
                if (dt.Rows[rows_count - 1][i].ToString() != string.Empty)
                {
                    if (Convert.ToDouble(dt.Rows[rows_count - 1][i].ToString()) > 0)
                    {
                        cu.Value.Add(Convert.ToDouble(dt.Rows[rows_count - 1][i].ToString()));
                        cu.names.Add(dataGridView1.Columns[i].HeaderText);
                        cu.ArraySize++;
                    }
                }
            }
            cu.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: Panel1 of splitContainer1 hosts tabControl2 for the search form. Panel2
        /// holds the toolbar panel and the tab control with the read-only, full-row-select grid,
        /// whose ColumnHeader auto-size widths auto_col later freezes. The handlers are wired at
        /// the end of each control's block.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemMonthlyQty_in));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnAccStatment = new System.Windows.Forms.Button();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnDrawPieCurve = new System.Windows.Forms.Button();
            this.btnShowCurve = new System.Windows.Forms.Button();
            this.btnColleps = new System.Windows.Forms.ToolStripButton();
            this.btnFalg = new System.Windows.Forms.Button();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.btnExpandAll = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTabName5 = new System.Windows.Forms.Label();
            this.lblTabName4 = new System.Windows.Forms.Label();
            this.lblTabName3 = new System.Windows.Forms.Label();
            this.lblTabName2 = new System.Windows.Forms.Label();
            this.lblTabName1 = new System.Windows.Forms.Label();
            this.btnKey1 = new System.Windows.Forms.Button();
            this.btnKey2 = new System.Windows.Forms.Button();
            this.btnKey3 = new System.Windows.Forms.Button();
            this.btnKey4 = new System.Windows.Forms.Button();
            this.btnKey5 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblAcc = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccStatment
            // 
            this.btnAccStatment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccStatment.Image = ((System.Drawing.Image)(resources.GetObject("btnAccStatment.Image")));
            this.btnAccStatment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAccStatment.Location = new System.Drawing.Point(115, 0);
            this.btnAccStatment.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnAccStatment.Name = "btnAccStatment";
            this.btnAccStatment.Size = new System.Drawing.Size(39, 35);
            this.btnAccStatment.TabIndex = 141;
            this.btnAccStatment.TabStop = false;
            this.btnAccStatment.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.btnAccStatment, "حركة المادة");
            this.btnAccStatment.UseVisualStyleBackColor = true;
            this.btnAccStatment.Click += new System.EventHandler(this.btnAccStatment_Click);
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExportToExel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToExel.BackgroundImage")));
            this.btnExportToExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExel.Location = new System.Drawing.Point(1, 0);
            this.btnExportToExel.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new System.Drawing.Size(39, 35);
            this.btnExportToExel.TabIndex = 136;
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, "تصدير الى ملف اكسل");
            this.btnExportToExel.UseVisualStyleBackColor = false;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(229, 0);
            this.btnExit.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 137;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(77, 0);
            this.button4.Margin = new System.Windows.Forms.Padding(7, 3, 7, 3);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(39, 35);
            this.button4.TabIndex = 134;
            this.button4.Tag = "";
            this.toolTip1.SetToolTip(this.button4, "اعادة تحميل");
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(39, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 135;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnDrawPieCurve
            // 
            this.btnDrawPieCurve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDrawPieCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnDrawPieCurve.Image")));
            this.btnDrawPieCurve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDrawPieCurve.Location = new System.Drawing.Point(191, 0);
            this.btnDrawPieCurve.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnDrawPieCurve.Name = "btnDrawPieCurve";
            this.btnDrawPieCurve.Size = new System.Drawing.Size(39, 35);
            this.btnDrawPieCurve.TabIndex = 143;
            this.btnDrawPieCurve.TabStop = false;
            this.btnDrawPieCurve.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.btnDrawPieCurve, "رسم مخطط بياني غرافيتي");
            this.btnDrawPieCurve.UseVisualStyleBackColor = true;
            this.btnDrawPieCurve.Click += new System.EventHandler(this.btnDrawPieCurve_Click);
            // 
            // btnShowCurve
            // 
            this.btnShowCurve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnShowCurve.Image")));
            this.btnShowCurve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnShowCurve.Location = new System.Drawing.Point(153, 0);
            this.btnShowCurve.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnShowCurve.Name = "btnShowCurve";
            this.btnShowCurve.Size = new System.Drawing.Size(39, 35);
            this.btnShowCurve.TabIndex = 142;
            this.btnShowCurve.TabStop = false;
            this.btnShowCurve.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.btnShowCurve, "رسم مخطط بياني باي");
            this.btnShowCurve.UseVisualStyleBackColor = true;
            this.btnShowCurve.Click += new System.EventHandler(this.btnShowCurve_Click);
            // 
            // btnColleps
            // 
            this.btnColleps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColleps.Image = ((System.Drawing.Image)(resources.GetObject("btnColleps.Image")));
            this.btnColleps.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnColleps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColleps.Name = "btnColleps";
            this.btnColleps.Size = new System.Drawing.Size(34, 36);
            this.btnColleps.Text = "toolStripButton1";
            this.btnColleps.ToolTipText = "تجميع خيارات البحث";
            this.btnColleps.Click += new System.EventHandler(this.btnColleps_Click);
            // 
            // btnFalg
            // 
            this.btnFalg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFalg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFalg.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFalg.Image = ((System.Drawing.Image)(resources.GetObject("btnFalg.Image")));
            this.btnFalg.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFalg.Location = new System.Drawing.Point(287, 2);
            this.btnFalg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFalg.Name = "btnFalg";
            this.btnFalg.Size = new System.Drawing.Size(283, 31);
            this.btnFalg.TabIndex = 140;
            this.btnFalg.TabStop = false;
            this.btnFalg.Tag = "";
            this.btnFalg.Text = "مجال العمليات لا يتضمن كافة الحركات في اليومية";
            this.btnFalg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFalg.UseVisualStyleBackColor = true;
            this.btnFalg.Visible = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(207)))), ((int)(((byte)(245)))));
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSwtch,
            this.btnExpandAll,
            this.btnColleps});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(37, 490);
            this.toolStrip2.TabIndex = 138;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnSwtch
            // 
            this.btnSwtch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSwtch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwtch.Image = ((System.Drawing.Image)(resources.GetObject("btnSwtch.Image")));
            this.btnSwtch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSwtch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSwtch.Name = "btnSwtch";
            this.btnSwtch.Size = new System.Drawing.Size(34, 36);
            this.btnSwtch.Text = "<<";
            this.btnSwtch.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnSwtch.ToolTipText = "اخفاء خبارات البحث";
            this.btnSwtch.Click += new System.EventHandler(this.btnSwtch_Click);
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("btnExpandAll.Image")));
            this.btnExpandAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.Size = new System.Drawing.Size(34, 36);
            this.btnExpandAll.Text = "toolStripButton1";
            this.btnExpandAll.ToolTipText = "توسيع كافة خيارات البحث";
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 60);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(739, 430);
            this.tabControl1.TabIndex = 132;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage1.Size = new System.Drawing.Size(731, 400);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "الكشف";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(1, 3);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(729, 394);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage6.Controls.Add(this.label2);
            this.tabPage6.Controls.Add(this.lblTabName5);
            this.tabPage6.Controls.Add(this.lblTabName4);
            this.tabPage6.Controls.Add(this.lblTabName3);
            this.tabPage6.Controls.Add(this.lblTabName2);
            this.tabPage6.Controls.Add(this.lblTabName1);
            this.tabPage6.Controls.Add(this.btnKey1);
            this.tabPage6.Controls.Add(this.btnKey2);
            this.tabPage6.Controls.Add(this.btnKey3);
            this.tabPage6.Controls.Add(this.btnKey4);
            this.tabPage6.Controls.Add(this.btnKey5);
            this.tabPage6.Controls.Add(this.panel4);
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage6.Size = new System.Drawing.Size(288, 49);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "خيارات";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(16, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(308, 20);
            this.label2.TabIndex = 130;
            this.label2.Text = "التبويبات";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTabName5
            // 
            this.lblTabName5.Location = new System.Drawing.Point(207, 218);
            this.lblTabName5.Name = "lblTabName5";
            this.lblTabName5.Size = new System.Drawing.Size(106, 21);
            this.lblTabName5.TabIndex = 140;
            this.lblTabName5.Text = "label1";
            // 
            // lblTabName4
            // 
            this.lblTabName4.Location = new System.Drawing.Point(207, 178);
            this.lblTabName4.Name = "lblTabName4";
            this.lblTabName4.Size = new System.Drawing.Size(106, 21);
            this.lblTabName4.TabIndex = 139;
            this.lblTabName4.Text = "label1";
            // 
            // lblTabName3
            // 
            this.lblTabName3.Location = new System.Drawing.Point(207, 132);
            this.lblTabName3.Name = "lblTabName3";
            this.lblTabName3.Size = new System.Drawing.Size(106, 21);
            this.lblTabName3.TabIndex = 138;
            this.lblTabName3.Text = "label1";
            // 
            // lblTabName2
            // 
            this.lblTabName2.Location = new System.Drawing.Point(207, 91);
            this.lblTabName2.Name = "lblTabName2";
            this.lblTabName2.Size = new System.Drawing.Size(106, 21);
            this.lblTabName2.TabIndex = 137;
            this.lblTabName2.Text = "label1";
            // 
            // lblTabName1
            // 
            this.lblTabName1.Location = new System.Drawing.Point(207, 50);
            this.lblTabName1.Name = "lblTabName1";
            this.lblTabName1.Size = new System.Drawing.Size(106, 21);
            this.lblTabName1.TabIndex = 136;
            this.lblTabName1.Text = "label1";
            // 
            // btnKey1
            // 
            this.btnKey1.Location = new System.Drawing.Point(38, 50);
            this.btnKey1.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey1.Name = "btnKey1";
            this.btnKey1.Size = new System.Drawing.Size(161, 23);
            this.btnKey1.TabIndex = 135;
            this.btnKey1.UseVisualStyleBackColor = true;
            this.btnKey1.Click += new System.EventHandler(this.btnKey1_Click);
            // 
            // btnKey2
            // 
            this.btnKey2.Location = new System.Drawing.Point(38, 92);
            this.btnKey2.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey2.Name = "btnKey2";
            this.btnKey2.Size = new System.Drawing.Size(161, 23);
            this.btnKey2.TabIndex = 131;
            this.btnKey2.UseVisualStyleBackColor = true;
            this.btnKey2.Click += new System.EventHandler(this.btnKey2_Click);
            // 
            // btnKey3
            // 
            this.btnKey3.Location = new System.Drawing.Point(38, 134);
            this.btnKey3.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey3.Name = "btnKey3";
            this.btnKey3.Size = new System.Drawing.Size(161, 23);
            this.btnKey3.TabIndex = 132;
            this.btnKey3.UseVisualStyleBackColor = true;
            this.btnKey3.Click += new System.EventHandler(this.btnKey3_Click);
            // 
            // btnKey4
            // 
            this.btnKey4.Location = new System.Drawing.Point(38, 176);
            this.btnKey4.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey4.Name = "btnKey4";
            this.btnKey4.Size = new System.Drawing.Size(161, 23);
            this.btnKey4.TabIndex = 133;
            this.btnKey4.UseVisualStyleBackColor = true;
            this.btnKey4.Click += new System.EventHandler(this.btnKey4_Click);
            // 
            // btnKey5
            // 
            this.btnKey5.Location = new System.Drawing.Point(38, 218);
            this.btnKey5.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey5.Name = "btnKey5";
            this.btnKey5.Size = new System.Drawing.Size(161, 23);
            this.btnKey5.TabIndex = 134;
            this.btnKey5.UseVisualStyleBackColor = true;
            this.btnKey5.Click += new System.EventHandler(this.btnKey5_Click);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(16, 34);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(307, 221);
            this.panel4.TabIndex = 141;
            // 
            // lblAcc
            // 
            this.lblAcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcc.BackColor = System.Drawing.SystemColors.Control;
            this.lblAcc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAcc.ForeColor = System.Drawing.Color.Black;
            this.lblAcc.Location = new System.Drawing.Point(1, 37);
            this.lblAcc.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(737, 17);
            this.lblAcc.TabIndex = 133;
            this.lblAcc.Text = "مشتريات المواد الكمّية الشهرية";
            this.lblAcc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabControl2
            // 
            this.tabControl2.AutoScroll = true;
            this.tabControl2.AutoSize = true;
            this.tabControl2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Padding = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.tabControl2.Size = new System.Drawing.Size(371, 490);
            this.tabControl2.TabIndex = 139;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSumCol});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip2.Size = new System.Drawing.Size(306, 26);
            // 
            // btnSumCol
            // 
            this.btnSumCol.Image = ((System.Drawing.Image)(resources.GetObject("btnSumCol.Image")));
            this.btnSumCol.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSumCol.Name = "btnSumCol";
            this.btnSumCol.Size = new System.Drawing.Size(305, 22);
            this.btnSumCol.Text = "مجموع الصفوف المحددة ضمن العامود الحالي";
            this.btnSumCol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSumCol.Click += new System.EventHandler(this.btnSumCol_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExportToExel);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnDrawPieCurve);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.btnShowCurve);
            this.panel1.Controls.Add(this.lblAcc);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnFalg);
            this.panel1.Controls.Add(this.btnAccStatment);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(739, 60);
            this.panel1.TabIndex = 144;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(37, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tabControl2);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(1114, 490);
            this.splitContainer1.SplitterDistance = 371;
            this.splitContainer1.TabIndex = 145;
            // 
            // frmItemMonthlyQty_in
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 490);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmItemMonthlyQty_in";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "مشتريات المواد الكمّية الشهرية";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItemMonthlyQty_in_FormClosing);
            this.Shown += new System.EventHandler(this.frmItemMonthlyQty_in_Shown);
            this.Enter += new System.EventHandler(this.frmItemMonthlyQty_in_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmItemMonthlyQty_in_KeyDown);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
