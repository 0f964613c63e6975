/*
 * Shows a stock report grid in a maximized right-to-left form, with a search-options form embedded
 * in the left split panel. The reload button runs the report query on a background worker while a
 * modal loading dialog waits. The worker first writes the chosen cost rows from the search form,
 * then calls the stock-statement query with every search field plus the five key-category button
 * texts and their multi-select flags. It then switches back to the UI thread to bind the grid,
 * size the columns and close the dialog. The result stays in dt, and the two chart buttons read
 * its last row; one instance is tracked in the static frm, which is cleared on close.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL.Stock;
using ALTENIX.Properties;

#endregion

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// Mixes designer controls with business-layer helpers and the state shared by the search,
    /// worker and chart handlers.
    /// </summary>
    public class frm_Item_monthly_movment_In : Form
    {
        /// <summary>
        /// Current instance. The constructor sets it when empty and get_statment sets it on first
        /// use; FormClosing and the FormClosed handler attached by get_statment both set it back to
        /// null, so the next access builds a fresh form.
        /// </summary>
        public static frm_Item_monthly_movment_In frm;
        public Panel tabControl2;
        private Label lblAcc;
        private Button btnExportToExel;
        private ToolTip toolTip1;
        private Button btnExit;
        public Button button4;
        private Button btnPrint;
        private TabPage tabPage6;
        private Label label2;
        private Label lblTabName5;
        private Label lblTabName4;
        private Label lblTabName3;
        private Label lblTabName2;
        private Label lblTabName1;
        private Button btnKey1;
        private Button btnKey2;
        private Button btnKey3;
        private Button btnKey4;
        private Button btnKey5;
        private Panel panel4;
        public DataGridView dataGridView1;
        private TabPage tabPage1;
        private TabControl tabControl1;
        private ToolStripButton btnExpandAll;
        private ToolStripButton btnSwtch;
        private Button btnFalg;
        /// <summary>
        /// Attached only to instances built by get_statment; clearing frm makes the next
        /// get_statment call create a new form rather than return the closed one.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Creates the form lazily on first access and reuses it until it closes. A form created
        /// directly with new also becomes frm if none is set, but it lacks this FormClosed hook, so
        /// only FormClosing clears it.
        /// </summary>
        public static frm_Item_monthly_movment_In get_statment
        {
            get
            {
                if (frm == null)
                {
                    frm = new frm_Item_monthly_movment_In();
                    frm.FormClosed += frm_closed;
                }
                return frm;
            }
        }


        readonly Gen gen = new Gen();
        /// <summary>
        /// Supplies the five key-category names and each category's values for the btnKey dialogs.
        /// </summary>
        readonly Stor str1 = new Stor();
        /// <summary>
        /// Each flag is true when the matching key-category dialog was confirmed in multi-select
        /// mode; the flags are passed with the button texts to the report query.
        /// </summary>
        private bool Tab1Sel;
        private bool Tab2Sel;
        private bool Tab3Sel;
        private bool Tab4Sel;
        private bool Tab5Sel;
        /// <summary>
        /// Runs the report query in load_acc_statment.
        /// </summary>
        readonly ALTENIX.BL.StockStatment str = new ALTENIX.BL.StockStatment();

        private readonly frmOK ok = new frmOK();
        /// <summary>
        /// First argument of the report query; load() resets it to "0" and nothing else shown
        /// changes it.
        /// </summary>
        private string select = "0";
        /// <summary>
        /// Tracks whether the search panel is expanded; btnSwtch_Click flips it together with
        /// Panel1Collapsed and tabControl2.Visible.
        /// </summary>
        private bool IsShow = true;
        /// <summary>
        /// Last result table. The worker replaces it on every reload, and both chart handlers read
        /// it, so before the first load they see an empty table and return.
        /// </summary>
        private DataTable dt = new DataTable();

        /// <summary>
        /// Receives the selected cost rows before each query.
        /// </summary>
        private readonly AccStatment acc = new AccStatment();
        /// <summary>
        /// Search-options form embedded as a child control in tabControl2; its fields are the query
        /// filters and are copied into the product-movement window.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();
        private IContainer components = null;
        private ToolStrip toolStrip2;
        private ToolStripButton btnColleps;
        private Button btnAccStatment;
        private ContextMenuStrip contextMenuStrip2;

        private ToolStripMenuItem btnSumCol;
        private Button btnDrawPieCurve;
        private Button btnShowCurve;
        private Panel panel1;
        private SplitContainer splitContainer1;

        /// <summary>
        /// Applies the tooltips, then turns on the grid's DoubleBuffered property through
        /// reflection, because that property is protected, to reduce flicker during the custom cell
        /// painting.
        /// </summary>
        public frm_Item_monthly_movment_In()
        {
            InitializeComponent();
            if (frm == null) frm = this;
            var tol = new ToolTripText {frm = this, tip = toolTip1};
            tol.Apply_toolTip();
            typeof(Control).GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(dataGridView1, true, null);
        }

        /// <summary>
        /// Spreads the grid's spare width evenly over the visible columns. Example: a grid 1000 px
        /// wide with visible widths summing to 600, row headers of 41 px and a 17 px scroll bar
        /// gives net_col 342, and with 3 visible columns each grows by 114. Integer division drops
        /// any remainder, so 343 over 3 leaves 1 px unused.
        /// </summary>
        private void auto_col(DataGridView dgv)
        {
            // Nothing to size before data is bound.
            if (dgv.ColumnCount == 0) return;
            int tot = 0, width = 0, net_col = 0, VerticalScrollBarWidth = 0;
            // Freezes each column at its current width and drops its minimum to 2 so an earlier
            // stretch does not pin it; reading Width before switching AutoSizeMode off keeps the
            // displayed width.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                int wid = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = wid;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
                if (dgv.Columns[i].Visible)
                {
                    width += dgv.Columns[i].Width;
                    tot++;
                }
            // A vertical scroll bar is assumed when the visible rows are taller than the grid, and
            // its width is then kept back from the spare space.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                VerticalScrollBarWidth = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                VerticalScrollBarWidth = 0;
            }
            net_col = dgv.Width - width - dgv.RowHeadersWidth - VerticalScrollBarWidth;
            // When the columns already overflow the grid, widths are left as they are. Since
            // net_col is divided only inside the Visible check, a tot of zero never reaches the
            // division.
            if (net_col < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    dgv.Columns[i].Width += net_col / tot;
                    // Raising the minimum to the new width stops the user from dragging the column
                    // narrower until the next call resets it.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
        }

        /// <summary>
        /// Sorting is turned off on every column before sizing. CellPainting styles whichever row
        /// is last, and the charts read the last table row, so sorting would change which row gets
        /// that treatment.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            auto_col(dgv);
        }

        /// <summary>
        /// Lets the user pick a value from key category 1. The dialog's grid, title suffix, key
        /// number and query flag are set through frmKeyCat.get_key, while tb is the instance shown
        /// and the one the result is read from. When tb.select is 1, a single pick puts the current
        /// row's first cell into the button text and multi-select puts a fixed label there instead;
        /// Tab1Sel records which case applied. Any exception while reading the result, such as a
        /// null CurrentRow, is swallowed and leaves the button unchanged.
        /// </summary>
        private void btnKey1_Click(object sender, EventArgs e)
        {
            
            frmKeyCat tb = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("1");
            // Column 0 of the first key-name row belongs to category 1; the other buttons use
            // columns 1 to 4.
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][0].ToString();
            frmKeyCat.get_key.keyNo = "1";
            frmKeyCat.get_key.querey = true;
            tb.ShowDialog();
            try
            {
                if (tb.select == 1)
                {
                    if (!tb.chkMultiChk.Checked)
                        btnKey1.Text = tb.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey1.Text = "تحديد جماعي";
                    Tab1Sel = tb.chkMultiChk.Checked;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as btnKey1_Click for category 2, storing the result into btnKey2 and Tab2Sel.
        /// </summary>
        private void btnKey2_Click(object sender, EventArgs e)
        {
            
            frmKeyCat tb = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("2");
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][1].ToString();
            frmKeyCat.get_key.keyNo = "2";
            frmKeyCat.get_key.querey = true;
            tb.ShowDialog();
            try
            {
                if (tb.select == 1)
                {
                    if (!tb.chkMultiChk.Checked)
                        btnKey2.Text = tb.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey2.Text = "تحديد جماعي";
                    Tab2Sel = tb.chkMultiChk.Checked;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as btnKey1_Click for category 3, storing the result into btnKey3 and Tab3Sel.
        /// </summary>
        private void btnKey3_Click(object sender, EventArgs e)
        {
           
            frmKeyCat tb = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("3");
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][2].ToString();
            frmKeyCat.get_key.keyNo = "3";
            frmKeyCat.get_key.querey = true;
            tb.ShowDialog();
            try
            {
                if (tb.select == 1)
                {
                    if (!tb.chkMultiChk.Checked)
                        btnKey3.Text = tb.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey3.Text = "تحديد جماعي";
                    Tab3Sel = tb.chkMultiChk.Checked;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as btnKey1_Click for category 4, storing the result into btnKey4 and Tab4Sel.
        /// </summary>
        private void btnKey4_Click(object sender, EventArgs e)
        {
            
            frmKeyCat tb = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("4");
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][3].ToString();
            frmKeyCat.get_key.keyNo = "4";
            frmKeyCat.get_key.querey = true;
            tb.ShowDialog();
            try
            {
                if (tb.select == 1)
                {
                    if (!tb.chkMultiChk.Checked)
                        btnKey4.Text = tb.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey4.Text = "تحديد جماعي";
                    Tab4Sel = tb.chkMultiChk.Checked;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as btnKey1_Click for category 5, storing the result into btnKey5 and Tab5Sel.
        /// </summary>
        private void btnKey5_Click(object sender, EventArgs e)
        {
            
            frmKeyCat tb = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("5");
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][4].ToString();
            frmKeyCat.get_key.keyNo = "5";
            frmKeyCat.get_key.querey = true;
            tb.ShowDialog();
            try
            {
                if (tb.select == 1)
                {
                    if (!tb.chkMultiChk.Checked)
                        btnKey5.Text = tb.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey5.Text = "تحديد جماعي";
                    Tab5Sel = tb.chkMultiChk.Checked;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called from Shown. It labels the five category rows from the key-name table, embeds the
        /// search form into tabControl2, and enables KeyPreview so Escape reaches the form's
        /// KeyDown even when a child control has focus. An empty key-name table throws at Rows[0].
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable Key_name = new DataTable();
            Key_name = str1.get_key_name();

            lblTabName1.Text = Key_name.Rows[0][0].ToString();
            lblTabName2.Text = Key_name.Rows[0][1].ToString();
            lblTabName3.Text = Key_name.Rows[0][2].ToString();
            lblTabName4.Text = Key_name.Rows[0][3].ToString();
            lblTabName5.Text = Key_name.Rows[0][4].ToString();

            // A Form must have TopLevel set to false before it can be added to another control's
            // Controls collection.
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            search.btn = button4;
            tabControl2.Controls.Add(search);
            search.Show();
          
            BringToFront();
            Focus();
            KeyPreview = true;
           
            select = "0";
        }

        private void frm_Item_monthly_movment_In_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Does nothing on an empty grid; otherwise the export dialog receives the grid and uses
        /// the form caption as its title.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;


            Cursor.Current = Cursors.WaitCursor;

            var frm1 = new frmExportToExel {dgv = dataGridView1, titl = Text};
            frm1.ShowDialog();
        }

        /// <summary>
        /// Prints the grid with lblAcc's text as the heading and the form name as the third
        /// argument; does nothing on an empty grid.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            PrintDGV.Print_DataGridView(dataGridView1, lblAcc.Text, Name);
        }

        /// <summary>
        /// Opens a product-movement child window for the grid's current row. Permission is read
        /// from column 96 of the user's first menu-permission row; a false value shows the
        /// bilingual refusal in red and stops. Cells 0 and 1 of the current row supply the product
        /// id and name. Every search field is copied so the new window starts with the same
        /// filters.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            DataTable dt = new DataTable();
            dt = gen.get_menu_permmesions(Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][96].ToString()))
            {
                ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor= SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return;
            }

            // This check comes after the permission test, so the refusal message appears even when
            // the grid is empty.
            if (dataGridView1.Rows.Count == 0)
                return;

            dataGridView1.Focus();


            if (frmMain.get_main.prdActoin == null)
            {
                frmMain.get_main.prdActoin = new frmPrdAcion();
                frmSearchOption.frm = null;
                frmMain.get_main.prdActoin.stat = 0;
                frmMain.get_main.prdActoin.PrdID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.prdActoin.PrdName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;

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
                // An existing window is closed and replaced, so frmMain.get_main.prdActoin holds
                // at most one; the steps after this repeat the creation branch above.
                frmMain.get_main.prdActoin.Close();
                frmMain.get_main.prdActoin = new frmPrdAcion();
                frmSearchOption.frm = null;
                frmMain.get_main.prdActoin.stat = 0;
                frmMain.get_main.prdActoin.PrdID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.prdActoin.PrdName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;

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

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Works together with KeyPreview, set in load(), so Escape closes the form whichever
        /// control has focus.
        /// </summary>
        private void frm_Item_monthly_movment_In_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Reload handler. When owner setting column 26 is true, the operation range fields are
        /// reset to the full range from get_max_min_op. btnFalg is then shown only when the range
        /// differs from that full range. If owner setting column 11 is "True" and the search panel
        /// is showing, the panel is collapsed first, and the grid tab is selected before the
        /// background load starts.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            if (Convert.ToBoolean(gen.get_owner().Rows[0][26].ToString()))
            {
                // get_max_min_op is queried separately for each field and again for the comparison
                // below; the full range comes from row 0, columns 0 and 1.
                search.txtOpMin.Text = gen.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = gen.get_max_min_op().Rows[0][1].ToString();
            }

            if ((search.txtOpMin.Text == gen.get_max_min_op().Rows[0][0].ToString()) &&
                (search.txtOpMax.Text == gen.get_max_min_op().Rows[0][1].ToString()))
                btnFalg.Visible = false;
            else
                btnFalg.Visible = true;

            if (gen.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible) btnSwtch.PerformClick();
            tabControl1.SelectedIndex = 0;
            call_laod_acc_statment();
        }

        /// <summary>
        /// Starts the background load. Because the worker is started from the UI thread, the
        /// completion handler runs on the UI thread; on failure it closes the loading dialog and
        /// shows the exception message in the shared frmOK box.
        /// </summary>
        private void call_laod_acc_statment()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += worker_DoWork;
            worker.RunWorkerCompleted += (s, args) =>
            {
                if (args.Error != null)
                {
                    frmLoading.get_frmLoading.Close();
                    frmOK.get_Ok.lblText.Text = args.Error.Message;
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            };
            worker.RunWorkerAsync();
            // ShowDialog keeps the UI thread pumping messages while the worker runs. The worker's
            // Invoke depends on that, and the loading dialog is closed from inside the invoked
            // delegate, or on completion when the worker failed, so this call returns after the
            // grid has been filled or the load has ended.
            frmLoading.get_frmLoading.ShowDialog();
        }

        /// <summary>
        /// Runs off the UI thread. An exception from either step ends up in args.Error of the
        /// completion handler rather than crashing the form.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            updat_selected_cost();
            load_acc_statment();
        }

        /// <summary>
        /// Sends the first two cell values of each row in the search form's dataGridView3 to
        /// acc.update_selected_cost_list. A null cell value throws here and fails the whole load.
        /// </summary>
        private void updat_selected_cost()
        {
            for (var b = 0; b < search.dataGridView3.RowCount; b++)
            {
                acc.update_selected_cost_list(search.dataGridView3.Rows[b].Cells[0].Value.ToString(),
                    search.dataGridView3.Rows[b].Cells[1].Value.ToString());
            }
        }

        /// <summary>
        /// Runs the report query with the search filters, the five key-button texts and their
        /// multi-select flags, and select as the first argument. All grid work is then done inside
        /// Invoke, because controls may only be touched on the UI thread.
        /// </summary>
        private void load_acc_statment()
        {
            dt =  str.Item_monthly_movment_in(select, search.txtAccID.Text, search.DtpSpFrom.Value,
                search.DtpSpTo.Value, search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text,
                search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text, search.txtPrj.Text,
                search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text,
                search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text,
                search.txtStor.Text, search.txtRak.Text, btnKey1.Text, btnKey2.Text,
                btnKey3.Text, btnKey4.Text, btnKey5.Text,
                Tab1Sel, Tab2Sel, Tab3Sel, Tab4Sel, Tab5Sel, search.txtStockBook.Text);
            Invoke((MethodInvoker)delegate
            {
                dataGridView1.DataSource = dt;
                // Finds the longest text in each column, and Aggregate keeps the first of equally
                // long values. Example: a column holding 12, 1500 and 7 yields 1500, and its
                // measured width in the grid font becomes that column's minimum.
                List<string>  ll = Enumerable.Range(0, dt.Columns.Count).Select((int col) =>
                               dt.AsEnumerable().Select(row => row[col].ToString()).OfType<string>().Aggregate("",
                                   (output, next) => next.Length > output.Length ? next : output)).ToList();
                for (var j = 0; j < dataGridView1.Columns.Count; j++)
                {
                    if (ll[j].Length !=0)
                        dataGridView1.Columns[j].MinimumWidth = TextRenderer.MeasureText(ll[j].ToString(), dataGridView1.Font).Width;
                }
                // Raising MinimumWidth above a column's width widens the column, so auto_col
                // starts from the measured widths and adds the spare space on top.
                resize_dgv(dataGridView1);

                frmLoading.get_frmLoading.Close();
            });

        }

        /// <summary>
        /// Opens the column search window for the double-clicked header, closing any one already
        /// open so only one exists; a read-only column sets enable_replace to 1.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1) //=-1  الى  السطر   العامود بتخلي الدبل كليك على
            {
                int nom = dataGridView1.Columns[e.ColumnIndex].Index;
                var fsr = new frmColumnsSearch();
                if (dataGridView1.Columns[nom].ReadOnly) fsr.enable_replace = 1;
                fsr.lblColName.Text = dataGridView1.Columns[nom].Name;
                fsr.dgv = dataGridView1;
                // With an empty grid CurrentCell is null, and the search starts at the first row.
                if (dataGridView1.CurrentCell != null) fsr.selectedRow = dataGridView1.CurrentCell.RowIndex;
                fsr.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form frmColumnsSearch = Application.OpenForms["frmColumnsSearch"];
                if (frmColumnsSearch != null) frmColumnsSearch.Close();
                fsr.Show(this);
            }
        }

        /// <summary>
        /// Copies each displayed value into the cell's tooltip, so text cut off by the column width
        /// can still be read by hovering.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }

        /// <summary>
        /// Custom-paints three kinds of cells with the ColuomBackGround image and a bold Times New
        /// Roman 11 font. Column headers get their header text centred 5 px down plus a grid-line
        /// border, and row headers get a 1-based row number. Every cell of the last row gets its
        /// formatted value drawn in the header style. All other cells keep default painting because
        /// e.Handled stays false.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat strFormat = new StringFormat();
            strFormat.Trimming = StringTrimming.Word;
            strFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            strFormat.Alignment = StringAlignment.Center;
            var sb = new SolidBrush(Color.Black);

            int x;
            int y = e.CellBounds.Y;
            x = e.CellBounds.X;
            int width = e.CellBounds.Width;
            int height = e.CellBounds.Height;
            var rF = new RectangleF(x, y + 5, width, height);

            Pen gridLinePen = new Pen(dataGridView1.GridColor, 1);

            // The loop starts at -1 so the top-left corner cell, which has no column, also gets
            // the background and border but no text.
            for (var i = -1; i < dataGridView1.ColumnCount; i++)
            {
                if ((e.RowIndex == -1) && (e.ColumnIndex == i))
                {
                    var font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point) ;


                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    if (!(i == -1))
                               
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, font, sb, rF, strFormat);
                    e.Graphics.DrawRectangle(gridLinePen, x, y, width, height);
                    e.Handled = true;
                    sb.Dispose();
                }
            }

            // The header of row i shows i + 1, so the first data row reads 1.
            for (var i = 0; i < dataGridView1.RowCount; i++)
            {
                if ((e.RowIndex == i) && (e.ColumnIndex == -1))
                {
                    var font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point) ;

                    var sb1 = new SolidBrush(Color.Black);

                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), font, sb1, e.CellBounds, strFormat);
                    e.Handled = true;
                    sb1.Dispose();
                }
            }


            // Whichever row is last at paint time gets the header look. When ColumnIndex is -1,
            // the cell lookup throws and the empty catch lets painting continue.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                var font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point) ;

                var sb1 = new SolidBrush(Color.Black);

                e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);

                try
                {
                    e.Graphics.DrawString(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(),
                        font, sb, rF, strFormat);
                }
                catch
                {
                }
                   
                e.Graphics.DrawRectangle(gridLinePen, x, y, width, height);
                e.Handled = true;
                sb1.Dispose();
            }
        }

        /// <summary>
        /// Collapses or restores the search panel, swaps the tooltip and icon, and re-spreads the
        /// grid columns over the new width. tabControl2.Visible is kept in step because
        /// button4_Click checks it to decide whether to collapse the panel on reload.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (IsShow)
            {
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = Resources.Show;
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
                btnSwtch.Image = Resources.Hide;
                tabControl2.Visible = true;
            }
        }

         
        /// <summary>
        /// Forwards to expand_all on the embedded search form; btnColleps_Click below calls
        /// eclops_all on it.
        /// </summary>
        private void btnExpandAll_Click(object sender, EventArgs e)
        {

            search.expand_all();
            
        }

         
        private void btnColleps_Click(object sender, EventArgs e)
        {
             
            search.eclops_all();


        }

        /// <summary>
        /// Runs load() once the form is first displayed and then maximizes it; the search form is
        /// sized from tabControl2 at that point.
        /// </summary>
        private void frm_Item_monthly_movment_In_Shown(object sender, EventArgs e)
        {
            load();
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Re-spreads the columns whenever focus enters the form.
        /// </summary>
        private void frm_Item_monthly_movment_In_Enter(object sender, EventArgs e)
        {
            auto_col(dataGridView1);
        }

        /// <summary>
        /// Hands the grid to Gen.col_sum; this handler is reached from the right-click menu.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            gen.col_sum(dataGridView1);
        }

        /// <summary>
        /// Shows the context menu at the mouse position on a right click, but only when the grid
        /// has rows.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (dataGridView1.Rows.Count == 0)
                return;
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip2.Show(MousePosition);
            }
        }
        
        /// <summary>
        /// Builds a chart with isPie true from the last row of dt. Each column from index 3 on with
        /// a non-empty positive value adds that value plus the grid header text at the same index.
        /// Example: last-row values 10, empty and -2 in columns 3 to 5 add only 10, leaving
        /// ArraySize 1. Nothing opens when dt has no rows.
        /// </summary>
        private void btnShowCurve_Click(object sender, EventArgs e)
        {
            frmCurve frm = new frmCurve
            {
                TitleText = lblAcc.Text,
                XAxisTitleText = "الكمية",
                YAxisTitleText = "الأشهر",
                isPie = true,
                isPercent = false,
                ArraySize = 0
            };


            var count = dt.Rows.Count;
            var coln = dt.Columns.Count;
            if (count == 0)
                return;
            
            // Columns 0 to 2 are skipped. Header text is read from the grid by the same index, so
            // the grid columns must follow dt's order.
            for (int i = 3; i < coln; i++)
            {
                if (dt.Rows[count - 1][i].ToString() != string.Empty)
                {
                    if (Convert.ToDouble(dt.Rows[count - 1][i].ToString()) > 0)
                    {
                        frm.Value.Add(Convert.ToDouble(dt.Rows[count - 1][i].ToString()));
                        frm.names.Add(dataGridView1.Columns[i].HeaderText);
                        frm.ArraySize += 1;
                    }
                }
            }
            frm.Show();
        }

        /// <summary>
        /// Same selection as btnShowCurve_Click, but with isPie false and a different axis title.
        /// </summary>
        private void btnDrawPieCurve_Click(object sender, EventArgs e)
        {
            frmCurve frm = new frmCurve
            {
                TitleText = lblAcc.Text,
                XAxisTitleText = "القيمة",
                YAxisTitleText = "الأشهر",
                isPie = false,
                isPercent = false,
                ArraySize = 0
            };


            var count = dt.Rows.Count;
            var coln = dt.Columns.Count;
            if (count == 0)
                return;

            for (int i = 3; i < coln; i++)
            {
                if (dt.Rows[count - 1][i].ToString() != string.Empty)
                {
                    if (Convert.ToDouble(dt.Rows[count - 1][i].ToString()) > 0)
                    {
                        frm.Value.Add(Convert.ToDouble(dt.Rows[count - 1][i].ToString()));
                        frm.names.Add(dataGridView1.Columns[i].HeaderText);
                        frm.ArraySize += 1;
                    }
                }
            }
            frm.Show();
        }

        /// <summary>
        /// Releases the component container that holds the tooltip and context menu, then the
        /// form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The toolbar strip docks left, and the split container fills
        /// the rest: tabControl2 (a Panel hosting the search form) sits on the left, and the header
        /// buttons with the grid and options tabs sit on the right, all right-to-left. The grid is
        /// read-only with full-row selection and no user-added rows, and its event handlers are
        /// wired here along with the form's Shown, Enter, KeyDown and FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Item_monthly_movment_In));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.lblAcc = new System.Windows.Forms.Label();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.btnExpandAll = new System.Windows.Forms.ToolStripButton();
            this.btnColleps = new System.Windows.Forms.ToolStripButton();
            this.btnFalg = new System.Windows.Forms.Button();
            this.btnAccStatment = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDrawPieCurve = new System.Windows.Forms.Button();
            this.btnShowCurve = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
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
            this.tabControl2.Size = new System.Drawing.Size(280, 490);
            this.tabControl2.TabIndex = 129;
            // 
            // lblAcc
            // 
            this.lblAcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcc.BackColor = System.Drawing.SystemColors.Control;
            this.lblAcc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAcc.ForeColor = System.Drawing.Color.Black;
            this.lblAcc.Location = new System.Drawing.Point(1, 36);
            this.lblAcc.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(831, 17);
            this.lblAcc.TabIndex = 123;
            this.lblAcc.Text = "مشتريات المواد المالية الشهرية";
            this.lblAcc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.btnExportToExel.TabIndex = 126;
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
            this.btnExit.TabIndex = 127;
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
            this.button4.TabIndex = 124;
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
            this.btnPrint.TabIndex = 125;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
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
            this.tabPage6.Size = new System.Drawing.Size(825, 400);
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
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(1, 3);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(823, 394);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage1.Size = new System.Drawing.Size(825, 400);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "الكشف";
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
            this.tabControl1.Size = new System.Drawing.Size(833, 430);
            this.tabControl1.TabIndex = 122;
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
            this.toolStrip2.TabIndex = 128;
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
            this.btnFalg.Location = new System.Drawing.Point(272, 2);
            this.btnFalg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFalg.Name = "btnFalg";
            this.btnFalg.Size = new System.Drawing.Size(283, 31);
            this.btnFalg.TabIndex = 130;
            this.btnFalg.TabStop = false;
            this.btnFalg.Tag = "";
            this.btnFalg.Text = "مجال العمليات لا يتضمن كافة الحركات في اليومية";
            this.btnFalg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFalg.UseVisualStyleBackColor = true;
            this.btnFalg.Visible = false;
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
            this.btnAccStatment.TabIndex = 131;
            this.btnAccStatment.TabStop = false;
            this.btnAccStatment.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.btnAccStatment, "حركة المادة");
            this.btnAccStatment.UseVisualStyleBackColor = true;
            this.btnAccStatment.Click += new System.EventHandler(this.btnAccStatment_Click);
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
            this.btnDrawPieCurve.TabIndex = 135;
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
            this.btnShowCurve.TabIndex = 134;
            this.btnShowCurve.TabStop = false;
            this.btnShowCurve.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.btnShowCurve, "رسم مخطط بياني باي");
            this.btnShowCurve.UseVisualStyleBackColor = true;
            this.btnShowCurve.Click += new System.EventHandler(this.btnShowCurve_Click);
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
            this.panel1.Controls.Add(this.btnAccStatment);
            this.panel1.Controls.Add(this.btnDrawPieCurve);
            this.panel1.Controls.Add(this.btnFalg);
            this.panel1.Controls.Add(this.btnShowCurve);
            this.panel1.Controls.Add(this.lblAcc);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(833, 60);
            this.panel1.TabIndex = 136;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(37, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl2);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(1114, 490);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 137;
            // 
            // frm_Item_monthly_movment_In
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 490);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frm_Item_monthly_movment_In";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "مشتريات المواد المالية الشهرية";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_Item_monthly_movment_In_FormClosing);
            this.Shown += new System.EventHandler(this.frm_Item_monthly_movment_In_Shown);
            this.Enter += new System.EventHandler(this.frm_Item_monthly_movment_In_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_Item_monthly_movment_In_KeyDown);
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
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
