/*
 * Builds a multi-product stock balance screen. It embeds a search options form in a side panel,
 * collects its filter values together with five key-category picks, and runs
 * StockStatment.MultyPrdBalance on a BackgroundWorker while a modal loading dialog blocks the UI.
 * The resulting table goes into the dt field, is bound to dataGridView1, and its columns are
 * best-fitted. Other handlers use that grid or dt to export, print, open a warehouse history form
 * with the same filters, sum a column or draw charts. load() must run first, from Shown, because
 * it embeds the search form whose fields every later step reads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.Properties;
using ALTENIX.PL.Stock;
using ALTENIX.BL;
using System.Reflection;
using System.Drawing;
using System.Linq;

namespace ALTENIX.PL.StockStatment
{
    public partial class frmMultyPrdBalance : Form
    {
        /// <summary>
        /// Shared instance handed out by get_statment. It is cleared on close, so the next access
        /// builds a fresh form instead of returning a disposed one.
        /// </summary>
        public static frmMultyPrdBalance frm;
        /// <summary>
        /// Hooked only onto instances created by get_statment. It empties the shared slot once that
        /// form has closed.
        /// </summary>
        static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        /// <summary>
        /// Creates the form lazily on first access and subscribes frm_closed. Every later access
        /// returns that same instance until it closes.
        /// </summary>
        public static frmMultyPrdBalance get_statment
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmMultyPrdBalance();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }

       
        Gen gen = new Gen();
        Stor str1 = new Stor();
        /// <summary>
        /// Multi-select flags for the five key categories. Each btnKey handler copies them from the
        /// picker's multi-check box, and they go to MultyPrdBalance next to the button captions.
        /// </summary>
        bool Tab1Sel = false, Tab2Sel = false, Tab3Sel = false, Tab4Sel = false, Tab5Sel = false;

        /// <summary>
        /// Business object whose MultyPrdBalance call produces the table shown in the grid.
        /// </summary>
        BL.StockStatment str = new BL.StockStatment();
        /// <summary>
        /// First argument to MultyPrdBalance. In this file it is only ever set to "0".
        /// </summary>
        string select = "0";
        /// <summary>
        /// True while the search panel is expanded. btnSwtch_Click flips it.
        /// </summary>
        bool IsShow = true;
        /// <summary>
        /// Last result table. It is bound to the grid and read by both chart buttons, which do
        /// nothing while it has no rows.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Used only to push the search form's cost list before each query.
        /// </summary>
        AccStatment acc = new AccStatment();
        /// <summary>
        /// Search options form embedded into tabControl2 by load(). Its controls supply every
        /// filter value for the query and for the warehouse history form.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();
        public frmMultyPrdBalance()
        {
            InitializeComponent();             
            // A form built directly with new, not through get_statment, registers itself as the
            // shared instance if the slot is empty. It never hooks frm_closed, so FormClosing is
            // what clears the slot for it.
            if (frm == null)
                frm = this;
            new ToolTripText()
            {
                frm = this,
                tip = toolTip1
            }.Apply_toolTip();
            // DoubleBuffered is protected on Control, so it is switched on for the grid through
            // reflection to cut flicker during its heavy custom painting.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dataGridView1, true, null);


        }
        /// <summary>
        /// Fits columns to the grid width. It first stops auto-sizing while keeping each current
        /// width, then splits the leftover width evenly over the visible columns. Example: grid
        /// width 1000, row headers 40, no scroll bar, and four visible columns totalling 800 leave
        /// 160, so each column grows by 40. Integer division drops any remainder, so 163 would also
        /// give 40 each.
        /// </summary>
        private void auto_col(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;
            int visibleColumn = 0;
            int totalWidth = 0;
            int remainingSpace = 0;
            int vsw = 0;
            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                // MinimumWidth drops to 2 and the width read just before AutoSizeMode becomes None
                // is written back. Each column then keeps its displayed size and can shrink again
                // on a later call.
                dgv.Columns[c].MinimumWidth = 2;
                int w = dgv.Columns[c].Width;
                dgv.Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[c].Width = w;
            }

            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                if (dgv.Columns[c].Visible)
                {
                    totalWidth += dgv.Columns[c].Width;
                    visibleColumn++;
                }
            }

            // When the visible rows are taller than the grid, a vertical scroll bar is assumed and
            // its width is kept free.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                vsw = SystemInformation.VerticalScrollBarWidth; //Vertical ScrollBar Width;
            }
            else
            {
                vsw = 0;
            }


            remainingSpace = dgv.Width - totalWidth - dgv.RowHeadersWidth - vsw;

            // When the columns already overflow the grid, widths stay as they are and nothing
            // grows.
            if (remainingSpace < 0)
                return;

            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                if (dgv.Columns[c].Visible)
                {
                    // Each visible column gets the same share. Raising MinimumWidth to the new
                    // width stops the grid from narrowing it afterwards.
                    dgv.Columns[c].Width += remainingSpace / visibleColumn;
                    dgv.Columns[c].MinimumWidth = dgv.Columns[c].Width;
                }
            }
        }
        /// <summary>
        /// Turns off header-click sorting for every column, then fits the widths. It runs after
        /// each data load and after each search panel toggle.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn Column in dgv.Columns)
            {
                Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            auto_col(dgv);
        }
        /// <summary>
        /// Fills the picker reached through frmKeyCat.get_key with key "1"'s category list and
        /// appends key 1's name to its label, then shows the local picker modally. When its select
        /// equals 1, the button caption and Tab1Sel are updated. Any exception, such as a missing
        /// current row, is swallowed and leaves the caption as it was.
        /// </summary>
        private void btnKey1_Click(object sender, EventArgs e)
        {
            frmKeyCat frm = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("1");
            // The column index is the key number minus one: key 1 reads column 0 and key 5 reads
            // column 4. These are the same columns load() shows on lblTabName1 to lblTabName5.
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][0].ToString();
            frmKeyCat.get_key.keyNo = "1";
            frmKeyCat.get_key.querey = true;
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    // For a single pick, the chosen row's first cell becomes the caption. That
                    // caption text later goes to MultyPrdBalance as this key's filter; a multi
                    // pick puts a fixed label there instead.
                    if (!frm.chkMultiChk.Checked)
                        btnKey1.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey1.Text = "تحديد جماعي";
                    Tab1Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }

        }

        /// <summary>
        /// Same flow as btnKey1_Click for key "2": it reads key name column 1 and sets btnKey2 and
        /// Tab2Sel.
        /// </summary>
        private void btnKey2_Click(object sender, EventArgs e)
        {
            frmKeyCat frm = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("2");
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][1].ToString();
            frmKeyCat.get_key.keyNo = "2";
            frmKeyCat.get_key.querey = true;
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    if (!frm.chkMultiChk.Checked)
                        btnKey2.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey2.Text = "تحديد جماعي";
                    Tab2Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same flow as btnKey1_Click for key "3": it reads key name column 2 and sets btnKey3 and
        /// Tab3Sel.
        /// </summary>
        private void btnKey3_Click(object sender, EventArgs e)
        {
            frmKeyCat frm = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("3");
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][2].ToString();
            frmKeyCat.get_key.keyNo = "3";
            frmKeyCat.get_key.querey = true;
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    if (!frm.chkMultiChk.Checked)
                        btnKey3.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey3.Text = "تحديد جماعي";
                    Tab3Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same flow as btnKey1_Click for key "4": it reads key name column 3 and sets btnKey4 and
        /// Tab4Sel.
        /// </summary>
        private void btnKey4_Click(object sender, EventArgs e)
        {
            frmKeyCat frm = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("4");
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][3].ToString();
            frmKeyCat.get_key.keyNo = "4";
            frmKeyCat.get_key.querey = true;
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    if (!frm.chkMultiChk.Checked)
                        btnKey4.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey4.Text = "تحديد جماعي";
                    Tab4Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same flow as btnKey1_Click for key "5": it reads key name column 4 and sets btnKey5 and
        /// Tab5Sel.
        /// </summary>
        private void btnKey5_Click(object sender, EventArgs e)
        {
            frmKeyCat frm = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("5");
            frmKeyCat.get_key.lblTable.Text += str1.get_key_name().Rows[0][4].ToString();
            frmKeyCat.get_key.keyNo = "5";
            frmKeyCat.get_key.querey = true;
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    if (!frm.chkMultiChk.Checked)
                        btnKey5.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey5.Text = "تحديد جماعي";
                    Tab5Sel = frm.chkMultiChk.Checked;
                }
            }
            catch { }
        }

        /// <summary>
        /// One-time setup run from Shown. It labels the five key rows from the first row of
        /// get_key_name, then hosts the search form inside tabControl2. It throws if that table has
        /// no row or fewer than five columns.
        /// </summary>
        void load()
        {
            Cursor.Current = Cursors.WaitCursor;

            DataTable dt = new DataTable();
            dt = str1.get_key_name();
            lblTabName1.Text = dt.Rows[0][0].ToString();
            lblTabName2.Text = dt.Rows[0][1].ToString();
            lblTabName3.Text = dt.Rows[0][2].ToString();
            lblTabName4.Text = dt.Rows[0][3].ToString();
            lblTabName5.Text = dt.Rows[0][4].ToString();
            // A Form must have TopLevel set to false before it can be added to another control's
            // Controls collection. After that it is docked to fill the search panel.
            search.TopLevel = false;
            search.Size = new System.Drawing.Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            // Hands button4, the reload button, to the search form through its btn field.
            search.btn = button4;
            tabControl2.Controls.Add(search);
            search.Show();
            BringToFront();
            Focus();
            // KeyPreview lets the form's KeyDown handler see Escape before the focused child
            // control does.
            KeyPreview = true;
            select = "0";

        }

        /// <summary>
        /// Clears the shared instance on every close, including forms built directly that never
        /// subscribed frm_closed.
        /// </summary>
        private void frm_Item_monthly_movment_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Does nothing on an empty grid. Otherwise it opens the export dialog with the grid and
        /// the form caption as its title.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel frm = new frmExportToExel() { dgv = dataGridView1, titl = this.Text };
            frm.ShowDialog();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            // Prints the grid with lblAcc's text and the form's Name passed along.
            PrintDGV.Print_DataGridView(dataGridView1, lblAcc.Text, Name);
        }

        /// <summary>
        /// Checks permission column 96 of the current user's menu permissions row and shows a
        /// denial message when it is false. It then opens a warehouse history form in the main MDI
        /// window, seeded with every filter from this search form. The store filter is the
        /// exception: it is taken from the selected grid row.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            DataTable menu = new DataTable();
            menu = gen.get_menu_permmesions(Settings.Default.User);
            if (!Convert.ToBoolean(menu.Rows[0][96].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // The store filter below comes from the current row, so an empty grid stops here.
            if (dataGridView1.Rows.Count == 0)
                return;
            dataGridView1.Focus();
            if (frmMain.get_main. WareHouseHestory == null)
            {

                frmMain.get_main.WareHouseHestory = new frmWareHouseHestory();
                // Resets the static frmSearchOption.frm before the new history form's search
                // fields are filled in.
                frmSearchOption.frm = null;
                frmMain.get_main.WareHouseHestory.stat = 0;
                frmMain.get_main.WareHouseHestory.MdiParent = frmMain.get_main;


                frmMain.get_main.WareHouseHestory.search.txtAccName.Text = search.txtAccName.Text;
                frmMain.get_main.WareHouseHestory.search.txtAccID.Text = search.txtAccID.Text;
                frmMain.get_main.WareHouseHestory.search.txtOpMin.Text = search.txtOpMin.Text;
                frmMain.get_main.WareHouseHestory.search.txtOpMax.Text = search.txtOpMax.Text;
                frmMain.get_main.WareHouseHestory.search.chkSp.Checked = search.chkSp.Checked;
                frmMain.get_main.WareHouseHestory.search.DtpSpFrom.Value = search.DtpSpFrom.Value;
                frmMain.get_main.WareHouseHestory.search.DtpSpTo.Value = search.DtpSpTo.Value;
                frmMain.get_main.WareHouseHestory.search.chkDate.Checked = search.chkDate.Checked;
                frmMain.get_main.WareHouseHestory.search.dtpDate.Value = search.dtpDate.Value;
                frmMain.get_main.WareHouseHestory.search.txtMonth.Text = search.txtMonth.Text;
                frmMain.get_main.WareHouseHestory.search.txtDoc.Text = search.txtDoc.Text;
                frmMain.get_main.WareHouseHestory.search.txtDeteles.Text = search.txtDeteles.Text;
                frmMain.get_main.WareHouseHestory.search.txtAccBook.Text = search.txtAccBook.Text;
                frmMain.get_main.WareHouseHestory.search.txtStockBook.Text = search.txtStockBook.Text;
                frmMain.get_main.WareHouseHestory.search.txtTel.Text = search.txtTel.Text;
                frmMain.get_main.WareHouseHestory.search.txtDebit.Text = search.txtDebit.Text;
                frmMain.get_main.WareHouseHestory.search.txtCredit.Text = search.txtCredit.Text;
                frmMain.get_main.WareHouseHestory.search.txtPrdID.Text = search.txtPrdID.Text;
                frmMain.get_main.WareHouseHestory.search.txtPrdName.Text = search.txtPrdName.Text;
                // The store filter is the formatted first cell of the selected row, not the store
                // text in this form's search panel.
                frmMain.get_main.WareHouseHestory.search.txtStor.Text = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.WareHouseHestory.search.txtRak.Text = search.txtRak.Text;
                frmMain.get_main.WareHouseHestory.search.txtPrj.Text = search.txtPrj.Text;
                frmMain.get_main.WareHouseHestory.search.txtAccID1.Text = search.txtAccID1.Text;
                frmMain.get_main.WareHouseHestory.search.txtAccName1.Text = search.txtAccName1.Text;
                frmMain.get_main.WareHouseHestory.search.txtPrdID1.Text = search.txtPrdID1.Text;
                frmMain.get_main.WareHouseHestory.search.txtPrdName1.Text = search.txtPrdName1.Text;
                frmMain.get_main.WareHouseHestory.search.txtDeteles1.Text = search.txtDeteles1.Text;



                frmMain.get_main.WareHouseHestory.Show();

            }
            else
            {
                // The only difference from the branch above: an already open history form is
                // closed and replaced, so one history window stays open.
                frmMain.get_main.WareHouseHestory.Close();
                frmMain.get_main.WareHouseHestory = new frmWareHouseHestory();
                frmSearchOption.frm = null;
                frmMain.get_main.WareHouseHestory.stat = 0;
                frmMain.get_main.WareHouseHestory.MdiParent = frmMain.get_main;

                frmMain.get_main.WareHouseHestory.search.txtAccName.Text = search.txtAccName.Text;
                frmMain.get_main.WareHouseHestory.search.txtAccID.Text = search.txtAccID.Text;
                frmMain.get_main.WareHouseHestory.search.txtOpMin.Text = search.txtOpMin.Text;
                frmMain.get_main.WareHouseHestory.search.txtOpMax.Text = search.txtOpMax.Text;
                frmMain.get_main.WareHouseHestory.search.chkSp.Checked = search.chkSp.Checked;
                frmMain.get_main.WareHouseHestory.search.DtpSpFrom.Value = search.DtpSpFrom.Value;
                frmMain.get_main.WareHouseHestory.search.DtpSpTo.Value = search.DtpSpTo.Value;
                frmMain.get_main.WareHouseHestory.search.chkDate.Checked = search.chkDate.Checked;
                frmMain.get_main.WareHouseHestory.search.dtpDate.Value = search.dtpDate.Value;
                frmMain.get_main.WareHouseHestory.search.txtMonth.Text = search.txtMonth.Text;
                frmMain.get_main.WareHouseHestory.search.txtDoc.Text = search.txtDoc.Text;
                frmMain.get_main.WareHouseHestory.search.txtDeteles.Text = search.txtDeteles.Text;
                frmMain.get_main.WareHouseHestory.search.txtAccBook.Text = search.txtAccBook.Text;
                frmMain.get_main.WareHouseHestory.search.txtStockBook.Text = search.txtStockBook.Text;
                frmMain.get_main.WareHouseHestory.search.txtTel.Text = search.txtTel.Text;
                frmMain.get_main.WareHouseHestory.search.txtDebit.Text = search.txtDebit.Text;
                frmMain.get_main.WareHouseHestory.search.txtCredit.Text = search.txtCredit.Text;
                frmMain.get_main.WareHouseHestory.search.txtPrdID.Text = search.txtPrdID.Text;
                frmMain.get_main.WareHouseHestory.search.txtPrdName.Text = search.txtPrdName.Text;
                frmMain.get_main.WareHouseHestory.search.txtStor.Text = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.WareHouseHestory.search.txtRak.Text = search.txtRak.Text;
                frmMain.get_main.WareHouseHestory.search.txtPrj.Text = search.txtPrj.Text;
                frmMain.get_main.WareHouseHestory.search.txtAccID1.Text = search.txtAccID1.Text;
                frmMain.get_main.WareHouseHestory.search.txtAccName1.Text = search.txtAccName1.Text;
                frmMain.get_main.WareHouseHestory.search.txtPrdID1.Text = search.txtPrdID1.Text;
                frmMain.get_main.WareHouseHestory.search.txtPrdName1.Text = search.txtPrdName1.Text;
                frmMain.get_main.WareHouseHestory.search.txtDeteles1.Text = search.txtDeteles1.Text;

                frmMain.get_main.WareHouseHestory.Show();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frm_Item_monthly_movment_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape reaches here even with a child control focused, because load() turned on
            // KeyPreview.
            if (e.KeyData == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Reload handler. When owner flag column 26 is true, it resets the operation range to the
        /// full minimum and maximum from get_max_min_op. btnFalg is then shown only if the range
        /// differs from that full range. If owner column 11 reads exactly "True" and the search
        /// panel is showing, the panel is collapsed. Finally the result tab is selected and the
        /// query starts.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Gen ge = new Gen();
            if (Convert.ToBoolean(ge.get_owner().Rows[0][26].ToString()))
            {
                search.txtOpMin.Text = ge.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = ge.get_max_min_op().Rows[0][1].ToString();
            }
            // get_max_min_op is called again for each value read here and above, so each
            // comparison uses a fresh table.
            if (search.txtOpMin.Text == ge.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == ge.get_max_min_op().Rows[0][1].ToString())
                    btnFalg.Visible = false;
            else
                btnFalg.Visible = true;
            // PerformClick reuses btnSwtch_Click, so IsShow, the icon and the column fitting stay
            // consistent with the collapsed panel.
            if(ge.get_owner().Rows[0][11].ToString()=="True" && tabControl2.Visible)
                btnSwtch.PerformClick();
            tabControl1.SelectedIndex = 0;
            call_laod_acc_statment();
        }

        /// <summary>
        /// Starts the worker first, then blocks in the loading dialog's ShowDialog. RunWorkerAsync
        /// has to come first because ShowDialog does not return until the dialog closes. On
        /// success, load_acc_statment closes the dialog; on a worker error, the completed handler
        /// closes it and shows the exception message.
        /// </summary>
        void call_laod_acc_statment()
        {
            System.ComponentModel.BackgroundWorker b = null;
            b = new System.ComponentModel.BackgroundWorker();
            b.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            b.RunWorkerCompleted += (s, ev) =>
            {
                if (ev.Error != null)
                {
                    frmLoading.get_frmLoading.Close();
                    frmOK.get_Ok.lblText.Text = ev.Error.Message;
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            };
            b.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();
        }
        /// <summary>
        /// Runs on a worker thread. The cost list is pushed before the balance query runs.
        /// </summary>
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            updat_selected_cost();
            load_acc_statment();
        }

        /// <summary>
        /// Sends the first two cell values of every row in the search form's third grid to
        /// update_selected_cost_list, one call per row.
        /// </summary>
        void updat_selected_cost()
        {
            for (int i = 0; i < search.dataGridView3.RowCount; i++)
            {
                acc.update_selected_cost_list(search.dataGridView3.Rows[i].Cells[0].Value.ToString(), search.dataGridView3.Rows[i].Cells[1].Value.ToString());
            }
        }
        /// <summary>
        /// Reads all filter values in one Invoke call on the UI thread and stores them in an array.
        /// The array positions map one-to-one onto MultyPrdBalance's parameters: v[20] to v[24] are
        /// the key captions, and v[25], the stock book, comes after the five Tab flags. The array
        /// and the casts must be changed together.
        /// </summary>
        void load_acc_statment()
        {
            object[] v = (object[])Invoke((Func<object[]>)(() => new object[] { search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value, search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text, search.txtRak.Text, btnKey1.Text, btnKey2.Text, btnKey3.Text, btnKey4.Text, btnKey5.Text, search.txtStockBook.Text }));
            // The query itself runs on the worker thread and touches only the array and fields,
            // not any controls.
            dt = str.MultyPrdBalance(select, (string)v[0], (DateTime)v[1], (DateTime)v[2], (string)v[3], (string)v[4], (string)v[5], (string)v[6], (string)v[7], (string)v[8], (string)v[9], (DateTime)v[10], (string)v[11], (string)v[12], (string)v[13], (string)v[14], (string)v[15], (string)v[16], (string)v[17], (string)v[18], (string)v[19], (string)v[20], (string)v[21], (string)v[22], (string)v[23], (string)v[24], Tab1Sel, Tab2Sel, Tab3Sel, Tab4Sel, Tab5Sel, (string)v[25]);
            // Binding and sizing must happen on the UI thread, so they are marshalled back with
            // Invoke.
            Invoke((MethodInvoker)(() =>
            {

                dataGridView1.DataSource = dt;
                // ------------- Best Fitting System ------------
                var lstLongestColumnValues = (from col in Enumerable.Range(0, dt.Columns.Count)
                                              select
                                                  (from DataRow row in dt.AsEnumerable()
                                                   where row[col] != null
                                                   select row[col].ToString()).Aggregate("",
                                                      (output, next) => next.Length > output.Length ? next : output)
                                  ).ToList();

                // The longest string of each dt column, measured in the grid's font, becomes that
                // column's minimum width; all-empty columns are skipped. This indexes by grid
                // column position, so the grid columns must match dt's columns in count and order.
                for (int x = 0; x < dataGridView1.Columns.Count; x++)
                {
                    if (lstLongestColumnValues[x].Length > 0)
                        dataGridView1.Columns[x].MinimumWidth = TextRenderer.MeasureText(lstLongestColumnValues[x].ToString(), dataGridView1.Font).Width;
                }

                // The measured minimums are set first, then resize_dgv spreads any extra width on
                // top of them.
                resize_dgv(dataGridView1);


                // Closing the loading dialog last releases the ShowDialog call in
                // call_laod_acc_statment.
                frmLoading.get_frmLoading.Close();
            }));

        }

        /// <summary>
        /// A double-click on a column header opens the column search tool for that column. A
        /// read-only column sets enable_replace to 1, and the current row is passed when there is
        /// one. Any open frmColumnsSearch is closed first, so only one is open at a time.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int acol;
                acol = dataGridView1.Columns[e.ColumnIndex].Index;

                frmColumnsSearch frm = new frmColumnsSearch();
                if (this.dataGridView1.Columns[acol].ReadOnly)
                    frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[acol].Name;
                frm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null)
                    if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form fc = Application.OpenForms["frmColumnsSearch"];
                if (fc != null) fc.Close();
                frm.Show(this);
            }
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Each cell's tooltip mirrors its value's text.
            var cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }
        /// <summary>
        /// Custom paints three kinds of cells: column headers get a background image and bold
        /// centred text, row headers get a 1-based row number, and the last row is drawn like a
        /// header, as a totals line. Setting e.Handled stops the grid's default painting for those
        /// cells.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.Word;
            format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            format.Alignment = StringAlignment.Center;
            SolidBrush brush = new SolidBrush(Color.Black);
            int x1;
            int y1 = e.CellBounds.Y;
            x1 = e.CellBounds.X;
            int w1 = e.CellBounds.Width;
            int h1 = e.CellBounds.Height;

            //  Draw Header Rectangle..
            RectangleF rectf = new RectangleF(x1, y1 + 5, w1, h1);

            Pen p = new Pen(dataGridView1.GridColor, 1);

            // col starts at -1 so the top-left corner cell also gets the background, but no text.
            for (int col = -1; col < dataGridView1.ColumnCount; col++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == col)
                {
                    Font result1 = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    if (col != -1)
                        e.Graphics.DrawString(this.dataGridView1.Columns[col].HeaderText, result1, brush, rectf, format);
                    e.Graphics.DrawRectangle(p, x1, y1, w1, h1);
                    e.Handled = true;
                    brush.Dispose();
                }
            }

            // The row header shows x + 1, so the first data row is numbered 1.
            for (int x = 0; x < dataGridView1.RowCount; x++)
            {
                if (e.RowIndex == x && e.ColumnIndex == -1)
                {
                    Font result1 = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    var brush1 = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((x + 1).ToString(), result1, brush1, e.CellBounds, format);
                    e.Handled = true;
                    brush1.Dispose();
                }
            }
            // The last grid row gets the header background and bold text. If its value cannot be
            // drawn, only the background and border remain.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                Font result = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush br = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                try
                {
                    e.Graphics.DrawString(this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), result, brush, rectf, format);
                }
                catch
                {

                }
                e.Graphics.DrawRectangle(p, x1, y1, w1, h1);
                e.Handled = true;
                br.Dispose();
            }
        }

        /// <summary>
        /// Collapses or restores the search panel and swaps the tooltip and icon. resize_dgv
        /// re-fits the columns to the new width of the grid area.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            if (IsShow == true)
            {
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = Properties.Resources.Show;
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
                btnSwtch.Image = Properties.Resources.Hide;
                tabControl2.Visible = true;
            }

        }

        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            // Forwards to the embedded search form's expand_all.
            search.expand_all();
        }


        private void btnColleps_Click(object sender, EventArgs e)
        {
            // Forwards to the embedded search form's eclops_all.
            search.eclops_all();
        }

        /// <summary>
        /// Setup runs on Shown rather than in the constructor, so the search panel has its final
        /// size when the search form is docked into it.
        /// </summary>
        private void frm_Item_monthly_movment_Shown(object sender, EventArgs e)
        {
            load();
            WindowState = FormWindowState.Maximized;
        }

        private void frm_Item_monthly_movment_Enter(object sender, EventArgs e)
        {
            // Re-fits the columns whenever the form receives focus.
            auto_col(dataGridView1);
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            // Sums the selected rows of the current column through Gen.col_sum.
            gen.col_sum(dataGridView1);
        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            // The context menu opens only on a right click, and only when the grid has rows.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Draws a pie chart (isPie true) from the last row of dt. Only columns from index 3 onward
        /// that are non-empty and greater than zero are used, each named by the matching grid
        /// header. Example: if columns 3, 4 and 5 hold "10", "" and "-2", only 10 is added and
        /// ArraySize is 1.
        /// </summary>
        private void btnShowCurve_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)
                return;
            frmCurve frm = new frmCurve();
            int rcount = dt.Rows.Count;
            int colcount = dt.Columns.Count;
            frm.TitleText = lblAcc.Text;
            frm.XAxisTitleText = "الكمية";
            frm.YAxisTitleText = "المستودعات";
            frm.isPie = true;
            frm.isPercent = false;
            int ArraySize = 0;
            for (int i = 3; i < colcount; i++)
            {
                if (dt.Rows[rcount - 1][i].ToString() != string.Empty)
                {
                    if (Convert.ToDouble(dt.Rows[rcount - 1][i].ToString()) > 0)
                    {
                        frm.Value.Add(Convert.ToDouble(dt.Rows[rcount - 1][i].ToString()));

                        frm.names.Add(dataGridView1.Columns[i].HeaderText);
                        ArraySize++;
                    }
                }
            }
            frm.ArraySize = ArraySize;
            frm.Show();
        }

        /// <summary>
        /// Same selection of values as btnShowCurve_Click, but with isPie false and a different
        /// axis title.
        /// </summary>
        private void btnDrawPieCurve_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)
                return;
            frmCurve frm = new frmCurve();
            int rcount = dt.Rows.Count;
            int colcount = dt.Columns.Count;
            frm.TitleText = lblAcc.Text;
            frm.XAxisTitleText = "القيمة";
            frm.YAxisTitleText = "المستودعات";
            frm.isPie = false;
            frm.isPercent = false;
            int ArraySize = 0;
            for (int i = 3; i < colcount; i++)
            {
                if (dt.Rows[rcount - 1][i].ToString() != string.Empty)
                {
                    if (Convert.ToDouble(dt.Rows[rcount - 1][i].ToString()) > 0)
                    {
                        frm.Value.Add(Convert.ToDouble(dt.Rows[rcount - 1][i].ToString()));

                        frm.names.Add(dataGridView1.Columns[i].HeaderText);
                        ArraySize++;
                    }
                }
            }
            frm.ArraySize = ArraySize;
            frm.Show();
        }

    }
}
