/*
 * Lets the user search the chart of accounts, pick one account and hand it back to the caller,
 * with a second tab for the picked account's statement and a third for search options. Callers get
 * the single shared instance through get_AccNameSearch, can set MainAccID, mode, isFromGenEntry
 * and txtSearch.Text before showing it, then read select and the grid's current row once it
 * closes. Typing in txtSearch rebinds dataGridView1 through the BL.records search methods, and
 * each rebind restarts timer1, whose single tick sizes the columns after binding. Shown selects
 * either the last picked account, saved in settings on closing, or the row whose name equals the
 * search text. The search options are loaded from the database on construction and on Load, and
 * written back on closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    public partial class frmAccNameSearch : Form
    {
        /// <summary>
        /// The one shared instance, created by get_AccNameSearch or by the first constructor call,
        /// and reused across showings.
        /// </summary>
        public static frmAccNameSearch frm;
        /// <summary>
        /// amt1 to amt3 hold the formatted debit total, credit total and closing balance that
        /// total() computes and dataGridView2_CellPainting draws in the statement's appended last
        /// row.
        /// </summary>
        string amt1;
        string amt2;
        string amt3;
        /// <summary>
        /// Cleared by add_new before the new-account dialog opens.
        /// </summary>
        public string search;
        /// <summary>
        /// Builds the form lazily on first use, so every later call returns the same window until
        /// frm is set back to null.
        /// </summary>
        public static frmAccNameSearch get_AccNameSearch
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmAccNameSearch();
                }
                return frm;

            }
        }
        /// <summary>
        /// Setting frm back to null makes the next get_AccNameSearch build a new form.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        /// <summary>
        /// Set only by the not-found path in Load, so add_new passes the typed text to the
        /// new-account dialog as the proposed name; Shown clears it on each showing.
        /// </summary>
        bool IsAddNewAcc = false;
        string NewAccName = "";
        /// <summary>
        /// When true, Load shows lblMainAccName on top of the other controls; FormClosing sets it
        /// back to false.
        /// </summary>
        public bool isFromGenEntry = false;
        /// <summary>
        /// Empty means the whole account list; otherwise searches are limited to accounts under
        /// this main account through Search_acc_name_table_main_acc.
        /// </summary>
        public string MainAccID = "";
        BL.Gen gen = new BL.Gen();
        /// <summary>
        /// Load resets this to 0 and btnOk_Click sets it to 1 on a valid pick, so a caller can tell
        /// a chosen account from a cancelled search.
        /// </summary>
        public int select = 0;
        /// <summary>
        /// Value 1 accepts only detailed accounts and also turns on the add-new offer in Load;
        /// value 2 accepts only general main accounts; any other value places no limit on the pick.
        /// </summary>
        public int mode = 0;
        BL.records acc = new BL.records();
        public frmAccNameSearch()
        {
            InitializeComponent();
            // Only the first instance is stored, so a form created directly with new does not
            // replace an existing shared one.
            if (frm == null)
                frm = this;
            // DoubleBuffered is protected on DataGridView, so reflection is used to switch it on
            // for both grids to cut flicker while they repaint.
            typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
            typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView2, true, null);
            // A failed options read is ignored and leaves the designer defaults, where searching
            // by name and ID is checked.
            try
            {
                get_option();
            }
            catch
            {

            }
            // The tooltip helper gets this form and its ToolTip component and applies the tooltip
            // texts to its controls.
            BL.ToolTripText tip = new BL.ToolTripText();
            tip.frm = this;
            tip.tip = toolTip1;
            tip.Apply_toolTip();
        }
        /// <summary>
        /// Measures each column's displayed width once and then fixes it as a manual width, so
        /// later scrolling does not resize columns; column 1 is skipped and keeps the grid's Fill
        /// mode, taking whatever width is left.
        /// </summary>
        private void auto_size_col(DataGridView dgv)
        {

            for (int i = 0; i < dataGridView1.Columns.Count; ++i)
            {
                if (i == 1)
                    continue;
                else
                {
                    // DisplayedCells sizes the column to its visible content, and reading Width
                    // right after captures that measured size before the mode is set back to None.
                    dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    int colw = dataGridView1.Columns[i].Width;

                    dataGridView1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView1.Columns[i].Width = colw;
                    // Columns 0 and 3 never shrink below 150 pixels, even when their content is
                    // narrow.
                    dgv.Columns[0].MinimumWidth = 150;
                    dgv.Columns[3].MinimumWidth = 150;
                }
            }
        }
        /// <summary>
        /// Runs on every change to the search text and rebinds dataGridView1 to the matching
        /// accounts, then updates the balance label and the result count label.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            try
            {
                // The current account's ID is captured before rebinding so an emptied search box
                // can return to the same account; with no current row this line throws, the catch
                // swallows it, and even an empty search goes through the search branch below.
                string currentAcc = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                // An empty search box restores the full list (or the main account's list) instead
                // of running a search, then returns early without touching the count or balance.
                if (txtSearch.Text == string.Empty)
                {
                    if (Properties.Settings.Default.language == "ar") lblCount.Text = "جدول البحث";
                    if (Properties.Settings.Default.language == "en") lblCount.Text = "Search Results Listing";
                    lblCount.BackColor = SystemColors.ButtonFace;
                    // With no main account the full list is loaded in the display language; with
                    // one, the main-account search runs with an empty text.
                    if (MainAccID == string.Empty)
                    {
                        if (Properties.Settings.Default.language == "en") dataGridView1.DataSource = acc.get_acc_name_EN();
                        else dataGridView1.DataSource = acc.get_acc_name();
                    }
                    else dataGridView1.DataSource = acc.Search_acc_name_table_main_acc(txtSearch.Text, rdbID.Checked, rdbName.Checked, chkPhon.Checked, rdbNameandID.Checked, chkBankNo.Checked, chkTaxNo.Checked, MainAccID);
                    // Reselects the previously current account by its ID in column 0; if it is no
                    // longer listed, the grid keeps its default selection.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[0].Value.ToString().Equals(currentAcc))
                        {
                            dataGridView1.CurrentCell = dataGridView1[0, i];
                            return;
                        }
                    }
                    return;
                }
            }
            catch
            {
            }
            // Arabic and English use separate search methods for the full chart; the main-account
            // search has a single method for both; all receive the option controls' current state.
            if (MainAccID == string.Empty)
            {
                if (Properties.Settings.Default.language == "ar")
                    table = acc.Search_acc_name_table(txtSearch.Text, rdbID.Checked, rdbName.Checked, chkPhon.Checked, rdbNameandID.Checked, chkBankNo.Checked, chkTaxNo.Checked);
                if (Properties.Settings.Default.language == "en")
                    table = acc.Search_acc_name_table_en(txtSearch.Text, rdbID.Checked, rdbName.Checked, chkPhon.Checked, rdbNameandID.Checked, chkBankNo.Checked, chkTaxNo.Checked);
            }
            else
            {
                table = acc.Search_acc_name_table_main_acc(txtSearch.Text, rdbID.Checked, rdbName.Checked, chkPhon.Checked, rdbNameandID.Checked, chkBankNo.Checked, chkTaxNo.Checked, MainAccID);
            }
            // Binding the new table resets the current row, so the balance below is read from the
            // first match.
            dataGridView1.DataSource = table;
            try
            {
                if (Properties.Settings.Default.language == "ar") lblBalance.Text = "الرصيد " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                if (Properties.Settings.Default.language == "en") lblBalance.Text = "Balance " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
            }
            catch { }
            // Restarted on each rebind so timer1_Tick resizes the columns once the new rows are
            // bound.
            timer1.Start();
            // Zero matches turn the count label red with a no-results message; otherwise it shows
            // the match count between asterisks, for example 12 matches give "Search Results
            // Listing **12**".
            if (dataGridView1.Rows.Count == 0)
            {
                if (Properties.Settings.Default.language == "ar") lblCount.Text = "لا يوجد نتائج للبحت";
                if (Properties.Settings.Default.language == "en") lblCount.Text = "No Any Results";
                lblCount.BackColor = Color.Red;
            }
            if (dataGridView1.Rows.Count > 0)
            {
                if (Properties.Settings.Default.language == "ar") lblCount.Text = "جدول نتائج البحث **" + dataGridView1.Rows.Count.ToString() + "**";
                if (Properties.Settings.Default.language == "en") lblCount.Text = "Search Results Listing **" + dataGridView1.Rows.Count.ToString() + "**";
                lblCount.BackColor = SystemColors.ButtonFace;
            }
            // Column 2 holds the account type text that btnOk_Click and
            // dataGridView1_CellFormatting compare against, and is kept hidden from the user.
            dataGridView1.Columns[2].Visible = false;

        }
        /// <summary>
        /// Applies the display settings that must be redone after each rebind: column 4 follows the
        /// chkEnName option, headers are centred, and widths are fixed through auto_size_col.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            if (chkEnName.Checked) dgv.Columns[4].Visible = true; else dgv.Columns[4].Visible = false;
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // Turning sorting off keeps the row order returned by the search.
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            auto_size_col(dgv);
        }
        /// <summary>
        /// Accepts the current account only if its type fits mode, shows any remark stored for the
        /// account, sets select to 1 and closes; any failure, such as an empty grid, is swallowed
        /// and focus returns to the search box.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The type is read from column 2 of the first row that searach_acc_by_ID returns;
                // in mode 1 anything but the detailed account type is refused with a message and
                // the form stays open.
                if (acc.searach_acc_by_ID(dataGridView1.CurrentRow.Cells[0].Value.ToString(), "").Rows[0][2].ToString() != "حساب تفصيلي" && mode == 1)
                {
                    frmOK.get_Ok.lblText.Text = "يجب اختيار حساب تفصيلي\n You Must Select Detailed Account";
                    frmOK.get_Ok.lblText.ForeColor = Color.Black;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                // Mode 2 applies the same check, but requires the general main account type.
                if (acc.searach_acc_by_ID(dataGridView1.CurrentRow.Cells[0].Value.ToString(), "").Rows[0][2].ToString() != "حساب عام رئيسي" && mode == 2)
                {
                    frmOK.get_Ok.lblText.Text = "يجب اختيار حساب عام رئيسي\n You Must Select General Account";
                    frmOK.get_Ok.lblText.ForeColor = Color.Black;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                if (dataGridView1.Rows.Count > 0)
                {
                    select = 1;
                    // If the account has remark rows, the first remark is shown in a dialog
                    // together with the account name from column 1 before closing.
                    if (acc.Get_remark_alarm(dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows.Count > 0)
                    {
                        frmOK.get_Ok.lblText.Text = "الملاحظات الخاصة بالحساب " + dataGridView1.CurrentRow.Cells[1].Value.ToString() + " : " + acc.Get_remark_alarm(dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows[0][0].ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Black;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                        frmOK.get_Ok.ShowDialog();
                    }
                    Close();
                }

            }
            catch { }
            // Reached after a refused pick or a swallowed error; after a successful Close it has
            // no visible effect.
            txtSearch.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();

        }

        /// <summary>
        /// Copies the stored search options from the first row of get_search_optins into the
        /// controls; only columns 0 to 3, 7, 8 and 10 are used, and each must hold text that
        /// Convert.ToBoolean accepts, such as "True" or "False".
        /// </summary>
        private void get_option()
        {
            System.Data.DataTable options = new System.Data.DataTable();
            options = acc.get_search_optins();
            rdbNameandID.Checked = Convert.ToBoolean(options.Rows[0][0].ToString());
            rdbName.Checked = Convert.ToBoolean(options.Rows[0][1].ToString());
            rdbID.Checked = Convert.ToBoolean(options.Rows[0][2].ToString());
            chkPhon.Checked = Convert.ToBoolean(options.Rows[0][3].ToString());
            // Columns 4 to 6 and 9 of the options row are not read here.
            chkBankNo.Checked = Convert.ToBoolean(options.Rows[0][7].ToString());
            chkTaxNo.Checked = Convert.ToBoolean(options.Rows[0][8].ToString());
            chkEnName.Checked = Convert.ToBoolean(options.Rows[0][10].ToString());
        }
        /// <summary>
        /// Writes the option controls back in the order update_acc_search_options takes them;
        /// FormClosing calls it so the next showing reads the same choices.
        /// </summary>
        private void set_options()
        {
            acc.update_acc_search_options(rdbNameandID.Checked, rdbName.Checked, rdbID.Checked, chkPhon.Checked, chkBankNo.Checked, chkTaxNo.Checked, chkEnName.Checked);
        }
        /// <summary>
        /// Sizes and places the form against the main window, prepares the main-account state, and,
        /// in mode 1, offers to add a new account when the caller's search text found nothing.
        /// </summary>
        private void frmAccNameSearch_Load(object sender, EventArgs e)
        {
            // Width is the main window's width minus 60 and X is its left edge plus 30, leaving a
            // 30-pixel margin each side; a 1200-pixel main window at X 100 gives a 1140-pixel form
            // at X 130.
            Size = new Size(frmMain.get_main.Width - 60, Height);
            Location = new Point(frmMain.get_main.Location.X + 30, Location.Y);
            // Main-account handling runs only for an empty search; when the caller already set a
            // search text, TextChanged has already bound its results.
            if (txtSearch.Text == string.Empty)
            {

                if (MainAccID != string.Empty)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    acc.GetAccNameMainAccID(MainAccID);

                }

                // The two radio buttons replace MainAccID with the first value of the account
                // setting keyed "8" or "9".
                if (rdbCast.Checked) MainAccID = acc.get_acc_setting("8").Rows[0][0].ToString();
                if (rdbSup.Checked) MainAccID = acc.get_acc_setting("9").Rows[0][0].ToString();
            }
            // lblMainAccName is shown only for callers that set isFromGenEntry, and hidden for all
            // others.
            if (isFromGenEntry)
            {
                lblMainAccName.BringToFront();
                lblMainAccName.Visible = true;

            }
            else
            {
                lblMainAccName.SendToBack();
                lblMainAccName.Visible = false;

            }
            BringToFront();
            Focus();
            // KeyPreview lets frmAccNameSearch_KeyDown see Enter and Escape before the focused
            // control handles them.
            KeyPreview = true;
            try
            {
                get_option();
            }
            catch
            {
            }
            // Reset on each showing so a pick from an earlier showing is not reported again.
            select = 0;
            try
            {
                timer1.Start();
            }
            catch { }
            // An empty grid with a search text means the caller's search matched nothing; only
            // mode 1 then shows the not-found message and asks whether to add a new account.
            if (dataGridView1.Rows.Count == 0 && txtSearch.Text != string.Empty && mode == 1)
            {
                frmOK.get_Ok.lblText.Text = "لم أجد البطاقة على حسب البحث المدخل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                frmTowBtn.get_TowBtn.lblText.Text = "اضافة بطاقة جديدة ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                // Briefly making the main window topmost raises it above other windows without
                // leaving it pinned on top. This search is raised above it again once shown.
                frmMain.get_main.TopMost = true;
                frmMain.get_main.BringToFront();
                frmMain.get_main.TopMost = false;
                frmTowBtn.get_TowBtn.ShowDialog();
                // Choice 1 in the two-button dialog means add; any other choice leaves the search
                // open with its empty result.
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // Adding is refused with a message, and Load returns, when the main window is
                    // not in center mode.
                    if (!frmMain.get_main.IsCenterMode)
                    {

                        frmOK.get_Ok.lblText.Text = "تعذر الاضافة,التعديل والحذف للبطاقات في حالة اعتماد نمط المزامنة كفرع";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    // The unmatched search text becomes the proposed name in the new-account
                    // dialog.
                    NewAccName = txtSearch.Text;
                    IsAddNewAcc = true;
                    add_new();
                    // If the grid is still empty after the new-account dialog, the search closes
                    // instead of staying open with no rows.
                    if (dataGridView1.Rows.Count == 0)
                        Close();
                }
            }
        }

        /// <summary>
        /// Lets the arrow keys move the grid's selection while focus stays in the search box, so
        /// the user can type and browse without switching controls.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The row index is clamped to the last row: with 10 rows and the current at index
                // 9, Math.Min(10, 9) keeps it on 9; the current column is kept.
                if (e.KeyCode == Keys.Down)
                {
                    if (dataGridView1.CurrentRow != null)
                        dataGridView1.CurrentCell = dataGridView1.Rows[Math.Min(dataGridView1.CurrentRow.Index + 1, dataGridView1.Rows.Count - 1)].Cells[dataGridView1.CurrentCell.ColumnIndex];
                    if (Properties.Settings.Default.language == "ar") lblBalance.Text = "الرصيد " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                    if (Properties.Settings.Default.language == "en") lblBalance.Text = "Balance " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                }

                // Moving up is clamped to row 0 in the same way.
                if (e.KeyCode == Keys.Up)
                {
                    if (dataGridView1.CurrentRow != null)
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[Math.Max(dataGridView1.CurrentRow.Index - 1, 0)].Cells[dataGridView1.CurrentCell.ColumnIndex];

                        if (Properties.Settings.Default.language == "ar") lblBalance.Text = "الرصيد " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                        if (Properties.Settings.Default.language == "en") lblBalance.Text = "Balance " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                    }
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Sums the debit (column 0) and credit (column 1) cells of every statement row into amt1
        /// and amt2, and takes the closing balance for amt3; any parse error is swallowed and
        /// leaves the earlier strings in place.
        /// </summary>
        void total()
        {
            BL.Gen gen = new BL.Gen();
            double sum = 0;
            double deb = 0;
            double cre = 0;
            try
            {
                // Stops before the last row because btnReload_Click appends an empty row to hold
                // the totals; empty cells are skipped.
                for (int r = 0; r < dataGridView2.Rows.Count - 1; r++)
                {

                    if (dataGridView2.Rows[r].Cells[0].FormattedValue.ToString() != string.Empty)
                        deb += Convert.ToDouble(dataGridView2.Rows[r].Cells[0].FormattedValue.ToString());
                    if (dataGridView2.Rows[r].Cells[1].FormattedValue.ToString() != string.Empty)
                        cre += Convert.ToDouble(dataGridView2.Rows[r].Cells[1].FormattedValue.ToString());
                }
                // The owner setting in column 18 supplies the decimals after the point: with "00"
                // the pattern is "#,0.00", so 1234.5 becomes "1,234.50".
                amt1 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18] + "}", Convert.ToDouble(deb)));
                amt2 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18] + "}", Convert.ToDouble(cre)));
                // The balance is the column 2 value of the last real row, one above the totals
                // row; with no real rows sum stays 0.
                if (dataGridView2.Rows.Count > 1)
                    sum = Convert.ToDouble(dataGridView2.Rows[dataGridView2.Rows.Count - 2].Cells[2].Value.ToString());
                amt3 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18] + "}", Convert.ToDouble(sum)));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads the statement of the account selected in dataGridView1 into dataGridView2 after a
        /// permission check, and appends a totals row.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {

            BL.Gen gen = new BL.Gen();
            System.Data.DataTable mesage = new System.Data.DataTable();
            mesage = gen.get_menu_permmesions(Properties.Settings.Default.User);
            // Column 24 of the user's permission row must be true, or a refusal message is shown
            // and nothing loads.
            if (!Convert.ToBoolean(mesage.Rows[0][24].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            if (dataGridView1.Rows.Count > 0)
            {
                BL.AccStatment accstat = new BL.AccStatment();
                System.Data.DataTable table = new System.Data.DataTable();
                table = accstat.All_Acc_statment_gen(dataGridView1.CurrentRow.Cells[0].Value.ToString());
                // The appended blank row becomes the last grid row, which
                // dataGridView2_CellPainting fills with the totals from total().
                table.Rows.Add();
                dataGridView2.DataSource = table;
                if (Properties.Settings.Default.language == "en")
                {
                    dataGridView2.Columns[0].HeaderText = "Debit";
                    dataGridView2.Columns[1].HeaderText = "Credit";
                    dataGridView2.Columns[2].HeaderText = "Balance";
                    dataGridView2.Columns[3].HeaderText = "O/Acc";
                    dataGridView2.Columns[4].HeaderText = "Details";
                    dataGridView2.Columns[5].HeaderText = "Date";
                }

                // Sorting stays off so the blank totals row remains the last row, where the
                // painting code expects it.
                foreach (DataGridViewColumn col in dataGridView2.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // Same measure-then-freeze sizing as auto_size_col, but column 4 is the one left
                // to fill the remaining width.
                for (int i = 0; i < dataGridView2.Columns.Count; ++i)
                {
                    if (i == 4)
                        continue;
                    else
                    {
                        dataGridView2.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

                        int colw = dataGridView2.Columns[i].Width;
                        dataGridView2.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        dataGridView2.Columns[i].Width = colw;
                    }
                }
                dataGridView2.Columns[0].MinimumWidth = 150;
                dataGridView2.Columns[1].MinimumWidth = 150;
                dataGridView2.Columns[2].MinimumWidth = 150;
                // Column 6 of the statement is hidden from the user.
                dataGridView2.Columns[6].Visible = false;


                // Totals are computed after binding because total() reads the grid's formatted
                // cells.
                total();
                // RowCount above 1 means at least one statement row besides the appended totals
                // row; otherwise the label turns red with a no-records message.
                if (dataGridView2.RowCount > 1)
                {
                    lblAcc.Visible = true;
                    lblAcc.BackColor = SystemColors.ButtonFace;
                    if (Properties.Settings.Default.language == "ar") lblAcc.Text = "كشف حساب " + dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    if (Properties.Settings.Default.language == "en") lblAcc.Text = "Account Statement " + dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                }
                else
                {
                    lblAcc.Visible = true;
                    lblAcc.BackColor = Color.Red;
                    if (Properties.Settings.Default.language == "ar") lblAcc.Text = "لا يوجد سجلات للحساب المحدد";
                    if (Properties.Settings.Default.language == "en") lblAcc.Text = "There are no records for the selected account";
                }
            }

        }
        /// <summary>
        /// Switches back to the full account list in the display language; like the other two radio
        /// handlers it does not test Checked, so it also runs when its button is cleared.
        /// </summary>
        private void rdbAllAcc_CheckedChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Clearing MainAccID makes later searches cover every account again.
            MainAccID = "";
            txtSearch.Focus();
            try
            {
                if (Properties.Settings.Default.language == "ar")
                    dataGridView1.DataSource = acc.get_acc_name();
                if (Properties.Settings.Default.language == "en")
                    dataGridView1.DataSource = acc.get_acc_name_EN();
                // Selects the first row and shows its balance; an empty list throws here and is
                // ignored.
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[0, 0];
                    if (Properties.Settings.Default.language == "ar") lblBalance.Text = "الرصيد " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                    if (Properties.Settings.Default.language == "en") lblBalance.Text = "Balance " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                }
                catch
                {

                }
                timer1.Start();
            }
            catch { }
        }

        /// <summary>
        /// Limits the list to accounts under the main account from the setting keyed "8", and
        /// stores that ID in MainAccID so typed searches stay inside it.
        /// </summary>
        private void rdbCast_CheckedChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            txtSearch.Focus();
            try
            {
                MainAccID = acc.get_acc_setting("8").Rows[0][0].ToString();
                // Called with the new main account ID before the filtered list is bound.
                acc.GetAccNameMainAccID(MainAccID);
                if (Properties.Settings.Default.language == "ar")
                    dataGridView1.DataSource = acc.get_acc_name_selected(acc.get_acc_setting("8").Rows[0][0].ToString());

                if (Properties.Settings.Default.language == "en")
                    dataGridView1.DataSource = acc.get_acc_name_selected_en(acc.get_acc_setting("8").Rows[0][0].ToString());

                timer1.Start();
                try
                {
                    // Selects the first row and shows its balance; an empty list throws here and
                    // is ignored.
                    dataGridView1.CurrentCell = dataGridView1[0, 0];
                    if (Properties.Settings.Default.language == "ar") lblBalance.Text = "الرصيد " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                    if (Properties.Settings.Default.language == "en") lblBalance.Text = "Balance " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                }
                catch
                {

                }
            }
            catch { }
        }

        /// <summary>
        /// Same as rdbCast_CheckedChanged, but with the main account from the setting keyed "9".
        /// </summary>
        private void rdbSup_CheckedChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            txtSearch.Focus();
            try
            {
                MainAccID = acc.get_acc_setting("9").Rows[0][0].ToString();
                acc.GetAccNameMainAccID(MainAccID);
                if (Properties.Settings.Default.language == "ar")
                    dataGridView1.DataSource = acc.get_acc_name_selected(acc.get_acc_setting("9").Rows[0][0].ToString());
                if (Properties.Settings.Default.language == "en")
                    dataGridView1.DataSource = acc.get_acc_name_selected_en(acc.get_acc_setting("9").Rows[0][0].ToString());

                timer1.Start();
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[0, 0];
                    if (Properties.Settings.Default.language == "ar") lblBalance.Text = "الرصيد " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                    if (Properties.Settings.Default.language == "en") lblBalance.Text = "Balance " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                }
                catch
                {

                }
            }
            catch { }
        }

        /// <summary>
        /// Clicking any cell shows the clicked row's balance from column 3.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (Properties.Settings.Default.language == "ar") lblBalance.Text = "الرصيد " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                if (Properties.Settings.Default.language == "en") lblBalance.Text = "Balance " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the new-account dialog, prefilled from the current account's record settings where
        /// they exist, and after a save reruns the search on the text the dialog returns.
        /// </summary>
        private void add_new()
        {
            BL.Gen gen = new BL.Gen();
            // Column 4 of the user's admin row marks a read-only user; that user is refused with a
            // message and no dialog opens.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            search = "";
            // This local frm is the new-account dialog and hides the static frm field inside this
            // method.
            ALTENIX.PL.AddNewAcc.frmParent frm = new ALTENIX.PL.AddNewAcc.frmParent();
            if (IsAddNewAcc)
                frm.NewAccName = NewAccName;
            else
                frm.NewAccName = "";
            // Only a grid with rows gives a current account to copy settings from; otherwise the
            // dialog opens with its own defaults.
            if (dataGridView1.Rows.Count > 0)
            {
                if (acc.get_record_setting(dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows.Count > 0)
                {
                    // For a detailed account, ID and name come from columns 4 and 5 of its record
                    // setting.
                    if (acc.get_record_setting(dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows[0][9].ToString() == "حساب تفصيلي")
                    {
                        frm.ID = acc.get_record_setting(dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows[0][4].ToString();
                        frm.name = acc.get_record_setting(dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows[0][5].ToString();
                    }
                    // For a general main account, the account itself (grid columns 0 and 1) is
                    // passed as ID and name.
                    if (acc.get_record_setting(dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows[0][9].ToString() == "حساب عام رئيسي")
                    {
                        frm.ID = dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        frm.name = dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    }
                    // The remaining fields come from columns 3, 2, 1 and 10 of the same record
                    // setting, whatever the account type.
                    frm.final = acc.get_record_setting(dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows[0][3].ToString();
                    frm.cat = acc.get_record_setting(dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows[0][2].ToString();
                    frm.nature = acc.get_record_setting(dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows[0][1].ToString();
                    frm.AccGroup =acc.get_record_setting(dataGridView1.CurrentRow.Cells[0].Value.ToString()).Rows[0][10].ToString();

                }
            }
            frm.ShowDialog();
            // The dialog's select is 1 after a save; only then is the list refreshed.
            if (frm.select == 1)
            {
                acc.GetAccNameMainAccID(MainAccID);
                // Clearing first makes sure TextChanged fires even if the returned text equals the
                // current one, so the grid rebinds and shows the new account.
                txtSearch.Clear();
                txtSearch.Text = frm.search;
            }
        }

        /// <summary>
        /// Refuses adding with a message when the main window is not in center mode; otherwise
        /// add_new runs its own read-only check.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (!frmMain.get_main.IsCenterMode)
            {

                frmOK.get_Ok.lblText.Text = "تعذر الاضافة,التعديل والحذف للبطاقات في حالة اعتماد نمط المزامنة كفرع";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            add_new();
        }

        /// <summary>
        /// Opens the account records form on the selected account after checking column 8 of the
        /// user's permission row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            BL.Gen gen = new BL.Gen();
            System.Data.DataTable mesage = new System.Data.DataTable();
            mesage = gen.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(mesage.Rows[0][8].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else
            {
                Account.frmAccountRecords frm = new Account.frmAccountRecords();
                try
                {
                    frm.mode = 1;
                    // The position shown and the position set both come from column 1 of the
                    // account's row; the form's position is zero-based, so record "5" gives
                    // position 4.
                    frm.txtPosition.Text = acc.searach_acc_by_ID(dataGridView1.CurrentRow.Cells[0].Value.ToString(), "").Rows[0][1].ToString();
                    // If the lookup fails, for example with no current row, the records form still
                    // opens with its defaults.
                    frm.position = Convert.ToInt32(acc.searach_acc_by_ID(dataGridView1.CurrentRow.Cells[0].Value.ToString(), "").Rows[0][1].ToString()) - 1;
                }
                catch { }
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Sizes the search grid's columns once after a rebind; the size code is skipped quietly if
        /// the grid has fewer columns than it expects.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                resize_dgv(dataGridView1);
            }
            catch
            {

            }
            // Stopping inside the tick makes each Start give exactly one resize, even with the 1
            // ms interval.
            timer1.Stop();
        }

        /// <summary>
        /// Saves what the next showing needs: the current account ID for Shown to reselect, and the
        /// search options through set_options.
        /// </summary>
        private void frmAccNameSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Without a current row this throws and the previously saved ID is kept.
                Properties.Settings.Default.AccID = dataGridView1.CurrentRow.Cells[0].Value.ToString();
                Properties.Settings.Default.Save();
            }
            catch { }
            set_options();
            BL.ReleaseMemory fm = new BL.ReleaseMemory();
            fm.FlushMemory();
            // The instance is reused, so the main-account filter and the general-entry flag are
            // reset for the next caller.
            MainAccID = "";
            isFromGenEntry = false;
        }

        /// <summary>
        /// Any focus given to the grid is sent back to the search box, so typing always reaches the
        /// filter and arrow keys go through txtSearch_KeyDown.
        /// </summary>
        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            txtSearch.Focus();
        }

        /// <summary>
        /// Clearing raises TextChanged, so the grid is rebound to the unfiltered list, and the next
        /// showing starts with an empty search, which Shown treats as the reselect-last-account
        /// case.
        /// </summary>
        private void frmAccNameSearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            txtSearch.Clear();
        }

        /// <summary>
        /// Draws the column headers with the resource background image, a bold centred caption and
        /// a border in the grid colour; data cells are left to the grid's own painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var format = new StringFormat();
            format.Trimming = StringTrimming.Word;
            format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            format.Alignment = StringAlignment.Center;

            var capBrush = new SolidBrush(Color.Black);
            int x = e.CellBounds.Y;
            int vx = e.CellBounds.X;
            RectangleF rectangleF;
            int width = e.CellBounds.Width;
            int height = e.CellBounds.Height;
            float fx = vx;
            // The caption rectangle starts 5 pixels below the cell's top edge to move the header
            // text down.
            float fy = x + 5;
            float fwidth = width;
            float fheight = height;
            rectangleF = new RectangleF(fx, fy, fwidth, fheight);


            Pen gridLine = new Pen(dataGridView1.GridColor, 1);
            // The loop only finds the header cell being painted; index -1 is the row-header
            // column, which gets the background and border without a caption.
            for (int i = -1; i < dataGridView1.ColumnCount; ++i)
            {

                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font myFont = new System.Drawing.Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText,
                        myFont, capBrush, rectangleF, format);
                    e.Graphics.DrawRectangle(gridLine, vx, x, width, height);

                    // Marking the event handled stops the grid from painting its default header
                    // over the custom one.
                    e.Handled = true;
                }
            }
            capBrush.Dispose();
        }

        /// <summary>
        /// The OK and Cancel buttons both switch between the same two background images as the
        /// pointer enters and leaves.
        /// </summary>
        private void btnOk_MouseEnter(object sender, EventArgs e)
        {
            btnOk.BackgroundImage = Properties.Resources.yes4;
        }

        private void btnOk_MouseLeave(object sender, EventArgs e)
        {
            btnOk.BackgroundImage = Properties.Resources.yes3;
        }

        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = Properties.Resources.yes4;
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = Properties.Resources.yes3;
        }

        /// <summary>
        /// With KeyPreview on, Escape closes the search and Enter acts as the OK button from any
        /// control.
        /// </summary>
        private void frmAccNameSearch_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

            if (e.KeyCode == Keys.Enter)
            {
                btnOk.PerformClick();
            }
        }

        private void frmAccNameSearch_Shown(object sender, EventArgs e)
        {
            // Raised once it is on the screen: under Mono, raising it while it loads does nothing,
            // and the not-found path in Load raises the main window, which then covered this
            // search (it waited unseen behind the main window and the menus stayed locked).
            BringToFront();
            // Each showing starts with the all-accounts filter, whatever the last showing used.
            rdbAllAcc.Checked = true;
            IsAddNewAcc = false;
            // For an empty search the grid is bound to the main window's cached account tables,
            // not a fresh query, unless MainAccID limits the list.
            if (txtSearch.Text == string.Empty)
            {
                Update();
                Cursor.Current = Cursors.WaitCursor;
                if (MainAccID == string.Empty)
                {
                    if (rdbAllAcc.Checked)
                    {
                        if (Properties.Settings.Default.language == "ar")
                            dataGridView1.DataSource = frmMain.get_main.AccCard;

                        if (Properties.Settings.Default.language == "en")
                            dataGridView1.DataSource = frmMain.get_main.AccCardEN;
                    }
                    if (rdbCast.Checked)
                    {
                        if (Properties.Settings.Default.language == "ar")
                            dataGridView1.DataSource = acc.get_acc_name_selected(acc.get_acc_setting("8").Rows[0][0].ToString());
                        if (Properties.Settings.Default.language == "en")
                            dataGridView1.DataSource = acc.get_acc_name_selected_en(acc.get_acc_setting("8").Rows[0][0].ToString());
                    }
                    if (rdbSup.Checked)
                    {
                        if (Properties.Settings.Default.language == "ar")
                            dataGridView1.DataSource = acc.get_acc_name_selected(acc.get_acc_setting("9").Rows[0][0].ToString());
                        if (Properties.Settings.Default.language == "en")
                            dataGridView1.DataSource = acc.get_acc_name_selected_en(acc.get_acc_setting("9").Rows[0][0].ToString());
                    }
                }
                else dataGridView1.DataSource = acc.Search_acc_name_table_main_acc(txtSearch.Text, rdbID.Checked, rdbName.Checked, chkPhon.Checked, rdbNameandID.Checked, chkBankNo.Checked, chkTaxNo.Checked, MainAccID);
                // Column 2 is the hidden account type column, as in textBox1_TextChanged.
                dataGridView1.Columns[2].Visible = false;
                ActiveControl = txtSearch;

            }
            // The first tab is shown, so a statement from an earlier showing is not left in view.
            tabControl1.SelectedIndex = 0;
            string accValue = "";
            int num = 0;
            // Picks what to reselect: with no text, the account ID saved on the last close is
            // matched against column 0; with text, the text is matched exactly against the name in
            // column 1, so "Cash" finds only a row named "Cash".
            if (txtSearch.Text == string.Empty)
            {
                accValue = Properties.Settings.Default.AccID;
                num = 0;
            }
            else
            {
                accValue = txtSearch.Text;
                num = 1;
            }
            ActiveControl = txtSearch;
            // An empty grid has no row to select or balance to show.
            if (dataGridView1.Rows.Count == 0)
                return;
            // The first exact match becomes current and is scrolled to the top, and its balance is
            // shown.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells[num].Value.ToString().Equals(accValue))
                {
                    dataGridView1.CurrentCell = dataGridView1[0, i];
                    dataGridView1.FirstDisplayedCell = dataGridView1[0, i];
                    if (Properties.Settings.Default.language == "ar") lblBalance.Text = "الرصيد " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                    if (Properties.Settings.Default.language == "en") lblBalance.Text = "Balance " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                    return;
                }
            }
            // With no match, the balance of the grid's default current row is shown instead.
            if (Properties.Settings.Default.language == "ar") lblBalance.Text = "الرصيد " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
            if (Properties.Settings.Default.language == "en") lblBalance.Text = "Balance " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
            ActiveControl = txtSearch;
        }

        /// <summary>
        /// Paints the statement headers like dataGridView1_CellPainting, and also paints the
        /// appended last row as the totals row.
        /// </summary>
        private void dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var format = new StringFormat();
            format.Trimming = StringTrimming.Word;
            format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            format.Alignment = StringAlignment.Center;

            var capBrush = new SolidBrush(Color.Black);
            int x = e.CellBounds.Y;
            int vx = e.CellBounds.X;
            RectangleF rectangleF;
            int width = e.CellBounds.Width;
            int height = e.CellBounds.Height;
            float fx = vx;
            float fy = x + 5;
            float fwidth = width;
            float fheight = height;
            rectangleF = new RectangleF(fx, fy, fwidth, fheight);


            Pen gridLine = new Pen(dataGridView1.GridColor, 1);
            for (int i = -1; i < dataGridView2.ColumnCount; ++i)
            {

                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font myFont = new System.Drawing.Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(dataGridView2.Columns[i].HeaderText,
                        myFont, capBrush, rectangleF, format);
                    e.Graphics.DrawRectangle(gridLine, vx, x, width, height);

                    e.Handled = true;
                }
            }
            // The last grid row is the blank row that btnReload_Click appends; its cells get the
            // header background and the totals in the first three columns.
            if (e.RowIndex == dataGridView2.Rows.Count - 1)
            {
                Font myFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush capBrush1 = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                // Columns 0, 1 and 2 show the debit total, credit total and closing balance
                // formatted by total(); the other columns of that row show only background and
                // border.
                if (e.ColumnIndex == 0) e.Graphics.DrawString(amt1,
                        myFont, capBrush1, rectangleF, format);
                if (e.ColumnIndex == 1) e.Graphics.DrawString(amt2,
                       myFont, capBrush1, rectangleF, format);
                if (e.ColumnIndex == 2) e.Graphics.DrawString(amt3,
                       myFont, capBrush1, rectangleF, format);
                e.Graphics.DrawRectangle(gridLine, vx, x, width, height);

                e.Handled = true;
                capBrush1.Dispose();

            }

            capBrush.Dispose();
        }

        private void dataGridView2_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int c = dataGridView2.Columns[e.ColumnIndex].Index;
                ALTENIX.PL.frmColumnsSearch frm = new frmColumnsSearch();
                if (dataGridView2.Columns[c].ReadOnly)
                    frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView2.Columns[e.ColumnIndex].Name;
                frm.dgv = dataGridView2;
                if (dataGridView2.CurrentCell != null) frm.selectedRow = dataGridView2.CurrentCell.RowIndex;
                frm.col = dataGridView2.Columns[e.ColumnIndex].Index;
                System.Windows.Forms.Form already = System.Windows.Forms.Application.OpenForms["frmColumnsSearch"];
                if (already != null)
                {
                    already.Close();
                }
                frm.Show(this);
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                try
                {
                    if (Properties.Settings.Default.language == "ar") lblBalance.Text = "الرصيد " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                    if (Properties.Settings.Default.language == "en") lblBalance.Text = "Balance " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Reloads the account cards, rebinds the grid to the main window's cached tables and
        /// reselects the account that was current before the reload.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            tabControl1.SelectedIndex = 0;
            // The current account is saved to settings before rebinding, because binding the
            // refreshed table moves the selection.
            gen.call_Load_card();
            try
            {
                Properties.Settings.Default.AccID = dataGridView1.CurrentRow.Cells[0].Value.ToString();
                Properties.Settings.Default.Save();
            }
            catch { }
            if (Properties.Settings.Default.language == "ar")
                dataGridView1.DataSource = frmMain.get_main.AccCard;
            if (Properties.Settings.Default.language == "en")
                dataGridView1.DataSource = frmMain.get_main.AccCardEN;
            // Columns are resized at once here instead of through timer1.
            resize_dgv(dataGridView1);
            // Finds the saved ID in column 0, makes that row current, scrolls it to the top and
            // shows its balance.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells[0].Value.ToString().Equals(Properties.Settings.Default.AccID))
                {
                    dataGridView1.CurrentCell = dataGridView1[0, i];
                    dataGridView1.FirstDisplayedCell = dataGridView1[0, i];
                    if (Properties.Settings.Default.language == "ar") lblBalance.Text = "الرصيد " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                    if (Properties.Settings.Default.language == "en") lblBalance.Text = "Balance " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();

                    return;
                }
            }
        }

        /// <summary>
        /// Gives every general main account row the Menu background colour; it reads column 2 of
        /// each row, so that column must hold the account type text.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells[2].Value.ToString() == "حساب عام رئيسي")
                {
                    row.DefaultCellStyle.BackColor = SystemColors.Menu;
                }
            }
        }

        /// <summary>
        /// A right click opens the context menu at the cursor, only when the grid has rows.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// The menu's sum item hands dataGridView1 to BL.Gen.col_sum.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            BL.Gen gen = new BL.Gen();
            gen.col_sum(dataGridView1);

        }

        /// <summary>
        /// Double-clicking a data row works like OK; row index -1 is the header row and is ignored.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
                btnOk.PerformClick();
        }

        /// <summary>
        /// Opening the second tab always reloads the statement for the current account, including
        /// the permission check in btnReload_Click.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 1)
                btnReload.PerformClick();
        }
    }
}
