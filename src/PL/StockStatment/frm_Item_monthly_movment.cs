/*
 * Shows a per-item monthly movement report in a read-only grid, with a search-options form
 * embedded in the left split panel. When the form is first shown, load() fills the five category
 * labels and hosts the search form. The reload button (button4) adjusts the operation-number
 * range, then starts a BackgroundWorker while a loading dialog blocks. The worker pushes the
 * selected cost rows, runs str.Item_monthly_movment with every search field plus the five category
 * buttons and their multi-select flags, and marshals back with Invoke to bind dt, size the columns
 * and close the dialog. The grid paints its own headers, row numbers and last row, and the two
 * chart buttons plot that last row of dt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;



using ALTENIX.BL;

namespace ALTENIX.PL.StockStatment
{
    public partial class frm_Item_monthly_movment : Form
    {

        /// <summary>
        /// Holds the single live instance. get_statment creates it on demand, the constructor
        /// claims it if it is empty, and both FormClosed and FormClosing set it back to null, so
        /// the next get_statment builds a fresh form.
        /// </summary>
        public static frm_Item_monthly_movment frm;
        BL.Gen   gen = new ALTENIX.BL.Gen();
        /// <summary>
        /// Supplies the category lists and the five category names used by load() and the btnKeyN
        /// handlers.
        /// </summary>
        BL.Stor  str1 = new BL.Stor();

        /// <summary>
        /// Tab1Sel to Tab5Sel record whether the last accepted pick in the matching category dialog
        /// was a multi-select. They are sent to the query next to the btnKeyN texts, so each flag
        /// must stay paired with its button's text.
        /// </summary>
        bool Tab1Sel = false;
        bool Tab2Sel = false;
        bool Tab3Sel = false;
        bool Tab4Sel = false;
        bool Tab5Sel = false;

        /// <summary>
        /// Lazily creates the shared instance and hooks frm_closed to it, so a closed form is never
        /// handed out again.
        /// </summary>
        public static frm_Item_monthly_movment get_statment
        {
            get
            {
                if (frm == null)
                    {
                    frm = new frm_Item_monthly_movment();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }
        /// <summary>
        /// Clears the static reference once the form has closed.
        /// </summary>
        static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        // statment ************************** 
        BL.StockStatment str = new BL.StockStatment(); string select = "0"; bool IsShow = true;
        /// <summary>
        /// Holds the last query result. The chart buttons read its last row, so it stays empty
        /// until a reload has finished.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Receives the selected cost rows before each query through updat_selected_cost.
        /// </summary>
        AccStatment acc = new AccStatment();
         
        /// <summary>
        /// The search-options form whose controls supply every filter value; load() embeds it
        /// inside tabControl2.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();
        
        
        public frm_Item_monthly_movment()
        {
            // InitializeComponent must run first, because the tooltip helper and the reflection
            // call below read controls it creates.
            InitializeComponent();
            if (frm == null) frm = this;

            ToolTripText tt = new ToolTripText() { frm = this, tip = toolTip1 };
            tt.Apply_toolTip();

            // DoubleBuffered is a protected property of Control, so reflection is the only way to
            // set it on an existing DataGridView. Double buffering cuts flicker from the fully
            // custom CellPainting below.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dataGridView1, true, null);
        }

        /// <summary>
        /// Freezes each column at its current width, then spreads any spare horizontal space evenly
        /// over the visible columns. Example: grid width 1000, row headers 41, no vertical
        /// scrollbar, and four visible columns totalling 700 give NebSpace 259, so each column
        /// grows by 259/4 = 64 and 3 pixels are left over by integer division. When no column is
        /// visible, the loop never divides, so nebColum being 0 is harmless.
        /// </summary>
        private void auto_col(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return; int nebColum = 0, SumOfWidth = 0,NebSpace=0, VisibleSpace = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Drops the minimum that an earlier call raised at 704. Without this, columns
                // could never shrink below a previous stretched width. The width is then read and
                // written back after AutoSizeMode becomes None, so the column keeps the size
                // auto-sizing gave it.
                dgv.Columns[i].MinimumWidth = 2;
                int colwidth = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = colwidth;
            }
            for (int j = 0; j < dgv.Columns.Count; j++)
            {
                if (dgv.Columns[j].Visible)
                {
                    SumOfWidth += dgv.Columns[j].Width; //تابع الشاشة الحالية اذا كان ناقص تزيد عليه
                    nebColum++;
                }
            }
            // If the visible rows are taller than the grid, a vertical scrollbar will take up
            // width, so that width is kept out of the spare space.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                VisibleSpace = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                VisibleSpace = 0;
            }
            NebSpace = dgv.Width - SumOfWidth - dgv.RowHeadersWidth - VisibleSpace;

            // When the columns already overflow the grid, widths are left as they are and a
            // horizontal scrollbar appears instead.
            if (NebSpace < 0) return;
            for (int j = 0; j < dgv.Columns.Count; j++)
            {
                if (dgv.Columns[j].Visible)
                {
                    dgv.Columns[j].Width = (dgv.Columns[j].Width) + (NebSpace / nebColum);
                    // Raises the minimum to the stretched width so that later layout passes do not
                    // narrow the column.
                    dgv.Columns[j].MinimumWidth = dgv.Columns[j].Width;
                }
            }
        }
        
        /// <summary>
        /// Called after binding, after the search panel is toggled, and elsewhere in this form.
        /// Making columns unsortable keeps the row order fixed, and CellPainting relies on that
        /// order because it styles whichever row is last.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            // disable header_text sorting
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            auto_col(dgv);
        }
        
        /// <summary>
        /// Prepares the category picker for category 1. It loads that category's list into
        /// frmKeyCat.get_key, appends column 0 of the category-name row to its label, sets keyNo
        /// and querey, and then shows fk modally. If fk.select is 1, the button shows either the
        /// current row's first cell or the multi-select text, and Tab1Sel stores the multi flag.
        /// Any exception, such as a missing CurrentRow, is swallowed and leaves the previous text
        /// and flag unchanged. The button text is later passed as a query filter.
        /// </summary>
        private void btnKey1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmKeyCat fk = new ALTENIX.PL.frmKeyCat();
              ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("1"); 
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][0].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "1";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            fk.ShowDialog();
            try
            {
                if (fk.select == 1)
                {
                    if (fk.chkMultiChk.Checked == false)
                        btnKey1.Text = fk.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey1.Text = "تحديد جماعي";
                    Tab1Sel = fk.chkMultiChk.Checked;
                }
            }
            catch { }


        }
        /// <summary>
        /// Same flow as btnKey1_Click for category "2", taking the name from column 1 and updating
        /// Tab2Sel.
        /// </summary>
        private void btnKey2_Click(object sender, EventArgs e)
        {

            ALTENIX.PL.frmKeyCat fk = new ALTENIX.PL.frmKeyCat();
             ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("2"); 
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][1].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "2";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            fk.ShowDialog();
            try
            {
                if (fk.select == 1)
                {
                    if (fk.chkMultiChk.Checked == false)
                        btnKey2.Text = fk.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey2.Text = "تحديد جماعي";
                    Tab2Sel = fk.chkMultiChk.Checked;
                }
            }
            catch { }


        }
        /// <summary>
        /// Same flow for category "3", name column 2, and Tab3Sel.
        /// </summary>
        private void btnKey3_Click(object sender, EventArgs e)
        {

            ALTENIX.PL.frmKeyCat fk = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("3"); 
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][2].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "3";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            fk.ShowDialog();
            try
            {
                if (fk.select == 1)
                {
                    if (fk.chkMultiChk.Checked == false)
                        btnKey3.Text = fk.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey3.Text = "تحديد جماعي";
                    Tab3Sel = fk.chkMultiChk.Checked;
                }
            }
            catch { }


        }
        /// <summary>
        /// Same flow for category "4", name column 3, and Tab4Sel.
        /// </summary>
        private void btnKey4_Click(object sender, EventArgs e)
        {

            ALTENIX.PL.frmKeyCat fk = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("4"); 
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][3].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "4";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            fk.ShowDialog();
            try
            {
                if (fk.select == 1)
                {
                    if (fk.chkMultiChk.Checked == false)
                        btnKey4.Text = fk.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey4.Text = "تحديد جماعي";
                    Tab4Sel = fk.chkMultiChk.Checked;
                }
            }
            catch { }


        }
        /// <summary>
        /// Same flow for category "5", name column 4, and Tab5Sel.
        /// </summary>
        private void btnKey5_Click(object sender, EventArgs e)
        {

            ALTENIX.PL.frmKeyCat fk = new ALTENIX.PL.frmKeyCat();
            ALTENIX.PL.frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("5"); 
            ALTENIX.PL.frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][4].ToString();
            ALTENIX.PL.frmKeyCat.get_key.keyNo = "5";
            ALTENIX.PL.frmKeyCat.get_key.querey = true;
            fk.ShowDialog();
            try
            {
                if (fk.select == 1)
                {
                    if (fk.chkMultiChk.Checked == false)
                        btnKey5.Text = fk.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else btnKey5.Text = "تحديد جماعي";
                    Tab5Sel = fk.chkMultiChk.Checked;
                }
            }
            catch { }
        }
         // load *********************************************************************
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable tabNmae = new DataTable();
            // Expects get_key_name to return at least one row with five or more columns. The
            // labels read columns 0 to 4, and an empty table throws here.
            tabNmae = str1.get_key_name();
            lblTabName1.Text = tabNmae.Rows[0][0].ToString();
            lblTabName2.Text = tabNmae.Rows[0][1].ToString();
            lblTabName3.Text = tabNmae.Rows[0][2].ToString();
            lblTabName4.Text = tabNmae.Rows[0][3].ToString();
            lblTabName5.Text = tabNmae.Rows[0][4].ToString();

            // A Form must have TopLevel set to false before it can be added as a child control;
            // WinForms throws when a top-level form is added to a Controls collection.
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width,
                                   tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            // Gives the embedded search form a reference to this form's reload button.
            search.btn = button4;
            tabControl2.Controls.Add(search);
            search.Show();


            this.BringToFront();
            this.Focus();
            // Lets the form's KeyDown handler see Escape before the focused child control handles
            // it.
            this.KeyPreview = true;

            // select is the first argument of the report query. It is reset here and not changed
            // elsewhere in this form.
            select = "0";

        }
        
         // print*********************************************
        private void frm_Item_monthly_movment_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the static instance so that get_statment will not return a form that is
            // closing.
            frm = null;
        }
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            // Nothing is exported when the grid has no rows.
            if (dataGridView1.Rows.Count == 0) return;
            Cursor.Current = Cursors.WaitCursor;

            frmExportToExel exp = new frmExportToExel();
            exp.dgv = dataGridView1;
            exp.titl = this.Text;
            exp.ShowDialog();
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            // Prints the grid with the header label as its title and the form's Name as the last
            // argument.
            ALTENIX.BL.PrintDGV.Print_DataGridView(dataGridView1,lblAcc.Text,this.Name);
        }
         // move ***********************************

        private void btnAccStatment_Click(object sender, EventArgs e)//move
        {
            ALTENIX.BL.Gen ge = new ALTENIX.BL.Gen();
            DataTable dtper = new DataTable();
            dtper = ge.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            // Convert.ToBoolean accepts only "True" or "False" text, ignoring case. Any other
            // text, including an empty string, throws a FormatException, which this handler does
            // not catch.
            if (Convert.ToBoolean(dtper.Rows[0][96].ToString()) == false)
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء" + "\n" + "You do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // The row check comes after the permission check and before any use of CurrentRow,
            // which the copying below dereferences.
            if (dataGridView1.Rows.Count == 0) return;
            dataGridView1.Focus();
            
            // Only one detail form is kept on frmMain. When none exists, a new one is created
            // here.
            if (frmMain.get_main.prdActoin == null)
            {

                frmMain.get_main.prdActoin = new frmPrdAcion();
                frmSearchOption.frm = null;
                frmMain.get_main.prdActoin.stat = 0;
                frmMain.get_main.prdActoin.PrdID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.prdActoin.PrdName  = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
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
                // An existing detail form is closed and replaced, so it always shows the newly
                // selected item and the current filters.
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

        private void frm_Item_monthly_movment_KeyDown(object sender, KeyEventArgs e)
        {
            // Works together with KeyPreview, which load() turns on.
            if (e.KeyData == Keys.Escape)
                Close();
           
        }
        /// <summary>
        /// Reloads the report. When column 26 of the owner row is true, the operation range is
        /// reset to the full min/max. btnFalg appears whenever the range still differs from the
        /// full one. Example: with a full range of 1 to 500 and the user entering 1 to 300, the
        /// flag is shown.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen = new BL.Gen();
            if (Convert.ToBoolean(gen.get_owner().Rows[0][26].ToString()) == true)
            {
                search.txtOpMin.Text = gen.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = gen.get_max_min_op().Rows[0][1].ToString();
            }
            if (search.txtOpMin.Text == gen.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == gen.get_max_min_op().Rows[0][1].ToString()) btnFalg.Visible = false; else btnFalg.Visible = true;
            // When column 11 of the owner row is "True" and the search panel is showing, the panel
            // is collapsed through the same toggle the user clicks, so IsShow stays in step.
            if (gen.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible == true)
                btnSwtch.PerformClick();
            tabControl1.SelectedIndex = 0;
            call_laod_acc_statment();
        }
         // Acc statment *************************************
        private void call_laod_acc_statment()
        {
            BackgroundWorker operation = null;
            operation = new BackgroundWorker();
            operation.DoWork += new DoWorkEventHandler(worker_DoWork);
            operation.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();
        }
        /// <summary>
        /// Runs on a thread-pool thread. Any exception from the two steps is marshalled to the UI
        /// thread, where it closes the loading dialog and shows the message, so the blocking
        /// ShowDialog is always released.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                updat_selected_cost();
                load_acc_statment();
            }
            catch (Exception ex)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    frmLoading.get_frmLoading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                });
            }
        }
        /// <summary>
        /// Sends each row of the search form's dataGridView3 (cells 0 and 1) to acc before the
        /// query runs. A null cell makes ToString throw, and the worker handler then reports the
        /// error.
        /// </summary>
        private void updat_selected_cost()
        {
            for (int i = 0; i < search.dataGridView3.RowCount; i++)
            {
                   acc.update_selected_cost_list(search.dataGridView3.Rows[i].Cells[0].Value.ToString(),
                                                 search.dataGridView3.Rows[i].Cells[1].Value.ToString());
            }
        }
        private void load_acc_statment()
        {
           // Argument order must match the Item_monthly_movment signature exactly. The five
           // btnKeyN texts are followed by the five TabNSel flags, and the stock-book text comes
           // last.
           dt = str.Item_monthly_movment(select,
                                       search.txtAccID.Text,
                                       search.DtpSpFrom.Value,
                                       search.DtpSpTo.Value,
                                       search.txtDoc.Text,
                                       search.txtDeteles.Text,
                                       search.txtAccID1.Text,
                                       search.txtMonth.Text,
                                       search.txtPrdID.Text,
                                       search.txtAccBook.Text,
                                       search.txtPrj.Text,
                                       search.dtpDate.Value,
                                       search.txtDebit.Text,
                                       search.txtCredit.Text,
                                       search.txtPrdID1.Text,
                                       search.txtDeteles1.Text,
                                       search.txtTel.Text,
                                       search.txtOpMin.Text,
                                       search.txtOpMax.Text,
                                       search.txtStor.Text,
                                       search.txtRak.Text,
                                       btnKey1.Text,
                                       btnKey2.Text,
                                       btnKey3.Text,
                                       btnKey4.Text,
                                       btnKey5.Text,
                                       Tab1Sel,
                                       Tab2Sel,
                                       Tab3Sel,
                                       Tab4Sel,
                                       Tab5Sel, 
                                       search.txtStockBook.Text);
           
            // load deives date and format
            this.Invoke((MethodInvoker)delegate
            {
                // Binding and every grid change must run on the UI thread, which is why the work
                // is wrapped in Invoke.
                dataGridView1.DataSource = dt;

                // Finds, for each column, its longest value as text. Aggregate keeps the first of
                // equally long strings. Example: "7", "120" and "95" give "120". A column whose
                // values are all empty, or a table with no rows, gives "".
                List<string> maxChar = Enumerable.Range(0, dt.Columns.Count)
                          .Select(col => dt.AsEnumerable().Select(row => row[col].ToString()).OfType<string>().Aggregate("", (output, next) => next.Length > output.Length ? next : output))
                          .ToList();

                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // A column is never made narrower than its longest value measured in the grid
                    // font. Empty columns keep their default minimum.
                    if (maxChar[i].Length != 0)
                        dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(maxChar[i].ToString(), dataGridView1.Font).Width;
                }

                // Runs after the minimums are set, so auto_col starts from widths that already fit
                // the content and spreads only the real spare space.
                resize_dgv(dataGridView1); // workAround erorr  
                // Closing the dialog ends the ShowDialog that is blocking call_laod_acc_statment.
                frmLoading.get_frmLoading.Close();

            });
        }
         // Data grid View *************************
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only double-clicks on header cells open the column search; any other cell is
            // ignored.
            if (e.RowIndex == -1)
            {
                int count = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch get_colums = new frmColumnsSearch();
                // enable_replace is set when the column reports ReadOnly; otherwise it keeps
                // frmColumnsSearch's default.
                if (dataGridView1.Columns[count].ReadOnly == true) get_colums.enable_replace = 1;
                get_colums.lblColName.Text = dataGridView1.Columns[count].Name;
                get_colums.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null)
                    if (dataGridView1.CurrentCell != null) get_colums.selectedRow = dataGridView1.CurrentCell.RowIndex;
                get_colums.col = dataGridView1.Columns[e.ColumnIndex].Index;
                // Any frmColumnsSearch already open, found by name, is closed first, so only one
                // stays open. The new one is shown as owned by this form.
                Form frm_colexist = Application.OpenForms["frmColumnsSearch"];
                if (frm_colexist != null) frm_colexist.Close();
                get_colums.Show(this);
            }
        }
        /// <summary>
        /// Sets each formatted cell's tooltip to its full value text, so clipped values can still
        /// be read on hover.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }
        

        /// <summary>
        /// Takes over painting for three kinds of cell and sets e.Handled so the default painting
        /// is skipped. Header cells get a background image, their header text 5 pixels down and a
        /// border. Row-header cells get a 1-based row number, so row index 4 shows "5". The last
        /// grid row gets the background image with its formatted value and a border. All other
        /// cells are painted by the grid.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat sf = new StringFormat();
                 sf.Trimming = System.Drawing.StringTrimming.Word;
                 sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                 sf.Alignment = StringAlignment.Center;
                 SolidBrush sb1 = new SolidBrush(Color.Black);


             int X, Y ;
                 Y = e.CellBounds.Y; X = e.CellBounds.X;

              int w = e.CellBounds.Width;
              int h = e.CellBounds.Height;
              RectangleF r = new RectangleF(X, Y + 5, w, h); // this for define location for text
              Pen p = new Pen(dataGridView1.GridColor, 1);

              // Starts at -1 so that the top-left corner header also gets the background and
              // border. Text is drawn only for real columns.
              for (int col = -1; col < dataGridView1.ColumnCount; col++)
              {
                  if (e.RowIndex < 0 && e.ColumnIndex == col)
                  {
                        Font fon = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (col != -1)
                            e.Graphics.DrawString(dataGridView1.Columns[col].HeaderText, fon, sb1, r, sf);

                        e.Graphics.DrawRectangle(p, X, Y, w, h);
                        e.Handled = true;
                        sb1.Dispose();
                  }
              }

              // Matches only row-header cells (column -1) of rows that exist.
              for (int rows = 0; rows < dataGridView1.RowCount; rows++)
              {
                  if (e.RowIndex == rows && e.ColumnIndex == -1)
                  {
                      Font fon = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                      SolidBrush sb = new SolidBrush(Color.Black);
                      e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                      e.Graphics.DrawString((rows + 1).ToString(), fon, sb, e.CellBounds, sf);
                      e.Handled = true;
                      sb.Dispose();

                  }
              }
              // Styles the last row differently from the rows above it. Because the columns are
              // unsortable, this is always the last row the query returned.
              if (e.RowIndex == dataGridView1.Rows.Count-1)
              {
                  Font fon = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                  SolidBrush sb = new SolidBrush(Color.Black);
                  e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                  try
                  {
                      e.Graphics.DrawString(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), fon, sb1, r, sf);
                  }
                  catch { }
                  e.Graphics.DrawRectangle(p, X, Y, w, h);
                  e.Handled = true;
                  sb.Dispose();
              }
        }

        /// <summary>
        /// Shows or hides the search panel. IsShow tracks the state and flips only after the split
        /// changes. resize_dgv runs after each change because the grid's width changes with it.
        /// tabControl2.Visible mirrors the state and button4_Click checks it.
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

        /// <summary>
        /// Expands all groups in the embedded search form.
        /// </summary>
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            search.expand_all();
        }

        /// <summary>
        /// Collapses all groups in the embedded search form.
        /// </summary>
        private void btnColleps_Click(object sender, EventArgs e)
        {
            search.eclops_all();
        }

        /// <summary>
        /// Runs load() on Shown rather than in the constructor, so tabControl2 already has its
        /// laid-out size when the search form is sized into it.
        /// </summary>
        private void frm_Item_monthly_movment_Shown(object sender, EventArgs e)
        {
            load();
            this.WindowState = FormWindowState.Maximized;
        }

        private void frm_Item_monthly_movment_Enter(object sender, EventArgs e)
        {
            // Spreads the spare width again whenever the form is entered.
            auto_col(dataGridView1);
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            BL.Gen ge = new BL.Gen();
            // Uses the column-sum helper on this grid; the context menu item calls it.
            ge.col_sum(dataGridView1);
        }
        
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            // The context menu with the sum item opens only on a right-click, and only when the
            // grid has rows.
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Builds a pie chart (isPie true) from the last row of dt, starting at column 3. Only
        /// non-empty values above zero are kept, and each is named after the header of the grid
        /// column with the same index, which relies on the grid's columns matching dt's columns one
        /// to one. Example: a last row ending in 10, "", 0, 5 gives Value {10, 5} and ArraySize 2.
        /// With no rows, the method returns before the chart is shown.
        /// </summary>
        private void btnShowCurve_Click(object sender, EventArgs e)
        {
            frmCurve c = new frmCurve();
           

            int COUNT_ROW = dt.Rows.Count;
            int COUNT_COL = dt.Columns.Count;

            c.TitleText = lblAcc.Text;
            c.XAxisTitleText = "الكمية";
            c.YAxisTitleText = "الأشهر";
            c.isPie = true;
            c.isPercent = false;
            c.ArraySize = 0;
            
            if (COUNT_ROW == 0) return;
            for (int i = 3; i < COUNT_COL; i++)
            {
                if (dt.Rows[COUNT_ROW-1][i].ToString() != string.Empty)
                {
                    if (Convert.ToDouble(dt.Rows[COUNT_ROW - 1][i].ToString()) > 0)
                    {
                        c.Value.Add(Convert.ToDouble(dt.Rows[COUNT_ROW - 1][i].ToString()));
                        c.names.Add(dataGridView1.Columns[i].HeaderText);
                        c.ArraySize++;
                    }
                }
            }
          
            c.Show();

        }

        /// <summary>
        /// Same data path as btnShowCurve_Click, but with isPie false and a different X-axis title.
        /// </summary>
        private void btnDrawPieCurve_Click(object sender, EventArgs e)
        {
            frmCurve c = new frmCurve();


            int COUNT_ROW = dt.Rows.Count;
            int COUNT_COL = dt.Columns.Count;

            c.TitleText = lblAcc.Text;
            c.XAxisTitleText = "القيمة";
            c.YAxisTitleText = "الأشهر";
            c.isPie = false;
            c.isPercent = false;
            c.ArraySize = 0;

            if (COUNT_ROW == 0) return;
            for (int i = 3; i < COUNT_COL; i++)
            {
                if (dt.Rows[COUNT_ROW - 1][i].ToString() != string.Empty)
                {
                    if (Convert.ToDouble(dt.Rows[COUNT_ROW - 1][i].ToString()) > 0)
                    {
                        c.Value.Add(Convert.ToDouble(dt.Rows[COUNT_ROW - 1][i].ToString()));
                        c.names.Add(dataGridView1.Columns[i].HeaderText);
                        c.ArraySize++;
                    }
                }
            }
       
           
                c.Show();

        }
    }
}
