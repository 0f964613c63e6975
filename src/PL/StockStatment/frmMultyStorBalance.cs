/*
 * Shows a stock balance spread across stores in a read-only grid, filtered by an embedded
 * frmSearchOption panel and five key-category buttons. After Shown runs load(), which fills the
 * key labels and docks the search form into tabControl2, button4 starts a query. It may reset the
 * operation range, then call_laod_acc_statment runs a BackgroundWorker while a modal loading
 * dialog blocks the UI. The worker updates the selected cost list, runs
 * BL.StockStatment.MultyStorBalance, and marshals grid binding and column sizing back through
 * Invoke. The result stays in the dt field, where the two chart buttons read its last row; a
 * static frm field holds one shared instance.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using ALTENIX.BL;
using ALTENIX.Properties;
using ALTENIX.PL.Stock;

namespace ALTENIX.PL.StockStatment
{
    public partial class frmMultyStorBalance : Form
    {
        #region Classes
        /// <summary>
        /// Helper objects for settings, the balance query, key categories and the cost list; each
        /// form instance creates its own.
        /// </summary>
        Gen gen = new Gen();
        BL.StockStatment str = new BL.StockStatment();
        Stor str1 = new Stor();
        AccStatment acc = new AccStatment();
        /// <summary>
        /// TabNSel records whether key button N's last confirmed pick used multi-select; the flags
        /// go to MultyStorBalance beside the button texts.
        /// </summary>
        Boolean Tab1Sel = false;
        Boolean Tab2Sel = false;
        Boolean Tab3Sel = false;
        Boolean Tab4Sel = false;
        Boolean Tab5Sel = false;
        #endregion

        /// <summary>
        /// Passed as the first query argument; load() resets it to "0" and nothing shown here
        /// changes it.
        /// </summary>
        String select = "0";
        /// <summary>
        /// True while the search panel (splitContainer1.Panel1) is shown; btnSwtch_Click flips it.
        /// </summary>
        Boolean IsShow = true;
        /// <summary>
        /// Latest MultyStorBalance result, written on the worker thread and read by the chart
        /// buttons; load() and btnAccStatment declare local dt variables that hide this field.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Filter form created once per instance; load() docks it, load_acc_statment reads its
        /// controls, and btnAccStatment copies them.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();
        /// <summary>
        /// Shared instance; set by get_statment, by the first constructor call, and cleared by
        /// FormClosing and FormClosed.
        /// </summary>
        public static frmMultyStorBalance frm;
        /// <summary>
        /// Lazily creates the shared form and hooks FormClosed, so the next access after a close
        /// builds a fresh one.
        /// </summary>
        public static frmMultyStorBalance get_statment
        { get { if (frm == null) { frm = new frmMultyStorBalance(); frm.FormClosed += new FormClosedEventHandler(frm_closed); } return frm; } }
        private static void frm_closed(object sender, FormClosedEventArgs e) { frm = null; }

        /// <summary>
        /// Builds the controls, claims the shared slot if empty, applies tooltips, and turns on
        /// DoubleBuffered through reflection because that property is protected.
        /// </summary>
        public frmMultyStorBalance()
        {
            InitializeComponent();
            if (frm == null) frm = this;
            ToolTripText T = new ToolTripText();
            T.frm = this;
            T.tip = toolTip1;
            T.Apply_toolTip();
            //تفعيل التمرير السحري للشاشة بلايا
            typeof(Control)
                .GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(dataGridView1, true, null);
        }
        /// <summary>
        /// Freezes columns at their current widths, then spreads leftover grid width equally over
        /// visible columns. For example, width 800, visible widths 500, row header 41, scrollbar 17
        /// gives 242; with 4 visible columns each gains 60 (integer division, 2 px unused).
        /// </summary>
        private void auto_col(DataGridView dgv)
        {
            // With no columns there is nothing to size.
            if (dgv.ColumnCount == 0)return;
            int colResetTo = 0;
            int Wdth = 0;
            int Widen = 0;
            int Ratio = 0;
            // MinimumWidth drops to 2 before AutoSizeMode becomes None; the width is read first
            // and written back so each column keeps its auto-sized width.
            for (int i = 0; i < dgv.Columns.Count; i++) { dgv.Columns[i].MinimumWidth = 2; int resetTo = dgv.Columns[i].Width;  dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None; dgv.Columns[i].Width = resetTo; }
            // colResetTo counts visible columns and Widen sums their widths; hidden columns
            // neither take nor receive space.
            for (int i = 0; i < dgv.Columns.Count; i++) { if (dgv.Columns[i].Visible) { Widen += dgv.Columns[i].Width; colResetTo = colResetTo + 1; } }
            // When visible rows are taller than the grid, Ratio is 0; otherwise a vertical
            // scrollbar width is held back.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible)) { Ratio = 0; }
            else { Ratio = SystemInformation.VerticalScrollBarWidth; }
            Wdth = dgv.Width - (Widen) - dgv.RowHeadersWidth - Ratio; //تحديد المسافة المتبقية من الصفحة داخل الداتا جريد فيو
            // If columns already overflow, widths stay as they are.
            if (Wdth < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            { if (dgv.Columns[i].Visible) { dgv.Columns[i].Width = dgv.Columns[i].Width + (Wdth / colResetTo); dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width; } }
        }

        /// <summary>
        /// Turns off sorting on every column so row order stays as returned, then fits widths with
        /// auto_col.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn column in dgv.Columns)
            { column.SortMode = DataGridViewColumnSortMode.NotSortable; }
            auto_col(dgv);
        }

        /*
         
        مفتاح الرمز
        ----------
        */
        private void btnKey1_Click(object sender, EventArgs e)
        {
            // Opens the key-category picker for key 1. The source, title suffix (column 0 of
            // get_key_name row 0), key number and query flag go to frmKeyCat.get_key, while the
            // dialog shown and read is k.
            frmKeyCat k = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("1"); 
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][0].ToString();
            frmKeyCat.get_key.keyNo = "1";
            frmKeyCat.get_key.querey = true;
            k.ShowDialog();
            try
            {
                // select == 1 marks a confirmed pick. Single pick copies the first cell of the
                // current row onto the button; multi-select shows a fixed label. Any exception,
                // such as no current row, is swallowed, so the button text and flag stay as they
                // were.
                if (k.select == 1)
                {
                    if (!k.chkMultiChk.Checked) btnKey1.Text = k.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey1.Text = "تحديد جماعي";
                    Tab1Sel = k.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same flow as btnKey1_Click for key 2, titled from column 1 and stored in btnKey2 and
        /// Tab2Sel.
        /// </summary>
        private void btnKey2_Click(object sender, EventArgs e)
        {
            frmKeyCat k = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("2");
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][1].ToString();
            frmKeyCat.get_key.keyNo = "2";
            frmKeyCat.get_key.querey = true;
            k.ShowDialog();
            try
            {
                if (k.select == 1)
                {
                    if (!k.chkMultiChk.Checked) btnKey2.Text = k.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey2.Text = "تحديد جماعي";
                    Tab2Sel = k.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same flow for key 3, titled from column 2 and stored in btnKey3 and Tab3Sel.
        /// </summary>
        private void btnKey3_Click(object sender, EventArgs e)
        {
            frmKeyCat k = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("3");
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][2].ToString();
            frmKeyCat.get_key.keyNo = "3";
            frmKeyCat.get_key.querey = true;
            k.ShowDialog();
            try
            {
                if (k.select == 1)
                {
                    if (!k.chkMultiChk.Checked) btnKey3.Text = k.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey3.Text = "تحديد جماعي";
                    Tab3Sel = k.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same flow for key 4, titled from column 3 and stored in btnKey4 and Tab4Sel.
        /// </summary>
        private void btnKey4_Click(object sender, EventArgs e)
        {
            frmKeyCat k = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("4");
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][3].ToString();
            frmKeyCat.get_key.keyNo = "4";
            frmKeyCat.get_key.querey = true;
            k.ShowDialog();
            try
            {
                if (k.select == 1)
                {
                    if (!k.chkMultiChk.Checked) btnKey4.Text = k.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey4.Text = "تحديد جماعي";
                    Tab4Sel = k.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same flow for key 5, titled from column 4 and stored in btnKey5 and Tab5Sel.
        /// </summary>
        private void btnKey5_Click(object sender, EventArgs e)
        {
            frmKeyCat k = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("5");
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][4].ToString();
            frmKeyCat.get_key.keyNo = "5";
            frmKeyCat.get_key.querey = true;
            k.ShowDialog();
            try
            {
                if (k.select == 1)
                {
                    if (!k.chkMultiChk.Checked) btnKey5.Text = k.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey5.Text = "تحديد جماعي";
                    Tab5Sel = k.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        /* منطقة التحميل
         -------------
         */
        private void load()
        {
            // Runs once from Shown. It needs get_key_name to return at least one row with five
            // columns, or indexing throws before the search form is embedded.
            Cursor.Current = Cursors.WaitCursor;
            //*****
            //مفتاح الرمز
            //*****
            DataTable dt = new DataTable();
            // Row 0 holds the five key names in columns 0 to 4, matching the key numbers 1 to 5
            // used by the buttons.
            dt = str1.get_key_name();
            lblTabName1.Text = dt.Rows[0][0].ToString();
            lblTabName2.Text = dt.Rows[0][1].ToString();
            lblTabName3.Text = dt.Rows[0][2].ToString();
            lblTabName4.Text = dt.Rows[0][3].ToString();
            lblTabName5.Text = dt.Rows[0][4].ToString();
            //****
            //خيارات البحث
            //*****
            search.TopLevel = false;
            //******
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            // The search form is a child control here, so with TopLevel off it can be docked to
            // fill the panel.
            search.Dock = DockStyle.Fill;
            // Gives the search form a reference to this form's reload button.
            search.btn = button4;
            tabControl2.Controls.Add(search);
            search.Show();
            //***************
            //دلالة الى ان الكائن من نفس المجموعة
            this.BringToFront();
            this.Focus();
            // KeyPreview lets the form's KeyDown see Escape before the focused child control.
            KeyPreview = true;
            select = "0";
        }

        /// <summary>
        /// Clearing the shared slot here as well as in FormClosed keeps get_statment from returning
        /// a closing form.
        /// </summary>
        private void frm_Item_monthly_movment_FormClosing(object sender, FormClosingEventArgs e)
        { frm = null; }
        /// <summary>
        /// Does nothing on an empty grid; otherwise it hands the grid and form title to the export
        /// dialog (this local frm hides the static field).
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel frm = new frmExportToExel();
            frm.dgv = dataGridView1;
            frm.titl = this.Text;
            frm.ShowDialog();
        }
        /// <summary>
        /// Prints the grid with lblAcc as heading and the form Name.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            PrintDGV.Print_DataGridView(dataGridView1, lblAcc.Text,Name);            
        }
        /// <summary>
        /// Column 96 of the current user's permission row decides access. When it is allowed, the
        /// form opens the movement window for the selected product, using cells 0 and 1 as ID and
        /// name and copying every search filter. Both branches set the same values; the else branch
        /// first closes the existing window, so frmMain keeps only one.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            Gen g = new Gen();
            DataTable dt = new DataTable();
            dt = g.get_menu_permmesions(Settings.Default.User);

            if (!Convert.ToBoolean(dt.Rows[0][96].ToString()))// Type On/Off value
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء" + "\n" + "You do not Have Permission to Perform this Action"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Checked after the permission test, so a denied user sees the message even on an
                // empty grid.
                if (dataGridView1.Rows.Count == 0) return;

                dataGridView1.Focus();
                // frmMain.get_main.prdActoin is the single shared movement window; here it is
                // created only when none exists.
                if (frmMain.get_main.prdActoin == null)
                {
                    frmMain.get_main.prdActoin = new frmPrdAcion();
                    //***
                    frmSearchOption.frm = null;
                    frmMain.get_main.prdActoin.stat = 0;
                    frmMain.get_main.prdActoin.PrdID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    frmMain.get_main.prdActoin.PrdName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;

                    //*****
                    //قيم الخيارات
                    //*****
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
                    //*****
                    frmMain.get_main.prdActoin.Show();
                }
                else
                {
                    // Closing and rebuilding, instead of reusing, gives the new product a fresh
                    // window and search panel.
                    frmMain.get_main.prdActoin.Close();
                    frmMain.get_main.prdActoin = new frmPrdAcion();
                    //***
                    frmSearchOption.frm = null;
                    frmMain.get_main.prdActoin.stat = 0;
                    frmMain.get_main.prdActoin.PrdID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    frmMain.get_main.prdActoin.PrdName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;
                    //*****
                    //قيم الخيارات
                    //*****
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
                    //*****
                    frmMain.get_main.prdActoin.Show();
                }
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        { this.Close(); }

        /// <summary>
        /// Works from any child control because load() sets KeyPreview.
        /// </summary>
        private void frm_Item_monthly_movment_KeyDown(object sender, KeyEventArgs e)
        { if (e.KeyData == Keys.Escape) this.Close(); }

        /// <summary>
        /// Column 26 of the owner row, when true, resets the operation range to the full min/max.
        /// btnFalg then shows whenever the range differs from that full range. Column 11 being
        /// "True" hides the filters before the query.
        /// </summary>
        private void button4_Click(object sender, EventArgs e) //فلتر
        {
            Gen g = new Gen();
            if (Convert.ToBoolean(g.get_owner().Rows[0][26].ToString()))
            {
                search.txtOpMin.Text = g.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = g.get_max_min_op().Rows[0][1].ToString();
            }
            if (search.txtOpMin.Text == g.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == g.get_max_min_op().Rows[0][1].ToString()) btnFalg.Visible = false;
            else btnFalg.Visible = true;

            // PerformClick runs btnSwtch_Click, so IsShow, the icon and the grid size update
            // together.
            if (g.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible) btnSwtch.PerformClick();

            // Jumps to the grid tab so the result is visible.
            tabControl1.SelectedIndex = 0;
            call_laod_acc_statment();
        }
        /// <summary>
        /// RunWorkerAsync must come before ShowDialog, because ShowDialog blocks until the loading
        /// dialog closes. On success load_acc_statment closes it inside Invoke; on error the
        /// completed handler closes it and shows the exception message.
        /// </summary>
        private void call_laod_acc_statment()
        {

            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += (s, ev) => { if (ev.Error != null) { frmLoading.get_frmLoading.Close(); frmOK.get_Ok.lblText.Text = ev.Error.Message; frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red; frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog(); } };
            worker.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();

        }
        /// <summary>
        /// Runs on a pool thread: the cost list is written before the balance query that follows.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            updat_selected_cost();
            load_acc_statment();
        }
        /// <summary>
        /// Sends every row of search.dataGridView3 (cells 0 and 1) to update_selected_cost_list; an
        /// exception here ends the worker and reaches the completed handler as ev.Error.
        /// </summary>
        private void updat_selected_cost()
        {
            for (int i = 0; i < search.dataGridView3.RowCount; i++)
            {
                acc.update_selected_cost_list(search.dataGridView3.Rows[i].Cells[0].Value.ToString(), search.dataGridView3.Rows[i].Cells[1].Value.ToString());
            }
        }
        /// <summary>
        /// Passes all filter texts and dates, the five key button texts and multi-select flags, and
        /// the stock book to MultyStorBalance; the table lands in the dt field.
        /// </summary>
        private void load_acc_statment()
        {
            dt = str.MultyStorBalance(select, search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value, search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text,
                search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text, search.txtRak.Text, btnKey1.Text, btnKey2.Text, btnKey3.Text, btnKey4.Text, btnKey5.Text, Tab1Sel, Tab2Sel, Tab3Sel, Tab4Sel, Tab5Sel, search.txtStockBook.Text);

            // Binding and measuring touch controls, so they run on the UI thread through Invoke;
            // the worker waits until this finishes.
            this.Invoke((MethodInvoker)delegate
            {
                dataGridView1.DataSource = dt;
                // For each column, Aggregate keeps the first longest text, since it replaces only
                // on strictly greater length: "12", "1500", "abc" gives "1500".
                List<string> versions = Enumerable.Range(0, dt.Columns.Count)
                      .Select(col => dt.AsEnumerable().Select(row => row[col].ToString()).OfType<string>()
                                      .Aggregate("", (output, next) => next.Length > output.Length ? next : output)
                              ).ToList();

                // Assumes grid column i matches table column i; each gets at least the pixel width
                // of its longest value in the grid font.
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // Columns whose values are all empty, or that have no rows, keep their default
                    // minimum.
                    if (versions[i].Length != 0)
                        dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(versions[i].ToString(), this.dataGridView1.Font).Width;
                }
                // Sizing ends before the loading dialog closes, which is what lets
                // call_laod_acc_statment's ShowDialog return.
                resize_dgv(dataGridView1);
                frmLoading.get_frmLoading.Close();
            });
        }

        /// <summary>
        /// RowIndex -1 means a header cell. It opens a column search for that column, passing the
        /// grid and the current row, and lets it replace values when the column is read-only.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();
                if (dataGridView1.Columns[col].ReadOnly)
                    frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[col].Name;
                frm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = dataGridView1.Columns[e.ColumnIndex].Index;

                // An already open column search window is closed first, so only one exists; the
                // new one is owned by this form.
                var window = Application.OpenForms["frmColumnsSearch"];
                if (window != null) window.Close();
                frm.Show(this);
            }
        }

        /// <summary>
        /// Shows each cell's raw value as its tooltip, so text cut off by narrow columns can still
        /// be read.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell currentCell =
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            currentCell.ToolTipText = e.Value.ToString();
        }
        /// <summary>
        /// Custom paints three cases and sets Handled to skip default drawing. Header cells get a
        /// background image, a border and centred text 5 px down; the corner cell (column -1) gets
        /// no text. Row headers show a 1-based number, so row index 4 shows "5". The last row gets
        /// the image, a border and its formatted value.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat format1 = new StringFormat();
            format1.Trimming = StringTrimming.Word;
            format1.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            format1.Alignment = StringAlignment.Center;
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            int x = e.CellBounds.X;
            int y = e.CellBounds.Y;
            int width = e.CellBounds.Width;
            int height = e.CellBounds.Height;
            RectangleF textArea1 = new RectangleF(x, y + 5, width, height);
            Pen gridLinePen = new Pen(dataGridView1.GridColor, 1);
            //Pain Title and hart
            for (int k = -1; k < dataGridView1.ColumnCount; k++)
                if (e.RowIndex < 0 && e.ColumnIndex == k)
                {
                    Font headerFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    if (k != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[k].HeaderText, headerFont, blackBrush, textArea1, format1);
                    e.Graphics.DrawRectangle(gridLinePen, x, y, width, height);
                    e.Handled = true;
                    blackBrush.Dispose();
                }

            //Paint Row Number
            for (int k = 0; k < dataGridView1.RowCount; k++)
                if (e.RowIndex == k && e.ColumnIndex == -1)
                {
                    Font headerFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush numberBrush = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((k + 1).ToString(), headerFont, numberBrush, e.CellBounds, format1);
                    e.Handled = true;
                    numberBrush.Dispose();
                }
                
            //*****
            //Paint Last row
            //*****
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                // With an empty grid Rows.Count - 1 is -1, so header cells also enter this branch;
                // the lookup of row -1 throws and the catch leaves just the image and border.
                Font headerFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush numberBrush = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                try
                { e.Graphics.DrawString(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), headerFont, blackBrush, textArea1, format1); }
                catch { }
                e.Graphics.DrawRectangle(gridLinePen, x, y, width, height);
                e.Handled = true;
                numberBrush.Dispose();
            }
        }

        /// <summary>
        /// Collapses or restores the filter panel, swaps tooltip and icon, and refits columns to
        /// the new width; auto_col only widens, so columns stretched after a collapse stay wide.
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
        /// Delegates to the search form's expand and collapse helpers.
        /// </summary>
        private void btnExpandAll_Click(object sender, EventArgs e)
        { search.expand_all(); }

        private void btnColleps_Click(object sender, EventArgs e)
        {search.eclops_all(); }

        /// <summary>
        /// Loading on Shown, not Load, lets tabControl2 have its final size before the search form
        /// is sized to it.
        /// </summary>
        private void frm_Item_monthly_movment_Shown(object sender, EventArgs e)
        {
            load();
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Refits the columns whenever the form gains focus.
        /// </summary>
        private void frm_Item_monthly_movment_Enter(object sender, EventArgs e)
        {auto_col(dataGridView1);}

        /// <summary>
        /// Column summing is left to Gen.col_sum on this grid.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {Gen g = new Gen(); g.col_sum(dataGridView1); }

        /// <summary>
        /// The menu is not attached to the grid, so right-clicks open it by hand at the cursor, and
        /// only when rows exist.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right)
            {contextMenuStrip2.Show(MousePosition);}
        }

        /// <summary>
        /// Sets isPie true. Last-row values from column 3 onward are charted only when non-empty
        /// and above zero, labelled by the grid header at the same index. A last row of "10", "",
        /// "-2" in columns 3 to 5 adds only 10, so ArraySize is 1.
        /// </summary>
        private void btnShowCurve_Click(object sender, EventArgs e)
        {
            frmCurve frm = new frmCurve();
            // Reads the last row of dt, so an empty table shows no chart.
            int rowCount = dt.Rows.Count;
            int colCount = dt.Columns.Count;
            if (rowCount == 0) return;
            frm.TitleText = lblAcc.Text;
            frm.XAxisTitleText = "الكمية";
            frm.YAxisTitleText = "المستودعات";
            frm.isPie = true;
            frm.isPercent = false;
            frm.ArraySize = 0;
            for (int j = 3; j < colCount; j++)//intitlisr count from 3 to start from Store Quantity
            {
                if (dt.Rows[rowCount - 1][j].ToString() != string.Empty)
                    if (Convert.ToDouble(dt.Rows[rowCount - 1][j].ToString()) > 0)
                    {
                        frm.Value.Add(Convert.ToDouble(dt.Rows[rowCount - 1][j].ToString()));
                        frm.names.Add(dataGridView1.Columns[j].HeaderText);
                        frm.ArraySize++;
                    }
            }
            frm.Show();
        }

        /// <summary>
        /// Same selection as btnShowCurve_Click with isPie false and a different X-axis title; the
        /// title set before the empty check is unused when it returns.
        /// </summary>
        private void btnDrawPieCurve_Click(object sender, EventArgs e)
        {
            frmCurve frm = new frmCurve();
            int rowCount = dt.Rows.Count;
            int colCount = dt.Columns.Count;
            frm.TitleText = lblAcc.Text;
            if (rowCount == 0) return;

            frm.XAxisTitleText = "القيمة";
            frm.YAxisTitleText = "المستودعات";
            frm.isPie = false;
            frm.isPercent = false;
            frm.ArraySize = 0;
            for (int j = 3; j < colCount; j++)//intitlisr count from 3 to start from Store Quantity
            {
                if (dt.Rows[rowCount - 1][j].ToString() != string.Empty)
                    if (Convert.ToDouble(dt.Rows[rowCount - 1][j].ToString()) > 0)
                    {
                        frm.Value.Add(Convert.ToDouble(dt.Rows[rowCount - 1][j].ToString()));
                        frm.names.Add(dataGridView1.Columns[j].HeaderText);
                        frm.ArraySize++;
                    }
            }
            frm.Show();
        }
    }
}
