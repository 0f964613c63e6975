/*
 * Runs a modal picker for cost accounts: the first tab lists accounts filtered by the search box,
 * and the second shows a statement for the highlighted account with a painted totals row at the
 * bottom. A shared instance is handed out through get_Coast, which builds one only while frm is
 * null. Callers read select, which is 1 only after OK passes the check set by mode, and 0
 * otherwise. Load and Shown bind the list and reselect the cost ID that FormClosing saved last
 * time. A timer that stops after each tick applies column styling once the grid has rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Account
{
    public class frmSearchCoast : Form
    {

        /// <summary>
        /// Used by button4 to reload the cached cost card before rebinding.
        /// </summary>
        Gen gen = new Gen();
        /// <summary>
        /// License checks used by Load to decide whether the form may stay open.
        /// </summary>
        DonglePermmision don = new DonglePermmision();
        /// <summary>
        /// TextChanged runs its bottom query only while this is 0. FormClosed sets it to 1 just
        /// before clearing the search box, and Load sets it back to 0.
        /// </summary>
        int load = 0;
        /// <summary>
        /// Result flag for the caller: set to 1 only when btnOk_Click passes its mode check, and
        /// reset to 0 by Load and Cancel.
        /// </summary>
        public int select = 0;
        /// <summary>
        /// Selects the OK check: 1 requires a detailed account, 2 requires a general account, and
        /// any other value accepts any row.
        /// </summary>
        public int mode = 0;
        public string search;
        /// <summary>
        /// Data access object used for searching, lookup by ID and cost settings.
        /// </summary>
        Coast cst = new Coast();
        /// <summary>
        /// Formatted debit, credit and balance totals built by total() and drawn into the last row
        /// of dataGridView2 by its CellPainting handler.
        /// </summary>
        string amt1, amt2, amt3;
        /// <summary>
        /// Shared instance; the constructor claims it for the first form built while it is null.
        /// </summary>
        public static frmSearchCoast frm;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Lazily creates the shared form, so repeated calls return the same window until frm is
        /// cleared.
        /// </summary>
        public static frmSearchCoast get_Coast
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmSearchCoast();
                }
                return frm;
            }
        }

        /// <summary>
        /// Clears the shared instance so the next get_Coast call builds a new form.
        /// </summary>
        static void frm_closed(object sender, FormClosedEventArgs e) { frm = null; }


        /// <summary>
        /// Builds the controls, registers this form as the shared instance if none exists, applies
        /// tooltips and turns on double buffering for both grids.
        /// </summary>
        public frmSearchCoast()
        {
            InitializeComponent();
            if (frm == null)
                frm = this;

            ToolTripText tol = new ToolTripText();
            tol.frm = this;
            tol.tip = toolTip1;
            tol.Apply_toolTip();

            // DoubleBuffered is a protected Control property, so it is set through reflection with
            // NonPublic instance binding.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dataGridView1, true, null);//عملية تنعيم الجدول عند التنقل بين الصفوف
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dataGridView2, true, null);//عملية تنعيم الجدول عند التنقل بين الصفوف
        }

        /// <summary>
        /// Lets each column size itself to its displayed cells, reads the resulting width, then
        /// fixes it with AutoSizeMode None so widths fit the current rows but stop changing while
        /// scrolling. Column 1 is skipped and keeps the grid's Fill mode, so it absorbs the
        /// remaining width.
        /// </summary>
        void auto_size_col(DataGridView dgv)
        {
            for (int c = 0; c < dataGridView1.Columns.Count; c++)
            {
                if (c == 1) //col[1] عزل عمود واجهة الفاتورة للمستخدم عن الحساب الالي
                {
                    continue;
                }
                else
                {
                    dgv.Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    int colw = dataGridView1.Columns[c].Width;

                    // set col autosize mode to none and add setting to ni width 

                    dataGridView1.Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView1.Columns[c].Width = colw;

                    // Column 0 cannot shrink below 150 pixels; the value is reassigned on every
                    // pass of the loop.
                    dgv.Columns[0].MinimumWidth = 150; //اقل عرض لكول
                }
            }
        }

        /// <summary>
        /// Styles the list after binding: headers are centered, sorting is turned off,
        /// general-account rows are tinted, column 3 is hidden and widths are fixed.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            //Col Header Center
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            //Disbale Sorted
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Column 3 holds the account type label; rows whose label is the general account text
            // get the Menu background.
            for (int i = 0; i < dataGridView1.RowCount; i++)
                if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() == "حساب عام رئيسي")
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Menu;

            // Hiding only affects display; btnNew_Click still reads Cells[3] of the current row.
            dgv.Columns[3].Visible = false;

            auto_size_col(dgv);
        }

        /// <summary>
        /// Looks the current row's ID up again and compares column 2 of the first result with the
        /// mode. A failed check shows a message and returns with the form still open. Any
        /// exception, such as a missing current row or an empty lookup, is swallowed, and the form
        /// closes with select left unchanged.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {

            try
            {
                // Example: with mode 1 and a row whose type is the general label, the message is
                // shown and the user stays in the picker.
                if (cst.searach_coast_by_ID(dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows[0][2].ToString() != "حساب تفصيلي" && mode == 1)
                {
                    frmOK.get_Ok.lblText.Text = "يجب اختيار حساب تفصيلي\n You Must Select Detailed Account";
                    frmOK.get_Ok.lblText.ForeColor = Color.Black;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;

                    frmOK.get_Ok.ShowDialog();
                    return;
                }

                if (cst.searach_coast_by_ID(dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows[0][2].ToString() != "حساب عام رئيسي" && mode == 2)
                {
                    frmOK.get_Ok.lblText.Text = "يجب اختيار حساب عام رئيسي\n You Must Select General Account";
                    frmOK.get_Ok.lblText.ForeColor = Color.Black;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;

                    frmOK.get_Ok.ShowDialog();
                    return;
                }

                // Reached only when neither mode check rejected the row.
                select = 1;
            }
            catch { }

            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.select = 0;
            this.Close();
        }

        /// <summary>
        /// Overrides headers only for English. Other languages keep whatever headers the bound
        /// table supplies.
        /// </summary>
        void EnCol()
        {
            if (Properties.Settings.Default.language == "en")
            {
                this.dataGridView1.Columns[0].HeaderText = "Cost ID";
                this.dataGridView1.Columns[1].HeaderText = "Cost Name";
                this.dataGridView1.Columns[2].HeaderText = "Balance";
            }
        }

        /// <summary>
        /// When the box is empty, rebinds with the empty filter and moves the selection back to the
        /// previously current ID, returning before the count label is touched. With no current row,
        /// reading Cells throws and the catch skips straight to the normal search. Non-empty text
        /// skips the if and queries with the typed filter when load is 0.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            string key = "";
            try
            {
                key = this.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                if (this.txtSearch.Text == string.Empty)
                {
                    dataGridView1.DataSource = this.cst
                         .get_coast_search(this.txtSearch.Text);
                    this.timer1.Start();
                    //Navigetor 
                    for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                    {
                        if (this.dataGridView1.Rows[i].Cells[0].Value.ToString().Equals(key))
                        {
                            this.dataGridView1.CurrentCell = this.dataGridView1[0, i];
                            // Returning here skips the second query and the count label. If the
                            // old ID is not in the new list, the method falls through and queries
                            // again.
                            return;
                        }
                    }
                }
            }
            catch { }

            DataTable dtResults = new DataTable();

            // Skipped after FormClosed has set load to 1, so clearing the box at close does not
            // query again.
            if (load == 0)
            {
                dtResults = cst.get_coast_search(this.txtSearch.Text);
                dataGridView1.DataSource = dtResults;
                EnCol();
            }
            // Arabic text only for "ar"; every other language setting gets the English label.
            if (Properties.Settings.Default.language == "ar")
            {
                if (this.dataGridView1.Rows.Count == 0)
                {
                    this.lblCount.Text = "لا يوجد نتائج للبحت";
                    this.lblCount.BackColor = Color.Red;
                }
                if (this.dataGridView1.Rows.Count > 0)
                {
                    this.lblCount.Text = "جدول نتائج البحث **" + this.dataGridView1.Rows.Count + "**";
                    this.lblCount.BackColor = System.Drawing.SystemColors.ButtonFace;
                }
            }
            else
            {
                if (this.dataGridView1.Rows.Count == 0)
                {
                    this.lblCount.Text = "No Any Results";
                    this.lblCount.BackColor = Color.Red;
                }
                if (this.dataGridView1.Rows.Count > 0)
                {
                    this.lblCount.Text = "Search Results Listing **" + this.dataGridView1.Rows.Count + "**";
                    this.lblCount.BackColor = System.Drawing.SystemColors.ButtonFace;
                }
            }
            // Restarting the timer reapplies column styling to the freshly bound rows on its next
            // tick.
            this.timer1.Start();
        }

        /// <summary>
        /// Lets the arrow keys move the grid selection while focus stays in the search box, keeping
        /// the current column. Down is clamped to the last row by Math.Min. On the first row, Up
        /// computes index -1, Rows[-1] throws, and the catch leaves the selection where it was.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Down)
                    if (this.dataGridView1.CurrentRow != null)
                        this.dataGridView1.CurrentCell = this.dataGridView1.Rows[Math.Min(this.dataGridView1.CurrentRow.Index + 1, this.dataGridView1.Rows.Count - 1)].Cells[this.dataGridView1.CurrentCell.ColumnIndex];
                if (e.KeyCode == Keys.Up)
                    if (this.dataGridView1.CurrentRow != null)
                        this.dataGridView1.CurrentCell = this.dataGridView1.Rows[Math.Min(this.dataGridView1.CurrentRow.Index - 1, this.dataGridView1.Rows.Count - 1)].Cells[this.dataGridView1.CurrentCell.ColumnIndex];

            }
            catch { }
        }

        /// <summary>
        /// Checks the license and user permissions, then resets the result flags, binds the list
        /// for the current text and starts the styling timer.
        /// </summary>
        private void frmSearchCoast_Load(object sender, EventArgs e)
        {

            //if liense lock
            if (!don.Cont() && !don.Salary() && !don.Stock() && don.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                Close();
            }

            //current user have permmision
            if (!frmMain.get_main.contPermmision && !frmMain.get_main.CostPermission)
            {
                this.btnNew.Enabled = false;
                this.btnEdit.Enabled = false;

            }

            // The shared instance may be shown again, so the result and load flags are reset on
            // every load.
            this.select = 0;
            this.load = 0;
            this.dataGridView1.DataSource = cst
                .get_coast_search(this.txtSearch.Text);
            this.BringToFront();
            this.Focus();
            // KeyPreview routes Escape and Enter to frmSearchCoast_KeyDown before the focused
            // control handles them.
            this.KeyPreview = true;
            timer1.Start();
        }

        /// <summary>
        /// Builds the statement for the current account. It first checks the flag in column 35 of
        /// the user's permission row. The statement table gets one extra blank row, which becomes
        /// the totals row that total() skips and dataGridView2_CellPainting fills.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            Gen c = new ALTENIX.BL.Gen();
            DataTable dt = new DataTable();
            dt = c.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][35].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                frmOK.get_Ok.ShowDialog();
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            if (dataGridView1.Rows.Count > 0)
            {
                CostStatment cos = new CostStatment();
                DataTable frm_tave = cos.All_cost_statment_gen(dataGridView1.CurrentRow.Cells[0].Value.ToString());

                // This blank row is the painted totals line. total() and the RowCount test below
                // both rely on it being last.
                frm_tave.Rows.Add();

                dataGridView2.DataSource = frm_tave;

                //Disbale Sorted
                foreach (DataGridViewColumn col in dataGridView2.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }



                // auto size col
                for (int i = 0; i < this.dataGridView2.Columns.Count; i++)
                {
                    // Column 5 is skipped so it keeps Fill mode and takes up the leftover width.
                    if (i == 5)
                    {
                        continue;
                    }
                    else
                    {
                        this.dataGridView2.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        int colw = this.dataGridView2.Columns[i].Width;

                        // set col autosize mode to none and add setting to ni width 

                        this.dataGridView2.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        this.dataGridView2.Columns[i].Width = colw;

                    }
                }
                //اقل عرض لكول
                this.dataGridView2.Columns[0].MinimumWidth = 150;
                this.dataGridView2.Columns[1].MinimumWidth = 150;
                this.dataGridView2.Columns[2].MinimumWidth = 150;

                //خفاء الأعمدة الغير مطلوبة
                this.dataGridView2.Columns[7].Visible = false;

                //Total Bottom Invoice
                total();


                // Count includes the appended totals row, so more than 1 means at least one real
                // entry. An empty statement gives 1 and shows the red no-records label.
                if (dataGridView2.RowCount > 1)
                {

                    this.lblAcc.Visible = true;
                    this.lblAcc.BackColor = System.Drawing.SystemColors.ButtonFace;
                    this.lblAcc.Text = "كشف حساب " + this.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                }
                else
                {
                    this.lblAcc.Visible = true;
                    this.lblAcc.BackColor = Color.Red;
                    this.lblAcc.Text = "لا يوجد سجلات للحساب المحدد";
                }
            }
        }

        /// <summary>
        /// Sums columns 0 and 1 over every row except the appended totals row, skipping empty
        /// cells, and formats each result with the "n" format. Example: debits 100 and 250.5 give
        /// amt1 "350.50" under a culture that uses a dot for decimals. A non-numeric cell throws,
        /// and the catch leaves the amt fields as they were before the call.
        /// </summary>
        private void total()
        {
            double total = 0;
            double debit = 0;
            double credit = 0;

            try
            {

                // The upper bound Count-2 stops before the blank totals row.
                for (int i = 0; i <= dataGridView2.Rows.Count - 2; i++)
                {
                    if (dataGridView2.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty)
                        debit += Convert.ToDouble(dataGridView2.Rows[i].Cells[0].FormattedValue.ToString());

                    if (dataGridView2.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        credit += Convert.ToDouble(dataGridView2.Rows[i].Cells[1].FormattedValue.ToString());
                }

                amt1 = Convert.ToString(string.Format("{0:n}", Convert.ToDouble(debit)));
                amt2 = Convert.ToString(string.Format("{0:n}", Convert.ToDouble(credit)));

                // The balance is not summed. It is read from column 2 of the last real row. On an
                // empty statement Count is 1, so there is no real row and the balance is 0.
                total = dataGridView2.Rows.Count > 1 ? Convert.ToDouble(dataGridView2.Rows[dataGridView2.Rows.Count - 2].Cells[2].Value.ToString()) : 0;
                amt3 = Convert.ToString(string.Format("{0:n}", Convert.ToDouble(total)));

            }
            catch { }



        }




        /// <summary>
        /// Sends focus back to the search box so typing always filters; arrow navigation is handled
        /// by txtSearch_KeyDown.
        /// </summary>
        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            txtSearch.Focus();
        }

        /// <summary>
        /// Requires the flag in column 35's neighbour, column 33 of the user's permission row. It
        /// then opens the cost editor in mode 1, positioned from column 1 of the account lookup.
        /// Example: a stored value "7" gives position 6. A failed lookup is swallowed and the
        /// editor still opens.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            Gen c = new ALTENIX.BL.Gen();
            DataTable dt = new DataTable();
            dt = c.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][33].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmCostEdit frm = new frmCostEdit();

            try
            {


                frm.mode = 1;

                frm.txtPosition.Text = cst
                    .searach_coast_by_ID(this.dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows[0][1].ToString();

                frm.position = Convert.ToInt32(cst
                    .searach_coast_by_ID(this.dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows[0][1].ToString()) - 1;
            }
            catch { }
            frm.ShowDialog();
        }

        /// <summary>
        /// Stores the current row's ID in the costID setting, which Shown and button4 read to
        /// reselect it. With no current row the exception is swallowed and the old setting stays.
        /// </summary>
        private void frmSearchCoast_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Save User setting
            try
            {
                Properties.Settings.Default.costID = this.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                Properties.Settings.Default.Save();
            }
            catch { }

            //Memory Garbage collection
            ReleaseMemory mem = new ReleaseMemory();
            mem.FlushMemory();
        }

        /// <summary>
        /// Blocks users whose row from chech_admin_user has true in column 4. Otherwise it opens
        /// the new-cost dialog prefilled with a parent account. A general row passes itself; a
        /// detailed row passes columns 2 and 4 of its cost setting.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            //liense and user
            Gen g = new Gen();
            if (Convert.ToBoolean(g.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {


                ALTENIX.PL.AddNewCost.frmParent frm = new ALTENIX.PL.AddNewCost.frmParent();


                if (this.dataGridView1.Rows.Count > 0)
                {
                    if (this.dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() == "حساب عام رئيسي")
                    {
                        frm.ID = this.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        frm.Costname = this.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }

                    if (this.dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() == "حساب تفصيلي")
                    {

                        frm.ID = cst
                            .get_cost_setting(this.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][2].ToString();

                        frm.Costname = cst
                            .get_cost_setting(this.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][4].ToString();
                    }
                }
                frm.ShowDialog();
                // Clearing first guarantees TextChanged fires and searches again, even when the
                // returned text equals what is already in the box.
                if (frm.select == 1)
                {
                    this.txtSearch.Clear();
                    this.txtSearch.Text = frm.search;
                }
            }
        }

        /// <summary>
        /// Styles the list and stops, so the timer acts once per Start. Exceptions, for example
        /// from a grid with fewer than four columns, are ignored and the timer still stops.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                this.resize_dgv(this.dataGridView1);
            }
            catch { }
            timer1.Stop();
        }

        /// <summary>
        /// Enter goes through btnOk.PerformClick, so the mode check still applies.
        /// </summary>
        private void frmSearchCoast_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                btnOk.PerformClick();
            }
        }

        /// <summary>
        /// Custom-paints only header cells (RowIndex below 0): background image, bold centered
        /// caption and a grid-colored border. e.Handled stops the default painting. The loop finds
        /// the column whose index matches the cell being painted.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Center Bond of text and Image
            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.Word;
            sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            sf.Alignment = StringAlignment.Center;

            SolidBrush brush = new SolidBrush(Color.Black);

            int x = e.CellBounds.X;
            int y = e.CellBounds.Y;

            int wid = e.CellBounds.Width;
            int hei = e.CellBounds.Height;

            // The text rectangle starts 5 pixels below the cell top to center the caption
            // vertically.
            RectangleF rect = new RectangleF(x, y + 5, wid, hei);
            Pen p = new Pen(this.dataGridView1.GridColor, 1);

            for (int col = -1; col < this.dataGridView1.ColumnCount; col++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == col)
                {
                    Font Hfont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);

                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString(this.dataGridView1.Columns[col].HeaderText, Hfont, brush, rect, sf);
                    e.Graphics.DrawRectangle(p, x, y, wid, hei);
                    e.Handled = true;
                    brush.Dispose();
                }
            }
        }

        /// <summary>
        /// Setting load before clearing keeps the TextChanged fired by Clear from running its
        /// bottom query.
        /// </summary>
        private void frmSearchCoast_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.load = 1;
            this.txtSearch.Clear();
        }

        /// <summary>
        /// Uses the main form's cached cost card only when no search text is present. It then
        /// selects the first tab, focuses the search box, and selects and scrolls to the row
        /// matching the saved costID.
        /// </summary>
        private void frmSearchCoast_Shown(object sender, EventArgs e)
        {
            if (this.txtSearch.Text == string.Empty)
                this.dataGridView1.DataSource = frmMain.get_main.CostCard;

            EnCol();
            //Select Tab Contoller
            this.tabControl1.SelectedIndex = 0;
            this.ActiveControl = this.txtSearch;

            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                if (this.dataGridView1.Rows[i].Cells[0].Value.ToString().Equals(ALTENIX.Properties.Settings.Default.costID))
                {
                    this.dataGridView1.CurrentCell = this.dataGridView1[0, i];
                    this.dataGridView1.FirstDisplayedCell = this.dataGridView1[0, i];
                    return;
                }
            }
        }

        /// <summary>
        /// Paints headers like dataGridView1, skipping the caption for the corner cell at index -1.
        /// Every cell of the last row gets the header background. Columns 0, 1 and 2 of that row
        /// show amt1, amt2 and amt3, so total() must run before this row is drawn.
        /// </summary>
        private void dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            // Center Bond of text and Image
            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.Word;
            sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            sf.Alignment = StringAlignment.Center;

            SolidBrush brush = new SolidBrush(Color.Black);

            int x = e.CellBounds.X;
            int y = e.CellBounds.Y;

            int wid = e.CellBounds.Width;
            int hei = e.CellBounds.Height;

            RectangleF rect = new RectangleF(x, y + 5, wid, hei);
            Pen p = new Pen(this.dataGridView1.GridColor, 1);

            for (int col = -1; col < this.dataGridView2.ColumnCount; col++)
            {
                //Header Cell
                if (e.RowIndex < 0 && e.ColumnIndex == col)
                {
                    Font Hfont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);

                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (col != -1)
                    {
                        e.Graphics.DrawString(this.dataGridView2.Columns[col].HeaderText, Hfont, brush, rect, sf);
                    }
                    e.Graphics.DrawRectangle(p, x, y, wid, hei);
                    e.Handled = true;
                    brush.Dispose();
                }
            }

            //Total Invoice
            if (e.RowIndex == dataGridView2.Rows.Count - 1)
            {
                Font HfontT = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush brushT = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                if (e.ColumnIndex == 0)
                    e.Graphics.DrawString(amt1, HfontT, brushT, rect, sf);
                if (e.ColumnIndex == 1)
                    e.Graphics.DrawString(amt2, HfontT, brushT, rect, sf);
                if (e.ColumnIndex == 2)
                    e.Graphics.DrawString(amt3, HfontT, brushT, rect, sf);



                e.Graphics.DrawRectangle(p, x, y, wid, hei);
                e.Handled = true;
                brushT.Dispose();
            }
        }

        /// <summary>
        /// A double-click on a data row acts as OK; header double-clicks have RowIndex -1 and are
        /// ignored.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
                this.btnOk.PerformClick();
        }

        /// <summary>
        /// Reloads the cost card through Gen, rebinds the list to it, and reselects the saved
        /// costID the same way Shown does.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            gen.call_Load_card();
            this.dataGridView1.DataSource = frmMain.get_main.CostCard;

            //Select Tab Contoller
            this.tabControl1.SelectedIndex = 0;
            this.ActiveControl = this.txtSearch;

            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                if (this.dataGridView1.Rows[i].Cells[0].Value.ToString().Equals(ALTENIX.Properties.Settings.Default.costID))
                {
                    this.dataGridView1.CurrentCell = this.dataGridView1[0, i];
                    this.dataGridView1.FirstDisplayedCell = this.dataGridView1[0, i];
                    return;
                }
            }
        }

        /// <summary>
        /// Opening the second tab rebuilds the statement for the current row, still subject to
        /// btnReload's permission check.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 1)
                this.btnReload.PerformClick();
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
        /// Designer-built layout. The timer starts enabled, so the first styling tick can occur
        /// without an explicit Start.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchCoast));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblCount = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.lblAcc = new System.Windows.Forms.Label();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button4 = new System.Windows.Forms.Button();

            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.toolTip1.SetToolTip(this.dataGridView1, resources.GetString("dataGridView1.ToolTip"));
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.Enter += new System.EventHandler(this.dataGridView1_Enter);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.lblCount);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Name = "tabPage1";
            this.toolTip1.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip"));
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.BackColor = System.Drawing.SystemColors.Control;
            this.lblCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCount.ForeColor = System.Drawing.Color.Black;
            this.lblCount.Name = "lblCount";
            this.toolTip1.SetToolTip(this.lblCount, resources.GetString("lblCount.ToolTip"));
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.dataGridView2);
            this.tabPage2.Controls.Add(this.lblAcc);
            this.tabPage2.Controls.Add(this.btnReload);
            this.tabPage2.Name = "tabPage2";
            this.toolTip1.SetToolTip(this.tabPage2, resources.GetString("tabPage2.ToolTip"));
            // 
            // dataGridView2
            // 
            resources.ApplyResources(this.dataGridView2, "dataGridView2");
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView2.GridColor = System.Drawing.Color.LightSteelBlue;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.toolTip1.SetToolTip(this.dataGridView2, resources.GetString("dataGridView2.ToolTip"));
            this.dataGridView2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView2_CellPainting);
            // 
            // lblAcc
            // 
            resources.ApplyResources(this.lblAcc, "lblAcc");
            this.lblAcc.BackColor = System.Drawing.SystemColors.Control;
            this.lblAcc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAcc.ForeColor = System.Drawing.Color.Black;
            this.lblAcc.Name = "lblAcc";
            this.toolTip1.SetToolTip(this.lblAcc, resources.GetString("lblAcc.ToolTip"));
            // 
            // btnReload
            // 
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.Name = "btnReload";
            this.btnReload.TabStop = false;
            this.toolTip1.SetToolTip(this.btnReload, resources.GetString("btnReload.ToolTip"));
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnCancel.Name = "btnCancel";
            this.toolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnOk.Name = "btnOk";
            this.toolTip1.SetToolTip(this.btnOk, resources.GetString("btnOk.ToolTip"));
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtSearch
            // 
            resources.ApplyResources(this.txtSearch, "txtSearch");
            this.txtSearch.BackColor = System.Drawing.Color.Yellow;
            this.txtSearch.Name = "txtSearch";
            this.toolTip1.SetToolTip(this.txtSearch, resources.GetString("txtSearch.ToolTip"));
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Tag = "Edit";
            this.toolTip1.SetToolTip(this.btnEdit, resources.GetString("btnEdit.ToolTip"));
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.TabStop = false;
            this.btnNew.Tag = "Append";
            this.toolTip1.SetToolTip(this.btnNew, resources.GetString("btnNew.ToolTip"));
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button4.Name = "button4";
            this.button4.Tag = "";
            this.toolTip1.SetToolTip(this.button4, resources.GetString("button4.ToolTip"));
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // frmSearchCoast
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.button4);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchCoast";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearchCoast_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSearchCoast_FormClosed);
            this.Load += new System.EventHandler(this.frmSearchCoast_Load);
            this.Shown += new System.EventHandler(this.frmSearchCoast_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearchCoast_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Column 0 holds the cost ID, 1 the name, 2 the balance and 3 the account type label that
        /// resize_dgv hides.
        /// </summary>
        public DataGridView dataGridView1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        public Button btnReload;
        private Button btnCancel;
        private Button btnOk;
        public TextBox txtSearch;
        private System.Windows.Forms.Timer timer1;
        private ToolTip toolTip1;
        private Label lblCount;
        public Button btnEdit;
        public Button btnNew;
        private Label lblAcc;
        /// <summary>
        /// Statement grid: total() sums columns 0 and 1, reads the balance from column 2, and
        /// treats its last row as the totals line.
        /// </summary>
        public DataGridView dataGridView2;
        public Button button4;
    }
}
