/*
 * Shows the movement history of one product in a read-only grid, using an embedded search form for
 * the filters and the reload button to run the query. Reload reads the owner settings, then a
 * BackgroundWorker sends the selected cost list, calls ItemHistory with a snapshot of the search
 * fields and appends an empty row that becomes the totals row. Back on the UI thread the grid is
 * bound, the totals are written and painted into that last row, and resize_dgv sets unit-based
 * headers, column visibility and widths. Display options are loaded when the form is shown and
 * saved when it closes, and a static field tracks the single open instance.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL.StockStatment
{
    public partial class frmPrdAcion : Form
    {
        /// <summary>
        /// Product id and name copied into the search form's text boxes by load() when the form is
        /// shown.
        /// </summary>
        public string PrdID; public string PrdName;
        /// <summary>
        /// amt1 to amt9 hold the formatted totals for grid columns 0 to 8; total() fills them and
        /// CellPainting draws them in the last row. The other strings are header labels that
        /// resize_dgv combines with unit names.
        /// </summary>
        string amt1 = ""; string amt2 = ""; string amt3 = ""; string amt4 = ""; string amt5 = ""; string amt6 = ""; string amt7 = ""; string amt8 = ""; string amt9 = ""; string price = ""; string Cost = ""; string In = ""; string Out = ""; string Balance = ""; string BalanceValue = ""; string OutputValue = "";
        /// <summary>
        /// The single instance; it is cleared by frm_closed and by the FormClosing handler so that
        /// the next access builds a new form.
        /// </summary>
        public static frmPrdAcion frm;
        /// <summary>
        /// Lazily creates the instance on first access and hooks FormClosed so the static reference
        /// is dropped once the window closes.
        /// </summary>
        public static frmPrdAcion get_prd_act
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmPrdAcion();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }
        static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        Gen gen = new Gen();
        ALTENIX.BL.StockStatment str = new ALTENIX.BL.StockStatment();
        /// <summary>
        /// True while the search panel is expanded; btnSwtch_Click flips it on each toggle.
        /// </summary>
        bool IsShow = true;
        /// <summary>
        /// The last statement loaded by load_acc_statment; its final row is the blank row used for
        /// totals.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Owner settings row loaded by btnRload_Click; total() reads column 19 of it as the
        /// decimal part of the number format, so it must be loaded before a statement is shown.
        /// </summary>
        DataTable pointDT = new DataTable();
        AccStatment acc = new AccStatment();
        public frmSearchOption search = new frmSearchOption();
        /// <summary>
        /// select holds the cost method ("1" for the average radio button, "2" for the last price)
        /// and is passed first to ItemHistory. When stat is 0, the Shown handler runs the report at
        /// once.
        /// </summary>
        string select = "0"; public int stat = 1;

        public frmPrdAcion()
        {
            InitializeComponent();
            // Registers this form as the instance when it is built directly rather than through
            // get_prd_act.
            if (frm == null) frm = this;
            // Passes this form and toolTip1 to ToolTripText so that it can apply its tooltips.
            new ToolTripText()
            {
                frm = this,
                tip = toolTip1
            }.Apply_toolTip();
            // DoubleBuffered is protected on Control, so it is set through reflection to turn on
            // double buffering for the grid, which is repainted heavily by the custom CellPainting
            // handler.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
        }

        // this function to anaualy adjust width of column
        private void auto_col(DataGridView dgv)
        {
            // Stretches the visible columns evenly so together they fill the grid width; it
            // returns early on a grid without columns.
            if (dgv.ColumnCount == 0) return;
            //get sum width of all visibal column
            int w = 0, col = 0, sumWidthOfCol, w1;
            // Freezes each column at its current width by switching off auto-sizing, so the later
            // additions build on the width the column has now.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                int w2 = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w2;
            }
            // Sums the widths of the visible columns and counts them; hidden columns take no part
            // in the spread.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    sumWidthOfCol = dgv.Columns[i].Width;
                    w += sumWidthOfCol;
                    col++;
                }
            }
            // When the visible rows are taller than the grid, a vertical scrollbar takes space, so
            // its width is removed from the leftover. Example: grid 900, row header 40, no
            // scrollbar, four visible columns summing 600 gives a leftover of 260, so each column
            // gains 65.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                w1 = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                w1 = 0;
            }
            //calculate reminder
            int reminder = dgv.Width - w - dgv.RowHeadersWidth - w1;
            //add reminder column
            if (reminder < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    // Integer division drops the remainder, so a few pixels can stay unused.
                    // Raising MinimumWidth to the new width stops the column from shrinking later.
                    dgv.Columns[i].Width += reminder / col;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
        }

        /// <summary>
        /// Sets the header text, visibility and sort mode of the statement columns, then spreads
        /// the widths. It expects columns 0–20 in seven groups of three, one per unit (In, Out,
        /// Balance, price, Cost, BalanceValue, OutputValue), plus option columns 22 and 25–29.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return;
            dataGridView1.Columns[29].Visible = false;
            // Sorting is turned off so that the blank totals row stays last, which total() and
            // CellPainting rely on.
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            DataTable unt = new DataTable();
            // Unit names for the product in the search form; row 0 cells 0 to 2 name the first,
            // second and third unit.
            unt = str.get_unit_Name_in_Statment(search.txtPrdID.Text);
            // Only the Arabic setting assigns these labels; with another language they keep the
            // values they already hold.
            if (Settings.Default.language == "ar")
            {
                price = "السعر";
                Cost = "التكلفة";
                In = "دخول";
                Out = "خروج";
                Balance = "الرصيد";
                BalanceValue = "رصيد مالي";
                OutputValue = "قيمة الاخراج";
            }
            // Each header is a label followed by a unit name, so column 4 reads as the Out label
            // followed by the second unit's name.
            if (unt.Rows.Count > 0)
            {
                dgv.Columns[0].HeaderText = In + " " + unt.Rows[0][0].ToString();
                dgv.Columns[1].HeaderText = In + " " + unt.Rows[0][1].ToString();
                dgv.Columns[2].HeaderText = In + " " + unt.Rows[0][2].ToString();
                dgv.Columns[3].HeaderText = Out + " " + unt.Rows[0][0].ToString();
                dgv.Columns[4].HeaderText = Out + " " + unt.Rows[0][1].ToString();
                dgv.Columns[5].HeaderText = Out + " " + unt.Rows[0][2].ToString();
                dgv.Columns[6].HeaderText = Balance + " " + unt.Rows[0][0].ToString();
                dgv.Columns[7].HeaderText = Balance + " " + unt.Rows[0][1].ToString();
                dgv.Columns[8].HeaderText = Balance + " " + unt.Rows[0][2].ToString();
                dgv.Columns[9].HeaderText = price + " " + unt.Rows[0][0].ToString();
                dgv.Columns[10].HeaderText = price + " " + unt.Rows[0][1].ToString();
                dgv.Columns[11].HeaderText = price + " " + unt.Rows[0][2].ToString();
                dgv.Columns[12].HeaderText = Cost + " " + unt.Rows[0][0].ToString();
                dgv.Columns[13].HeaderText = Cost + " " + unt.Rows[0][1].ToString();
                dgv.Columns[14].HeaderText = Cost + " " + unt.Rows[0][2].ToString();
                dgv.Columns[15].HeaderText = BalanceValue + " " + unt.Rows[0][0].ToString();
                dgv.Columns[16].HeaderText = BalanceValue + " " + unt.Rows[0][1].ToString();
                dgv.Columns[17].HeaderText = BalanceValue + " " + unt.Rows[0][2].ToString();
                dgv.Columns[18].HeaderText = OutputValue + " " + unt.Rows[0][0].ToString();
                dgv.Columns[19].HeaderText = OutputValue + " " + unt.Rows[0][1].ToString();
                dgv.Columns[20].HeaderText = OutputValue + " " + unt.Rows[0][2].ToString();
            }
            // If the product has no unit names, the three columns of each group all carry the bare
            // label.
            if (unt.Rows.Count == 0)
            {
                dgv.Columns[0].HeaderText = In;
                dgv.Columns[1].HeaderText = In;
                dgv.Columns[2].HeaderText = In;
                dgv.Columns[3].HeaderText = Out;
                dgv.Columns[4].HeaderText = Out;
                dgv.Columns[5].HeaderText = Out;
                dgv.Columns[6].HeaderText = Balance;
                dgv.Columns[7].HeaderText = Balance;
                dgv.Columns[8].HeaderText = Balance;
                dgv.Columns[9].HeaderText = price;
                dgv.Columns[10].HeaderText = price;
                dgv.Columns[11].HeaderText = price;
                dgv.Columns[12].HeaderText = Cost;
                dgv.Columns[13].HeaderText = Cost;
                dgv.Columns[14].HeaderText = Cost;
                dgv.Columns[15].HeaderText = BalanceValue;
                dgv.Columns[16].HeaderText = BalanceValue;
                dgv.Columns[17].HeaderText = BalanceValue;
                dgv.Columns[18].HeaderText = OutputValue;
                dgv.Columns[19].HeaderText = OutputValue;
                dgv.Columns[20].HeaderText = OutputValue;
            }
            // Each unit check box shows or hides every seventh-group column of its unit: unit 1 is
            // 0, 3, 6 and so on, unit 2 is 1, 4, 7 and so on, unit 3 is 2, 5, 8 and so on.
            if (ChkUnit1.Checked)
            {
                dataGridView1.Columns[0].Visible = true; dataGridView1.Columns[3].Visible = true; dataGridView1.Columns[6].Visible = true; dataGridView1.Columns[9].Visible = true; dataGridView1.Columns[12].Visible = true; dataGridView1.Columns[15].Visible = true; dataGridView1.Columns[18].Visible = true;
            }
            else
            {
                dataGridView1.Columns[0].Visible = false; dataGridView1.Columns[3].Visible = false; dataGridView1.Columns[6].Visible = false; dataGridView1.Columns[9].Visible = false; dataGridView1.Columns[12].Visible = false; dataGridView1.Columns[15].Visible = false; dataGridView1.Columns[18].Visible = false;
            }
            if (ChkUnit2.Checked)
            {
                dataGridView1.Columns[1].Visible = true; dataGridView1.Columns[4].Visible = true; dataGridView1.Columns[7].Visible = true; dataGridView1.Columns[10].Visible = true; dataGridView1.Columns[13].Visible = true; dataGridView1.Columns[16].Visible = true; dataGridView1.Columns[19].Visible = true;
            }
            else
            {
                dataGridView1.Columns[1].Visible = false; dataGridView1.Columns[4].Visible = false; dataGridView1.Columns[7].Visible = false; dataGridView1.Columns[10].Visible = false; dataGridView1.Columns[13].Visible = false; dataGridView1.Columns[16].Visible = false; dataGridView1.Columns[19].Visible = false;
            }
            if (ChkUnit3.Checked)
            {
                dataGridView1.Columns[2].Visible = true; dataGridView1.Columns[5].Visible = true; dataGridView1.Columns[8].Visible = true; dataGridView1.Columns[11].Visible = true; dataGridView1.Columns[14].Visible = true; dataGridView1.Columns[17].Visible = true; dataGridView1.Columns[20].Visible = true;
            }
            else
            {
                dataGridView1.Columns[2].Visible = false; dataGridView1.Columns[5].Visible = false; dataGridView1.Columns[8].Visible = false; dataGridView1.Columns[11].Visible = false; dataGridView1.Columns[14].Visible = false; dataGridView1.Columns[17].Visible = false; dataGridView1.Columns[20].Visible = false;
            }
            // The remaining check boxes map one to one to columns 22 (chkStor), 25 (chkSno), 26
            // (chkSerial), 27 (chkExpiryDate) and 28 (chkPartNum).
            if (chkStor.Checked)
            {
                dataGridView1.Columns[22].Visible = true;
            }
            else
            {
                dataGridView1.Columns[22].Visible = false;
            }
            if (chkSno.Checked)
            {
                dataGridView1.Columns[25].Visible = true;
            }
            else
            {
                dataGridView1.Columns[25].Visible = false;
            }
            if (chkSerial.Checked)
            {
                dataGridView1.Columns[26].Visible = true;
            }
            else
            {
                dataGridView1.Columns[26].Visible = false;
            }
            if (chkExpiryDate.Checked)
            {
                dataGridView1.Columns[27].Visible = true;
            }
            else
            {
                dataGridView1.Columns[27].Visible = false;
            }
            if (chkPartNum.Checked)
            {
                dataGridView1.Columns[28].Visible = true;
            }
            else
            {
                dataGridView1.Columns[28].Visible = false;
            }
            // Runs after the unit check boxes, so when column 7 of the current user's record is
            // false, columns 12–17 stay hidden whatever the check boxes say.
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][7].ToString()))
            {
                dataGridView1.Columns[12].Visible = false;
                dataGridView1.Columns[13].Visible = false;
                dataGridView1.Columns[14].Visible = false;
                dataGridView1.Columns[15].Visible = false;
                dataGridView1.Columns[16].Visible = false;
                dataGridView1.Columns[17].Visible = false;
            }
            // Called last because auto_col only spreads width over the columns that are visible at
            // this point.
            auto_col(dataGridView1);
        }

        /// <summary>
        /// Fills the last grid row with totals and sets the caption above the grid. Any failure
        /// while summing or formatting is swallowed, and the caption is still set.
        /// </summary>
        private void total()
        {
            decimal result;
            double amtUnt1 = 0, amtUnt2 = 0, amtUnt3 = 0, amtUnt4 = 0, amtUnt5 = 0, amtUnt6 = 0, amtUnt7 = 0, amtUnt8 = 0, amtUnt9 = 0;
            try
            {
                // Sums columns 0–5 over every row except the last (the totals row). Cells whose
                // formatted text does not parse as a number are skipped.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    if (decimal.TryParse(dataGridView1.Rows[i].Cells[0].FormattedValue.ToString(),out result)) amtUnt1 += Convert.ToDouble(dataGridView1.Rows[i].Cells[0].FormattedValue.ToString());
                    if (decimal.TryParse(dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(), out result)) amtUnt2 += Convert.ToDouble(dataGridView1.Rows[i].Cells[1].FormattedValue.ToString());
                    if (decimal.TryParse(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString(), out result)) amtUnt3 += Convert.ToDouble(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());
                    if (decimal.TryParse(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(), out result)) amtUnt4 += Convert.ToDouble(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());
                    if (decimal.TryParse(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString(), out result)) amtUnt5 += Convert.ToDouble(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());
                    if (decimal.TryParse(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString(), out result)) amtUnt6 += Convert.ToDouble(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString());
                }
                // r is the last data row, just above the totals row. Columns 6 to 8 are running
                // balances, so the total takes the final balance instead of a sum. If only the
                // totals row exists, r is -1 and the balance lines are skipped.
                int r = dataGridView1.Rows.Count - 2;
                if (r >= 0 && dataGridView1.Rows[r].Cells[6].Value.ToString() != string.Empty) amtUnt7 = Convert.ToDouble(dataGridView1.Rows[r].Cells[6].FormattedValue.ToString());
                if (r >= 0 && dataGridView1.Rows[r].Cells[7].Value.ToString() != string.Empty) amtUnt8 = Convert.ToDouble(dataGridView1.Rows[r].Cells[7].FormattedValue.ToString());
                if (r >= 0 && dataGridView1.Rows[r].Cells[8].Value.ToString() != string.Empty) amtUnt9 = Convert.ToDouble(dataGridView1.Rows[r].Cells[8].FormattedValue.ToString());

                // The format takes its decimals from pointDT row 0 column 19; if that cell holds
                // "00", 1234.5 becomes "1,234.50".
                amt1 = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][19].ToString()+"}", Convert.ToDouble(amtUnt1)));
                amt2 = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][19].ToString() + "}", Convert.ToDouble(amtUnt2)));
                amt3 = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][19].ToString() + "}", Convert.ToDouble(amtUnt3)));
                amt4 = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][19].ToString() + "}", Convert.ToDouble(amtUnt4)));
                amt5 = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][19].ToString() + "}", Convert.ToDouble(amtUnt5)));
                amt6 = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][19].ToString() + "}", Convert.ToDouble(amtUnt6)));
                amt7 = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][19].ToString() + "}", Convert.ToDouble(amtUnt7)));
                amt8 = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][19].ToString() + "}", Convert.ToDouble(amtUnt8)));
                amt9 = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][19].ToString() + "}", Convert.ToDouble(amtUnt9)));
                // Writes the totals into the last row, which load_acc_statment added empty for
                // this purpose.
                int j = dataGridView1.Rows.Count - 1;
                dataGridView1.Rows[j].Cells[0].Value = amt1;
                dataGridView1.Rows[j].Cells[1].Value = amt2;
                dataGridView1.Rows[j].Cells[2].Value = amt3;
                dataGridView1.Rows[j].Cells[3].Value = amt4;
                dataGridView1.Rows[j].Cells[4].Value = amt5;
                dataGridView1.Rows[j].Cells[5].Value = amt6;
                dataGridView1.Rows[j].Cells[6].Value = amt7;
                dataGridView1.Rows[j].Cells[7].Value = amt8;
                dataGridView1.Rows[j].Cells[8].Value = amt9;
            }
            catch 
            {
            }
            // Rows.Count includes the totals row, so any loaded statement makes the caption
            // visible.
            if (dataGridView1.Rows.Count > 0)
            {
                lblAcc.BackColor = System.Drawing.SystemColors.ButtonFace;
                lblAcc.Visible = true;
            }
            else
                lblAcc.Visible = false;
            // The caption is picked by the last matching filter: a month beats a single day, which
            // beats the special from/to range, which beats the full range of operation dates.
            DataTable opd = new DataTable();
            opd = gen.get_min_max_op_date();
            lblAcc.Text = "حركة المادة " + search.txtPrdName.Text + " من تاريخ " + opd.Rows[0][0].ToString() + " لغاية " + opd.Rows[0][1].ToString();
            if (search.chkSp.Checked) lblAcc.Text = "حركة المادة " + search.txtPrdName.Text + " من تاريخ " + search.DtpSpFrom.Text + " لغاية " + search.DtpSpTo.Text;
            if (search.chkDate.Checked) lblAcc.Text = "حركة المادة " + search.txtPrdName.Text + " في يوم " + search.dtpDate.Text;
            if (search.txtMonth.Text != string.Empty) lblAcc.Text = "حركة المادة " + search.txtPrdName.Text + " عن شهر " + search.txtMonth.Text;
            // A single row means only the blank totals row exists, so the caption turns red to
            // show that nothing matched.
            if (dataGridView1.Rows.Count == 1)
            {
                lblAcc.BackColor = System.Drawing.Color.Red;
                lblAcc.Visible = true;
                lblAcc.Text = "لا يوجد حركات على حسب البحث المحدد";
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Loads the saved display options and embeds the search form in the left panel, prefilled
        /// with the product passed in.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            read_option();
            // A Form must stop being top-level before it can be added as a child control.
            search.TopLevel = false;
            search.Size = new System.Drawing.Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            // Gives the search form a reference to the reload button, so the search form can
            // trigger a reload.
            search.btn = btnRload;
            tabControl2.Controls.Add(search);
            search.txtPrdID.Text = PrdID;
            search.txtPrdName.Text = PrdName;
            search.IsStock = true;
            search.Show();
            this.BringToFront();
            this.Focus();
            // KeyPreview lets frmPrdAcion_KeyDown see Escape even while a child control has focus.
            KeyPreview = true;
        }

        /// <summary>
        /// Copies the saved options row into the check boxes. If the row is missing or a value does
        /// not convert, the rest is skipped and the remaining controls keep their designer
        /// defaults.
        /// </summary>
        private void read_option()
        {
            DataTable dt = new DataTable();
            dt = str.get_item_history_option();
            try
            {
                ChkUnit1.Checked = Convert.ToBoolean(dt.Rows[0][0].ToString());
                ChkUnit2.Checked = Convert.ToBoolean(dt.Rows[0][1].ToString());
                ChkUnit3.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
                chkStor.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
                chkSno.Checked = Convert.ToBoolean(dt.Rows[0][4].ToString());
                select = dt.Rows[0][5].ToString();
                chkExpiryDate.Checked = Convert.ToBoolean(dt.Rows[0][6].ToString());
                chkPartNum.Checked = Convert.ToBoolean(dt.Rows[0][7].ToString());
                chkExPrvBalance.Checked = Convert.ToBoolean(dt.Rows[0][8].ToString());
            }
            catch
            {
            }
            // Any value other than "1" or "2" leaves the designer default, in which rdbAvg is
            // checked.
            if (select == "1") rdbAvg.Checked = true;
            if (select == "2") rdbLastPrice.Checked = true;
        }
        /// <summary>
        /// Saves the current options; the argument order matches the column order read back by
        /// read_option.
        /// </summary>
        private void Set_option()
        {
            get_selected_rdb();
            str.Update_Item_history_option(ChkUnit1.Checked, ChkUnit2.Checked, ChkUnit3.Checked, chkStor.Checked, chkSno.Checked, select, chkExpiryDate.Checked, chkPartNum.Checked, chkExPrvBalance.Checked);
        }
        /// <summary>
        /// If neither radio button is checked, select keeps its previous value.
        /// </summary>
        private void get_selected_rdb()
        {
            if (rdbAvg.Checked) select = "1";
            if (rdbLastPrice.Checked) select = "2";
        }

        /// <summary>
        /// Prepares the filter state on the UI thread, then runs the statement query in the
        /// background.
        /// </summary>
        private void btnRload_Click(object sender, EventArgs e)
        {
            Gen gn = new Gen();
            // Loaded first because total() formats with pointDT once the data arrives.
            pointDT = gn.get_owner();
            // When owner column 26 is true, the operation range is reset to the full minimum and
            // maximum before comparing.
            if (Convert.ToBoolean(gn.get_owner().Rows[0][26].ToString()))
            {
                search.txtOpMin.Text = gn.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = gn.get_max_min_op().Rows[0][1].ToString();
            }
            // btnFalg is shown only when the chosen operation range differs from the full range.
            if (search.txtOpMin.Text == gn.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == gn.get_max_min_op().Rows[0][1].ToString())
                btnFalg.Visible = false;
            else
                btnFalg.Visible = true;
            // When owner column 11 is "True", the search panel is collapsed before loading, but
            // only if it is currently open.
            if (gn.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible) btnSwtch.PerformClick();
            // select must be set here, on the UI thread, because the worker reads it.
            get_selected_rdb();
            tabControl1.SelectedIndex = 0;
            call_laod_acc_statment();
        }

        //--------------------------------
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the selected cost list is sent before the statement
            // query.
            updat_selected_cost();
            load_acc_statment();
        }

        /// <summary>
        /// Starts the worker and then blocks the UI with the modal loading form. Invoke calls from
        /// the worker still run because ShowDialog keeps pumping messages.
        /// </summary>
        private void call_laod_acc_statment()
        {
            BackgroundWorker bc = null;
            bc = new BackgroundWorker();
            bc.DoWork += new DoWorkEventHandler(worker_DoWork);
            // On failure, the loading form is closed and the exception message is shown in red. On
            // success, load_acc_statment has already closed the loading form.
            bc.RunWorkerCompleted += (s, ev) => { if (ev.Error != null) { frmLoading.get_frmLoading.Close(); frmOK.get_Ok.lblText.Text = ev.Error.Message; frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red; frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog(); } };
            bc.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();
        }

        private void updat_selected_cost()
        {
            // Grid cells may only be read on the UI thread, so cells 0 and 1 of each row in
            // search.dataGridView3 are copied into string pairs through Invoke.
            string[][] rows = (string[][])this.Invoke(new Func<string[][]>(() => search.dataGridView3.Rows.Cast<DataGridViewRow>().Select(row => new[] { row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString() }).ToArray()));
            for (int i = 0; i < rows.Length; i++)
            {
                // Each pair is sent in grid order from the worker thread.
                acc.update_selected_cost_list(rows[i][0], rows[i][1]);
            }
        }

        /// <summary>
        /// Queries the statement off the UI thread, then binds and sizes the grid on it.
        /// </summary>
        private void load_acc_statment()
        {
            // Snapshots the 22 filter values on the UI thread; their positions match the
            // ItemHistory parameters that follow select.
            object[] v = (object[])this.Invoke(new Func<object[]>(() => new object[] { search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value, search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text,
                                       search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text, search.txtRak.Text, search.txtStockBook.Text, chkExPrvBalance.Checked }));
            dt = str.ItemHistory(select, (string)v[0], (DateTime)v[1], (DateTime)v[2], (string)v[3], (string)v[4], (string)v[5], (string)v[6], (string)v[7], (string)v[8],
                                       (string)v[9], (DateTime)v[10], (string)v[11], (string)v[12], (string)v[13], (string)v[14], (string)v[15], (string)v[16], (string)v[17], (string)v[18], (string)v[19], (string)v[20], (bool)v[21]);
            // The appended empty row becomes the totals row that total() fills and CellPainting
            // draws.
            dt.Rows.Add();
            // Binding, totals and sizing all touch controls, so they run on the UI thread in this
            // order: totals need the bound rows, and resize_dgv needs the columns created by
            // binding.
            this.Invoke(new MethodInvoker(() =>
            {
                dataGridView1.DataSource = dt;
                total();
                // For each column of dt, finds its longest cell text; when lengths are equal, the
                // first text found is kept.
                var lengths = Enumerable.Range(0, dt.Columns.Count).Select(
                col => dt.AsEnumerable().Select(
                    row => row[col].ToString())
                        .Aggregate(string.Empty,
                        (output, next) => next.Length > output.Length ? next : output));
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // Sets each grid column's minimum width to the measured width of its longest
                    // text. Columns that are empty in every row keep their current minimum.
                    if (lengths.ToList()[i].Length > 0)
                        dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(lengths.ToList()[i].ToString(), dataGridView1.Font).Width;
                }
                resize_dgv(dataGridView1);
                // Closes the modal loading form, which lets call_laod_acc_statment return.
                frmLoading.get_frmLoading.Close();
            }));
        }
        //-------------------------------------

        private void btnSwtch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Toggles the search panel. tabControl2.Visible is updated together with IsShow
            // because btnRload_Click checks it.
            if (IsShow)
            {
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = Resources.Show;
                // Widths are spread again because collapsing the panel changes the grid's width.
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

        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            search.expand_all();
        }

        private void btnColleps_Click(object sender, EventArgs e)
        {
            search.eclops_all();
        }

        /// <summary>
        /// Draws column headers, row numbers and the totals row itself and marks them handled;
        /// every other cell is left to default painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            System.Drawing.StringFormat format = new System.Drawing.StringFormat();
            format.Trimming = System.Drawing.StringTrimming.Word;
            format.FormatFlags = System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.LineLimit | System.Drawing.StringFormatFlags.NoClip;
            format.Alignment = System.Drawing.StringAlignment.Center;
            SolidBrush b = new SolidBrush(System.Drawing.Color.Black);
            var x = e.CellBounds.X;
            var y = e.CellBounds.Y;
            var w = e.CellBounds.Width;
            var h = e.CellBounds.Height;
            RectangleF r = new RectangleF(x, y+5, w, h);
            System.Drawing.Pen p = new System.Drawing.Pen(dataGridView1.GridColor, 1);
            // Header cells use a background image with the header text shifted 5 pixels down and a
            // grid-colored border; the top-left corner cell (-1) gets the image and border but no
            // text.
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    System.Drawing.Font fo = new System.Drawing.Font("Times New Roman", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, fo, b, r, format);
                    e.Graphics.DrawRectangle(p, x, y, w, h);
                    e.Handled = true;
                    b.Dispose();
                }
            // Row header cells show a 1-based row number.
            for (int i = 0; i < dataGridView1.RowCount; i++)
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    System.Drawing.Font fo = new System.Drawing.Font("Times New Roman", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    SolidBrush brush = new SolidBrush(System.Drawing.Color.Black);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), fo, brush, e.CellBounds, format);
                    e.Handled = true;
                    brush.Dispose();
                }
            // The last row shows amt1 to amt9 in columns 0–8, with only the background elsewhere.
            // Because this runs after the row-number block, the totals row's header cell ends up
            // without a number.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                System.Drawing.Font fo = new System.Drawing.Font("Times New Roman", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                SolidBrush brush = new SolidBrush(System.Drawing.Color.Black);
                e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                if (e.ColumnIndex == 0)
                    e.Graphics.DrawString(amt1, fo, brush, r, format);
                if (e.ColumnIndex == 1)
                    e.Graphics.DrawString(amt2, fo, brush, r, format);
                if (e.ColumnIndex == 2)
                    e.Graphics.DrawString(amt3, fo, brush, r, format);
                if (e.ColumnIndex == 3)
                    e.Graphics.DrawString(amt4, fo, brush, r, format);
                if (e.ColumnIndex == 4)
                    e.Graphics.DrawString(amt5, fo, brush, r, format);
                if (e.ColumnIndex == 5)
                    e.Graphics.DrawString(amt6, fo, brush, r, format);
                if (e.ColumnIndex == 6)
                    e.Graphics.DrawString(amt7, fo, brush, r, format);
                if (e.ColumnIndex == 7)
                    e.Graphics.DrawString(amt8, fo, brush, r, format);
                if (e.ColumnIndex == 8)
                    e.Graphics.DrawString(amt9, fo, brush, r, format);
                e.Graphics.DrawRectangle(p, x, y, w, h);
                e.Handled = true;
                brush.Dispose();
            }

            // Header colors are applied on every paint; without EnableHeadersVisualStyles false
            // the header BackColor would not show.
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].DefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLight;
        }

        /// <summary>
        /// Opens the document of the double-clicked row. It ignores header clicks and uses the
        /// current cell's row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            int r = dataGridView1.CurrentCell.RowIndex;
            int c = dataGridView1.CurrentCell.ColumnIndex;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                // If a column with the document name exists, its value is used; otherwise the
                // current cell's column is used.
                if (dataGridView1.Columns[i].Name == "المستند")
                    c = i;
            }
            searchDoc sd = new searchDoc();
            sd.search_doc(dataGridView1.Rows[r].Cells[c].Value.ToString(), this);
        }

        /// <summary>
        /// Opens the column search window for the clicked header, bound to this grid and the
        /// current row.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1) return;
            int r = dataGridView1.Columns[e.ColumnIndex].Index;
            frmColumnsSearch frm = new frmColumnsSearch();
            // enable_replace is set to 1 only when the column is read-only.
            if (dataGridView1.Columns[r].ReadOnly)
                frm.enable_replace = 1;
            frm.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].HeaderText;
            frm.dgv = dataGridView1;
            if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
            frm.col = dataGridView1.Columns[e.ColumnIndex].Index;
            // Any column search window that is already open is closed, so only one exists at a
            // time.
            Form fc = Application.OpenForms["frmColumnsSearch"];
            if (fc != null)
                fc.Close();
            frm.Show(this);
        }

        /// <summary>
        /// Saves the display options and drops the static instance before the form goes away.
        /// </summary>
        private void frmPrdAcion_FormClosing(object sender, FormClosingEventArgs e)
        {
            Set_option();
            frm = null;
        }

        private void frmPrdAcion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        /// <summary>
        /// Exports the grid with the form title; an empty grid exports nothing.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            Cursor.Current = Cursors.WaitCursor;
            new frmExportToExel()
            {
                dgv = dataGridView1,
                titl = this.Text
            }.ShowDialog();
        }

        /// <summary>
        /// Prints the grid using the caption text as its heading.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            PrintDGV.Print_DataGridView(dataGridView1, lblAcc.Text, this.Name);
        }

        /// <summary>
        /// Uses each formatted cell's value text as its tooltip.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }

        /// <summary>
        /// Spreads the column widths again whenever the form gains focus.
        /// </summary>
        private void frmPrdAcion_Enter(object sender, EventArgs e)
        {
            auto_col(dataGridView1);
        }

        /// <summary>
        /// Embedding the search form is deferred until the form is shown; with stat 0 the report
        /// then loads immediately, and the timer sizes the grid once more after layout settles.
        /// </summary>
        private void frmPrdAcion_Shown(object sender, EventArgs e)
        {
            load();
            if (stat == 0)
            {
                btnRload_Click(sender, e);
                timer1.Start();
            }
        }

        /// <summary>
        /// Resizes once and stops, so each Start gives a single resize. The timer is enabled in the
        /// designer, so this also fires once after the form is built; any failure is ignored.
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
            timer1.Stop();
        }

        /// <summary>
        /// Sums the selected rows of the current column through Gen.col_sum.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen gn = new Gen();
            gn.col_sum(dataGridView1);
        }

        /// <summary>
        /// A right-click on a cell opens the column-sum menu at the cursor, unless the grid has no
        /// rows.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip2.Show(MousePosition);
            }
        }

        /// <summary>
        /// Adjusts the cost method options from the stock settings row.
        /// </summary>
        private void frmPrdAcion_Load(object sender, EventArgs e)
        {
            Stor stor = new Stor();
            DataTable dt = new DataTable();
            dt = stor.get_storSetting();
            // The average option's label depends on whether column 10 or column 11 of the settings
            // is true.
            if (Convert.ToBoolean(dt.Rows[0][11]) || Convert.ToBoolean(dt.Rows[0][10]))
                rdbAvg.Text = "المتوسط المرجًح المتحرك";
            if(!Convert.ToBoolean(dt.Rows[0][11]) && !Convert.ToBoolean(dt.Rows[0][10]))
                rdbAvg.Text = "متوسط سعــر الشــراء";
            // When column 26 is true and column 25 is "1" or "2", both radio buttons are disabled,
            // so the saved cost method cannot be changed here.
            if (Convert.ToBoolean(dt.Rows[0][26]) && (dt.Rows[0][25].ToString() == "1" || dt.Rows[0][25].ToString() == "2"))
            {
                rdbAvg.Enabled = false;
                rdbLastPrice.Enabled = false;
            }
        }
    }
}
